/*
 * Builds the battle window's reward pop-up for a maze room and defines three view classes for the
 * battle screen: a map tile, a character card and an item card. GetDropItem draws the pop-up with
 * two horizontal scroll strips, creates one ItemsForMaze per reward entry and wires the close and
 * take-all buttons. UpdateDropItem tears the pop-up down again. Each card class looks up its
 * config data or wraps its network data, creates its widgets under containers that UWinBattle
 * already owns, and routes clicks back to UWinBattle handlers through UIEventListener.parameter.
 */
using UnityEngine;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor
{
    public partial class UWinBattle:UWin
    {
        /// <summary>
        /// Opens the room's reward pop-up on top of the battle window, or only shows a prompt when
        /// Dt.inst.dRewards.ks is empty. It must be called after UWinBattle has created mWinCont,
        /// because the pop-up is parented there.
        /// </summary>
        public void GetDropItem()
        {
            // With no reward entries, no widgets are created and maze input is switched back on;
            // otherwise the maze would remain blocked with nothing on screen.
            if (Dt.inst.dRewards.ks.Count == 0)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "这间房屋已经什么都没有了", 10, 0f);
                MazeMgr.inst.CanInput();
                return;
            }
            // Both flags are cleared on every opening, so a previous visit's state does not carry
            // into this one.
            mGetSilver = false;
            mGetGold = false;
            mDropCont = RgCreator.CreateContainer(UMain.mr.uWinBattle.mWinCont, "mDropCont");
            // Panel depth 10 keeps the pop-up above the window's other panels. The two scroll
            // masks below take this depth + 1.
            mDropCont.SetPanel().depth = 10;

            //cover
            UtilUI.CreateCoverLayer(mDropCont, 255u, 0.01f, UWinDefaultClick.CloseWinOnly);
            //mask
            RgTexture bg_mask = RgCreator.CreateTexture(mDropCont, "externalNGUI/Textures/tc4", "tc4", 0f, 0f, mDropCont.Depth + 1);

            //stuff box light
            var mStuffBoxLight_Bot =
                RgCreator.CreateTexture(bg_mask.tf, "externalNGUI/Textures/maintip_listbot",
                                        "maintip_listbg", -11f, 10f, bg_mask.Depth + 1,
                       UIWidget.Pivot.Center, false);
            // The frame is sized after creation, overriding the texture's own size. The sliced
            // mask inside is 20 px smaller in each direction, which leaves a 10 px border.
            mStuffBoxLight_Bot.SetWH(730, 380);

            var mStuffBoxLight_Mask = RgCreator.CreateSprite(mStuffBoxLight_Bot.tf, UIStaticMgr.AtlasInternal2,
                                                             UIStaticMgr.Sprite_internal2.ishop_msgbot, 0f, 0f, mStuffBoxLight_Bot.Depth + 1);
            mStuffBoxLight_Mask.SetStyle(UIBasicSprite.Type.Sliced);
            mStuffBoxLight_Mask.SetWH(710, 360);

            //name lap
            var bg_ap = RgCreator.CreateText(bg_mask.tf, "废弃小屋", -9f, 270f, bg_mask.Depth + 1, 35, UIWidget.Pivot.Center);
            // Colour literals are packed RGBA, so 0x4381AAFF is fully opaque.
            bg_ap.SetColor(0x4381AAFFu);
            //all/full bag

            tMiddleBag = RgCreator.CreateText(mStuffBoxLight_Mask.tf, "背包 " + tNowBagHadNum + "/" + Dt.inst.dChoose.n, 0f, -10f, mStuffBoxLight_Mask.Depth + 1, 30, UIWidget.Pivot.Center);
            tMiddleBag.SetColor(0xA7805CFFu);

            //light
            var vLine4 = RgCreator.CreateSprite(mStuffBoxLight_Mask.tf, UIStaticMgr.AtlasBase5, "g5_1", 0f, 90f, mStuffBoxLight_Mask.Depth + 1);

            //item br one === reward
            mHouseEventMask = UtilUI.CreateMask(mDropCont, new Vector3(-11, 100f, 0), new Vector4(0f, 0f, 682, 155f), mDropCont.SetPanel().depth + 1);
            // The upper strip at y = 100 holds the room's rewards. It scrolls only horizontally
            // and uses momentum-and-spring dragging.
            mHouseEventScroll = mHouseEventMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
            // A near-invisible 700x155 sprite over the strip forwards drags to mHouseEventScroll,
            // so the strip can be dragged even where no item widget sits.
            RgSprite eventDrag = RgCreator.CreateSprite(mDropCont, "internalNGUI/Atlas/Base/Base", UIStaticMgr.Sprite_internal.bg_white, 0f, 135f, mHouseEventMask.Depth + 1);
            eventDrag.SetStyle(UIBasicSprite.Type.Sliced);
            eventDrag.SetWH(700, 155);
            eventDrag.SetAlpha(0.01f);
            eventDrag.SetDrag(mHouseEventScroll);

            var vlight3 = RgCreator.CreateSprite(mStuffBoxLight_Mask.tf, UIStaticMgr.AtlasBase5, "g5_2", 0f, -100f, mStuffBoxLight_Mask.Depth + 1);
            vlight3.SetStyle(UIBasicSprite.Type.Sliced);
            vlight3.SetWH(688, 130);

            //item br two, this item in the bag
            mHouseBagMask = UtilUI.CreateMask(mDropCont, new Vector3(-11, -90f, 0), new Vector4(0f, 0f, 682, 155f), mDropCont.SetPanel().depth + 1);
            // The lower strip at y = -90 shows the bag's contents. It is built the same way as the
            // reward strip, with its own scroll view and drag catcher.
            mHouseBagScroll = mHouseBagMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
            RgSprite bagDrag = RgCreator.CreateSprite(mDropCont, "internalNGUI/Atlas/Base/Base", UIStaticMgr.Sprite_internal.bg_white, 0f, -75f, mHouseBagMask.Depth + 1);
            bagDrag.SetStyle(UIBasicSprite.Type.Sliced);
            bagDrag.SetWH(700, 155);
            bagDrag.SetAlpha(0.01f);
            bagDrag.SetDrag(mHouseBagScroll);

            // The bag strip is filled before the reward items are created.
            InitEventBag(false);

            // The dictionary is cleared and replaced on each opening, so it only ever holds the
            // entries of the current reward list.
            if (mEventItems != null)
            {
                mEventItems.Clear();
                mEventItems = null;
            }
            mEventItems = new Dictionary<string, ItemsForMaze>();

            // Each key is the entry's i value plus a suffix: "r" when t is 1, otherwise "i". For
            // example, i = 305 with t = 1 gives "305r". Two entries with the same i and the same
            // suffix would collide, and Dictionary.Add throws on a duplicate key.
            for (int i = 0; i < Dt.inst.dRewards.ks.Count; i++)
            {
                string tID = string.Empty;
                if (Dt.inst.dRewards.ks[i].t == 1)
                {
                    tID = Dt.inst.dRewards.ks[i].i + "r";
                }
                else
                {
                    tID = Dt.inst.dRewards.ks[i].i + "i";
                }
                // Each ItemsForMaze receives its list index, this window, the raw entry and its
                // key, so an item can find its way back to its slot and to the dictionary.
                mEventItems.Add(tID, new ItemsForMaze(i, this, Dt.inst.dRewards.ks[i], tID));
            }

            //close
            RgSprite colseBtn = RgCreator.CreateSprite(bg_mask.tf, UIStaticMgr.AtlasInternal4, UIStaticMgr.Sprite_internal4.maintip_close, 364f, 258f, bg_mask.Depth + 1);
            // The close button leaves through EmptyLeave, not through UpdateDropItem.
            UIEventListener lis_closeback = colseBtn.GetEventLis(true, false, true);
            lis_closeback.onClick += (ab) =>
            {
                EmptyLeave();
            };

            // The take-all button sits 230 px below the pop-up's centre and hands all of the work
            // to GetAll.
            RgSprite tGetAllBG = RgCreator.CreateSprite(bg_mask.tf, UIStaticMgr.AtlasBase3, "maze_btnr", 0f, -230f, bg_mask.Depth + 1);
            tGetAllBG.SetStyle(UIBasicSprite.Type.Sliced);
            tGetAllBG.SetWH(180,67);
            var tGetTxt = RgCreator.CreateText(tGetAllBG.tf, "全部收取", 0f, 0f, tGetAllBG.Depth + 1, 25, UIWidget.Pivot.Center);
            tGetTxt.SetOutline(0xAC4451FFu, 2f, 2f);
            UIEventListener lis_getAll = tGetAllBG.GetEventLis(true, false, true);
            lis_getAll.onClick += (ab) =>
            {
                GetAll();
            };
        }

        /// <summary>
        /// Closes the reward pop-up. Maze input is re-enabled and mDropCont is replaced with
        /// whatever UtilG.Destory returns for it.
        /// </summary>
        public void UpdateDropItem()
        {
            MazeMgr.inst.CanInput();
            mDropCont = UtilG.Destory(mDropCont);
        }
    }

    /// <summary>
    /// A single map tile in the battle map grid. It resolves its config row from the network entry,
    /// draws its state from mNetData.f, and sends the choose request when the player clicks it.
    /// </summary>
    public  class Map
    {
        #region 地图数据
        /// <summary>
        /// mNetData is the per-map network record. Its i selects the config row, f selects the
        /// visual state, b is shown as a percentage, and s picks the reward variant when f is 3.
        /// </summary>
        public RDField.Ts mNetData;
        /// <summary>
        /// mData is filled only when mBattleForm is 0; otherwise mActData is filled. The code below
        /// uses mData != null to decide which config to read.
        /// </summary>
        public CONFIG_FIELD mData;
        public CONFIG_ACT_FIELD mActData;
        public RgContainer mMapCont;
        public RgSprite mBg;
        public RgContainer mMapState;
        public RgLabel mMapName;
        //通关奖励资源
        public CONFIG_ITEM mRData;
        public RgSprite tGiftBot;
        public CONFIG_CLOTHES mClothData;
        public CONFIG_BUILD mBuildData;
        public CONFIG_ITEM mItemData;

        public RgSprite tGetOver;
        public RgSprite tCanGet;
        #endregion
        public int mid;
        public Map(int id, UWinBattle uWinBattle, RDField.Ts netData)
        {
            mid = id;
            mNetData = netData;
            if (BattleMgr.inst.mBattleForm == 0)
            {
                GetFieldDataByID(netData.i.ToString());
                GetMainResDataByID(mData.mapmain);
            }
            else
            {
                GetActFieldDataByID(netData.i.ToString());
                GetMainResDataByID(mActData.mapmain);
            }

            // Tiles are laid out three per row, 315 px apart, with rows 250 px apart. For example,
            // id 4 gives x = -315 + 1*315 = 0 and y = 125 - 1*250 = -125.
            mMapCont = RgCreator.CreateContainer(uWinBattle.mMapsMask, "mMapCont" + id, -315f + id % 3 * 315, 125f - id / 3 * 250, 1);
            var bg = RgCreator.CreateSprite(mMapCont, UIStaticMgr.AtlasBase3, UIStaticMgr.Sprite_b3.battle_mapbot, 0f, 0f, 1);
            //底板
            string tName = string.Empty;
            // Name and picture come from whichever config table was resolved. When mData is null
            // this reads mActData, so one of the two lookups must have found a row.
            if (mData != null)
            {
                tName = mData.name;
                mBg = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Maze/Maze", mData.pics, 0f, -18f, bg.Depth + 1);
            }
            else
            {
                tName = mActData.name;
                mBg = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Maze/Maze", mActData.pics, 0f, -18f, bg.Depth + 1);
            }
            //地图名
            mMapName = RgCreator.CreateText(mBg.tf, tName, 0f, 105f, mBg.Depth + 6, 24, UIWidget.Pivot.Center);
            mMapName.SetColor(0x033E60FFu);
            //锁
            if (mNetData.f == 1 || mNetData.f == 4)//锁住了
            {
                var tExtraBot = RgCreator.CreateSprite(mBg.tf, UIStaticMgr.AtlasBase3, UIStaticMgr.Sprite_b3.battle_back, 0f, 18f, mBg.Depth + 4);
                var tExtraBot_Lock = RgCreator.CreateSprite(tExtraBot.tf, UIStaticMgr.AtlasBase, UIStaticMgr.Sprite_base.sign_lock, 0f, 0f, tExtraBot.Depth + 1);
                // The handler only acts when mData is set, so a locked tile built from activity
                // data does nothing when clicked.
                mMapCont.GetEventLis(true, false, true).onClick += (_go) =>
                {
                    if (mData != null)
                    {
                        // State 1 opens a dialog naming the map at index mid - 1 in mMaps, the
                        // preceding tile, as the one whose area boss must be beaten. State 4 shows
                        // a prompt instead.
                        if (mNetData.f == 1)
                        {
                            //tip
                            UWinTool.ConfirmWinNew(UMain.mr, mData.name, "解锁条件：击败" + UMain.mr.uWinBattle.mMaps[mid - 1].mData.name + "区域的最终BOSS");
                        }
                        else
                        {
                            UWinTool.ShowTextPrompt(UMain.mr, "暂未开放 敬请期待！");
                        }
                    }
                };
            }
            //进度条
            if (mNetData.f == 2)
            {
                // State 2 shows b followed by "%" as an effect number text, centred 25 px above
                // the picture centre.
                mMapState = UWinTool.GetEffectNumText(mBg.tf, mNetData.b + "%", NumType.mapNum, 0f, 25f, mBg.Depth + 1, DuiQiType.Center, false, 0f, 1f);
            }
            //已完成
            if (mNetData.f == 3)
            {
                var tExtraBot_Wan =
                    RgCreator.CreateSprite(mBg.tf, UIStaticMgr.AtlasBase3, UIStaticMgr.Sprite_b3.battle_clear, 0f, 25f, mBg.Depth + 1);
            }
            //没锁的话,可以进入
            if ((mNetData.f != 1 && mNetData.f != 4))
            {
                // mBattleForm is read again when the click happens, not when the tile is built.
                // The tile's id is sent with "choose" in the normal form and with "actchoose"
                // otherwise.
                UIEventListener lis = mMapCont.GetEventLis(true, false, true);
                lis.parameter = id;
                lis.onClick += (_go) =>
                {
                    if (BattleMgr.inst.mBattleForm == 0)
                    {
                        RgNetwork.SendHttp(UMain.mr, "choose", string.Empty, id);
                    }
                    else
                    {
                        RgNetwork.SendHttp(UMain.mr, "actchoose", string.Empty, id);
                    }
                };
            }
            //是否显示通关奖励
            if (mData != null && !string.IsNullOrEmpty(mData.gifttype))
            {
                //1 衣服
                if (mData.gifttype == "1")
                {
                    mClothData = GetClothDataByID(mData.gift);
                }
                //2 道具
                if (mData.gifttype == "2")
                {
                    mItemData = GetItemDataByID(mData.gift);
                }
                //3 建筑
                if (mData.gifttype == "3")
                {
                    mBuildData = GetBuildDataByID(mData.gift);
                }

                // The badge background sits at the lower right of the picture. Icons go at +1,
                // status overlays at +3 and the pulsing marker at +5, so the overlays always draw
                // above the icon.
                tGiftBot = RgCreator.CreateSprite(mBg.tf, UIStaticMgr.AtlasBase3, UIStaticMgr.Sprite_b3.battle_buildbot, 97f, -48f, mBg.Depth + 1);
                // States 1 and 2 show the same generic card icon at 0.3 scale whatever the gift
                // type. Clicking it passes this tile to ShowFieldGift. State 2 also adds the wyg
                // overlay.
                if (mNetData.f == 1)
                {
                    UIEventListener li1 = tGiftBot.GetEventLis(true, false, true);
                    li1.parameter = this;
                    li1.onClick += uWinBattle.ShowFieldGift;
                    var tGiftIcon = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.choose_card04, 8f, 5f, tGiftBot.Depth + 1);
                    tGiftIcon.SetScale(0.3f);
                }
                if (mNetData.f == 2)
                {
                    UIEventListener li1 = tGiftBot.GetEventLis(true, false, true);
                    li1.parameter = this;
                    li1.onClick += uWinBattle.ShowFieldGift;
                    tGetOver = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.wyg, 0f, 0f, tGiftBot.Depth + 3);
                    var tGiftIcon = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.choose_card04, 8f, 5f, tGiftBot.Depth + 1);
                    tGiftIcon.SetScale(0.3f);
                }
                //can get
                if (mNetData.f == 3)
                {
                    // In state 3 with s == 1, the badge stays clickable and gets the klq overlay
                    // and a marker that scales to 1.2 and back every 0.5 s. Only clothes get a
                    // real head icon here; type "2" shows the generic card and type "3" shows no
                    // icon.
                    if (mNetData.s == 1)
                    {
                        UIEventListener li1 = tGiftBot.GetEventLis(true, false, true);
                        li1.parameter = this;
                        li1.onClick += uWinBattle.ShowFieldGift;
                        tGetOver = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.klq, 0f, 0f, tGiftBot.Depth + 3);
                        tCanGet = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.new_sign, 0f, 30f, tGiftBot.Depth + 5);
                        tCanGet.SetTweenTowardScale(1.2f, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                        if (mData.gifttype == "1")
                        {
                            RgSprite tGiftIcon = RgCreator.CreateSprite(tGiftBot.tf, "externalNGUI/Atlas/Head/Head" + mClothData.iconteam, mClothData.smallhead, 0f, 0f, tGiftBot.Depth + 1);
                            tGiftIcon.SetScale(0.65f);
                        }
                        else if (mData.gifttype == "2")
                        {
                            RgSprite tGiftIcon = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.choose_card04, 8f, 5f, tGiftBot.Depth + 1);
                            tGiftIcon.SetScale(0.3f);
                        }

                    }
                    else
                    {
                        // In state 3 with any other s, the badge shows the real gift picture and
                        // the ylq overlay, and no click handler is attached.
                        if (mData.gifttype == "1")
                        {
                            RgSprite tGiftIcon = RgCreator.CreateSprite(tGiftBot.tf, "externalNGUI/Atlas/Head/Head" + mClothData.iconteam, mClothData.smallhead, 0f, 0f, tGiftBot.Depth + 1);
                            tGiftIcon.SetScale(0.65f);
                        }
                        if (mData.gifttype == "2")
                        {
                            // The item row is looked up again even though the gifttype check above
                            // already set mItemData.
                            mItemData = GetItemDataByID(mData.gift);
                            RgSprite tGiftIcon = RgCreator.CreateSprite(tGiftBot.tf, "externalNGUI/Atlas/Item/Item" + mItemData.iconteam, mItemData.icon, 0f, 0f, tGiftBot.Depth + 1);
                            tGiftIcon.SetScale(0.65f);
                        }
                        if (mData.gifttype == "3")
                        {
                            // Building pictures are separate textures. Their path and name are
                            // both built from the gift id, so gift "12" loads "build_12".
                            RgTexture tGiftIcon = RgCreator.CreateTexture(tGiftBot.tf, "externalNGUI/Textures/Build/build_" + mData.gift, "build_" + mData.gift, 0f, 0f, tGiftBot.Depth + 1);
                        }
                        tGetOver = RgCreator.CreateSprite(tGiftBot.tf, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.ylq, 0f, 0f, tGiftBot.Depth + 3);

                    }
                }

            }
        }

        #region  单个数据源获取
        /// <summary>
        /// Linear scan of the field table comparing each id's string form with the argument. The
        /// first match is stored in mData; on no match mData keeps its previous value, which is
        /// null during construction.
        /// </summary>
        public void GetFieldDataByID(string id)
        {
            foreach (CONFIG_FIELD c in TableMgr.inst.FieldArray.items)
            {
                if (c.id.ToString() == id)
                {
                    mData = c;
                    break;
                }
            }
        }

        /// <summary>
        /// Same scan over the activity field table, storing the first match in mActData.
        /// </summary>
        public void GetActFieldDataByID(string id)
        {
            foreach (CONFIG_ACT_FIELD c in TableMgr.inst.ActFieldArray.items)
            {
                if (c.id.ToString() == id)
                {
                    mActData = c;
                    break;
                }
            }
        }

        /// <summary>
        /// Same scan over the item table for the field's mapmain id, storing the first match in
        /// mRData.
        /// </summary>
        public void GetMainResDataByID(string id)
        {
            foreach (CONFIG_ITEM c in TableMgr.inst.ItemArray.items)
            {
                if (c.id.ToString() == id)
                {
                    mRData = c;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first clothes row whose id string equals id, or null when none matches. The
        /// gift display code dereferences the result for type "1".
        /// </summary>
        public CONFIG_CLOTHES GetClothDataByID(string id)
        {
            foreach (CONFIG_CLOTHES c in TableMgr.inst.ClothesArray.items)
            {
                if (c.id.ToString() == id)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first building row whose id string equals id, or null when none matches.
        /// </summary>
        public CONFIG_BUILD GetBuildDataByID(string id)
        {
            foreach (CONFIG_BUILD c in TableMgr.inst.BuildConfigArray.items)
            {
                if (c.id.ToString() == id)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first item row whose id string equals id, or null when none matches.
        /// </summary>
        public CONFIG_ITEM GetItemDataByID(string id)
        {
            foreach (CONFIG_ITEM c in TableMgr.inst.ItemArray.items)
            {
                if (c.id.ToString() == id)
                {
                    return c;
                }
            }
            return null;
        }


        #endregion
    }

    /// <summary>
    /// One character card for the battle screen. It is built either as a full-body figure in the
    /// selected lineup or as a head card in the scrollable roster, and in both cases it holds the
    /// fight data derived from the network record.
    /// </summary>
    public  class MagicGirlForBattle
    {
        public MagicGirlsForFight mBattleData;
        public RDChoose.Gs mNetdata;
        public RgSprite mBg;
        public RgSprite mHd;


        public RgSprite mGan;
        public RgSprite mQin;
        public RgContainer mMsgCont;
        public int mid;

        //专属首饰
        public int mFetteID;
        /// <summary>
        /// mFette is the jewellery marker. On a lineup figure it uses the slot's colour sprite. On
        /// a roster card it stays hidden until a lineup figure that is paired with this character
        /// turns it on.
        /// </summary>
        public RgSprite mFette;
        //Create on the container - Cloth Girls
        public RgTexture mClothTex;

        //战斗用元素
        public RgSprite mGan_B;
        public RgSprite mQin_B;
        /// <summary>
        /// uClick keeps the listener so its parameter and handler can be reached later. Its
        /// parameter is always this card.
        /// </summary>
        public UIEventListener uClick;

        /// <summary>
        /// isSelected picks between a lineup figure (drawn only when isUI is true) and a roster
        /// card. hasUE adds the pop-in scale effect, and showFette is not read here. With a null
        /// netdata, a blank Gs is stored and mBattleData stays unset.
        /// </summary>
        public MagicGirlForBattle(int id, UWinBattle uWinBattle, bool isSelected, RDChoose.Gs netdata, bool isUI = false, bool hasUE = true, bool showFette = false)
        {
            mid = id;
            if (netdata != null)
            {
                mBattleData = new MagicGirlsForFight(netdata);
                mNetdata = netdata;
                // The paired jewellery id is the first comma-separated field of the config's fette
                // value, so "12,3" gives 12.
                mFetteID = UtilG.ConvertToInt32(mBattleData.mdata.fette.Split(new char[] { ',' })[0]);
            }
            else {
                mNetdata = new RDChoose.Gs();
            }
            if (isSelected)
            {
                if (isUI)
                {
                    string tFetteName = string.Empty;
                    // Lineup slots are spaced 160 px apart starting at -250, except slot 0, which
                    // is shifted to -255. For example, id 2 gives x = -250 + 320 = 70.
                    if (id == 0)
                    {
                        mClothTex = RgCreator.CreateTexture(uWinBattle.mSelectedGirlsCont, "externalNGUI/Textures/Clothes/" + mBattleData.mcdata.cloth, mBattleData.mcdata.cloth, -255f, 0f, 3);
                    }
                    else {
                        mClothTex = RgCreator.CreateTexture(uWinBattle.mSelectedGirlsCont, "externalNGUI/Textures/Clothes/" + mBattleData.mcdata.cloth, mBattleData.mcdata.cloth, -250+id*160, 0f, 3);
                    }

                    mClothTex.SetWHScale(0.38f);
                    if (hasUE)
                    {
                        UtilUI.WinScaleEffect2(null, mClothTex, null);
                    }
                    // Clicking a lineup figure sends this card to GetMagicGirlDown.
                    uClick = mClothTex.GetEventLis(false, false, true);
                    uClick.parameter = this;
                    uClick.onClick += uWinBattle.GetMagicGirlDown;
                    // Each of the five lineup slots has its own jewellery colour sprite. Any other
                    // id leaves the name empty unless the search below supplies one.
                    switch (id)
                    { 
                        case 0:
                            tFetteName = UIStaticMgr.Sprite_b3.battle_rh;
                            break;
                        case 1:
                            tFetteName = UIStaticMgr.Sprite_b3.battle_oh;
                            break;
                        case 2:
                            tFetteName = UIStaticMgr.Sprite_b3.battle_ph;
                            break;
                        case 3:
                            tFetteName = UIStaticMgr.Sprite_b3.battle_bh;
                            break;
                        case 4:
                            tFetteName = UIStaticMgr.Sprite_b3.battle_yh;
                            break;
                        default:
                            break;
                    }
                    
                    bool tShowDefault=false;
                    // If another lineup figure whose mFetteID is this character's network id is
                    // already on screen, this figure copies that figure's jewellery sprite and is
                    // shown. ShowFette fires once for such a pair, after which
                    // mShuoldCheckFetteShow is cleared so later figures do not repeat it.
                    for (int i = 0; i < uWinBattle.mSelectedGirls.Length; i++)
                    {
                        if (uWinBattle.mSelectedGirls[i].mClothTex!=null && uWinBattle.mSelectedGirls[i].mFetteID == mNetdata.i)
                        {
                            tFetteName = uWinBattle.mSelectedGirls[i].mFette.mUISprite.spriteName;
                            tShowDefault = true;
                            if (uWinBattle.mShuoldCheckFetteShow)
                            {
                                uWinBattle.ShowFette(this, uWinBattle.mSelectedGirls[i]);
                                uWinBattle.mShuoldCheckFetteShow = false;
                            }
                            break;
                        }
                    }                     
                    mFette = RgCreator.CreateSprite(mClothTex.tf, UIStaticMgr.AtlasBase3, tFetteName, 40f,70f, mClothTex.Depth + 1);
                    // Each roster card whose config ID equals this figure's mFetteID, and whose
                    // background is active, takes this figure's jewellery sprite and is made
                    // visible. This is how the pairing appears on the roster side.
                    for (int i = 0; i < uWinBattle.mGirls.Count; i++)
                    {
                        if (uWinBattle.mGirls[i].mBattleData.mdata.ID == mFetteID && uWinBattle.mGirls[i].mBg.active == true)
                        {
                            uWinBattle.mGirls[i].mFette.mUISprite.spriteName = mFette.mUISprite.spriteName;
                            uWinBattle.mGirls[i].mFette.active = true;
                            tShowDefault = true;
                        }
                    }
                    // The marker is hidden when neither search found a partner.
                    if (!tShowDefault)
                    {
                        mFette.active = false;
                    }
 
                }

            }
            else
            {
                
                // Roster cards are laid out five per row, 115 px apart, with rows 110 px apart.
                // For example, id 7 gives x = -230 + 2*115 = 0 and y = 60 - 1*110 = -50.
                mBg = RgCreator.CreateSprite(uWinBattle.mGirlsMask, UIStaticMgr.AtlasBase3, UIStaticMgr.Sprite_b3.battle_hdbot, -230f + id % 5 * 115, 60 - id / 5 * 110, 2);
                // The head sprite sits one depth below the frame, so the frame border draws over
                // it.
                mHd = RgCreator.CreateSprite(mBg.tf, "externalNGUI/Atlas/Head/Head" + mBattleData.mcdata.iconteam, mBattleData.mcdata.smallhead, 0f, 0f, mBg.Depth - 1);
                mHd.SetScale(0.65f);
                // Clicking a roster card sends it to PutMagicGirlUp. SetDrag lets drags on the
                // card scroll the roster.
                uClick = mBg.GetEventLis(true, false, true);
                uClick.parameter = this;
                uClick.onClick += uWinBattle.PutMagicGirlUp;
                mBg.SetDrag(uWinBattle.mGirlsScroll);

                mFette = RgCreator.CreateSprite(mBg.tf, UIStaticMgr.AtlasBase3, UIStaticMgr.Sprite_b3.battle_rh, -31f, 33f, mBg.Depth + 1);
                mFette.active = false;
                // The class marker sits at the card's upper right, mirroring the jewellery marker
                // on the left.
                var tPro = BattleMgr.inst.CreateProSprite(mBg.tf, mBattleData.mcdata.id, 31f, 33f, mBg.Depth + 1);
                tPro.SetScale(0.4f);
            }

        }

        /// <summary>
        /// Builds the data-only form used by UWinFriendHome. It creates no widgets and sets only
        /// mBattleData and mNetdata, and only when netdata is non-null.
        /// </summary>
        public MagicGirlForBattle(int id, UWinFriendHome uWinFriendHome, RDChoose.Gs netdata)
        {
            if (netdata != null)
            {
                mBattleData = new MagicGirlsForFight(netdata);
                mNetdata = netdata;
            }

        }

        /// <summary>
        /// Replaces the label under a roster card with one stat view: attack, intimacy, rarity
        /// badge or HP. The old container is destroyed first, so repeated calls never stack labels.
        /// It needs mBg, which only the roster form creates.
        /// </summary>
        public void ShowMsg(BattleHeadTpye mType)
        {

            mMsgCont = UtilG.Destory(mMsgCont);
            mMsgCont = RgCreator.CreateContainer(mBg.tf, "mMsgCont", 0f, -35f, mBg.Depth + 1);
            switch (mType)
            {

                case BattleHeadTpye.ATK:
                    var tATKBG = RgCreator.CreateSprite(mMsgCont, UIStaticMgr.AtlasBase, UIStaticMgr.Sprite_base.def_black, 0f, 0f, 1);
                    // Attack and HP are cast to int before display, which drops any fraction, so
                    // 152.9 shows as "ATK:152".
                    var tATKText = RgCreator.CreateText(tATKBG.tf, "ATK:" + ((int)mBattleData.mBaseAtk).ToString(), 0f, 0f, tATKBG.Depth + 1, 16, UIWidget.Pivot.Center);
                    break;
                case BattleHeadTpye.GirlQ:
                    var tGirlQ = RgCreator.CreateSprite(mMsgCont, UIStaticMgr.AtlasInternal4, UIStaticMgr.Sprite_internal4.dorm_18, 28f, 5f, 1);
                    tGirlQ.SetScale(0.6f);
                    var tGirlQText = RgCreator.CreateText(tGirlQ.tf, mBattleData.qinmidulv.ToString(), 0f, -2f, tGirlQ.Depth + 1, 25, UIWidget.Pivot.Center);
                    tGirlQText.FontStyle = FontStyle.Italic;
                    break;
                case BattleHeadTpye.Rare:
                    // The rarity badge sprite name is derived from clothbadge0 and the cloth's
                    // lvl.
                    var tRare= RgCreator.CreateSprite(mMsgCont, UIStaticMgr.AtlasInternal2, UIStaticMgr.Sprite_internal2.clothbadge0 + mBattleData.mcdata.lvl, 10f, 0f, 1);
                    tRare.SetScale(0.7f);
                    break;
                case BattleHeadTpye.HP:
                    var tHPBG = RgCreator.CreateSprite(mMsgCont, UIStaticMgr.AtlasBase, UIStaticMgr.Sprite_base.def_black, 0f, 0f, 1);
                    var tHPText = RgCreator.CreateText(tHPBG.tf, "HP:" + ((int)mBattleData.mBaseHp).ToString(), 0f, 0f, tHPBG.Depth + 1, 16, UIWidget.Pivot.Center);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// One item card for the battle screen, either in the selected-items grid or in the scrollable
    /// inventory. Its FightItem holds the id and count.
    /// </summary>
    public  class ItemForBattle
    {
        public FightItem mBattleData;
        public int mid;
        public RgSprite mBg;
        public RgSprite mIcon;
        public RgLabel mNum_Txt;
        public UIEventListener uClick;
        public int midx;

        /// <summary>
        /// idx places the card in its grid and id/num build the FightItem. With isData set, the
        /// constructor returns after building the data, so no widgets exist and RefreshNum has
        /// nothing to update.
        /// </summary>
        public ItemForBattle(int idx, UWinBattle uWinBattle, bool isSelected, int id, int num, bool isData=false)
        {
            mid = id;
            midx = idx;
            mBattleData = new FightItem(id, num, true);
            if (isData)
            {
                return;
            }
            if (isSelected)
            {
                // Selected items are laid out three per row, 65 px apart, with rows 70 px apart.
                // For example, idx 4 gives x = -65 + 65 = 0 and y = 110 - 70 = 40.
                mIcon = RgCreator.CreateSprite(uWinBattle.mSelectedItemsCont, "externalNGUI/Atlas/Item/Item" + mBattleData.midata.iconteam, mBattleData.midata.icon, -65f + 65f * (idx % 3), 110 - 70 * (idx / 3), 1);
                mIcon.SetWHScale(0.5f);
                UtilUI.WinScaleEffect2(null, mIcon, null);
                uClick = mIcon.GetEventLis(true, false, true);
                uClick.parameter = this;
                // Clicking a selected item sends it to GetItemDown. Clicking an inventory item
                // sends it to PutItemUp.
                uClick.onClick += uWinBattle.GetItemDown;
                mNum_Txt = RgCreator.CreateText(mIcon.tf, mBattleData.mNum.ToString(), 30f, -20f, mIcon.Depth + 1, 20, UIWidget.Pivot.Right);
                mNum_Txt.SetColor(0x1B71ABFFu);
                mNum_Txt.SetOutline(Color.white, 1f, 1f);
            }
            if (!isSelected)
            {
                // Inventory items are laid out four per row, 110 px apart. For example, idx 5
                // gives x = -165 + 110 = -55 and y = 55 - 110 = -55.
                mBg = RgCreator.CreateSprite(uWinBattle.mItemsMask, UIStaticMgr.AtlasBase, UIStaticMgr.Sprite_base.kd_02, -165f + idx % 4 * 110, 55 - idx / 4 * 110, 0);
                mIcon = RgCreator.CreateSprite(mBg.tf, "externalNGUI/Atlas/Item/Item" + mBattleData.midata.iconteam, mBattleData.midata.icon, 0f, 0f, mBg.Depth + 1);
                mIcon.SetScale(0.7f);
                uClick = mBg.GetEventLis(true, false, true);
                uClick.parameter = this;
                uClick.onClick += uWinBattle.PutItemUp;
                mBg.SetDrag(uWinBattle.mItemsScroll);
                mNum_Txt = RgCreator.CreateText(mBg.tf, mBattleData.mNum.ToString(), 25f, -30f, mBg.Depth + 2, 25, UIWidget.Pivot.Center);
                mNum_Txt.SetColor(0x1B71ABFFu);
                mNum_Txt.SetOutline(Color.white, 1f, 1f);
            }
        }

        /// <summary>
        /// Copies mBattleData.mNum into the count label after the count changes. It is skipped when
        /// no label was created.
        /// </summary>
        public void RefreshNum()
        {
            if (mNum_Txt != null)
            {
                mNum_Txt.Text = mBattleData.mNum.ToString();
            }
        }

    }

}
