/*
 * Builds the monthly-card panel: a description label and a bottom-right button whose click logs
 * and calls mRt.UpdateWinGem. Init calls AddStatic, which ends with AddItem, the place where
 * anything added lands in mPayCardCont.
 */
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinPayCard : UWin
    {
        #region  基础部分
        public UMain mRt;
        public RgContainer mPayCardCont;

        RgTexture mCaseBg;//图片背景
        #endregion

        #region 工厂相关
        public void Init(UMain _rt)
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
            Debug.Log("月卡！！！");
            // Passes the old container to UtilG.Destory before creating a new one, so a rebuild
            // replaces the panel instead of stacking widgets.
            mPayCardCont = UtilG.Destory<RgContainer>(mPayCardCont);
            mPayCardCont = RgCreator.CreateContainer(this, "mPayCardCont", 0, 0, 0, 0);

            RgLabel mPointLable = RgCreator.CreateText(mPayCardCont, "购买月卡, 颗粒剂获得300 以后29天", -90, -215, mPayCardCont.Depth + 2, 25, UIWidget.Pivot.TopLeft, true);
            mPointLable.SetOutline(0x61feff, 1.5f, 1.5f);

            // Sliced sprite, so SetWH stretches it to 150x67 and the caption is centered on it.
            RgSprite mBackBtnBg = RgCreator.CreateSprite(mPayCardCont, "internalNGUI/Atlas/Base3/Base3", "maze_btnr", 460, -250, mPayCardCont.Depth + 2, UIWidget.Pivot.Center);
            mBackBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
            mBackBtnBg.SetWH(150, 67);
            RgLabel mBackBtnTxt = RgCreator.CreateText(mBackBtnBg.tf, "前往充值", 0, 0, mBackBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
            // The first argument differs from the other screens' buttons (true here, false there).
            mBackBtnBg.GetEventLis(true, false, true).onClick += (GameObject go) => { Debug.Log("前往充值"); mRt.UpdateWinGem(); };
            AddItem();
        }

        void AddItem()
        {

        }
        #endregion
    }

}
