/*
 * Fills the function window's current background with girl slots: a row of slot markers built from
 * the building's worklv list, and a horizontally scrolling masked area below it. It reuses the
 * container, background and building held by UMain.mr.uWinBuildFunction, so that window must exist
 * first. Each slot is a GirlPosesForTeachUse of type 0 (working), 1 (free) or 2 (locked).
 * RefreshUnlockGirl, UpGirl and DownGirl move a slot between types by replacing its object in
 * mPoses at the same index, and the function window's hint follows MagicGirlsMgr.inst.nowSelect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 打工窗口
	/// </summary>
	public class UWinBuildGirls : UWin
	{
		private UMain mRt;

		/// <summary>
		/// 整个打工窗口容器
		/// </summary>
		public RgContainer mWinCont;

		/// <summary>
		/// 基础背景
		/// </summary>
		public RgTexture tBaseBg;
		
		/// <summary>
		/// 选中女孩容器
		/// </summary>
		public RgContainer mSelectGirlCont;
		/// <summary>
		/// 所有女孩容器
		/// </summary>
		public RgContainer mAllGirlsCont;

		public RgContainer mAllGirlMask;
		public UIScrollView mAllGirlScrollView;

		public Build mBuild;

		public string para;

		public List<GirlPosesForTeachUse> mPoses = new List<GirlPosesForTeachUse>();

		/// <summary>
		/// 是否显示等可选的提示
		/// </summary>
		public bool mShowTip = true;

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="_uMain"></param>
		public override void Init(UMain _uMain)
		{
			base.Init(_uMain);
			this.mRt = _uMain;
			AddStatic();
		}

		/// <summary>
		/// 添加静态物体
		/// </summary>
		public void AddStatic()
		{
			// mWinCont is then pointed at the function window's container. It is borrowed here,
			// not created.
			mWinCont = mWinCont.Destory();
			mWinCont = UMain.mr.uWinBuildFunction.mCont;
			tBaseBg = UMain.mr.uWinBuildFunction.mCurBg;
			mBuild = UMain.mr.uWinBuildFunction.mBuild;

			mSelectGirlCont = RgCreator.CreateContainer(tBaseBg.tf, "SelectGirlCont", 0, 80, tBaseBg.Depth + 3);
			mAllGirlsCont = RgCreator.CreateContainer(tBaseBg.tf, "AllGirlCont", 0, -110, tBaseBg.Depth + 3);

			// The mask clips the girl list to 780x120, and its parent is turned into a horizontal
			// drag scroll view. The almost transparent sprite covers the mask area and is linked
			// to the scroll view through SetDrag.
			mAllGirlMask = UtilUI.CreateMask (mAllGirlsCont, new Vector3(0, 0, 0), new Vector4(0, 0, 780, 120));
			mAllGirlScrollView = mAllGirlMask.parent.SetDragScrollView (UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5);
            RgSprite maskSp = RgCreator.CreateSprite (mAllGirlMask, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0);
            maskSp.SetWH (780, 120);
            maskSp.SetAlpha (0.01f);
            maskSp.SetDrag (mAllGirlScrollView);

			// The selection manager is started for UsePlace.Teach before the slots are built;
			// Dispose calls MagicGirlsMgr.inst.Dispose.
			MagicGirlsMgr.inst.Start(UsePlace.Teach);
			string[] lvs = mBuild.mData.worklv.Split (',');
			string[] gems = mBuild.mData.workgem.Split (',');
			// One slot per worklv entry. An index below Dt.inst.dBdata.gn and below gs.Count gives
			// type 0, below gn only gives type 1, and any other index gives type 2. For example, 4
			// entries with gn = 3 and gs.Count = 1 give types 0, 1, 1, 2.
			for (int i = 0; i < lvs.Length; i++)
			{
				if (i < Dt.inst.dBdata.gn)//解锁数量
				{
					if (i < Dt.inst.dBdata.gs.Count)//有girl
					{
						mPoses.Add (new GirlPosesForTeachUse (i, this, 0));
					}
					else//没有girl
					{
						mPoses.Add (new GirlPosesForTeachUse (i, this, 1));
					}
				}
				else//锁住了
				{
					mPoses.Add (new GirlPosesForTeachUse (i, this, 2));
				}
			}
		}

		public override void Dispose ()
		{
			base.Dispose ();
			MagicGirlsMgr.inst.Dispose();
		}

		/// <summary>
		/// 关闭窗口
		/// </summary>
		/// <param name="_go"></param>
		public override void CloseWin (GameObject _go = null)
		{
			// Dispose runs before the base close, and UMain.mr drops its reference afterwards.
			Dispose();
			base.CloseWin (_go);
			UMain.mr.RemoveWinBuildGirl();
		}

		/// <summary>
		/// 刷新部分界面
		/// </summary>
		public void RefreshData()
		{
			RefreshUnlockGirl ();
			UMain.mr.newBoard.CantInputForUI();
		}

		/// <summary>
		/// 刷新界面的解锁女孩
		/// </summary>
		public void RefreshUnlockGirl()
		{
				// Turns at most one locked slot into a free one on each call: the leftmost slot of
				// type 2.
				MagicGirlsMgr.inst.Refresh(Dt.inst.dBdata.gn);
				for (int i = 0; i < mPoses.Count; i++)
				{
					if (mPoses[i].mType == 2)
					{
						mPoses[i].RemoveSelf();
						mPoses[i] = new GirlPosesForTeachUse (i, this, 1);
						break;
					}
				}
		}

		/// <summary>
		/// Marks the leftmost free slot as working. The hint shows nowSelect * 5 as a percentage,
		/// so 3 selected girls give 15%; with zero or fewer it asks who should work.
		/// </summary>
		public void UpGirl()
		{
			for (int i = 0; i < mPoses.Count; i++)
			{
				if (mPoses[i].mType == 1)
				{
					mPoses[i].RemoveSelf();
					mPoses[i] = new GirlPosesForTeachUse (i, this, 0);
					break;
				}
			}
			if (MagicGirlsMgr.inst.nowSelect <= 0)
			{
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "学园长，安排谁来打工呢？";
			}
			else
			{
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "当前提升" + MagicGirlsMgr.inst.nowSelect * 5 + "%的收益";
			}
		}

		/// <summary>
		/// pos must be a valid index into mPoses; the slot is freed only if it is working, but the
		/// hint is updated either way.
		/// </summary>
		public void DownGirl(int pos)
		{
			if (mPoses[pos].mType == 0)
			{
				mPoses[pos].RemoveSelf();
				mPoses[pos] = new GirlPosesForTeachUse(pos, this, 1);
			}
			if (MagicGirlsMgr.inst.nowSelect <= 0)
			{
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "学园长，安排谁来打工呢？";
			}
			else
			{
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "当前提升" + MagicGirlsMgr.inst.nowSelect * 5 + "%的收益";
			}
		}
	}

	/// <summary>
	/// 打工界面女孩位置类
	/// </summary>
	public class GirlPosesForTeachUse
	{
		/// <summary>
		/// 位置背景图
		/// </summary>
		public RgSprite mBg;
		/// <summary>
		/// 机身容器
		/// </summary>
		public RgContainer mCont;
		/// <summary>
		/// 睡眠特效
		/// </summary>
		public Effect mSleep;
		/// <summary>
		/// 打工状态
		/// </summary>
		public RgLabel mState;
		/// <summary>
		/// 类型 0:打工 1：空闲 2：未开放
		/// </summary>
		public int mType;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="id"></param>
		/// <param name="uWinBuildGirls"></param>
		/// <param name="type"></param>
		public GirlPosesForTeachUse(int id, UWinBuildGirls uWinBuildGirls, int type)
		{
			// Slot x position is the base -283 (working) or -285 (free or locked) plus 145 per
			// index, so a free slot at index 2 sits at x = 5.
			mType = type;
			switch (type)
			{
			case 0://在做事
				mBg = RgCreator.CreateSprite (uWinBuildGirls.mSelectGirlCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_17", -283 + id * 145, -23, 1);
				mState = RgCreator.CreateText (mBg.tf, "打工中", -5, -87, mBg.Depth + 1, 25, UIWidget.Pivot.Center);
				mState.SetOutline (Color.black, 1, 1);
				break;
			case 1://空闲
				mBg = RgCreator.CreateSprite (uWinBuildGirls.mSelectGirlCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_16", -285 + id * 145, -30, 1);
				mState = RgCreator.CreateText (mBg.tf, "空闲", -5, -80, mBg.Depth + 1, 25, UIWidget.Pivot.Center);
				mState.SetOutline (Color.black, 1, 1);
				// The sleep effect takes id * 0.2f as an argument and is parented to the slot
				// background at a fixed offset.
				Effect effect = new Effect(Vector3.zero, EffectType.FrameEffect, "Sleep", 17, true, 10, id * 0.2f);
				effect.Go.transform.parent = mBg.tf;
				effect.Go.transform.localPosition = new Vector3(30, 70);
			        effect.sprite.depth = mBg.Depth + 1;
				break;
			case 2://未开放
				mBg = RgCreator.CreateSprite (uWinBuildGirls.mSelectGirlCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_15", -285 + id * 145, -23, 1);
				mCont = RgCreator.CreateContainer (mBg.tf, "mGirlCont", 0, 0, mBg.Depth + 1);
				RgSprite icon = RgCreator.CreateSprite (mCont, "internalNGUI/Atlas/Base/Base", "sign_lock", -5, 10, 1);
				// The label reads this slot's own worklv entry. The click handler below prices the
				// unlock from workgem at index maxSelect and sends the c15 action with maxSelect +
				// 1, but only when Dt.inst.dCub.g is at least that cost; otherwise it shows a
				// prompt.
				RgLabel iconLabel = RgCreator.CreateText (mCont, uWinBuildGirls.mBuild.mData.worklv.Split(',')[id] + "级解锁", 0, 70, 2, 20, UIWidget.Pivot.Center, true);
				iconLabel.SetColor(0xF16593FF);
				iconLabel.SetOutline(Color.white, 1, 1);
				string[] costs = uWinBuildGirls.mBuild.mData.workgem.Split(',');
					icon.GetEventLis().onClick += (_go) => {
						UWinTool.ConfirmWithIcon(uWinBuildGirls.mWinCont, "打工栏位",MultiLanguage.inst.Format("15885"), delegate() {
							if (Dt.inst.dCub.g >= UtilG.ConvertToInt32(costs[MagicGirlsMgr.inst.maxSelect]))
							{
								RgNetwork.SendHttp (UMain.mr, "action", "&key=c15&a=" + uWinBuildGirls.mBuild.mBid + "&c=" + (MagicGirlsMgr.inst.maxSelect + 1), 15);
							}
							else
							{
								UWinTool.ShowTextPrompt (UMain.mr, "水晶不足");
							}
						}, false, "确定", "externalNGUI/Atlas/Item/Item", "gold", "取消", "解锁花费：" + UtilG.ConvertToInt32(costs[MagicGirlsMgr.inst.maxSelect]));
					};
					RgSprite moneyBg = RgCreator.CreateSprite (mCont, "internalNGUI/Atlas/Base5/Base5", "buildfunc_12", -5, -85, 1, UIWidget.Pivot.Center);
					RgLabel moneyLabel = RgCreator.CreateText (moneyBg.tf, costs[id], 0, 0, moneyBg.Depth + 1, 25, UIWidget.Pivot.Left);
					RgSprite moneyIcon = RgCreator.CreateSprite (moneyLabel.tf, "externalNGUI/Atlas/Item/Item", "gold", moneyLabel.Width + 5, 0, moneyLabel.Depth + 1, UIWidget.Pivot.Left);
					moneyIcon.SetScale (0.6f);
					// Centres the label and the 0.6-scaled icon as one group by shifting the label
					// left by half of (label width + icon width * 0.6 + 5).
					moneyLabel.SetPos (new Vector3(-(moneyLabel.Width + moneyIcon.Width * 0.6f + 5) / 2, 0), false);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// 移除自己
		/// </summary>
		public void RemoveSelf()
		{
			// Removes this slot's visuals; callers then put a new object at the same index in
			// mPoses.
			mBg = mBg.Destory();
			mCont = mCont.Destory();
			if (mSleep != null)
			{
				mSleep.RemoveEffect(true);
			}
		}
	}
}
