/*
 * Builds one row of the shop window's exchange list from the server exchange entry at index id and
 * lets the player open the exchange dialog for it. The constructor reads the entry, places the row
 * by its index, and uses the entry's dtype to choose which config table supplies the name, icon
 * and description. It then draws the remaining-count label and one slot for each required item. A
 * click hands this row to the window as mCurShowExItem and calls ShowEx. RemoveSelf destroys the
 * row, and the lookup helpers resolve config records by id.
 */
using obdelin;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.VeldeTor
{
    public class ExItemMsg
    {
        public RgContainer mCont;
        public RgSprite mBg;
        public RgSprite mIconBg;
        public RgSprite mIcon;
        public RgTexture mBuildIcon;
        public RgLabel mName;
        public string mDesc;
        public int mid;
        /// <summary>
        /// Read once in the constructor, and again by the click handler when the player clicks, so
        /// the remaining-count check uses whatever dcnt holds at that moment.
        /// </summary>
        public RDExchange.Ts mNetdata;
        /// <summary>
        /// Only the record or records for the entry's dtype are filled in. Type 1 fills mcData and
        /// mgData, type 2 fills miData, type 3 fills mbData, and types 4 and 5 fill mrData. All
        /// others stay null.
        /// </summary>
        public CONFIG_ITEM miData;
        public CONFIG_RESOURCE mrData;
        public CONFIG_CLOTHES mcData;
        public CONFIG_MAGICGIRL mgData;
        public CONFIG_BUILD mbData;
        public bool mCanEx = true;
        /// <summary>
        /// One item config per requirement in mNetdata.ds, in the same index order; the requirement
        /// loop reads it back to get each slot's icon.
        /// </summary>
        public List<CONFIG_ITEM> mNeedDatas = new List<CONFIG_ITEM>();
        public RgLabel mCanExNum;
        public ExItemMsg(int id, UWinItemShop uWinItemShop)
        {
            this.mNetdata = Dt.inst.dExchange.ts[id];
            this.mid = id;
            // Rows are stacked 122 units apart, starting at y=155. For example, id 0 sits at 155,
            // id 1 at 33 and id 2 at -89.
            this.mCont = RgCreator.CreateContainer(uWinItemShop.mItemsMask, "mCont", 0f, (float)(155 - id * 122), 2, 0f);
            this.mBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base5/Base5", "ishop_bot", 0f, 0f, 0, UIWidget.Pivot.Center);
            this.mBg.SetDrag(uWinItemShop.scrollView);
            this.mBg.GetEventLis(false, false, true).onClick += delegate (GameObject _go)
            {
                // When no exchanges remain, a prompt is shown and the dialog is not opened. The
                // window's current exchange item is left unchanged.
                if (this.mNetdata.dcnt <= 0)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "可兑换个数不足", 10, 0f);
                    return;
                }
                // The window must have mCurShowExItem set before ShowEx runs.
                uWinItemShop.mCurShowExItem = this;
                uWinItemShop.ShowEx();
            };
            this.mIconBg = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", -135f, 0f, this.mBg.Depth + 1, UIWidget.Pivot.Center);
            this.mName = RgCreator.CreateText(this.mBg.tf, string.Empty, -80f, 30f, this.mBg.Depth + 1, 20, UIWidget.Pivot.Left);
            this.mName.SetColor(1263225855u);
            // A dtype other than 1 to 5 creates no icon and leaves the name empty and mDesc null.
            switch (this.mNetdata.dtype)
            {
                case 1:
                    // A clothes entry is shown as its girl. The girl is found by parsing the
                    // clothes record's girlid string, and her name is used without going through
                    // MultiLanguage. Each lookup result is used directly, so the referenced ids
                    // must exist in their tables.
                    this.mcData = this.GetClothDataByID(this.mNetdata.ditem);
                    this.mgData = this.GetGirlDataByID(int.Parse(this.mcData.girlid));
                    this.mName.Text = this.mgData.name + "×" + this.mNetdata.dnum;
                    this.mIcon = RgCreator.CreateSprite(this.mIconBg.tf, "externalNGUI/Atlas/Head/Head" + this.mcData.iconteam, this.mcData.smallhead, 0f, 0f, this.mIconBg.Depth + 1, UIWidget.Pivot.Center);
                    this.mIcon.SetScale(0.67f);
                    this.mDesc = this.GetGirlInfoDataByID(this.mgData.info).desc;
                    break;
                case 2:
                    this.miData = this.GetItemDataByID(this.mNetdata.ditem);
                    this.mName.Text = MultiLanguage.inst.Format(this.miData.name, null) + "×" + this.mNetdata.dnum;
                    this.mIcon = RgCreator.CreateSprite(this.mIconBg.tf, "externalNGUI/Atlas/Item/Item" + this.miData.iconteam, this.miData.icon, 0f, 0f, this.mIconBg.Depth + 1, UIWidget.Pivot.Center);
                    this.mIcon.SetScale(0.7f);
                    this.mDesc = this.miData.desc;
                    break;
                case 3:
                    this.mbData = this.GetBuildDataByID(this.mNetdata.ditem);
                    this.mName.Text = MultiLanguage.inst.Format(this.mbData.name, null) + "×" + this.mNetdata.dnum;
                    // A buildskin string such as "a;b" yields "a", which serves as both the
                    // texture path suffix and the texture name. An empty or missing skin falls
                    // back to "build_" plus the building id.
                    if (!string.IsNullOrEmpty(this.mbData.buildskin))
                    {
                        this.mBuildIcon = RgCreator.CreateTexture(this.mIconBg.tf, "externalNGUI/Textures/Build/" + this.mbData.buildskin.Split(new char[]
                        {
                            ';'
                        })[0], this.mbData.buildskin.Split(new char[]
                        {
                            ';'
                        })[0], 0f, 0f, this.mIconBg.Depth + 1, UIWidget.Pivot.Center, false);
                    }
                    else
                    {
                        this.mBuildIcon = RgCreator.CreateTexture(this.mIconBg.tf, "externalNGUI/Textures/Build/build_" + this.mbData.id, "build_" + this.mbData.id, 0f, 0f, this.mIconBg.Depth + 1, UIWidget.Pivot.Center, false);
                    }
                    // The building's iconsize string is halved to give the scale. For example,
                    // "1.2" gives 0.6.
                    this.mBuildIcon.SetScale(UtilG.ConvertToFloat(this.mbData.iconsize) * 0.5f);
                    this.mDesc = this.mbData.desc;
                    break;
                // Types 4 and 5 both read the resource table and draw from the base Item atlas,
                // with no iconteam suffix and no rescale.
                case 4:
                case 5:
                    this.mrData = this.GetResDataByID(this.mNetdata.ditem);
                    this.mName.Text = MultiLanguage.inst.Format(this.mrData.name, null) + "×" + this.mNetdata.dnum;
                    this.mIcon = RgCreator.CreateSprite(this.mIconBg.tf, "externalNGUI/Atlas/Item/Item", this.mrData.icon, 0f, 0f, this.mIconBg.Depth + 1, UIWidget.Pivot.Center);
                    this.mDesc = this.mrData.desc;
                    break;
            }
            this.mCanExNum = RgCreator.CreateText(this.mBg.tf, "剩余兑换:" + this.mNetdata.dcnt, 175f, 11f, this.mBg.Depth + 1, 18, UIWidget.Pivot.Right);
            // The outline colour marks whether any exchanges remain; a count of zero or below gets
            // red.
            if (this.mNetdata.dcnt > 0)
            {
                this.mCanExNum.SetOutline(444584447u, 1f, 1f);
            }
            else
            {
                this.mCanExNum.SetOutline(Color.red, 1f, 1f);
            }
            // Requirement slots are laid out right to left, 130 units apart from x=110. For
            // example, i=0 is at 110, i=1 at -20 and i=2 at -150. Each slot shows the required
            // amount beside the item icon.
            for (int i = 0; i < this.mNetdata.ds.Count; i++)
            {
                this.mNeedDatas.Add(this.GetItemDataByID(this.mNetdata.ds[i].iid));
                RgSprite rgSprite = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base5/Base5", "exitem_itembot", (float)(110 - i * 130), -25f, this.mBg.Depth + 1, UIWidget.Pivot.Center);
                RgCreator.CreateText(rgSprite.tf, this.mNetdata.ds[i].inum.ToString(), -15f, -2f, rgSprite.Depth + 1, 20, UIWidget.Pivot.Center);
                RgSprite rgSprite2 = RgCreator.CreateSprite(rgSprite.tf, "externalNGUI/Atlas/Item/Item" + this.mNeedDatas[i].iconteam, this.mNeedDatas[i].icon, 40f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
                rgSprite2.SetScale(0.4f);
            }
        }
        public void RemoveSelf()
        {
            // Destroying the container also removes every sprite and label parented under it. The
            // field takes back whatever UtilG.Destory returns.
            this.mCont = UtilG.Destory<RgContainer>(this.mCont);
        }
        /// <summary>
        /// A linear scan of the table that returns the first record with a matching id, or null if
        /// none matches. The other lookups below work the same way.
        /// </summary>
        public CONFIG_ITEM GetItemDataByID(int id)
        {
            CONFIG_ITEM[] items = TableMgr.inst.ItemArray.items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                CONFIG_ITEM cONFIG_ITEM = items[i];
                if (cONFIG_ITEM.id == id)
                {
                    return cONFIG_ITEM;
                }
            }
            return null;
        }
        public CONFIG_BUILD GetBuildDataByID(int id)
        {
            CONFIG_BUILD[] items = TableMgr.inst.BuildConfigArray.items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                CONFIG_BUILD cONFIG_BUILD = items[i];
                if (cONFIG_BUILD.id == id)
                {
                    return cONFIG_BUILD;
                }
            }
            return null;
        }
        public CONFIG_CLOTHES GetClothDataByID(int id)
        {
            CONFIG_CLOTHES[] items = TableMgr.inst.ClothesArray.items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                CONFIG_CLOTHES cONFIG_CLOTHES = items[i];
                if (cONFIG_CLOTHES.id == id)
                {
                    return cONFIG_CLOTHES;
                }
            }
            return null;
        }
        public CONFIG_RESOURCE GetResDataByID(int id)
        {
            CONFIG_RESOURCE[] items = TableMgr.inst.ResourceArray.items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                CONFIG_RESOURCE cONFIG_RESOURCE = items[i];
                if (cONFIG_RESOURCE.id == id)
                {
                    return cONFIG_RESOURCE;
                }
            }
            return null;
        }
        /// <summary>
        /// Girl records are matched on their ID field rather than id.
        /// </summary>
        public CONFIG_MAGICGIRL GetGirlDataByID(int id)
        {
            CONFIG_MAGICGIRL[] items = TableMgr.inst.MagicGirlArray.items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                CONFIG_MAGICGIRL cONFIG_MAGICGIRL = items[i];
                if (cONFIG_MAGICGIRL.ID == id)
                {
                    return cONFIG_MAGICGIRL;
                }
            }
            return null;
        }
        public CONFIG_GIRLINFO GetGirlInfoDataByID(int id)
        {
            CONFIG_GIRLINFO[] items = TableMgr.inst.GirlInfoArray.items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                CONFIG_GIRLINFO cONFIG_GIRLINFO = items[i];
                if (cONFIG_GIRLINFO.id == id)
                {
                    return cONFIG_GIRLINFO;
                }
            }
            return null;
        }
    }
}
