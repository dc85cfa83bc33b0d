/*
 * Builds a settings window whose two toggle rows are both bound to the single mRt.mMusic flag.
 * Init builds the static frame (cover layer, background, cancel button) and then the rows.
 * Clicking either row calls SetMusic, which flips the flag, stores it in PlayerPrefs, rebuilds the
 * rows so their icons match, and calls mRt.setMusic to apply the change.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public class UWinSetSys : UWin
    {
        /// <summary>
        /// Used both as the PlayerPrefs key and as the stored "on" value; "close" is stored for
        /// off.
        /// </summary>
        const string MUSIC_STATE = "open";

        UMain mRt;

        //主容器
        public RgContainer mSetMain;
        //内容容器
        public RgContainer mItemCont;
        //遮罩
        public RgContainer mMask;


        public UWinSetSys()
        {

        }

        public override void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
            AddView();
        }

        public void AddStatic()
        {
            mSetMain = RgCreator.CreateContainer(this, "mPayMain");

            UtilUI.CreateCoverLayer(mSetMain, 0xff, 0.5f);

            RgSprite bg = RgCreator.CreateSprite(mSetMain, "internalNGUI/Atlas/Base/Base", "Login_Bg");

            RgSprite bg3 = RgCreator.CreateSprite(mSetMain, "internalNGUI/Atlas/Base/Base", "Bg_Music", 0, 47);

            RgSprite back = RgCreator.CreateSprite(mSetMain, "internalNGUI/Atlas/Base/Base", "Btn_Cancel_1", -192, -199, 2);
            UIEventListener li1 = back.GetEventLis(true, true, true);
            li1.onClick += CloseWin;
        }


        void AddView()
        {
            // The rows are rebuilt from scratch on every toggle, so the old container is destroyed
            // first.
            mItemCont = UtilG.Destory<RgContainer>(mItemCont);
            mItemCont = RgCreator.CreateContainer(mSetMain, "mItemCont", 0, 0, 2);

            for (int i = 0; i < 2; i++)
            {
                // Rows sit 108 units apart, at y 134 and 26, with their titles 17 units higher at
                // 151 and 43.
                RgSprite bg = RgCreator.CreateSprite(mItemCont, "internalNGUI/Atlas/Base/Base", "Bar_3",
                    -12, 134 - i * 108);

                string str = string.Empty;
                if (i == 0)
                {
                    str = MultiLanguage.inst.Format("822");
                }
                else
                {
                    str = MultiLanguage.inst.Format("821");
                }
                RgSprite img = null;
                RgLabel titleTxt = null;

                // Both rows read the same mMusic flag, so they always show the same icon; the two
                // branches differ only in the sprite name.
                if (!mRt.mMusic)
                {
                    titleTxt = RgCreator.CreateText(mItemCont, str, -216, 151 - i * 108, 10, 34, UIWidget.Pivot.TopLeft, true);
                    img = RgCreator.CreateSprite(mItemCont, "internalNGUI/Atlas/Base/Base", "Music_Close", 204, 134 - i * 108, 4);
                }
                else
                {
                    titleTxt = RgCreator.CreateText(mItemCont, str, -216, 151 - i * 108, 10, 34, UIWidget.Pivot.TopLeft, true);
                    img = RgCreator.CreateSprite(mItemCont, "internalNGUI/Atlas/Base/Base", "Music_Open", 204, 134 - i * 108, 4);
                }

                UIEventListener li = bg.GetEventLis(true, true, true);
                li.onClick += SetMusic;
            }
        }

        /// <summary>
        /// 设置音效
        /// </summary>
        /// <param name="_go">Go.</param>
        public void SetMusic(GameObject _go)
        {
            Debug.Log("点击了声音设置");
            if (mRt.mMusic)
            {
                mRt.mMusic = false;

                //缓存设置项到本地
                PlayerPrefs.SetString(MUSIC_STATE, "close");
            }
            else
            {
                mRt.mMusic = true;

                PlayerPrefs.SetString(MUSIC_STATE, MUSIC_STATE);

            }
            AddView();
            mRt.setMusic();
        }


        /// <summary>
        /// After the base close, the root releases its reference to this window.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            mRt.RemoveWinSetSys();
        }
    }
}
