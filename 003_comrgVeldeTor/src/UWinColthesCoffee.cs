/*
 * Builds a static popup once, when Init calls AddStatic after storing the main UI. The popup has a
 * half-transparent cover layer, layered backgrounds, a title, a sliced panel, a close button and
 * an action button. The close button goes through the CloseWin override, which logs and then hands
 * off to the base window close. The action button's handler only writes a log line. The window
 * keeps no state apart from its container and the main UI reference.
 */
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinColthesCoffee:UWin
    {
        private UMain mRt;
        public RgContainer mWinCont;
        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            AddStatic();
        }

        public void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mWinCont");
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f);
            Debug.Log("弹出框！！！！");
            RgTexture mBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bj_02", "bj_02", 0f, 0f, 0);
            mBg.GetCollider();
            RgTexture bj_05 = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bg_03", "bg_03", 0, 270, 1);

            RgSprite mClose = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_11", 100, -52, 2);
            mClose.SetStyle(UIBasicSprite.Type.Sliced);
            mClose.SetWH(368, 535);
            RgSprite mTitle = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "lifukafeiting", -400, 270, 6);
            RgSprite btn_close4 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_close4", 497, 268, 3);
            // Close is routed through the override below, so its log line runs before the base
            // close.
            UIEventListener mUIEL = btn_close4.GetEventLis(true, true, true);
            mUIEL.onClick += CloseWin;

            RgTexture mShinNian = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bg_02", "bg_02", 0f, -46f, 1);
            RgSprite bg_13 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_13", -362, 160, 2);
            RgSprite bg_15 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_15", -146, 116, 2);
            RgSprite bg_12_1 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_12", 410, 166, 2);
            RgSprite bg_12_2 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_12", 410, 96, 2);

            RgSprite btn_04 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_04", 418, -230, 5);
            // The label and the button share the position 418, -230. The label's depth of 10 keeps
            // it drawn above the button at depth 5.
            RgLabel mLifuText = RgCreator.CreateText(mWinCont, MultiLanguage.inst.Format("576"), 418, -230, 10, 28);
            mLifuText.SetOutline(0xAC4451FF, 1.8f, 1.8f);
            btn_04.SetStyle(UIBasicSprite.Type.Sliced);
            btn_04.SetWH(256, 77);
            btn_04.GetEventLis(true, false, true).onClick += delegate (GameObject _go)
            {
                Debug.Log("购买了 艹================");
            };
        }
        public override void CloseWin(GameObject _go)
        {
            Debug.Log("点击返回按钮！！！！！！！！！");
            base.CloseWin(_go);
        }
    }
}
