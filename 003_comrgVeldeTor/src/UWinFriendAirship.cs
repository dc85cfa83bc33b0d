/*
 * Shows a popup of airship transport slots from Dt.inst.dFShipping: a grid of slots on one side,
 * and the selected slot's item, counts, rewards and a load button on the other. Init stores the
 * root and calls AddStatic. AddStatic builds the frame, then calls AddItem to turn each slot
 * record into a TransportItem in mItemList, then calls AddRightInfo to add the button and
 * countdown and show slot 0. Clicking a slot stores its position in mCurIndex and redraws the
 * details. The load button, ConfirmBtn and UpdateCurBoxInfo all act on mItemList[mCurIndex].
 */
using UnityEngine;
using System.Collections.Generic;
using obdelin;
namespace com.rg.VeldeTor
{
	public class UWinFriendAirship : UWin
	{
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			this.mRt = _rt;
			this.AddStatic();
		}

		public void AddStatic()
		{
			this.mAirshipCont = UtilG.Destory<RgContainer>(this.mAirshipCont);
			this.mAirshipCont = RgCreator.CreateContainer(this, "mStallCont", 0f, 0f, 0, 0f);
			this.mAirshipCont.SetPanel().depth = 26;
			UtilUI.CreateCoverLayer(this.mAirshipCont, 255u, 0.5f, -1);
			this.mCaseBg = RgCreator.CreateTexture(this.mAirshipCont, "externalNGUI/Textures/maintip_bg", "maintip_bg", -10f, 0f, 10, UIWidget.Pivot.Center, false);
			RgSprite rgSprite = RgCreator.CreateSprite(this.mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_12", 0f, 270f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel = RgCreator.CreateText(rgSprite.tf, "飞艇运输", 0f, 0f, rgSprite.Depth + 1, 28, UIWidget.Pivot.Center);
			rgLabel.SetColor(359762687u);
			RgSprite rgSprite2 = RgCreator.CreateSprite(this.mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 365f, 263f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			rgSprite2.GetEventLis(true, false, true).onClick += delegate(GameObject go)
			{
				this.ClickClose(null);
			};
			this.tBg = RgCreator.CreateTexture(this.mCaseBg.tf, "externalNGUI/Textures/airship_01", "airship_01", -160f, -25f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center, false);
			this.mTime = RgCreator.CreateText(this.tBg.tf, string.Empty, 0f, 192f, this.tBg.Depth + 1, 25, UIWidget.Pivot.Center);
			// AddItem must run first, because AddRightInfo ends with CurItemInfo(0), which reads
			// mItemList and draws on tLoadBtn, created just before that call.
			this.AddItem();
			this.AddRightInfo();
		}

	

		public void AddRightInfo()
		{
			this.tRightBg = RgCreator.CreateTexture(this.mCaseBg.tf, "externalNGUI/Textures/airship_02", "airship_02", 217f, -25f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center, false);
            this.tLoadBtn = RgCreator.CreateSprite(this.tRightBg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 0f, 85f, this.tRightBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel = RgCreator.CreateText(this.tLoadBtn.tf, "装载", 0f, 0f, this.tLoadBtn.Depth + 1, 25, UIWidget.Pivot.Center);
			rgLabel.SpacingX = 10;
			this.tLoadBtn.GetEventLis(true, false, true).onClick += delegate(GameObject go)
			{
				Debug.Log("装载!!!");
				if (this.mItemList.Count == 0)
				{
					return;
				}
				// Only a slot in Request state can be loaded. When its held count has reached the
				// maximum, the e5 request goes out at once with the slot's isEnough as the last
				// argument. Otherwise a confirm dialog shows the gem cost of the missing items and
				// runs ConfirmBtn. Finished slots and slots in any other state only show a prompt.
				if (this.mItemList[this.mCurIndex].itemState == FBoxState.Request)
				{
					if (this.mItemList[this.mCurIndex].mHasNum >= this.mItemList[this.mCurIndex].mMaxNum)
					{
						RgNetwork.SendHttp(this.mRt, "action", string.Concat(new object[]
						{
							"&key=e5&a=",
							this.mItemList[this.mCurIndex].itemIndex,
							"&fid=",
							Dt.inst.dFhome.fid
						}), this.mItemList[this.mCurIndex].isEnough);
					}
					else
					{
						// Cost is the item's gold value times the missing count: gold 2, maximum
						// 10 and 6 held give 2 * 4 = 8 gems.
						this.mCurCostGem = this.mItemList[this.mCurIndex].itemData.gold * (this.mItemList[this.mCurIndex].mMaxNum - this.mItemList[this.mCurIndex].mHasNum);
						UWinTool.ConfirmWin(this.mAirshipCont, "是否花费" + this.mCurCostGem + "          补齐", new MDele.MCallback(this.ConfirmBtn), "icon_gem", 45f, 5f, false, true);
					}
				}
				else if (this.mItemList[this.mCurIndex].itemState == FBoxState.FriendFinish || this.mItemList[this.mCurIndex].itemState == FBoxState.SelfFinish)
				{
					UWinTool.ShowTextPrompt(this.mAirshipCont, "该栏位已填满", 10, 0f);
				}
				else
				{
					UWinTool.ShowTextPrompt(this.mAirshipCont, "该栏位未发起请求", 10, 0f);
				}
			};
			// With no shipping data no countdown starts and mTime keeps its empty text; otherwise
			// UpdateCall and FinishedCall are handed to the countdown as its callbacks.
			if (Dt.inst.dFShipping != null)
			{
				this.mCurTimeCount = Dt.inst.dFShipping.time;
				this.mCDTimeTask = UtilUI.NewCountDown(this.mTime, this.mCurTimeCount, new MDele.MCallback(this.FinishedCall), new MDele.MCallback(this.UpdateCall), string.Empty);
			}
			this.CurItemInfo(0);
		}

		public void UpdateCall()
		{
			// Frame time is subtracted only while the count is positive, so the count stops after
			// the first step that takes it to zero or just below.
			if (this.mCurTimeCount > 0f)
			{
				this.mCurTimeCount -= Time.deltaTime;
			}
		}

		public void FinishedCall()
		{
			this.mCDTimeTask = null;
		}

		private void AddItem()
		{
			// A missing or empty slot list leaves mItemList empty. CurItemInfo then returns early,
			// and the load button then does nothing.
			if (Dt.inst.dFShipping == null || Dt.inst.dFShipping.fs == null || Dt.inst.dFShipping.fs.Count == 0)
			{
				return;
			}
			// Slots are added in the server's order, so a slot's position in mItemList equals its
			// index in dFShipping.fs; UpdateCurBoxInfo relies on this when it reads fs[mCurIndex].
			for (int i = 0; i < Dt.inst.dFShipping.fs.Count; i++)
			{
				UWinFriendAirship.TransportItem transportItem = new UWinFriendAirship.TransportItem();
				this.mItemList.Add(transportItem);
				transportItem.itemIndex = Dt.inst.dFShipping.fs[i].nu;
				transportItem.mHasNum = Dt.inst.dFShipping.fs[i].inum;
				transportItem.mMaxNum = Dt.inst.dFShipping.fs[i].anum;
				// isEnough is 1 when the slot already holds at least its maximum and 0 otherwise;
				// the load button sends it as the last argument of the e5 request.
				if (transportItem.mHasNum >= transportItem.mMaxNum)
				{
					transportItem.isEnough = 1;
				}
				else
				{
					transportItem.isEnough = 0;
				}
				transportItem.rewardCoin = Dt.inst.dFShipping.fs[i].isilver;
				transportItem.rewardExp = Dt.inst.dFShipping.fs[i].iexp;
				// Slots go three to a row, 145 apart across and 140 apart down, so slot 4 is at
				// (5, -50). Every row from the third on is put at y -173 instead, so slot 7 sits
				// at (5, -173) and not at (5, -190).
				transportItem.itemCont = RgCreator.CreateContainer(this.tBg.tf, "itemCont", (float)(-140 + i % 3 * 145), (float)(90 - i / 3 * 140), 5);
				if (i / 3 >= 2)
				{
					transportItem.itemCont.Y = -173f;
				}
				transportItem.itemBox = RgCreator.CreateSprite(transportItem.itemCont, "internalNGUI/Atlas/Base4/Base4", "xz2", 0f, 0f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
				transportItem.itemTop = RgCreator.CreateSprite(transportItem.itemBox.tf, "internalNGUI/Atlas/Base4/Base4", "airship_04", 0f, 40f, transportItem.itemBox.Depth + 1, UIWidget.Pivot.Center);
				transportItem.itemTop.active = false;
				transportItem.itemBg = RgCreator.CreateSprite(transportItem.itemBox.tf, "internalNGUI/Atlas/Base4/Base4", "airship_02", -11f, -7f, transportItem.itemBox.Depth + 2, UIWidget.Pivot.Center);
				transportItem.itemData = TableMgr.inst.GetItemData(Dt.inst.dFShipping.fs[i].iid);
				transportItem.itemIcon = RgCreator.CreateSprite(transportItem.itemBg.tf, "externalNGUI/Atlas/Item/Item" + transportItem.itemData.iconteam, transportItem.itemData.icon, 0f, 0f, transportItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
				transportItem.itemIcon.SetScale(0.4f);
				transportItem.itemIcon.RY = -30f;
				transportItem.itemIcon.RZ = -10f;
				transportItem.itemAwarn = RgCreator.CreateSprite(transportItem.itemBox.tf, "internalNGUI/Atlas/Base4/Base4", "airship_05", -7f, 30f, transportItem.itemBox.Depth + 1, UIWidget.Pivot.Center);
				transportItem.itemAwarn.active = false;
				// itype 1 marks a slot the player filled: the background is removed and the top
				// sprite is shown. itype 2 marks an open request and shows the warning sprite.
				// itype 3 marks a slot a friend filled, and the friend's head from fimg replaces
				// the item icon. Any other value leaves itemState at its default.
				if (Dt.inst.dFShipping.fs[i].itype == 1)
				{
					transportItem.itemBg = UtilG.Destory<RgSprite>(transportItem.itemBg);
					transportItem.itemTop.active = true;
					transportItem.itemState = FBoxState.SelfFinish;
				}
				else if (Dt.inst.dFShipping.fs[i].itype == 2)
				{
					transportItem.itemState = FBoxState.Request;
					transportItem.itemAwarn.active = true;
				}
				else if (Dt.inst.dFShipping.fs[i].itype == 3)
				{
					transportItem.itemIcon = UtilG.Destory<RgSprite>(transportItem.itemIcon);
					RgSprite rgSprite = RgCreator.CreateSprite(transportItem.itemBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dFShipping.fs[i].fimg + string.Empty, 0f, 0f, transportItem.itemBg.Depth + 1, UIWidget.Pivot.Center);
					rgSprite.SetScale(0.5f);
					rgSprite.RY = -30f;
					rgSprite.RZ = -10f;
					transportItem.itemTop.active = true;
					transportItem.itemState = FBoxState.FriendFinish;
				}
				transportItem.itemClick = transportItem.itemBox.GetEventLis(true, false, true);
				// The listener carries itemIndex minus one, which OnClickItem uses as a position
				// in mItemList; this matches when the slots' nu values run 1, 2, 3 in list order.
				transportItem.itemClick.parameter = transportItem.itemIndex - 1;
				transportItem.itemClick.onClick += new UIEventListener.VoidDelegate(this.OnClickItem);
			}
		}

		/// <summary>
		/// With no slots it returns at once. Otherwise the previous icon is destroyed and a new one
		/// shows the item with its held and maximum counts. Clicking the icon opens the item's
		/// info, using the idx captured here.
		/// </summary>
		private void CurItemInfo(int idx)
		{
			if (this.mItemList.Count == 0)
			{
				return;
			}
			if (this.mCurItem != null)
			{
				this.mCurItem = UtilG.Destory<RgSprite>(this.mCurItem);
			}
			this.mCurItem = RgCreator.CreateSprite(this.tRightBg.tf, "externalNGUI/Atlas/Item/Item" + this.mItemList[idx].itemData.iconteam, this.mItemList[idx].itemData.icon, 0f, 170f, this.tRightBg.Depth + 1, UIWidget.Pivot.Center);
			this.mCurItem.GetEventLis(false, false, true).onClick += delegate(GameObject go)
			{
				UWinTool.CreatItemInfo(this.mAirshipCont, this.mItemList[idx].itemData.name, this.mItemList[idx].itemData.drop, true, 0f);
			};
			RgLabel rgLabel = RgCreator.CreateText(this.mCurItem.tf, this.mItemList[idx].mHasNum + string.Empty, -120f, 50f, this.mCurItem.Depth + 1, 24, UIWidget.Pivot.Left);
			rgLabel.SetColor(972958463u);
			rgLabel.SetOutline(153290495u, 1f, 1f);
			// The "/max" label starts 2 units past the right edge of the held-count label, so the
			// two read as one figure such as 6/10.
			RgLabel rgLabel2 = RgCreator.CreateText(rgLabel.tf, "/" + this.mItemList[idx].mMaxNum, rgLabel.Width + 2f, 0f, rgLabel.Depth + 1, 24, UIWidget.Pivot.Left);
			rgLabel2.SetOutline(1160123135u, 1f, 1f);
			// Request slots, and slots whose state is still the enum's default, get a white load
			// button and freshly built reward sprites; the three old sprites are destroyed first
			// so repeated clicks don't pile them up. Any other slot loses the new icon and gets a
			// gray button.
			if (this.mItemList[idx].itemState == FBoxState.Request || this.mItemList[idx].itemState == default(FBoxState))
			{
				this.tLoadBtn.SetColor(Color.white);
				this.mRewardCoin = UtilG.Destory<RgSprite>(this.mRewardCoin);
				this.mRewardExp = UtilG.Destory<RgSprite>(this.mRewardExp);
				this.mRewardIntegral = UtilG.Destory<RgSprite>(this.mRewardIntegral);
				this.mRewardCoin = RgCreator.CreateSprite(this.tRightBg.tf, "internalNGUI/Atlas/Base/Base", "gold", -60f, 16f, this.tRightBg.Depth + 1, UIWidget.Pivot.Center);
				this.mRewardCoin.SetScale(0.7f);
				RgLabel rgLabel3 = RgCreator.CreateText(this.mRewardCoin.tf, this.mItemList[idx].rewardCoin + string.Empty, -35f, 0f, this.mRewardCoin.Depth + 1, 25, UIWidget.Pivot.Right);
				rgLabel3.SetColor(1446130431u);
				this.mRewardExp = RgCreator.CreateSprite(this.tRightBg.tf, "internalNGUI/Atlas/Base/Base", "EXP", 25f, 16f, this.tRightBg.Depth + 1, UIWidget.Pivot.Center);
				this.mRewardExp.SetScale(0.7f);
				RgLabel rgLabel4 = RgCreator.CreateText(this.mRewardExp.tf, this.mItemList[idx].rewardExp + string.Empty, -35f, 0f, this.mRewardExp.Depth + 1, 25, UIWidget.Pivot.Right);
				rgLabel4.SetColor(1446130431u);
				this.mRewardIntegral = RgCreator.CreateSprite(this.tRightBg.tf, "internalNGUI/Atlas/Base4/Base4", "airship_09", 110f, 16f, this.tRightBg.Depth + 1, UIWidget.Pivot.Center);
				this.mRewardIntegral.SetScale(0.7f);
				RgLabel rgLabel5 = RgCreator.CreateText(this.mRewardIntegral.tf, this.mItemList[idx].rewardExp + string.Empty, -30f, 0f, this.mRewardIntegral.Depth + 1, 25, UIWidget.Pivot.Right);
				rgLabel5.SetColor(1446130431u);
			}
			else
			{
				if (this.mCurItem != null)
				{
					this.mCurItem = UtilG.Destory<RgSprite>(this.mCurItem);
				}
				this.tLoadBtn.SetColor(Color.gray);
			}
		}

		private void OnClickItem(GameObject go)
		{
			this.mCurIndex = (int)RgView.GetListener(go).parameter;
			Debug.Log("点击第" + this.mCurIndex + "个商品");
			this.CurItemInfo(this.mCurIndex);
		}

		/// <summary>
		/// With isEnough true, the current slot becomes FriendFinish: the head image from
		/// fs[mCurIndex].fimg replaces its item icon, the top sprite is shown and the warning is
		/// hidden. With false, it reopens the same gem confirm dialog as the load button.
		/// </summary>
		public void UpdateCurBoxInfo(bool isEnough)
		{
			if (isEnough)
			{
				this.mItemList[this.mCurIndex].itemIcon = UtilG.Destory<RgSprite>(this.mItemList[this.mCurIndex].itemIcon);
				this.mItemList[this.mCurIndex].itemTop.active = true;
				this.mItemList[this.mCurIndex].itemState = FBoxState.FriendFinish;
				RgSprite rgSprite = RgCreator.CreateSprite(this.mItemList[this.mCurIndex].itemBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dFShipping.fs[this.mCurIndex].fimg + string.Empty, 0f, 0f, this.mItemList[this.mCurIndex].itemBg.Depth + 1, UIWidget.Pivot.Center);
				rgSprite.SetScale(0.5f);
				rgSprite.RY = -30f;
				rgSprite.RZ = -10f;
				if (this.mItemList[this.mCurIndex].itemAwarn.active)
				{
					this.mItemList[this.mCurIndex].itemAwarn.active = false;
				}
			}
			else
			{
				this.mCurCostGem = this.mItemList[this.mCurIndex].itemData.gold * (this.mItemList[this.mCurIndex].mMaxNum - this.mItemList[this.mCurIndex].mHasNum);
				UWinTool.ConfirmWin(this.mAirshipCont, "是否花费" + this.mCurCostGem + "          补齐", new MDele.MCallback(this.ConfirmBtn), "icon_gem", 45f, 5f, false, true);
			}
		}

		private void ConfirmBtn()
		{
			Debug.Log("花费水晶补齐");
			// The gem balance is checked against the cost worked out just before the dialog
			// opened. When the balance covers it, isEnough is set to 1 before the e5 request is
			// sent; otherwise only a prompt appears.
			if (Dt.inst.dCub.g >= this.mCurCostGem)
			{
				this.mItemList[this.mCurIndex].isEnough = 1;
				RgNetwork.SendHttp(this.mRt, "action", string.Concat(new object[]
				{
					"&key=e5&a=",
					this.mItemList[this.mCurIndex].itemIndex,
					"&fid=",
					Dt.inst.dFhome.fid
				}), 1);
			}
			else
			{
				UWinTool.ShowTextPrompt(this.mAirshipCont, "钻石不足", 10, 0f);
			}
		}

		private void ClickClose(GameObject go)
		{
			this.mAirshipCont = UtilG.Destory<RgContainer>(this.mAirshipCont);
			this.mRt.RemoveWinAirship();
		}

		/// <summary>
		/// One entry per shipping slot, in dFShipping.fs order; filled only by AddItem.
		/// </summary>
		public List<UWinFriendAirship.TransportItem> mItemList = new List<UWinFriendAirship.TransportItem>();

		public UMain mRt;

		public RgContainer mAirshipCont;

		public RgTexture mCaseBg;

		public RgSprite mCurItem;

		/// <summary>
		/// Position in mItemList of the selected slot; it starts at 0, which matches the details
		/// AddRightInfo shows first.
		/// </summary>
		public int mCurIndex;

		public RgTexture tBg;

		public RgTexture tRightBg;

		public RgLabel mTime;

		public float mCurTimeCount;

		private ITask mCDTimeTask;

		public int mRequestTime;

		public RgSprite mRewardCoin;

		public RgSprite mRewardExp;

		public RgSprite mRewardIntegral;

		private RgSprite tLoadBtn;

		/// <summary>
		/// Gem cost last shown in a confirm dialog; ConfirmBtn checks the balance against it.
		/// </summary>
		public int mCurCostGem;

		/// <summary>
		/// UI parts and counts for one slot; itemIndex is the server's slot number, sent as a in e5
		/// requests.
		/// </summary>
		public class TransportItem
		{
			public RgContainer itemCont;

			public RgSprite itemBox;

			public RgSprite itemBg;

			public RgSprite itemIcon;

			public CONFIG_ITEM itemData;

			public RgSprite itemAwarn;

			public int rewardCoin;

			public int rewardExp;

			public int itemIndex;

			public int mHasNum;

			public int mMaxNum;

			public UIEventListener itemClick;

			public FBoxState itemState;

			public int isEnough;

			public RgSprite itemTop;
		}
	}
}
