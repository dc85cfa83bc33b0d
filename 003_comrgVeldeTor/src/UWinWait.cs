using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.rg.VeldeTor;
#if UNITY_5
using com.rg.ImageFilter;
#endif

namespace com.rg.VeldeTor
{
    //forWait
    public class UWinWait : UWin
    {
        private UMain mRt;

        public RgContainer mWinCont;
        public RgContainer mWinMask;
        public Effect mWaitEffect;
        public ITask mWaitTask;

        #region static

        private bool hasUI = false;

        #endregion

        private ITask mNoticTask;
        private RgLabel mBg_Txt;
        private RgContainer mNoticCont;

        private float mWaitTime = 0.1f;

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);

            mRt = _uMain;
            mWaitTask = TaskManager.inst.RunSimpleTask(WaitForBack());
        }

        #region --------------------UI----------------------

        public void AddUI()
        {
            if (MazeMgr.inst.mIsMazeStart)
                MazeMgr.inst.CantInput();
            if (UMain.mr.newBoard != null)
                UMain.mr.newBoard.CantInputForUI();
            hasUI = true;
            RgSprite Msg_Bg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "Msg_Bg", 0, 0, 0);
            Msg_Bg.SetStyle(UIBasicSprite.Type.Sliced);
            Msg_Bg.SetWH(230, 290);
            mBg_Txt = RgCreator.CreateText(Msg_Bg.tf, "玩命加载中…", 0, -115, Msg_Bg.Depth + 1, 18);
            mBg_Txt.SetColor(0X555555FF);
            RgSprite wait_star = RgCreator
                .CreateSprite(Msg_Bg.tf, "internalNGUI/Atlas/Base/Base", "wait_star", 0, 20, Msg_Bg.Depth + 1);
            wait_star.SetTweenRot(0, 0, -359, 5, UITweener.Style.Loop);

            mWaitEffect = new Effect(new Vector3(0, 0, 0), EffectType.FrameEffect, "WaitAnime", 5);
            if (mWaitEffect.Go != null)
            {
                mWaitEffect.Go.transform.parent = mWinCont.tf;
                mWaitEffect.Go.GetComponent<UISprite>().depth = wait_star.Depth + 1;
                mWaitEffect.Go.transform.localPosition = new Vector3(0, 30, 0);
                mWaitEffect.Go.transform.localScale = new Vector3(1, 1, 1);
            }
        }

        private IEnumerator WaitForBack()
        {
            mWinCont = RgCreator.CreateContainer(this, "mWinWait");
            mWinCont.SetPanel().depth = 5000;
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.01f);
            if (MazeMgr.inst.mIsMazeStart)
            {
                MazeMgr.inst.mCanClickBuild = false;
            }

            yield return new _Wait(mWaitTime);
            AddUI();
            mNoticTask = TaskManager.inst.RunSimpleTask(AddNotic());
        }

        private IEnumerator AddNotic()
        {
            yield return new _Wait(10);
            mBg_Txt.active = false;
            mNoticCont = UtilG.Destory(mNoticCont);
            mNoticCont = RgCreator.CreateContainer(mWinCont, "mNoticCont", 0, 0, 1);
            RgLabel tTxt1 = RgCreator.CreateText(mNoticCont, "当前网络环境较差...", 0, -90, 1, 18);
            tTxt1.SetColor(0X555555FF);
            RgLabel tTxt2 = RgCreator.CreateText(mNoticCont, "是否退出游戏?", 0, -125, 1, 18);
            tTxt2.SetColor(0X555555FF);

            RgSprite tClose = RgCreator.CreateSprite(mNoticCont, "internalNGUI/Atlas/Base/Base", "bg_23", -60, -180, 1);
            tClose.SetScale(.7f);
            tClose.SetStyle(UIBasicSprite.Type.Sliced);
            tClose.SetWH(130, 58);
            RgLabel tCloseTxt = RgCreator.CreateText(tClose.tf, "是", 0, -1, tClose.Depth + 1, 30);
            tCloseTxt.SetColor(0XFF737DFF);
            tCloseTxt.SetOutline(Color.white, 2, 2);
            tClose.GetEventLis(true).onClick += (GameObject _go) => { RgReset.StartReset(); };


            RgSprite tHook = RgCreator.CreateSprite(mNoticCont, "internalNGUI/Atlas/Base/Base", "bg_23", 60, -180, 1);
            RgLabel tHookTxt = RgCreator.CreateText(tHook.tf, "否", 0, -1, tHook.Depth + 1, 30);
            tHookTxt.SetColor(0X29AFE4FF);
            tHookTxt.SetOutline(Color.white, 2, 2);
            tHook.SetScale(.7f);
            tHook.SetStyle(UIBasicSprite.Type.Sliced);
            tHook.SetWH(130, 58);

            tHook.GetEventLis(true).onClick += (GameObject _go) =>
            {
                mNoticCont = UtilG.Destory(mNoticCont);
                mBg_Txt.active = true;
                mNoticTask = TaskManager.inst.RunSimpleTask(AddNotic());
            };
        }

        #endregion

        //资源销毁事件
        public override void Dispose()
        {
            if (mWaitEffect != null)
            {
                if (mWaitEffect.mFrameTask != null)
                {
                    TaskManager.inst.StopTask(mWaitEffect.mFrameTask);
                    mWaitEffect.mFrameTask = null;
                }
            }

            if (mWaitTask != null)
            {
                TaskManager.inst.StopTask(mWaitTask);
                mWaitTask = null;
            }

            if (mNoticTask != null)
            {
                TaskManager.inst.StopTask(mNoticTask);
                mNoticTask = null;
            }

            base.Dispose();
        }

        //窗口关闭
        public override void CloseWin(GameObject _go = null)
        {
            Dispose();
            mWinCont = UtilG.Destory(mWinCont);
            if (hasUI)
            {
                if (MazeMgr.inst.mIsMazeStart)
                    MazeMgr.inst.CanInput();
                if (UMain.mr.newBoard != null)
                    UMain.mr.newBoard.CanInputForUI();
                hasUI = false;
            }

            if (MazeMgr.inst.mIsMazeStart)
            {
                MazeMgr.inst.mCanClickBuild = true;
            }

            UMain.mr.RemoveWinWait();

            base.CloseWin(_go);
        }
    }
}
