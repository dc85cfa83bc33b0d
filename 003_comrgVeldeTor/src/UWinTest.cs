/*
 * Builds a test popup under one container: a translucent cover layer, a background texture,
 * decorative textures and a close sprite whose click runs CloseWin, which logs and then hands off
 * to the base window's close.
 */
using UnityEngine;
namespace com.rg.VeldeTor
{
    //测试弹窗
    public class UWinTest : UWin
    {
        private UMain mRt;
        public RgContainer mWinCont;
        public UWinTest()
        {

        }

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            AddStatic();
        }
        public void AddStatic()
        {
            // Every widget below is parented to mWinCont, so the whole popup hangs from that
            // single container.
            mWinCont = RgCreator.CreateContainer(this, "mWinCont");
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f, -1);
            Debug.Log("弹出框！！！！");
            RgTexture tBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bj_01", "bj_01",
             0, 0, BASE_DEPTH);
            tBg.GetCollider();
            RgSprite ClosetBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_bg", 516f, 290f, BASE_DEPTH + 2);
            RgSprite tCancel = RgCreator.CreateSprite(mWinCont,
            "internalNGUI/Atlas/Base/Base", "btn_close1", 531, 295, BASE_DEPTH + 2);

            UIEventListener mClickCancel = tCancel.GetEventLis(true, true, true);
            mClickCancel.onClick += CloseWin;

            // This texture takes the fixed depth 1 instead of an offset from BASE_DEPTH like its
            // siblings.
            RgTexture tXiaoZi = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bj_04", "bj_04",
             -60, 0, 1);
            RgTexture tZiZuan = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bj_03", "bj_03",
             0, -250, BASE_DEPTH + 2);
        }
        /// <summary>
        /// Handles the close sprite's click; the log runs before base.CloseWin receives the clicked
        /// object.
        /// </summary>
        public override void CloseWin(UnityEngine.GameObject _go)
        {
            Debug.Log("点击返回按钮！！！！！！！！！");
            base.CloseWin(_go);
        }
    }
}
