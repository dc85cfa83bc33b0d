/*
 * Builds and runs a maze mine window. AddStatic lays out a modal container, then fills three
 * panels in order: stored rewards with a collect button (AddItem), the main mineral with a dig
 * button and cooldown bar (AddDig), and worker hiring with its cost (AddStaff). The order matters
 * because AddItem, AddDig and AddStaff read the table rows that AddStatic looks up, and AddStaff
 * reuses the mineral that AddDig resolves. Live values come from Dt.inst.dMain: reward counts in
 * ts, owned materials in us, the worker count e, the st and ct timers, and coord. Each button
 * sends a k- or j-prefixed action request depending on BattleMgr's form. Two countdown tasks, one
 * for collecting and one for digging, start from those timers and are stopped in CloseWin, while
 * the public Update methods re-read dMain into the widgets already built.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinMine : UWin
	{
		public UMain mRt;
		public RgContainer	mMineCont;
		RgTexture			mCaseBg;
		RgTexture			mShowBg;

		/// <summary>
		/// AddStatic fills these from the grid under dMain.coord; the panel builders read the icon,
		/// description and level rows from them.
		/// </summary>
		public obdelin.CONFIG_GROUND		mGroundData;
		public obdelin.CONFIG_MAPMINE		mMapMainData;
		/// <summary>
		/// Item row for the mine's mineral1, set by AddDig; AddStaff reuses its icon, so AddDig
		/// must run first.
		/// </summary>
		public obdelin.CONFIG_ITEM		mResData;
		public obdelin.CONFIG_BUILDLV		mBuildlvData;
		public obdelin.CONFIG_MINELV		mMinelvData;

		/// <summary>
		/// Produced by AddStaff from timemin and reused by UpdateStaffInfo.
		/// </summary>
		private string	mTimeInterval = string.Empty;
		/// <summary>
		/// Count labels in the same order as dMain.ts; UpdateRewardItemNum addresses them by
		/// position.
		/// </summary>
		private List<RgLabel>				mItemNumList = new List<RgLabel>();
		RgSprite mDigBg;
		private int				mDigValue;
		private RgLabel			mDigTime;
		
		public RgSprite			mGetBtnBg;
		public RgSprite			mDigBtnBg;
		private RgLabel			mCurOutput;
		private RgLabel			mStaffNum;
		private RgLabel			mCostNum;
		private RgLabel			mMineName;
		/// <summary>
		/// Material slots built by AddStaffCostItem; StaffIsEnough destroys them before each
		/// rebuild.
		/// </summary>
		private List<RgSprite>				mStaffNeedList = new List<RgSprite>();
		/// <summary>
		/// Seconds left on the dig cooldown, seeded from dMain.ct and lowered by UpdateCall; the
		/// dig click works only once it is zero or below.
		/// </summary>
		public float			mCurCountDownTime;
		/// <summary>
		/// Seconds left before FinishedGetItem fires, seeded from dMain.st.
		/// </summary>
		public float			mCurGetItemTime;
		public float			mMaxCountDownTime;
		/// <summary>
		/// True when the summed dMain.ts counts are non-zero; gates the collect click and the
		/// button's white or gray colour.
		/// </summary>
		private bool			mCanGetItem;
		ITask					mGetItemCDTask;
		ITask					mCDTimeTask;
		RgLabel					mDigTxt;
		/// <summary>
		/// True while the dig countdown runs, set by CheckDig and cleared by FinishedCall; the dig
		/// click is ignored while it is set.
		/// </summary>
		bool					mFinishDig;
		
		RgSprite				mCostIcon;
		RgLabel					mBuyStaffTxt;
		/// <summary>
		/// Coin and material cost of the next hire, set by GetCost from the worker count; mNeedItem
		/// is a ';'-separated list of 'id,count' pairs, or empty or null when none are needed.
		/// </summary>
		int						mNeedCoin;
		string					mNeedItem;
		RgSprite				tStaffBg;
		RgLabel					mFullLevel;
		/// <summary>
		/// Set by AddStaffCostItem: true when no materials are required or every listed material is
		/// held in the needed amount.
		/// </summary>
		bool					mIsCanMakeStaff;
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt = _rt;
			AddStatic();
		}
		
		public void AddStatic()
		{
			// Blocks maze input while the window is open; CloseWin calls CanInput without this
			// check.
			if (MazeMgr.inst.mIsMazeStart)
			{
				MazeMgr.inst.CantInput();
			}
			MazeMgr.inst.mIsGetOver = false;
			Debug.Log("矿山！！！");
			// Replaces any earlier container, so reopening rebuilds the whole window instead of
			// stacking a second copy.
			mMineCont 	= UtilG.Destory<RgContainer>(mMineCont);
			mMineCont 	= RgCreator.CreateContainer(this, "mMineCont", 0, 0, 0, 0);
			mMineCont.SetPanel().depth = 24;
			BoxCollider lBox 			= mMineCont.GetBoxCollider();
			lBox.size 					= new Vector3(1136, 640);
			UtilUI.CreateCoverLayer(mMineCont, 255, 0, -1);
			mCaseBg 	= RgCreator.CreateTexture(mMineCont, "externalNGUI/Textures/tc4", "tc4", 0, 0, mMineCont.Depth+1, UIWidget.Pivot.Center, false);
			mShowBg 	= RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -10, -25, mCaseBg.Depth+1, UIWidget.Pivot.Center, false);
			mShowBg.SetWH(740,480);
			RgSprite mCloseBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 364, 258, mCaseBg.Depth+1, UIWidget.Pivot.Center);
			mCloseBtn.GetEventLis (true, false, true).onClick += CloseWin;
			mMineName = RgCreator.CreateText(mCaseBg.tf, string.Empty, -9, +270, mCaseBg.Depth + 1, 35, UIWidget.Pivot.Center);
			mMineName.SetColor(1132571391u);
			// coord holds 'x,y'; for example '3,5' gives (3, 5), the key into mMazeGridDic.
			// float.Parse throws if either part is not a number.
			Vector2 coord = new Vector2(float.Parse(Dt.inst.dMain.coord.Split(',')[0]), float.Parse(Dt.inst.dMain.coord.Split(',')[1]));
			// If the key is absent, mGroundData, mMapMainData and mBuildlvData keep whatever they
			// held before.
			if (MazeMgr.inst.mMazeGridDic.ContainsKey(coord))
			{
				mGroundData = MazeMgr.inst.mMazeGridDic[coord].mData;
				mMapMainData = GetMapMineData(mGroundData.id);
				mBuildlvData = GetBuildlvData(mGroundData.id);
				mMineName.Text = mGroundData.name;
			}
			
			// Order matters: AddDig sets mResData, which AddStaff uses for its icon.
			AddItem();
			AddDig();
			AddStaff();
		}
		
		/// <summary>
		/// Linear search of the mine table by ID; returns the first match, or null.
		/// </summary>
		public obdelin.CONFIG_MAPMINE GetMapMineData(int id)
		{
			for (int i = 0; i < TableMgr.inst.MapMineArray.items.Count; i++)
			{
				if (TableMgr.inst.MapMineArray.items[i].ID == id)
				{
					return TableMgr.inst.MapMineArray.items[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Matches the build-level table's lv column against the id passed in, here the ground id;
		/// returns null if none match.
		/// </summary>
		public obdelin.CONFIG_BUILDLV GetBuildlvData(int id)
		{
			for (int i = 0; i < TableMgr.inst.BuildlvArray.items.Count; i++)
			{
				if (TableMgr.inst.BuildlvArray.items[i].lv == id)
				{
					return TableMgr.inst.BuildlvArray.items[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Builds the stored-reward panel, with one slot per dMain.ts entry, and the collect
		/// button.
		/// </summary>
		private void AddItem()
		{
			mItemNumList.Clear();
			RgSprite tItemBg 		= RgCreator.CreateSprite(mShowBg.tf, "internalNGUI/Atlas/Base2/Base2", "ishop_msgbot", 0, +125, mShowBg.Depth+1, UIWidget.Pivot.Center);
			tItemBg.SetStyle(UIBasicSprite.Type.Sliced);
			tItemBg.SetWH(710, 200);
			RgSprite tIcon 			= RgCreator.CreateSprite(tItemBg.tf, "externalNGUI/Atlas/MazeBuild/MazeBuild", mGroundData.icon, -245, 0, tItemBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel tCostDesc		= RgCreator.CreateText(tItemBg.tf, mGroundData.desc, -130, 80, tItemBg.Depth+1, 20, UIWidget.Pivot.TopLeft);
			tCostDesc.SetColor(2019842559u);
			tCostDesc.SetMaxWidth(460);
			RgSprite tCostBg 		= RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base2/Base2", "d1", +100, -35, tItemBg.Depth+1, UIWidget.Pivot.Center);
			tCostBg.SetStyle(UIBasicSprite.Type.Sliced);
			tCostBg.SetWH(480, 120);
			int ihave = 0;
			// Slots start at -175 and sit 100 units apart, so entry i is at -175 + i*100; the
			// fourth entry lands at +125, left of the collect button at +155.
			for (int i = 0; i < Dt.inst.dMain.ts.Count; i++)
			{
				obdelin.CONFIG_ITEM resData 	= GetItemDataByID(Dt.inst.dMain.ts[i].i);
				RgSprite tItemMainBg 	= RgCreator.CreateSprite(tCostBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_03",-175+i * 100, 0, tCostBg.Depth+1, UIWidget.Pivot.Center);
				RgSprite tIcon1 		= RgCreator.CreateSprite(tItemMainBg.tf, "externalNGUI/Atlas/Item/Item",resData.icon, 0, 0, tItemMainBg.Depth+1, UIWidget.Pivot.Center);
				
				tIcon1.SetScale(0.7f);
				RgLabel tTextSprite1 	= RgCreator.CreateText(tItemMainBg.tf, string.Format("{0}", Dt.inst.dMain.ts[i].n), 35, -35, tItemMainBg.Depth + 2, 24, UIWidget.Pivot.Right);
				tTextSprite1.SetColor(1296911871u);
				mItemNumList.Add(tTextSprite1);
				ihave += Dt.inst.dMain.ts[i].n;
				tItemMainBg.GetEventLis(true, false, true).onClick += (obj) => UWinTool.CreatItemInfo(mMineCont, resData.name, resData.desc, false, 0);
				//growstar
				int growstar 		= int.Parse(resData.star);
				// Stars are centred above the slot with a step of 16 and an offset of -8*(n-1);
				// with 3 stars, x is -16, 0 and +16.
				for (var y = 0; y < growstar; y++)
				{
					RgSprite starSprite2 	= RgCreator.CreateSprite(tItemMainBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", -8 * (growstar - 1) + y * 16, 41, tItemMainBg.Depth + 1, UIWidget.Pivot.Center);
					starSprite2.SetScale(0.4f);
				}
			}
			// Collecting is enabled only if at least one stored count is non-zero.
			if(ihave == 0)
			{
				mCanGetItem = false;
			}else
			{
				mCanGetItem = true;
			}
			mGetBtnBg = RgCreator.CreateSprite(tCostBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnr",+155, 0, tCostBg.Depth+1, UIWidget.Pivot.Center);
			mGetBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
			mGetBtnBg.SetWH(140,67);
			RgLabel tex			 = RgCreator.CreateText(mGetBtnBg.tf, "收 取", 0, 0, mGetBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
			// st is the remaining collect time; the countdown starts only while there are workers
			// (e > 0).
			mCurGetItemTime = Dt.inst.dMain.st;
			if(Dt.inst.dMain.e > 0)
			{
				CheckGetItem();
			}
			if (mCanGetItem )
			{
				mGetBtnBg.SetColor(Color.white);
			}else
			{
				mGetBtnBg.SetColor(Color.gray);
			}
			//getitembtn
			mGetBtnBg.GetEventLis(false, false, true).onClick += (obj) =>
			{
				// The request is sent only when workers are present and something is stored; coord
				// is split into its x and y parts for the b parameter.
				if(Dt.inst.dMain.e > 0 && mCanGetItem)
				{
					if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
					{
						RgNetwork.SendHttp(mRt, "action", "&key=k12&b=" + Dt.inst.dMain.coord.Split(',')[0] + ',' + Dt.inst.dMain.coord.Split(',')[1], 0);
					}
					else
					{
						RgNetwork.SendHttp(mRt, "action", "&key=j12&b=" + Dt.inst.dMain.coord.Split(',')[0] + ',' + Dt.inst.dMain.coord.Split(',')[1], 0);
					}
				}
			};
		}
		
		/// <summary>
		/// Linear search of the item table by id; returns null when absent, so callers that read
		/// its fields need the id to exist.
		/// </summary>
		public obdelin.CONFIG_ITEM GetItemDataByID(int id)
		{
			foreach (obdelin.CONFIG_ITEM cd in TableMgr.inst.ItemArray.items)
			{
				if (cd.id == id)
				{
					return cd;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Refreshes the count labels and the collect state from dMain.ts. Labels are addressed by
		/// index, so ts may not hold more entries than when AddItem built mItemNumList.
		/// </summary>
		public void UpdateRewardItemNum()
		{
			int tChanged = 0;
			for (int j = 0; j < Dt.inst.dMain.ts.Count; j++)
			{
				mItemNumList[j].Text = string.Format("{0}", Dt.inst.dMain.ts[j].n);
				tChanged += Dt.inst.dMain.ts[j].n;
			}
			if(tChanged == 0)
			{
				mCanGetItem = false;
				mGetBtnBg.SetColor(Color.gray);
			}else
			{
				mCanGetItem = true;
				mGetBtnBg.SetColor(Color.white);
			}
		}
		
		/// <summary>
		/// Refreshes the counts, then restarts the collect countdown if time remains. The old task
		/// is stopped first so that only one countdown can call FinishedGetItem.
		/// </summary>
		public void CheckGetItem()
		{
			UpdateRewardItemNum();
			
			if (mCurGetItemTime > 0)
			{
				if (mGetItemCDTask != null)
				{
					TaskManager.inst.StopTask(mGetItemCDTask, null);
					mGetItemCDTask = null;
				}
				mGetItemCDTask = UtilUI.NewCountDown(null, mCurGetItemTime, FinishedGetItem, UpdateGetItem);

			}
		}
		
		/// <summary>
		/// Per-tick callback of the collect countdown. It stops lowering the value once it is no
		/// longer positive, so the value can end slightly below zero.
		/// </summary>
		public void UpdateGetItem()
		{
			if (mCurGetItemTime > 0)
			{
				mCurGetItemTime -= Time.deltaTime;
			}
		}
		
		/// <summary>
		/// Completion callback: clears the handle so a later CheckGetItem does not stop a finished
		/// task, then sends the k5/j5 request with the actor grid and the current event grid
		/// coordinates.
		/// </summary>
		public void FinishedGetItem()
		{
			if (this == null) return;
			mGetItemCDTask = null;
			// BattleForm.Battle sends the k-prefixed request and every other form the j-prefixed one;
			// the same split is used by the collect, dig and hire requests.
			if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
			{
				RgNetwork.SendHttp(UMain.mr, "action", "&key=k5&b=" + MazeMgr.inst.mCurActorGrid.x + "," + MazeMgr.inst.mCurActorGrid.y + "&d=" + MazeMgr.inst.mNowEventGrid.mCoordinate.x + "," + MazeMgr.inst.mNowEventGrid.mCoordinate.y, 10);
			}else
			{
				RgNetwork.SendHttp(UMain.mr, "action", "&key=j5&b=" + MazeMgr.inst.mCurActorGrid.x + "," + MazeMgr.inst.mCurActorGrid.y + "&d=" + MazeMgr.inst.mNowEventGrid.mCoordinate.x + "," + MazeMgr.inst.mNowEventGrid.mCoordinate.y, 10);
			}
		}
		
		/// <summary>
		/// Re-reads st from dMain and restarts the collect countdown the same way AddItem does,
		/// only when workers exist.
		/// </summary>
		public void UpdateGetItemInfo()
		{
			mCurGetItemTime = Dt.inst.dMain.st;
			if(Dt.inst.dMain.e > 0)
			{
				CheckGetItem();
			}
		}
		
		/// <summary>
		/// Builds the main-mineral panel and the dig button, whose filled sprite shows cooldown
		/// progress.
		/// </summary>
		private void AddDig()
		{
			RgSprite tDigBtnBg 		= RgCreator.CreateSprite(mShowBg.tf, "internalNGUI/Atlas/Base2/Base2", "ishop_msgbot", -180, -105, mShowBg.Depth+1, UIWidget.Pivot.Center);
			tDigBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
			tDigBtnBg.SetWH(350, 250);
			RgSprite tItemMainBg 			= RgCreator.CreateSprite(tDigBtnBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_03",-110, 55, tDigBtnBg.Depth+1, UIWidget.Pivot.Center);
			// mineral1 holds the item id as a numeric string; int.Parse throws on anything else.
			mResData = GetItemDataByID(int.Parse(mMapMainData.mineral1));
			RgSprite tIcon 		= RgCreator.CreateSprite(tItemMainBg.tf, "externalNGUI/Atlas/Item/Item",mResData.icon, 0, 0, tItemMainBg.Depth + 1, UIWidget.Pivot.Center);
			tIcon.SetScale(0.7f);
			RgLabel tResName		= RgCreator.CreateText(tItemMainBg.tf, MultiLanguage.inst.Format(mResData.name), 60, 20, tItemMainBg.Depth+1, 25, UIWidget.Pivot.Left);
			tResName.SetColor(2019842559u);
			RgLabel tResDesc		= RgCreator.CreateText(tDigBtnBg.tf, MultiLanguage.inst.Format(mResData.desc), -160, 0, tDigBtnBg.Depth + 1, 20, UIWidget.Pivot.TopLeft);
			tResDesc.SetColor(2979030015u);
			tResDesc.SetMaxWidth(325);
			//growstar
			int growstar 		= int.Parse(mResData.star);
			for (var y = 0; y < growstar; y++)
			{
				RgSprite starSprite2 	= RgCreator.CreateSprite(tItemMainBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", -8 * (growstar - 1) + y * 16, 41, tItemMainBg.Depth + 1, UIWidget.Pivot.Center);
				starSprite2.SetScale(0.4f);
			}
			
			mDigBtnBg 		= RgCreator.CreateSprite(tDigBtnBg.tf, "internalNGUI/Atlas/Base2/Base2", "mine_01",0, -90, tDigBtnBg.Depth+1, UIWidget.Pivot.Center);
			mDigBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
			mDigBtnBg.SetWH(308,62);
			//digbtn
			mDigBg 			= RgCreator.CreateSprite(mDigBtnBg.tf, "internalNGUI/Atlas/Base2/Base2", "mine_02",0, 0.5f, mDigBtnBg.Depth+1, UIWidget.Pivot.Center);
			mDigBg.SetStyle(UIBasicSprite.Type.Filled);
			mDigBg.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
			mDigTxt			 = RgCreator.CreateText(mDigBg.tf, "挖 掘", 0, 0, mDigBg.Depth + 1, 30, UIWidget.Pivot.Center);
			mCurCountDownTime = Dt.inst.dMain.ct;
			// digcd is the full cooldown length and is used as the fill denominator.
			mMaxCountDownTime = int.Parse(mMapMainData.digcd);
			// Fill is the elapsed share of the cooldown: ct 30 with digcd 120 gives 1 - 30/120 =
			// 0.75. With no workers the bar is empty.
			if(Dt.inst.dMain.e > 0)
			{
				mDigBg.SetFillAmount(1-(mCurCountDownTime/mMaxCountDownTime));
			}else
			{
				mDigBg.SetFillAmount(0);
			}
			if(Dt.inst.dMain.e > 0)
			{
				CheckDig();
			}
			//digbtn
			mDigBtnBg.GetEventLis(false, false, true).onClick += (obj) =>
			{
				// Sends k11/j11 only when workers exist, the cooldown is over and no countdown is
				// running.
				if(Dt.inst.dMain.e > 0 && mCurCountDownTime <= 0 && !mFinishDig)
				{
					if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
					{
						RgNetwork.SendHttp(mRt, "action", "&key=k11&b=" + Dt.inst.dMain.coord.Split(',')[0] + ',' + Dt.inst.dMain.coord.Split(',')[1], 0);
					}
					else
					{
						RgNetwork.SendHttp(mRt, "action", "&key=j11&b=" + Dt.inst.dMain.coord.Split(',')[0] + ',' + Dt.inst.dMain.coord.Split(',')[1], 0);
					}
				}
			};
		}
		
		/// <summary>
		/// Starts the dig countdown on mDigTxt when workers exist and time remains, and sets
		/// mFinishDig so clicks are ignored until FinishedCall.
		/// </summary>
		public void CheckDig()
		{
			if (Dt.inst.dMain.e != 0 && mCurCountDownTime > 0)
			{
				mFinishDig = true;
				mDigTxt.Text = string.Format("{0}", mCurCountDownTime);
				mCDTimeTask = UtilUI.NewCountDown(mDigTxt, mCurCountDownTime, FinishedCall, UpdateCall);
			}
		}
		
		/// <summary>
		/// Per-tick callback: lowers the remaining time and redraws the fill with the same 1 -
		/// remaining/max formula as AddDig.
		/// </summary>
		public void UpdateCall()
		{
			if (mCurCountDownTime > 0)
			{
				mCurCountDownTime -= Time.deltaTime;
			}
			mDigBg.SetFillAmount(1-(mCurCountDownTime/mMaxCountDownTime));
		}
		
		/// <summary>
		/// Ends the dig countdown: clears the handle, restores the button text and re-enables the
		/// dig click.
		/// </summary>
		public void FinishedCall()
		{
			mCDTimeTask = null;
			mDigTxt.Text = "挖掘";
			mFinishDig = false;
		}

		/// <summary>
		/// Builds the worker panel: output rate, worker count, and the hire button with its cost.
		/// </summary>
		private void AddStaff()
		{
			tStaffBg 		= RgCreator.CreateSprite(mShowBg.tf, "internalNGUI/Atlas/Base2/Base2", "ishop_msgbot", +180, -105, mShowBg.Depth+1, UIWidget.Pivot.Center);
			tStaffBg.SetStyle(UIBasicSprite.Type.Sliced);
			tStaffBg.SetWH(355, 250);
			// timemin is in seconds. Whole hours are shown at 3600 or more, otherwise whole
			// minutes, both by integer division: 5400 gives 1 hour and 1800 gives 30 minutes.
			if(int.Parse(mMapMainData.timemin) >= 3600)
			{
				mTimeInterval = int.Parse(mMapMainData.timemin)/3600 + "小时";
			}else
			{
				mTimeInterval = int.Parse(mMapMainData.timemin)/60 + "分钟";
			}
			RgSprite tStaffBtnBg 		= RgCreator.CreateSprite(tStaffBg.tf, "internalNGUI/Atlas/Base2/Base2", "d2", 0, +30, tStaffBg.Depth+1, UIWidget.Pivot.Center);
			tStaffBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
			tStaffBtnBg.SetWH(340, 170);
			RgSprite tIcon 			= RgCreator.CreateSprite(tStaffBtnBg.tf, "externalNGUI/Atlas/Item/Item",mResData.icon, +50, 35, tStaffBtnBg.Depth + 1, UIWidget.Pivot.Center);
			tIcon.SetScale(0.4f);
			RgLabel tcurOut			= RgCreator.CreateText(tStaffBtnBg.tf, "主矿物产量:", -80, 30, tStaffBtnBg.Depth+1, 23, UIWidget.Pivot.Center);
			tcurOut.SetColor(2019842559u);
			mCurOutput		 		= RgCreator.CreateText(tStaffBtnBg.tf, Dt.inst.dMain.e+"      /"+mTimeInterval, +75, 30, tStaffBtnBg.Depth+1, 22, UIWidget.Pivot.Center);
			mCurOutput.SetColor(2019842559u);
			mStaffNum	 			= RgCreator.CreateText(tStaffBtnBg.tf, "工人数量:"+Dt.inst.dMain.e+"人", -74, +60, tStaffBtnBg.Depth + 1, 23, UIWidget.Pivot.Center);
			mStaffNum.SetColor(2019842559u);
			
			//buystaff
			mMinelvData = GetMinelvData(mGroundData.id);
			RgSprite tStaffBuyBtnBg 			= RgCreator.CreateSprite(tStaffBg.tf, "internalNGUI/Atlas/Base2/Base2", "btn_yellow", 0, -90, tStaffBg.Depth+1, UIWidget.Pivot.Center);
			tStaffBuyBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
			tStaffBuyBtnBg.SetWH(340,57);
			mCostIcon = RgCreator.CreateSprite(tStaffBuyBtnBg.tf, "internalNGUI/Atlas/Base/Base", "gold", -120, 0, tStaffBuyBtnBg.Depth + 1, UIWidget.Pivot.Center);
			mCostIcon.SetScale(0.7f);
			mCostNum	 			= RgCreator.CreateText(mCostIcon.tf, string.Empty, +40, 0, tStaffBuyBtnBg.Depth + 2, 25, UIWidget.Pivot.Left);
			mBuyStaffTxt = RgCreator.CreateText(tStaffBuyBtnBg.tf, "雇佣工人", 60, 0, tStaffBuyBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
			tStaffBuyBtnBg.GetEventLis(false, false, true).onClick += OnClickBuyStaff;
			// UpdataStaffBtnInfo already ends in AddStaffCostItem, so the call below rebuilds the
			// cost slots once more; StaffIsEnough destroys the first set at its start.
			UpdataStaffBtnInfo();
			AddStaffCostItem();
		}
		
		/// <summary>
		/// Rebuilds the hire cost for the current worker count and decides mIsCanMakeStaff; the
		/// coin cost is shown but not compared with anything here.
		/// </summary>
		private void AddStaffCostItem()
		{
			StaffIsEnough();
			mStaffNeedList.Clear();
			GetCost(Dt.inst.dMain.e);
			// An empty or null material list allows hiring on the coin cost alone; at the full
			// level GetCost can leave the list null.
			if (string.IsNullOrEmpty(mNeedItem))
			{
				mCostNum.Text = string.Format("{0}", mNeedCoin);
				mIsCanMakeStaff = true;
			}else
			{
				// For example, '7,5;9,3' gives two slots; with us counts of 5 and 2, only the
				// first is met, ihave is 1 of 2 and hiring stays blocked.
				string[] tMatArr = mNeedItem.Split(';');
				int ihave = 0;
				for (int i = 0; i < tMatArr.Length; i++)
				{
					obdelin.CONFIG_ITEM tItemData = GetItemDataByID(int.Parse(tMatArr[i].Split(',')[0]));
					RgSprite tItemMainBg 	= RgCreator.CreateSprite(tStaffBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_03", -100 + i * 100, 0, tStaffBg.Depth+2, UIWidget.Pivot.Center);
					tItemMainBg.SetScale(0.9f);
					mStaffNeedList.Add(tItemMainBg);
					RgSprite tIcon 		= RgCreator.CreateSprite(tItemMainBg.tf, "externalNGUI/Atlas/Item/Item"+tItemData.iconteam, tItemData.icon, 0, 0, tItemMainBg.Depth+1, UIWidget.Pivot.Center);
					tIcon.SetScale(0.6f);
					// dMain.us is read by the same index as the material list, so its entries must
					// follow that order.
					RgLabel tTextSprite1 	= RgCreator.CreateText(tItemMainBg.tf, Dt.inst.dMain.us[i].n + "/" + tMatArr[i].Split(',')[1], 40, -40, tItemMainBg.Depth + 2, 20, UIWidget.Pivot.Right);
					tTextSprite1.SetColor(1296911871u);
					if (Dt.inst.dMain.us[i].n >= int.Parse(tMatArr[i].Split(',')[1]))
					{
						ihave += 1;
					}
					// The popup shows the item's drop text rather than its description.
					tItemMainBg.GetEventLis(true, false, true).onClick += (obj) => UWinTool.CreatItemInfo(mMineCont, tItemData.name, tItemData.drop, true, 0);
					//growstar
					int growstar 		= int.Parse(tItemData.star);
					for (var y = 0; y < growstar; y++)
					{
						RgSprite starSprite2 	= RgCreator.CreateSprite(tItemMainBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", -8 * (growstar - 1) + y * 16, 41, tItemMainBg.Depth + 1, UIWidget.Pivot.Center);
						starSprite2.SetScale(0.4f);
					}
				}
				
				if (ihave == tMatArr.Length)
				{
					mIsCanMakeStaff = true;
				}
				else
				{
					mIsCanMakeStaff = false;
				}
				mCostNum.Text = string.Format("{0}", mNeedCoin);
			}
		}

		
		/// <summary>
		/// Maps a worker count of 0–9 to the matching gold and need columns of mMinelvData; a count
		/// of 10 marks the full level.
		/// </summary>
		private void GetCost(int staffNum)
		{
			switch (staffNum)
			{
			case 0:
				mNeedCoin = mMinelvData.gold1;
				mNeedItem = mMinelvData.lv1need1;
				break;
			case 1:
				mNeedCoin = mMinelvData.gold2;
				mNeedItem = mMinelvData.lvneed2;
				break;
			case  2:
				mNeedCoin = mMinelvData.gold3;
				mNeedItem = mMinelvData.lvneed3;
				break;
			case 3:
				mNeedCoin = mMinelvData.gold4;
				mNeedItem = mMinelvData.lvneed4;
				break;
			case 4:
				mNeedCoin = mMinelvData.gold5;
				mNeedItem = mMinelvData.lvneed5;
				break;
			case 5:
				mNeedCoin = mMinelvData.gold6;
				mNeedItem = mMinelvData.lvneed6;
				break;
			case 6:
				mNeedCoin = mMinelvData.gold7;
				mNeedItem = mMinelvData.lvneed7;
				break;
			case 7:
				mNeedCoin = mMinelvData.gold8;
				mNeedItem = mMinelvData.lvneed8;
				break;
			case 8:
				mNeedCoin = mMinelvData.gold9;
				mNeedItem = mMinelvData.lvneed9;
				break;
			case 9:
				mNeedCoin = mMinelvData.gold10;
				mNeedItem = mMinelvData.lvneed10;
				break;
			case 10:
				// At 10 workers the cost slots are removed and the full-level label is created
				// once. Only that first call zeroes the coin cost and clears the materials; later
				// calls keep the previous values.
				StaffIsEnough();
				if (mFullLevel == null)
				{
					mFullLevel = RgCreator.CreateText(tStaffBg.tf, "已满级", 0, 0, tStaffBg.Depth + 10, 25, UIWidget.Pivot.Center);
					mFullLevel.SetColor(1296911871u);
					mNeedCoin = 0;
					mNeedItem = null;
				}
				break;
			// Counts outside 0–10 leave mNeedCoin and mNeedItem unchanged.
			default:
				break;
			}
		}
		
		/// <summary>
		/// Destroys every cost slot still alive; the caller clears the list itself.
		/// </summary>
		private void StaffIsEnough()
		{
			for (int l = 0; l < mStaffNeedList.Count; l++)
			{
				if (mStaffNeedList[l] != null)
				{
					mStaffNeedList[l] = UtilG.Destory<RgSprite>(mStaffNeedList[l]);
				}
			}
		}
		
		public obdelin.CONFIG_MINELV GetMinelvData(int id)
		{
			foreach (obdelin.CONFIG_MINELV cd in TableMgr.inst.MineLvArray.items)
				{
					if (cd.lv == id)
					{
						return cd;
					}
				}
			return null;
		}
		
		/// <summary>
		/// Hires only when the materials suffice and the count is below 11, sending the request
		/// after the confirm dialog. Otherwise a prompt names the check that failed: worker limit
		/// reached or not enough items.
		/// </summary>
		private void OnClickBuyStaff(GameObject go)
		{
			if (mIsCanMakeStaff)
			{
				if (Dt.inst.dMain.e < 11)
				{
					UWinTool.ConfirmWinNew(mMineCont, "雇佣", "是否确认消耗道具雇佣工人生产", delegate
					{
						if(BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
						{
							RgNetwork.SendHttp(mRt, "action", "&key=k10&b=" + Dt.inst.dMain.coord.Split(',')[0] + ',' + Dt.inst.dMain.coord.Split(',')[1], 0);
						}
						else
						{
							RgNetwork.SendHttp(mRt, "action", "&key=j10&b=" + Dt.inst.dMain.coord.Split(',')[0] + ',' + Dt.inst.dMain.coord.Split(',')[1], 0);
						}
					}, false, "确定", "", "", "取消", 0);
				}else
				{
					UWinTool.ShowTextPrompt(mRt,"工人已达上限", 10, 0);
				}
			}
			else
			{
				UWinTool.ShowTextPrompt(mRt,"道具不足", 10, 0);
			}
		}
		
		/// <summary>
		/// Refreshes the worker labels after dMain changes. The upv cost written here is replaced
		/// with mNeedCoin when AddStaffCostItem runs inside UpdataStaffBtnInfo.
		/// </summary>
		public void UpdateStaffInfo()
		{
			mStaffNum.Text = "工人数量:"+Dt.inst.dMain.e+"人" ;
			mCurOutput.Text = Dt.inst.dMain.e+"      /"+mTimeInterval;
			mCostNum.Text = string.Format("{0}", Dt.inst.dMain.upv);
			UpdataStaffBtnInfo();
		}
		
		/// <summary>
		/// At 11 or more workers the coin icon is removed and the button text is centred to show
		/// the limit; the cost slots are then rebuilt.
		/// </summary>
		private void UpdataStaffBtnInfo()
		{
			if(Dt.inst.dMain.e >= 11)
			{
				if(mCostIcon != null)
				{
					mCostIcon = UtilG.Destory<RgSprite>(mCostIcon);
				}
				mBuyStaffTxt.Text = "工人已达上限";
				mBuyStaffTxt.X = 0;
			}
			AddStaffCostItem();
		}
		
		/// <summary>
		/// Stops both countdowns so their callbacks end with the window, then detaches the window
		/// from the root and restores maze input.
		/// </summary>
		public override void CloseWin(GameObject _go=null)
		{
			base.CloseWin(_go);
			if (mGetItemCDTask != null)
			{
				TaskManager.inst.StopTask(mGetItemCDTask, null);
				mGetItemCDTask = null;
			}
			if(mCDTimeTask != null)
			{
				TaskManager.inst.StopTask(mCDTimeTask, null);
				mCDTimeTask = null;
			}
			mRt.RemoveWinMine();
			MazeMgr.inst.CanInput();
		}
	}
}
