/*
 * Builds one tile of the make window's item grid from a CONFIG_MAKE row. The tile has a framed
 * name label, a star-ranked background, the item icon, one star sprite per star, a gray lock
 * overlay and an optional new badge. The click handler reads the window's state and this tile's
 * lock and badge at click time. It either shows item info for a locked tile or asks the window to
 * show this item.
 */
using UnityEngine;


namespace com.rg.VeldeTor
{
	public class Item
	{
		public RgContainer tCont;
		public RgSprite tBg;
		public RgSprite tSelect;
		public RgSprite tHd;
		public obdelin.CONFIG_MAKE mdata;
		public RgSprite tBlack;
		public UWinMakeNew.ShowType mType;
		public RDMake.Ts mNetData;
		public RDConvert.Ts mConvertData;
		public RgSprite tNew;
		public int mConvertIndex;
		
		
		public Item(int id, UWinMakeNew uWinMakeNew, UWinMakeNew.ShowType tType, obdelin.CONFIG_MAKE mMake, RDMake.Ts netData, RDConvert.Ts convertData = null)
		{
			this.mdata = mMake;
			this.mType = tType;
			// Tiles fill three columns, 130 apart, with rows 127 apart. For example, id 4 lands in
			// column 1, row 1, at x = -130 + 130 = 0 and y = 180 - 127 = 53.
			this.tCont = RgCreator.CreateContainer(uWinMakeNew.mListMask, "tCont", (float)(-130 + id % 3 * 130), (float)(180 - id / 3 * 127), 0, 0f);
			RgSprite tFrame = RgCreator.CreateSprite(this.tCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, -5f, 0, UIWidget.Pivot.Center);
			RgLabel tName = RgCreator.CreateText(tFrame.tf, MultiLanguage.inst.Format(this.mdata.name, null), 0f, -60f, tFrame.Depth + 3, 20, UIWidget.Pivot.Center);
			tName.SetColor(1431655935u);
			tFrame.SetWH(135f, 135f);
			tFrame.SetDrag(uWinMakeNew.mListScroll);
			this.tBg = RgCreator.CreateSprite(this.tCont, "internalNGUI/Atlas/Base2/Base2", "make_starbot" + this.mdata.star, 0f, 0f, 1, UIWidget.Pivot.Center);
			this.tSelect = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_selected", 0f, 0f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
			this.tSelect.active = false;
			this.tBg.SetDrag(uWinMakeNew.mListScroll);
			// The handler uses tBlack, which is created further down. This works because the
			// handler only runs on a click, after construction has finished.
			this.tBg.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				// Clicks are ignored while the window's mCanMakeForAnim flag is false.
				if (!uWinMakeNew.mCanMakeForAnim)
				{
					return;
				}
				if (this.tNew != null)
				{
					this.tNew = UtilG.Destory<RgSprite>(this.tNew);
				}
				// A locked tile shows its name and description, and the next check then returns,
				// so it never changes the shown item. Clicking the item that is already shown also
				// does nothing.
				if (this.tBlack.active)
				{
					UWinTool.CreatItemInfo(uWinMakeNew.mWinCont, this.mdata.name, this.mdata.desc, false, 0f);
				}
				if (uWinMakeNew.mCurShowId == this.mdata.id || this.tBlack.active)
				{
					return;
				}
				uWinMakeNew.ChangeItemShow(this.mdata.id);
			};
			this.tHd = RgCreator.CreateSprite(this.tBg.tf, "externalNGUI/Atlas/Item/Item" + this.mdata.iconteam, this.mdata.icon, 0f, 0f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
			this.tHd.SetScale(0.7f);
			// Stars run right to left from x 42 in steps of 17, so three stars sit at 42, 25 and
			// 8.
			for (int i = 0; i < UtilG.ConvertToInt32(this.mdata.star); i++)
			{
				RgSprite tStarBg = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "store_03", (float)(42 - i * 17), -40f, this.tHd.Depth + 1, UIWidget.Pivot.Center);
			}
			this.tBlack = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, 0f, this.tHd.Depth + 2, UIWidget.Pivot.Center);
			RgSprite tLock = RgCreator.CreateSprite(this.tBlack.tf, "internalNGUI/Atlas/Base/Base", "sign_lock", 0f, 0f, this.tBlack.Depth + 1, UIWidget.Pivot.Center);
			this.tBlack.SetWH(100f, 100f);
			this.tBlack.SetColor(Color.gray);
			// Level-up tiles never show the lock overlay; tiles of other types start with it
			// shown.
			if (tType == UWinMakeNew.ShowType.LvUp)
			{
				this.tBlack.active = false;
			}
			if (netData != null)
			{
				this.mNetData = netData;
			}
			if (convertData != null)
			{
				this.mConvertData = convertData;
			}
			// The badge depends on mNetData, which is only set when netData was passed in. The
			// first accepted click destroys the badge.
			if (this.mNetData != null && this.mNetData.a == 1)
			{
				this.tNew = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "new_sign", 0f, 40f, this.tHd.Depth + 1, UIWidget.Pivot.Center);
			}
		}
	}
}
