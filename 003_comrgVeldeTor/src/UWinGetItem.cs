/*
 * Shows a popup that lists the received items in Dt.inst.itemReceive. Each entry becomes a row
 * with the item's localized name, looked up in the item table, and its count followed by a
 * localized suffix. The rows sit in a masked vertical scroll view, and closing the popup destroys
 * its container.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    public class UWinGetItem : UWin
    {
        private UMain mRt;

        private RgContainer mWinCont;

        private RgContainer mItemsMsgMask;

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;

            AddStatic();
        }

        public void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mItemCont");
            UtilUI.CreateCoverLayer(mWinCont, 0xffU, 0);
            RgTexture itemMsgBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/item_bg", "item_bg", 0, 0, 0, UIWidget.Pivot.Center, false);
            RgSprite itemMsgTitle = RgCreator.CreateSprite(itemMsgBg.tf, "internalNGUI/Atlas/Text/Text", "huode", 0, 55, itemMsgBg.Depth + 1, UIWidget.Pivot.Center);
            RgSprite itemMsgClose = RgCreator.CreateSprite(itemMsgBg.tf, "internalNGUI/Atlas/Base/Base", "item_close", 140, 70, itemMsgBg.Depth + 1, UIWidget.Pivot.Center);
            itemMsgClose.GetEventLis().onClick += CloseWin;

            // The mask is 280 by 100, so only a few rows are visible at a time and the rest are
            // reached by scrolling.
            mItemsMsgMask = UtilUI.CreateMask(mWinCont, new Vector3(0, -23, 0), new Vector4(0, 0, 280, 100), 1);
            UIScrollView itemsMsgScroll = mItemsMsgMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical,
                                                                                 UIWidget.Pivot.Top, 5, true);
            // Rows step down 45 units from y 35, so row 2 sits at -55 and rows beyond the mask's
            // height are reached by scrolling.
            for (int i = 0; i < Dt.inst.itemReceive.Count; ++i)
            {
                RgSprite itemMsgItemBg = RgCreator.CreateSprite(mItemsMsgMask, "internalNGUI/Atlas/Base/Base", "item_bg", 0, 35 - i * 45, 0, UIWidget.Pivot.Center);
                itemMsgItemBg.SetDrag(itemsMsgScroll);   
                // GetItemDataById returns null for an unknown id, and its name is read directly,
                // so every received id needs a row in the item table.
                RgLabel itemMsgName = RgCreator.CreateText(itemMsgItemBg.tf, MultiLanguage.inst.Format(GetItemDataById(Dt.inst.itemReceive[i].i).name), -100, 0, itemMsgItemBg.Depth + 1, 20, UIWidget.Pivot.Left);
                itemMsgName.SetColor(0x555555ff);
                RgLabel itemMsgNums = RgCreator.CreateText(itemMsgItemBg.tf, Dt.inst.itemReceive[i].n.ToString() + MultiLanguage.inst.Format("2421"), 50, 0, itemMsgItemBg.Depth + 1, 20, UIWidget.Pivot.Left);
                itemMsgNums.SetColor(0x555555ff);
            }
            // The background also forwards drags, so swiping anywhere on the popup scrolls the
            // list.
            itemMsgBg.SetDrag(itemsMsgScroll);
        } 

        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            mWinCont = UtilG.Destory<RgContainer>(mWinCont);
        }

        /// <summary>
        /// Scans the whole item table linearly and returns the first row whose id matches, or null
        /// if none does.
        /// </summary>
        public CONFIG_ITEM GetItemDataById(int _id)
        {
            foreach(CONFIG_ITEM data in TableMgr.inst.ItemArray.items)
            {
                if (data.id == _id)
                    return data;
            }
            return null;
        }
    }
}
