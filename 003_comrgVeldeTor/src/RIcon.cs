/*
 * Builds one required-resource slot in the crafting detail panel, placed with the same x formula
 * as item slots, with a hidden tooltip showing the resource's name, description, an obtain-way
 * caption and its obtain-way text. Clicking the slot opens the tooltip; clicking anywhere outside
 * it closes it again.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class RIcon
	{
		public RgSprite tDescBg;

		public RIcon(int i, obdelin.CONFIG_RESOURCE resourceData, UWinMake uWinMake)
		{
			RgSprite rgSprite = RgCreator.CreateSprite(uWinMake.mMsgCont, "internalNGUI/Atlas/Base/Base", "kd_02", (float)(335 - 68 * (uWinMake.max - 1) + i * 135), -120f, uWinMake.tRound.Depth, UIWidget.Pivot.Center);
			// Resources use the unnumbered Item atlas and take their sprite name from classify
			// rather than from an icon field.
			RgSprite rgSprite2 = RgCreator.CreateSprite(rgSprite.tf, "externalNGUI/Atlas/Item/Item", resourceData.classify, 0f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
			this.tDescBg = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base/Base", "binfo_msgbg", -52f, 0f, rgSprite.Depth + 3, UIWidget.Pivot.Right);
			this.tDescBg.SetStyle(UIBasicSprite.Type.Sliced);
			this.tDescBg.SetWH(150f, 100f);
			// A near-transparent 3000 by 2000 catcher one depth below the tooltip and parented to
			// it, so it is hidden along with the tooltip and, while the tooltip shows, a click
			// outside the tooltip lands on it and hides it.
			RgSprite rgSprite3 = RgCreator.CreateSprite(this.tDescBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, 0f, this.tDescBg.Depth - 1, UIWidget.Pivot.Center);
			rgSprite3.SetWH(3000f, 2000f);
			rgSprite3.SetAlpha(0.01f);
			rgSprite3.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
			{
				this.tDescBg.active = false;
			};

			RgLabel rgLabel = RgCreator.CreateText(this.tDescBg.tf, MultiLanguage.inst.Format(resourceData.name, null), -145f, 40f, this.tDescBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
			RgLabel rgLabel2 = RgCreator.CreateText(this.tDescBg.tf, MultiLanguage.inst.Format(resourceData.desc, null), -145f, 18f, this.tDescBg.Depth + 1, 15, UIWidget.Pivot.TopLeft);
			RgLabel rgLabel3 = RgCreator.CreateText(this.tDescBg.tf, "获得途径:", -145f, -5f, this.tDescBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
			RgLabel rgLabel4 = RgCreator.CreateText(this.tDescBg.tf, MultiLanguage.inst.Format(resourceData.getway, null), -145f, -27f, this.tDescBg.Depth + 1, 15, UIWidget.Pivot.TopLeft);
			rgLabel.SetColor(1313688575u);
			rgLabel2.SetColor(1313688575u);
			rgLabel3.SetColor(1313688575u);
			rgLabel4.SetColor(1313688575u);
			rgLabel.SetMaxWidth(140);
			rgLabel2.SetMaxWidth(140);
			rgLabel3.SetMaxWidth(140);
			rgLabel4.SetMaxWidth(140);
			RgSprite rgSprite4 = RgCreator.CreateSprite(this.tDescBg.tf, "internalNGUI/Atlas/Base/Base", "binfo_sanjiao", 7f, 0f, this.tDescBg.Depth + 1, UIWidget.Pivot.Center);
			this.tDescBg.active = false;
			rgSprite.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
			{
				// Unlike item slots, this only opens the tooltip; it neither toggles it nor closes
				// other tooltips.
				this.tDescBg.active = true;
			};

		}
	}
}
