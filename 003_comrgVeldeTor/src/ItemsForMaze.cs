/*
 * Creates the clickable icon tiles for maze rewards and the bag on the battle window, each backed
 * by a FightItem. One constructor turns a network reward entry into a tile on the house event row.
 * Another lays out victory rewards. The third shows bag contents in a display grid, a battle-end
 * grid or the house bag row. Tiles that take clicks pass mKey as the listener parameter to a
 * UWinBattle handler, so the handler can tell which entry was tapped. Each shown tile is bound to
 * its panel's scroll view for dragging.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class ItemsForMaze
	{
		public FightItem mBattleData = null;
		public RgContainer tCont = null;
		public RgSprite tItemBg = null;
		public RgSprite tItemHd = null;
		public RgLabel mNum_Txt = null;
		public UIEventListener uClick = null;
		/// <summary>
		/// Passed to the click handler to identify this tile; it defaults to empty in the third
		/// constructor.
		/// </summary>
		public string mKey;
		public bool mIsBattleEnd;
		public ItemsForMaze(int id,UWinBattle uWinBattle,RDRewards.Ks netdata,string key)
		{
			// A t of 1 marks a resource, so the FightItem fills mrdata; any other value fills
			// midata.
			if(netdata.t == 1)
			{
				mBattleData = new FightItem(netdata.i,netdata.n,false);
			}
			else
			{
				mBattleData = new FightItem(netdata.i,netdata.n,true);
			}
			mKey = key;
			mIsBattleEnd = false;
			// Tiles sit in one row 115 apart: id 0 lands at x -280 and id 3 at x 65.
			tCont = RgCreator.CreateContainer(uWinBattle.mHouseEventMask,"tCont",-280+id*115,0,uWinBattle.mHouseEventMask.Depth+1);
			tItemBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base5/Base5","g5_3",0,0,tCont.Depth+1,UIWidget.Pivot.Center);
			if(mBattleData.mIsItem)
			{
				tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.midata.iconteam,mBattleData.midata.icon.ToString(),0,13,tItemBg.Depth+1,UIWidget.Pivot.Center);
				tItemHd.SetScale(0.7f);
				RgLabel tName = RgCreator.CreateText(tItemBg.tf,MultiLanguage.inst.Format(mBattleData.midata.name),0,-45,tItemBg.Depth+1,16,UIWidget.Pivot.Center);
				tName.SetColor(0x677272FF);
			}
			else
			{
				tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.mrdata.iconteam,mBattleData.mrdata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
				RgLabel tName = RgCreator.CreateText(tItemBg.tf,MultiLanguage.inst.Format(mBattleData.mrdata.name),0,-45,tItemBg.Depth+1,16,UIWidget.Pivot.Center);
				tName.SetColor(0x677272FF);
			}

			// The count label sits at the tile's lower right, two depths above the background so
			// it draws over the icon and name.
			mNum_Txt = RgCreator.CreateText(tItemBg.tf,mBattleData.mNum.ToString(),35,-10,tItemBg.Depth+2,25,UIWidget.Pivot.Center);
			mNum_Txt.SetColor(Color.white);
			mNum_Txt.SetOutline(0xa7805cff,2,2);
			uClick = tCont.GetEventLis();
			uClick.parameter = mKey;
			uClick.onClick += uWinBattle.PutEventItemInBag;
			// Binds dragging on the tile to the event scroll view, so swiping across tiles still
			// scrolls the row.
			tCont.SetDrag(uWinBattle.mHouseEventScroll);
		}
		public ItemsForMaze(int id,UWinBattle uWinBattle,int itemId,int itemeNum,bool isItem,string key)
		{
			mKey = key;
			mIsBattleEnd = true;
			mBattleData = new FightItem(itemId,itemeNum,isItem);
			// With a zero count, mKey and mBattleData are still kept, but no UI is built and every
			// widget field stays null.
			if(itemeNum == 0)
				return;
			// Three-column grid with columns 125 apart and rows 110 apart: id 4 is column 1, row
			// 1, giving x 0 and y -55.
			tCont = RgCreator.CreateContainer(uWinBattle.mVicMask,"itemCont",-125+id%3*125,55-110*(id/3),uWinBattle.mVicMask.Depth+2);
			tItemBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base5/Base5","g5_8",0,0,tCont.Depth+1,UIWidget.Pivot.Center);
			mNum_Txt = RgCreator.CreateText(tItemBg.tf,itemeNum.ToString(),45,-37,tItemBg.Depth+2,20,UIWidget.Pivot.Right);
			mNum_Txt.SetColor(0x8ED9FF);
			uClick = tCont.GetEventLis();
			uClick.parameter = mKey;
			uClick.onClick += uWinBattle.PutEventItemInBag;
			if(isItem)
			{
				tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.midata.iconteam,mBattleData.midata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
				tItemHd.SetScale(0.7f);
				// Draws one star per point of the item's star field, 16 apart starting at x -40.
				for(int i = 0;i < UtilG.ConvertToInt32(mBattleData.midata.star);i ++)
				{
					RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf,"internalNGUI/Atlas/Base2/Base2","store_03",-40+i*16,38,tItemBg.Depth+1,UIWidget.Pivot.Center);
					tStar.SetScale(0.8f);
				}
			}
			else
			{
				tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.mrdata.iconteam,mBattleData.mrdata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
				for(int i = 0;i < UtilG.ConvertToInt32(mBattleData.mrdata.star);i ++)
				{
					RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf,"internalNGUI/Atlas/Base2/Base2","store_03",-40+i*16,38,tItemBg.Depth+1,UIWidget.Pivot.Center);
					tStar.SetScale(0.8f);
				}
			}
			tCont.SetDrag(uWinBattle.mVicScrol);
		}
		/// <summary>
		/// isShow takes priority over isBattleEnd, and when neither is set the tile goes on the
		/// house bag row. Each branch builds nothing when the count is zero.
		/// </summary>
		public ItemsForMaze(int id,UWinBattle uWinBattle,FightItem battleData,bool isShow,bool isBattleEnd = false,string key = "")
		{
			mBattleData = battleData;
			mKey = key;
			mIsBattleEnd = isBattleEnd;
			if(isShow)
			{
				if(mBattleData.mNum == 0)
					return;
				// Five-column grid 120 apart: id 7 is column 2, row 1, giving x 0 and y 30.
				tCont = RgCreator.CreateContainer(uWinBattle.mBagItemMask,"mItemCont",-240+id%5*120,150-120*(id/5),uWinBattle.mBagItemMask.Depth+2);
				// Declared as a local, so the tItemBg field stays null on this path. This tile
				// also gets no click listener and keeps no count label in mNum_Txt.
				RgSprite tItemBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base5/Base5","maze_bbd",0,0,tCont.Depth+1,UIWidget.Pivot.Center);
				if(mBattleData.mIsItem)
				{
					tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.midata.iconteam,mBattleData.midata.icon,0,10,tItemBg.Depth+1,UIWidget.Pivot.Center);
					tItemHd.SetScale(0.5f);
				}
				else
				{
					tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.mrdata.iconteam,mBattleData.mrdata.icon,0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
				}
				RgLabel tNum = RgCreator.CreateText(tItemBg.tf,mBattleData.mNum.ToString(),33,-44,tItemBg.Depth+2,20,UIWidget.Pivot.Right);
				tCont.SetDrag(uWinBattle.mBagShowScrollView);
			}
			else if(isBattleEnd)
			{
				if(mBattleData.mNum == 0)
					return;
				// Uses the same three-column layout as the victory grid, but is parented to the
				// bag mask, and clicks go to GetBagItemToEvent rather than PutEventItemInBag.
				tCont = RgCreator.CreateContainer(uWinBattle.mBagMask,"itemCont",-125+id%3*125,55-110*(id/3),uWinBattle.mBagMask.Depth+2);
				tItemBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base5/Base5","g5_8",0,0,tCont.Depth+1,UIWidget.Pivot.Center);
				mNum_Txt = RgCreator.CreateText(tItemBg.tf,mBattleData.mNum.ToString(),45,-37,tItemBg.Depth+2,20,UIWidget.Pivot.Right);
				mNum_Txt.SetColor(0x8ED9FF);
				uClick = tCont.GetEventLis();
				uClick.parameter = mKey;
				uClick.onClick += uWinBattle.GetBagItemToEvent;
				if(mBattleData.mIsItem)
				{
					tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.midata.iconteam,mBattleData.midata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
					tItemHd.SetScale(0.7f);
					for(int i = 0;i < UtilG.ConvertToInt32(mBattleData.midata.star);i ++)
					{
						RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf,"internalNGUI/Atlas/Base2/Base2","store_03",-40+i*16,38,tItemBg.Depth+1,UIWidget.Pivot.Center);
						tStar.SetScale(0.8f);
					}
				}
				else
				{
					tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.mrdata.iconteam,mBattleData.mrdata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
					for(int i = 0;i < UtilG.ConvertToInt32(mBattleData.mrdata.star);i ++)
					{
						RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf,"internalNGUI/Atlas/Base2/Base2","store_03",-40+i*16,38,tItemBg.Depth+1,UIWidget.Pivot.Center);
						tStar.SetScale(0.8f);
					}
				}
				tCont.SetDrag(uWinBattle.mBagScrol);
			}
			else
			{
				if(mBattleData.mNum == 0)
					return;
				// Tiles form a single row 110 apart: id 0 at x -290 and id 2 at x -70.
				tCont = RgCreator.CreateContainer(uWinBattle.mHouseBagMask,"tCont",-290+id*110,0,uWinBattle.mHouseBagMask.Depth+1);
				tItemBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base3/Base3","fight_03",0,0,tCont.Depth+1,UIWidget.Pivot.Center);
				if(mBattleData.mIsItem)
				{
					tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.midata.iconteam,mBattleData.midata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
					tItemHd.SetScale(0.7f);
				}
				else
				{
					tItemHd = RgCreator.CreateSprite(tItemBg.tf,"externalNGUI/Atlas/Item/Item"+mBattleData.mrdata.iconteam,mBattleData.mrdata.icon.ToString(),0,0,tItemBg.Depth+1,UIWidget.Pivot.Center);
				}
				mNum_Txt = RgCreator.CreateText(tItemBg.tf,mBattleData.mNum.ToString(),40,-35,tItemBg.Depth+2,20,UIWidget.Pivot.Right);
				mNum_Txt.SetColor(0xa7805cff);
				mNum_Txt.SetOutline(Color.white,1,1);
				uClick = tCont.GetEventLis();
				uClick.parameter = mKey;
				uClick.onClick += uWinBattle.GetBagItemToEvent;
				tCont.SetDrag(uWinBattle.mHouseBagScroll);
			}
		}
	}
}
