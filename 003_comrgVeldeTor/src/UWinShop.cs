/*
 * Builds and drives a shop window with two top tabs: a shop that lists entries from
 * Dt.inst.dBShop.ts and a depot that lists entries from Dt.inst.dDepot.ts. Init builds the fixed
 * frame first (AddStatic), then the item rows (AddItem), then the sub-tab buttons (AddTypeBtn).
 * Switching a top tab or a sub tab only changes the tab visuals and sends an HTTP request with
 * action code 2; AddItem rebuilds the rows for mItemType. mItemType, mLabelBtnIndex and mItemIndex
 * are shared state read by the buy, place, sell and detail paths. CloseWin stops the shop music
 * and hands audio back to the weather effect.
 */
using UnityEngine;
using System.Collections.Generic;using obdelin;
using System;
namespace com.rg.VeldeTor
{
	public class UWinShop : UWin
	{
		/// <summary>
		/// Root passed to Init; used for HTTP requests, for the build board (newBoard) and to
		/// remove this window on close.
		/// </summary>
		UMain mRt;

		/// <summary>
		/// Root container created by AddStatic at depth 0; the tab buttons, item rows, detail panel
		/// and sell panel are all created under it.
		/// </summary>
		public RgContainer mWinCont;//窗口容器

		/// <summary>
		/// Sell dialog built by AddSellWin; destroyed by its cancel button or by
		/// UpdateSellBuildInfo.
		/// </summary>
		public RgContainer mSellCont;//出售容器

		/// <summary>
		/// Destroyed and recreated on each AddTypeBtn call, so old sub-tab buttons and their
		/// listeners go away with it.
		/// </summary>
		RgContainer mLabelBtnCont;//标签按钮的容器

		/// <summary>
		/// Selected sub tab. ChangeSelect turns it into the request parameter a. ShowOneItemMes and
		/// AddSellWin treat index 3 differently from the rest.
		/// </summary>
		public int mLabelBtnIndex;//标签按钮的下标

		public RgSprite mSelectedBtn;

		RgLabel mTextGold;
		
		RgLabel mTextGem;
		
		RgLabel mTextEnergy;

		RgContainer mItemCont;//商品项的容器

		/// <summary>
		/// Row index into dBShop.ts or dDepot.ts. The buy and place handlers set it from the
		/// button's listener parameter, and ChangeSelect resets it to 0. ClickItem does not change
		/// it.
		/// </summary>
		public int mItemIndex;//商品项的下标

		/// <summary>
		/// Soft-clip mask 1110 wide and 400 high; every item row is parented to it, so rows outside
		/// this area are clipped until scrolled in.
		/// </summary>
		RgContainer mItemMask;//商品项的Mask

		RgContainer mItemMesCont;//商品提示详细

		/// <summary>
		/// Horizontal scroll view built on the mask's parent. Rows, lock overlays and the bag
		/// background all register drag with it, so dragging on any of them scrolls the list.
		/// </summary>
		UIScrollView scrollView;//滑动视图

		/// <summary>
		/// Starts as Shop, so Init always opens on the shop tab; the two top-tab handlers switch
		/// it.
		/// </summary>
		public ItemType mItemType = ItemType.Shop;//商品类型

		/// <summary>
		/// Sent as the e parameter of the sell request; AddSellWin reads its m_sellType argument
		/// only for the layout and the price.
		/// </summary>
		public SellItemType sellItemType;

		/// <summary>
		/// One sub-tab button is built per entry: three for the shop tab and four for the depot
		/// tab.
		/// </summary>
		string[] mItemNameArr;//标签按钮的名字

		/// <summary>
		/// Bag background image; AddItem registers drag on it, and it is the parent of the promo
		/// text bubble.
		/// </summary>
		RgTexture mItemBgCase;//装商品项的包的图片

		/// <summary>
		/// Promo text that UpdateShowMsg refills with a random one of three description strings.
		/// </summary>
		RgLabel mShowMsg;//推销文字

		ITask mSoundTask;

		/// <summary>
		/// Row index to its "new" badge sprite; cleared each time AddItem rebuilds the rows.
		/// </summary>
		Dictionary<int,RgSprite> mItemSignDic = new Dictionary<int, RgSprite>();//角标

		/// <summary>
		/// Shop row textures in row order; cleared and refilled only when the shop list is rebuilt.
		/// </summary>
		public List<RgTexture> mItemBgs = new List<RgTexture>();//所有的商品背景

		public List<RgSprite> mBtns = new List<RgSprite>();//所有的标签按钮

		/// <summary>
		/// Parallel to mItemNameList: entry i of each belongs to sub tab i. ChangeItemBg walks both
		/// lists to move the highlight.
		/// </summary>
		List<RgSprite> mItemBgList = new List<RgSprite>();

		List<RgLabel> mItemNameList = new List<RgLabel>();

		// new lesson tips
		public RgSprite TipForJianShe;
		public RgSprite TipForYuLe;
		public RgSprite TipForJingGuan;
		public RgSprite TipForMagicShop;

		/// <summary>
		/// The order matters: AddStatic creates mWinCont, mItemBgCase, mShowMsg and mItemNameArr,
		/// and AddItem and AddTypeBtn use all of them.
		/// </summary>
		public override void Init(UMain _rt)
		{
			base.Init(_rt,true);
			mRt = _rt;
			AddStatic();

          int itemIndex = 0;
          AddItem(mItemType);
          // Index 0 passed here, so the first sub tab is highlighted on open, which matches
          // mLabelBtnIndex's default of 0.
          AddTypeBtn(mItemType, itemIndex);
          // A one-shot flag set by the menu: it is cleared here, and sub tab 1 is selected, which
          // also sends a request for that tab.
          if (mRt.menu.mIsSwitchShopBtn)
          {
              mRt.menu.mIsSwitchShopBtn = false;
              ChangeSelect(1);
          }
          LessonMgr.inst.LessonContinue(0, 6);
          LessonMgr.inst.LessonContinue(1, 11);
          // Weather sound is stopped and the gacha music runs as a task kept in mSoundTask, so
          // CloseWin can stop it and restart the weather sound.
          WeatherEffect.inst.StopSoundTask();
          mSoundTask = TaskManager.inst.RunSimpleTask(Sound.instance.PlaySoundByFadeOut(3, "internalSound/bgm_gacha"));
		}
		
		/// <summary>
		/// Highlights sub tab 1 without sending any request. It only does this when the second
		/// comma-separated field of Dt.inst.mguide is "15", for example "3,15". mguide must contain
		/// a comma; otherwise index 1 throws.
		/// </summary>
		public void ChangeForLesson()
		{

			if(Dt.inst.mguide.Split(new char[] { ',' })[1] == "15")
			{
				ChangeItemBg(1);
			}
		}
		
