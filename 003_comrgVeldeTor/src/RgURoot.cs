/*
 * A UIRoot that reports a height computed once in Start, then replaces the UMain view with a new
 * one created under UI.instance.tf.
 */
using UnityEngine;
namespace com.rg.VeldeTor
{
    public class RgURoot : UIRoot
    {
         public float mManualHeight = 640;
         public float mManualWidth = 1136;

        public float mPhoneRate;
        public float mFlatRate;
        public float mCacheData;

        public override int activeHeight
        {
            get
            {
                // Returns the truncated cached value, which reads 0 until Start has run.
                return (int)mCacheData;
            }
        }
        protected override void Start()
        {
            if (Cf.IS_PAD)
            {
                mFlatRate = mManualWidth / mManualHeight;

                mPhoneRate = Screen.width / (float)Screen.height;

                // On a pad screen narrower than 1136:640, the height grows: 1024x768 gives
                // 640/(1.333/1.775), which is about 852.
                if (mPhoneRate < mFlatRate)
                {
                    mCacheData = mManualHeight / (mPhoneRate / mFlatRate);
                }
                else
                {
                    mCacheData = mManualHeight;
                }
            }
            else
            {
                mCacheData = mManualHeight;
            }
            
            // mCacheData is set before base.Start runs.
            base.Start();

            UMain t = UI.instance.uMain;
            t = UtilG.Destory<UMain>(t);
            
            t = RgCreator.Create<UMain>(UI.instance.tf, "UMain", 0, 0);
            t.Init();
        }
    }
}
