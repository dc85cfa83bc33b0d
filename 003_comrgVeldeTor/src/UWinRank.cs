/*
 * Builds a modal ranking window with a dimmed cover, a framed panel, four category tabs, a
 * scrollable list of ranked rows and a footer for the player's own entry. Init stores the owning
 * UMain and runs AddStatic. AddStatic creates every widget and ends with AddBtns and then
 * AddPlayerItem, so the tab lists and the row list exist before any click. Clicking a different
 * tab restyles all four tabs and sends a "ranking" request. AddPlayerItem rebuilds the rows from
 * Dt.inst.dRanking: its ts list feeds the rows and its first ms entry feeds the footer. Closing
 * destroys the root container and calls mRt.RemoveWinRank.
 */
using com.rg.VeldeTor;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace com.rg.VeldeTor {
public class UWinRank : UWin
{
	public UMain mRt;
	public  RgContainer mRankCont;
	RgTexture mCaseBg;
	
	
	RgContainer mItemMask;
	UIScrollView mScrollView;
	
	/// <summary>
	/// Holds one entry per shown row; every AddPlayerItem run empties it and fills it again.
	/// </summary>
	List<PlayerItem> mPlayerItemList = new List<PlayerItem>();
	
	/// <summary>
	/// mBtnList and the name list below are indexed by tab number 0-3, the listener parameter, not
	/// by screen order. This lets OnClickBtn restyle tab i through mBtnList[i] and mBtnNameList[i].
	/// </summary>
	List<RgSprite> mBtnList = new List<RgSprite>();
	List<RgLabel> mBtnNameList = new List<RgLabel>();
	/// <summary>
	/// The selected tab. It starts at 2 to match the tab that AddBtns draws highlighted, so a first
	/// click on that tab sends nothing.
	/// </summary>
	int mBtnIndex = 2;
	
	/// <summary>
	/// Kept as a field because AddPlayerItem later links it to the scroll view.
	/// </summary>
	RgTexture tBg2;
	RgLabel mSelfName;
	RgLabel mSelfRank;
	RgLabel mSelfValue;
	
	/// <summary>
	/// Holds the widgets of one list row. Each row sets either itemRankLabel or itemRankSprite,
	/// depending on whether it is in the top three.
	/// </summary>
	public class PlayerItem
	{
		public RgContainer itemCont;
		public RgSprite itemBg;
		public RgLabel itemName;
		public RgLabel itemNum;
		
		public RgLabel itemRankLabel;
		public RgSprite itemRankSprite;
		
		public void DestoryItem()
		{
			// Rows whose container was never created are skipped. The field takes Destory's return
			// value, so a later call sees that result.
			if( null!=itemCont )
			{
				itemCont = UtilG.Destory<RgContainer>( itemCont );	
			}
		}
	}
	
	
	public void Init(UMain _rt)
	{
		mRt = _rt;
		AddStatic ();
	}
	
	 public void AddStatic()
	{
		UnityEngine.Debug.Log("宿舍职介");
		// Destroying any earlier root first lets AddStatic run again without stacking a second
		// window.
		mRankCont = UtilG.Destory<RgContainer>(mRankCont);
		mRankCont = RgCreator.CreateContainer (this, "mRankCont", 0, 0 );
		UtilUI.CreateCoverLayer( mRankCont, 0x241F19FF, 0.5f, -1 );
		
		mCaseBg = RgCreator.CreateTexture (mRankCont,
		                                               "externalNGUI/Textures/maintip_bg", "maintip_bg", 
		                                               90,0, mRankCont.Depth + 1);
		mCaseBg.SetWH ( 812,620);
		
		
		RgSprite selfRankSprite = RgCreator.CreateSprite (mCaseBg.tf, 
		                                                  "internalNGUI/Atlas/Base3/Base3", "rank_05",
		                                                  0, 280, mCaseBg.Depth + 1);
		RgSprite selfNameSprite = RgCreator.CreateSprite (mCaseBg.tf, 
		                                                  "internalNGUI/Atlas/Base3/Base3", "rank_07",
		                                                  -13, -255, mCaseBg.Depth + 1);
		// The name label is created only when the self-ranking list has an entry;
		// UpdateSelfRankInfo checks the same condition before it fills rank and value.
		if(null != Dt.inst.dRanking.ms && 0 < Dt.inst.dRanking.ms.Count)
		{
			mSelfName = RgCreator.CreateText(selfNameSprite.tf,
			                                         Dt.inst.dRanking.ms[0].n,
			                                         -170,0,selfNameSprite.Depth + 1,25,UIWidget.Pivot.Left);
			mSelfName.SetOutline(0xC866BFFF, 2,2);
		}
		
		
		// The value and rank labels start empty and are filled by UpdateSelfRankInfo at the end of
		// AddPlayerItem.
		mSelfValue = RgCreator.CreateText(selfNameSprite.tf, 
		                                    string.Empty,
		                                    280,0,
		                                    selfNameSprite.Depth + 1,25,UIWidget.Pivot.Right);
		mSelfValue.SetColor(0x624000FF);
		
		mSelfRank = RgCreator.CreateText(selfNameSprite.tf, 
		                                    string.Empty,
		                                    -324,-2,
		                                    selfNameSprite.Depth + 1,25,UIWidget.Pivot.Center);
		mSelfRank.SetOutline(0xFF2E96FF,1,1);
		
		RgTexture tBg1 = RgCreator.CreateTexture(mCaseBg.tf,
		                                               "externalNGUI/Textures/maintip_listbot", "maintip_listbot",
		                                               -13, 10, mCaseBg.Depth + 1);
		tBg1.SetWH ( 734,450);
		
		tBg2 = RgCreator.CreateTexture(tBg1.tf,
		                                             "externalNGUI/Textures/rank_01", "rank_01",
		                                             0, 0, tBg1.Depth + 1);
		tBg2.SetWH ( 712,430);
		
		// The close button uses Depth + 10, so it draws above the other children of mCaseBg, which
		// use Depth + 1.
		RgSprite closeSprite = RgCreator.CreateSprite(mCaseBg.tf,
		                                                          "internalNGUI/Atlas/Base4/Base4", "maintip_close",
		                                                          365, 270, mCaseBg.Depth + 10);
		UIEventListener closeLis = closeSprite.GetEventLis(false, true, true);
		closeLis.onClick += OnClickClose;
		
		AddBtns();
		
		AddPlayerItem();
		
	}
	
	void AddBtns()
	{
		
		string[] sBtns = {"船运","金钱","等级","装饰"};
		// Tabs are placed by index, not loop order: from top to bottom, y values 220, 130, 40 and
		// -50 belong to tabs 2, 1, 3 and 0. Each index 0-3 matches one branch, so btnImageBg is
		// set before btnName uses its transform.
		for(int i = 0; i < 4; i ++)
		{
			RgSprite btnImageBg = null;
			if(i == 2)
			{
				btnImageBg = RgCreator.CreateSprite (mRankCont, 
				                                     "internalNGUI/Atlas/Base3/Base3", "rank_03",
				                                     -415,220, mCaseBg.Depth + 1);
			}
			
			if(i == 1)
			{
				btnImageBg = RgCreator.CreateSprite (mRankCont, 
				                                     "internalNGUI/Atlas/Base3/Base3", "rank_03",
				                                     -415,130, mCaseBg.Depth + 1);
			}
			
			if(i == 3)
			{
				btnImageBg = RgCreator.CreateSprite (mRankCont, 
				                                     "internalNGUI/Atlas/Base3/Base3", "rank_03",
				                                     -415,40, mCaseBg.Depth + 1);
			}
			
			if(i == 0)
			{
				btnImageBg = RgCreator.CreateSprite (mRankCont, 
				                                     "internalNGUI/Atlas/Base3/Base3", "rank_03",
				                                     -415,-50, mCaseBg.Depth + 1);
			}
			
			RgLabel btnName = RgCreator.CreateText(btnImageBg.tf,
			                                          "" + sBtns[i],
			                                          40,0,btnImageBg.Depth + 1,22,UIWidget.Pivot.Center);
			btnName.SetColor(0xCAEEEEFF);
			btnName.SetOutline(0x017486FF, 2,2);
			btnName.SpacingX = 5;
			
			// Tab 2 is drawn selected on creation, matching the starting value of mBtnIndex.
			if(i == 2)
			{
				btnImageBg.mUISprite.spriteName = "rank_02";
				btnName.SetColor(0xFFFFFFFF);
				btnName.SetOutline(0x026C87FF, 2,2);
			}
			
			// Each tab's icon name is "rank_1" plus its index, for example "rank_13" for tab 3.
			RgSprite imageSprite = RgCreator.CreateSprite (btnName.tf,
			                                               "internalNGUI/Atlas/Base5/Base5", "rank_1" + i,
			                                               -70,0, btnName.Depth + 1);
			
			mBtnList.Add(btnImageBg);
			mBtnNameList.Add(btnName);
			
			UIEventListener btnLis = btnImageBg.GetEventLis(true, false, true);
			// The tab index is stored on the listener so OnClickBtn can read it back from the
			// clicked object.
			btnLis.parameter = i;
			btnLis.onClick += OnClickBtn;
		}
	}
	
	void OnClickBtn(GameObject go)
	{
		int index = (int)RgView.GetListener(go).parameter;
		
		// Clicking the tab that is already active returns before any restyle or request.
		if(index == mBtnIndex)
		{
			return;
		}
		
		mBtnIndex = index;
		
		for(int i = 0 ; i < mBtnList.Count; i ++)
		{
			if(i == index)
			{
				mBtnList[i].mUISprite.spriteName = "rank_02";
				mBtnNameList[i].SetColor(0xFFFFFFFF);
				mBtnNameList[i].SetOutline(0x026C87FF, 2,2);
			}
			else
			{
				mBtnList[i].mUISprite.spriteName = "rank_03";
				mBtnNameList[i].SetColor(0xCAEEEEFF);
				mBtnNameList[i].SetOutline(0x017486FF, 2,2);
			}
		}
		
		
		// The request category is one-based: tab 0 sends "&a=1" and tab 3 sends "&a=4".
		RgNetwork.SendHttp(mRt, "ranking", "&a="+(mBtnIndex+1), 1);
	}
	
	void UpdateSelfRankInfo()
	{
		if(null != Dt.inst.dRanking.ms && 0 < Dt.inst.dRanking.ms.Count)
		{
			mSelfRank.Text = ( "" + Dt.inst.dRanking.ms[0].b );
			mSelfValue.Text = ( "" + Dt.inst.dRanking.ms[0].s );
		}
	}
	
	public void AddPlayerItem()
	{
		if(null == Dt.inst.dRanking)
		{
			return;
		}
		
		// The clipping mask and vertical scroll view are created on the first run only and reused
		// by later runs.
		if(null == mItemMask)
		{
			mItemMask = UtilUI.CreateMask(mRankCont,
			                       new Vector3(75,10,0),
			                       new Vector4(0,0,710,415), 
			                       10,UIDrawCall.Clipping.SoftClip);
			
			mScrollView = mItemMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical,UIWidget.Pivot.Top,5,true,UIScrollView.DragEffect.MomentumAndSpring);
			
			tBg2.SetDrag(mScrollView);
		}
		
		
		
		// Old rows are destroyed and the list is cleared before new rows are built, so repeated
		// calls do not pile up duplicate rows.
		foreach(PlayerItem item in mPlayerItemList)
		{
			item.DestoryItem();
		}
		
		mPlayerItemList.Clear();
		
		
		for(int i = 0 ; i < Dt.inst.dRanking.ts.Count; i ++)
		{
			PlayerItem item = new PlayerItem();
			mPlayerItemList.Add(item);
			// Row Y is 175 - i * 92, plus 20 * (i - 3) from index 3 on. Rows 0-3 sit at 175, 83,
			// -9 and -101, and later rows close up to 72 apart: row 4 sits at -173 and row 5 at
			// -245.
			item.itemCont = RgCreator.CreateContainer(mItemMask, "itemCont",0,175 - i * 92,10);
			
			item.itemBg = RgCreator.CreateSprite (item.itemCont,
			                                      "internalNGUI/Atlas/Base3/Base3", "rank_04",
			                                      0, 0, mCaseBg.Depth + 5);
			
			item.itemNum = RgCreator.CreateText(item.itemBg.tf,
			                                    Dt.inst.dRanking.ts[i].s + "",
			                                    280,0,item.itemBg.Depth + 1,25,UIWidget.Pivot.Right);
			item.itemNum.SetColor(0x624000FF);
			
			item.itemName = RgCreator.CreateText(item.itemBg.tf,
			                                     Dt.inst.dRanking.ts[i].n,
			                                     -163,0,item.itemBg.Depth + 1,25,UIWidget.Pivot.Left);
			item.itemName.SetColor(0xFF2E96FF);
			item.itemName.SetOutline(0xFEFFFFFF,2,2);
			
			// Rows from index 3 on show their one-based rank as text, so index 3 shows "4". The
			// top three get the sprites "rank_01" to "rank_03" instead, and their number drops by
			// 15 - i (15, 14, 13) and their name by 15.
			if(i>=3)
			{
				item.itemCont.Y += 20*(i-3);
				item.itemRankLabel = RgCreator.CreateText(item.itemBg.tf,
				                                          "" + (i+1),
				                                          -304,-3,item.itemBg.Depth + 1,25,UIWidget.Pivot.Center);
				item.itemRankLabel.SetOutline(0xFF2E96FF, 1,1);
			}
			else
			{
				item.itemRankSprite = RgCreator.CreateSprite (item.itemBg.tf,
				                                              "internalNGUI/Atlas/Text/Text", "rank_0"+(i+1),
				                                              -304,-24, item.itemBg.Depth + 1);
				item.itemNum.Y -= 15 - i;
				item.itemName.Y -= 15;
			}
			
			// The top three rows get their own background sprite and size. Rows 1 and 2 also move
			// the rank sprite from -24 up to -13 and -5; itemRankSprite exists for these indexes
			// because they took the else branch above.
			if(0 == i)
			{
				item.itemBg.mUISprite.spriteName = "rank_01";
				item.itemBg.SetWH ( 685, 118);
			}
			else if(1 == i)
			{
				item.itemBg.mUISprite.spriteName = "rank_08";
				item.itemBg.SetWH ( 690, 117);
				item.itemRankSprite.Y = -13;
			}else if(2 == i)
			{
				item.itemBg.mUISprite.spriteName = "rank_06";
				item.itemBg.SetWH ( 690, 117);
				item.itemRankSprite.Y = -5;
			}
			
			// Each row joins the scroll view's drag, so dragging on a row scrolls the list.
			item.itemBg.SetDrag(mScrollView);
		}
		
		// The footer is refreshed after the rows, so both reflect the same Dt.inst.dRanking data.
		UpdateSelfRankInfo();
		
	}
	
	void OnClickClose(GameObject go)
	{
		mRankCont = UtilG.Destory<RgContainer>(mRankCont);
		mRt.RemoveWinRank();
	}
		
}

}
