/*
 * Builds one row in the battle item column with an icon, a count and a description bubble that
 * starts hidden. Clicking a row toggles its bubble. uWinBattle.mCurShowingItemID and the static
 * mShowingDesc together track the one visible bubble, with -1 meaning none, so opening another row
 * hides the previous one. Only midata is read, so the FightItem must be of the item kind.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class ItemsForMsg 
	{
		public RgSprite mDescBg = null;
		/// <summary>
		/// Static, so it is shared by every row and still points at the open bubble when another
		/// row is clicked.
		/// </summary>
		private static RgSprite mShowingDesc = null;
		public ItemsForMsg(int id,FightItem item,UWinBattle uWinBattle)
		{
			// Rows stack 110 apart from y -170, so id 2 sits at y 50.
			RgSprite mItembases = RgCreator.CreateSprite(uWinBattle.mItemBg.tf,"internalNGUI/Atlas/Base2/Base2","battle2_itembg",0,-170+id*110,uWinBattle.mItemBg.Depth+1,UIWidget.Pivot.Center);
			mDescBg = RgCreator.CreateSprite(mItembases.tf,"internalNGUI/Atlas/Base/Base","binfo_msgbg",65,0,mItembases.Depth+1,UIWidget.Pivot.Left);
			mDescBg.SetStyle(UIBasicSprite.Type.Sliced);
			mDescBg.SetWH(110,80);
			RgLabel tDesc = RgCreator.CreateText(mDescBg.tf,item.midata.desc,8,30,mDescBg.Depth+1,18,UIWidget.Pivot.TopLeft);
			tDesc.SetColor(Color.black);
			tDesc.SetMaxWidth(100);
			tDesc.SpacingX = 1; 
			tDesc.SpacingY = 3;
			RgSprite tHead = RgCreator.CreateSprite(mDescBg.tf,"internalNGUI/Atlas/Base/Base","binfo_sanjiao",-7,0,mDescBg.Depth+1);
			tHead.SetScale(new Vector3(-1,1,1));
			RgSprite tMsgBg = RgCreator.CreateSprite(mItembases.tf,"externalNGUI/Atlas/Item/Item"+item.midata.iconteam,item.midata.icon,0,0,mItembases.Depth+1);
			tMsgBg.SetScale(0.8f);
			RgLabel tNum = RgCreator.CreateText(mItembases.tf,item.mNum.ToString(),40,-35,mItembases.Depth+2,20,UIWidget.Pivot.Right);
			tNum.SetColor(Color.black);

			mDescBg.active = false;
			mItembases.GetEventLis(false).onClick += (GameObject _go) =>
			{
				if(uWinBattle.mCurShowingItemID == -1)
				{
					uWinBattle.mCurShowingItemID = id;
					mDescBg.active = true;
					mShowingDesc = mDescBg;
				}
				else if(uWinBattle.mCurShowingItemID == id)
				{
					mDescBg.active = false;
					uWinBattle.mCurShowingItemID = -1;
					mShowingDesc = null;
				}
				else
				{
					if(mShowingDesc != null)
						mShowingDesc.active = false;
					mDescBg.active = true;
					mShowingDesc = mDescBg;
					uWinBattle.mCurShowingItemID = id;
				}
			};
		}
	}
}
