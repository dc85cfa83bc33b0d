/*
 * Builds and runs a divination window: a dimmed cover, a background, an animated NPC, a counter of
 * one bag item (id 6075), and three buttons. The "缴纳贡品" button raises mCurNum one click at a time,
 * up to whichever is smaller of 10 and the bag total mAllNum. The "占卜" button sends that amount
 * over HTTP. ShowResult then runs the Show coroutine, which recounts the bag, resets the counter
 * and, after a light effect and a two-second wait, draws result sprites chosen from a string.
 * CloseWin and Dispose tear the window down and stop the NPC's wink tasks.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

namespace com.rg.VeldeTor
{
	public class UWinDivine : UWin
	{
		/// <summary>
		/// Root UI object passed to Init.
		/// </summary>
		UMain mRt;
		public RgContainer mWinCont;
		public RgContainer mResultCont;
		public RgTexture mBg;
		/// <summary>
		/// Filled by UWinTool.CreatNpc through its ref parameter; reused by TalkMgr expression
		/// changes and stopped in Dispose.
		/// </summary>
		public ITask[] mWinkTasks;
		RgSprite mNpcActor;
		RgSprite mMouth;
		RgSprite mEye;
		RgLabel tItemNum;
		RgLabel tHadNum;
		obdelin.CONFIG_ITEM mData;

		/// <summary>
		/// Total of the n fields of every bag entry whose i is 6075, summed over duplicates.
		/// </summary>
		int mAllNum;
		/// <summary>
		/// Offering count chosen with the yellow button; reset to 0 after each result.
		/// </summary>
		int mCurNum;
        static Dictionary<string, int> mHbDic1;
        static Dictionary<string, int> mHbDic2;
        static Dictionary<string, int> mHbDic3;
		/// <summary>
		/// Stores the root before AddStatic builds the whole UI, so Init must run before
		/// ShowResult.
		/// </summary>
		public override void Init(UMain _uMain)
		{
            base.Init(_uMain, true);
            mRt = _uMain;
            AddStatic();
        }
       
        public void AddStatic()
		{
			// The old container reference is handed to UtilG.Destory and overwritten by its return
			// value before a new container is created.
			mWinCont = UtilG.Destory<RgContainer> (mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mDivineCont");
            UtilUI.CreateCoverLayer(mWinCont, 0xff, 0.5f);
			mBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/div_zbdt", "div_zbdt");
            // mMouth and mWinkTasks go by ref so CreatNpc can assign them; the click handler below
            // and Dispose depend on them.
            mNpcActor = UWinTool.CreatNpc(mWinCont, 0, -80, 10105, true, 0.7f, ref mMouth, ref mWinkTasks, 2);
            mNpcActor.SetTweenPos(0, 5, 2, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            mNpcActor.GetEventLis().onClick += (GameObject a) =>
            {
                Debug.Log("点击立绘！！！");
                // mMouth and mEye go by ref, so the handler may replace the fields that Show later
                // passes again.
                TalkMgr.inst.ClickChangeFeels(mNpcActor, 10105, mWinkTasks, ref mMouth
                    , ref mEye);
            };
            // Linear search that keeps the first table entry with id 6075; its iconteam and icon
            // pick both item icons below.
            foreach (var item in TableMgr.inst.ItemArray.items)
			{
				if (item.id == 6075)
				{
					mData = item;
					break;
				}
			}

			RgSprite bBg = RgCreator.CreateSprite (mBg.tf, "internalNGUI/Atlas/Base/Base", "login_01", -460, 260, mBg.Depth + 1);
			bBg.SetStyle (UIBasicSprite.Type.Sliced);
			bBg.SetWH (160, 50);
			RgSprite bItem = RgCreator.CreateSprite (bBg.tf, "externalNGUI/Atlas/Item/Item" + mData.iconteam, mData.icon, -50, 4, bBg.Depth + 1);
			bItem.SetScale (0.6f);
			// A null or empty bag list shows "0"; otherwise the label shows the running mAllNum
			// sum.
			if (Dt.inst.dBag.ts != null && Dt.inst.dBag.ts.Count > 0) {
				for (int i = 0; i < Dt.inst.dBag.ts.Count; i++) {
					if (Dt.inst.dBag.ts [i].i == 6075) {
						mAllNum += Dt.inst.dBag.ts [i].n;
					}
				}

				tHadNum = RgCreator.CreateText (bBg.tf, mAllNum.ToString (), 70, 0, bBg.Depth + 1, 25,UIWidget.Pivot.Right);
			} else {
				tHadNum = RgCreator.CreateText (bBg.tf, "0" , 70, 0, bBg.Depth + 1, 25, UIWidget.Pivot.Right);
			}


			RgSprite btnClose = RgCreator.CreateSprite (mBg.tf, "internalNGUI/Atlas/Base/Base", "btn_04", -430, -250, mBg.Depth + 1);
			btnClose.GetEventLis (true).onClick += (GameObject _go) =>
				{
					// With nothing chosen only a prompt appears; nothing is sent.
					if (mCurNum <= 0) {
						UWinTool.ShowTextPrompt (UMain.mr, "您需要上缴贡品", 10);
					} else {
						// The chosen count is appended to the query, for example mCurNum 4 gives
						// "&key=n3&a=4".
						RgNetwork.SendHttp(UMain.mr, "action", "&key=n3&a=" + mCurNum, 0);
					}
				};
			RgSprite sBox = RgCreator.CreateSprite (btnClose.tf, "internalNGUI/Atlas/Base5/Base5", "div_box", -60, 20, btnClose.Depth + 1);
			RgLabel tLbClose = RgCreator.CreateText (btnClose.tf, "占卜", 25, 0, btnClose.Depth+1, 35);
			tLbClose.SetOutline (0xAC4451FF, 1, 1);
			tLbClose.SpacingX = 5;

			RgSprite dBg = RgCreator.CreateSprite (mBg.tf, "internalNGUI/Atlas/Base5/Base5", "div_d2", 430, 70, mBg.Depth + 1);
			RgSprite jBg = RgCreator.CreateSprite(dBg.tf, "internalNGUI/Atlas/Base5/Base5", "div_d3", 0, 30, dBg.Depth + 1);
			jBg.SetStyle(UIBasicSprite.Type.Sliced);
			jBg.SetWH(160, 160);
			RgSprite kBg = RgCreator.CreateSprite(jBg.tf, "internalNGUI/Atlas/Base5/Base5", "div_d4", 0, 0, jBg.Depth + 1);
			kBg.SetStyle (UIBasicSprite.Type.Sliced);
			kBg.SetWH (123, 123);
			RgSprite tItem = RgCreator.CreateSprite(kBg.tf, "externalNGUI/Atlas/Item/Item" + mData.iconteam, mData.icon, 0, 0, kBg.Depth + 1);
			tItem.SetScale (0.8f);
			// Starts at the current mCurNum and is updated by the yellow button and by Show.
			tItemNum = RgCreator.CreateText (kBg.tf, mCurNum.ToString (), 50, -40, kBg.Depth + 2, 25,UIWidget.Pivot.Right);
			tItemNum.SetColor (0x1A82CBFF);
			tItemNum.SetOutline (Color.white, 1, 1);
			RgSprite tChoose = RgCreator.CreateSprite (dBg.tf, "internalNGUI/Atlas/Base2/Base2", "btn_yellow", 0, -85, dBg.Depth + 1);
			tChoose.GetEventLis (true).onClick += (GameObject _go) =>
				{
					// Both limits hold: with mAllNum 3 clicks give 1, 2, 3 and then stop; with
					// mAllNum 25 they stop at 10.
					if (mCurNum < 10 && mCurNum < mAllNum) {
                        mCurNum++;
                        tItemNum.Text = mCurNum.ToString();
					}
				};
			RgLabel tLbTC = RgCreator.CreateText (tChoose.tf, "缴纳贡品", 0, 0, tChoose.Depth+1, 25);
			tLbTC.SetOutline (0xCC8C12FF, 1, 1);

			RgSprite btnLevel = RgCreator.CreateSprite (mBg.tf, "internalNGUI/Atlas/Base/Base", "btn1_big", 430, -250, mBg.Depth + 1);
			btnLevel.SetStyle (UIBasicSprite.Type.Sliced);
			btnLevel.SetWH (204, 77);
			// The leave button goes through the same CloseWin override as any other close.
			btnLevel.GetEventLis (true).onClick += CloseWin;
			RgLabel tLbLevel = RgCreator.CreateText (btnLevel.tf, "离开店铺", 0, 0, btnLevel.Depth + 1, 30);
			tLbLevel.SpacingX = 3;
			tLbLevel.SetOutline (0x1B71ABFF, 1, 1);
        }



        public void ShowResult(string rs)
        {

            // Wraps Show in a task so its two-second wait runs without blocking the caller.
            TaskManager.inst.RunSimpleTask(Show(rs));
        }

        public IEnumerator Show(string rs)
        {
            //在删除已使用的贡品
            mAllNum = 0;
            // Recounts from the bag the same way AddStatic did, so the "had" label shows the
            // current total.
            if (Dt.inst.dBag.ts != null && Dt.inst.dBag.ts.Count > 0)
            {

                for (int i = 0; i < Dt.inst.dBag.ts.Count; i++)
                {
                    if (Dt.inst.dBag.ts[i].i == 6075)
                    {
                        mAllNum += Dt.inst.dBag.ts[i].n;
                    }
                }
                tHadNum.Text = mAllNum.ToString();
            }
            else
            {
                tHadNum.Text = "0";
            }
            //显示占卜结果
            mCurNum = 0;
            tItemNum.Text = mCurNum.ToString();
            // Passes an extra argument of 4 that the click handler in AddStatic does not pass.
            TalkMgr.inst.ClickChangeFeels(mNpcActor, 10105, mWinkTasks, ref mMouth, ref mEye, 4);
            mResultCont = UtilG.Destory<RgContainer>(mResultCont);
            mResultCont = RgCreator.CreateContainer(mWinCont, "mResultCont",0,0,10);
            // An almost transparent cover over the result; its click handler at the end removes
            // the result.
            var tBack = UtilUI.CreateCoverLayer(mResultCont, 0xff, 0.01f);
            EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "zhanbu_light", 0);
            // Result sprites are built only after this wait, so they appear once the light effect
            // has played.
            yield return new _Wait(2.0f);
            RgSprite tRes=null;
            // Splitting on the character '0' gives the two codes, for example "102" becomes
            // ["1","2"].
            string[] lvls = rs.Split('0');
            // A first code other than "5" picks one of four sprites from the second code; "5"
            // picks one of two.
            if (lvls[0] != "5")
            {
                switch (lvls[1])
                {
                    case "1":
                        tRes = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "div_dj", 0, 0,1);
                        break;
                    case "2":
                        tRes = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "div_zj", 0, 0, 1);
                        break;
                    case "3":
                        tRes = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "div_xj", 0, 0, 1);
                        break;
                    case "4":
                        tRes = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "div_pj", 0, 0, 1);
                        break;
                }
            }
            else
            {
                switch (lvls[1])
                {
                    case "1":
                        tRes = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "div_dx", 0, 0, 1);
                        break;
                    case "2":
                        tRes = RgCreator.CreateSprite(mResultCont, "internalNGUI/Atlas/Base5/Base5", "div_xx", 0, 0, 1);
                        break;
                }
            }
            RgSprite tRes2 = null;
            // The first code also adds a second sprite under tRes at y -170; for "102" this gives
            // div_zj with div_gklm under it.
            switch (lvls[0])
            {
                case "1":
                    tRes2 = RgCreator.CreateSprite(tRes.tf, "internalNGUI/Atlas/Base5/Base5", "div_gklm", 0, -170, tRes.Depth + 1);
                    break;
                case "2":
                    tRes2 = RgCreator.CreateSprite(tRes.tf, "internalNGUI/Atlas/Base5/Base5", "div_cygd", 0, -170, tRes.Depth + 1);
                    break;
                case "3":
                    tRes2 = RgCreator.CreateSprite(tRes.tf, "internalNGUI/Atlas/Base5/Base5", "div_rqxw", 0, -170, tRes.Depth + 1);
                    break;
                case "4":
                    tRes2 = RgCreator.CreateSprite(tRes.tf, "internalNGUI/Atlas/Base5/Base5", "div_gxzy", 0, -170, tRes.Depth + 1);
                    break;
                case "5":
                    tRes2 = RgCreator.CreateSprite(tRes.tf, "internalNGUI/Atlas/Base5/Base5", "div_mydt", 0, -170, tRes.Depth + 1);
                    break;


            }
            // Clicking the cover destroys only the result container; the window stays open for
            // another round.
            tBack.GetEventLis().onClick += (GameObject _go) =>
            {
                mResultCont = UtilG.Destory<RgContainer>(mResultCont);
            };
        }

        public override void Dispose()
        {
            base.Dispose();
            // Wink tasks run on their own, so they are stopped through TalkMgr once the base
            // dispose has run.
            if (mWinkTasks != null)
            {
                TalkMgr.inst.StopWinkTask(mWinkTasks);
            }
        }

        public override void CloseWin(GameObject _go = null)
        {
            base.CloseWin(_go);

            // Stops at the first built entry, in dictionary enumeration order, whose data id is
            // 200002, and triggers its random animation.
            foreach (var a in UMain.mr.newBoard.mDicHadBuild)
            {
                if (a.Value.mData.id == 200002)
                {
                    a.Value.RandomAnAnime();
                    break;
                }
            }
            // Runs after the base close and the animation call, so the root drops its window
            // reference last.
            UMain.mr.RemoveWinDivine();
        }
    }

}
