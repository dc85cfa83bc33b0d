/*
 * Builds the energy-claim panel and keeps its claim button in step with Dt.inst.dGetPower. Init
 * builds the widgets through AddStatic, which ends by calling UpdateTimeInfo to set the button
 * state or start a countdown. The countdown calls TimeFinish when it ends, and that enables
 * claiming. A click sends a request only while mIsCanGetPower is true. UpdatePowerData is the
 * refresh point after dGetPower has been updated: it re-runs UpdateTimeInfo and rewrites the
 * amount label.
 */
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinGetEnergy : UWin
    {
        #region  基础部分
        public UMain mRt;
        public RgContainer mGetEnergyCont;

        RgSprite mGetBtnBg;
        RgLabel mRestTime;
        int mCurTime;
        /// <summary>
        /// Gate shared by UpdateTimeInfo, TimeFinish and OnClickGetPower; clicks do nothing while
        /// it is false.
        /// </summary>
        bool mIsCanGetPower;
        RgLabel mPowerNum;

        RgLabel tGetTxt;
        #endregion

        #region 工厂相关
        public override void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
        }

        /// <summary>
        /// 创建工厂
        /// </summary>
        public void AddStatic()
        {
            Debug.Log("领取体力！！！");
            // Hands any earlier container to UtilG.Destory before building a new one, so calling
            // AddStatic again rebuilds the panel instead of stacking a second copy.
            mGetEnergyCont = UtilG.Destory<RgContainer>(mGetEnergyCont);
            mGetEnergyCont = RgCreator.CreateContainer(this, "mGetEnergyCont", 0, 0, 0, 0);
            RgLabel mTime1 = RgCreator.CreateText(mGetEnergyCont, "中午12：00～13:00", -110, 295, mGetEnergyCont.Depth + 2, 25, UIWidget.Pivot.Center, true);
            RgLabel mTime2 = RgCreator.CreateText(mGetEnergyCont, "晚上18：00～19:00", 55, 265, mGetEnergyCont.Depth + 2, 25, UIWidget.Pivot.Center, true);

            RgSprite mRestTimeBg = RgCreator.CreateSprite(mGetEnergyCont, "internalNGUI/Atlas/Base3/Base3", "aty_24", 15, 180, mGetEnergyCont.Depth + 2, UIWidget.Pivot.Center);
            RgLabel mRestText = RgCreator.CreateText(mRestTimeBg.tf, "距离领取还有：", -40, 0, mRestTimeBg.Depth + 1, 25, UIWidget.Pivot.Center);
            mRestText.SetColor(Color.black);

            // The countdown target, placed as a child of the caption 140 units to its right;
            // UtilUI.NewCountDown writes the remaining time into it.
            mRestTime = RgCreator.CreateText(mRestText.tf, "00:00:00", 140, 0, mRestText.Depth + 10, 25, UIWidget.Pivot.Center);
            mRestTime.SetColor(Color.black);

            // Built from dGetPower.p at creation time; UpdatePowerData rewrites it with the same
            // pattern after a claim.
            mPowerNum = RgCreator.CreateText(mGetEnergyCont, "可领取" + Dt.inst.dGetPower.p + "点体力", 0, -20, mGetEnergyCont.Depth + 2, 30, UIWidget.Pivot.Center, true);
            mPowerNum.SetColor(0x4d4d4dff);

            mGetBtnBg = RgCreator.CreateSprite(mGetEnergyCont, "internalNGUI/Atlas/Base2/Base2", "battle2_startbtn", 50, -200, mGetEnergyCont.Depth + 2, UIWidget.Pivot.Center);

            tGetTxt = RgCreator.CreateText(mGetBtnBg.tf, "领取活力", 0, 0, mGetBtnBg.Depth + 1, 35, UIWidget.Pivot.Center);
            // The handler is attached whatever the current state; OnClickGetPower does the gating.
            mGetBtnBg.GetEventLis(false, false, true).onClick += OnClickGetPower;

            UpdateTimeInfo();
        }

        /// <summary>
        /// 更新倒计时信息
        /// </summary>
        void UpdateTimeInfo()
        {
            // A positive t means time remains: the button turns gray, claiming is blocked, and a
            // countdown from t runs until TimeFinish is called. With no time left, f picks the
            // state: 1 enables, 2 disables, and any other value leaves colors and the gate
            // unchanged.
            if (Dt.inst.dGetPower.t > 0)
            {
                mCurTime = Dt.inst.dGetPower.t;
                mGetBtnBg.SetColor(Color.gray);
                mIsCanGetPower = false;
                UtilUI.NewCountDown(mRestTime, mCurTime, TimeFinish);
            }
            else
            {
                if (Dt.inst.dGetPower.f == 1)
                {
                    mIsCanGetPower = true;
                    mGetBtnBg.SetColor(Color.white);
                    tGetTxt.SetColor(Color.white);
                }
                else if (Dt.inst.dGetPower.f == 2)
                {
                    mGetBtnBg.SetColor(Color.gray);
                    tGetTxt.SetColor(Color.gray);
                    mIsCanGetPower = false;
                }
            }
        }

        public void TimeFinish()
        {
            mGetBtnBg.SetColor(Color.white);
            mIsCanGetPower = true;
            mRestTime.Text = "00:00:00";
        }

        void OnClickGetPower(GameObject go)
        {
            if (mIsCanGetPower)
            {
                // Nothing changes locally here; the button changes only when UpdatePowerData runs.
                RgNetwork.SendHttp(mRt, "action", "&key=" + "l2");
            }
        }

        /// <summary>
        /// 领取体力
        /// </summary>
        public void UpdatePowerData()
        {
            // Re-running UpdateTimeInfo may start a fresh countdown if the new t is positive.
            Debug.Log("已领取！！！");
            UpdateTimeInfo();
            mPowerNum.Text = "可领取" + Dt.inst.dGetPower.p + "点体力";
        }
        #endregion
    }
}
