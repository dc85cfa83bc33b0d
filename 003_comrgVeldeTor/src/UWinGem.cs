/*
 * Runs the top-up window: a fixed panel with a title, a close button and an optional one-yuan
 * offer, plus a six-tile grid that sells either gems for money or coins for crystals. Init picks
 * the mode from uHomeInfo.mIsAddCoin. AddStatic must run before AddItems, because the grid is
 * parented under mGemCont and uses mCaseBg's depth. Gem tiles and the one-yuan button send a p3
 * request through GetGem, using the listener's parameter. Coin tiles check the crystal balance,
 * record mIndex and open a confirm box, whose ConfirmBtn then sends h7 with that mIndex. Closing
 * the window destroys mGemCont and everything under it.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	public class UWinGem : UWin
	{
		public UMain                    mRt;
		public RgContainer              mGemCont;                       // 钻石面版
		public RgContainer              mItemCont;
		public RgContainer              mListMask;
		public UIScrollView             mListScroll;
		private RgTexture               mCaseBg;                        // 显示背景
		public  PayType                 mPayType;
		public RgTexture                mTopBg;
		public RgSprite                 mOneYuanBg;
		public string                   mIsFirstPay = "true";
		public List<RgSprite>               mFirstPaySignList = new List<RgSprite>();
		/// <summary>
		/// One-based coin pack id. Each coin tile click sets it, and ConfirmBtn reads it later.
		/// </summary>
		public int                      mIndex = 1;

		public override void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt = _rt;
            
            if(mRt.uHomeInfo.mIsAddCoin)
				mPayType = PayType.Coin;
			else
				mPayType = PayType.Gem;
			AddStatic();					// 添加初始化面版
			AddItems(mPayType);
		}

		// 初始化面版
		public void AddStatic()
		{
			Debug.Log("水晶！！！");
			// Destroying any earlier panel first lets AddStatic be called again without stacking a
			// second copy.
			mGemCont = UtilG.Destory(mGemCont);
			mGemCont = RgCreator.CreateContainer(this, "mGemCont");				// 钻石面版
			mGemCont.SetPanel().depth = 5;
			UtilUI.CreateCoverLayer(mGemCont, 0xffU, 0.5f);					// 初始化游戏背景

			mCaseBg = RgCreator.CreateTexture(mGemCont, "externalNGUI/Textures/paygem_01", "paygem_01",
				0, 0, 3, UIWidget.Pivot.Center, false);
			RgLabel winTitle = RgCreator.CreateText(mCaseBg.tf, "钻石", 0, 245, mCaseBg.Depth + 1, 25);
			winTitle.SetColor(0x15718AFF);
			                                                             // 充值列表面版
			mTopBg = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/paygem_02", "paygem_02",
				0, 140, mCaseBg.Depth + 1, UIWidget.Pivot.Center, false);

			// Called only after mTopBg exists, because the one-yuan button is parented to it.
			UpdateOneYuan();
			RgSprite winCloseBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_05",                // 关闭按钮
				380, 265, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			winCloseBtn.GetEventLis().onClick += CloseWin;
		}

		// 初始化item
		public void AddItems(PayType payType)
		{
			// Rebuilding drops the previous grid along with its mask and scroll view, so AddItems
			// can be called again to switch modes.
			mItemCont = UtilG.Destory(mItemCont);
			mItemCont = RgCreator.CreateContainer(mGemCont, "mItemCont", 3, 0);				// 列表面版
			mListMask = UtilUI.CreateMask(mItemCont, new Vector3(0, -95), new Vector4(0,0,734,320), 10);		// 列表遮罩
			mListScroll = mListMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical,		// 钻石列表
				UIWidget.Pivot.Top, 5, true);

			if(payType == PayType.Gem){								// 如果是钻石购买面版
				mIsFirstPay = PlayerPrefs.GetString("IS_FIRST_PAY_GEM");
				mFirstPaySignList.Clear();
				// Six tiles form a 3 by 2 grid; for example, i = 4 gives x = -245 + 245 = 0 and y
				// = 55 - 210 = -155. Each tile reads recharge row i+1. GetRechargeData returns
				// null for a missing id and crData is used directly, so rows 1 to 6 are needed.
				for(int i = 0; i < 6; ++i){
					CONFIG_RECHARGE crData = GetRechargeData(i + 1);
					RgSprite itemBg = RgCreator.CreateSprite(mListMask, "internalNGUI/Atlas/Base2/Base2", "gem_07",         // 钻石背
						-245 + (i % 3) * 245, 55 - 210 * (i / 3), mCaseBg.Depth + 1, UIWidget.Pivot.Center);
					RgSprite textBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop14",	// 钻石数文字背景
						-10 - i * 5, 75, itemBg.Depth + 2, UIWidget.Pivot.Center);
					textBg.SetScale(0.8f);
					RgLabel gemNum = RgCreator.CreateText(textBg.tf, crData.num, 25, 0, textBg.Depth + 1, 25, UIWidget.Pivot.Left);
					gemNum.SetColor(0xFFAE9DFF);
					gemNum.SetOutline(0x6E1C1EFF);

					itemBg.SetDrag(mListScroll);
					RgSprite gemBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "gem_0" + (i + 1),          // 钻石图片
						0, 0, itemBg.Depth + 1, UIWidget.Pivot.Center);
					RgSprite priceBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "gem_17",				// 价格背景
						0, -68, itemBg.Depth + 2, UIWidget.Pivot.Center);
					RgLabel gemPrice = RgCreator.CreateText(priceBg.tf, "\xFFE5" + crData.rmb, 0, 0, priceBg.Depth + 1, 25);
					UIEventListener itemEvent = priceBg.GetEventLis();
					// Gem tiles carry ids 1 to 6. Id 0 is left for the one-yuan button, which
					// GetGem turns into request value 101.
					itemEvent.parameter = i + 1;
					itemEvent.onClick += GetGem;					
				}
			}else if(mPayType == PayType.Coin){						// 如果是金钱购买面版
				for(int i = 0; i < 6; ++i){
					CONFIG_ADDMONEY addMoneyData = GetAddMoneyData(i + 1);
					RgSprite itemBg = RgCreator.CreateSprite(mItemCont, "internalNGUI/Atlas/Base2/Base2", "gem_07",         // 金钱背
						-245 + (i % 3) * 245, 80 - 210 * (i / 3), mCaseBg.Depth + 1, UIWidget.Pivot.Center);
					RgSprite textBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop07",	// 金钱文字背景
						-20 - i * 5, 75, itemBg.Depth + 1, UIWidget.Pivot.Center);
					textBg.SetScale(0.8f);
					RgLabel gemNum = RgCreator.CreateText(textBg.tf, addMoneyData.coin, 25, 0, itemBg.Depth + 1, 28, UIWidget.Pivot.Left);
					gemNum.SetColor(0xFFFC38FF);
					gemNum.SetOutline(0x0B7E93FF);

					RgSprite gemBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "gem_1" + (i + 1),           // 金钱图片
						0, 0, itemBg.Depth + 1, UIWidget.Pivot.Center);
					RgSprite priceBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "gem_17",				// 价格背景
						0, -68, itemBg.Depth + 2, UIWidget.Pivot.Center);
					RgSprite crystBg = RgCreator.CreateSprite(priceBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop14",	// 钻石数文字背景
						-20, 0, priceBg.Depth + 1, UIWidget.Pivot.Center);
					crystBg.SetScale(0.8f);
					RgLabel crystalNum = RgCreator.CreateText(crystBg.tf, addMoneyData.crystal, 25, 0, crystBg.Depth + 1, 25, UIWidget.Pivot.Left);
					UIEventListener itemEvent = priceBg.GetEventLis();
					// Coin tiles carry the zero-based index and add one when looking up the row,
					// unlike the one-based gem tiles.
					itemEvent.parameter = i;
					itemEvent.onClick += delegate(GameObject go){
						int idx = (int)RgView.GetListener(go).parameter;
						mIndex = idx + 1;
						CONFIG_ADDMONEY itemData = GetAddMoneyData(idx + 1);
						// The crystal cost is parsed with int.Parse, which throws on text that is
						// not a whole number. When the balance is too low, the tile only shows a
						// text prompt.
						if(Dt.inst.dCub.g >= int.Parse(itemData.crystal)){
								int Ypos;
								// The only difference between packs here is the vertical offset
								// passed to ConfirmWin: packs 3, 5 and 6 use -17, and the rest use
								// -10.
								if(mIndex == 3 || mIndex == 5 || mIndex == 6)
									Ypos = -17;
								else
									Ypos = -10;
							UWinTool.ConfirmWin(mItemCont, "是否花费" + itemData.crystal + "          购买" + itemData.coin + "金币", ConfirmBtn, "icon_gem", Ypos, 5f, false, true);                            
						}else{
							UWinTool.ShowTextPrompt(UMain.mr, "水晶不足", 10, 0);
						}
					};
				}
			}
		}

		public void GetGem(GameObject _go)
		{
			int _index = (int)RgView.GetListener(_go).parameter;
			// Parameter 0 comes only from the one-yuan button; every other value is sent as it is.
			if(_index == 0){
				RgNetwork.SendHttp(UMain.mr, "action", "&key=p3&a=" + 101, _index);	// 1元钻石
			}else{
			RgNetwork.SendHttp(UMain.mr, "action", "&key=p3&a=" + _index, _index);		// 钻石组
			}
		}

		private void ConfirmBtn(){
			// Sends whatever mIndex the most recent coin tile click stored, so the request matches
			// the pack behind the open confirm box.
			RgNetwork.SendHttp(mRt, "action", "&key=h7&a=" + mIndex, 0);	// 金币组
		}


		private void UpdataPayGem()
		{
			// Records in PlayerPrefs that the first gem purchase happened, then destroys each
			// first-pay sign and writes Destory's result back into its slot.
			PlayerPrefs.SetString("IS_FIRST_PAY_GEM", "false");
			for(int i = 0; i < mFirstPaySignList.Count; ++i){
				mFirstPaySignList[i] = UtilG.Destory(mFirstPaySignList[i]);
			}
		}

		// 查找充值表中的金币
		private CONFIG_ADDMONEY GetAddMoneyData(int id)
		{
			// Scans the whole table linearly and returns the first row with a matching id, or null
			// if none matches.
			foreach (CONFIG_ADDMONEY data in TableMgr.inst.AddMoneyArray.items) {
				if(data.id == id)
					return data;
			}
			return null;
		}

		// 查找充值表中的钻石
		private CONFIG_RECHARGE GetRechargeData(int id)
		{
			foreach (CONFIG_RECHARGE data in TableMgr.inst.RechargeArray.items) {
				if(data.id == id){
					return data;
				}
			}
			return null;
		}

		public void UpdateOneYuan()
		{
			// Safe to call repeatedly. With the switch on, the button is built once and kept; with
			// it off, any existing button is destroyed. Calling this again after the switch
			// changes brings the panel in line.
			if(Dt.inst.dCbb.tp19 == 1){ // 1元购买钻石开关
				if(mOneYuanBg == null){ // 1元钻石
					mOneYuanBg = RgCreator.CreateSprite(mTopBg.tf, "internalNGUI/Atlas/Base5/Base5", "gem_btn",         // 1元钻石
						35, -20, mTopBg.Depth + 1, UIWidget.Pivot.Center);
					RgLabel oneYuanText = RgCreator.CreateText(mOneYuanBg.tf, "1￥=60", -18, 0, mOneYuanBg.Depth + 1, 22);      
					RgSprite oneYuanImg = RgCreator.CreateSprite(mOneYuanBg.tf, "externalNGUI/Atlas/Item/Item", "gold",         // 1元钻石图片
						42, 0, mOneYuanBg.Depth + 1, UIWidget.Pivot.Center);
					oneYuanImg.SetScale(0.6f);
					UIEventListener oneYuanEvent = mOneYuanBg.GetEventLis();
					oneYuanEvent.parameter = 0;
					oneYuanEvent.onClick += GetGem;
				}
			}else{
				if(mOneYuanBg != null)
					mOneYuanBg = UtilG.Destory(mOneYuanBg);
			}
		}

		// 关闭面版
		public override void CloseWin(GameObject _go)
		{
			base.CloseWin(_go);
			Debug.Log("取消！");
			// mItemCont and the one-yuan button live under mGemCont, so this single destroy
			// removes the whole panel.
			mGemCont = UtilG.Destory(mGemCont);
		}
	}
}
