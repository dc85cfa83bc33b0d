/*
 * Builds one row of the item shop list for slot index id and handles clicks on it. Slots below
 * Dt.inst.dIshop.n are unlocked and show the server's item, its quantity and its price. A slot at
 * or beyond n is drawn locked, with an unlock cost read from the shop config. A click chooses
 * between the sold-out prompt, opening the buy dialog through the window's mCurShowItem and
 * ShowBuyLot, a confirm-and-send unlock request, and a prompt to unlock the earlier slot first.
 * For example, with n=3, slots 0 to 2 are buyable, slot 3 is unlockable and slot 4 shows the
 * prompt.
 */
using obdelin;
using System;
using UnityEngine;
namespace com.rg.VeldeTor
{
    public class ItemMsg
    {
        public RgContainer mCont;
        public RgSprite mBg;
        public RgSprite mIconBg;
        public RgSprite mIcon;
        public RgSprite mGemIcon;
        public RgSprite mGoldIcon;
        public RgSprite mCostIcon;
        public RgLabel mName;
        public RgLabel mCost;
        public int mid;
        public RDItemShopList.Ts mNetdata;
        public CONFIG_ITEM mData;
        /// <summary>
        /// Set only for locked slots; on unlocked slots both stay 0.
        /// </summary>
        private int costGold;
        private int costGem;
        public ItemMsg(int id, UWinItemShop uWinItemShop)
        {
            this.mid = id;
            // The vertical spacing is the same as in the exchange list: 122 units per index,
            // starting at y=155.
            this.mCont = RgCreator.CreateContainer(uWinItemShop.mItemsMask, "mCont", 0f, (float)(155 - id * 122), 2, 0f);
            this.mBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base5/Base5", "ishop_bot", 0f, 0f, 0, UIWidget.Pivot.Center);
            this.mBg.GetEventLis(false, false, true).onClick += delegate (GameObject _go)
            {
                // mNetdata stays null on locked slots, so the null test has to come before f is
                // read.
                if (this.mNetdata != null && this.mNetdata.f == 1)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "学园长，这个道具已经卖完了", 10, 0f);
                    return;
                }
                // The window must have mCurShowItem set before ShowBuyLot runs.
                if (this.mid < Dt.inst.dIshop.n)
                {
                    uWinItemShop.mCurShowItem = this;
                    uWinItemShop.ShowBuyLot();
                    return;
                }
                // Only the first locked slot can be unlocked. Gold takes precedence over gems when
                // the config gives a gold cost.
                if (this.mid == Dt.inst.dIshop.n)
                {
                    if (this.costGold > 0)
                    {
                        UWinTool.ConfirmWin(uWinItemShop.mWinCont, "是否花费" + this.costGold + "金币解锁", delegate
                        {
                            // The balance is checked against the cached currency values before the
                            // unlock action is sent; if it is too low, a prompt is shown instead.
                            if (Dt.inst.dCub.s >= this.costGold)
                            {
                                RgNetwork.SendHttp(UMain.mr, "action", "&key=c20", 0);
                                return;
                            }
                            UWinTool.ShowTextPrompt(UMain.mr, "金币不足", 10, 0f);
                        }, null, 0f, 0f, false, true);
                        return;
                    }
                    UWinTool.ConfirmWin(uWinItemShop.mWinCont, "是否花费" + this.costGem + "钻石解锁", delegate
                    {
                        if (Dt.inst.dCub.g >= this.costGem)
                        {
                            RgNetwork.SendHttp(UMain.mr, "action", "&key=c20", 0);
                            return;
                        }
                        UWinTool.ShowTextPrompt(UMain.mr, "钻石不足", 10, 0f);
                    }, null, 0f, 0f, false, true);
                    return;
                }
                else
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "学园长,请先解锁前置栏位", 10, 0f);
                }
            };
            if (id < Dt.inst.dIshop.n)
            {
                this.mNetdata = Dt.inst.dIshop.ts[id];
                this.mData = this.GetItemDataByID(this.mNetdata.i);
                this.mIconBg = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", -135f, 0f, this.mBg.Depth + 1, UIWidget.Pivot.Center);
                this.mIcon = RgCreator.CreateSprite(this.mIconBg.tf, "externalNGUI/Atlas/Item/Item" + this.mData.iconteam, this.mData.icon, 0f, 0f, this.mIconBg.Depth + 1, UIWidget.Pivot.Center);
                this.mIcon.SetScale(0.7f);
                this.mName = RgCreator.CreateText(this.mBg.tf, MultiLanguage.inst.Format(this.mData.name, null) + "×" + this.mNetdata.n, 50f, 22f, this.mBg.Depth + 1, 20, UIWidget.Pivot.Center);
                this.mName.SetColor(1431655935u);
                // The price icon and its label are created first so that their widths are known
                // when the group is centred below.
                this.mCostIcon = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base/Base", "gold", 160f, -25f, this.mBg.Depth + 1, UIWidget.Pivot.Left);
                this.mCostIcon.SetWHScale(0.6f);
                this.mCost = RgCreator.CreateText(this.mCostIcon.tf, "×" + this.mNetdata.p.ToString(), 30f, -3f, this.mCostIcon.Depth + 1, 20, UIWidget.Pivot.Left);
                this.mCost.SetColor(1431655935u);
                // This centres the icon and label together on x=50, under the name. For example,
                // an icon 40 wide and a label 60 wide put the icon at 50 - 50 = 0.
                this.mCostIcon.SetPos(50f - (this.mCostIcon.Width + this.mCost.Width) / 2f, -25f, 0f, false);
                if (this.mNetdata.f == 1)
                {
                    // The sold-out cover is drawn at depth +4 so that it sits above the icon, name
                    // and price, which use depth +1 and +2.
                    RgSprite rgSprite = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base5/Base5", "ishop_swbg", 0f, 0f, this.mBg.Depth + 4, UIWidget.Pivot.Center);
                    RgSprite rgSprite2 = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base2/Base2", "ishop_sw", 150f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
                    rgSprite2.SetScale(0.8f);
                }
            }
            else
            {
                RgSprite rgSprite3 = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base5/Base5", "ishop_swbg", 0f, 0f, this.mBg.Depth + 1, UIWidget.Pivot.Center);
                RgSprite rgSprite4 = RgCreator.CreateSprite(rgSprite3.tf, "internalNGUI/Atlas/Base/Base", "sign_lock", 0f, 30f, rgSprite3.Depth + 1, UIWidget.Pivot.Center);
                rgSprite4.SetScale(0.8f);
                RgSprite rgSprite5 = RgCreator.CreateSprite(rgSprite3.tf, "internalNGUI/Atlas/Base2/Base2", "lock_bg01", 0f, -20f, rgSprite3.Depth + 1, UIWidget.Pivot.Center);
                rgSprite5.SetStyle(UIBasicSprite.Type.Sliced);
                rgSprite5.SetWH(310f, 45f);
                this.costGold = 0;
                this.costGem = 0;
                // Shop config IDs are one-based, so slot id matches ID id+1. The loop does not
                // stop at a match, so if several rows match, the last one wins.
                CONFIG_SHOP[] items = TableMgr.inst.ShopArray.items.ToArray();
                for (int i = 0; i < items.Length; i++)
                {
                    CONFIG_SHOP cONFIG_SHOP = items[i];
                    if (cONFIG_SHOP.ID == id + 1)
                    {
                        // An empty string or "0" leaves the cost at 0.
                        if (!string.IsNullOrEmpty(cONFIG_SHOP.costgold) && cONFIG_SHOP.costgold != "0")
                        {
                            this.costGold = UtilG.ConvertToInt32(cONFIG_SHOP.costgold);
                        }
                        if (!string.IsNullOrEmpty(cONFIG_SHOP.costcrystal) && cONFIG_SHOP.costcrystal != "0")
                        {
                            this.costGem = UtilG.ConvertToInt32(cONFIG_SHOP.costcrystal);
                        }
                    }
                }
                RgLabel rgLabel = RgCreator.CreateText(rgSprite5.tf, string.Empty, 0f, 0f, rgSprite5.Depth + 1, 25, UIWidget.Pivot.Center);
                // When the row has no gold cost, the gem cost is shown, even if it is also 0.
                if (this.costGold != 0)
                {
                    rgLabel.Text = "花费[f0cd3f]" + this.costGold + "[-]金币来解锁";
                }
                else
                {
                    rgLabel.Text = "花费[f0cd3f]" + this.costGem + "[-]钻石来解锁";
                }
            }
            // Without this, dragging on the row would not scroll the list.
            this.mBg.SetDrag(uWinItemShop.scrollView);
        }
        public void RemoveSelf()
        {
            this.mCont = UtilG.Destory<RgContainer>(this.mCont);
        }
        /// <summary>
        /// This scans the item table and returns the first record whose id matches, or null. The
        /// constructor uses the result without checking it, so every server item id must exist in
        /// the table.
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
    }
}
