/*
 * Holds the game's configuration tables, each parsed from a binary TextAsset by DataTable<T>.Load
 * and cached in a private field the first time its property is read. When a property's cache is
 * empty, the read asks RgAsset for a reference and registers an End listener that parses the bytes
 * into the field. It then calls BeginLoad and returns the field, which holds data on that same
 * call only if the listener has already run. Some tables choose between an internalProto and an
 * externalProto copy by the PlayerPrefs value FIRSTPLAY_KEY, and keep each copy in its own field.
 * The static inst property shares one instance, and the lookup methods scan a table it holds for
 * the first row whose key matches.
 */
namespace com.rg.VeldeTor {
    using UnityEngine;

    // TableMgr 
    public class TableMgr {
        // filepath 表格路径.
        private string filepath = Application.persistentDataPath + "/";

        #region 参考
        /// <summary>
        /// The constructor does nothing, so every cache starts null. Because it is public, a
        /// separately constructed TableMgr keeps its own caches apart from the instance returned by
        /// inst, yet most lookup methods below still read through inst rather than through that
        /// object.
        /// </summary>
        public TableMgr() {
        }
        #endregion

        #region 静态参数 instance
        /// <summary>
        /// Backing store for inst. It stays null until inst is first read or assigned, and
        /// assigning null through the setter makes the next read build a fresh TableMgr whose
        /// caches are all empty, so every table is fetched again.
        /// </summary>
        private static TableMgr mInstance = null;

        // 指针 m_acterConfigArray.
        private obdelin.CONFIG_ACTER_ARRAY m_acterConfigArray;
        /// <summary>
        /// Actor table parsed from the internalProto copy. It is filled only by a load that
        /// completes while FIRSTPLAY_KEY reads 0, and m_acterConfigArray, the externalProto copy,
        /// takes precedence over it once set.
        /// </summary>
        private obdelin.CONFIG_ACTER_ARRAY m_acterConfigArray_F;
        // ActerConfigArray.
        public obdelin.CONFIG_ACTER_ARRAY ActerConfigArray {
            // Resolution order: a loaded external copy wins outright; otherwise, while
            // FIRSTPLAY_KEY is 0, a loaded internal copy is returned; only when neither applies
            // does a new load start. The key also reads 0 when it has never been saved, since 0 is
            // the default passed to GetInt. Example: with the key unset, the first read loads
            // internalProto/config_acter.data into m_acterConfigArray_F; after the key becomes 1,
            // the next read misses both checks and loads externalProto/config_acter.data into
            // m_acterConfigArray.
            get {
                // This test comes before the flag test, so once the external copy exists it is
                // returned even if FIRSTPLAY_KEY is later stored as 0 again.
                if (m_acterConfigArray != null) {
                    return m_acterConfigArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_acterConfigArray_F != null) {
                    // internal
                    return m_acterConfigArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // The source is chosen by the flag as read at this moment: 0 selects the internal
                // copy, and any other stored value, negatives included, selects the external one.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_acter.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_acter.data", typeof(UnityEngine.TextAsset));
                }

                // The listener captures the local asset reference and runs on the End event. It
                // reads TextAsset bytes, so the referenced asset must be a TextAsset; otherwise
                // the as cast yields null and the bytes access throws.
                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    // A fresh DataTable is made per completion; only the parsed result is kept,
                    // not the table object.
                    DataTable<obdelin.CONFIG_ACTER_ARRAY> table = new DataTable<obdelin.CONFIG_ACTER_ARRAY>();
                    // The flag is read again when the listener runs, so the field that receives
                    // the data follows the flag at completion time, not the value that picked the
                    // file path above.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_acterConfigArray_F = table.Load(txt.bytes);
                    } else {
                        m_acterConfigArray = table.Load(txt.bytes);
                    }
                });
                // The listener is attached before BeginLoad is called, so if the load completes
                // inside BeginLoad the listener still receives the End event.
                asset.BeginLoad();

