/*
 * Builds a discount-shop window from the shared Dt.inst.dShopoff data. Init stores the root and
 * calls AddStatic, which lays out the frame, title, event time and description. AddDiscountItem
 * then starts a coroutine that fills a horizontally scrolling, clipped panel with one card per
 * entry in dShopoff.ts. Each buy button carries its list position as the listener parameter.
 * OnClickItem stores that position in mItemIndex and sends the purchase request, and
 * UpdataDiscountInfo later reads mItemIndex to refresh that same card. So UpdataDiscountInfo must
 * follow a click, and the card list must still match ts by index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor
{
	public class UWinDiscount : UWin
	{
		public 		UMain				mRt;
		
		public		RgContainer			mDiscountCont;
		/// <summary>
		/// Clipping mask that parents every card; it is destroyed and recreated on each rebuild,
		/// and destroyed without a rebuild when ts is null.
		/// </summary>
		private		RgContainer			mItemsMask;
		
		private		RgTexture			mCaseBg;
		/// <summary>
		/// Handle of the running card-building coroutine, kept so that a rebuild can stop it first.
		/// </summary>
		private		ITask				mAddItemTask;
		
		/// <summary>
		/// Position in ts and mDisItemList of the last clicked card; UpdataDiscountInfo indexes
		/// both lists with it.
		/// </summary>
		private		int					mItemIndex;
		
		/// <summary>
		/// Cards in the same order as dShopoff.ts, so index i here and ts[i] describe the same
		/// item.
		/// </summary>
		private 	List<DisItem> 		mDisItemList = new List<DisItem>();
		
		public 	RgLabel 		mTimeTxt;
		
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			
			mRt = _rt;
			AddStatic();
		}
		public void AddStatic()
		{
			// Destroys any earlier container first, so calling AddStatic again rebuilds the window
			// instead of stacking a second copy.
			mDiscountCont = UtilG.Destory(mDiscountCont);
			mDiscountCont = RgCreator.CreateContainer(this, "mDiscountCont", 0, 0, 0);
			
			//外框
			mCaseBg = RgCreator.CreateTexture(mDiscountCont, "externalNGUI/Textures/discount_01", "discount_01", 140, 5, mDiscountCont.Depth + 2);
			RgLabel tTitle = RgCreator.CreateText(mCaseBg.tf, "打折商城", 0, 267, mCaseBg.Depth + 1, 25);
			tTitle.SetColor(0x32ade6ff);
			
			//时间设置
			RgLabel tTime = RgCreator.CreateText(mCaseBg.tf, "活动时间:",-300 , 208, mCaseBg.Depth + 1, 25);
			mTimeTxt = RgCreator.CreateText(mCaseBg.tf, string.Empty, -226 , 208, mCaseBg.Depth + 1, 20,UIWidget.Pivot.Left);
			
			// Falls back to a fixed no-event text when the event time string is null or empty.
			if(!string.IsNullOrEmpty(Dt.inst.dShopoff.t))
			{
				mTimeTxt.Text = Dt.inst.dShopoff.t.ToString();
			}
			else
			{
				mTimeTxt.Text = "暂无活动";
			}
			
			//活动内容介绍	
			RgLabel tContent = RgCreator.CreateText(mCaseBg.tf, "活动内容:",-300 , 155, mCaseBg.Depth + 1, 25);
			RgLabel tContentDes = RgCreator.CreateText(mCaseBg.tf, "活动期间商品均打六折！",-226 , 155, mCaseBg.Depth + 1, 20,UIWidget.Pivot.Left);
			
			//可购买物品
			AddDiscountItem();
			
		}
		//上架物品
		private void AddDiscountItem()
		{
			if (Dt.inst.dShopoff.ts == null)
			{
				if (mItemsMask != null)
				{
					mItemsMask = UtilG.Destory(mItemsMask);
					
				}
				return;
			}
			
			// Stopping the previous task keeps two coroutines from adding cards under the same
			// mask at once.
			TaskManager.inst.StopTask(mAddItemTask);
			mAddItemTask = TaskManager.inst.RunSimpleTask(AddItemList());
		}
		private IEnumerator AddItemList()
		{
			mItemsMask = UtilG.Destory(mItemsMask);
			mDisItemList.Clear();
			mItemsMask = UtilUI.CreateMask(mDiscountCont, new Vector3(134,-60,0), new Vector4(0, 0, 760, 360), 2, UIDrawCall.Clipping.SoftClip);
			
			UIScrollView scrollView = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);			
			
			// This nearly invisible sprite (alpha 0.01) has a collider covering the 760x360 mask
			// area. Drags on empty space between cards therefore still move the scroll view.
			RgSprite transparentBg = RgCreator.CreateSprite(mDiscountCont, "internalNGUI/Atlas/Base/Base", "bg_white", 134, -60, mItemsMask.Depth + 1);
			transparentBg.SetStyle(UIBasicSprite.Type.Sliced);
			transparentBg.SetWH(760, 360);
			transparentBg.GetCollider();
			transparentBg.SetAlpha(0.01f);
			transparentBg.SetDrag(scrollView);
			
			for (int i = 0; i < Dt.inst.dShopoff.ts.Count; i++)
			{
				DisItem mItemInfo = new DisItem();
				//icon框
				mItemInfo.itemCont = RgCreator.CreateContainer(mItemsMask, "mItemCont", -280 + i * 210, 0, mItemsMask.Depth + 2);
				mItemInfo.itemBg = RgCreator.CreateSprite(mItemInfo.itemCont, "internalNGUI/Atlas/Base3/Base3", "aty_21", 0, 0, mItemInfo.itemCont.Depth + 1);
				
				mItemInfo.itemIndex = Dt.inst.dShopoff.ts[i].i;
				mItemInfo.itemId = Dt.inst.dShopoff.ts[i].id;
				CONFIG_ITEM tConfigData = TableMgr.inst.GetItemData(mItemInfo.itemId);
				//物品icon
				mItemInfo.itemIcon = RgCreator.CreateSprite(mItemInfo.itemBg.tf, "externalNGUI/Atlas/Item/Item" + tConfigData.iconteam, tConfigData.icon, 0, 80, mItemInfo.itemBg.Depth + 1);
				mItemInfo.itemIcon.SetScale(0.8f);
				mItemInfo.itemName = RgCreator.CreateText(mItemInfo.itemBg.tf, MultiLanguage.inst.Format(tConfigData.name), 0, 145, mItemInfo.itemBg.Depth + 2, 20);
				mItemInfo.itemName.SetColor(0x217a82ff);
				
				mItemInfo.itemNum = RgCreator.CreateText(mItemInfo.itemBg.tf, "可购买次数：" + Dt.inst.dShopoff.ts[i].n, 0, 5, mItemInfo.itemBg.Depth + 1, 20);
				mItemInfo.itemNum.SetColor(0x217a82ff);
				
				//购买物品
				RgSprite tCostPIcon = RgCreator.CreateSprite(mItemInfo.itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_gem", -10, -30, mItemInfo.itemBg.Depth + 1);
				RgSprite tCostGIcon = RgCreator.CreateSprite(mItemInfo.itemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_gem", -10, -80, mItemInfo.itemBg.Depth + 1);
				tCostPIcon.SetScale(0.8f);
				tCostGIcon.SetScale(0.8f);
				
				RgLabel tPPrice = RgCreator.CreateText(mItemInfo.itemBg.tf, "原价", -58, -30, mItemInfo.itemBg.Depth + 1, 25);
				tPPrice.SetColor(Color.gray);
				RgLabel tGPrice = RgCreator.CreateText(mItemInfo.itemBg.tf, "现价", -58, -80, mItemInfo.itemBg.Depth + 1, 25);
				mItemInfo.itemPPrice = RgCreator.CreateText(mItemInfo.itemBg.tf, Dt.inst.dShopoff.ts[i].p+"", 50, -30, mItemInfo.itemBg.Depth + 1, 24);
				mItemInfo.itemPPrice.SetColor(Color.gray);
				mItemInfo.itemGPrice = RgCreator.CreateText(mItemInfo.itemBg.tf, Dt.inst.dShopoff.ts[i].g+"", 50, -80, mItemInfo.itemBg.Depth + 1, 24);
				
				RgSprite tLine= RgCreator.CreateSprite(mItemInfo.itemBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_20", 0, -30, mItemInfo.itemBg.Depth + 2);
				
				mItemInfo.itemBuyBg = RgCreator.CreateSprite(mItemInfo.itemBg.tf, "internalNGUI/Atlas/Base/Base" , "redBtn_bg", 0, -142, mItemInfo.itemBg.Depth + 1);
				RgLabel tBuyTxt = RgCreator.CreateText(mItemInfo.itemBuyBg.tf, "购买", 0, 0, mItemInfo.itemBuyBg.Depth + 1, 25);
				
				mDisItemList.Add(mItemInfo);
				mItemInfo.itemCont.SetDrag(scrollView);
				
				mItemInfo.itemBuyClick = mItemInfo.itemBuyBg.GetEventLis(true,false,true);
				// Stores the card's position i, not the server index; OnClickItem reads it back to
				// find the card.
				mItemInfo.itemBuyClick.parameter = i;
				// Only entries whose f is 1 get a click handler; any other value leaves a grayed
				// button that does nothing.
				if (Dt.inst.dShopoff.ts[i].f == 1)
				{
					mItemInfo.itemBuyClick.onClick += OnClickItem;
				}
				else
				{
					mItemInfo.itemBuyBg.SetColor(Color.gray);

				}
				// Indices 0 to 12 are built in the first frame, then each later card ends with a
				// one-frame pause. For example, with 20 entries, cards 13 through 19 each wait a
				// frame.
				if (i > 12)
				{
					yield return null;
				}
			}
			yield return null;
		}
		
		private void OnClickItem(GameObject go)
		{
			Debug.Log("购买!!!");
			
			mItemIndex = (int)RgView.GetListener(go).parameter;
			
			// Sends the entry's own index field (itemIndex), not its list position; the reply is
			// handled outside this class.
			RgNetwork.SendHttp(mRt, "action", "&key=l5&a=" + mDisItemList[mItemIndex].itemIndex, 0);
		
		}
		
		/// <summary>
		/// Redraws the count on the card at mItemIndex from current ts data. When that entry's f
		/// has become 2, the button is grayed and the click handler removed, so it cannot be bought
		/// again.
		/// </summary>
		public void UpdataDiscountInfo()
		{
			mDisItemList[mItemIndex].itemNum.Text = "可购买次数：" + Dt.inst.dShopoff.ts[mItemIndex].n;
			if (Dt.inst.dShopoff.ts[mItemIndex].f == 2)
			{
				mDisItemList[mItemIndex].itemBuyBg.SetColor(Color.gray);
				mDisItemList[mItemIndex].itemBuyClick.onClick -= OnClickItem;
			}
		}
	}
	
	/// <summary>
	/// Holds the widgets of one discount card, plus the server index and item id it was built from.
	/// </summary>
	public class DisItem
	{
		public	RgContainer		itemCont;
		public	RgSprite		itemBg;
		public	RgSprite		itemIcon;
		public  RgLabel			itemName;
		public	RgLabel			itemNum;
		
		public	RgSprite		itemBuyBg;
		public	RgLabel			itemPPrice;
		public	RgLabel			itemGPrice;
		public	UIEventListener itemBuyClick;
		
		public  int				itemIndex;
		public  int				itemId;
	}
}