		/// <summary>
		/// Builds the parts of the window that stay fixed: the cover layer, frame, gold and gem
		/// counters, close button, bag background, promo bubble and the two top tabs. It finishes
		/// by filling the counters through UpdateInfo.
		/// </summary>
		public void AddStatic()
		{
			mWinCont = RgCreator.CreateContainer(this, "mBagMain", 0, 0,_depth:0);

            // Dimming layer under the window, created before the frame so it sits below the frame.
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f, -1);

			mItemNameArr = new string[3]{MultiLanguage.inst.Format("571"),"娱乐",MultiLanguage.inst.Format("572")};

            RgTexture window = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/shop_07", "shop_07", 0, 265, mWinCont.Depth + 1, UIWidget.Pivot.Center, false);

            RgSprite mJinBi = RgCreator.CreateSprite(window.tf, "internalNGUI/Atlas/Base2/Base2", "shop02", -340 , 10, window.Depth + 1);

            RgSprite goldBg = RgCreator.CreateSprite(window.tf, "internalNGUI/Atlas/Base2/Base2", "shop09", 120, 10, window.Depth + 1);

            goldBg.SetStyle(UIBasicSprite.Type.Sliced);
            goldBg.SetWH(200, 49);

            RgSprite mJiaJinBi = RgCreator.CreateSprite(goldBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop07", -72, 0, goldBg.Depth + 1);

            RgSprite pluesBg = RgCreator.CreateSprite(goldBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop06", 80, 0, goldBg.Depth + 1);

            // Gold plus button: the shop closes first, then the top-up screen opens with true. The
            // gem plus button below passes false.
            pluesBg.GetEventLis(true).onClick += delegate(GameObject _go)
            {
                CloseWin();

                UMain.mr.uHomeInfo.OpenAddMoney(true);
            };

            // Right pivot at x 62, so the amount grows leftward from the plus button.
            mTextGold = RgCreator.CreateText(goldBg.tf, string.Empty, 62, 0, goldBg.Depth + 1,17,UIWidget.Pivot.Right);
            mTextGold.SpacingX = 2;
            mTextGold.SetColor(0xFEC047FF);

            RgSprite gemBg = RgCreator.CreateSprite(window.tf, "internalNGUI/Atlas/Base2/Base2", "shop09", 320, 10, window.Depth + 1);

            gemBg.SetStyle(UIBasicSprite.Type.Sliced);
            gemBg.SetWH(200, 49);

            RgSprite mZuanShi = RgCreator.CreateSprite(gemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop14", -72, 0, gemBg.Depth + 1);

            RgSprite plusBg = RgCreator.CreateSprite(gemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop06", 80, 0, gemBg.Depth + 1);

            plusBg.GetEventLis(true).onClick += delegate(GameObject _go)
            {
                CloseWin();

                UMain.mr.uHomeInfo.OpenAddMoney(false);
            };

            mTextGem = RgCreator.CreateText(gemBg.tf, string.Empty, 62, 0, gemBg.Depth + 1, 17, UIWidget.Pivot.Right);
            mTextGem.SpacingX = 2;
            mTextGem.SetColor(0xFF789CFF);

            RgSprite closeBg = RgCreator.CreateSprite(window.tf, "internalNGUI/Atlas/Base2/Base2", "shop05", 520, -40, window.Depth + 1);
            
            UIEventListener closeLis = closeBg.GetEventLis(true, true);
            
            closeLis.onClick += CloseWin;

			RgTexture itemBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/shop_05", "shop_05", 0, 176, mWinCont.Depth + 1, UIWidget.Pivot.Center, false);
			RgTexture itemCaseBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/shop_04", "shop_04", 0, -88, mWinCont.Depth + 1, UIWidget.Pivot.Center, false);
			mItemBgCase = RgCreator.CreateTexture(itemCaseBg.tf, "externalNGUI/Textures/shop_03", "shop_03", 0, -35, itemCaseBg.Depth + 1, UIWidget.Pivot.Center, false);
			RgSprite itemShowMsg = RgCreator.CreateSprite(mItemBgCase.tf, "internalNGUI/Atlas/Base2/Base2", "shop15", 0, 309, mItemBgCase.Depth + 1, UIWidget.Pivot.Center);
			// The initial promo text reads dBShop.ts[0], so the shop list must be non-empty when
			// the window is built.
			mShowMsg = RgCreator.CreateText(itemShowMsg.tf, MultiLanguage.inst.Format(Dt.inst.dBShop.ts[0].mData.desc), -230, 0, itemShowMsg.Depth + 1,21,UIWidget.Pivot.Left);
            mShowMsg.SetMaxWidth(440);
            mShowMsg.SetColor(0x565553FF);
			RgSprite labelBtnBg = RgCreator.CreateSprite(itemCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop01", 360, 248, itemCaseBg.Depth + 1,UIWidget.Pivot.Center);
			RgSprite tShopBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop04", -480, 1, itemBg.Depth + 1,UIWidget.Pivot.Center);
			RgSprite tDepotBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop03", -335, -2, itemBg.Depth + 1,UIWidget.Pivot.Center);

			RgLabel shopName = RgCreator.CreateText(tShopBg.tf, "建设", 0, -5, tShopBg.Depth + 1,30,UIWidget.Pivot.Center);
			RgLabel depotName = RgCreator.CreateText(tDepotBg.tf, "仓库", 0, -5, tDepotBg.Depth + 1,30,UIWidget.Pivot.Center);
			shopName.SetSpacling(10,0);
            shopName.SetColor(0x008DD9FF);
			depotName.SetSpacling(10,0);
            depotName.SetColor(0x488DD0FF);
			// Shop top tab. If the shop tab is already active, the click does nothing. Otherwise
			// the selected tab gets sprite shop04 at 147x81 and y 1, and the other tab drops to
			// shop03 at 143x69 and y -2.
			tShopBg.GetEventLis(false, false, true).onClick += delegate(GameObject a) {
				if ((int)mItemType == (int)ItemType.Shop) {
					return;
				}
				else{
					mLabelBtnIndex = 0;
					tShopBg.mUISprite.spriteName = "shop04";
					tShopBg.Y = 1;
					tShopBg.SetWH(147,81);
					tDepotBg.mUISprite.spriteName = "shop03";
					tDepotBg.Y = -2;
					tDepotBg.SetWH(143,69);
					mItemType = ItemType.Shop;
					mItemNameArr = new string[3]{MultiLanguage.inst.Format("571"),"娱乐",MultiLanguage.inst.Format("572")};
					// Only the buttons are rebuilt here. The item rows are rebuilt once the server
					// reply arrives: action code 2 makes SetBShopData/SetDepotData call AddItem.
					AddTypeBtn(mItemType);
					// mLabelBtnIndex was just set to 0, so this asks for a=2, the same value
					// ChangeSelect sends for sub tab 0.
					RgNetwork.SendHttp(mRt, "bshop", "&a=" + (mLabelBtnIndex + 2), 2);
				}
			};
			// 从shop切换到Depot
			tDepotBg.GetEventLis(false, false, true).onClick += delegate(GameObject a) {
				if (mItemType == ItemType.Depot) {
					return;
				}
				else{
					mLabelBtnIndex = 0;
					tShopBg.mUISprite.spriteName = "shop03";
					tShopBg.Y = -2;
					tShopBg.SetWH( 143 ,69);
					tDepotBg.mUISprite.spriteName = "shop04";
					tDepotBg.Y = 1;
					tDepotBg.SetWH(147,81);
					mItemType = ItemType.Depot;
					// The depot adds a fourth sub tab; ChangeSelect maps its index 3 to request
					// value 6.
					mItemNameArr = new string[4]{MultiLanguage.inst.Format("571"),"娱乐",MultiLanguage.inst.Format("572"),MultiLanguage.inst.Format("575")};
					AddTypeBtn(mItemType);
					// Request name "depot" instead of "bshop", with the same action code 2 as the
					// shop tab.
					RgNetwork.SendHttp(mRt, "depot", "&a=" + (mLabelBtnIndex + 2), 2);
				}
			};

			UpdateInfo();
			
		}

		/// <summary>
		/// Buys the shop entry at mItemIndex and places it on the board at (x, y). It checks money
		/// first, then the board and CanBuy. The function does nothing else on any failure except
		/// show a prompt.
		/// </summary>
		public void ClickBuy(float x = 9, float y = 3)
		{
			// Price multiplier. For entries of type 3 with a count string g "up/has", the price is
			// multiplied by up+1. For example, g "2/5" and buildmoney 100 give 300. Other entries
			// use a multiplier of 1.
			int btnUpMultiple = 1;
			if (!string.IsNullOrEmpty(Dt.inst.dBShop.ts[mItemIndex].g) && int.Parse(Dt.inst.dBShop.ts [mItemIndex].mData.type) == 3) {
				btnUpMultiple = int.Parse (Dt.inst.dBShop.ts [mItemIndex].g.Split ('/') [0]) + 1;
			}

			// btype 1 is checked against dCub.s, the amount shown in the gold counter, and btype 2
			// against dCub.g, the gem counter. Any other btype skips the money check.
			if (int.Parse (Dt.inst.dBShop.ts [mItemIndex].mData.btype) == 1 && Dt.inst.dCub.s < float.Parse (Dt.inst.dBShop.ts [mItemIndex].mData.buildmoney) * btnUpMultiple) {
				UWinTool.ShowTextPrompt (mWinCont, "金钱不足");
				return ;
			} else if (int.Parse (Dt.inst.dBShop.ts [mItemIndex].mData.btype) == 2 && Dt.inst.dCub.g < float.Parse (Dt.inst.dBShop.ts [mItemIndex].mData.buildmoney) * btnUpMultiple) {
				UWinTool.ShowTextPrompt (mWinCont, "水晶不足");
				return ;
			}

			// newBoard must exist and CanBuy must pass. The window is closed before the build is
			// added, and the menu is hidden after.
			if (mRt.newBoard != null && CanBuy())
			{
				CloseWin();

				Cf.IS_SET_BUILD = true;
				mRt.newBoard.AddNewBuild(false, new Vector2(x, y), Dt.inst.dBShop.ts[mItemIndex].mData);
				UMain.mr.menu.BackShow(false);
			}
			else
			{
                UWinTool.ShowTextPrompt(mWinCont, MultiLanguage.inst.Format("824"));
			}
		}

		/// <summary>
		/// Rebuilds the sub-tab row from mItemNameArr, highlighting the button at index. It does
		/// not change mLabelBtnIndex, so callers set that themselves.
		/// </summary>
		public void AddTypeBtn(ItemType itemType, int index = 0)
		{
			mLabelBtnCont = UtilG.Destory(mLabelBtnCont);
			mLabelBtnCont = RgCreator.CreateContainer(mWinCont, "mLabelBtnCont", 0, 0, mWinCont.Depth + 1);
			// The three lists are cleared together so ChangeItemBg and mBtns only see the new
			// buttons.
			mItemBgList.Clear ();
			mItemNameList.Clear ();
			mBtns.Clear();
			for (int i = 0; i < mItemNameArr.Length; i++)
			{
				// Buttons are spaced 120 apart from x -500: -500, -380, -260, then -140 for the
				// depot's fourth button.
				RgSprite labelBtnBg = RgCreator.CreateSprite(mLabelBtnCont, "internalNGUI/Atlas/Base2/Base2", "shop13", -500 + i * 120, 100, mLabelBtnCont.Depth + 1,UIWidget.Pivot.Center);

				mBtns.Add (labelBtnBg);

				UIEventListener lis = labelBtnBg.GetEventLis(false, false, true);

				// The button's own index rides on the listener, and ClickLableBtn reads it back.
				lis.parameter = i;

				lis.onClick += ClickLableBtn;

				RgLabel labelName = RgCreator.CreateText(labelBtnBg.tf, mItemNameArr[i], 0, 0, labelBtnBg.Depth + 1, 24,UIWidget.Pivot.Center);

				mItemBgList.Add (labelBtnBg);
				
				mItemNameList.Add (labelName);

				labelName.SetColor(0x818181FF);

				if (i == index)
				{
					labelBtnBg.mUISprite.spriteName = "shop12";
					labelName.SetColor(0x2D6FA3FF);
				}
			}
			
			// Runs after every rebuild so the lesson highlight is applied on top of the default
			// highlight.
			ChangeForLesson();
		}
		
		/// <summary>
		/// Reads the tab index stored on the listener by AddTypeBtn and passes it on to
		/// ChangeSelect.
		/// </summary>
		public void ClickLableBtn(GameObject _go)
		{
			int idx = (int)RgView.GetListener(_go).parameter;

			ChangeSelect (idx);
		}
		


		/// <summary>
		/// Moves the highlight, then sends a request only when the tab actually changes.
		/// </summary>
		public void ChangeSelect(int idx)
		{
			Debug.Log ("点击了第======="+idx+"========个按钮");

			// Called before the early return, so clicking the current tab still repaints the
			// highlight.
			ChangeItemBg (idx);

			if (mLabelBtnIndex == idx)
				return;

			mLabelBtnIndex = idx;
			
			// A new tab starts at its first row.
			mItemIndex = 0;

			// Sub tab to request value: 0→2, 1→3, 2→5, 3→6. Value 4 is skipped by adding 1 to
			// anything that would reach 4 or more.
			int selectIndex = mLabelBtnIndex + 2;
			if(selectIndex >= 4)
			{
				selectIndex += 1;
			}
			if ((int)mItemType == (int)ItemType.Shop)
			{
				RgNetwork.SendHttp(mRt, "bshop", "&a=" + selectIndex, 2);
			}
			else if (mItemType == ItemType.Depot)
			{
				RgNetwork.SendHttp(mRt, "depot", "&a=" + selectIndex, 2);
			}	
		}

		/// <summary>
		/// Paints button index with shop12 and a blue label, and every other button with shop13 and
		/// a grey label. An index outside the list leaves every button grey.
		/// </summary>
		void ChangeItemBg(int index)
		{
			for (int i = 0; i < mItemBgList.Count; i ++) {
				if(i == index)
				{
					mItemBgList[i].mUISprite.spriteName = "shop12";
				}else{
					mItemBgList[i].mUISprite.spriteName = "shop13";
				}
			}
			for (int i = 0; i < mItemNameList.Count; i ++) {
				if(i == index)
				{
					mItemNameList[i].SetColor(0x2D6FA3FF);
				}else{
					mItemNameList[i].SetColor(0x818181FF);
				}
			}
		}
		
		/// <summary>
		/// Replaces the whole row list for itemType. It destroys the old container, rebuilds the
		/// mask and scroll view, then creates one row per entry in dBShop.ts or dDepot.ts.
		/// </summary>
		public void AddItem(ItemType itemType)
		{
			mItemCont = UtilG.Destory(mItemCont);

			mItemCont = RgCreator.CreateContainer(mWinCont, "mItemCont", 0, 0);
			
			mItemSignDic.Clear();
			
			mItemMask = UtilUI.CreateMask(mItemCont, new Vector3(0, -120, 0), new Vector4(0, 0, 1110, 400), 2, UIDrawCall.Clipping.SoftClip);
			
			scrollView = mItemMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Left, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);

			mItemBgCase.SetDrag(scrollView);

			// Uses mItemType, not the itemType argument, and shows text for row 0.
			UpdateShowMsg (0);

			if ((int)itemType == (int)ItemType.Shop)
			{
				mItemBgs.Clear();
				
				for (int i = 0; i < Dt.inst.dBShop.ts.Count; i++)
				{
					// Rows are 280 apart starting at x -420 (-420, -140, 140, 420, 700, …); rows
					// outside the mask width are reached by scrolling.
					RgContainer mItemBg = RgCreator.CreateContainer(mItemMask, "mItemCont", -420 + i * 280, 0);

					RgTexture item = RgCreator.CreateTexture(mItemBg, "externalNGUI/Textures/shop_02", "shop_02", 0, 0, mItemBg.Depth + 1,UIWidget.Pivot.Center, false);
					
					mItemBgs.Add(item);
					
					// In the shop, the row container carries the click and drag listeners. In the
					// depot branch, the texture does.
					UIEventListener itemLis = mItemBg.GetEventLis(false, false, true);
					
					itemLis.parameter = i;
					
					itemLis.onClick += ClickItem;
					
					mItemBg.SetDrag(scrollView);

					RgLabel itemLabel = RgCreator.CreateText(item.tf, MultiLanguage.inst.Format(Dt.inst.dBShop.ts[i].mData.name), 0, 150, item.Depth + 1, 25,UIWidget.Pivot.Center);

					itemLabel.SetColor(0x0FACE6FF);
                    RgTexture iconBuilding = RgCreator.CreateTexture(item.tf, "externalNGUI/Textures/Build/build_" + Dt.inst.dBShop.ts[i].mData.id, "build_" + Dt.inst.dBShop.ts[i].mData.id, 0, 35, item.Depth + 1,UIWidget.Pivot.Center,false);
                    iconBuilding.SetScale(UtilG.ConvertToFloat(Dt.inst.dBShop.ts [i].mData.iconsize));
					RgSprite moneyBg = RgCreator.CreateSprite(item.tf, "internalNGUI/Atlas/Base2/Base2", "shop08", 0, -83, item.Depth + 1,UIWidget.Pivot.Center);
					if (int.Parse (Dt.inst.dBShop.ts [i].mData.btype) == 1)
					{
						RgSprite mJinBi = RgCreator.CreateSprite(moneyBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop07", -90, 0, moneyBg.Depth + 1,UIWidget.Pivot.Center);
						mJinBi.SetScale(0.8f);
					}else if(int.Parse (Dt.inst.dBShop.ts [i].mData.btype) == 2)
					{
						RgSprite mZuanShi = RgCreator.CreateSprite(moneyBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop14", -90, 0, moneyBg.Depth + 1,UIWidget.Pivot.Center);
						mZuanShi.SetScale(0.8f);
					}

					if(Dt.inst.dBShop.ts[i].mData.buildtype == 5)
					{
						RgLabel decorateValueLable = RgCreator.CreateText(item.tf, "装饰值：" + Dt.inst.dBShop.ts[i].mData.scoredec, 115, 125, item.Depth + 3,20,UIWidget.Pivot.Right);
						decorateValueLable.SetOutline(Color.white,1,1);
						decorateValueLable.SetColor(0xF16391FF);
					}
					
					// Shows the same price ClickBuy checks: buildmoney times up+1 for type 3
					// entries with a count string, otherwise times 1. For example, buildmoney 50
					// and g "1/4" give "100".
					RgLabel itemMoenyLabel = RgCreator.CreateText(moneyBg.tf, int.Parse (Dt.inst.dBShop.ts [i].mData.buildmoney) * (string.IsNullOrEmpty (Dt.inst.dBShop.ts [i].g) || int.Parse(Dt.inst.dBShop.ts[i].mData.type) != 3 ? 1 : int.Parse (Dt.inst.dBShop.ts [i].g.Split ('/') [0]) + 1) + string.Empty, 50, 0, moneyBg.Depth + 1, 25,UIWidget.Pivot.Center);

					// When dBShop.a is not 5, rows get the "new" badge and count-based locks. When
					// it is 5, only the f==2 lock applies.
					if (Dt.inst.dBShop.a != 5)
					{
						// 角标
						RgSprite buildSign = null;
						// a==1 on an entry marks it new; the badge sprite is kept in mItemSignDic
						// under the row index.
						if(Dt.inst.dBShop.ts[i].a == 1)
						{
							// 新
							buildSign = RgCreator.CreateSprite(item.tf, "internalNGUI/Atlas/Base2/Base2", "shop16", -80, 105, item.Depth + 2,UIWidget.Pivot.Center);
						}else if(buildSign != null){
							buildSign = UtilG.Destory(buildSign);
						}
						if(buildSign != null)
							mItemSignDic.Add(i, buildSign);

                        // f==2 marks the entry as locked; its locktext key gives the overlay
                        // message.
                        if (Dt.inst.dBShop.ts[i].f == 2)
						{
                            string levelMessage =  MultiLanguage.inst.Format(Dt.inst.dBShop.ts[i].mData.locktext);
							AddLockInfo(item, levelMessage);
						}else if (!string.IsNullOrEmpty(Dt.inst.dBShop.ts [i].g))
						{
							// g is "up/has"; has indexes the comma list lvlstart. For example, g
							// "1/1" with lvlstart "3,8,12" gives needLevel 8, and since 1>=1 the
							// row locks with the level-8 message. The "1/1" label is still shown.
							string[] g = Dt.inst.dBShop.ts [i].g.Split ('/');
							int upCount = int.Parse (g [0]);
							int hasCount = int.Parse (g [1]);

							string[] levelsStart = Dt.inst.dBShop.ts[i].mData.lvlstart.Split(',');
							if(hasCount < levelsStart.Length)
							{
								int needLevel = int.Parse(levelsStart[hasCount]);
								// has of 0 means the first level in lvlstart unlocks the entry.
								if(hasCount <= 0)
								{
									string levelMessage =  needLevel + "级解锁";
									AddLockInfo(item, levelMessage);
								}else{
									if (upCount >= hasCount)
									{
										string levelMessage = "解锁数量需要到达:" + needLevel + "级";
										AddLockInfo(item, levelMessage);
									}
									RgLabel itemFreeLabel = RgCreator.CreateText(item.tf, Dt.inst.dBShop.ts[i].g, 110, -50, item.Depth + 1, 20, UIWidget.Pivot.Right);
									itemFreeLabel.SetColor (0x178486FF);
								}
							}else if (upCount >= hasCount) {
								AddLockInfo(item, "已达上限");
							}
						}
					}else
					{
						// Sets the scale directly from iconsize, overriding the SetScale call
						// above.
						float scale = float.Parse (Dt.inst.dBShop.ts [i].mData.iconsize);
						iconBuilding.tf.localScale = new Vector3(scale, scale, scale);
						if (Dt.inst.dBShop.ts[i].f == 2)
						{
							// In this branch lvlstart is parsed as one integer, so it must not
							// hold a comma list.
							int levelShow = int.Parse(Dt.inst.dBShop.ts[i].mData.lvlstart);
							string levelMessage = "需要" + levelShow + "解锁";
							AddLockInfo(item, levelMessage);
						}
					}

					// 调整坐标控制
					if (!string.IsNullOrEmpty (Dt.inst.dBShop.ts [i].mData.iconoffset))
					{
						// Only the second comma field of iconoffset is used, and it replaces the
						// icon's default Y of 35.
						float offsetPosY = float.Parse(Dt.inst.dBShop.ts [i].mData.iconoffset.Split(',')[1]);
						iconBuilding.Y = offsetPosY;
					}
					
					RgSprite buyBg = RgCreator.CreateSprite(item.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0, -145, item.Depth + 1,UIWidget.Pivot.Center);

					RgLabel buyLabel = RgCreator.CreateText(buyBg.tf, "购买", 0, 0, buyBg.Depth + 1, 25, UIWidget.Pivot.Center);

					buyLabel.SetSpacling(20, 0);
					
					UIEventListener buyLis = buyBg.GetEventLis(true, false, true);
					
					// The row index goes on the buy button's listener, and OnClickBuy copies it
					// into mItemIndex.
					buyLis.parameter = i;
					
					buyLis.onClick += OnClickBuy;
				}
			}else if (itemType == ItemType.Depot)
			{
				for (int i = 0; i < Dt.inst.dDepot.ts.Count; i++)
				{
					RgContainer mItemBg = RgCreator.CreateContainer(mItemMask, "mItemCont", -420 + i * 280, 0);
					
					RgTexture item = RgCreator.CreateTexture(mItemBg, "externalNGUI/Textures/shop_02", "shop_02", 0, 0, mItemBg.Depth + 1,UIWidget.Pivot.Center, false);

					item.SetDrag(scrollView);
					
					UIEventListener itemLis = item.GetEventLis(false, false, true);
					
					itemLis.parameter = i;
					
					itemLis.onClick += ClickItem;

					if(Dt.inst.dDepot.ts[i].mData.buildtype == 5)
					{
						RgLabel decorateValueLable = RgCreator.CreateText(item.tf, "装饰值：" + Dt.inst.dDepot.ts[i].mData.scoredec, 115, 125, item.Depth + 3,20,UIWidget.Pivot.Right);
						decorateValueLable.SetOutline(Color.white,1,1);
						decorateValueLable.SetColor(0xF16391FF);
					}

					RgLabel itemLabel = RgCreator.CreateText(item.tf, MultiLanguage.inst.Format(Dt.inst.dDepot.ts[i].mData.name), 0, 150, item.Depth + 1, 25,UIWidget.Pivot.Center);

					itemLabel.SetColor(0x0FACE6FF);
					string tSkin = null;
					if(!string.IsNullOrEmpty(Dt.inst.dDepot.ts[i].mData.buildskin)){
						// buildskin is a semicolon list picked by level: lv 2 with "a;b;c" gives
						// "b". lv must be between 1 and the list length. Entries without a skin
						// list fall back to "build_" plus the id.
						tSkin = Dt.inst.dDepot.ts[i].mData.buildskin.Split(';')[Dt.inst.dDepot.ts[i].lv - 1];
					}else{
						tSkin = "build_" + Dt.inst.dDepot.ts[i].mData.id;
					}

					RgTexture iconBuilding = RgCreator.CreateTexture(item.tf, "externalNGUI/Textures/Build/" + tSkin, tSkin, 0, 20, item.Depth + 1,UIWidget.Pivot.Center,false);
                    iconBuilding.SetScale( UtilG.ConvertToFloat(Dt.inst.dDepot.ts[i].mData.iconsize));

					// msg is split on '/'. The label reads "建造产出:", the first field, the item
					// name, then "/" and the second field. stype "0" leaves the name lookup key
					// null.
					if (!string.IsNullOrEmpty(Dt.inst.dDepot.ts[i].msg))
					{
						string showRewardIconName = null;
						if(Dt.inst.dDepot.ts[i].mData.stype != "0")
						{
							showRewardIconName = Dt.inst.dDepot.ts[i].mData.stype;
						}

						string rewardsCount = "建造产出:" + Dt.inst.dDepot.ts[i].msg.Split('/')[0] + MultiLanguage.inst.Format(TableMgr.inst.GetItemDataByName(showRewardIconName).name) + "/" +Dt.inst.dDepot.ts[i].msg.Split('/')[1];
						RgLabel createMoneyLable = RgCreator.CreateText(item.tf, rewardsCount, -110, -60, item.Depth + 1,20,UIWidget.Pivot.Left);
                        createMoneyLable.SetColor(0x217D10FF);
                        createMoneyLable.SetMaxWidth(230);
					}

					RgSprite contentBg1 = RgCreator.CreateSprite(item.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -65, -145, item.Depth + 1,UIWidget.Pivot.Center);

					contentBg1.SetStyle(UIBasicSprite.Type.Sliced);
					contentBg1.SetWH(100, 57);
					
					RgLabel putLabel = RgCreator.CreateText(contentBg1.tf, "放置", 0, 0, contentBg1.Depth + 1, 25, UIWidget.Pivot.Center);

					putLabel.SetSpacling(20, 0);
					
					UIEventListener putLis = contentBg1.GetEventLis(true, false, true);
					
					// Put button at x -65 and sell button at x 65. Both carry the row index.
					putLis.parameter = i;
					
					putLis.onClick += OnClickPut;

					RgSprite contentBg = RgCreator.CreateSprite(item.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 65, -145, item.Depth + 1,UIWidget.Pivot.Center);
					
					contentBg.SetStyle(UIBasicSprite.Type.Sliced);
					contentBg.SetWH(100, 57);
					
					RgLabel sellLabel = RgCreator.CreateText(contentBg.tf, "出售", 0, 0, contentBg1.Depth + 1, 25, UIWidget.Pivot.Center);

					sellLabel.SetSpacling(20, 0);
					
					UIEventListener sellLis = contentBg.GetEventLis(true, false, true);
					
					sellLis.parameter = i;
					
					sellLis.onClick += OnClickSell;
				}
			}
		}

		/// <summary>
		/// 添加锁定时显示的信息
		/// </summary>
		void AddLockInfo(RgTexture texture, string msg)
		{
			RgTexture iconBg = RgCreator.CreateTexture(texture.tf, "externalNGUI/Textures/shop_01", "shop_01", 0, 0, texture.Depth + 3,UIWidget.Pivot.Center,false);
			RgSprite iconLock = RgCreator.CreateSprite(iconBg.tf, "internalNGUI/Atlas/Base/Base", "sign_lock", 0, 50, iconBg.Depth + 1,UIWidget.Pivot.Center);
			RgSprite levelBg = RgCreator.CreateSprite(iconBg.tf, "internalNGUI/Atlas/Base2/Base2", "lock_bg01", 0, 0, iconBg.Depth + 1,UIWidget.Pivot.Center);
			iconLock.SetScale (0.8f);
			RgLabel levelTip = RgCreator.CreateText(iconBg.tf, msg, 0, 0, iconBg.Depth + 2, 20,UIWidget.Pivot.Center);
			iconBg.GetEventLis(false,false,true);
			iconBg.SetDrag(scrollView);
		}

		/// <summary>
		/// Places a bought building at (9, 3); the depot's put button uses (10, 10).
		/// </summary>
		public void OnClickBuy(GameObject go)
		{
            mItemIndex = (int)RgView.GetListener(go).parameter;
			ClickBuy(9, 3);
		}

		public void OnClickPut(GameObject go)
		{
			 mItemIndex = (int)RgView.GetListener(go).parameter;
			PutBuildDown();
		}

		/// <summary>
		/// 放置建筑
		/// </summary>
		public void PutBuildDown(float x = 10, float y = 10)
		{
			if (Dt.inst.dDepot.ts.Count == 0)
				return;

			// For decorations (buildtype 5), the stack size nu is stored on the depot data as
			// RemainBuildNum before placement.
			if( Dt.inst.dDepot.ts[mItemIndex].mData.buildtype == 5)
			{
				Dt.inst.dDepot.RemainBuildNum = Dt.inst.dDepot.ts[mItemIndex].nu;
			}

			CloseWin();

			mRt.newBoard.AddNewBuild(true,new Vector2(x, y), Dt.inst.dDepot.ts[mItemIndex].mData,Dt.inst.dDepot.ts[mItemIndex].bid,Dt.inst.dDepot.ts[mItemIndex].lv);

			// Set after AddNewBuild has run.
			Cf.IS_FROM_DEPOT = true;

			UMain.mr.menu.BackShow(false);
		}

		/// <summary>
		/// Shows only a prompt; AddSellWin is not reached from here.
		/// </summary>
		public void OnClickSell(GameObject go)
		{
			UWinTool.ShowTextPrompt (mItemCont, "暂不支持出售");
		}

		/// <summary>
		/// Builds the detail panel for shop entry mItemIndex: name, descriptions, hourly rate, a
		/// large icon, lock or count state, and price. It always reads dBShop, even on the depot
		/// tab, and returns when mItemIndex is past the end.
		/// </summary>
		public void ShowOneItemMes()
		{
			if (Dt.inst.dBShop.ts.Count <= mItemIndex) {
				return;
			}

			mItemMesCont = UtilG.Destory(mItemMesCont);
			
			mItemMesCont = RgCreator.CreateContainer(mWinCont, "mItemMesCont", 0, 0, _depth:0);
			
			CONFIG_BUILD config = Dt.inst.dBShop.ts[mItemIndex].mData;
			// 1.添加建筑名称：
			RgLabel buildName = RgCreator.CreateText(mItemMesCont, MultiLanguage.inst.Format(config.name), -58, 168, 10, 24, UIWidget.Pivot.Center,true);

			// 2.建筑描述
			RgLabel itemMsg = RgCreator.CreateText(mItemMesCont, MultiLanguage.inst.Format(config.desk2), 280, 200, 10, 22, UIWidget.Pivot.TopLeft,true);
			itemMsg.SetColor(0x3F3E36FF);
            itemMsg.SetMaxWidth(230);
			RgLabel itemMsg1 = RgCreator.CreateText(mItemMesCont, MultiLanguage.inst.Format(config.desc), 295, 66, 10, 22, UIWidget.Pivot.TopLeft,true);
			itemMsg1.SetColor(0x3F3E36FF);
            itemMsg1.SetMaxWidth(230);
			itemMsg1.SetSpacling(1, 8);
			// 3.建筑产出速率
			RgLabel buildDesc = RgCreator.CreateText(mItemMesCont, MultiLanguage.inst.Format(config.desk1), -58, 105, 6, 25, UIWidget.Pivot.Center,true);
			buildDesc.SetColor(0x3F3E36FF);

			if (mLabelBtnIndex != 3)
			{
				// The rate is buildmoney divided by 15 with integer division: 300 gives 20 per
				// hour. It is left out on sub tab 3.
				RgLabel earnPerHour = RgCreator.CreateText(mItemMesCont, MultiLanguage.inst.Format("556") + UtilG.ConvertToInt32(config.buildmoney) / 15 + "/小时", 400, -70, 10, 24, UIWidget.Pivot.Center,true);
				earnPerHour.SetColor(0x007AD0FF);
			}

			// 4.建筑图标
            RgTexture iconChest = RgCreator.CreateTexture(mItemMesCont, "externalNGUI/Textures/Build/build_" + config.id, "build_" + config.id, -56, -50, 5,UIWidget.Pivot.Center,false);
			// Drawn at 2.5 times the row icon scale.
			iconChest.SetScale(float.Parse(config.iconsize) * 2.5f);

		    if(Dt.inst.dBShop.ts[mItemIndex].f == 2)
		    {
				string[] lvStart = null;
				if (!string.IsNullOrEmpty (Dt.inst.dBShop.ts [mItemIndex].mData.lvlstart)) {
					lvStart = Dt.inst.dBShop.ts [mItemIndex].mData.lvlstart.Split (',');
					// The lock line formats text 2419 with the first level from lvlstart. If
					// locktext is set, it replaces that text.
					RgLabel lv = RgCreator.CreateText (mItemMesCont, MultiLanguage.inst.Format ("2419", new string[] { lvStart [0] }), 155, -155, 6, 25, UIWidget.Pivot.Right, true);
                    if (!string.IsNullOrEmpty(Dt.inst.dBShop.ts[mItemIndex].mData.locktext))
                    {
                        lv.Text = MultiLanguage.inst.Format(Dt.inst.dBShop.ts[mItemIndex].mData.locktext);
                    }
					lv.SetColor (0x555555FF);

				}
                RgSprite mLockIcon = RgCreator.CreateSprite(mItemMesCont, "internalNGUI/Atlas/Base/Base", "sign_lock", 180, -150, 6, UIWidget.Pivot.Center);
                mLockIcon.SetScale(0.7f);
                
            }else
			{
				if (!string.IsNullOrEmpty (Dt.inst.dBShop.ts [mItemIndex].g))
				{
					string[] freeCount = Dt.inst.dBShop.ts[mItemIndex].g.Split ('/');
					// 免费时候显示免费次数
					RgLabel freeCountLabel = RgCreator.CreateText(mItemMesCont, Dt.inst.dBShop.ts[mItemIndex].g, 173, -149, 10, 25,UIWidget.Pivot.Center,true);
					int freeUpCount = int.Parse (freeCount [0]);
					int freeHasCount = int.Parse (freeCount [1]);
					// Black while up < has, which is when CanBuy lets the purchase through; grey
					// once the count is used up.
					if (freeUpCount < freeHasCount) {
						freeCountLabel.SetColor (Color.black);
					} else {
						freeCountLabel.SetColor (Color.gray);
					}
				}
			}
			
			// 5.建筑货币
			RgSprite moneyBg = null;

			string strCoin = config.buildmoney;
			string buyType = config.btype;
			// Gem icon only for btype "2"; any other value shows gold.
			if(buyType == "2"){
				moneyBg = RgCreator.CreateSprite(mItemMesCont, "internalNGUI/Atlas/Base/Base", "icon_gem", 416, -149, 6,UIWidget.Pivot.Left);
			}else{
                moneyBg = RgCreator.CreateSprite(mItemMesCont, "internalNGUI/Atlas/Base/Base", "gold", 416, -149, 6,UIWidget.Pivot.Left);
			}
			moneyBg.SetScale (0.8f);
            RgLabel moneyNumber = RgCreator.CreateText(mItemMesCont, strCoin, 410, -149, 10,24,UIWidget.Pivot.Right,true);
		}

		/// <summary>
		/// 添加出售页面
		/// </summary>
		/// <param name="m_sellType">出售类型.</param>
		private void AddSellWin(SellItemType m_sellType)
		{
			int iteNum = 1;
			int perMoney = 0;

			mSellCont = RgCreator.CreateContainer(mWinCont, "mSellCont", 0, 0);
			
			mSellCont.SetPanel().depth = 10;
			
			UtilUI.CreateCoverLayer(mSellCont, 255, 0.5f, -1);
			
			RgTexture bgBuy = RgCreator.CreateTexture(mSellCont, "externalNGUI/Textures/bg_14", "bg_14", 0, 0, 6);
			//图片
			RgTexture iteIco = RgCreator.CreateTexture(mSellCont, "externalNGUI/Textures/Build/build_" + Dt.inst.dDepot.ts[mItemIndex].mData.id, "build_" + Dt.inst.dDepot.ts[mItemIndex].mData.id, 0, 60, 7);
			iteIco.SetScale(UtilG.ConvertToFloat(Dt.inst.dDepot.ts[mItemIndex].mData.iconsize));
			//文字
			RgLabel iteDesc = RgCreator.CreateText(mSellCont, "LV" + Dt.inst.dDepot.ts[mItemIndex].lv + MultiLanguage.inst.Format(Dt.inst.dDepot.ts[mItemIndex].mData.name), 0, 190, 7, 25,UIWidget.Pivot.Center,true);

			iteDesc.SetColor(0x3F3E36FF);
			// Sub tab 3 drops the "LV" level prefix from the title.
			if (mLabelBtnIndex == 3)
			{
				iteDesc.Text = MultiLanguage.inst.Format(Dt.inst.dDepot.ts[mItemIndex].mData.name);
			}
			RgSprite iteWorthBg = RgCreator.CreateSprite(mSellCont, "internalNGUI/Atlas/Base/Base", "bottom01", 0, -90, 7,UIWidget.Pivot.Center);

			iteWorthBg.SetStyle(UIBasicSprite.Type.Sliced);
			
			iteWorthBg.SetWH(300, 60);
			
			RgLabel iteWorth = RgCreator.CreateText(iteWorthBg.tf, MultiLanguage.inst.Format("639"), -125, 0, iteWorthBg.Depth + 1, 25, UIWidget.Pivot.Left );
			RgLabel tSellNum = RgCreator.CreateText(iteWorthBg.tf, perMoney + "", 35, 0, iteWorthBg.Depth + 1, 24, UIWidget.Pivot.Center);
			RgSprite tCoin = RgCreator.CreateSprite(iteWorthBg.tf, "internalNGUI/Atlas/Base/Base", "gold", 125, 0, iteWorthBg.Depth + 1,UIWidget.Pivot.Right);
			iteWorth.SetColor(0x3F3E36FF);
			tSellNum.SetColor(0xEF3D57FF);

			RDDepotItem data = Dt.inst.dDepot.ts[mItemIndex];
			
			if (m_sellType == SellItemType.SELL_BUILD)
			{
				string thingArr = data.mData.buildmoney;
				// For buildings, the price is only computed when the buildmoney string has more
				// than one character; otherwise it stays 0. With 100 and lv 3: money1 is 300,
				// (100+300)*3/2 is 600, and halved gives 300.
				if (thingArr.Length > 1) {
                    int moneyCount = int.Parse (thingArr);
                    int money1 = moneyCount * (data.lv);
                    perMoney = ((moneyCount + money1) * (data.lv) / 2 )/2;
				}
				tSellNum.Text = perMoney + "";
			}
			else if (m_sellType == SellItemType.SELL_DECORATE)
			{
				// Decorations sell for half of buildmoney per unit, with integer division.
				perMoney = int.Parse (Dt.inst.dDepot.ts[mItemIndex].mData.buildmoney)/ 2;
				tSellNum.Text = perMoney + "";
				
				RgSprite itemBg = RgCreator.CreateSprite(mSellCont, "internalNGUI/Atlas/Base/Base", "bg_18", 0, -45, 7,UIWidget.Pivot.Center);
				
				var tItemLabel = RgCreator.CreateText(itemBg.tf, "1", 0, 0, itemBg.Depth + 1, 25,UIWidget.Pivot.Center);
				
				tItemLabel.SetColor(0x008ED8FF);
				
				RgSprite contentBg1 = RgCreator.CreateSprite(mSellCont, "internalNGUI/Atlas/Base/Base", "num_dec",-140, -45, 7,UIWidget.Pivot.Center);
				RgSprite contentBg = RgCreator.CreateSprite(mSellCont, "internalNGUI/Atlas/Base/Base", "num_add",140, -45, 7,UIWidget.Pivot.Center);
				

				iteWorthBg.Y = -110;
				iteIco.Y = 78;
                contentBg1.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
                {
                    Debug.Log("数量减=========");
                    // The minus button only lowers the count while it is above 1. The plus button
                    // below only raises it while it is below nu. Either way the total is per-unit
                    // price times count: 50 per unit at count 3 shows 150.
                    if(iteNum > 1 && iteNum <= data.nu){
                        iteNum --;
                    }
                    tItemLabel.Text = iteNum + "";
                   
                    tSellNum.Text = (perMoney * iteNum) + "";
                };
                contentBg.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
                {
                    Debug.Log("数量加=========");
                    if(iteNum > 0 && iteNum < data.nu)
                    {
                        iteNum ++;
                    }
                    tItemLabel.Text = iteNum + "";
                   
                    tSellNum.Text = (perMoney * iteNum) + "";
                };
			}
			
			RgSprite sellBtn = RgCreator.CreateSprite(mSellCont, "internalNGUI/Atlas/Base/Base", "btn2_0", -80, -180, 7, UIWidget.Pivot.Center);
            RgLabel labelTips = RgCreator.CreateText(mSellCont, MultiLanguage.inst.Format("725"), -80, -180, 8, 25, UIWidget.Pivot.Center, true); 
			// 确认出售按钮
			RgSprite okBuyBtn = RgCreator.CreateSprite(mSellCont, "internalNGUI/Atlas/Base/Base", "btn_04", 80, -180, 7, UIWidget.Pivot.Center);
            RgLabel labelSure = RgCreator.CreateText(mSellCont, MultiLanguage.inst.Format("638"), 80, -180, 8, 25, UIWidget.Pivot.Center, true); 
			okBuyBtn.SetStyle(UIBasicSprite.Type.Sliced);
			okBuyBtn.SetWH (132, 64);
			
			okBuyBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				Debug.Log("开始出售=========");
				// The request sends the depot entry's bid, its full stack size nu as c,
				// sellItemType as e and its id as g, with action code 11. The picker count iteNum
				// is not sent.
				RgNetwork.SendHttp(mRt, "action", "&key=b11&a=" + Dt.inst.dDepot.ts[mItemIndex].bid +"&c="+ Dt.inst.dDepot.ts[mItemIndex].nu + "&e=" + ((int)sellItemType)+"&g="+Dt.inst.dDepot.ts[mItemIndex].id, 11);
			
			};
			
			sellBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				mSellCont = UtilG.Destory(mSellCont);
			};
			
		}
		
		// 点击时如果商品是建筑物且已经有了则不能购买（不判断钱是否足够）
		public bool CanBuy()
		{
			// f==2, the locked state that AddItem draws with an overlay, always blocks the
			// purchase.
			if (Dt.inst.dBShop.ts [mItemIndex].f == 2) {
				return false;
			}
			// g is "up/has". The purchase is allowed only while up < has: "1/3" passes and "3/3"
			// fails. An empty g allows it.
			string freeMsg = Dt.inst.dBShop.ts [mItemIndex].g;
			if (!string.IsNullOrEmpty (freeMsg)) {
				string[] freeCount = freeMsg.Split ('/');
				int freeUpCount = int.Parse (freeCount [0]);
				int freeHasCount = int.Parse (freeCount [1]);
				if (freeUpCount < freeHasCount) {
					return true;
				}
				return false;
			} 
			return true;
		}

		/// <summary>
		/// dCub.s feeds the gold label and dCub.g the gem label.
		/// </summary>
		public void UpdateInfo()
		{
			mTextGold.Text = Dt.inst.dCub.s + "";
			mTextGem.Text = Dt.inst.dCub.g + "";
		}
		
		/// <summary>
		/// Closes any open sell dialog, rebuilds the rows for the current tab from the data as it
		/// stands now, and refreshes the currency counters.
		/// </summary>
		public void  UpdateSellBuildInfo()
		{
			if(mSellCont != null)
			{			
				mSellCont = UtilG.Destory(mSellCont);
			}
			AddItem(mItemType);
			
			UpdateInfo();
		}
		
		/// <summary>
		/// Only refreshes the promo text for the clicked row; mItemIndex stays as it was.
		/// </summary>
		private void ClickItem(GameObject _go)
		{
			int idx = (int)RgView.GetListener(_go).parameter;
			
			Debug.Log ("点击了第======="+idx+"========个商品");
			UpdateShowMsg (idx);
		}

		/// <summary>
		/// Updates the show message. Call this method when show a shop win or click on other button like jianzhu ,huanle and jingguan
		/// </summary>
		/// <param name="idx">Shop index.</param>
		public void UpdateShowMsg(int idx)
		{
			// Random.Range with int bounds excludes the upper one, so this is 0, 1 or 2, picking
			// desc, desk1 or desk2.
			int indexOfItem = UnityEngine.Random.Range(0, 3);
			if ((int)mItemType == (int)ItemType.Shop) {
				// An empty or null list shows a fixed fallback line instead of indexing. A
				// non-empty list still needs idx to be in range.
				if (Dt.inst.dBShop.ts == null || Dt.inst.dBShop.ts.Count == 0) {
					mShowMsg.Text = "我心爱的建筑呢？";
					return;
				}
				CONFIG_BUILD config = Dt.inst.dBShop.ts [idx].mData;
				string[] tStrArr = new string[3]{
					config.desc,
					config.desk1,
					config.desk2
				};
				mShowMsg.Text = MultiLanguage.inst.Format(tStrArr [indexOfItem]);
			}else if (mItemType == ItemType.Depot) {
				if(Dt.inst.dDepot.ts == null || Dt.inst.dDepot.ts.Count == 0){
					mShowMsg.Text = "我心爱的建筑呢？";
					return;
				}
				CONFIG_BUILD config = Dt.inst.dDepot.ts[idx].mData;
				string[] tStrArr = new string[3]{
					config.desc,
					config.desk1,
					config.desk2
				};
				mShowMsg.Text = MultiLanguage.inst.Format(tStrArr [indexOfItem]);
			}
			
		}
		
		/// <summary>
		/// Runs on the close button and before the buy, top-up and place actions.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
			Debug.Log ("点击返回按钮！！！！！！！！！");
			base.CloseWin(_go);

			// The task is cleared after stopping, so a second close does not stop it again; the
			// weather sound is restarted on every call.
			if(mSoundTask != null)
			{
				TaskManager.inst.StopTask(mSoundTask);
				mSoundTask = null;
			}

			WeatherEffect.inst.StartSoundTask();

			// The root drops its reference to this window last.
			mRt.RemoveWinShop();
		}
	}
}
