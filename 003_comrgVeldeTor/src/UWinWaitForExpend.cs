/*
 * Shows a modal panel that scales in over a dimming cover, and RemoveExpand scales it away before
 * running a callback.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinWaitForExpend : UWin
    {
        private UMain mRt;

        private RgContainer mWinCont;
        private RgSprite mBg;

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            AddStatic();
        }

        //添加容器
        public void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mWaitForExpend");
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.1f);
            mBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "expend_bot", 0, 0, 1);
            RgLabel tText = RgCreator.CreateText(mBg.tf, "扩充中", 0, 0, mBg.Depth + 1, 30);
            tText.SetColor(Color.black);
            mBg.SetScale(0);
            mBg.SetTweenTowardScale(1, .3f);
        }

        /// <summary>
        /// Scales the panel to 0 over 0.3 seconds. The finish handler is added as one-shot and runs
        /// callback only if one is given.
        /// </summary>
        public void RemoveExpand(MDele.MCallback callback)
        {
            var gis = mBg.SetTweenTowardScale(0, .3f);
            EventDelegate.Add(gis.onFinished, () =>
            {
                if (callback != null)
                {
                    callback();
                }
            }, true);
        }
    }
}
