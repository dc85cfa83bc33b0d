/*
 * Runs the crafting window, which has two modes held in isMake: crafting and upgrading. AddStatic
 * builds the fixed frame, buttons and batch buttons, then AddItemList rebuilds the list of
 * MakeItemMsg rows from the shared make data and selects the first row. AddMakeItem draws the
 * chosen row's product, requirement slots and have/need counts, and AddMsgNum decides from those
 * counts whether the start button is enabled. The refresh methods copy newer server data into the
 * selected row, and mode switches and crafting requests go out through RgNetwork.SendHttp.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinMake : UWin
	{
		private UMain mRt;

		public RgContainer mWinCont;

		public RgContainer mListMask;

		public RgContainer mListCont;

		public RgContainer mMsgCont;

		public RgContainer mNumsCont;

		public List<MakeItemMsg> mMsg;

		public RgSprite tListBg;

		public UIScrollView scrollView;

		public RgSprite mMakeItemIcon;

		public RgSprite tRound;

		public RgSprite tStartMakeBtn;

		public MakeItemMsg mNowMakeItemMsg;

		public int mNowItemId;

		/// <summary>
		/// Batch-craft buttons; created once in AddStatic and shown only in crafting mode.
		/// </summary>
		private RgSprite[] tMakeLotBtn;

		private RgSprite tNeedItemTip;

		public RgTexture tBg;

		private RgLabel tStartTxt;

		/// <summary>
		/// Total requirement count of the selected row; drives the slot x positions in RIcon and
		/// IIcon.
		/// </summary>
		public int max;

		public IIcon[] Iicons;

		public RIcon[] Ricons;

		private RgSprite tMakeBtn;

		private RgSprite tLvUpBtn;

		/// <summary>
		/// True for crafting mode, false for upgrading; the two top buttons flip it and the start
		/// button reads it.
		/// </summary>
		public bool isMake = true;

		/// <summary>
		/// False when any requirement of the selected row has fewer than needed; recomputed by
		/// AddMsgNum.
		/// </summary>
		public bool mCanMake = true;

		public override void Init(UMain _uMain)
		{
			base.Init(_uMain);
			this.mRt = _uMain;
			this.AddStatic();
		}

		public void AddStatic()
		{
			// Any earlier window tree is destroyed first, so calling AddStatic again does not
			// stack a second copy.
			this.mWinCont = UtilG.Destory<RgContainer>(this.mWinCont);
			this.mWinCont = RgCreator.CreateContainer(this, "mMakeCont", 0f, 0f, 0, 0f);
			UtilUI.CreateCoverLayer(this.mWinCont, 255u, 0.5f, -1);
			Debug.Log("制作");
			this.tBg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/bj_02", "bj_02", 0f, 0f, 0, UIWidget.Pivot.Center, false);
			this.tBg.GetEventLis(false, false, true).onClick += delegate(GameObject _go)
			{
				// Both arrays are null until the first AddMakeItem that gets past its early
				// returns; after that a background click hides every open tooltip.
				if (Iicons == null || Ricons == null)
				{
					return;
				}
				for (int i = 0; i < Iicons.Length; i++)
				{
					if (Iicons[i].tDescBg.active == true)
					{
						Iicons[i].tDescBg.active = false;
					}
				}
				for (int i = 0; i < Ricons.Length; i++)
				{
					if (Ricons[i].tDescBg.active == true)
					{
						Ricons[i].tDescBg.active = false;
					}
				}
			};

			RgTexture width = RgCreator.CreateTexture(this.tBg.tf, "externalNGUI/Textures/bg_03", "bg_03", 0f, 270f, this.tBg.Depth + 1, UIWidget.Pivot.Center, false);

			RgSprite height = RgCreator.CreateSprite(width.tf, "internalNGUI/Atlas/Base/Base", "bg_16", -455f, 3f, width.Depth + 1, UIWidget.Pivot.Center);

			RgSprite tHeadTxt = RgCreator.CreateSprite(height.tf, "internalNGUI/Atlas/Text/Text", "hecheng", -30f, 0f, height.Depth + 1, UIWidget.Pivot.Center);

			RgSprite mTopClose = RgCreator.CreateSprite(width.tf, "internalNGUI/Atlas/Base/Base", "btn_close4", 500f, 0f, width.Depth + 1, UIWidget.Pivot.Center);
			mTopClose.GetEventLis(true, false, true).onClick += new UIEventListener.VoidDelegate(this.CloseWin);
			RgTexture mMainBg = RgCreator.CreateTexture(this.tBg.tf, "externalNGUI/Textures/make_bot", "make_bot", -300f, -50f, this.tBg.Depth + 1, UIWidget.Pivot.Center, false);

			this.tListBg = RgCreator.CreateSprite(mMainBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_bot1", 50f, 0f, mMainBg.Depth + 1, UIWidget.Pivot.Center);
			this.tListBg.SetStyle(UIBasicSprite.Type.Sliced);
			this.tListBg.SetWH(400f, 480f);

			this.tMakeBtn = RgCreator.CreateSprite(mMainBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_btn", -200f, 180f, mMainBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel tMakeTxt = RgCreator.CreateText(this.tMakeBtn.tf, "合成", -2f, 0f, this.tMakeBtn.Depth + 1, 24, UIWidget.Pivot.Center);
			tMakeTxt.SetOutline(460434431u, 1f, 1f);
			this.tMakeBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				// Pressing the crafting button while already in crafting mode sends nothing;
				// otherwise the mode flips and a=1 is requested. The upgrade button below mirrors
				// this with a=2.
				if (this.isMake)
				{
					return;
				}
				this.isMake = true;
				RgNetwork.SendHttp(this.mRt, "make", "&a=1", 1);
			};

			this.tLvUpBtn = RgCreator.CreateSprite(mMainBg.tf, "internalNGUI/Atlas/Base2/Base2", "make_btn", -200f, 80f, mMainBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel = RgCreator.CreateText(this.tLvUpBtn.tf, "升级", -2f, 0f, this.tLvUpBtn.Depth + 1, 24, UIWidget.Pivot.Center);
			rgLabel.SetOutline(460434431u, 1f, 1f);
			this.tLvUpBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				if (!this.isMake)
				{
					return;
				}
				this.isMake = false;
				RgNetwork.SendHttp(this.mRt, "make", "&a=2", 1);
			};

			RgTexture mMainBg2 = RgCreator.CreateTexture(this.tBg.tf, "externalNGUI/Textures/make_bot2", "make_bot2", 263f, -50f, this.tBg.Depth + 1, UIWidget.Pivot.Center, false);
			this.tRound = RgCreator.CreateSprite(mMainBg2.tf, "internalNGUI/Atlas/Base2/Base2", "make_round", -50f, 125f, mMainBg2.Depth + 1, UIWidget.Pivot.Center);

			this.tStartMakeBtn = RgCreator.CreateSprite(mMainBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -200f, mMainBg2.Depth + 1, UIWidget.Pivot.Center);
			this.tStartTxt = RgCreator.CreateText(this.tStartMakeBtn.tf, "合成", 0f, 0f, this.tStartMakeBtn.Depth + 1, 30, UIWidget.Pivot.Center);
			this.tStartTxt.SetOutline(2890158591u, 1f, 1f);
			this.tStartMakeBtn.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				// With no rows there is no current selection to read an id from. Both requests
				// share the same query and differ only in the final argument, 2 in crafting mode
				// and 3 in upgrading mode; nothing is sent while mCanMake is false.
				if (this.mMsg.Count == 0)
				{
					return;
				}
				if (this.mCanMake && this.isMake)
				{
					RgNetwork.SendHttp(this.mRt, "action", "&key=c12&a=" + this.mNowMakeItemMsg.mdata.id.ToString() + "&c=1", 2);
				}
				if (this.mCanMake && !this.isMake)
				{
					RgNetwork.SendHttp(this.mRt, "action", "&key=c12&a=" + this.mNowMakeItemMsg.mdata.id.ToString() + "&c=1", 3);
				}
			};

			// Three buttons at y = 200, 125 and 50 labelled ×10, ×100 and ×1000; each listener
			// stores its index so MakeLot can read the batch size back. They must exist before
			// AddItemList runs, since ReFreshList hides and shows them.
			this.tMakeLotBtn = new RgSprite[3];
			for (int i = 0; i < this.tMakeLotBtn.Length; i++)
			{
				this.tMakeLotBtn[i] = RgCreator.CreateSprite(mMainBg2.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 200f, (float)(200 - i * 75), mMainBg2.Depth + 1, UIWidget.Pivot.Center);
				RgLabel rgLabel2 = RgCreator.CreateText(this.tMakeLotBtn[i].tf, "×" + Mathf.Pow(10f, (float)(i + 1)), 0f, 0f, this.tMakeLotBtn[i].Depth + 1, 25, UIWidget.Pivot.Center);
				rgLabel2.SetOutline(2890158591u, 1f, 1f);
				UIEventListener uIEventListener = this.tMakeLotBtn[i].GetEventLis(true, false, true);
				uIEventListener.parameter = i;
				uIEventListener.onClick += new UIEventListener.VoidDelegate(MakeLot);
			}

			RgSprite mwtext = RgCreator.CreateSprite(mMainBg2.tf, "internalNGUI/Atlas/Text/Text", "hechengsuoxucailiao", -200f, -85f, mMainBg2.Depth + 1, UIWidget.Pivot.Center);
			this.AddItemList();
		}

		public void MakeLot(GameObject _go)
		{
			// The index stored at creation picks the count: 0 sends c=10, 1 sends c=100, 2 sends
			// c=1000.
			int num = (int)RgView.GetListener(_go).parameter;
			if (this.mMsg.Count == 0)
			{
				return;
			}
			RgNetwork.SendHttp(this.mRt, "action", "&key=c12&a=" + this.mNowMakeItemMsg.mdata.id.ToString() + "&c=" + Mathf.Pow(10f, (float)(num + 1)), 2);
		}

		public void AddItemList()
		{
			// The active mode's button gets the make_btn2 sprite and the other button gets
			// make_btn.
			if (this.isMake)
			{
				this.tMakeBtn.mUISprite.spriteName = "make_btn2";
				this.tLvUpBtn.mUISprite.spriteName = "make_btn";
			}
			else
			{
				this.tMakeBtn.mUISprite.spriteName = "make_btn";
				this.tLvUpBtn.mUISprite.spriteName = "make_btn2";
			}
			this.ReFreshList();
			if (this.mMsg.Count == 0)
			{
				return;
			}
			// After a rebuild the first row becomes the selection, which also fills the detail
			// panel.
			this.AddMakeItem(this.mMsg[0]);
		}

		public void ReFreshList()
		{
			// Each refresh destroys the old list and builds a new mask, panel and vertical scroll
			// view, then one row per entry of the shared make data, each made draggable through
			// the scroll view.
			this.mListCont = UtilG.Destory<RgContainer>(this.mListCont);
			this.mListCont = RgCreator.CreateContainer(this.mWinCont, "mListCont", 0f, 0f, 1, 0f);
			this.mListMask = UtilUI.CreateMask(this.mListCont, new Vector3(-250f, -50f), new Vector4(0f, 0f, 410f, 475f), 10, UIDrawCall.Clipping.SoftClip);
			this.mListMask.parent.SetPanel().depth = 25;
			this.scrollView = this.mListMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
			this.mMsg = new List<MakeItemMsg>();
			for (int i = 0; i < Dt.inst.dMake.ts.Count; i++)
			{
				this.mMsg.Add(new MakeItemMsg(i, Dt.inst.dMake.ts[i], this));
				this.mMsg[i].mCont.SetDrag(this.scrollView);
			}
			this.tListBg.SetDrag(this.scrollView);
			for (int i = 0; i < this.tMakeLotBtn.Length; i++)
			{
				this.tMakeLotBtn[i].active = false;
			}
			// The state matching isMake is applied. Upgrading keeps the batch buttons hidden, moves
			// the round to x = 0 and sets the label to upgrade; crafting shows the batch buttons,
			// moves the round to x = -50 and sets the label to craft.
			if (!this.isMake)
			{
				TweenPosition tweenPosition = this.tRound.SetTweenTowardPos(0f, this.tRound.Y, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
				this.tStartTxt.Text = "升级";
				this.tMakeBtn.mUISprite.spriteName = "make_btn";
				this.tLvUpBtn.mUISprite.spriteName = "make_btn2";
			}
			else
			{
				for (int i = 0; i < this.tMakeLotBtn.Length; i++)
				{
					this.tMakeLotBtn[i].active = true;
				}
				TweenPosition tweenPosition2 = this.tRound.SetTweenTowardPos(-50f, this.tRound.Y, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
				this.tStartTxt.Text = "合成";
			}
			if (this.mNowMakeItemMsg == null)
			{
				return;
			}
			// The old selection belongs to the destroyed list, so it is cleared and AddMakeItem
			// then has no old row to deselect. mNowItemId is left as is, which lets CheckNewItem
			// find the same product again.
			this.mNowMakeItemMsg = null;
		}

		public void AddMakeItem(MakeItemMsg mNowShow)
		{
			// The previous row loses its highlight before the new row is marked and recorded,
			// together with its product id in mNowItemId.
			if (this.mNowMakeItemMsg != null)
			{
				this.mNowMakeItemMsg.mSelect.active = false;
			}
			this.mNowMakeItemMsg = mNowShow;
			this.mNowItemId = mNowShow.mdata.id;
			this.mNowMakeItemMsg.mSelect.active = true;

			// The old detail panel goes first; with no rows or no requirement data the panel is
			// left empty and Ricons and Iicons are not rebuilt.
			this.mMakeItemIcon = UtilG.Destory<RgSprite>(this.mMakeItemIcon);
			this.mMsgCont = UtilG.Destory<RgContainer>(this.mMsgCont);
			if (this.mMsg.Count == 0)
			{
				return;
			}
			if (this.mNowMakeItemMsg.mNetData.info == null)
			{
				return;
			}
			this.mMsgCont = RgCreator.CreateContainer(this.mWinCont, "mMsgCont", 0f, 0f, 2, 0f);
			this.mMakeItemIcon = RgCreator.CreateSprite(this.mMsgCont, "externalNGUI/Atlas/Item/Item" + this.mNowMakeItemMsg.mdata.iconteam, this.mNowMakeItemMsg.mdata.icon, 213f, 75f, this.tRound.Depth + 1, UIWidget.Pivot.Center);
			UtilUI.WinScaleEffect2(this.mMsgCont, this.mMakeItemIcon, null);
			this.max = this.mNowMakeItemMsg.mRdata.Count + this.mNowMakeItemMsg.mIdata.Count;
			this.Ricons = new RIcon[this.mNowMakeItemMsg.mRdata.Count];

			for (int i = 0; i < this.mNowMakeItemMsg.mRdata.Count; i++)
			{
				Ricons[i] = new RIcon(i, this.mNowMakeItemMsg.mRdata[i], this);
			}
			this.Iicons = new IIcon[this.mNowMakeItemMsg.mIdata.Count];
			// Item slots continue the slot numbering after the resources: with 2 resources and 1
			// item, the item gets slot 2 for its position but index 0 in Iicons.
			for (int i = this.mNowMakeItemMsg.mRdata.Count; i < this.max; i++)
			{
				Iicons[i - this.mNowMakeItemMsg.mRdata.Count] = new IIcon(i, this.mNowMakeItemMsg.mIdata[i - this.mNowMakeItemMsg.mRdata.Count], this);
			}
			this.AddMsgNum();
		}

		public void AddMsgNum()
		{
			// Starts enabled and white; any requirement short of its need then colours its count
			// differently, clears mCanMake and greys the start button and its text.
			this.mCanMake = true;
			this.tStartMakeBtn.SetColor(Color.white);
			this.tStartTxt.SetColor(Color.white);
			this.mNumsCont = UtilG.Destory<RgContainer>(this.mNumsCont);
			this.mNumsCont = RgCreator.CreateContainer(this.mMsgCont, "mNumsCont", 0f, -185f);
			// Counts use the same x formula and slot numbering as the icons, so each have/need
			// label sits under its slot.
			int num = this.mNowMakeItemMsg.mRdata.Count + this.mNowMakeItemMsg.mIdata.Count;
			for (int i = 0; i < this.mNowMakeItemMsg.mRdata.Count; i++)
			{
				RgLabel rgLabel = RgCreator.CreateText(this.mNumsCont, this.mNowMakeItemMsg.mRnetdata[i].n + "/" + this.mNowMakeItemMsg.mRnetdata[i].an, (float)(335 - 68 * (num - 1) + i * 135), 0f, this.tRound.Depth, 22, UIWidget.Pivot.Center, true);
				if (this.mNowMakeItemMsg.mRnetdata[i].n >= this.mNowMakeItemMsg.mRnetdata[i].an)
				{
					rgLabel.SetColor(1303704063u);
				}
				else
				{
					rgLabel.SetColor(1431655935u);
					this.mCanMake = false;
					this.tStartMakeBtn.SetColor(Color.gray);
					this.tStartTxt.SetColor(Color.gray);
				}
			}
			for (int i = this.mNowMakeItemMsg.mRdata.Count; i < num; i++)
			{
				// Item counts are read from mInetdata with the slot index shifted back by the
				// resource count.
				RDMake.Info itemInfo = this.mNowMakeItemMsg.mInetdata[i - this.mNowMakeItemMsg.mRdata.Count];
				RgLabel rgLabel2 = RgCreator.CreateText(this.mNumsCont, itemInfo.n + "/" + itemInfo.an, (float)(335 - 68 * (num - 1) + i * 135), 0f, this.tRound.Depth, 22, UIWidget.Pivot.Center, true);
				if (itemInfo.n >= itemInfo.an)
				{
					rgLabel2.SetColor(1303704063u);
				}
				else
				{
					rgLabel2.SetColor(1431655935u);
					this.mCanMake = false;
					this.tStartMakeBtn.SetColor(Color.gray);
					this.tStartTxt.SetColor(Color.gray);
				}
			}
		}

		public void CheckNewItem()
		{
			// Runs only when the server list holds more entries than the rows shown; after the
			// rebuild the product chosen before is selected again by its id, and if it is gone
			// nothing is selected.
			if (this.mMsg.Count < Dt.inst.dMake.ts.Count)
			{
				this.ReFreshList();
				foreach (MakeItemMsg current in this.mMsg)
				{
					if (current.mdata.id == this.mNowItemId)
					{
						this.AddMakeItem(current);
					}
				}
			}
		}

		public void RefreshMakeMsgData()
		{
			RDMake.Ts mNetData = null;
			// Matches by the server entry's i rather than by position; if several entries match,
			// the last one wins.
			for (int i = 0; i < Dt.inst.dMake.ts.Count; i++)
			{
				if (Dt.inst.dMake.ts[i].i == this.mNowMakeItemMsg.mNetData.i)
				{
					mNetData = Dt.inst.dMake.ts[i];
				}
			}
			this.mNowMakeItemMsg.mNetData = mNetData;
			// Only the server counts are re-split and the config lists are kept; AddMsgNum indexes
			// the count lists by the config list lengths, so the refreshed entry is expected to
			// keep the same resources and items in the same order.
			this.mNowMakeItemMsg.mRnetdata.Clear();
			this.mNowMakeItemMsg.mInetdata.Clear();
			foreach (RDMake.Info current in this.mNowMakeItemMsg.mNetData.info)
			{
				if (current.t == 1)
				{
					this.mNowMakeItemMsg.mRnetdata.Add(current);
				}
				else
				{
					this.mNowMakeItemMsg.mInetdata.Add(current);
				}
			}
		}

		public void RefreshLvUpMsgData()
		{
			// Takes the entry at the row's own position rather than matching by id, rebuilds the
			// config lists and make data from it as well, then updates the row's icon sprite, name
			// and description in place.
			this.mNowMakeItemMsg.mNetData = Dt.inst.dMake.ts[this.mNowMakeItemMsg.mid];
			this.mNowMakeItemMsg.mRnetdata.Clear();
			this.mNowMakeItemMsg.mInetdata.Clear();
			this.mNowMakeItemMsg.mRdata.Clear();
			this.mNowMakeItemMsg.mIdata.Clear();
			foreach (RDMake.Info current in this.mNowMakeItemMsg.mNetData.info)
			{
				if (current.t == 1)
				{
					this.mNowMakeItemMsg.mRnetdata.Add(current);
					this.mNowMakeItemMsg.mRdata.Add(this.mNowMakeItemMsg.GetResourceDataByID(current.i.ToString()));
				}
				else
				{
					this.mNowMakeItemMsg.mInetdata.Add(current);
					this.mNowMakeItemMsg.mIdata.Add(this.mNowMakeItemMsg.GetItemDataByID(current.i.ToString()));
				}
			}
			this.mNowMakeItemMsg.mdata = this.mNowMakeItemMsg.GetMakeItemDataByID(this.mNowMakeItemMsg.mNetData.i.ToString());
			this.mNowMakeItemMsg.mHd.mUISprite.spriteName = this.mNowMakeItemMsg.mdata.icon;
			this.mNowMakeItemMsg.mName.Text = MultiLanguage.inst.Format(this.mNowMakeItemMsg.mdata.name, null);
			this.mNowMakeItemMsg.mDesc.Text = MultiLanguage.inst.Format(this.mNowMakeItemMsg.mdata.desc, null);
		}

		public override void CloseWin(GameObject _go)
		{
			// The base class is closed first, then the whole window tree under mWinCont is
			// destroyed.
			base.CloseWin(_go);
			this.mWinCont = UtilG.Destory<RgContainer>(this.mWinCont);
		}
	}
}
