/*
 * Builds one selectable row of the crafting list from a server entry and keeps that entry's
 * requirements split into two index-aligned pairs of lists: config rows and server counts for
 * resources, and the same pair for items. UWinMake reads these lists to draw the detail panel and
 * replaces them when data refreshes. Clicking a row hands it to UWinMake.AddMakeItem and drops its
 * new-item badge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace com.rg.VeldeTor
{
	public class MakeItemMsg
	{
		public RgContainer mCont;
		public RgSprite mBg;
		public RgSprite mHd;
		public RgLabel mName;
		public RgLabel mDesc;
		public RgSprite mSelect;

		public RDMake.Ts mNetData;

		public List<obdelin.CONFIG_RESOURCE> mRdata = new List<obdelin.CONFIG_RESOURCE>();

		public List<RDMake.Info> mRnetdata = new List<RDMake.Info>();

		public List<obdelin.CONFIG_ITEM> mIdata = new List<obdelin.CONFIG_ITEM>();

		public List<RDMake.Info> mInetdata = new List<RDMake.Info>();

		/// <summary>
		/// Holds at most one badge, keyed by this row's own id, so the click handler can destroy it
		/// once.
		/// </summary>
		private Dictionary<int, RgSprite> mItemSignDic = new Dictionary<int, RgSprite>();

		public int mid;

		public obdelin.CONFIG_MAKE mdata;

		public MakeItemMsg(int id, RDMake.Ts NetData, UWinMake uWinMake)
		{
			this.mid = id;
			this.mNetData = NetData;
			this.mItemSignDic.Clear();
			// Entries with t == 1 are resources and any other t is an item; each config row is
			// appended alongside its server entry, so index k of mRdata matches index k of
			// mRnetdata, and likewise for the item lists.
			foreach (RDMake.Info current in this.mNetData.info)
			{
				if (current.t == 1)
				{
					this.mRdata.Add(this.GetResourceDataByID(current.i.ToString()));
					this.mRnetdata.Add(current);
				}
				else
				{
					this.mIdata.Add(this.GetItemDataByID(current.i.ToString()));
					this.mInetdata.Add(current);
				}
			}
			this.mdata = this.GetMakeItemDataByID(this.mNetData.i.ToString());
			// Rows stack downward from y = 175 in steps of 120: id 0 at 175, id 1 at 55, id 2 at
			// -65.
			this.mCont = RgCreator.CreateContainer(uWinMake.mListMask, "mListCont", 0f, (float)(175 - id * 120));
			this.mBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base5/Base5", "ishop_bot", 0f, 0f, 0, UIWidget.Pivot.Center);
			this.mSelect = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_select", 0f, 0f, this.mBg.Depth + 1, UIWidget.Pivot.Center);
			this.mSelect.SetStyle(UIBasicSprite.Type.Sliced);
			this.mSelect.SetWH(382f, 116f);
			this.mSelect.active = false;
			RgSprite rgSprite = RgCreator.CreateSprite(this.mBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", -135f, 0f, this.mBg.Depth + 1, UIWidget.Pivot.Center);
			RgSprite rgSprite2 = null;
			// The badge is shown when the entry at this row's index in the shared make data has a
			// == 1.
			if (Dt.inst.dMake.ts[id].a == 1)
			{
				rgSprite2 = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base2/Base2", "new_sign", 0f, 40f, rgSprite.Depth + 2, UIWidget.Pivot.Center);
			}
			else
			{
				if (rgSprite2 != null)
				{
					rgSprite2 = UtilG.Destory<RgSprite>(rgSprite2);
				}
			}
			if (rgSprite2 != null)
			{
				this.mItemSignDic.Add(id, rgSprite2);
			}
			this.mHd = RgCreator.CreateSprite(rgSprite.tf, "externalNGUI/Atlas/Item/Item" + this.mdata.iconteam, this.mdata.icon, 0f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
			this.mName = RgCreator.CreateText(this.mBg.tf, MultiLanguage.inst.Format(this.mdata.name, null), -75f, 25f, this.mBg.Depth + 1, 22, UIWidget.Pivot.Left);
			this.mName.SetColor(1431655935u);
			this.mDesc = RgCreator.CreateText(this.mBg.tf, MultiLanguage.inst.Format(this.mdata.desc, null), -75f, -2f, this.mBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
			this.mDesc.SetMaxWidth(250);
			this.mDesc.SetColor(1431655935u);
			this.mCont.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
			{
				// A click on the row that is already selected does nothing; Equals is not
				// overridden here, so this compares references.
				if (uWinMake.mNowMakeItemMsg != null && uWinMake.mNowMakeItemMsg.Equals(this))
				{
					return;
				}
				uWinMake.AddMakeItem(this);
				if (mItemSignDic.ContainsKey(id))
				{
					mItemSignDic[id] = UtilG.Destory<RgSprite>(mItemSignDic[id]);
					mItemSignDic.Remove(id);
				}
			};
		}

		/// <summary>
		/// Linear scan of the make table comparing ids as strings; returns the first match, or null
		/// when none matches. The two lookups below work the same way on the resource and item
		/// tables.
		/// </summary>
		public obdelin.CONFIG_MAKE GetMakeItemDataByID(string id)
		{
			foreach (obdelin.CONFIG_MAKE cONFIG_MAKE in TableMgr.inst.MakeArray.items)
			{
				if (cONFIG_MAKE.id.ToString() == id)
				{
					return cONFIG_MAKE;
				}
			}
			return null;
		}

		public obdelin.CONFIG_RESOURCE GetResourceDataByID(string id)
		{
			foreach (obdelin.CONFIG_RESOURCE cONFIG_RESOURCE in TableMgr.inst.ResourceArray.items)
			{
				if (cONFIG_RESOURCE.id.ToString() == id)
				{
					return cONFIG_RESOURCE;
				}
			}
			return null;
		}

		public obdelin.CONFIG_ITEM GetItemDataByID(string id)
		{
			foreach (obdelin.CONFIG_ITEM cONFIG_ITEM in TableMgr.inst.ItemArray.items)
			{
				if (cONFIG_ITEM.id.ToString() == id)
				{
					return cONFIG_ITEM;
				}
			}
			return null;
		}
	}
}