                // The field returned here is null unless the listener has already run. A caller
                // that gets null and reads again starts another GetRef and BeginLoad, because both
                // caches are still empty.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_acterConfigArray_F;
                }
                // On the external path the result is likewise non-null only if the End listener
                // ran during BeginLoad.
                return m_acterConfigArray;
            }
        }

        // BuildConfigArray.
        private obdelin.CONFIG_BUILD_ARRAY m_buildConfigArray;
        /// <summary>
        /// Single-source table: only externalProto/config_build.data is read, whatever
        /// FIRSTPLAY_KEY holds, and the parsed result stays in m_buildConfigArray for every later
        /// read.
        /// </summary>
        public obdelin.CONFIG_BUILD_ARRAY BuildConfigArray {
            get {
                // The null test is the only guard, so each read made before a listener has stored
                // a result requests the asset and starts a fresh load; whichever listener runs
                // last leaves its parse in the field.
                if (m_buildConfigArray == null) {
                    var _build = RgAsset.instance.GetRef("externalProto/config_build.data", typeof(UnityEngine.TextAsset));
                    // The End listener casts the asset to TextAsset and passes its raw bytes to a
                    // new DataTable; the value Load returns replaces m_buildConfigArray.
                    _build.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _build.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_BUILD_ARRAY> table = new DataTable<obdelin.CONFIG_BUILD_ARRAY>();
                        m_buildConfigArray = table.Load(txt.bytes);
                    });
                    _build.BeginLoad();
                }
                // May be null if the load has not finished when BeginLoad returns; GetBuildData
                // reads .items from this value and so needs it loaded first.
                return m_buildConfigArray;
            }
        }

        // 函数表.
        private obdelin.CONFIG_FUNCTION_ARRAY m_buildFunctionArray;
        // BuildFunctionArray.
        public obdelin.CONFIG_FUNCTION_ARRAY BuildFunctionArray {
            // Reads externalProto/config_function.data into m_buildFunctionArray on first use.
            // There is no internalProto alternative, so FIRSTPLAY_KEY has no effect on this table.
            get {
                if (m_buildFunctionArray == null) {
                    var asset = RgAsset.instance.GetRef("externalProto/config_function.data", typeof(UnityEngine.TextAsset));
                    asset.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = asset.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_FUNCTION_ARRAY> table = new DataTable<obdelin.CONFIG_FUNCTION_ARRAY>();
                        m_buildFunctionArray = table.Load(txt.bytes);
                    });
                    asset.BeginLoad();
                }
                // Returns the cached parse, or null while no listener has stored one.
                return m_buildFunctionArray;
            }
        }
        // GirlInfoArray.
        private obdelin.CONFIG_GIRLINFO_ARRAY m_girlinfoArray;
        /// <summary>
        /// Loads externalProto/config_girlinfo.data once into m_girlinfoArray. This is a different
        /// file and field from MagicGirlArray, which has its own dual-source path.
        /// </summary>
        public obdelin.CONFIG_GIRLINFO_ARRAY GirlInfoArray {
            get {
                if (m_girlinfoArray == null) {
                    var asset = RgAsset.instance.GetRef("externalProto/config_girlinfo.data", typeof(UnityEngine.TextAsset));
                    asset.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = asset.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_GIRLINFO_ARRAY> table = new DataTable<obdelin.CONFIG_GIRLINFO_ARRAY>();
                        m_girlinfoArray = table.Load(txt.bytes);
                    });
                    asset.BeginLoad();
                }
                // Null until the End listener has stored the parsed table.
                return m_girlinfoArray;
            }
        }
        // 指针 m_textUnitArray.
        private obdelin.CONFIG_TEXTUNIT_ARRAY m_textUnitArray;
        /// <summary>
        /// Internal-copy cache for the text unit table, filled from
        /// internalProto/config_textunit.data when a load finishes while FIRSTPLAY_KEY reads 0.
        /// </summary>
        private obdelin.CONFIG_TEXTUNIT_ARRAY m_textUnitArray_F;
        // TextUnitArray.
        public obdelin.CONFIG_TEXTUNIT_ARRAY TextUnitArray {
            // Same three-stage resolution as ActerConfigArray: external cache first, then the
            // internal cache while the flag is 0, and otherwise a new load whose path the flag
            // picks.
            get {
                // Once m_textUnitArray is set, the flag is no longer consulted on any read.
                if (m_textUnitArray != null) {
                    return m_textUnitArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_textUnitArray_F != null) {
                    // internal
                    return m_textUnitArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // With the key unset or stored as 0, this loads the internalProto file; any stored
                // nonzero value loads the externalProto file.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_textunit.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_textunit.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_TEXTUNIT_ARRAY> table = new DataTable<obdelin.CONFIG_TEXTUNIT_ARRAY>();
                    // The destination is decided at completion, so it follows the flag's value
                    // when the listener runs.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_textUnitArray_F = table.Load(txt.bytes);
                    } else {
                        m_textUnitArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_textUnitArray_F;
                }
                // External path; null on this call unless parsing already happened inside
                // BeginLoad.
                return m_textUnitArray;
            }
        }

        // 指针 m_talkTeamArray.
        private obdelin.CONFIG_TALKTEAM_ARRAY m_talkTeamArray;
        /// <summary>
        /// Internal-copy cache for config_talkteam.data; it is returned only while FIRSTPLAY_KEY
        /// reads 0 and m_talkTeamArray is still null.
        /// </summary>
        private obdelin.CONFIG_TALKTEAM_ARRAY m_talkTeamArray_F;

        // TalkTeamArray.
        public obdelin.CONFIG_TALKTEAM_ARRAY TalkTeamArray {
            // Follows the same external-first, then internal-while-flag-is-0, then load order as
            // the other dual-source tables.
            get {
                if (m_talkTeamArray != null) {
                    return m_talkTeamArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_talkTeamArray_F != null) {
                    // internal
                    return m_talkTeamArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Example: a stored value of 1 selects externalProto/config_talkteam.data, and the
                // result lands in m_talkTeamArray if the flag is still 1 when the listener runs.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_talkteam.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_talkteam.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_TALKTEAM_ARRAY> table = new DataTable<obdelin.CONFIG_TALKTEAM_ARRAY>();
                    // Picks between the two caches by re-reading the flag at completion time.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_talkTeamArray_F = table.Load(txt.bytes);
                    } else {
                        m_talkTeamArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                // After BeginLoad, the cache matching the current flag is returned; it is null if
                // the listener has not yet run.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_talkTeamArray_F;
                }
                return m_talkTeamArray;
            }
        }

        // TreesArray.
        private obdelin.CONFIG_TREES_ARRAY m_TreesArray;
        public obdelin.CONFIG_TREES_ARRAY TreesArray {
            get {
                if (m_TreesArray == null) {
                    var asset = RgAsset.instance.GetRef("externalProto/config_trees.data", typeof(UnityEngine.TextAsset));
                    asset.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = asset.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_TREES_ARRAY> table = new DataTable<obdelin.CONFIG_TREES_ARRAY>();
                        m_TreesArray = table.Load(txt.bytes);
                    });
                    asset.BeginLoad();
                }
                return m_TreesArray;
            }
        }
        // AdventureArray.
        private obdelin.CONFIG_ADVENTURE_ARRAY m_AdventureArray;
        public obdelin.CONFIG_ADVENTURE_ARRAY AdventureArray {
            get {
                if (m_AdventureArray == null) {
                    var adventrue = RgAsset.instance.GetRef("externalProto/config_adventure.data", typeof(UnityEngine.TextAsset));
                    adventrue.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = adventrue.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ADVENTURE_ARRAY> table = new DataTable<obdelin.CONFIG_ADVENTURE_ARRAY>();
                        m_AdventureArray = table.Load(txt.bytes);
                    });
                    adventrue.BeginLoad();
                }
                return m_AdventureArray;
            }
        }
        // MineLvArray.
        private obdelin.CONFIG_MINELV_ARRAY m_MineLvArray;
        public obdelin.CONFIG_MINELV_ARRAY MineLvArray {
            get {
                if (m_MineLvArray == null) {
                    var _work = RgAsset.instance.GetRef("externalProto/config_minelv.data", typeof(UnityEngine.TextAsset));
                    _work.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _work.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_MINELV_ARRAY> table = new DataTable<obdelin.CONFIG_MINELV_ARRAY>();
                        m_MineLvArray = table.Load(txt.bytes);
                    });
                    _work.BeginLoad();
                }
                return m_MineLvArray;
            }
        }
        // ShopArray.
        private obdelin.CONFIG_SHOP_ARRAY m_ShopArray;
        public obdelin.CONFIG_SHOP_ARRAY ShopArray {
            get {
                if (m_ShopArray == null) {
                    var _work = RgAsset.instance.GetRef("externalProto/config_shop.data", typeof(UnityEngine.TextAsset));
                    _work.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _work.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_SHOP_ARRAY> table = new DataTable<obdelin.CONFIG_SHOP_ARRAY>();
                        m_ShopArray = table.Load(txt.bytes);
                    });
                    _work.BeginLoad();
                }
                return m_ShopArray;
            }
        }
        // 指针 m_NpcSellerArray.
        private obdelin.CONFIG_NPCSELLER_ARRAY m_NpcSellerArray;
        /// <summary>
        /// Internal-copy cache for the NPC seller table, which GetNpcSellerData searches by its
        /// acter column.
        /// </summary>
        private obdelin.CONFIG_NPCSELLER_ARRAY m_NpcSellerArray_F;
        // NpcSellerArray.
        public obdelin.CONFIG_NPCSELLER_ARRAY NpcSellerArray {
            // Resolution order matches ActerConfigArray: a stored external copy, then the internal
            // copy while FIRSTPLAY_KEY is 0, then a fresh load.
            get {
                if (m_NpcSellerArray != null) {
                    return m_NpcSellerArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_NpcSellerArray_F != null) {
                    // internal
                    return m_NpcSellerArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // The flag picks internalProto/config_npcseller.data for 0 and
                // externalProto/config_npcseller.data for anything else.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_npcseller.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_npcseller.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_NPCSELLER_ARRAY> table = new DataTable<obdelin.CONFIG_NPCSELLER_ARRAY>();
                    // The flag is re-read here, so a flag change during loading sends the parse to
                    // the cache for the new value.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_NpcSellerArray_F = table.Load(txt.bytes);
                    } else {
                        m_NpcSellerArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_NpcSellerArray_F;
                }
                // Null unless the external load already finished inside BeginLoad.
                return m_NpcSellerArray;
            }
        }
        // BusinessArray.
        private obdelin.CONFIG_BUSSINESS_ARRAY m_bussinessArray;
        /// <summary>
        /// Single-source table read from externalProto/config_bussiness.data into m_bussinessArray;
        /// the property name and the file name are spelled differently.
        /// </summary>
        public obdelin.CONFIG_BUSSINESS_ARRAY BusinessArray {
            get {
                // No internal copy and no flag check; the only condition for loading is an empty
                // cache.
                if (m_bussinessArray == null) {
                    var _work = RgAsset.instance.GetRef("externalProto/config_bussiness.data", typeof(UnityEngine.TextAsset));
                    _work.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _work.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_BUSSINESS_ARRAY> table = new DataTable<obdelin.CONFIG_BUSSINESS_ARRAY>();
                        m_bussinessArray = table.Load(txt.bytes);
                    });
                    _work.BeginLoad();
                }
                // Cached value, or null before the End listener has run.
                return m_bussinessArray;
            }
        }
        // 指针 m_talkUnitArray.
        private obdelin.CONFIG_TALKUNIT_ARRAY m_talkUnitArray;
        /// <summary>
        /// Internal-copy cache for config_talkunit.data.
        /// </summary>
        private obdelin.CONFIG_TALKUNIT_ARRAY m_talkUnitArray_F;
        /// <summary>
        /// Dual-source getter: the external cache is checked first, then the internal cache while
        /// FIRSTPLAY_KEY is 0, and only then is the asset requested from the folder the flag
        /// selects.
        /// </summary>
        public obdelin.CONFIG_TALKUNIT_ARRAY TalkUnitArray {
            get {
                if (m_talkUnitArray != null) {
                    return m_talkUnitArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_talkUnitArray_F != null) {
                    // internal
                    return m_talkUnitArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Reads 0 both when the key is missing and when it was stored as 0, and in both
                // cases loads internalProto/config_talkunit.data.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_talkunit.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_talkunit.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_TALKUNIT_ARRAY> table = new DataTable<obdelin.CONFIG_TALKUNIT_ARRAY>();
                    // Storing by the flag at completion keeps internal and external parses in
                    // separate fields, so one never overwrites the other.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_talkUnitArray_F = table.Load(txt.bytes);
                    } else {
                        m_talkUnitArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_talkUnitArray_F;
                }
                // May return null on the first read if BeginLoad completes later.
                return m_talkUnitArray;
            }
        }

        // 指针 m_talkChooseArray.
        private obdelin.CONFIG_CHOOSE_ARRAY m_talkChooseArray;
        /// <summary>
        /// Internal-copy cache for config_choose.data, exposed as TalkChooseArray.
        /// </summary>
        private obdelin.CONFIG_CHOOSE_ARRAY m_talkChooseArray_F;
        /// <summary>
        /// Same resolution as the other dual-source tables; repeated reads while the load is
        /// pending each start another request, because both caches are still null.
        /// </summary>
        public obdelin.CONFIG_CHOOSE_ARRAY TalkChooseArray {
            get {
                if (m_talkChooseArray != null) {
                    return m_talkChooseArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_talkChooseArray_F != null) {
                    // internal
                    return m_talkChooseArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Zero selects the bundled internalProto path; nonzero selects externalProto.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_choose.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_choose.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_CHOOSE_ARRAY> table = new DataTable<obdelin.CONFIG_CHOOSE_ARRAY>();
                    // The cache that receives the parse is chosen by the flag at completion time.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_talkChooseArray_F = table.Load(txt.bytes);
                    } else {
                        m_talkChooseArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_talkChooseArray_F;
                }
                // External cache after BeginLoad; non-null only if the listener already ran.
                return m_talkChooseArray;
            }
        }

        // TalkFunctionArray.
        private obdelin.CONFIG_TALKFUNCTION_ARRAY m_talkFunction;
        /// <summary>
        /// Loads externalProto/config_talkfunction.data into m_talkFunction on first use, with no
        /// internal alternative.
        /// </summary>
        public obdelin.CONFIG_TALKFUNCTION_ARRAY TalkFunctionArray {
            get {
                if (m_talkFunction == null) {
                    var _work = RgAsset.instance.GetRef("externalProto/config_talkfunction.data", typeof(UnityEngine.TextAsset));
                    _work.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _work.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_TALKFUNCTION_ARRAY> table = new DataTable<obdelin.CONFIG_TALKFUNCTION_ARRAY>();
                        m_talkFunction = table.Load(txt.bytes);
                    });
                    _work.BeginLoad();
                }
                // Null until a listener has assigned the parsed table.
                return m_talkFunction;
            }
        }
        // ItemArray.
        private obdelin.CONFIG_ITEM_ARRAY m_itemArray;
        /// <summary>
        /// Single-source item table, searched both by id in GetItemData and by icon in
        /// GetItemDataByName.
        /// </summary>
        public obdelin.CONFIG_ITEM_ARRAY ItemArray {
            get {
                // Each read before the first load completes starts another load, because only a
                // non-null cache stops it.
                if (m_itemArray == null) {
                    var _mail = RgAsset.instance.GetRef("externalProto/config_item.data", typeof(UnityEngine.TextAsset));
                    _mail.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _mail.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ITEM_ARRAY> table = new DataTable<obdelin.CONFIG_ITEM_ARRAY>();
                        m_itemArray = table.Load(txt.bytes);
                    });
                    _mail.BeginLoad();
                }
                // Both item lookups dereference this value, so they require the load to have
                // completed.
                return m_itemArray;
            }
        }
        // MailArray.
        private obdelin.CONFIG_MAIL_ARRAY m_mailArray;
        /// <summary>
        /// Loads externalProto/config_mail.data into m_mailArray; the local reference named _item
        /// points at the mail file.
        /// </summary>
        public obdelin.CONFIG_MAIL_ARRAY MailArray {
            get {
                if (m_mailArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_mail.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_MAIL_ARRAY> table = new DataTable<obdelin.CONFIG_MAIL_ARRAY>();
                        m_mailArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Cached mail table, or null before loading finishes.
                return m_mailArray;
            }
        }
        // BuildBlockArray.
        private obdelin.CONFIG_BUILDBLOCK_ARRAY m_buildBlockArray;
        /// <summary>
        /// Loads externalProto/config_buildblock.data once, with no internal copy and no dependence
        /// on FIRSTPLAY_KEY.
        /// </summary>
        public obdelin.CONFIG_BUILDBLOCK_ARRAY BuildBlockArray {
            get {
                if (m_buildBlockArray == null) {
                    var asset = RgAsset.instance.GetRef("externalProto/config_buildblock.data", typeof(UnityEngine.TextAsset));
                    asset.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = asset.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_BUILDBLOCK_ARRAY> table = new DataTable<obdelin.CONFIG_BUILDBLOCK_ARRAY>();
                        m_buildBlockArray = table.Load(txt.bytes);
                    });
                    asset.BeginLoad();
                }
                // Returns m_buildBlockArray as it stands after BeginLoad.
                return m_buildBlockArray;
            }
        }
        // NpcArray.
        private obdelin.CONFIG_NPC_ARRAY m_npcArray;
        /// <summary>
        /// Single-source NPC table from externalProto/config_npc.data. It is separate from the dorm
        /// table that GetDefalutNpcData searches.
        /// </summary>
        public obdelin.CONFIG_NPC_ARRAY NpcArray {
            get {
                if (m_npcArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_npc.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_NPC_ARRAY> table = new DataTable<obdelin.CONFIG_NPC_ARRAY>();
                        m_npcArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until the End listener has stored the parse.
                return m_npcArray;
            }
        }

        // 指针 m_browArray.
        private obdelin.CONFIG_BROW_ARRAY m_browArray;
        /// <summary>
        /// Internal-copy cache for config_brow.data, used by GetBrowData whenever the external copy
        /// has not been loaded and the flag is 0.
        /// </summary>
        private obdelin.CONFIG_BROW_ARRAY m_browArray_F;
        /// <summary>
        /// Same external-first, internal-while-flag-0 resolution as the other dual-source
        /// properties.
        /// </summary>
        public obdelin.CONFIG_BROW_ARRAY BrowArray {
            get {
                if (m_browArray != null) {
                    return m_browArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_browArray_F != null) {
                    // internal
                    return m_browArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Internal path for a flag of 0, external path otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_brow.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_brow.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_BROW_ARRAY> table = new DataTable<obdelin.CONFIG_BROW_ARRAY>();
                    // The destination is chosen by the flag as it stands when loading completes.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_browArray_F = table.Load(txt.bytes);
                    } else {
                        m_browArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_browArray_F;
                }
                // GetBrowData iterates this result, so it must be non-null by the time that method
                // is called.
                return m_browArray;
            }
        }
        // EventArray.
        private obdelin.CONFIG_EVENT_ARRAY m_EventArray;
        /// <summary>
        /// Loads externalProto/config_event.data into m_EventArray. GetEventData parses each row's
        /// id from text when it searches this table.
        /// </summary>
        public obdelin.CONFIG_EVENT_ARRAY EventArray {
            get {
                if (m_EventArray == null) {
                    var asset = RgAsset.instance.GetRef("externalProto/config_event.data", typeof(UnityEngine.TextAsset));
                    asset.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = asset.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_EVENT_ARRAY> table = new DataTable<obdelin.CONFIG_EVENT_ARRAY>();
                        m_EventArray = table.Load(txt.bytes);
                    });
                    asset.BeginLoad();
                }
                // Cached event table, or null before the listener has run.
                return m_EventArray;
            }
        }
        // NpcTalkArray.
        private obdelin.CONFIG_NPCTALK_ARRAY m_NpcTalkArray;
        /// <summary>
        /// Single-source table from externalProto/config_npctalk.data, searched by GetNpcTalkData.
        /// </summary>
        public obdelin.CONFIG_NPCTALK_ARRAY NpcTalkArray {
            get {
                if (m_NpcTalkArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_npctalk.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_NPCTALK_ARRAY> table = new DataTable<obdelin.CONFIG_NPCTALK_ARRAY>();
                        m_NpcTalkArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until loaded; GetNpcTalkData dereferences it directly.
                return m_NpcTalkArray;
            }
        }
        // OneDrawArray.
        private obdelin.CONFIG_ONEDRAW_ARRAY m_OneDrawArray;
        /// <summary>
        /// Loads externalProto/config_onedraw.data once into m_OneDrawArray.
        /// </summary>
        public obdelin.CONFIG_ONEDRAW_ARRAY OneDrawArray {
            get {
                if (m_OneDrawArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_onedraw.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ONEDRAW_ARRAY> table = new DataTable<obdelin.CONFIG_ONEDRAW_ARRAY>();
                        m_OneDrawArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Returns the cache as left by any listener that has already run.
                return m_OneDrawArray;
            }
        }
        // EggArray.
        private obdelin.CONFIG_EGG_ARRAY m_EggArray;
        /// <summary>
        /// Loads externalProto/config_egg.data into m_EggArray on first use.
        /// </summary>
        public obdelin.CONFIG_EGG_ARRAY EggArray {
            get {
                if (m_EggArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_egg.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_EGG_ARRAY> table = new DataTable<obdelin.CONFIG_EGG_ARRAY>();
                        m_EggArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                return m_EggArray;
            }
        }
        // EggCostArray.
        private obdelin.CONFIG_EGGCOST_ARRAY m_EggCostArray;
        /// <summary>
        /// Loads externalProto/config_eggcost.data into m_EggCostArray; it is a separate file and
        /// cache from EggArray, so the two load independently.
        /// </summary>
        public obdelin.CONFIG_EGGCOST_ARRAY EggCostArray {
            get {
                if (m_EggCostArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_eggcost.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_EGGCOST_ARRAY> table = new DataTable<obdelin.CONFIG_EGGCOST_ARRAY>();
                        m_EggCostArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until its own listener has run, even if EggArray has already loaded.
                return m_EggCostArray;
            }
        }
        // ActivityArray.
        private obdelin.CONFIG_ACTIVITY_ARRAY m_ActivityArray;
        /// <summary>
        /// Single-source activity table, searched by GetActivityData.
        /// </summary>
        public obdelin.CONFIG_ACTIVITY_ARRAY ActivityArray {
            get {
                if (m_ActivityArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_activity.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ACTIVITY_ARRAY> table = new DataTable<obdelin.CONFIG_ACTIVITY_ARRAY>();
                        m_ActivityArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before the load completes.
                return m_ActivityArray;
            }
        }
        // 指针 m_talkActorArray.
        private obdelin.CONFIG_ACTER_ARRAY m_talkActorArray;
        /// <summary>
        /// Internal-copy cache for the talk actor table. It is loaded from the same
        /// config_acter.data files as ActerConfigArray but into separate fields, so reading both
        /// properties parses the file twice.
        /// </summary>
        private obdelin.CONFIG_ACTER_ARRAY m_talkActorArray_F;
        /// <summary>
        /// Same resolution as ActerConfigArray, with its own pair of caches. Loading one property
        /// does not fill the other, and GetActorData reads only ActerConfigArray.
        /// </summary>
        public obdelin.CONFIG_ACTER_ARRAY TalkActorArray {
            get {
                if (m_talkActorArray != null) {
                    return m_talkActorArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_talkActorArray_F != null) {
                    // internal
                    return m_talkActorArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Same path choice as ActerConfigArray: internalProto/config_acter.data while the
                // flag is 0, externalProto/config_acter.data otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_acter.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_acter.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_ACTER_ARRAY> table = new DataTable<obdelin.CONFIG_ACTER_ARRAY>();
                    // The flag is re-read at completion to pick between m_talkActorArray_F and
                    // m_talkActorArray.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_talkActorArray_F = table.Load(txt.bytes);
                    } else {
                        m_talkActorArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_talkActorArray_F;
                }
                // Null unless the external parse already happened inside BeginLoad.
                return m_talkActorArray;
            }
        }

        // m_magicGirlArray.
        private obdelin.CONFIG_MAGICGIRL_ARRAY m_magicGirlArray;
        /// <summary>
        /// Internal-copy cache for config_magicgirl.data, searched by GetMagicGirlDataByID.
        /// </summary>
        private obdelin.CONFIG_MAGICGIRL_ARRAY m_magicGirlArray_F;
        /// <summary>
        /// External cache first, then this internal cache while FIRSTPLAY_KEY is 0, otherwise a new
        /// load from the folder the flag selects.
        /// </summary>
        public obdelin.CONFIG_MAGICGIRL_ARRAY MagicGirlArray {
            get {
                if (m_magicGirlArray != null) {
                    return m_magicGirlArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_magicGirlArray_F != null) {
                    // internal
                    return m_magicGirlArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Zero loads internalProto/config_magicgirl.data; other values load the
                // externalProto copy.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_magicgirl.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_magicgirl.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_MAGICGIRL_ARRAY> table = new DataTable<obdelin.CONFIG_MAGICGIRL_ARRAY>();
                    // The destination cache follows the flag at completion.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_magicGirlArray_F = table.Load(txt.bytes);
                    } else {
                        m_magicGirlArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_magicGirlArray_F;
                }
                // May be null, in which case GetMagicGirlDataByID's .items access throws.
                return m_magicGirlArray;
            }
        }

        // ClothesArray.
        private obdelin.CONFIG_CLOTHES_ARRAY m_clothesArray;
        /// <summary>
        /// Internal-copy cache for the clothes table searched by GetClothesData.
        /// </summary>
        private obdelin.CONFIG_CLOTHES_ARRAY m_clothesArray_F;
        /// <summary>
        /// Same resolution order as the other dual-source properties.
        /// </summary>
        public obdelin.CONFIG_CLOTHES_ARRAY ClothesArray {
            get {
                if (m_clothesArray != null) {
                    return m_clothesArray;
                }
                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_clothesArray_F != null) {
                    // internal
                    return m_clothesArray_F;
                }
                // 第一次 internal
                RgAsset.Ref asset;
                // A missing FIRSTPLAY_KEY reads as 0 and so selects
                // internalProto/config_clothes.data.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_clothes.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_clothes.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_CLOTHES_ARRAY> table = new DataTable<obdelin.CONFIG_CLOTHES_ARRAY>();
                    // The flag is read again when the listener runs, so the parse goes to the
                    // cache matching its value at that point.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_clothesArray_F = table.Load(txt.bytes);
                    } else {
                        m_clothesArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();
                // Returns the cache for the current flag; null if the listener has not run yet.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_clothesArray_F;
                }
                return m_clothesArray;
            }
        }

        // MonsterArray.
        // MonsterArray config_monster.
        private obdelin.CONFIG_MONSTER_ARRAY m_monsterArray;
        /// <summary>
        /// Internal-copy cache for config_monster.data.
        /// </summary>
        private obdelin.CONFIG_MONSTER_ARRAY m_monsterArray_F;
        /// <summary>
        /// Dual-source getter with the same precedence: the external copy, then the internal copy
        /// while the flag is 0, then a new load.
        /// </summary>
        public obdelin.CONFIG_MONSTER_ARRAY MonsterArray {
            get {
                if (m_monsterArray != null) {
                    return m_monsterArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_monsterArray_F != null) {
                    // internal
                    return m_monsterArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Path chosen by the flag at request time: internalProto for 0, externalProto
                // otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_monster.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_monster.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_MONSTER_ARRAY> table = new DataTable<obdelin.CONFIG_MONSTER_ARRAY>();
                    // Completion-time flag decides which of the two monster caches is written.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_monsterArray_F = table.Load(txt.bytes);
                    } else {
                        m_monsterArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_monsterArray_F;
                }
                // Null on the external path until the parse completes.
                return m_monsterArray;
            }
        }

        // 指针 m_entrustArray.
        // m_entrustArray config_entrust.
        private obdelin.CONFIG_ENTRUST_ARRAY m_entrustArray;
        /// <summary>
        /// Internal-copy cache for config_entrust.data.
        /// </summary>
        private obdelin.CONFIG_ENTRUST_ARRAY m_entrustArray_F;

        /// <summary>
        /// Same resolution as the other dual-source tables; no lookup method in this class reads
        /// it.
        /// </summary>
        public obdelin.CONFIG_ENTRUST_ARRAY EntrustArray {
            get {
                if (m_entrustArray != null) {
                    return m_entrustArray;
                }
                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_entrustArray_F != null) {
                    // internal
                    return m_entrustArray_F;
                }
                // 第一次 internal

                RgAsset.Ref asset;
                // The flag's current value picks internalProto/config_entrust.data for 0 and the
                // externalProto copy otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_entrust.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_entrust.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_ENTRUST_ARRAY> table = new DataTable<obdelin.CONFIG_ENTRUST_ARRAY>();
                    // The parse goes to the cache selected by the flag at completion time.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_entrustArray_F = table.Load(txt.bytes);
                    } else {
                        m_entrustArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();
                // Returns the internal cache while the flag is 0, which is null until the internal
                // load has completed.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_entrustArray_F;
                }
                return m_entrustArray;
            }
        }

        // PlayerLvArray.
        private obdelin.CONFIG_PLAYERLV_ARRAY m_playerlvArray;
        /// <summary>
        /// Loads externalProto/config_playerlv.data into m_playerlvArray on first use.
        /// </summary>
        public obdelin.CONFIG_PLAYERLV_ARRAY PlayerLvArray {
            get {
                if (m_playerlvArray == null) {
                    var _playerlvArray = RgAsset.instance.GetRef("externalProto/config_playerlv.data", typeof(UnityEngine.TextAsset));
                    _playerlvArray.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _playerlvArray.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_PLAYERLV_ARRAY> table = new DataTable<obdelin.CONFIG_PLAYERLV_ARRAY>();
                        m_playerlvArray = table.Load(txt.bytes);
                    });
                    _playerlvArray.BeginLoad();
                }
                // Null until the End listener has run.
                return m_playerlvArray;
            }
        }
        // CardGetArray.
        private obdelin.CONFIG_CARDGET_ARRAY m_cardGetArray;
        /// <summary>
        /// Single-source table from externalProto/config_cardget.data.
        /// </summary>
        public obdelin.CONFIG_CARDGET_ARRAY CardGetArray {
            get {
                if (m_cardGetArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_cardget.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_CARDGET_ARRAY> table = new DataTable<obdelin.CONFIG_CARDGET_ARRAY>();
                        m_cardGetArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Cached card table, or null before loading completes.
                return m_cardGetArray;
            }
        }
        // BuildlvArray.
        private obdelin.CONFIG_BUILDLV_ARRAY m_buildlvArray;
        /// <summary>
        /// Loads externalProto/config_buildlv.data once. It is separate from BuildConfigArray and
        /// from LvArray, each of which has its own file and cache.
        /// </summary>
        public obdelin.CONFIG_BUILDLV_ARRAY BuildlvArray {
            get {
                if (m_buildlvArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_buildlv.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_BUILDLV_ARRAY> table = new DataTable<obdelin.CONFIG_BUILDLV_ARRAY>();
                        m_buildlvArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before its own listener has run.
                return m_buildlvArray;
            }
        }
        // ResourceArray.
        private obdelin.CONFIG_RESOURCE_ARRAY m_resourceArray;
        /// <summary>
        /// Resource table shared by GetResDataById and GetResDataByName; both methods read it
        /// through inst.
        /// </summary>
        public obdelin.CONFIG_RESOURCE_ARRAY ResourceArray {
            get {
                if (m_resourceArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_resource.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_RESOURCE_ARRAY> table = new DataTable<obdelin.CONFIG_RESOURCE_ARRAY>();
                        m_resourceArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Both resource lookups need this to be non-null before they iterate it.
                return m_resourceArray;
            }
        }
        // MakeArray.
        private obdelin.CONFIG_MAKE_ARRAY m_makeArray;
        /// <summary>
        /// Loads externalProto/config_make.data into m_makeArray, the table searched by
        /// GetMakeData.
        /// </summary>
        public obdelin.CONFIG_MAKE_ARRAY MakeArray {
            get {
                if (m_makeArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_make.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_MAKE_ARRAY> table = new DataTable<obdelin.CONFIG_MAKE_ARRAY>();
                        m_makeArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until loaded.
                return m_makeArray;
            }
        }

        // 指针 m_skillArray.
        // SkillArray config_skill.
        private obdelin.CONFIG_SKILL_ARRAY m_skillArray;
        /// <summary>
        /// Internal-copy cache for config_skill.data.
        /// </summary>
        private obdelin.CONFIG_SKILL_ARRAY m_skillArray_F;
        /// <summary>
        /// Dual-source getter: the external cache wins, the internal cache is used while the flag
        /// is 0, and otherwise the asset the flag selects is requested.
        /// </summary>
        public obdelin.CONFIG_SKILL_ARRAY SkillArray {
            get {
                if (m_skillArray != null) {
                    return m_skillArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_skillArray_F != null) {
                    // internal
                    return m_skillArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Zero loads internalProto/config_skill.data; a stored nonzero value loads the
                // externalProto copy.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_skill.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_skill.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_SKILL_ARRAY> table = new DataTable<obdelin.CONFIG_SKILL_ARRAY>();
                    // Flag re-read at completion; the two skill caches are never both written by
                    // one load.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_skillArray_F = table.Load(txt.bytes);
                    } else {
                        m_skillArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_skillArray_F;
                }
                // Null unless the listener ran during BeginLoad.
                return m_skillArray;
            }
        }

        // 指针 m_buffArray.
        // BuffArray config_buff.
        private obdelin.CONFIG_BUFF_ARRAY m_buffArray;
        /// <summary>
        /// Internal-copy cache for config_buff.data.
        /// </summary>
        private obdelin.CONFIG_BUFF_ARRAY m_buffArray_F;
        /// <summary>
        /// Same precedence as SkillArray, with separate caches and files.
        /// </summary>
        public obdelin.CONFIG_BUFF_ARRAY BuffArray {
            get {
                if (m_buffArray != null) {
                    return m_buffArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_buffArray_F != null) {
                    // internal
                    return m_buffArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Selects internalProto/config_buff.data for 0 and externalProto/config_buff.data
                // otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_buff.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_buff.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_BUFF_ARRAY> table = new DataTable<obdelin.CONFIG_BUFF_ARRAY>();
                    // The completion-time flag decides the destination cache.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_buffArray_F = table.Load(txt.bytes);
                    } else {
                        m_buffArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_buffArray_F;
                }
                // External cache after the load request; may still be null.
                return m_buffArray;
            }
        }

        // FieldArray.
        private obdelin.CONFIG_FIELD_ARRAY m_fieldArray;
        /// <summary>
        /// Loads externalProto/config_field.data into m_fieldArray on first use.
        /// </summary>
        public obdelin.CONFIG_FIELD_ARRAY FieldArray {
            get {
                if (m_fieldArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_field.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_FIELD_ARRAY> table = new DataTable<obdelin.CONFIG_FIELD_ARRAY>();
                        m_fieldArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before the listener has run.
                return m_fieldArray;
            }
        }
        // ActFieldArray.
        private obdelin.CONFIG_ACT_FIELD_ARRAY m_actFieldArray;
        /// <summary>
        /// Loads externalProto/config_act_field.data; it is separate from FieldArray, with its own
        /// cache and load.
        /// </summary>
        public obdelin.CONFIG_ACT_FIELD_ARRAY ActFieldArray {
            get {
                if (m_actFieldArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_act_field.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ACT_FIELD_ARRAY> table = new DataTable<obdelin.CONFIG_ACT_FIELD_ARRAY>();
                        m_actFieldArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until its own load completes.
                return m_actFieldArray;
            }
        }
        // LvArray.
        private obdelin.CONFIG_LV_ARRAY m_lvArray;
        /// <summary>
        /// Loads externalProto/config_lv.data once into m_lvArray.
        /// </summary>
        public obdelin.CONFIG_LV_ARRAY LvArray {
            get {
                if (m_lvArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_lv.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_LV_ARRAY> table = new DataTable<obdelin.CONFIG_LV_ARRAY>();
                        m_lvArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Returns the cache, null while loading is pending.
                return m_lvArray;
            }
        }
        // ElementArray.
        private obdelin.CONFIG_ELEMENT_ARRAY m_elementArray;
        /// <summary>
        /// Loads externalProto/config_element.data into m_elementArray on first use.
        /// </summary>
        public obdelin.CONFIG_ELEMENT_ARRAY ElementArray {
            get {
                if (m_elementArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_element.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ELEMENT_ARRAY> table = new DataTable<obdelin.CONFIG_ELEMENT_ARRAY>();
                        m_elementArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before the End listener has stored the parse.
                return m_elementArray;
            }
        }
        // 指针 m_rankArray.
        private obdelin.CONFIG_RANK_ARRAY m_rankArray;
        /// <summary>
        /// Internal-copy cache for config_rank.data.
        /// </summary>
        private obdelin.CONFIG_RANK_ARRAY m_rankArray_F;
        /// <summary>
        /// Follows the shared dual-source order: external cache, then internal cache while
        /// FIRSTPLAY_KEY is 0, then a fresh load.
        /// </summary>
        public obdelin.CONFIG_RANK_ARRAY RankArray {
            get {
                if (m_rankArray != null) {
                    return m_rankArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_rankArray_F != null) {
                    // internal
                    return m_rankArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Internal path for a flag of 0, external path otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_rank.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_rank.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_RANK_ARRAY> table = new DataTable<obdelin.CONFIG_RANK_ARRAY>();
                    // The destination is decided by the flag when the listener runs, not when the
                    // request was made.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_rankArray_F = table.Load(txt.bytes);
                    } else {
                        m_rankArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_rankArray_F;
                }
                // Null unless the external parse already completed.
                return m_rankArray;
            }
        }
        // 指针 m_natureArray.
        private obdelin.CONFIG_NATURE_ARRAY m_natureArray;
        /// <summary>
        /// Internal-copy cache for config_nature.data.
        /// </summary>
        private obdelin.CONFIG_NATURE_ARRAY m_natureArray_F;
        /// <summary>
        /// Same resolution as RankArray, applied to the nature files.
        /// </summary>
        public obdelin.CONFIG_NATURE_ARRAY NatureArray {
            get {
                if (m_natureArray != null) {
                    return m_natureArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_natureArray_F != null) {
                    // internal
                    return m_natureArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // With the key never saved, GetInt returns its default of 0 and the internal file
                // is requested.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_nature.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_nature.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_NATURE_ARRAY> table = new DataTable<obdelin.CONFIG_NATURE_ARRAY>();
                    // Writes to the internal or external cache by the flag at completion.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_natureArray_F = table.Load(txt.bytes);
                    } else {
                        m_natureArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_natureArray_F;
                }
                // Null on the external path before loading completes.
                return m_natureArray;
            }
        }
        // NameArray.
        private obdelin.CONFIG_NAME_ARRAY m_nameArray;
        /// <summary>
        /// Loads externalProto/config_name.data into m_nameArray, searched by GetHeroNameData.
        /// </summary>
        public obdelin.CONFIG_NAME_ARRAY NameArray {
            get {
                if (m_nameArray == null) {
                    var asset = RgAsset.instance.GetRef("externalProto/config_name.data", typeof(UnityEngine.TextAsset));
                    asset.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = asset.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_NAME_ARRAY> table = new DataTable<obdelin.CONFIG_NAME_ARRAY>();
                        m_nameArray = table.Load(txt.bytes);
                    });
                    asset.BeginLoad();
                }
                // Null until loaded.
                return m_nameArray;
            }
        }
        // DormArray.
        private obdelin.CONFIG_DORM_ARRAY m_dormArray;
        /// <summary>
        /// Loads externalProto/config_dorm.data into m_dormArray, which GetDefalutNpcData searches
        /// by ID.
        /// </summary>
        public obdelin.CONFIG_DORM_ARRAY DormArray {
            get {
                if (m_dormArray == null) {
                    var _work = RgAsset.instance.GetRef("externalProto/config_dorm.data", typeof(UnityEngine.TextAsset));
                    _work.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _work.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_DORM_ARRAY> table = new DataTable<obdelin.CONFIG_DORM_ARRAY>();
                        m_dormArray = table.Load(txt.bytes);
                    });
                    _work.BeginLoad();
                }
                // Null before the End listener has run.
                return m_dormArray;
            }
        }

        // 指针 m_bubbleArray.
        private obdelin.CONFIG_BUBBLE_ARRAY m_bubbleArray;
        /// <summary>
        /// Internal-copy cache for config_bubble.data.
        /// </summary>
        private obdelin.CONFIG_BUBBLE_ARRAY m_bubbleArray_F;
        /// <summary>
        /// Dual-source getter with the same precedence as the other flag-driven tables.
        /// </summary>
        public obdelin.CONFIG_BUBBLE_ARRAY BubbleArray {
            get {
                if (m_bubbleArray != null) {
                    return m_bubbleArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_bubbleArray_F != null) {
                    // internal
                    return m_bubbleArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // Zero selects internalProto/config_bubble.data; any other stored value selects
                // the externalProto copy.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_bubble.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_bubble.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_BUBBLE_ARRAY> table = new DataTable<obdelin.CONFIG_BUBBLE_ARRAY>();
                    // The completion-time flag picks which bubble cache receives the parse.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_bubbleArray_F = table.Load(txt.bytes);
                    } else {
                        m_bubbleArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_bubbleArray_F;
                }
                // Null unless the listener already ran.
                return m_bubbleArray;
            }
        }
        // GroundArray.
        private obdelin.CONFIG_GROUND_ARRAY m_groundArray;
        /// <summary>
        /// Loads externalProto/config_ground.data once into m_groundArray.
        /// </summary>
        public obdelin.CONFIG_GROUND_ARRAY GroundArray {
            get {
                if (m_groundArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_ground.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_GROUND_ARRAY> table = new DataTable<obdelin.CONFIG_GROUND_ARRAY>();
                        m_groundArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before loading completes.
                return m_groundArray;
            }
        }
        // MagicBuildArray.
        private obdelin.CONFIG_MAGICBUILD_ARRAY m_magicBuildArray;
        /// <summary>
        /// Loads externalProto/config_magicbuild.data, the table searched by GetMagicBuildData.
        /// </summary>
        public obdelin.CONFIG_MAGICBUILD_ARRAY MagicBuildArray {
            get {
                if (m_magicBuildArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_magicbuild.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_MAGICBUILD_ARRAY> table = new DataTable<obdelin.CONFIG_MAGICBUILD_ARRAY>();
                        m_magicBuildArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // GetMagicBuildData dereferences this, so it must be loaded first.
                return m_magicBuildArray;
            }
        }
        // MapInfoArray.
        private obdelin.CONFIG_MAPINFO_ARRAY m_mapInfoArray;
        /// <summary>
        /// Loads externalProto/config_mapinfo.data into m_mapInfoArray on first use.
        /// </summary>
        public obdelin.CONFIG_MAPINFO_ARRAY MapInfoArray {
            get {
                if (m_mapInfoArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_mapinfo.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_MAPINFO_ARRAY> table = new DataTable<obdelin.CONFIG_MAPINFO_ARRAY>();
                        m_mapInfoArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until the listener has run.
                return m_mapInfoArray;
            }
        }
        // FriendsHomeArray.
        private obdelin.CONFIG_FRIENDSHOME_ARRAY m_friendsHomeArray;
        /// <summary>
        /// Loads externalProto/config_friendshome.data once.
        /// </summary>
        public obdelin.CONFIG_FRIENDSHOME_ARRAY FriendsHomeArray {
            get {
                if (m_friendsHomeArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_friendshome.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_FRIENDSHOME_ARRAY> table = new DataTable<obdelin.CONFIG_FRIENDSHOME_ARRAY>();
                        m_friendsHomeArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until loaded.
                return m_friendsHomeArray;
            }
        }
        // MapMineArray.
        private obdelin.CONFIG_MAPMINE_ARRAY m_MapMineArray;
        /// <summary>
        /// Loads externalProto/config_mapmine.data; it is a separate file and cache from
        /// MineLvArray.
        /// </summary>
        public obdelin.CONFIG_MAPMINE_ARRAY MapMineArray {
            get {
                if (m_MapMineArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_mapmine.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_MAPMINE_ARRAY> table = new DataTable<obdelin.CONFIG_MAPMINE_ARRAY>();
                        m_MapMineArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before the load completes.
                return m_MapMineArray;
            }
        }
        // ExchangeArray.
        private obdelin.CONFIG_EXCHANGE_ARRAY m_ExchangeArray;
        /// <summary>
        /// Loads externalProto/config_exchange.data into m_ExchangeArray.
        /// </summary>
        public obdelin.CONFIG_EXCHANGE_ARRAY ExchangeArray {
            get {
                if (m_ExchangeArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_exchange.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_EXCHANGE_ARRAY> table = new DataTable<obdelin.CONFIG_EXCHANGE_ARRAY>();
                        m_ExchangeArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until the End listener stores the parse.
                return m_ExchangeArray;
            }
        }
        // AddMoneyArray.
        private obdelin.CONFIG_ADDMONEY_ARRAY m_AddMoneyArray;
        /// <summary>
        /// Loads externalProto/config_addmoney.data once.
        /// </summary>
        public obdelin.CONFIG_ADDMONEY_ARRAY AddMoneyArray {
            get {
                if (m_AddMoneyArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_addmoney.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_ADDMONEY_ARRAY> table = new DataTable<obdelin.CONFIG_ADDMONEY_ARRAY>();
                        m_AddMoneyArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null before loading completes.
                return m_AddMoneyArray;
            }
        }
        // RechargeArray.
        private obdelin.CONFIG_RECHARGE_ARRAY m_RechargeArray;
        /// <summary>
        /// Loads externalProto/config_recharge.data into m_RechargeArray on first use.
        /// </summary>
        public obdelin.CONFIG_RECHARGE_ARRAY RechargeArray {
            get {
                if (m_RechargeArray == null) {
                    var _item = RgAsset.instance.GetRef("externalProto/config_recharge.data", typeof(UnityEngine.TextAsset));
                    _item.RegisterListener(RgAsset.ListenerType.End, () => {
                        TextAsset txt = _item.GetAsset() as TextAsset;
                        DataTable<obdelin.CONFIG_RECHARGE_ARRAY> table = new DataTable<obdelin.CONFIG_RECHARGE_ARRAY>();
                        m_RechargeArray = table.Load(txt.bytes);
                    });
                    _item.BeginLoad();
                }
                // Null until loaded.
                return m_RechargeArray;
            }
        }

        // 指针 m_CoordiNameArray.
        private obdelin.CONFIG_COORDINATE_ARRAY m_CoordiNameArray;
        /// <summary>
        /// Internal-copy cache for config_coordinate.data, exposed through the property
        /// AddCoordiNameArray.
        /// </summary>
        private obdelin.CONFIG_COORDINATE_ARRAY m_CoordiNameArray_F;
        /// <summary>
        /// Same external-first, internal-while-flag-0 resolution as the other dual-source tables,
        /// reading the coordinate files.
        /// </summary>
        public obdelin.CONFIG_COORDINATE_ARRAY AddCoordiNameArray {
            get {
                if (m_CoordiNameArray != null) {
                    return m_CoordiNameArray;
                }

                // 是否第一次程序
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0 && m_CoordiNameArray_F != null) {
                    // internal
                    return m_CoordiNameArray_F;
                }

                // 第一次 internal

                RgAsset.Ref asset;
                // The flag picks internalProto/config_coordinate.data for 0 and the externalProto
                // copy otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal db
                    asset = RgAsset.instance.GetRef("internalProto/config_coordinate.data", typeof(UnityEngine.TextAsset));
                } else {
                    asset = RgAsset.instance.GetRef("externalProto/config_coordinate.data", typeof(UnityEngine.TextAsset));
                }

                asset.RegisterListener(RgAsset.ListenerType.End, () => {
                    TextAsset txt = asset.GetAsset() as TextAsset;
                    DataTable<obdelin.CONFIG_COORDINATE_ARRAY> table = new DataTable<obdelin.CONFIG_COORDINATE_ARRAY>();
                    // The destination cache follows the flag when the listener runs.
                    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                        m_CoordiNameArray_F = table.Load(txt.bytes);
                    } else {
                        m_CoordiNameArray = table.Load(txt.bytes);
                    }
                });
                asset.BeginLoad();

                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    // internal
                    return m_CoordiNameArray_F;
                }
                // Null unless the external parse has already completed.
                return m_CoordiNameArray;
            }
        }

        // 实例.
        public static TableMgr inst {
            // Lazy singleton: the first read constructs the instance, and later reads return the
            // same object until the setter replaces it.
            get {
                if (mInstance == null) {
                    mInstance = new TableMgr();
                }
                return mInstance;
            }
            // Replacing the instance also replaces every cache the lookup methods read through
            // inst, so tables already loaded on the old instance are not carried over.
            set { mInstance = value; }
        }

        // 对应方法 
        public obdelin.CONFIG_BROW GetBrowData(int id) {
            // Reads through inst rather than this, so on a separately constructed TableMgr it
            // still searches the singleton's cache. BrowArray must already be loaded, because a
            // null table makes the .items access throw.
            obdelin.CONFIG_BROW_ARRAY browArray = inst.BrowArray;
            // Linear scan in table order: with duplicate ids the first row wins, and a missing id
            // falls through to the null return. Example: for rows with ids 3, 7, 7, a request for
            // 7 returns the second row.
            foreach (obdelin.CONFIG_BROW card in browArray.items) {
                if (card.id == id) {
                    return card;
                }
            }

            // A null return means no row carried the requested id.
            return null;
        }
        /// <summary>
        /// The event id is stored as text and parsed on every comparison, so a row whose id is not
        /// a valid integer makes int.Parse throw a FormatException before later rows are checked.
        /// Example: a row with id "15" matches a request for 15.
        /// </summary>
        public obdelin.CONFIG_EVENT GetEventData(int id) {
            obdelin.CONFIG_EVENT_ARRAY browArray = inst.EventArray;
            foreach (obdelin.CONFIG_EVENT card in browArray.items) {
                if (int.Parse(card.id) == id) {
                    return card;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches ActerConfigArray, so whether the internal or the external copy is scanned
        /// depends on FIRSTPLAY_KEY and on which copy has loaded. TalkActorArray holds the same
        /// file in separate caches and is not consulted.
        /// </summary>
        public obdelin.CONFIG_ACTER GetActorData(int id) {
            obdelin.CONFIG_ACTER_ARRAY browArray = inst.ActerConfigArray;
            foreach (obdelin.CONFIG_ACTER card in browArray.items) {
                // This table's key is the capitalized ID member; the first match in table order is
                // returned.
                if (card.ID == id) {
                    return card;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search of ItemArray through inst by numeric id; returns the first match, or null.
        /// </summary>
        public obdelin.CONFIG_ITEM GetItemData(int id) {
            obdelin.CONFIG_ITEM_ARRAY mitemArray = inst.ItemArray;
            foreach (obdelin.CONFIG_ITEM item in mitemArray.items) {
                if (item.id == id) {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Scans MakeArray through inst; duplicate ids resolve to the earliest row.
        /// </summary>
        public obdelin.CONFIG_MAKE GetMakeData(int id) {
            obdelin.CONFIG_MAKE_ARRAY makeArray = inst.MakeArray;
            foreach (obdelin.CONFIG_MAKE make in makeArray.items) {
                if (make.id == id) {
                    return make;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the resource table by numeric id; returns null when nothing matches or the
        /// table is empty.
        /// </summary>
        public obdelin.CONFIG_RESOURCE GetResDataById(int id) {
            obdelin.CONFIG_RESOURCE_ARRAY resArray = inst.ResourceArray;
            foreach (obdelin.CONFIG_RESOURCE res in resArray.items) {
                if (res.id == id) {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches the classify column, not a name column, using C# string equality, which is
        /// ordinal and case-sensitive. Example: "Wood" does not match a row whose classify is
        /// "wood"; a null argument matches only a row whose classify is null.
        /// </summary>
        public obdelin.CONFIG_RESOURCE GetResDataByName(string name) {
            obdelin.CONFIG_RESOURCE_ARRAY resArray = inst.ResourceArray;
            foreach (obdelin.CONFIG_RESOURCE res in resArray.items) {
                if (res.classify == name) {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches the icon column with ordinal string equality, and reads this.ItemArray rather
        /// than inst.ItemArray, so it searches the instance it is called on.
        /// </summary>
        public obdelin.CONFIG_ITEM GetItemDataByName(string name) {
            obdelin.CONFIG_ITEM_ARRAY itemArray = this.ItemArray;
            foreach (obdelin.CONFIG_ITEM item in itemArray.items) {
                if (item.icon == name) {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Linear search of ActivityArray by id; null when absent.
        /// </summary>
        public obdelin.CONFIG_ACTIVITY GetActivityData(int id) {
            obdelin.CONFIG_ACTIVITY_ARRAY activityArray = inst.ActivityArray;
            foreach (obdelin.CONFIG_ACTIVITY card in activityArray.items) {
                if (card.id == id) {
                    return card;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches ClothesArray, which resolves between its internal and external caches through
        /// FIRSTPLAY_KEY just as the property does.
        /// </summary>
        public obdelin.CONFIG_CLOTHES GetClothesData(int id) {
            obdelin.CONFIG_CLOTHES_ARRAY clothesArray = inst.ClothesArray;
            foreach (obdelin.CONFIG_CLOTHES clothes in clothesArray.items) {
                if (clothes.id == id) {
                    return clothes;
                }
            }
            return null;
        }


        /// <summary>
        /// Reads MagicGirlArray on this instance rather than on inst, and compares the capitalized
        /// ID member.
        /// </summary>
        public obdelin.CONFIG_MAGICGIRL GetMagicGirlDataByID(int id) {
            obdelin.CONFIG_MAGICGIRL_ARRAY magicArray = MagicGirlArray;
            foreach (obdelin.CONFIG_MAGICGIRL magic in magicArray.items) {
                if (magic.ID == id) {
                    return magic;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans NameArray through inst and returns the first row whose id matches.
        /// </summary>
        public obdelin.CONFIG_NAME GetHeroNameData(int id) {
            obdelin.CONFIG_NAME_ARRAY nameArray = inst.NameArray;
            foreach (obdelin.CONFIG_NAME name in nameArray.items) {
                if (name.id == id) {
                    return name;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches BuildConfigArray, the single-source build table; null when no id matches.
        /// </summary>
        public obdelin.CONFIG_BUILD GetBuildData(int id) {
            obdelin.CONFIG_BUILD_ARRAY resArray = inst.BuildConfigArray;
            foreach (obdelin.CONFIG_BUILD res in resArray.items) {
                if (res.id == id) {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// The key is the seller's acter column parsed as an integer, not the row's own id, so
        /// actorID must be the actor's id. A non-numeric acter value makes int.Parse throw.
        /// </summary>
        public obdelin.CONFIG_NPCSELLER GetNpcSellerData(int actorID) {
            obdelin.CONFIG_NPCSELLER_ARRAY sellerArray = inst.NpcSellerArray;
            foreach (obdelin.CONFIG_NPCSELLER seller in sellerArray.items) {
                if (int.Parse(seller.acter) == actorID) {
                    return seller;
                }
            }
            return null;
        }
        /// <summary>
        /// Despite the parameter name, this compares against the talk row's own id, parsed from
        /// text on each comparison; a non-numeric id throws a FormatException.
        /// </summary>
        public obdelin.CONFIG_NPCTALK GetNpcTalkData(int actorID) {
            obdelin.CONFIG_NPCTALK_ARRAY sellerArray = inst.NpcTalkArray;
            foreach (obdelin.CONFIG_NPCTALK seller in sellerArray.items) {
                if (int.Parse(seller.id) == actorID) {
                    return seller;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches MagicBuildArray by its capitalized ID member; returns the first match, or null.
        /// </summary>
        public obdelin.CONFIG_MAGICBUILD GetMagicBuildData(int id) {
            obdelin.CONFIG_MAGICBUILD_ARRAY magicArray = inst.MagicBuildArray;
            foreach (obdelin.CONFIG_MAGICBUILD res in magicArray.items) {
                if (res.ID == id) {
                    return res;
                }
            }
            return null;
        }

        // GetDefalutNpcData.
        public obdelin.CONFIG_DORM GetDefalutNpcData(int id) {
            // Searches the dorm table, not NpcArray, comparing the capitalized ID member, and
            // returns the first matching row, or null.
            obdelin.CONFIG_DORM_ARRAY npcArray = inst.DormArray;
            foreach (obdelin.CONFIG_DORM npc in npcArray.items) {
                if (npc.ID == id) {
                    return npc;
                }
            }
            return null;
        }
        #endregion

        #region 初始
        /// <summary>
        /// Creates the singleton if needed and returns it. No table is loaded here; each one still
        /// loads on the first read of its property.
        /// </summary>
        public static TableMgr Init() {
            return inst;
        }
        #endregion
    }
}
