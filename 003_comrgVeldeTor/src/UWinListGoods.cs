/*
 * Builds a window for choosing a bag entry and listing it for sale. Bag entries are split into an
 * item tab and a material tab and shown nine per page in a 3x3 scrolling grid; the selected cell
 * gets a detail panel with a quantity slider and a price slider. AddStatic builds the frame once.
 * AddItem and AddGoods rebuild the grid on every tab or page change, and AddCurItemInfo rebuilds
 * the detail panel for the selected cell. The sliders write mCurNum and mCurCostNum, which PutUp
 * sends with the entry's id and isAd. A side area shows either an ad toggle (IsCD) or a countdown
 * with a paid option (WaitCD), chosen from the stall's pt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinListGoods : UWin
	{
		/// <summary>
		/// One grid cell: its widgets, the bag count, the per-unit price set by the price slider,
		/// and the table row looked up from the bag entry's id.
		/// </summary>
		public class GoodsObj
		{
			public RgContainer itemCont;

			public RgSprite itemBg;

			public RgSprite itemIcon;

			public RgLabel itemNumLabel;

			/// <summary>
			/// Count taken from the bag entry; with the item's stacking value it bounds the
			/// quantity slider.
			/// </summary>
			public int itemNum;

			/// <summary>
			/// Per-unit price, starting from the table's ordergold and overwritten by the price
			/// slider; kept on the cell until AddItem rebuilds the list.
			/// </summary>
			public int itemCost;

			public obdelin.CONFIG_ITEM itemData;

			public UIEventListener itemClick;

			/// <summary>
			/// Only the container is destroyed here; the cell's sprites and label were all created
			/// under it.
			/// </summary>
			public void DestroyItem()
			{
				itemCont = UtilG.Destory<RgContainer>(itemCont);
			}
		}

		public UMain mRt;

		public RgContainer mListCont;

		public RgContainer mWaitCDCont;

		public RgContainer mIsCDCont;

		public RgTexture mCaseBg;

		public RgSprite mCurItem;

		public RgTexture tBg2;

		/// <summary>
		/// Which tab is shown; Init may start it on Material, and the two tab buttons switch it.
		/// </summary>
		public ListItemState mItemState;

		/// <summary>
		/// Page-relative index (0 to 8) of the selected cell in mGoodsList, reset to 0 on every tab
		/// or page change; PutUp reads it.
		/// </summary>
		public int mCurIndex;

		public RgContainer mMask;

		public UIScrollView scrollView;

		public List<GoodsObj> mGoodsList = new List<GoodsObj>();

		private RgSprite tInfoBg;

		private RgSprite tChangeNumBg;

		private RgSprite tChangeCoinBg;

		/// <summary>
		/// Quantity chosen on the quantity slider, reset to 1 whenever the detail panel is rebuilt.
		/// </summary>
		private int mCurNum = 1;

		private RgSprite mCurCostIcon;

		private RgLabel mCurItemCost;

		/// <summary>
		/// Total price that PutUp sends, kept by the quantity slider between 1 and quantity times
		/// priceh.
		/// </summary>
		private int mCurCostNum;

		private RgLabel mCurNumLable;

		private RgLabel mAjustTxt;

		/// <summary>
		/// Index the detail panel was last built for; ChangePrice reads its upper price bound
		/// through it.
		/// </summary>
		private int mCurShowId;

		private ITask mPriceTask;

		private RgLabel mTimeLabel;

		private ITask mCDTimeTask;

		/// <summary>
		/// Seconds left on the free-ad countdown, loaded from the stall's pt in WaitCD and reduced
		/// each frame by UpdateCall.
		/// </summary>
		public float mCurCountDownTime;

		private bool mIsPress;

		private bool mIsPressDec;

		private float timeInterval = 0.1f;

		private float timeIntervalDec = 0.1f;

		private RgLabel tPageTxt;

		/// <summary>
		/// When set while a countdown task exists, FinishedCall stops that task and zeroes the
		/// timer before showing the toggle.
		/// </summary>
		public bool isMid;

		/// <summary>
		/// Filled on each AddItem: bag entries with t == 1 go to tMaterialList, every other value
		/// to tItemList.
		/// </summary>
		private List<RDBag.Ts> tItemList = new List<RDBag.Ts>();

		private List<RDBag.Ts> tMaterialList = new List<RDBag.Ts>();

		/// <summary>
		/// One-based page shown; each page holds nine entries.
		/// </summary>
		private int pageNum = 1;

		private int preNum = 0;

		/// <summary>
		/// Sent as the c parameter of the listing request; the ad toggle sets it to 1 while the
		/// check mark is visible and 0 while hidden.
		/// </summary>
		private int isAd = 1;

		public UWinListGoods()
		{
		}

		public void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt = _rt;
			// Reads the ninth comma-separated field of mguide, so the string needs at least nine
			// fields or the array index throws; a value of "3" opens the material tab first.
			if (Dt.inst.mguide.Split(',')[8] == "3")
			{
				mItemState = ListItemState.Material;
			}
			AddStatic();
		}

		/// <summary>
		/// Builds the frame, tabs, page arrows, grid and detail area. tInfoBg must exist before
		/// IsCD, WaitCD and AddCurItemInfo run, since all three place widgets at its depth.
		/// </summary>
		public void AddStatic()
		{
			// An earlier container is destroyed first so calling this again does not leave a
			// second copy of the window.
			mListCont = UtilG.Destory<RgContainer>(mListCont);
			mListCont = RgCreator.CreateContainer(this, "mStallCont");
			mListCont.SetPanel().depth = 26;
			UtilUI.CreateCoverLayer(mListCont, 255u, 0.5f);
			mCaseBg = RgCreator.CreateTexture(mListCont, "externalNGUI/Textures/maintip_bg", "maintip_bg", 75f, 0f, 10, UIWidget.Pivot.Center);
			RgSprite rgSprite = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_12", -13f, 272f, mCaseBg.Depth + 1);
			RgLabel rgLabel = RgCreator.CreateText(rgSprite.tf, "副本产出", 0f, 0f, rgSprite.Depth + 1, 28);
			rgLabel.SetColor(359762687u);
			RgLabel rgLabel2 = RgCreator.CreateText(mCaseBg.tf, "粮仓存储：55/100", -248f, 238f, mCaseBg.Depth + 1, 25);
			rgLabel2.SetOutline(359762687u, 1f, 1f);
			mMask = UtilUI.CreateMask(mListCont, new Vector3(-85f, -30f, 0f), new Vector4(0f, 0f, 440f, 480f), 30);
			scrollView = mMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top);
			RgSprite rgSprite2 = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "white_bg", -85f, 5f, 16);
			rgSprite2.SetWH(430f, 410f);
			rgSprite2.SetAlpha(0.01f);
			rgSprite2.SetDrag(scrollView);
			tBg2 = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -14f, -30f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			RgSprite rgSprite3 = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 365f, 263f, mCaseBg.Depth + 1);
			rgSprite3.GetEventLis(true, false, true).onClick += CloseWin;
			RgSprite rgSprite4 = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_15", -300f, -205f, tBg2.Depth + 2, UIWidget.Pivot.Center);
			// Previous page: moves only when past page one, keeps the tab, and passes pageChange
			// so AddGoods keeps the new pageNum.
			rgSprite4.GetEventLis(true, false, true).onClick += delegate
			{
				if (pageNum > 1)
				{
					pageNum--;
					AddItem(mItemState, true);
					mCurIndex = 0;
					AddCurItemInfo(mCurIndex);
				}
			};
			RgSprite rgSprite5 = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base3/Base3", "maze_03", -145f, -205f, tBg2.Depth + 2);
			rgSprite5.SetStyle(UIBasicSprite.Type.Sliced);
			rgSprite5.SetWH(170f, 40f);
			tPageTxt = RgCreator.CreateText(rgSprite5.tf, string.Empty, 0f, 0f, rgSprite5.Depth + 1, 25);
			tPageTxt.SetOutline(24826879u, 1f, 1f);
			RgSprite rgSprite6 = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_15", 10f, -205f, tBg2.Depth + 2, UIWidget.Pivot.Center);
			rgSprite6.RY = 180f;
			rgSprite6.GetEventLis(true, false, true).onClick += delegate
			{
				int num = 0;
				switch (mItemState)
				{
				case ListItemState.Item:
					// Page count is entries divided by nine, rounded up: 10 entries give 10 / 9 +
					// 1 = 2, 18 give 2, and 0 give 0, so on an empty tab pageNum (1) is never
					// below it and the arrow does nothing.
					num = ((tItemList.Count % 9 != 0) ? (tItemList.Count / 9 + 1) : (tItemList.Count / 9));
					break;
				case ListItemState.Material:
					num = ((tMaterialList.Count % 9 != 0) ? (tMaterialList.Count / 9 + 1) : (tMaterialList.Count / 9));
					break;
				}
				if (pageNum < num)
				{
					pageNum++;
					AddItem(mItemState, true);
					mCurIndex = 0;
					AddCurItemInfo(mCurIndex);
				}
			};
			RgSprite itemBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "stall_10", -485f, 180f, mCaseBg.Depth + 1);
			RgSprite item = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "stall_08", 0f, 0f, itemBg.Depth + 1);
			RgLabel itemTxt = RgCreator.CreateText(itemBg.tf, "道具", 0f, -60f, itemBg.Depth + 1, 25);
			itemTxt.SetColor(359762687u);
			itemTxt.SetOutline(uint.MaxValue, 2f, 2f);
			RgSprite materialBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "stall_11", -485f, 43f, mCaseBg.Depth + 1);
			RgSprite material = RgCreator.CreateSprite(materialBg.tf, "internalNGUI/Atlas/Base4/Base4", "stall_13", 0f, 0f, materialBg.Depth + 1);
			RgLabel materialTxt = RgCreator.CreateText(materialBg.tf, "素材", 0f, -60f, materialBg.Depth + 1, 25);
			materialTxt.SetColor(374827519u);
			materialTxt.SetOutline(3587692287u, 2f, 2f);
			// Item tab: clicking the active tab does nothing; otherwise both tabs swap sprites and
			// colours, the grid returns to page one and the first cell is selected.
			itemBg.GetEventLis().onClick += delegate
			{
				Debug.Log("道具!!!");
				switch (mItemState)
				{
				case ListItemState.Item:
					break;
				default:
					mItemState = ListItemState.Item;
					itemBg.mUISprite.spriteName = "stall_10";
					item.mUISprite.spriteName = "stall_08";
					material.mUISprite.spriteName = "stall_13";
					itemTxt.SetColor(359762687u);
					itemTxt.SetOutline(uint.MaxValue, 2f, 2f);
					materialBg.mUISprite.spriteName = "stall_11";
					materialTxt.SetColor(374827519u);
					materialTxt.SetOutline(3587692287u, 2f, 2f);
					AddItem(mItemState);
					mCurIndex = 0;
					AddCurItemInfo(mCurIndex);
					break;
				}
			};
			// Material tab: same flow as the item tab with the active and inactive looks swapped.
			materialBg.GetEventLis().onClick += delegate
			{
				Debug.Log("素材!!!");
				if (mItemState != ListItemState.Material)
				{
					mItemState = ListItemState.Material;
					materialBg.mUISprite.spriteName = "stall_10";
					material.mUISprite.spriteName = "stall_12";
					item.mUISprite.spriteName = "stall_09";
					materialTxt.SetColor(359762687u);
					materialTxt.SetOutline(uint.MaxValue, 2f, 2f);
					itemBg.mUISprite.spriteName = "stall_11";
					itemTxt.SetColor(374827519u);
					itemTxt.SetOutline(3587692287u, 2f, 2f);
					AddItem(mItemState);
					mCurIndex = 0;
					AddCurItemInfo(mCurIndex);
				}
			};
			// Fills the grid before tInfoBg exists, which works because AddGoods only needs tBg2
			// and tPageTxt.
			AddItem(mItemState);
			tInfoBg = RgCreator.CreateSprite(tBg2.tf, "internalNGUI/Atlas/Base4/Base4", "stall_07", 222f, 0f, tBg2.Depth + 1);
			// With pt at 0 the ad toggle is shown; otherwise WaitCD counts down from pt.
			if (Dt.inst.dStall.pt == 0)
			{
				IsCD();
			}
			else
			{
				WaitCD();
			}
			RgSprite rgSprite7 = RgCreator.CreateSprite(tInfoBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_btn", 0f, -195f, tInfoBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel3 = RgCreator.CreateText(rgSprite7.tf, "上架", 0f, 0f, rgSprite7.Depth + 1, 30);
			rgLabel3.SpacingX = 10;
			rgLabel3.SetOutline(1296911871u, 1f, 1f);
			rgSprite7.GetEventLis(true).onClick += delegate
			{
				Debug.Log("上架!!!");
				PutUp();
			};
			// The first cell is selected only now that tInfoBg exists; with an empty tab no detail
			// panel is built.
			if (mGoodsList.Count != 0)
			{
				AddCurItemInfo(0);
			}
		}

		/// <summary>
		/// Sends the listing request for the selected cell; nothing is sent when the current page
		/// has no cells.
		/// </summary>
		public void PutUp()
		{
			if (mGoodsList.Count != 0)
			{
				// Key g3; b carries item id, quantity and total price joined by commas, a the
				// itemB of the slot selected in the stall window, and c the ad flag.
				RgNetwork.SendHttp(UMain.mr, "action", "&key=g3&b=" + mGoodsList[mCurIndex].itemData.id + "," + mCurNum + "," + mCurCostNum + "&a=" + mRt.uWinStall.mStallItemList[mRt.uWinStall.mCurIndex].itemB + "&c=" + isAd, 0);
			}
		}

		/// <summary>
		/// Both side containers are destroyed before the toggle is built, so only one of the two
		/// views exists at a time.
		/// </summary>
		public void IsCD()
		{
			mWaitCDCont = UtilG.Destory<RgContainer>(mWaitCDCont);
			mIsCDCont = UtilG.Destory<RgContainer>(mIsCDCont);
			mIsCDCont = RgCreator.CreateContainer(mListCont, "iscdcont", 280f, -40f, 5);
			RgLabel rgLabel = RgCreator.CreateText(mIsCDCont, "发布三小时广告", -45f, -78f, tInfoBg.Depth + 1, 23, UIWidget.Pivot.Center, _isBold: true);
			rgLabel.SetColor(2050364415u);
			RgSprite rgSprite = RgCreator.CreateSprite(mIsCDCont, "internalNGUI/Atlas/Base3/Base3", "order_17", 88f, -80f, tInfoBg.Depth + 1);
			RgSprite tRight = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base4/Base4", "order_08", 0f, 0f, rgSprite.Depth + 1);
			// Each click flips the check mark and copies its visibility into isAd.
			rgSprite.GetEventLis(true).onClick += delegate
			{
				tRight.active = !tRight.active;
				isAd = (tRight.active ? 1 : 0);
			};
		}

		/// <summary>
		/// Shows the free-ad countdown and a button that sends the g2 request when Dt.inst.dCub.g
		/// is at least 1, or shows a prompt otherwise.
		/// </summary>
		private void WaitCD()
		{
			mIsCDCont = UtilG.Destory<RgContainer>(mIsCDCont);
			mWaitCDCont = UtilG.Destory<RgContainer>(mWaitCDCont);
			mWaitCDCont = RgCreator.CreateContainer(mListCont, "waitcdcont", 280f, 0f, 5);
			RgSprite btn = RgCreator.CreateSprite(mWaitCDCont, "internalNGUI/Atlas/Base/Base", "bluebtn_small", 65f, -120f, tInfoBg.Depth + 1);
			RgSprite rgSprite = RgCreator.CreateSprite(btn.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 20f, 0f, btn.Depth + 1);
			rgSprite.SetScale(0.7f);
			RgLabel numText = RgCreator.CreateText(btn.tf, "1", -20f, 0f, btn.Depth + 1, 25);
			btn.GetEventLis().onClick += delegate
			{
				if (Dt.inst.dCub.g >= 1)
				{
					RgNetwork.SendHttp(UMain.mr, "action", "&key=g2", 1);
				}
				else
				{
					UWinTool.ShowTextPrompt(mRt, "水晶不足", 10);
				}
			};
			RgLabel rgLabel = RgCreator.CreateText(mWaitCDCont, "免费广告:", -60f, -100f, tInfoBg.Depth + 1, 25, UIWidget.Pivot.Center, _isBold: true);
			rgLabel.SetOutline(1296911871u, 1f, 1f);
			mTimeLabel = RgCreator.CreateText(rgLabel.tf, UtilUI.TimeShow((int)mCurCountDownTime), 0f, -40f, rgLabel.Depth + 1, 25);
			mTimeLabel.SetOutline(1296911871u, 1f, 1f);
			mCurCountDownTime = Dt.inst.dStall.pt;
			// The countdown task calls UpdateCall while running and FinishedCall at the end; its
			// handle is kept so Dispose and FinishedCall can stop it.
			mCDTimeTask = UtilUI.NewCountDown(mTimeLabel, mCurCountDownTime, FinishedCall, UpdateCall);
		}

		/// <summary>
		/// Decreases only while positive, so the value stops changing once it reaches or passes
		/// zero.
		/// </summary>
		public void UpdateCall()
		{
			if (mCurCountDownTime > 0f)
			{
				mCurCountDownTime -= Time.deltaTime;
			}
		}

		/// <summary>
		/// Always ends by switching to the ad toggle, which destroys the countdown container.
		/// </summary>
		public void FinishedCall()
		{
			if (isMid && mCDTimeTask != null)
			{
				TaskManager.inst.StopTask(mCDTimeTask);
				mCDTimeTask = null;
				mCurCountDownTime = 0f;
				isMid = false;
			}
			IsCD();
		}

		/// <summary>
		/// Rebuilds the detail panel for page-relative index idx. Both slider handlers capture idx,
		/// and the quantity handler also captures min, so each rebuild wires fresh handlers to the
		/// selected cell; the previous panels are destroyed before new ones are made.
		/// </summary>
		private void AddCurItemInfo(int idx)
		{
			mCurNum = 1;
			mCurShowId = idx;
			if (mCurItem != null)
			{
				mCurItem = UtilG.Destory<RgSprite>(mCurItem);
			}
			// With an empty list only the old icon is removed and nothing new is built.
			if (mGoodsList.Count != 0)
			{
				tChangeNumBg = UtilG.Destory<RgSprite>(tChangeNumBg);
				tChangeNumBg = RgCreator.CreateSprite(tInfoBg.tf, "internalNGUI/Atlas/Base/Base", "bg_19", -2f, 173f, tInfoBg.Depth + 1);
				tChangeNumBg.SetStyle(UIBasicSprite.Type.Sliced);
				tChangeNumBg.SetWH(270f, 125f);
				mCurItem = RgCreator.CreateSprite(tChangeNumBg.tf, "externalNGUI/Atlas/Item/Item" + mGoodsList[idx].itemData.iconteam, mGoodsList[idx].itemData.icon, -95f, 10f, tChangeNumBg.Depth + 1);
				mCurItem.SetScale(0.6f);
				mCurNumLable = RgCreator.CreateText(mCurItem.tf, "x1", 0f, -80f, mCurItem.Depth + 1, 40);
				mCurNumLable.SetColor(2050364415u);
				RgSprite rgSprite = RgCreator.CreateSprite(tChangeNumBg.tf, "internalNGUI/Atlas/Base5/Base5", "stall_22", 35f, 0f, tChangeNumBg.Depth + 1);
				RgSprite tBtn = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base5/Base5", "stall_21", -100f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Left);
				// Upper quantity is the smaller of bag count and stacking: 7 in the bag with
				// stacking 5 gives 5.
				int min = Mathf.Min(mGoodsList[idx].itemNum, UtilG.ConvertToInt32(mGoodsList[idx].itemData.stacking));
				// When at most one unit can be listed the handle is parked at the right end, and
				// the drag handler never moves it because it requires min > 1.
				if (mCurNum >= min)
				{
					tBtn.X = 50f;
				}
				UIEventListener numListener = tBtn.GetEventLis();
				numListener.parameter = tBtn;
				numListener.onDrag += delegate(GameObject go, Vector2 vec2)
				{
					RgSprite dragBtn = (RgSprite)RgView.GetListener(go).parameter;
					// The handle track runs from X = -100 to 50; a drag pushing further past
					// either end is ignored.
					if (tBtn.X < -100f && vec2.x < 0f)
					{
						return;
					}
					if (tBtn.X > 50f && vec2.x > 0f)
					{
						return;
					}
					if (mGoodsList.Count == 0)
					{
						return;
					}
					if (min > 1)
					{
						// Each drag event moves the handle at most 10 units, and a handle that
						// overshot an end is pulled back onto it first.
						if (vec2.x > 10f)
						{
							vec2.x = 10f;
						}
						if (vec2.x < -10f)
						{
							vec2.x = -10f;
						}
						if (tBtn.X < -100f)
						{
							tBtn.X = -100f;
						}
						if (tBtn.X > 50f)
						{
							tBtn.X = 50f;
						}
						if (tBtn.X >= -100f && tBtn.X <= 50f)
						{
							tBtn.SetPos(new Vector3(tBtn.X + vec2.x, 0f, 0f));
							// The step is computed in floating point. For example, min = 4 gives
							// 150 / 3 = 50, and min = 7 gives 150 / 6 = 25.
							float num = 150f / (float)(min - 1);
							preNum = mCurNum;
							// Offset from the left end divided by the step, plus one: with min = 4
							// (step 50), X = -100 gives 1, X = 0 gives 100 / 50 + 1 = 3, X = 50
							// gives 4. A move can leave the handle up to 10 past an end, hence the
							// clamp to 1..min.
							mCurNum = UtilG.ConvertToInt32((tBtn.X + 100f) / num) + 1;
							if (mCurNum > min)
							{
								mCurNum = min;
							}
							if (mCurNum < 1)
							{
								mCurNum = 1;
							}
							mCurNumLable.Text = "x" + mCurNum;
							// Total follows the per-unit price, e.g. itemCost 30 at quantity 3
							// gives 90, then is kept between 1 and quantity times priceh.
							mCurCostNum = mGoodsList[idx].itemCost * mCurNum;
							preNum = mCurNum;
							if (mCurCostNum < 1)
							{
								mCurCostNum = 1;
							}
							if (mCurCostNum >= mCurNum * mGoodsList[idx].itemData.priceh)
							{
								mCurCostNum = mCurNum * mGoodsList[idx].itemData.priceh;
							}
							mCurItemCost.Text = mCurCostNum + string.Empty;
						}
					}
				};
				tChangeCoinBg = UtilG.Destory<RgSprite>(tChangeCoinBg);
				tChangeCoinBg = RgCreator.CreateSprite(tInfoBg.tf, "internalNGUI/Atlas/Base/Base", "bg_19", -2f, 47f, tInfoBg.Depth + 1);
				tChangeCoinBg.SetStyle(UIBasicSprite.Type.Sliced);
				tChangeCoinBg.SetWH(270f, 125f);
				mAjustTxt = UtilG.Destory<RgLabel>(mAjustTxt);
				mAjustTxt = RgCreator.CreateText(tChangeCoinBg.tf, "调整价格", -80f, 40f, tChangeCoinBg.Depth + 1, 20);
				mAjustTxt.SetColor(2050364415u);
				mCurCostIcon = UtilG.Destory<RgSprite>(mCurCostIcon);
				mCurCostIcon = RgCreator.CreateSprite(tChangeCoinBg.tf, "internalNGUI/Atlas/Base/Base", "gold", -95f, 0f, tChangeCoinBg.Depth + 1);
				// Each rebuild shows ordergold as the total, and the price handle starts at the
				// track centre whatever itemCost holds.
				mCurCostNum = mGoodsList[idx].itemData.ordergold;
				mCurItemCost = RgCreator.CreateText(mCurCostIcon.tf, mCurCostNum + string.Empty, 0f, -45f, mCurCostIcon.Depth + 1, 25);
				mCurItemCost.SetColor(2050364415u);
				RgSprite rgSprite2 = RgCreator.CreateSprite(tChangeCoinBg.tf, "internalNGUI/Atlas/Base5/Base5", "stall_23", 35f, -8f, tChangeCoinBg.Depth + 1);
				RgSprite tPriceBtn = RgCreator.CreateSprite(rgSprite2.tf, "internalNGUI/Atlas/Base5/Base5", "stall_21", 0f, 0f, rgSprite2.Depth + 1);
				// Price slider: track from X = -75 to 75 with the same 10-unit limit and edge
				// handling as the quantity slider, but it sets the selected cell's per-unit
				// itemCost.
				tPriceBtn.GetEventLis().onDrag += delegate(GameObject go, Vector2 vec2)
				{
					if (tPriceBtn.X < -75f && vec2.x < 0f)
					{
						return;
					}
					if (tPriceBtn.X > 75f && vec2.x > 0f)
					{
						return;
					}
					if (mGoodsList.Count == 0)
					{
						return;
					}
					int priceh = mGoodsList[idx].itemData.priceh;
					if (vec2.x > 10f)
					{
						vec2.x = 10f;
					}
					if (vec2.x < -10f)
					{
						vec2.x = -10f;
					}
					if (tPriceBtn.X < -75f)
					{
						tPriceBtn.X = -75f;
					}
					if (tPriceBtn.X > 75f)
					{
						tPriceBtn.X = 75f;
					}
					if (tPriceBtn.X >= -75f && tPriceBtn.X <= 75f)
					{
						tPriceBtn.SetPos(new Vector3(tPriceBtn.X + vec2.x, 0f, 0f));
						float num = 150f / (float)(priceh - 1);
						// Per-unit price from handle position, clamped to 1..priceh: with priceh =
						// 4 the step is 50, so X = -75 gives 1, X = 25 gives 100 / 50 + 1 = 3, X =
						// 75 gives 4.
						mGoodsList[idx].itemCost = UtilG.ConvertToInt32((tPriceBtn.X + 75f) / num) + 1;
						if (mGoodsList[idx].itemCost > priceh)
						{
							mGoodsList[idx].itemCost = priceh;
						}
						if (mGoodsList[idx].itemCost < 1)
						{
							mGoodsList[idx].itemCost = 1;
						}
						// Total uses the current quantity: itemCost 3 with quantity 5 shows 15.
						mCurItemCost.Text = mGoodsList[idx].itemCost * mCurNum + string.Empty;
						mCurCostNum = mGoodsList[idx].itemCost * mCurNum;
					}
				};
			}
		}

		/// <summary>
		/// Press-and-hold handler whose listener parameter is the step ChangePrice applies;
		/// pressing starts a repeating task, releasing stops it.
		/// </summary>
		public void PriceControl(GameObject _go, bool isPressed)
		{
			int perP = (int)RgView.GetListener(_go).parameter;
			if (isPressed)
			{
				mPriceTask = TaskManager.inst.RunSimpleTask(ChangePrice(perP));
			}
			else if (mPriceTask != null)
			{
				TaskManager.inst.StopTask(mPriceTask);
				mPriceTask = null;
			}
		}

		/// <summary>
		/// Steps mCurCostNum by perP every 0.1 s, down to 1 or up to quantity times the shown
		/// cell's priceh; a perP other than 1 or -1 ends the loop at once.
		/// </summary>
		private IEnumerator ChangePrice(int perP)
		{
			while ((mCurCostNum > 1 && perP == -1) || (mCurCostNum < mCurNum * mGoodsList[mCurShowId].itemData.priceh && perP == 1))
			{
				mCurCostNum += perP;
				mCurItemCost.Text = mCurCostNum + string.Empty;
				yield return new _Wait(0.1f);
			}
		}

		/// <summary>
		/// Tears down the current cells, re-splits the whole bag into items and materials, then
		/// lays out the page for the requested tab.
		/// </summary>
		private void AddItem(ListItemState itemState, bool pageChange = false)
		{
			foreach (GoodsObj mGoods in mGoodsList)
			{
				mGoods.DestroyItem();
			}
			mGoodsList.Clear();
			tItemList.Clear();
			tMaterialList.Clear();
			for (int i = 0; i < Dt.inst.dBag.ts.Count; i++)
			{
				if (Dt.inst.dBag.ts[i].t == 1)
				{
					tMaterialList.Add(Dt.inst.dBag.ts[i]);
				}
				else
				{
					tItemList.Add(Dt.inst.dBag.ts[i]);
				}
			}
			if (itemState == ListItemState.Item)
			{
				AddGoods(tItemList, pageChange);
			}
			else
			{
				AddGoods(tMaterialList, pageChange);
			}
		}

		/// <summary>
		/// The mask and scroll view are recreated on every call, and each new cell's drag is bound
		/// to the new scroll view.
		/// </summary>
		private void AddGoods(List<RDBag.Ts> mTs, bool pageChange)
		{
			mMask = UtilG.Destory<RgContainer>(mMask);
			mMask = UtilUI.CreateMask(mListCont, new Vector3(-85f, -30f, 0f), new Vector4(0f, 0f, 450f, 500f), 30);
			scrollView = mMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top);
			// A tab change resets to page one; the page arrows pass pageChange so the page they
			// set is kept.
			if (!pageChange)
			{
				pageNum = 1;
			}
			for (int i = 0; i < mTs.Count; i++)
			{
				// Only entries on the current page get a cell: page 2 covers indices 9 to 17.
				if (i >= (pageNum - 1) * 9 && i < pageNum * 9)
				{
					GoodsObj goodsObj = new GoodsObj();
					mGoodsList.Add(goodsObj);
					goodsObj.itemData = TableMgr.inst.GetItemData(mTs[i].i);
					// Page starts are multiples of nine, so i % 3 is the local column at x = -140,
					// 5 or 150, and local index / 3 the row at y = 170, 35 or -100; on page 2, i =
					// 13 is local 4, placed at (5, 35).
					goodsObj.itemCont = RgCreator.CreateContainer(mMask, "itemCont", -140 + i % 3 * 145, 170 - (i - (pageNum - 1) * 9) / 3 * 135, 5);
					goodsObj.itemBg = RgCreator.CreateSprite(goodsObj.itemCont, "internalNGUI/Atlas/Base2/Base2", "beibao_03", 0f, 0f, tBg2.Depth + 2);
					goodsObj.itemIcon = RgCreator.CreateSprite(goodsObj.itemBg.tf, "externalNGUI/Atlas/Item/Item" + goodsObj.itemData.iconteam, goodsObj.itemData.icon, 0f, 0f, goodsObj.itemBg.Depth + 1);
					goodsObj.itemNum = mTs[i].n;
					goodsObj.itemCost = UtilG.ConvertToInt32(goodsObj.itemData.ordergold);
					goodsObj.itemNumLabel = RgCreator.CreateText(goodsObj.itemBg.tf, goodsObj.itemNum + string.Empty, 58f, -45f, goodsObj.itemBg.Depth + 2, 24, UIWidget.Pivot.Right);
					goodsObj.itemNumLabel.SetColor(2050364415u);
					goodsObj.itemClick = goodsObj.itemBg.GetEventLis();
					// The click parameter is the local index 0..8, which matches the cell's
					// position in mGoodsList and is what mCurIndex and PutUp use.
					goodsObj.itemClick.parameter = i - (pageNum - 1) * 9;
					goodsObj.itemClick.onClick += OnClickItem;
					goodsObj.itemBg.SetDrag(scrollView);
				}
			}
			int num = 0;
			num = ((mTs.Count % 9 != 0) ? (mTs.Count / 9 + 1) : (mTs.Count / 9));
			// Shows current page over page count, at least 1, so an empty tab reads 1/1.
			tPageTxt.Text = pageNum + "/" + Mathf.Max(num, 1);
		}

		/// <summary>
		/// Selects the clicked cell by its local index and rebuilds the detail panel for it.
		/// </summary>
		private void OnClickItem(GameObject go)
		{
			mCurIndex = (int)RgView.GetListener(go).parameter;
			Debug.Log("点击第" + mCurIndex + "个商品");
			AddCurItemInfo(mCurIndex);
		}

		/// <summary>
		/// Stops the countdown task before the base class disposes the window.
		/// </summary>
		public override void Dispose()
		{
			if (mCDTimeTask != null)
			{
				TaskManager.inst.StopTask(mCDTimeTask);
				mCDTimeTask = null;
			}
			base.Dispose();
		}

		/// <summary>
		/// Stops tasks, runs the base close, destroys the list container, has the root drop this
		/// window, then calls newBoard.CantInputForUI.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
			Dispose();
			base.CloseWin(_go);
			mListCont = UtilG.Destory<RgContainer>(mListCont);
			mRt.RemoveWinListGoods();
			UMain.mr.newBoard.CantInputForUI();
		}
	}
}
