/*
 * Builds one required-item slot in the crafting detail panel: a frame, the item's icon and a
 * hidden tooltip holding a source caption and the item's localized description. Clicking the frame
 * toggles the tooltip and hides any other open item tooltip held in the window's Iicons array.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class IIcon
	{
		public RgSprite tDescBg;

		public IIcon(int j, obdelin.CONFIG_ITEM itemData, UWinMake uWinMake)
		{
			// Slots are spaced 135 apart and centred on the count of all requirements: with max =
			// 3, slot 0 sits at x = 199, slot 1 at 334 and slot 2 at 469. AddMsgNum uses the same
			// formula, so the counts line up under the icons.
			RgSprite sprite = RgCreator.CreateSprite(uWinMake.mMsgCont, "internalNGUI/Atlas/Base/Base", "kd_02", (float)(335 - 68 * (uWinMake.max - 1) + j * 135), -120f, uWinMake.tRound.Depth, UIWidget.Pivot.Center);
			RgSprite rgSprite = RgCreator.CreateSprite(sprite.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0f, 0f, sprite.Depth + 1, UIWidget.Pivot.Center);
			this.tDescBg = RgCreator.CreateSprite(sprite.tf, "internalNGUI/Atlas/Base/Base", "binfo_msgbg", -52f, 0f, sprite.Depth + 3, UIWidget.Pivot.Right);
			this.tDescBg.SetStyle(UIBasicSprite.Type.Sliced);
			this.tDescBg.SetWH(150f, 100f);
			RgLabel rgLabel = RgCreator.CreateText(this.tDescBg.tf, "道具来源:", -145f, 40f, this.tDescBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
			RgLabel rgLabel2 = RgCreator.CreateText(this.tDescBg.tf, MultiLanguage.inst.Format(itemData.desc, null), -145f, 18f, this.tDescBg.Depth + 1, 15, UIWidget.Pivot.TopLeft);
			rgLabel.SetColor(1313688575u);
			rgLabel2.SetColor(1313688575u);
			rgLabel.SetMaxWidth(140);
			rgLabel2.SetMaxWidth(140);
			RgSprite rgSprite2 = RgCreator.CreateSprite(this.tDescBg.tf, "internalNGUI/Atlas/Base/Base", "binfo_sanjiao", 7f, 0f, this.tDescBg.Depth + 1, UIWidget.Pivot.Center);
			this.tDescBg.active = false;
			sprite.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
			{
				// A click toggles this tooltip and closes other item tooltips. Entries are compared
				// by reference, since j is a slot index rather than an array index.
				this.tDescBg.active = (!this.tDescBg.active);
				for (int i = 0; i < uWinMake.Iicons.Length; i++)
				{
					if (uWinMake.Iicons[i].tDescBg.active && uWinMake.Iicons[i] != this)
					{
						uWinMake.Iicons[i].tDescBg.active = false;
					}
				}
			};
		}
	}
}
