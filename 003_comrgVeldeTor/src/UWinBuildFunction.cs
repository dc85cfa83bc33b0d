/*
 * Builds the pop-up panel for one building: a dimmed cover layer, a framed background with the
 * building name, a close button and a hint line, then one tab button for each id in the building's
 * functiongroup string. Clicking a tab swaps the tab sprites and the hint text, then sends that
 * tab's request through RgNetwork. ChangeLevel, ChangeMake, ChangeWork and ChangeUpGirl record the
 * tab shown, close the sub-windows that don't belong to it, replace mCurBg and ask UMain.mr to
 * open the matching sub-window. While a girls or dorm sub-window is open, requests and closing go
 * through CheckGirlChange, which first sends any change in the selected girls and waits for it to
 * finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace com.rg.VeldeTor
{
	/// <summary>
	/// 建筑具体功能界面
	/// </summary>
	public class UWinBuildFunction : UWin
	{
		/// <summary>
		/// UMain对象
		/// </summary>
		public UMain mRt;

		/// <summary>
		/// 背景容器
		/// </summary>
		public RgContainer mCont;

		/// <summary>
		/// 建筑功能界面背景
		/// </summary>
		public RgTexture mCaseBg;

		/// <summary>
		/// 功能界面背景，随着功能的切换变化
		/// </summary>
		public RgTexture mCurBg;

		/// <summary>
		/// 当前显示的功能id
		/// </summary>
		public string mCurShowFuncId = string.Empty;

		/// <summary>
		/// 按钮«等级»
		/// </summary>
		private RgSprite btnLevel;
		/// <summary>
		/// 按钮«制作»
		/// </summary>
		private RgSprite btnMake;
		/// <summary>
		/// 按钮«打工»
		/// </summary>
		private RgSprite btnWork;
		private RgSprite btnUpGirl;

		/// <summary>
		/// 建筑实例
		/// </summary>
		public Build mBuild;

		/// <summary>
		/// 提示语
		/// </summary>
		public RgLabel mTalkMsg;

		/// <summary>
		/// 建筑功能类型
		/// </summary>
		public BuildFuncType mBuidType;

		/// <summary>
		/// Comma-joined IDs of the selected girls, built by CheckGirlChange (for example "3,7");
		/// SetGirlsPara copies it into perPara and clears it.
		/// </summary>
		public string girlsPara;

		public UWinBuildFunction()
		{
		}

		/// <summary>
		/// 初始化，跳转到建筑界面
		/// </summary>
		/// <param name="_rt"></param>
		/// <param name="build"></param>
		/// <param name="type"></param>
		public void Init(UMain _rt, Build build, BuildFuncType type)
		{
			base.Init(_rt);
			mRt = _rt;
			mBuild = build;
			mBuidType = type;
			// AddStatic must run before AddBtn, because the buttons are parented to mCaseBg and
			// the first tab writes to mTalkMsg.
			AddStatic();
			AddBtn();
		}

		/// <summary>
		/// 添加静态画面
		/// </summary>
		public void AddStatic()
		{
			// Destroying the old container before creating a new one lets AddStatic run again
			// without stacking panels; the field takes the value Destory returns.
			mCont = mCont.Destory();
			mCont = RgCreator.CreateContainer(this, "mCont", 0, 0, 0);
			mCont.SetPanel().depth = 26;
			UtilUI.CreateCoverLayer(mCont, 0xff, 0.5f);
			
			mCaseBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/buildfun_01", "buildfun_01"); //背景
			RgLabel buildName = RgCreator.CreateText(mCaseBg.tf, MultiLanguage.inst.Format(mBuild.mData.name), -10, 265, mCaseBg.Depth + 1, 25, UIWidget.Pivot.Center); //建筑名字
			buildName.SetColor(0x1A78C0FF);
			RgSprite btnClose = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 409, 256, mCaseBg.Depth + 1, UIWidget.Pivot.Center); //关闭按钮
			// Closing goes through CloseWin, so the tutorial lock and the girl-change check apply
			// to this button too.
			btnClose.GetEventLis().onClick += (go) =>
			{
				CloseWin();
			};
			RgSprite buildIcon = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_14", 260, 226, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			RgSprite girl = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_13", 65, 175, mCaseBg.Depth + 2, UIWidget.Pivot.Center); //对话框
			// Default hint text, shown until a tab sets its own.
			mTalkMsg = RgCreator.CreateText(girl.tf, "尝试生产一下吧", 0, 0, girl.Depth + 1, 18, UIWidget.Pivot.Center); //提示语
			mTalkMsg.SetColor(0x4D4D4DFF);
		}

		/// <summary>
		/// 添加按钮
		/// </summary>
		private void AddBtn()
		{
			// functiongroup is a comma-separated list of function ids. The index i sets each
			// button's x as -360 + 100 * i (the third entry sits at -160), and only the entry at i
			// == 0 starts highlighted. Unknown ids create no button but still use up a position.
			if (mBuild.mData.functiongroup.Split(',').Length > 0)
			{
				string[] strs = mBuild.mData.functiongroup.Split(',');
				for (int i = 0; i < strs.Length; i++)
				{
					switch (strs[i])
					{
						case "10001":
							btnLevel = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_01", -360 + 100 * i, 190, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
							btnLevel.GetEventLis().onClick += (a) =>
							{
								// While the tutorial window has mCantOut set, the tab does not
								// switch and shows a prompt instead.
								if (UMain.mr.uWinTeachUse != null && UMain.mr.uWinTeachUse.mCantOut == true)
								{
									UWinTool.ShowTextPrompt(mRt, "尝试生产一下吧");
									return ;
								}
								// Clicking the tab that is already shown does nothing.
								if (mCurShowFuncId.Equals("10001")) {
									return ;
								}
								mTalkMsg.Text = "每提升一个等级, 建筑效率提升5%";
								btnLevel.mUISprite.spriteName = "buildfunc_04";
								if (btnMake != null)
									btnMake.mUISprite.spriteName = "buildfunc_02";
								if (btnWork != null)
									btnWork.mUISprite.spriteName = "buildfunc_03";
								if (btnUpGirl != null)
									btnUpGirl.mUISprite.spriteName = "buildfunc_03";
								// With a girls or dorm sub-window open, the request is deferred
								// through CheckGirlChange so that a changed selection is sent
								// first.
								if (UMain.mr.uWinBuildGirls != null || UMain.mr.uWinDormUse != null)
								{
									CheckGirlChange(() =>
									{
										RgNetwork.SendHttp(UMain.mr, "binfo", "&a=" + mBuild.mBid, 0);
									});
								}
								else
								{
									RgNetwork.SendHttp(UMain.mr, "binfo", "&a=" + mBuild.mBid, 0);
								}
								
							};
							break;

						case "10002":
							btnMake = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_02", -360 + 100 * i, 190, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
							// When make is the first listed tab, it starts highlighted and its
							// hint is set here instead of on click.
							if (i == 0)
							{
								btnMake.mUISprite.spriteName = "buildfunc_05";
								mTalkMsg.Text = "尝试生产一下吧";
							}
							btnMake.GetEventLis().onClick += (a) =>
							{
								if (mCurShowFuncId.Equals("10002"))
									return;
								mTalkMsg.Text = "尝试生产一下吧";
								btnLevel.mUISprite.spriteName = "buildfunc_01";
								btnMake.mUISprite.spriteName = "buildfunc_05";
								if (btnWork != null)
									btnWork.mUISprite.spriteName = "buildfunc_03";
								if (btnUpGirl != null)
									btnUpGirl.mUISprite.spriteName = "buildfunc_03";
								if (UMain.mr.uWinBuildGirls != null || UMain.mr.uWinDormUse != null)
								{
									CheckGirlChange(() =>
									{
										RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + mBuild.mBid, 1);
									});
								}
								else
								{
									RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + mBuild.mBid, 1);
								}
								
							};
							break;
							
						case "10003":
							btnWork = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_03", -360 + 100 * i, 190, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
							if (i == 0)
							{
								btnWork.mUISprite.spriteName = "buildfunc_06";
								// The hint depends on whether Dt.inst.dBresc.gs is empty;
								// otherwise it shows Dt.inst.dBresc.a followed by a percent sign.
								if (Dt.inst.dBresc.gs.Count == 0)
								{
									mTalkMsg.Text = "学园长，安排谁来打工呢？";
								}
								else
								{
									mTalkMsg.Text = "当前提升" + Dt.inst.dBresc.a + "%的收益";
								}
							}
							
							btnWork.GetEventLis().onClick += (a) =>
							{
								if (UMain.mr.uWinTeachUse != null && UMain.mr.uWinTeachUse.mCantOut == true)
								{
									UWinTool.ShowTextPrompt(mRt, "尝试生产一下吧");
									return ;
								}
								if (mCurShowFuncId.Equals("10003"))
									return;
								if (Dt.inst.dBresc.gs.Count == 0)
								{
									mTalkMsg.Text = "学园长，安排谁来打工呢？";
								}
								else
								{
									mTalkMsg.Text = "当前提升" + Dt.inst.dBresc.a + "%的收益";
								}
								btnLevel.mUISprite.spriteName = "buildfunc_01";
								if (btnMake != null)
									btnMake.mUISprite.spriteName = "buildfunc_02";
								btnWork.mUISprite.spriteName = "buildfunc_06";
								if (UMain.mr.uWinBuildGirls != null || UMain.mr.uWinDormUse != null)
								{
									CheckGirlChange(() =>
									{
										RgNetwork.SendHttp(UMain.mr, "bresc", "&a=" + mBuild.mBid, 1);
									});
								}
								else
								{
									RgNetwork.SendHttp(UMain.mr, "bresc", "&a=" + mBuild.mBid, 1);
								}
							};
							break;

						case "10011":
							btnUpGirl = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "buildfunc_03", -360 + 100 * i, 190, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
							if (i == 0)
							{
								if (Dt.inst.dBdata.gs.Count == 0)
								{
									mTalkMsg.Text = "学园长，安排谁来打工呢？";
								}
								else
								{
									mTalkMsg.Text = "当前提升" + Dt.inst.dBdata.a + "%的收益";
								}
								btnUpGirl.mUISprite.spriteName = "buildfunc_06";
							}
							
							btnUpGirl.GetEventLis().onClick += (a) =>
							{
								if (UMain.mr.uWinTeachUse != null && UMain.mr.uWinTeachUse.mCantOut == true)
								{
									UWinTool.ShowTextPrompt(mRt, "尝试生产一下吧");
									return ;
								}
								if (mCurShowFuncId.Equals("10011"))
									return;
								if (Dt.inst.dBdata.gs.Count == 0)
								{
									mTalkMsg.Text = "学园长，安排谁来打工呢？";
								}
								else
								{
									mTalkMsg.Text = "当前提升" + Dt.inst.dBdata.a + "%的收益";
								}
								btnLevel.mUISprite.spriteName = "buildfunc_01";
								if (btnMake != null)
									btnMake.mUISprite.spriteName = "buildfunc_02";
								btnUpGirl.mUISprite.spriteName = "buildfunc_06";
								// This tab sends its request directly, without going through
								// CheckGirlChange.
								RgNetwork.SendHttp(UMain.mr, "card", "&a=0", 1);
							};
							break;
							
						default:
							break;
					}
				}

				// After the buttons exist, mBuidType picks which panel opens at once: Bdata opens
				// make and Bresc opens work. Any other type opens nothing here.
				switch (mBuidType)
				{
					case BuildFuncType.Bdata:
						ChangeMake();
						break;

					case BuildFuncType.Bresc:
						ChangeWork();
						break;

					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// 1 切换到 等级 功能界面
		/// </summary>
		public void ChangeLevel()
		{
			// Setting mCurShowFuncId makes further clicks on this tab's button do nothing.
			mCurShowFuncId = "10001";
			if (UMain.mr.uWinTeachUse != null)
				UMain.mr.uWinTeachUse.CloseWin();
			if (UMain.mr.uWinBuildGirls != null)
				UMain.mr.uWinBuildGirls.CloseWin();
			if (UMain.mr.uWinDormUse != null)
				UMain.mr.uWinDormUse.CloseWin();
			// The previous function background is destroyed and replaced, so the backgrounds don't
			// stack. Each Change method places the new one at mCaseBg.Depth + 1.
			mCurBg = mCurBg.Destory();
			mCurBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/buildfun_02", "buildfun_02", -11, -48, mCaseBg.Depth + 1, UIWidget.Pivot.Center, false); //背景
			UMain.mr.UpdateWinBuildLevel(mBuild.mBid, UMain.mr);
			UMain.mr.newBoard.CantInputForUI();
		}

		/// <summary>
		/// Joins the IDs of the non-null slots of mSelectGirlList with commas, so slots [3, null,
		/// 7] give "3,7". If the result differs from perPara, it sets Dt.inst.changingGirls, sends
		/// the c16 action with the building id and the list, and starts a task that runs callback
		/// once changingGirls is false again. Otherwise callback runs at once. An empty selection
		/// gives an empty string, which is compared like any other value.
		/// </summary>
		public void CheckGirlChange(MDele.MCallback callback)
		{
			girlsPara = string.Empty;
			for (int i = 0; i < MagicGirlsMgr.inst.mSelectGirlList.Length; i++)
			{
				if (MagicGirlsMgr.inst.mSelectGirlList[i] != null)
				{
					girlsPara += (MagicGirlsMgr.inst.mSelectGirlList[i].mdata.ID + ",");
				}
			}
			if (!string.IsNullOrEmpty(girlsPara))
    		{
				// Drops the trailing comma.
				girlsPara = girlsPara.Substring(0, girlsPara.Length - 1);
    		}
			if (girlsPara != MagicGirlsMgr.inst.perPara)
			{
				Dt.inst.changingGirls = true;
				RgNetwork.SendHttp(mRt, "action", "&key=c16&a=" + mBuild.mBid + "&b=" + girlsPara, 16);
				TaskManager.inst.RunSimpleTask(CheckChangeGirlsOver(callback));
			}
			else
			{
				callback();
			}
		}

		/// <summary>
		/// Clearing changingGirls releases the wait in CheckChangeGirlsOver. Storing girlsPara as
		/// perPara means a later CheckGirlChange with the same selection runs its callback
		/// directly.
		/// </summary>
		public void SetGirlsPara()
		{
			Dt.inst.changingGirls = false;
			MagicGirlsMgr.inst.perPara = girlsPara;
			girlsPara = string.Empty;
		}

		/// <summary>
		/// Checks once per frame by yielding null. The callback runs only after changingGirls has
		/// been cleared.
		/// </summary>
		private IEnumerator CheckChangeGirlsOver(MDele.MCallback callback)
		{
			while (Dt.inst.changingGirls)
			{
				yield return null;
			}
			callback();
		}

		/// <summary>
		/// 2 切换到 制作 功能界面
		/// </summary>
		public void ChangeMake()
		{
			mCurShowFuncId = "10002";
			if (UMain.mr.uWinBuildGirls != null)
				UMain.mr.uWinBuildGirls.CloseWin ();
			if (UMain.mr.uWinDormUse != null)
				UMain.mr.uWinDormUse.CloseWin ();
			mCurBg = mCurBg.Destory();
			mCurBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/buildfun_03", "buildfun_03", -11, -48, mCaseBg.Depth + 1, UIWidget.Pivot.Center, false); //背景
			// Unlike the other Change methods, make leaves the tutorial window open and asks
			// UMain.mr to update it.
			UMain.mr.UpdateWinTeachUse();
			UMain.mr.newBoard.CantInputForUI();
		}

		/// <summary>
		/// 3 切换到 打工 功能界面
		/// </summary>
		public void ChangeWork()
		{
			mCurShowFuncId = "10003";
			if (UMain.mr.uWinTeachUse != null)
				UMain.mr.uWinTeachUse.CloseWin ();
			if (UMain.mr.uWinBuildGirls != null)
				UMain.mr.uWinBuildGirls.CloseWin ();
			if (UMain.mr.uWinDormUse != null)
				UMain.mr.uWinDormUse.CloseWin ();
			mCurBg = mCurBg.Destory();
			mCurBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/buildfun_04", "buildfun_04", -11, -58, mCaseBg.Depth + 1, UIWidget.Pivot.Center, false); //背景
			UMain.mr.UpdateWinDormUse();
			UMain.mr.newBoard.CantInputForUI();
		}

		/// <summary>
		/// Uses the same background texture as make but opens the girl window, and closes only the
		/// tutorial window.
		/// </summary>
		public void ChangeUpGirl()
		{
			mCurShowFuncId = "10011";
			if (UMain.mr.uWinTeachUse != null)
				UMain.mr.uWinTeachUse.CloseWin();
			mCurBg = mCurBg.Destory();
			mCurBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/buildfun_03", "buildfun_03", -11, -48, mCaseBg.Depth + 1, UIWidget.Pivot.Center, false); //背景
			UMain.mr.UpdateWinBuildGirl();
			UMain.mr.newBoard.CantInputForUI();
		}

		/// <summary>
		/// Refused with a prompt while the tutorial's mCantOut is set. Otherwise the base close
		/// runs and the tutorial window is closed. Destroying mCont and calling RemoveWinFunction
		/// is deferred through CheckGirlChange when a girls or dorm window is open, so a changed
		/// selection is sent before that sub-window closes.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
			if (UMain.mr.uWinTeachUse != null && UMain.mr.uWinTeachUse.mCantOut == true)
			{
				UWinTool.ShowTextPrompt(mRt, "尝试生产一下吧");
				return ;
			}
			//如果是培育舍，那么随机播放动画片段
			if (mBuild.mData.isgirl == 1)
			{
				mBuild.RandomAnAnime();
			}
			base.CloseWin(_go);
			if (UMain.mr.uWinTeachUse != null)
				UMain.mr.uWinTeachUse.CloseWin ();
			if (UMain.mr.uWinBuildGirls != null)
			{
				CheckGirlChange(() =>
				{
					UMain.mr.uWinBuildGirls.CloseWin();
					mCont = mCont.Destory();
					mRt.RemoveWinFunction();
				});
			} else if (UMain.mr.uWinDormUse != null)
			{
				CheckGirlChange(() =>
				{
					UMain.mr.uWinDormUse.CloseWin();
					mCont = mCont.Destory();
					mRt.RemoveWinFunction();
				});
			}
			else
			{
				mCont = mCont.Destory();
				mRt.RemoveWinFunction();
			}
		}
	}
}
