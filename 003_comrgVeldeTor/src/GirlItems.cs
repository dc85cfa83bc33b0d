/*
 * Builds two kinds of girl portrait tiles for the friend-home window at UMain.mr.uWinFriendHome.
 * CurGirlItem is a candidate in the scrolling list, and SelectGirlItem is a chosen slot. Both
 * constructors draw a background, a scaled head icon from the cloth's icon atlas, and a black bar
 * that shows an attack figure worked out the same way from level and quality tables. Clicking a
 * candidate passes its itemIndex to AddSelectGirl. A selected slot passes its itemIndex to
 * DecSelectGirl, but only after OpenClickEvent has wired its handler; CloseClickEvent unwires it
 * again.
 */
using System;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	public class CurGirlItem
	{
		public RgSprite itemBg;
		public RgSprite itemIcon;
		public int itemGirlID;
		public int itemClothID;
		public int itemIndex;
		public int itemQlv;
		public int itemL;
		public RDChoose.Gs netData;
		public RgLabel itemFightValue;
		public CurGirlItem (RgContainer cont, float x, float y, int idx, int clothID, int girlID, int girlQlv, int girlL)
		{
			this.itemBg = RgCreator.CreateSprite(cont, "internalNGUI/Atlas/Base3/Base3", "battle_hdbot", x, y, (cont.Depth + 1), UIWidget.Pivot.Center);
			RgSprite itemRankBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", "def_black", 0, -35, itemBg.Depth + 1, UIWidget.Pivot.Center);
			CONFIG_CLOTHES cloth = TableMgr.inst.GetClothesData(clothID);
			this.itemL = girlL;
			CONFIG_MAGICGIRL magicGirl = TableMgr.inst.GetMagicGirlDataByID(girlID);
			// Attack starts as the level-scaled value of the cloth's atks for itemL. When girlQlv
			// is above zero, entry girlQlv-1 of the comma-separated magicGirl.atk list is added,
			// so girlQlv 2 with "10,25,40" adds 25.
			float atk = UtilG.ConvertToFloat(BattleMgr.inst.GetLvBattleData(itemL, cloth.atks));
			if(girlQlv > 0)
				atk += UtilG.ConvertToFloat(magicGirl.atk.Split(',')[girlQlv - 1]);
			// The int cast truncates toward zero, so an attack of 37.8 shows as "ATK: 37".
			itemFightValue =  RgCreator.CreateText(itemRankBg.tf, "ATK: " + ((int)(atk)).ToString(), 0, 0, itemRankBg.Depth + 1, 17);
			this.itemIcon = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Head/Head" + cloth.iconteam, cloth.smallhead, 0, 0, itemBg.Depth + 1, UIWidget.Pivot.Center);
			itemIcon.SetScale(0.7f);
			this.itemGirlID = girlID;
			this.itemClothID = clothID;
			this.itemIndex = idx;
			this.itemQlv = girlQlv;
			// The list count is read at click time, so once mSelectGirlList reaches
			// Dt.inst.dChoose.b entries, further clicks add nothing.
			itemBg.GetEventLis(true, false, true).onClick += delegate(GameObject go) {
				if(UMain.mr.uWinFriendHome.mSelectGirlList.Count < Dt.inst.dChoose.b)
					UMain.mr.uWinFriendHome.AddSelectGirl(this.itemIndex);
			};
			// Dragging on the tile scrolls the window's list instead of stopping at the tile.
			itemBg.SetDrag(UMain.mr.uWinFriendHome.mScrollView);
		}
	}
	public class SelectGirlItem
	{
		public RgSprite itemBg;
		public RgSprite itemIcon;
		public UIEventListener itemClick;
		public int itemGirlID;
		public int itemClothID;
		public int itemIndex;
		public int itemQlv;
		public int itemL;
		public RDChoose.Gs netData;
		public RgLabel itemFightValue;
		public SelectGirlItem (RgSprite  spriteCont, float x, float y, int idx, int clothID, int girlID, int girlQlv, int girlL)
		{
			this.itemBg = RgCreator.CreateSprite(spriteCont.tf, "internalNGUI/Atlas/Base5/Base5", "fri_03", x, y, spriteCont.Depth + 1, UIWidget.Pivot.Center);
			CONFIG_CLOTHES cloth = TableMgr.inst.GetClothesData(clothID);
			// Icon depth falls as idx rises (idx 0 gives +10, idx 3 gives +7), so lower slots draw
			// above higher ones. The rank bar at +11 stays on top for any idx of zero or more.
			this.itemIcon = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Head/Head" + cloth.iconteam, cloth.smallhead, 0, 0, itemBg.Depth + 10 - idx, UIWidget.Pivot.Center);
			itemIcon.SetScale(0.6f);
			RgSprite itemRankBg = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", "def_black", 0, -35, itemBg.Depth + 11, UIWidget.Pivot.Center);
			CONFIG_MAGICGIRL magicGirl = TableMgr.inst.GetMagicGirlDataByID(girlID);
			this.itemL = girlL;
			float atk = UtilG.ConvertToFloat(BattleMgr.inst.GetLvBattleData(itemL, cloth.atks));
			if(girlQlv > 0)
				atk += UtilG.ConvertToFloat(magicGirl.atk.Split(',')[girlQlv - 1]);
			this.itemFightValue = RgCreator.CreateText(itemRankBg.tf, "ATK: " + ((int)(atk)).ToString(), 0, 0, itemRankBg.Depth + 1, 17);
			this.itemGirlID = girlID;
			this.itemClothID = clothID;
			this.itemIndex = idx;
			this.itemQlv = girlQlv;
		}
		public void ClickDele(GameObject go){
            // The slot is removed only while the current-girl background exists and is shown.
            if (UMain.mr.uWinFriendHome.mCurGirlBg != null && UMain.mr.uWinFriendHome.mCurGirlBg.active)
            {
                UMain.mr.uWinFriendHome.DecSelectGirl(this.itemIndex);
            }
        }
		public void OpenClickEvent(){
			if(itemBg == null)
				return;
			if(this.itemBg.collider != null)
				this.itemBg.collider.enabled=true;
			// Each call adds one more ClickDele subscription to the listener, and each
			// CloseClickEvent call removes one.
			this.itemClick = itemBg.GetEventLis(true, false, true);
			itemBg.GetEventLis(true, false, true).onClick += ClickDele;
		}
		public void CloseClickEvent(){
			if(itemBg == null)
				return;
			// Disabling the collider stops clicks from reaching the listener, in addition to the
			// handler being unsubscribed below.
			if(this.itemBg.collider != null)
				this.itemBg.collider.enabled=false;
			itemBg.GetEventLis(false, false, true).onClick -= ClickDele;
		}
	}
}
