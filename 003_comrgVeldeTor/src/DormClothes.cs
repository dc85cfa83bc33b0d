/*
 * Builds and runs the dormitory costume panel. A right-hand sheet shows the selected costume's
 * stats, the fragments needed for its next advance, and the battle and advance buttons; a left
 * container holds a sliding strip of cards for one costume group. The constructor groups the
 * records in Dt.inst.dDormClothes.ts by their config acter value, finds the costume currently worn
 * and renders it through UpdateItem, which ends in UpdateClothesInfo. Clicks on groups and cards
 * slide the right container out to x 460, rebuild its buttons, and refresh and slide it back from
 * the tween's finish callback. mClothesIndex, mCardIndex, mCurCloth and mSelectClothesData are
 * shared by every handler and must keep pointing into mClothItemList.
 */
namespace com.rg.VeldeTor
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using System.Linq;
	using obdelin;

	/// <summary>
	/// 服装窗口类
	/// </summary>
	public class DormClothes
	{
		/// <summary>
		/// 主容器
		/// </summary>
		public RgContainer mClothesBtnCont;
		/// <summary>
		/// Left container. It tweens in from x -230 and goes back there in SetTween, and it is the
		/// parent of the card strip mCardBg.
		/// </summary>
		public RgContainer mClothesLeftCont;
		/// <summary>
		/// Right container. It starts at x 440 and tweens to 0. Every panel refresh pushes it to x
		/// 460, rebuilds its buttons and brings it back to 0.
		/// </summary>
		public RgContainer mClothesRightCont;
		/// <summary>
		/// Compose-window overlay at panel depth 25. It is destroyed by its own close button and by
		/// UpdateAdvanceBtn.
		/// </summary>
		public RgContainer mBlentWinCont;
		/// <summary>
		/// Nearly transparent cover at panel depth 10 that exists while the advance effect plays.
		/// RemveMaskCont and NewClothes destroy it when it is present.
		/// </summary>
		public RgContainer mMaskCont;
		public ITask mAddListTask;
		/// <summary>
		/// Handed unchanged to UWinTool.CreatDefaultNpc when NewClothes recreates the NPC.
		/// </summary>
		public ITask[] mEyeTask;

		/// <summary>
		/// 服装ID
		/// </summary>
		public int mClothesID;
		/// <summary>
		/// Index into mClothItemList of the group being shown. mCardIndex indexes that group's
		/// mCardList, and the two together name the card that UpdateNpcClothes and OnClickAdvance
		/// act on.
		/// </summary>
		public int mClothesIndex;
		public int mCardIndex;
		public int mIndex;
		/// <summary>
		/// The six star sprites created in the constructor. UpdateClothesInfo turns on the first s
		/// of them for the displayed record.
		/// </summary>
		private List<RgSprite> mStarList = new List<RgSprite>();
		private List<RgSprite> mItemList = new List<RgSprite>();
		/// <summary>
		/// Kept parallel to mItemList: index i in both lists is the same fragment slot, so
		/// UpdateItem always adds to and clears them together.
		/// </summary>
		private List<RgSprite> mItemBgList = new List<RgSprite>();

		/// <summary>
		/// The four arrows between current and next values, in the order fight, hp, speed, skill.
		/// They are destroyed and the list is cleared once a record with s of 6 or more is shown,
		/// so later refreshes loop over nothing.
		/// </summary>
		private List<RgSprite> mAdvanceArrowList = new List<RgSprite>();

		/// <summary>
		/// 可以进阶节点数
		/// </summary>
		private int mCanAdvance;

		/// <summary>
		/// Slot index of the fragment clicked last. UpdateAdvanceBtn uses it to restore that slot's
		/// alpha, so it must still be a valid slot index when that method runs.
		/// </summary>
		public int mItemIndex;

		public bool mCanChangeCloth = true;
		public Dictionary<int, int> mAllCardDic = new Dictionary<int, int>();
		public List<int> mAllCardList = new List<int>();
		/// <summary>
		/// One entry per distinct acter value. Each entry lists every record that shares that
		/// acter.
		/// </summary>
		public List<ClothItem> mClothItemList = new List<ClothItem>();

		/// <summary>
		/// 相关控件
		/// </summary>
		private RgLabel mFightValue;
		private RgLabel mHPValue;
		private RgLabel mSpeedValue;
		private RgLabel mNextFightValue;
		private RgLabel mNextHPValue;
		private RgLabel mNextSpeedValue;
		private RgLabel mSkillName;
		private RgLabel mNextSkillName;
		private RgLabel mStaffName;
		private RgSprite mStaffIconName;
		private RgSprite mBackBtn;
		private RgTexture mBg2;
		/// <summary>
		/// Recreated over and over by the click handlers. Its label, held in tAdvanceTxt, reads
		/// either "进阶" or "换装", and ShowClothesCard reads that text to tell which mode the panel is
		/// in.
		/// </summary>
		private RgSprite tAdvanceBtn;
		private RgSprite tBattleBtn;
		/// <summary>
		/// Created by RightUE when a card other than the current costume is selected. It is removed
		/// whenever the panel returns to advance mode.
		/// </summary>
		private RgSprite tCancelBtn;
		/// <summary>
		/// Shown beside the advance button, which then moves to x -75, while the strip of the
		/// current costume's group is open. Clicking it retracts the strip and centres the advance
		/// button again.
		/// </summary>
		private RgSprite tCancelAdvanceBtn;
		private RgLabel tAdvanceTxt;
		private RgLabel tBattleTxt;
		private RgSprite tDescBg;
		/// <summary>
		/// Highlight frames for the open strip, one per card and in card order. OnClickCard turns
		/// on only the frame at mCardIndex.
		/// </summary>
		public List<RgSprite> mSelectSignList = new List<RgSprite>();
		/// <summary>
		/// Hidden while a card strip is open. ShadeCard and NewClothes show it again.
		/// </summary>
		private RgSprite mSeeCardBtn;
		private RgSprite mCurClothBadge;


		/// <summary>
		/// The costume in use. mSelectClothesData below is the costume whose stats are displayed;
		/// the two are equal after construction, and the cancel handlers reset the selection back
		/// to mClothesData.
		/// </summary>
		private CONFIG_CLOTHES mClothesData;
		private CONFIG_CLOTHES mSelectClothesData;

		public TalkGroup lessonTalk;

		/// <summary>
		/// Set to 3 in NewClothes. mAdvanceTime is set to 3 in UpdateAdvancInfo, and NewClothes
		/// plays its happy voice only while mAdvanceTime is zero or below.
		/// </summary>
		public float mChangeClothTime;

		public float mAdvanceTime;
		public bool mIsChangeCloth;

		/// <summary>
		/// Expression coroutine started by UpdateAdvancInfo. While it is non-null no second one is
		/// started, and RemveMaskCont stops it and clears it.
		/// </summary>
		public ITask mAdvanceTask;

		/// <summary>
		/// 服装背景图
		/// </summary>
		public RgSprite mCardBg;
		/// <summary>
		/// Card count of the strip when it was built. ShadeCard and OnClickClothes reuse it for the
		/// off-screen x: three cards give -740 - 160*2 = -1060. A non-null mCardBg means a strip is
		/// open, which also disables the back button.
		/// </summary>
		public int mPreCardNum;
		/// <summary>
		/// 当前选中的等级信息
		/// </summary>
		public RDDormClothes.Ts mCurCloth;
		/// <summary>
		/// Created only when a record with s of 6 or more is shown, and destroyed when a record
		/// below 6 is shown.
		/// </summary>
		public RgLabel mMostLevelMsg;

		/// <summary>
		/// Set by ConfirmAdvance and cleared in RemveMaskCont. While it is true, OnClickAdvance
		/// returns at once.
		/// </summary>
		private bool mIsAdvance;

		/// <summary>
		/// Last group index handled by OnClickClothes, so a repeated click on the same single-card
		/// group does nothing. OnClickCard sets it to -1 and the change-cancel handler sets it to
		/// 0, so the next group click is processed.
		/// </summary>
		private int selectIdx;

		/// <summary>
		/// 服装窗口
		/// </summary>
		public DormClothes()
		{
			// The whole panel is built as soon as the object is constructed.
			UClothesWin();
		}

		/// <summary>
		/// Returns before creating anything when the record list is null, leaving every widget
		/// field null. Order matters here: mBg2, the stat labels and tAdvanceBtn must exist before
		/// the locate loop calls UpdateItem, because UpdateItem colours tAdvanceBtn and writes
		/// those labels.
		/// </summary>
		public void UClothesWin()
		{
			if (Dt.inst.dDormClothes.ts == null) return;

			mClothesID = UMain.mr.uWinDormitory.currentClothesID;
			mClothesData = UMain.mr.uWinDormitory.GetClothesData(mClothesID);
			mSelectClothesData = mClothesData;

			// The dormitory room menu is removed while this panel is open. QuitDormClothes
			// rebuilds it through AddRoomMenu when the menu is null.
			UMain.mr.uWinDormitory.mRoomBtnCont = UtilG.Destory(UMain.mr.uWinDormitory.mRoomBtnCont);

			// UtilG.Destory returns the value that is stored back into the field, so any previous
			// panel root is dropped before a new one is created.
			mClothesBtnCont = UtilG.Destory(mClothesBtnCont);
			mClothesBtnCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mClothesBtnCont");
			// The right sheet starts 440 units to the right at depth 5000, and the tween below
			// moves it to x 0 over 0.5 s.
			mClothesRightCont = RgCreator.CreateContainer(mClothesBtnCont, "mGiftRightCont", 440f, 0f, 5000);
			mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);

			RgSprite serviceBg = RgCreator.CreateSprite(mClothesRightCont, "internalNGUI/Atlas/Base4/Base4", "dorm_28", 320f, 0f, 1);
			serviceBg.SetStyle(UIBasicSprite.Type.Sliced);
			serviceBg.SetWH(390, 530);

			mBg2 = RgCreator.CreateTexture(serviceBg.tf, "externalNGUI/Textures/dorm_26", "dorm_26", 0, 30, serviceBg.Depth + 1);
			mCurClothBadge = UMain.mr.uWinDormitory.GetClothBadge(mBg2.tf, mClothesData.id, -145, 217, mBg2.Depth + 1);
			// Six star slots at x = -87.5 + 35i, which gives -87.5, -52.5, -17.5, 17.5, 52.5 and
			// 87.5, centred on 0. Each slot holds a hidden star.
			for (int i = 0; i < 6; i++)
			{
				var starBagIcon = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", -87.5f + i * 35, 186f, mBg2.Depth + 1);
				RgSprite starIcon = RgCreator.CreateSprite(starBagIcon.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0, 0, starBagIcon.Depth + 1);
				starIcon.active = false;
				mStarList.Add(starIcon);
			}

			var nameBg = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_39", 0f, 12f, mBg2.Depth + 1);
			nameBg.SetScale(new Vector3(0.77f, 1, 1));
			// Created from the constructor's costume id. UpdateClothesInfo replaces it with one
			// for the displayed record's i.
			mStaffIconName = BattleMgr.inst.CreateProSprite(mBg2.tf, mClothesID, -138f, 115f, mBg2.Depth + 1);
			mStaffName = RgCreator.CreateText(mBg2.tf, string.Empty, 0, 114f, mBg2.Depth + 1, 25);
			mStaffName.SetColor(0xEF6692FF);

			RgLabel fight = RgCreator.CreateText(mBg2.tf, "战斗力:", -123, 30, mBg2.Depth + 1); ;
			// Each stat row pairs a current-value label, an arrow sprite and a next-value label,
			// all children of the row caption so they move with it.
			mFightValue = RgCreator.CreateText(fight.tf, string.Empty, 62, 0, fight.Depth + 1);
			fight.SetColor(0xCC626EFF);
			mFightValue.SetColor(0xCC626EFF);
			var atkNext = RgCreator.CreateSprite(fight.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_08", 100, 0, fight.Depth + 1);
			mNextFightValue = RgCreator.CreateText(fight.tf, string.Empty, 136, 0, fight.Depth + 1);
			mNextFightValue.SetColor(0xCC626EFF);

			RgLabel hp = RgCreator.CreateText(mBg2.tf, "血量:", 30, 60, mBg2.Depth + 1); ;
			mHPValue = RgCreator.CreateText(hp.tf, string.Empty, 50, 0, hp.Depth + 1);
			hp.SetColor(0x429FEFFF);
			mHPValue.SetColor(0x429FEFFF);
			var hpNext = RgCreator.CreateSprite(hp.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_08", 80, 0, hp.Depth + 1);
			mNextHPValue = RgCreator.CreateText(hp.tf, string.Empty, 110, 0, hp.Depth + 1);
			mNextHPValue.SetColor(0x429FEFFF);

			RgLabel speed = RgCreator.CreateText(mBg2.tf, "速度:", -133, 60, mBg2.Depth + 1); ;
			mSpeedValue = RgCreator.CreateText(speed.tf, string.Empty, 50, 0, speed.Depth + 1);
			speed.SetColor(0x679D21FF);
			mSpeedValue.SetColor(0x679D21FF);
			var speedNext = RgCreator.CreateSprite(speed.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_08", 80, 0, speed.Depth + 1);
			mNextSpeedValue = RgCreator.CreateText(speed.tf, string.Empty, 110, 0, speed.Depth + 1);
			mNextSpeedValue.SetColor(0x679D21FF);

			RgLabel skill = RgCreator.CreateText(mBg2.tf, "技能:", -130, -8, mBg2.Depth + 1, 23); ;
			mSkillName = RgCreator.CreateText(skill.tf, string.Empty, 90, 0, skill.Depth + 1);
			skill.SetColor(0x9C6254FF);
			mSkillName.SetColor(0x9C6254FF);
			var skilltNext = RgCreator.CreateSprite(skill.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_08", 160, 0, speed.Depth + 1);
			mNextSkillName = RgCreator.CreateText(skill.tf, string.Empty, 230, 0, skill.Depth + 1);
			mNextSkillName.SetColor(0x9C6254FF);
			// The arrows are stored so UpdateClothesInfo can remove all four together when the
			// displayed record reaches the top value.
			mAdvanceArrowList.Add(atkNext);
			mAdvanceArrowList.Add(hpNext);
			mAdvanceArrowList.Add(speedNext);
			mAdvanceArrowList.Add(skilltNext);

			RgLabel fetter = RgCreator.CreateText(mBg2.tf, "羁绊:", -130, -38, mBg2.Depth + 1, 23); ;
			fetter.SetColor(0x9C6254FF);
			// The fetter text of the current magic girl is split on commas. Field 0 is parsed as
			// the id passed to GetMagicGirlData, and field 1 gets a percent sign: "12,30" gives id
			// 12 and "30%". Fewer than two fields, or a non-numeric first field, throws here.
			string[] fetterName = UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].magicGirlFetter.Split(',');
			CONFIG_MAGICGIRL mgData = UMain.mr.uWinDormitory.GetMagicGirlData(int.Parse(fetterName[0]));
			string _feeltValue = fetterName[1] + "%";
			RgLabel describe = RgCreator.CreateText(fetter.tf, MultiLanguage.inst.Format("1097", new string[2] { mgData.name, _feeltValue }), 40, -11, fetter.Depth + 1, 20, UIWidget.Pivot.Left);
			describe.SetMaxWidth(260);
			describe.SetColor(0x9C6254FF);

			//进阶、取消进阶按钮
			tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 85f, -255f, mBg2.Depth + 1);
			tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
			// The advance button starts at x 85 and the battle button at x -85, side by side.
			tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

			//出战按钮
			tBattleBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", -85f, -255f, mBg2.Depth + 1);
			tBattleTxt = RgCreator.CreateText(tBattleBtn.tf, "出战", 0, 0, tBattleBtn.Depth + 1, 25);
			tBattleBtn.GetEventLis(true).onClick += OnClickChangeCloth;

			//当前如果出战，改变按钮状态
			if (mClothesID == UMain.mr.uWinDormitory.currentBattleID)
			{
				tBattleBtn.SetColor(Color.gray);
				tBattleTxt.Text = "已参战";
			}

			//背包容器
			mClothesLeftCont = RgCreator.CreateContainer(mClothesBtnCont, "mClothesLeftCont", -230f, 0f, 5000);
			mClothesLeftCont.SetTweenTowardPos(0f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			// Maps config id to acter. A record is skipped when its acter already appears as a
			// value, so only the first record of each acter becomes a group head. Acters A, B, A
			// give two groups, A and B. ContainsValue scans the whole dictionary for each record.
			Dictionary<int, string> prefix = new Dictionary<int, string>();
			mClothItemList.Clear();

			foreach (var cloth in Dt.inst.dDormClothes.ts)
			{
				ClothItem clothItem = new ClothItem();
				clothItem.clothesData = UMain.mr.uWinDormitory.GetClothesData(cloth.i);
				//每种职业的卡片只显示一张
				if (prefix.ContainsValue(clothItem.clothesData.acter)) continue;
				mClothItemList.Add(clothItem);
				prefix.Add(clothItem.clothesData.id, clothItem.clothesData.acter);
			}

			// Second pass: each group's mCardList gets every record whose config acter matches, in
			// the order of ts, so the group head also appears in its own list.
			for (int i = 0; i < mClothItemList.Count; i++)
			{
				RgContainer clothesCont = RgCreator.CreateContainer(mClothesLeftCont, "tCont", -430, 180 - i * 80);

				for (int j = 0; j < Dt.inst.dDormClothes.ts.Count; j++)
				{
					obdelin.CONFIG_CLOTHES csClothesData = TableMgr.inst.GetClothesData(Dt.inst.dDormClothes.ts[j].i);
					if (mClothItemList[i].clothesData.acter == csClothesData.acter)
					{
						mClothItemList[i].mCardList.Add(Dt.inst.dDormClothes.ts[j]);
					}
				}
			}

			//定位当前服装
			for (int i = 0; i < mClothItemList.Count; i++)
			{
				for (int j = 0; j < mClothItemList[i].mCardList.Count; j++)
				{
					if (mClothesID == mClothItemList[i].mCardList[j].i)
					{
						mCardIndex = j;
						mClothesIndex = i;
						mCurCloth = mClothItemList[mClothesIndex].mCardList[mCardIndex];
						UpdateItem(mCurCloth);
						break;
					}
				}
			}

			mBackBtn = RgCreator.CreateSprite(mClothesBtnCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470, -270, 3);
			// The back button works only when no card strip is open. It slides both halves out and
			// quits once the right tween has finished.
			mBackBtn.GetEventLis(true, true).onClick += delegate
			{
				if (mCardBg == null)
				{
					SetTween(false, () => QuitDormClothes());
				}
			};

			//查看卡牌按钮
			mSeeCardBtn = RgCreator.CreateSprite(mClothesBtnCont, "internalNGUI/Atlas/Base2/Base2", "atkn_btn1", 0, -260, 3);
			RgSprite mBagIcon = RgCreator.CreateSprite(mSeeCardBtn.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_69", -60, 0, mSeeCardBtn.Depth + 1);
			RgLabel cardLabel = RgCreator.CreateText(mSeeCardBtn.tf, "查看卡牌", 25, 0, mSeeCardBtn.Depth + 1, 25);
			cardLabel.SetOutline(0x4D4D4DFF, 1, 1);

          
			// Each click builds a new overlay at panel depth 20 showing the texture named by
			// mClothesData.cloth at 1.2 scale. Clicking the overlay destroys it.
			mSeeCardBtn.GetEventLis(true, true).onClick +=delegate 
			{
				Debug.Log("查看卡牌");
				RgContainer tCardCont = RgCreator.CreateContainer(mClothesBtnCont, "tCard");
				tCardCont.SetPanel().depth=20;
				UtilUI.CreateCoverLayer(tCardCont, 255, 0.5f);
				string allCardName=mClothesData.cloth;				
				RgTexture allCard = RgCreator.CreateTexture(tCardCont, "externalNGUI/Textures/Clothes/"+allCardName, allCardName, 0f, 0f, 3, UIWidget.Pivot.Center,false);
				allCard.SetScale(1.2f);
				tCardCont.GetEventLis(false).onClick += delegate
				{
					tCardCont = UtilG.Destory(tCardCont);
				};
			} ;
		}

		/// <summary>
		/// Marks the battle button as already in battle. The click handler is left attached.
		/// </summary>
		public void UpdateState()
		{
			tBattleBtn.SetColor(Color.gray);
			tBattleTxt.Text = "已参战";
		}

		/// <summary>
		/// Builds the card strip for group mClothesIndex off-screen and slides it to x -570. With n
		/// cards the start x is -740 - 160(n-1) and the width is 120n, so three cards start at
		/// -1060 with width 360 and the cards sit at 60, 180 and 300 from the left pivot.
		/// </summary>
		private void ShowClothesCard()
		{
			// -1 until a card matching mClothesData is found, or until the fallback below picks
			// card 0.
			mCardIndex = -1;
			mPreCardNum = mClothItemList[mClothesIndex].mCardList.Count;
			mCardBg = RgCreator.CreateSprite(mClothesLeftCont, "internalNGUI/Atlas/Base4/Base4", "dorm_71", -740 - 160 * (mPreCardNum - 1), -245f, 3,UIWidget.Pivot.Left);
			mCardBg.SetStyle(UIBasicSprite.Type.Sliced);
			int _width = 120 + 120 * (mPreCardNum - 1);
			mCardBg.SetWH(_width, 133f);
			mSelectSignList.Clear();

			// z counts cards that are not the costume in use. If it equals the card count, nothing
			// matched and the first card is highlighted and selected.
			int z = 0;
			for (int i = 0; i < mClothItemList[mClothesIndex].mCardList.Count; i++)
			{
				CardItem cardItem = new CardItem();

				RgSprite mMaskBg = RgCreator.CreateSprite(mCardBg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_16", 60 + 120 * i, 0, mCardBg.Depth + 1);
				cardItem.clothesData = TableMgr.inst.GetClothesData(mClothItemList[mClothesIndex].mCardList[i].i);
				RgSprite clothesIcon = RgCreator.CreateSprite(mMaskBg.tf, "externalNGUI/Atlas/Head/Head" + cardItem.clothesData.iconteam, cardItem.clothesData.smallhead, 0, 0, mMaskBg.Depth + 1);
				clothesIcon.SetScale(0.8f);
				RgSprite cardBg = RgCreator.CreateSprite(clothesIcon.tf, "internalNGUI/Atlas/Base/Base", "choose_card08", 0f, 0f, clothesIcon.Depth + 1); ;
				cardBg.SetStyle(UIBasicSprite.Type.Sliced);
				cardBg.SetWH(138f, 138f);
				cardBg.active = false;
				RgSprite cardSign = RgCreator.CreateSprite(cardBg.tf, "internalNGUI/Atlas/Base4/Base4", "order_08", 50, 50, cardBg.Depth + 5);
				mSelectSignList.Add(cardBg);
				// The card of the costume in use is highlighted, and its config becomes
				// mSelectClothesData.
				if (mClothesData.id == cardItem.clothesData.id)
				{
					cardBg.active = true;
					mCardIndex = i;
					mSelectClothesData = TableMgr.inst.GetClothesData(mClothItemList[mClothesIndex].mCardList[mCardIndex].i);
				}
				else
				{
					z++;
				}
				//卡牌箭头
				RgSprite upgradeSign = UMain.mr.uWinDormitory.GetClothBadge(clothesIcon.tf, cardItem.clothesData.id, 20f, -52f, clothesIcon.Depth + 1, false, false);
				var clothListener = clothesIcon.GetEventLis();
				// The card's index travels in the listener parameter and OnClickCard reads it
				// back.
				clothListener.parameter = i;
				clothListener.onClick += OnClickCard;
			}

			//若没有当前的服装，高亮第一个卡片
			if (z == mClothItemList[mClothesIndex].mCardList.Count)
			{
				mSelectSignList[0].active = true;
				mCardIndex = 0;
				mSelectClothesData = TableMgr.inst.GetClothesData(mClothItemList[mClothesIndex].mCardList[mCardIndex].i);
			}

			// The end-cap x is Width/2 + 60n. Since Width is 120n, this equals the strip width:
			// for n = 3 it is 180 + 180 = 360, the right edge.
			RgSprite mMaskBg2 = RgCreator.CreateSprite(mCardBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_70", mCardBg.Width / 2f + 60 * mPreCardNum, 0.5f, mCardBg.Depth + 1,UIWidget.Pivot.Left);
			mCardBg.SetTweenTowardPos(-570, -245f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);

			// A "进阶" label means advance mode: the advance button moves to x -75 and a cancel
			// button is added if there is none. In change mode, any leftover cancel-advance button
			// is removed.
			if (tAdvanceTxt.Text == "进阶")
			{
				tAdvanceBtn.X = -75f;
				//取消进阶按钮
				if (tCancelAdvanceBtn == null)
				{
					tCancelAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 75f, -255f, mBg2.Depth + 1);
					RgLabel tcancelLabel = RgCreator.CreateText(tCancelAdvanceBtn.tf, "取消换装", 0, 0, tCancelAdvanceBtn.Depth + 1, 25);
					// Retracts the strip, removes this button and centres the advance button
					// again.
					tCancelAdvanceBtn.GetEventLis(true).onClick += delegate
					{
						ShadeCard();
						tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
						tAdvanceBtn.X = 0;
					};
				}
			}
			//取消换装
			else if (tCancelAdvanceBtn != null)
			{
				tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
			}
		}

		/// <summary>
		/// Created only once. The 0.01-alpha cover sits at panel depth 10 under the root container
		/// until something destroys it.
		/// </summary>
		private void CreateMaskForEffecr()
		{
			if (mMaskCont == null)
			{
				mMaskCont = RgCreator.CreateContainer(mClothesBtnCont, "mMaskCont");
				mMaskCont.SetPanel().depth = 10;
				UtilUI.CreateCoverLayer(mMaskCont, 255, 0.01f);
			}
		}

		/// <summary>
		/// 箭头条充满后可以进阶
		/// </summary>
		public void UpdateItem(RDDormClothes.Ts dormClothes)
		{
            //销毁之前的物品
			for (int i = 0; i < mItemList.Count; i++)
			{
				mItemList[i] = UtilG.Destory(mItemList[i]);
				mItemBgList[i] = UtilG.Destory(mItemBgList[i]);
			}
			mItemList.Clear();
			mItemBgList.Clear();
			// The collected-slot counter is reset here and recounted from the record's item field
			// below.
			mCanAdvance = 0;
			int _curLevel = dormClothes.s;
			//进阶编辑生成碎片
			if (_curLevel < 6)
			{
				CONFIG_CLOTHES clothesData = TableMgr.inst.GetClothesData(dormClothes.i);
				string _lvup = clothesData.lvups;
				// The lvups string for the current s is parsed as ';'-separated "itemId,count"
				// pairs. For example, "101,1;102,3" gives two slots, and only the second shows a
				// count label, "3".
				string _data = BattleMgr.inst.GetLvBattleData(_curLevel, _lvup);
				string[] itemList = _data.Split(';');
				// Comma-separated flags from the record, indexed by slot position. A value of 1 or
				// more marks that slot as collected, so the string needs at least as many fields
				// as there are slots.
				string[] itemSign = dormClothes.item.Split(',');
				for (int i = 0; i < itemList.Length; i++)
				{
					var _data2 = itemList[i].Split(',');
					int _itemID = int.Parse(_data2[0]);
					int itemNum = int.Parse(_data2[1]);

					//碎片背景
					RgContainer btnCont = RgCreator.CreateContainer(mBg2.tf, "itemCont", -60 * (itemList.Length - 1) + 120 * i, -145f);
					RgSprite itemBg = RgCreator.CreateSprite(btnCont, "internalNGUI/Atlas/Base/Base", "atk_head", 0f, -8f, mBg2.Depth + 1);
					//碎片icon
					CONFIG_ITEM itemData = TableMgr.inst.GetItemData(_itemID);
					RgSprite itemIcon = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 0, itemBg.Depth + 1);
					itemIcon.SetScale(0.8f);
					mItemBgList.Add(itemBg);
					mItemList.Add(itemIcon);
					if (itemNum > 1)
					{
                        RgLabel itemNext = RgCreator.CreateText(itemBg.tf, itemNum + string.Empty, 40, -35, itemBg.Depth + 2, 20, UIWidget.Pivot.Right);
						itemNext.SetColor(Color.blue);
					}

					// An info bubble to the left of the slot, built inactive together with its
					// name, text and pointer.
					RgSprite itemInfoBg = RgCreator.CreateSprite(btnCont, "internalNGUI/Atlas/Base/Base", "binfo_msgbg", -52, 0f, itemBg.Depth + 3, UIWidget.Pivot.Right);
					itemInfoBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemInfoBg.SetWH(150f, 100f);

					//物品星星
					int mStarNum = int.Parse(itemData.star);
					for (int j = 0; j < mStarNum; j++)
					{
						RgSprite itemStar = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", -8 * (mStarNum - 1) + j * 16, 58, itemBg.Depth + 2);
						itemStar.SetScale(0.4f);
					}
					//物品名称、详情
					RgLabel itemInfoName = RgCreator.CreateText(itemInfoBg.tf, MultiLanguage.inst.Format(itemData.name), -145, 30, itemInfoBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
					RgLabel itemInfoDesc = RgCreator.CreateText(itemInfoBg.tf, itemData.maketext, -145, 0, itemInfoBg.Depth + 1, 15, UIWidget.Pivot.TopLeft);
					itemInfoName.SetColor(0x4E4D4BFF);
					itemInfoDesc.SetColor(0x4E4D4BFF);
					itemInfoName.SetMaxWidth(140);
					itemInfoDesc.SetMaxWidth(120);
					//详情三角
					RgSprite triangle = RgCreator.CreateSprite(itemInfoBg.tf, "internalNGUI/Atlas/Base/Base", "binfo_sanjiao", 7, 0, itemInfoBg.Depth + 1);
					itemInfoBg.active = false;

					// The handler reads the slot index from the listener parameter instead of
					// capturing i. A for-loop variable is shared across iterations, so a captured
					// i would hold its final value in every closure.
					var lis = itemBg.GetEventLis(false);
					lis.parameter = i;
					lis.onClick += (_go) =>
					{
						// Reads comma fields 4, 2 and 1 of Dt.inst.mguide. When field 4 is at
						// least 5 and field 2 is below 28, a confirm window replaces the fragment
						// handling. The shown degree is 0 if field 1 < 15, otherwise 1 if field 2
						// < 23, otherwise 2 if field 2 < 26, otherwise 0. Field 1 = 16 with field
						// 2 = 24 gives "2/3".
						if (int.Parse(Dt.inst.mguide.Split(',')[4]) >= 5 && int.Parse(Dt.inst.mguide.Split(',')[2]) < 28)
						{
							int degree = 0;
							if (int.Parse(Dt.inst.mguide.Split(',')[1]) < 15)
								degree = 0;
                            else if (int.Parse(Dt.inst.mguide.Split(',')[2]) < 23)
                                degree = 1;
                            else if (int.Parse(Dt.inst.mguide.Split(',')[2]) < 26)
                                degree = 2;

							UWinTool.ConfirmWinNew(UMain.mr, "快捷合成", MultiLanguage.inst.Format("15861"), delegate
							{
								// On confirm, the dormitory window closes. Then either a prompt
								// appears, when field 1 is below 13, or the "field" request is
								// sent.
								UMain.mr.uWinDormitory.CloseWin();
                                if (UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[1]) < 13) // 少女工坊需求
                                    UWinTool.ShowTextPrompt(UMain.mr, "请先建造魔法商店");
                                else
								    RgNetwork.SendHttp(UMain.mr, "field", string.Empty, 0);
							}, false, "前往传送门", string.Empty, string.Empty, "确定", 0, "磨练进度：" + degree + "/3");
						}
						else
						{
							// Collected slots ignore clicks. Slots 0 and 1 open the compose
							// window, and later slots show the item's drop text.
							mItemIndex = (int)RgView.GetListener(_go).parameter;
							if (int.Parse(itemSign[mItemIndex]) >= 1) return;
                            //我要变强
							if (mItemIndex < 2)
							{
								BlendItemInfo(itemData.id, mItemIndex);
							}
							//快捷合成
							else
							{
								UWinTool.ConfirmWinNew(mClothesBtnCont, MultiLanguage.inst.Format(itemData.name), itemData.drop);
							}
						}
					};

					//碎片收集完毕
					if (int.Parse(itemSign[i]) >= 1)
					{
						mCanAdvance++;
					}
					else
					{
						itemBg.SetAlpha(0.5f);
					}
				}
				if (mCanAdvance == itemList.Length)
				{
					tAdvanceBtn.SetColor(Color.white);
				}
				else
				{
					tAdvanceBtn.SetColor(Color.gray);
				}
			}
			else
			{
				tAdvanceBtn.SetColor(Color.gray);
			}

            //更新界面信息
			UpdateClothesInfo(dormClothes);
		}

		/// <summary>
		/// 更新进阶按钮
		/// </summary>
		public void UpdateAdvanceBtn()
		{
			mBlentWinCont = UtilG.Destory(mBlentWinCont);
			mItemBgList[mItemIndex].SetAlpha(1);
			mCanAdvance++;
			if (mCanAdvance == mItemBgList.Count)
			{
				tAdvanceBtn.SetColor(Color.white);
			}
		}

		/// <summary>
		/// 进阶配置
		/// </summary>
		public void BlendItemInfo(int id, int idx)
		{
			Debug.Log(id);
			//碎片数据
			//ID从配置里获取
			CONFIG_MAKE makeData = GetMakeData(id);
			if(makeData==null)
			{
				UWinTool.ShowTextPrompt(UMain.mr, "副本产出");
				return;
			}
			mItemIndex = idx;
			mBlentWinCont = RgCreator.CreateContainer(mClothesBtnCont, "mBlentWinCont");
			mBlentWinCont.SetPanel().depth = 25;
			UtilUI.CreateCoverLayer(mBlentWinCont, 255, 0.2f);
			RgTexture mBlentWinTexture = RgCreator.CreateTexture(mBlentWinCont, "externalNGUI/Textures/battlebot_small", "battlebot_small", 0f, 0f, mBlentWinCont.Depth + 1,UIWidget.Pivot.Center,false);

			//进阶配置标题
			RgLabel blendTitle = RgCreator.CreateText(mBlentWinTexture.tf, MultiLanguage.inst.Format(makeData.name), 0, 140f, mBlentWinTexture.Depth + 1, 30);
			blendTitle.SetColor(Color.yellow);

			RgSprite itemInfoBg = RgCreator.CreateSprite(mBlentWinTexture.tf, "internalNGUI/Atlas/Base/Base", "bg19", 0f, 20f, mBlentWinTexture.Depth + 1);
			itemInfoBg.SetStyle(UIBasicSprite.Type.Sliced);
			itemInfoBg.SetWH(620f, 200f);
			RgSprite itemInfoBg2 = RgCreator.CreateSprite(itemInfoBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_58", 0f, 0f, itemInfoBg.Depth + 1);
			itemInfoBg2.SetStyle(UIBasicSprite.Type.Sliced);
			itemInfoBg2.SetWH(600f, 180f);
			int mCanCompose = 0;
			// Each material is "id,type,need". Type "1" shows Dt.inst.dCub.s as the owned amount,
			// and type "2" uses GetResNum for the item. Any other type leaves an empty frame that
			// never counts, which keeps the compose button grey.
			string[] _items = makeData.material.Split(';');
			//进阶碎片
			for (int m = 0; m < _items.Length; m++)
			{
				// Material frames are centred: x = -80(k-1) + 160m, so two materials sit at -80
				// and 80.
				RgSprite mMaskBg = RgCreator.CreateSprite(itemInfoBg2.tf, "internalNGUI/Atlas/Base3/Base3", "maze_bag02", -80 * (_items.Length - 1) + m * 160, 15f, itemInfoBg2.Depth + 1);
				if (_items[m].Split(',')[1] == "1")
				{
					CONFIG_RESOURCE resData = TableMgr.inst.GetResDataById(int.Parse(_items[m].Split(',')[0]));
					// Six star backgrounds at x = -50 + 20j. The first "star" of them are filled.
					for (int j = 0; j < 6; j++)
					{
						var starBagIcon = RgCreator.CreateSprite(mMaskBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", -50 + j * 20, 50f, mMaskBg.Depth + 1);
						starBagIcon.SetScale(0.5f);
						if (j < int.Parse(resData.star))
						{
							RgSprite propStar = RgCreator.CreateSprite(starBagIcon.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0, 0, starBagIcon.Depth + 1);
						}
					}

					RgSprite propIcon = RgCreator.CreateSprite(mMaskBg.tf, "externalNGUI/Atlas/Item/Item", resData.icon, 0f, 0f, mMaskBg.Depth + 1);
					RgSprite mCurCountMask = RgCreator.CreateSprite(mMaskBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_47", 0f, -74, mMaskBg.Depth + 1);
					mCurCountMask.SetStyle(UIBasicSprite.Type.Sliced);
					mCurCountMask.SetWH(130f, 29f);
					RgLabel propName = RgCreator.CreateText(mCurCountMask.tf, Dt.inst.dCub.s + "/" + _items[m].Split(',')[2], 0f, 0f, mCurCountMask.Depth + 1, 18);
                    if (Dt.inst.dCub.s >= int.Parse(_items[m].Split(',')[2]))
						mCanCompose++;
					mMaskBg.GetEventLis().onClick += delegate { UWinTool.ConfirmWinNew(mBlentWinCont, MultiLanguage.inst.Format(resData.name), MultiLanguage.inst.Format(resData.desc)); };
				}
				else if (_items[m].Split(',')[1] == "2")
				{
					CONFIG_ITEM itemData = TableMgr.inst.GetItemData(int.Parse(_items[m].Split(',')[0]));
					for (int j = 0; j < 6; j++)
					{
						var starBagIcon = RgCreator.CreateSprite(mMaskBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", -50 + j * 20, 50f, mMaskBg.Depth + 1);
						starBagIcon.SetScale(0.5f);
						if (j < int.Parse(itemData.star))
						{
							RgSprite propStar = RgCreator.CreateSprite(starBagIcon.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0, 0, starBagIcon.Depth + 1);
						}
					}

					RgSprite propIcon = RgCreator.CreateSprite(mMaskBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0f, 0f, mMaskBg.Depth + 1);
					propIcon.SetScale(0.7f);
					RgSprite mCurCountMask = RgCreator.CreateSprite(mMaskBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_47", 0f, -74, mMaskBg.Depth + 1);
					mCurCountMask.SetStyle(UIBasicSprite.Type.Sliced);
					mCurCountMask.SetWH(130f, 29f);
					RgLabel propName = RgCreator.CreateText(mCurCountMask.tf, GetResNum(itemData.id) + "/" + _items[m].Split(',')[2], 0f, 0f, mCurCountMask.Depth + 1, 24);
					if (GetResNum(itemData.id) >= int.Parse(_items[m].Split(',')[2]))
						mCanCompose++;
					mMaskBg.GetEventLis().onClick += delegate { UWinTool.ConfirmWinNew(mBlentWinCont, MultiLanguage.inst.Format(itemData.name), itemData.drop); };
				}
			}

			//合成按钮
			RgSprite tComposeGbtn = RgCreator.CreateSprite(mBlentWinTexture.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0f, -120f, mBlentWinTexture.Depth + 1);
			RgLabel tComposeTxt = RgCreator.CreateText(tComposeGbtn.tf, "合 成", 0, 0, tComposeGbtn.Depth + 1, 30);

			// Example: "5,1,10;7,2,3" needs dCub.s >= 10 and at least 3 of item 7 before the click
			// handler sends the c12 action for this id.
			if (mCanCompose == _items.Length)
			{
				//合成请求
				tComposeGbtn.GetEventLis().onClick += delegate
				{
					Debug.Log("合成！！！");
					RgNetwork.SendHttp(UMain.mr, "action", "&key=c12&a=" + id + "&c=1", 6);
				};
			}
			else
			{
				// When a material is short, the button is only greyed and gets no handler.
				tComposeGbtn.SetColor(Color.gray);
			}

			//关闭按钮
			RgSprite tComposeClose = RgCreator.CreateSprite(mBlentWinTexture.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_05", 310, 170f, mBlentWinTexture.Depth + 1);
			tComposeClose.GetEventLis().onClick += delegate
			{
				mBlentWinCont = UtilG.Destory(mBlentWinCont);
			};
		}

		/// <summary>
		/// Linear search of the cs list for the first entry whose i matches. It returns that
		/// entry's n, or 0 when there is no entry; negative values also come back as 0, so n = -2
		/// gives 0.
		/// </summary>
		private int GetResNum(int itemID)
		{
			int mCurCount = 0;
			for (int i = 0; i < Dt.inst.dDormClothes.cs.Count; i++)
			{
				if (itemID == Dt.inst.dDormClothes.cs[i].i)
				{
					mCurCount = Dt.inst.dDormClothes.cs[i].n;
					break;
				}
			}
			if (mCurCount <= 0)
			{
				mCurCount = 0;
			}

			return mCurCount;
		}

		/// <summary>
		/// Linear scan of the make table that returns the first item with this id, or null.
		/// BlendItemInfo relies on that null.
		/// </summary>
		public CONFIG_MAKE GetMakeData(int id)
		{
			foreach (CONFIG_MAKE item in TableMgr.inst.MakeArray.items)
			{
				if (item.id == id)
					return item;
			}
			return null;
		}

		/// <summary>
		/// 更新服装信息
		/// </summary>
		public void UpdateClothesInfo(RDDormClothes.Ts dormClothes)
		{
			if (mCurClothBadge != null)
			{
				mCurClothBadge = UtilG.Destory(mCurClothBadge);
			}
			mCurClothBadge = UMain.mr.uWinDormitory.GetClothBadge(mBg2.tf, mSelectClothesData.id, -145, 217, mBg2.Depth + 1);
			int heartLv = UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartLevel;
			// Heart level is capped at 29, so 35 reads index 29. The atk, hp and speed strings
			// need an entry at the capped index or the parse throws.
			int curHeartLevel = Mathf.Min(heartLv, 29);
			obdelin.CONFIG_MAGICGIRL magicGirlConfigData = TableMgr.inst.GetMagicGirlDataByID(UMain.mr.uWinDormitory.currentSwitchID);
			string[] hpData = magicGirlConfigData.hp.Split(',');
			string[] speedData = magicGirlConfigData.speed.Split(',');
			string[] atkData = magicGirlConfigData.atk.Split(',');
			int fightVaule = int.Parse(BattleMgr.inst.GetLvBattleData(dormClothes.s, mSelectClothesData.atks)) + int.Parse(atkData[curHeartLevel]);
			int hpValue = int.Parse(BattleMgr.inst.GetLvBattleData(dormClothes.s, mSelectClothesData.hps)) + int.Parse(hpData[curHeartLevel]);
			// Speed is parsed with InvariantCulture, so '.' is read as the decimal point on every
			// device locale.
			float speedValue = float.Parse(BattleMgr.inst.GetLvBattleData(dormClothes.s, mSelectClothesData.speeds), System.Globalization.CultureInfo.InvariantCulture) + float.Parse(speedData[curHeartLevel], System.Globalization.CultureInfo.InvariantCulture);
			mFightValue.Text = fightVaule + string.Empty;
			mHPValue.Text = hpValue + string.Empty;
			mSpeedValue.Text = speedValue + string.Empty;
			mSkillName.Text = BattleMgr.inst.GetLvBattleData(dormClothes.s, mSelectClothesData.skillnames);
			mStaffName.Text = BattleMgr.inst.GetLvBattleData(dormClothes.s, mSelectClothesData.names);
			// The job icon is replaced only when one already exists, using the record's own id.
			if (mStaffIconName != null)
			{
				mStaffIconName = UtilG.Destory(mStaffIconName);
				mStaffIconName = BattleMgr.inst.CreateProSprite(mBg2.tf, dormClothes.i, -138f, 115f, mBg2.Depth + 1);
			}
			// Below 6, the next column shows the values at s + 1 with the same heart bonus. At 6
			// or above, the next values are blanked, the arrows are removed and the maximum-level
			// message is added once.
			if (dormClothes.s < 6)
			{
				if (mMostLevelMsg != null)
				{
					mMostLevelMsg = UtilG.Destory(mMostLevelMsg);
				}
				mNextFightValue.Text = int.Parse(BattleMgr.inst.GetLvBattleData(dormClothes.s + 1, mSelectClothesData.atks)) + int.Parse(atkData[curHeartLevel]) + string.Empty;
				mNextHPValue.Text = int.Parse(BattleMgr.inst.GetLvBattleData(dormClothes.s + 1, mSelectClothesData.hps)) + int.Parse(hpData[curHeartLevel]) + string.Empty;
				mNextSpeedValue.Text = float.Parse(BattleMgr.inst.GetLvBattleData(dormClothes.s + 1, mSelectClothesData.speeds), System.Globalization.CultureInfo.InvariantCulture) + float.Parse(speedData[curHeartLevel], System.Globalization.CultureInfo.InvariantCulture) + string.Empty;
				mNextSkillName.Text = BattleMgr.inst.GetLvBattleData(dormClothes.s + 1, mSelectClothesData.skillnames);
			}
			else
			{
				mNextFightValue.Text = string.Empty;
				mNextHPValue.Text = string.Empty;
				mNextSpeedValue.Text = string.Empty;
				mNextSkillName.Text = string.Empty;
				for (int i = 0; i < mAdvanceArrowList.Count; i++)
				{
					mAdvanceArrowList[i] = UtilG.Destory(mAdvanceArrowList[i]);
				}
				mAdvanceArrowList.Clear();
				if (mMostLevelMsg == null)
				{
                    mMostLevelMsg = RgCreator.CreateText(mBg2.tf, "该服装已达最大等级", 0, -150f, mBg2.Depth + 1, 25);
					mMostLevelMsg.SetColor(0x4D4D4DFF);
				}
			}
			// The first s stars are lit: s = 4 lights stars 0 to 3.
			for (int i = 0; i < mStarList.Count; i++)
			{
				mStarList[i].active = false;
				if (i < dormClothes.s)
				{
					mStarList[i].active = true;
				}
			}
		}

		/// <summary>
		/// 打开出战确认窗口
		/// </summary>
		private void OnClickChangeCloth(GameObject go)
		{
			Debug.Log("点击换装！！！！！！！！！");
			UWinTool.ConfirmWinNew(mClothesBtnCont, "出战", MultiLanguage.inst.Format("15878"), new MDele.MCallback(ChangeClothes), false, "确定", string.Empty, string.Empty, "取消", 0, MultiLanguage.inst.Format("15879"));
		}

		/// <summary>
		/// 请求进阶
		/// </summary>
		private void OnClickAdvance(GameObject go)
		{
			Debug.Log("点击进阶！！！！！！！！！");
			if (mIsAdvance) return;
			if (mClothItemList[mClothesIndex].mCardList[mCardIndex].s >= 6)
			{
				tAdvanceBtn.SetColor(Color.gray);
				return;
			}
			UWinTool.ConfirmWinNew(mClothesBtnCont, "少女进阶", MultiLanguage.inst.Format("15880"), new MDele.MCallback(ConfirmAdvance), false, "确定", string.Empty, string.Empty, "取消", 0, MultiLanguage.inst.Format("15881"));
		}

		/// <summary>
		/// 确认进阶
		/// </summary>
		private void ConfirmAdvance()
		{
			mIsAdvance = true;
			RgNetwork.SendHttp(UMain.mr, "action", "&key=f6&a=" + UMain.mr.uWinDormitory.currentSwitchID, 0);
		}

		/// <summary>
		/// 服装提升后提示
		/// </summary>
		private void ShowAdvanceLater()
		{
			RgSprite dialogBg = UMain.mr.uWinDormitory.ShowDormConfirm(UMain.mr, "进阶成功", string.Empty);

			RgLabel titleTalk = RgCreator.CreateText(dialogBg.tf, "职业进阶为：", -70, 90, dialogBg.Depth + 1, 30);
			titleTalk.SetColor(0x74563CFF);
			RgLabel titleName = RgCreator.CreateText(titleTalk.tf, BattleMgr.inst.GetLvBattleData(mCurCloth.s, mClothesData.names), 100, 0, titleTalk.Depth + 1, 34, UIWidget.Pivot.Left);
			titleName.SetColor(0xEF6692FF);
			titleName.SetOutline(uint.MaxValue, 2, 2);
			RgSprite contentBg = RgCreator.CreateSprite(dialogBg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_65", 0, -42, dialogBg.Depth + 1); ;
			contentBg.SetStyle(UIBasicSprite.Type.Sliced);
			contentBg.SetWH(580, 180);
			for (int i = 0; i < 4; i++)
			{
				// Four tiles in a 2x2 grid: x = -145 + 285(i%2) and y = 40 - 80(i/2). That puts i
				// = 0 at (-145, 40), 1 at (140, 40), 2 at (-145, -40) and 3 at (140, -40).
				RgSprite infoBg = RgCreator.CreateSprite(contentBg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_64", -145 + (i % 2) * (285), 40 - (i / 2) * (80), contentBg.Depth + 1);

				if (i == 0)
				{
					RgLabel hpValue = RgCreator.CreateText(infoBg.tf, "HP: " + mHPValue.Text, 0, 0, infoBg.Depth + 1, 25);
					hpValue.SetColor(0x429FEFFF);
				}
				else if (i == 1)
				{
					RgLabel fightValue = RgCreator.CreateText(infoBg.tf, "ATK: " + mFightValue.Text, 0, 0, infoBg.Depth + 1, 25);
					fightValue.SetColor(0xCC626EFF);
				}
				else if (i == 2)
				{
					RgLabel speedValue = RgCreator.CreateText(infoBg.tf, "SPD: " + mSpeedValue.Text, 0, 0, infoBg.Depth + 1, 25);
					speedValue.SetColor(0x679D21FF);
				}
				else if (i == 3)
				{
					RgLabel skillValue = RgCreator.CreateText(infoBg.tf, "技能: " + BattleMgr.inst.GetLvBattleData(mCurCloth.s, mClothesData.skillnames), 0, 0, infoBg.Depth + 1, 25);
					skillValue.SetColor(0x9065E8FF);
				}
			}
		}

		/// <summary>
		/// 更新进阶信息
		/// </summary>
		public void UpdateAdvancInfo()
		{
			if (mMaskCont == null && mCanAdvance == mItemBgList.Count)
			{
				CreateMaskForEffecr();
			}

			for (int i = 0; i < Dt.inst.dDormClothes.ts.Count; i++)
			{
				if (Dt.inst.dDormClothes.ts[i].i == mCurCloth.i)
				{
					mCurCloth = Dt.inst.dDormClothes.ts[i];
                    mClothItemList[mClothesIndex].mCardList[mCardIndex] = Dt.inst.dDormClothes.ts[i];
					break;
				}
			}

			//进阶播放特效
			if (mClothItemList[mClothesIndex].mCardList[mCardIndex].s <= 6)
			{
				// The advance effect is removed after 2 s, matching the delay given to
				// RemveMaskCont.
				Effect culli = EffectMgr.inst.AddEffect(new Vector3(1f, -0.1f, 0f), EffectType.SceneEffect, "jinjie_effet_new");
				EffectMgr.inst.DestroyEffect(culli, 2f);
				//角色人物说话
				if (!string.IsNullOrEmpty(UMain.mr.uWinDormitory.mCurActorData.vhappy))
				{
					// A second expression task is not started while one is still set.
					// RemveMaskCont clears it after 2 s.
					if (mAdvanceTask == null)
					{
						mAdvanceTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.Happy));
					}
					Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + UMain.mr.uWinDormitory.mCurActorData.vhappy);
					mAdvanceTime = 3;
				}
                UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].magicGirlLevel = mCurCloth.s;

				TaskManager.inst.RunSimpleTask(RemveMaskCont(2));
			}
			else
			{
				tAdvanceBtn.SetColor(Color.gray);
			}

			UpdateItem(mCurCloth);
		}

		/// <summary>
		/// 改变NPC情绪
		/// </summary>
		public IEnumerator ChangeFeels(FeelType feelType)
		{
			if (UMain.mr.uWinDormitory.tNpcActor == null)
			{
				yield break;
			}

			//停止眨眼
			if (UMain.mr.uWinDormitory.mEyeTask != null)
			{
				TalkMgr.inst.StopWinkTask(UMain.mr.uWinDormitory.mEyeTask);
			}

			//NPC身份信息
			CONFIG_ACTER actorData = TalkMgr.inst.GetTalkActorData(UMain.mr.uWinDormitory.mActorId);
			CONFIG_BROW browData = null;
			//高兴
			if (feelType == FeelType.Happy)
			{
				string[] happyStr = new[] { actorData.feeldesc.Split(',')[2], actorData.feeldesc.Split(',')[4] };
				// The integer overload of Random.Range excludes its maximum, so Range(0, 2)
				// returns 0 or 1 and picks one of the two ids.
				int id = int.Parse(happyStr[UnityEngine.Random.Range(0, happyStr.Length)]);
				browData = TalkMgr.inst.GetBrowData(id);
				if (!string.IsNullOrEmpty(actorData.vhappy))
				{
					Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vhappy);
				}
			}
			//不开心
			else if (feelType == FeelType.Sad)
			{
				string[] sadStr = new[] { actorData.feeldesc.Split(',')[0], actorData.feeldesc.Split(',')[3] };
				int id = int.Parse(sadStr[UnityEngine.Random.Range(0, sadStr.Length)]);
				browData = TalkMgr.inst.GetBrowData(id);
				// The angry voice plays only when Dt.inst.dDormGift.tn is at least 5.
				if (!string.IsNullOrEmpty(actorData.vangry) && Dt.inst.dDormGift.tn >= 5)
				{
					Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vangry);
				}
			}
			//平静
			else if (feelType == FeelType.Calm)
			{
				int id = int.Parse(actorData.feeldesc.Split(',')[1]);
				browData = TalkMgr.inst.GetBrowData(id);
			}

			// The face atlas is named after the NPC sprite with "_stand" removed: "abc_stand"
			// gives the path "ActorTalk/abc/abc".
			string atlasName = UMain.mr.uWinDormitory.tNpcActor.mUISprite.spriteName.Replace("_stand", string.Empty);
			string path = "ActorTalk/" + atlasName + "/" + atlasName;
			// The mouth is replaced only when a mouth sprite already exists. The eye below is
			// always recreated.
			if (UMain.mr.uWinDormitory.tFaceMouth != null)
			{
				UMain.mr.uWinDormitory.tFaceMouth = UtilG.Destory(UMain.mr.uWinDormitory.tFaceMouth);
				RgSprite facemouth = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, path, browData.mouth, browData.flipm, browData.positionm);
				UMain.mr.uWinDormitory.tFaceMouth = facemouth;
			}
			if (UMain.mr.uWinDormitory.tFaceEye != null)
			{
				UMain.mr.uWinDormitory.tFaceEye = UtilG.Destory(UMain.mr.uWinDormitory.tFaceEye);
			}

			//修改NPC表情
			RgSprite faceEye = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, path, browData.eye, browData.flipe, browData.positione);
			UMain.mr.uWinDormitory.tFaceEye = faceEye;

			// The actor's wink entry is dropped after its eye sprite is removed. Dictionary.Remove
			// on a missing key simply returns false.
			if (TalkMgr.inst.mWinkEyes.ContainsKey(UMain.mr.uWinDormitory.mActorId))
			{
				TalkMgr.inst.mWinkEyes[UMain.mr.uWinDormitory.mActorId].RemoveEyeSprite();
			}
			TalkMgr.inst.mWinkEyes.Remove(UMain.mr.uWinDormitory.mActorId);

			yield return new _Wait(2f);

			//开始眨眼
			UMain.mr.uWinDormitory.StartEyeTask();

			yield return null;
		}

		/// <summary>
		/// 移除特效遮罩节点
		/// </summary>
		private IEnumerator RemveMaskCont(int time)
		{
			yield return new _Wait(time);
			if (mAdvanceTask != null)
			{
				TaskManager.inst.StopTask(mAdvanceTask);
				mAdvanceTask = null;
			}
			if (mMaskCont != null)
			{
				mMaskCont = UtilG.Destory(mMaskCont);
			}
			mIsAdvance = false;
			ShowAdvanceLater();
			yield return null;
		}

		/// <summary>
		/// 退出
		/// </summary>
		private void QuitDormClothes()
		{
			mClothesBtnCont = UtilG.Destory(mClothesBtnCont);
			if (UMain.mr.uWinDormitory.mRoomBtnCont == null)
			{
				UMain.mr.uWinDormitory.AddRoomMenu();
			}
		}

		/// <summary>
		/// With true, the left half slides to 0 over 0.8 s and the right half over 0.5 s. With
		/// false, they go back to x -230 and 440. The callback is attached one-shot to the right
		/// tween only. The back button is hidden whenever isActive is false.
		/// </summary>
		public void SetTween(bool isActive, MDele.MCallback _dele = null)
		{
			mBackBtn.active = isActive;
			if (isActive)
			{
				mClothesLeftCont.SetTweenTowardPos(0f, 0f, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
				TweenPosition mCardTween = mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
				EventDelegate.Add(mCardTween.onFinished, () =>
				{
					if (_dele != null)
						_dele();
				}, true);
			}
			else
			{
				mClothesLeftCont.SetTweenTowardPos(-230f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
				TweenPosition mCardTween = mClothesRightCont.SetTweenTowardPos(440f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
				EventDelegate.Add(mCardTween.onFinished, () =>
				{
					if (_dele != null)
						_dele();
				}, true);
			}
		}

		/// <summary>
		/// 点击服装
		/// </summary>
		private void OnClickClothes(GameObject go)
		{
			int t = (int)RgView.GetListener(go).parameter;
			if (mClothItemList[t].mCardList.Count < 2)
			{
				if (mCardBg != null)
				{
					ShadeCard();
				}
				// A single-card group resets both indices to its only card and shows that card's
				// config.
				mClothesIndex = t;
				mCardIndex = 0;
				mSelectClothesData = TableMgr.inst.GetClothesData(mClothItemList[mClothesIndex].mCardList[0].i);
				if (mClothesID == mClothItemList[mClothesIndex].mCardList[0].i)
				{
					//更新服装信息
					if (t != selectIdx)
					{
						selectIdx = t;
						if (mClothesRightCont != null)
						{
							TweenPosition tween = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);

							if (tAdvanceBtn != null)
							{
								tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
							}
							//进阶按钮
							tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -255, mBg2.Depth + 1);
							tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
							tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

							EventDelegate.Add(tween.onFinished, () =>
							{
								UpdateItem(mCurCloth);
								ShadeCard();
								mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
								if (tCancelBtn != null)
								{
									tCancelBtn = UtilG.Destory(tCancelBtn);
								}
							}, true);
						}
					}
					UWinTool.ShowTextPrompt(UMain.mr, "当前服装");
					return;
				}
				if (t != selectIdx)
				{
					selectIdx = t;
					RightUE(mClothItemList[t].mCardList[0]);
				}
			}
			else
			{
				// Re-clicking the group whose strip is already open does nothing.
				if (mClothesIndex == t && mCardBg != null) return;

				mClothesIndex = t;
				if (mSeeCardBtn != null)
				{
					mSeeCardBtn.active = false;
				}
				if (mCardBg != null)
				{
					// The old strip must finish retracting before the new one is built.
					// ShowClothesCard overwrites mCardBg and mPreCardNum, so the old strip's
					// off-screen x is computed from its own card count.
					TweenPosition mCardTween = mCardBg.SetTweenTowardPos(-740 - 160 * (mPreCardNum - 1), -245, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(mCardTween.onFinished, () =>
					{
						mCardBg = UtilG.Destory(mCardBg);
						mCardBg = null;
						ShowClothesCard();
						bool hasMatchCloth = false;
						// Checks whether this group contains the costume in use. If it does, the
						// panel returns to advance mode with a cancel button; if not, the first
						// card is offered in change mode.
						for (int i = 0; i < mClothItemList[mClothesIndex].mCardList.Count; i++)
						{
							if (mClothesID == mClothItemList[mClothesIndex].mCardList[i].i)
							{
								hasMatchCloth = true;
							}
						}
						if (hasMatchCloth)
						{
							if (mClothesRightCont != null)
							{
								TweenPosition tween = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);

								if (tAdvanceBtn != null)
								{
									tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
								}
								//进阶按钮
								tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -255, mBg2.Depth + 1);
								tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
								tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

								EventDelegate.Add(tween.onFinished, () =>
								{
									UpdateItem(mCurCloth);
									mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
									if (tCancelBtn != null)
									{
										tCancelBtn = UtilG.Destory(tCancelBtn);
									}
									tAdvanceBtn.X = -75f;
									//取消进阶按钮
									if (tCancelAdvanceBtn != null)
									{
										tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
									}
									tCancelAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 75f, -255f, mBg2.Depth + 1);
									RgLabel tcancelLabel = RgCreator.CreateText(tCancelAdvanceBtn.tf, "取消换装", 0, 0, tCancelAdvanceBtn.Depth + 1, 25);
									tCancelAdvanceBtn.GetEventLis(true).onClick += delegate
									{
										ShadeCard();
										tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
										tAdvanceBtn.X = 0;
									};
								}, true);
							}
						}
						else
						{
							RightUE(mClothItemList[mClothesIndex].mCardList[0]);
						}
					}, true);
				}
				else
				{
					// With no strip open, the new strip is built at once and the same mode choice
					// follows.
					ShowClothesCard();
					bool hasMatchCloth = false;
					for (int i = 0; i < mClothItemList[mClothesIndex].mCardList.Count; i++)
					{
						if (mClothesID == mClothItemList[mClothesIndex].mCardList[i].i)
						{
							hasMatchCloth = true;
						}
					}
					if (hasMatchCloth)
					{
						if (mClothesRightCont != null)
						{
							TweenPosition tween = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);

							if (tAdvanceBtn != null)
							{
								tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
							}
							//进阶按钮
							tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -255, mBg2.Depth + 1);
							tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
							tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

							EventDelegate.Add(tween.onFinished, () =>
							{
								UpdateItem(mCurCloth);
								mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
								if (tCancelBtn != null)
								{
									tCancelBtn = UtilG.Destory(tCancelBtn);
								}
								tAdvanceBtn.X = -75f;
								//取消进阶按钮
								if (tCancelAdvanceBtn != null)
								{
									tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
								}
								tCancelAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 75f, -255f, mBg2.Depth + 1);
								RgLabel tcancelLabel = RgCreator.CreateText(tCancelAdvanceBtn.tf, "取消换装", 0, 0, tCancelAdvanceBtn.Depth + 1, 25);
								tCancelAdvanceBtn.GetEventLis(true).onClick += delegate
								{
									ShadeCard();
									tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
									tAdvanceBtn.X = 0;
								};
							}, true);
						}
					}
					else
					{
						RightUE(mClothItemList[mClothesIndex].mCardList[0]);
					}
				}
			}
		}

		/// <summary>
		/// 收起卡片背景
		/// </summary>
		private void ShadeCard()
		{
			if (mCardBg != null)
			{
				TweenPosition mCardTween = mCardBg.SetTweenTowardPos(-740 - 160 * (mPreCardNum - 1), -245, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
				EventDelegate.Add(mCardTween.onFinished, () =>
				{
					mCardBg = UtilG.Destory(mCardBg);
					mCardBg = null;
					if (mSeeCardBtn != null)
					{
						mSeeCardBtn.active = true;
					}
				}, true);
			}
		}

		/// <summary>
		/// 右侧面板切换为换装状态
		/// </summary>
		private void RightUE(RDDormClothes.Ts dormClothes)
		{
			if (mClothesRightCont != null)
			{
				TweenPosition tween = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
				EventDelegate.Add(tween.onFinished, () =>
				{
					UpdateItem(dormClothes);
					if (tAdvanceBtn != null)
					{
						tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
					}
					//取消进阶按钮
					if (tCancelAdvanceBtn != null)
					{
						tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
					}
					//换装按钮
					tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", -75f, -255, mBg2.Depth + 1);
					tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "换装", 0, 0, tAdvanceBtn.Depth + 1, 25);
					tAdvanceBtn.GetEventLis(true).onClick += OnClickChangeCloth;

					mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					if (tCancelBtn == null)
					{
						//取消换装按钮
						tCancelBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 75f, -255f, mBg2.Depth + 1);
						RgLabel tcancelLabel = RgCreator.CreateText(tCancelBtn.tf, "取消换装", 0, 0, tCancelBtn.Depth + 1, 25);
						tCancelBtn.GetEventLis(true).onClick += delegate
						{
							mSelectClothesData = mClothesData;
							TweenPosition tween2 = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
							if (tAdvanceBtn != null)
							{
								tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
							}
							//进阶按钮
							tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -255, mBg2.Depth + 1);
							tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
							tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

							EventDelegate.Add(tween2.onFinished, () =>
							{
								UpdateItem(mCurCloth);
								ShadeCard();
								selectIdx = 0;
								mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
								if (tCancelBtn != null)
								{
									tCancelBtn = UtilG.Destory(tCancelBtn);
								}
							}, true);
						};
					}
				}, true);
			}
		}

		/// <summary>
		/// 切换卡片信息
		/// </summary>
		private void OnClickCard(GameObject go)
		{
            int idx =(int)RgView.GetListener(go).parameter;
			if (mCardIndex == idx) return;
			mCardIndex = idx;

			// Setting selectIdx to -1 makes the next OnClickClothes treat any group as a new one.
			selectIdx = -1;
			for (int i = 0; i < mSelectSignList.Count; i++)
			{
				if (mCardIndex == i)
				{
					mSelectSignList[i].active = true;
				}
				else
				{
					mSelectSignList[i].active = false;
				}
			}
			if (mClothItemList[mClothesIndex].mCardList[mCardIndex].i != mClothesID)
			{
				mSelectClothesData = TableMgr.inst.GetClothesData(mClothItemList[mClothesIndex].mCardList[mCardIndex].i);
				RightUE(mClothItemList[mClothesIndex].mCardList[mCardIndex]);
			}
			else
			{
				//刷新服装信息
				if (mClothesRightCont != null)
				{
					// For the costume in use, the panel returns to advance mode. After the tween,
					// a cancel button sits beside the advance button, which moves to x -75.
					TweenPosition tween = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					if (tAdvanceBtn != null)
					{
						tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
					}
					//进阶按钮
					tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -255, mBg2.Depth + 1);
					tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
					tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

					EventDelegate.Add(tween.onFinished, () =>
					{
						mSelectClothesData = mClothesData;
						UpdateItem(mCurCloth);
						mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
						if (tCancelBtn != null)
						{
							tCancelBtn = UtilG.Destory(tCancelBtn);
						}
						tAdvanceBtn.X = -75f;
						//取消进阶按钮
						if (tCancelAdvanceBtn != null)
						{
							tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
						}
						tCancelAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 75f, -255f, mBg2.Depth + 1);
						RgLabel tcancelLabel = RgCreator.CreateText(tCancelAdvanceBtn.tf, "取消换装", 0, 0, tCancelAdvanceBtn.Depth + 1, 25);
						tCancelAdvanceBtn.GetEventLis(true).onClick += delegate
						{
							ShadeCard();
							tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
							tAdvanceBtn.X = 0;
						};
					}, true);
				}
				UWinTool.ShowTextPrompt(UMain.mr, "当前服装");
			}
		}

		/// <summary>
		/// 换装请求
		/// </summary>
		private void ChangeClothes()
		{
			if (mClothesID == UMain.mr.uWinDormitory.currentBattleID)
			{
				UWinTool.ShowTextPrompt(UMain.mr, "当前服装");
				return;
			}
			string clothesValue = "&key=f2&a=" + UMain.mr.uWinDormitory.currentSwitchID + "&c=" + mSelectClothesData.id;
			RgNetwork.SendHttp(UMain.mr, "action", clothesValue, 1);
		}

		/// <summary>
		/// 换装成功更新NPC信息
		/// </summary>
		public void UpdateNpcClothes()
		{
			Debug.Log("点击ID为" + mClothesID + "的服装==========");
			mClothesID = mClothItemList[mClothesIndex].mCardList[mCardIndex].i;
			mClothesData = UMain.mr.uWinDormitory.GetClothesData(mClothesID);
			mCurCloth = mClothItemList[mClothesIndex].mCardList[mCardIndex];

			if (mClothesRightCont != null)
			{
				TweenPosition tween = mClothesRightCont.SetTweenTowardPos(460, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
				if (tAdvanceBtn != null)
				{
					tAdvanceBtn = UtilG.Destory(tAdvanceBtn);
				}
				//取消进阶按钮
				if (tCancelAdvanceBtn != null)
				{
					tCancelAdvanceBtn = UtilG.Destory(tCancelAdvanceBtn);
				}
				//进阶按钮
				tAdvanceBtn = RgCreator.CreateSprite(mBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -255, mBg2.Depth + 1);
				tAdvanceTxt = RgCreator.CreateText(tAdvanceBtn.tf, "进阶", 0, 0, tAdvanceBtn.Depth + 1, 25);
				tAdvanceBtn.GetEventLis(true).onClick += OnClickAdvance;

				EventDelegate.Add(tween.onFinished, () =>
				{
					UpdateItem(mCurCloth);
					mClothesRightCont.SetTweenTowardPos(0f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					if (tCancelBtn != null)
					{
						tCancelBtn = UtilG.Destory(tCancelBtn);
					}
				}, true);
			}
			ShadeCard();

			if (UMain.mr.uWinDormitory.currentClothesID != Dt.inst.dDormReceive.z)
			{
				UMain.mr.uWinDormitory.currentClothesID = Dt.inst.dDormReceive.z;
				Effect newClothes = EffectMgr.inst.AddEffect(new Vector3(-0.16f, 0f, 0f), EffectType.SceneEffect, "red_heart_full_add");
				EffectMgr.inst.DestroyEffect(newClothes, 5f);
				TaskManager.inst.RunSimpleTask(NewClothes());
			}
		}

		/// <summary>
		/// 换装后声音表情处理
		/// </summary>
		private IEnumerator NewClothes()
		{
			if (UMain.mr.uWinDormitory.tNpcActor != null)
			{
				TweenColor tween = UMain.mr.uWinDormitory.tNpcActor.SetTweenTowardAlpha(0f, 3f, UITweener.Style.Once);
				EventDelegate.Add(tween.onFinished, () =>
				{
					UMain.mr.uWinDormitory.tNpcActor = UtilG.Destory(UMain.mr.uWinDormitory.tNpcActor);
					CONFIG_CLOTHES csData = UMain.mr.uWinDormitory.GetClothesData(UMain.mr.uWinDormitory.currentClothesID);
					UMain.mr.uWinDormitory.mActorId = int.Parse(csData.acter);
					UMain.mr.uWinDormitory.mCurActorData = TableMgr.inst.GetActorData(UMain.mr.uWinDormitory.mActorId);
					UMain.mr.uWinDormitory.tNpcActor = UWinTool.CreatDefaultNpc(UMain.mr.uWinDormitory.mNpcCont, -1000, -60, 0, UMain.mr.uWinDormitory.currentClothesID, mEyeTask, true, 0.6f);
					UMain.mr.uWinDormitory.tNpcActor.SetAlpha(0.1f);
					TweenColor tween2 = UMain.mr.uWinDormitory.tNpcActor.SetTweenTowardAlpha(1, 2, UITweener.Style.Once);
				}, true);
			}

			// This check runs immediately, before the fade callback updates mCurActorData, so it
			// reads the actor data set before the NPC is replaced.
			if (!string.IsNullOrEmpty(UMain.mr.uWinDormitory.mCurActorData.vhappy) && mAdvanceTime <= 0)
			{
				Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + UMain.mr.uWinDormitory.mCurActorData.vhappy);
				mChangeClothTime = 3;
			}
			yield return new _Wait(5f);
			if (mMaskCont != null)
			{
				mMaskCont = UtilG.Destory(mMaskCont);
			}
			if (mSeeCardBtn != null)
			{
				mSeeCardBtn.active = true;
			}
			yield return null;
		}

		/// <summary>
		/// A costume group. clothesData is the config of the group's first record, and mCardList
		/// holds every record with the same acter, in the order of ts.
		/// </summary>
		public class ClothItem
		{
			public int mClothId;
			public CONFIG_CLOTHES clothesData;
			public List<RDDormClothes.Ts> mCardList = new List<RDDormClothes.Ts>();
		}

		/// <summary>
		/// Built for each card in ShowClothesCard, where only clothesData is filled.
		/// </summary>
		public class CardItem
		{
			public int mCardId;
			public CONFIG_CLOTHES clothesData;
		}
	}
}
