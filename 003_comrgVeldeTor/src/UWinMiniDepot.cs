/*
 * Builds and runs a horizontally scrolling depot strip of stored buildings, with a save button, a
 * collect-all button and an arrow that slides the strip in and out. Init calls AddStatic, which
 * creates the UI, tweens it into place and sends the depot request. InitMiniData then rebuilds one
 * BuildItem per entry of Dt.inst.dDepot.ts, sorted by id and spaced 150 units apart from x = -440.
 * InsertBuildItem and RemoveBuildItem keep that list in id order as buildings go in and out. Each
 * BuildItem reaches back through UMain.mr.uWinMiniDepot for its parent mask, depth and scroll
 * view, and the shared mIsPutBuild flag lets only one item be taken out for placement at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinMiniDepot : UWin
	{
		public UMain mRt;
		public RgContainer mMiniDepotCont;
		public RgContainer mItemMask;
		public RgTexture mCaseBg;
		public UIScrollView mScrollView;
		private RgSprite mBtnBg;
		private RgSprite mSaveMenu;
		private RgSprite mCancelMenu;
		private RgSprite mGetAllMenu;
		private List<Build> mBuildList = new List<Build> ();
		/// <summary>
		/// Kept in ascending mID order, so the item at index i belongs at x = -440 + 150 * i;
		/// insert and remove tweens rely on this.
		/// </summary>
		private List<BuildItem> mBuildItemList = new List<BuildItem> ();
		private BuildItem mCurSelectBuild;
		private RgTexture mCurBuildTexture;
		/// <summary>
		/// Set when an item is taken out for placement, which blocks taking another one;
		/// InsertBuildItem clears it again.
		/// </summary>
		public bool mIsPutBuild;
		public bool mIsHide;
		public RgSprite tControl;

		public UWinMiniDepot ()
		{
		}
		
		public void Init (UMain _rt)
		{
			base.Init (_rt);
			mRt = _rt;
			AddStatic ();
		}
		
		
		public void AddStatic ()
		{
			MazeMgr.inst.mIsGetOver = false;
			Debug.Log ("mini仓库！！！");
			// Any earlier container goes through UtilG.Destory before a new one is made, so
			// calling AddStatic again does not stack a second strip.
			mMiniDepotCont = UtilG.Destory<RgContainer> (mMiniDepotCont);
			mMiniDepotCont = RgCreator.CreateContainer (this, "mMiniDepotCont", 0f, 0f, 0, 0f);
			mMiniDepotCont.SetPanel ().depth = 24;
			
			this.mCaseBg = RgCreator.CreateTexture (this.mMiniDepotCont, "externalNGUI/Textures/mini_depot01", "mini_depot01", 0f, -400f, 15, UIWidget.Pivot.Center, false);
			this.mCaseBg.GetBoxCollider ();
			this.mCaseBg.go.tag = "Store";
			// The container collider is 1136 by 150, centred at y -250, which is where MenuUE
			// tweens the background.
			BoxCollider box = this.mMiniDepotCont.GetBoxCollider ();
			box.center = new Vector3 (0, -250, 0);
			box.size = new Vector3 (1136, 150, -10);
			mMiniDepotCont.go.tag = "Store";
			//背景拖动 关闭放置框
			this.mCaseBg.GetEventLis (false, false, true).onClick += delegate {
				UMain.mr.newBoard.CloseRay (false);
			};
			
			this.tControl = RgCreator.CreateSprite (this.mCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "store_02", -530f, 110f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			this.tControl.RZ = -90;
			
			// The arrow switches between Hide and Appear based on mIsHide; those methods set its
			// rotation to 90 when hidden and -90 when shown.
			this.tControl.GetEventLis (true, false, true).onClick += delegate {
				
				if (this.mIsHide) {
					this.Appear ();
				} else {
					this.Hide ();
				}
				
				
			};
			
			// Items are parented under this soft-clipped 1050 by 150 mask, so entries past its
			// edges are clipped and reached by dragging horizontally.
			this.mItemMask = UtilUI.CreateMask (this.mMiniDepotCont, new Vector3 (35, -400, 0), new Vector4 (0f, 0f, 1050f, 150f), 25, UIDrawCall.Clipping.SoftClip);
			this.mScrollView = this.mItemMask.parent.SetDragScrollView (UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
			
		
			this.mCaseBg.SetDrag (this.mScrollView);
			
			
			this.mBtnBg = RgCreator.CreateSprite (this.mMiniDepotCont, "internalNGUI/Atlas/Base4/Base4", "mini_depot03", 640f, 20f, 10, UIWidget.Pivot.Center);
			
			this.mSaveMenu = RgCreator.CreateSprite (this.mBtnBg.tf, "internalNGUI/Atlas/Base4/Base4", "mini_depot04", 3f, 100f, this.mBtnBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel label = RgCreator.CreateText (this.mSaveMenu.tf, "保存", 0f, -60f, this.mSaveMenu.Depth + 1, 22, UIWidget.Pivot.Center);
			label.SpacingX = 15;
			label.SetOutline (0x1f540bff, 1f, 1f);
			this.mSaveMenu.GetEventLis (false, false, true).onClick += delegate {
				
				// Save does nothing while a building is being moved. Otherwise it destroys the
				// strip, removes the window from the root and leaves move mode.
				if (this.mRt.newBoard.mCurMoveBuild != null) {
					return;
				}
				if (mMiniDepotCont != null) {
					mMiniDepotCont = UtilG.Destory<RgContainer> (mMiniDepotCont);
				}
				this.mRt.RemoveWinMiniDepot ();
				this.mRt.menu.QuitMove ();
			};
			
			
			this.mGetAllMenu = RgCreator.CreateSprite (this.mBtnBg.tf, "internalNGUI/Atlas/Base4/Base4", "mini_depot05", 3f, -70f, this.mBtnBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel label2 = RgCreator.CreateText (this.mGetAllMenu.tf, "全部收起", 0f, -60f, this.mGetAllMenu.Depth + 1, 22, UIWidget.Pivot.Center);
			label2.SetOutline (0x79460aff, 1f, 1f);
			this.mGetAllMenu.GetEventLis (false, false, true).onClick += delegate {
				
				// A confirmation opens only when nothing is being moved; confirming runs
				// ConfirmRemoveAll, which sends the b13 action.
				if (this.mRt.newBoard.mCurMoveBuild == null)
				{
					UWinTool.ConfirmWinNew (mMiniDepotCont, "全部收起", 
					                        MultiLanguage.inst.Format ("15882", null),
					                        new MDele.MCallback (this.ConfirmRemoveAll), true, 
					                        "确定", string.Empty, string.Empty, "取消", 0, 
					                        MultiLanguage.inst.Format("15883", null));
				}
				else
				{
					UWinTool.ShowTextPrompt (this.mRt, "请摆放当前建筑", 10, 0f);
				}
			};
			
			MenuUE ();
			InitDepotInfo ();
			
		}
		
		private void ConfirmRemoveAll ()
		{
			RgNetwork.SendHttp (this.mRt, "action", "&key=b13", 0);
		}
		
		private void InitDepotInfo ()
		{
			// InitMiniData reads Dt.inst.dDepot.ts to build the strip.
			RgNetwork.SendHttp (this.mRt, "depot", string.Empty, 3);
		}
		
		public void InitMiniData ()
		{
			//clear
			if (Dt.inst.dDepot.ts == null || Dt.inst.dDepot.ts.Count==0)
			{
				return;
			}
			foreach (BuildItem item in mBuildItemList)
			{
				item.DeletItem();
			}
			mBuildItemList.Clear ();
			this.mBuildList.Clear ();
			
			// Bubble sort by ascending id; each swap writes GetNewDepotData copies into the list
			// instead of moving the same objects. For ids [5,2,9], the first pass swaps 5 and 2,
			// giving [2,5,9].
			for (int j=0; j< Dt.inst.dDepot.ts.Count; j++)
			{
				for (int i=0; i<Dt.inst.dDepot.ts.Count-j-1; i++)
				{
					if (Dt.inst.dDepot.ts[i].id > Dt.inst.dDepot.ts[i+1].id)
					{
						RDDepotItem p = GetNewDepotData(Dt.inst.dDepot.ts[i]);
						RDDepotItem q = GetNewDepotData(Dt.inst.dDepot.ts[i+1]);
						Dt.inst.dDepot.ts[i] = q;
						Dt.inst.dDepot.ts[i+1] = p;
					}
				}
			}
			
			for (int i =0; i< Dt.inst.dDepot.ts.Count; i++)
			{
				// Each Build is created only to carry data: its mCont is destroyed right after it
				// is added, and the BuildItem reads its fields.
				Build b = new Build (mRt, Dt.inst.dDepot.ts[i].id, 10, 10, null, Dt.inst.dDepot.ts[i].lv);
				b.mBid = Dt.inst.dDepot.ts[i].bid;
				b.mIsDepot = true;
				b.mData = Dt.inst.dDepot.ts[i].mData;
				// Only a count above 1 is copied; otherwise mNum keeps whatever the Build
				// constructor set.
				if (Dt.inst.dDepot.ts[i].nu > 1)
				{
					b.mNum = Dt.inst.dDepot.ts[i].nu;
				}
				mBuildList.Add (b);
				b.mCont  = UtilG.Destory<RgContainer>(b.mCont);
			}
			
			for (int i= 0; i<mBuildList.Count; i++)
			{
				// Index i gives x = -440 + 150 * i, so the third entry (i = 2) sits at -140.
				BuildItem item = new BuildItem (mBuildList[i], -440+150*i, -4);
				mBuildItemList.Add (item);
			}

		}

        /// <summary>
        /// Copies the seven fields one by one into a new RDDepotItem for the sort's swap.
        /// </summary>
        public RDDepotItem GetNewDepotData(RDDepotItem item)
		{
			RDDepotItem p = new RDDepotItem ();
			p.id = item.id;
			p.bid = item.bid;
			p.lv = item.lv;
			p.mData = item.mData;
			p.msg = item.msg;
			p.nu = item.nu;
			p.sk = item.sk;
			return p;
		}

		
		

		/// <summary>
		/// Because of the early return, repeat calls do nothing. It slides the buttons to x 650 and
		/// the strip down to y -150 over 0.3 s; Appear reverses this to 500 and 0.
		/// </summary>
		public void Hide ()
		{
			if (this.mIsHide)
			{
				return;
			}
			this.mIsHide = true;
			this.mBtnBg.SetTweenTowardPos (650, 20, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.mMiniDepotCont.SetTweenTowardPos (0, -150, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.tControl.RZ = 90;
		}
		
		public void Appear ()
		{
			if (!this.mIsHide)
			{
				return;
			}
			this.mIsHide = false;
			this.mBtnBg.SetTweenTowardPos (500, 20, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.mMiniDepotCont.SetTweenTowardPos (0, 0, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.tControl.RZ = -90;
		}
		
		//收起当前建筑
		public void CollectAllBuild ()
		{
			// Used grids are rebuilt from scratch. Only the buildings with these four ids stay on
			// the board and add their grids back. Every other building with a non-null mBuild has
			// its container destroyed and its tasks cleared, and its key is queued.
			this.mRt.newBoard.mUsedGrids.Clear ();
			List<int> list = new List<int> ();
			foreach (KeyValuePair<int, Build> kvp in this.mRt.newBoard.mDicHadBuild)
			{
				if ((kvp.Value.mData.id == 100001)
				    || (kvp.Value.mData.id == 100002)
				    || (kvp.Value.mData.id == 100003)
				    || (kvp.Value.mData.id == 200006))
				{
					foreach (Vector2 pos in kvp.Value.mUseGrids)
					{
						this.mRt.newBoard.mUsedGrids.Add (pos);
					}
				}
				else if (kvp.Value.mBuild != null)
				{
					kvp.Value.mCont = UtilG.Destory<RgContainer> (kvp.Value.mCont);
					UtilG.Destory<RgContainer> (kvp.Value.mCont);
					if (UMain.mr.newBoard.mSetToolsCont != null)
					{
						UtilG.Destory<RgContainer> (UMain.mr.newBoard.mSetToolsCont);
					}
					kvp.Value.ClearTask ();
					list.Add (kvp.Key);
				}
			}
			// Keys are removed after the enumeration ends, because removing from a Dictionary
			// while enumerating it throws.
			foreach (int key2 in list)
			{
				this.mRt.newBoard.mDicHadBuild.Remove (key2);
			}
			//重新调整小仓库数据
			InitMiniData ();
		}

		//仓库数据变化后，重新调整唯一数据
		public void InsertBuildItem (Build build)
		{
			if (build == null)
			{
				return;
			}
			// Ends the placement started by an item click, so another item can be taken out.
			this.mIsPutBuild = false;
			
			// An empty list puts the first item in slot 0 at x -440.
			if (this.mBuildItemList.Count == 0)
			{
				BuildItem item = new BuildItem (build, -440, -4);
				mBuildItemList.Add (item);
				return;
			}
			//第一种情况，原材料数量叠加
			foreach (BuildItem i in mBuildItemList)
			{
				// Only buildtype 5 stacks. A matching id adds one to the item's count and to
				// RemainBuildNum, and creates the count label the first time one is missing.
				if (i.mID == build.mId && build.mData.buildtype == 5)
				{
					i.mNum++;
					Dt.inst.dDepot.RemainBuildNum++;
					if (i.numLabel == null)
					{
						i.numLabel = RgCreator.CreateText (i.itemBg.tf, i.mNum.ToString(), 40, -44, i.buildTexture.Depth+1, 22, UIWidget.Pivot.Right);
						i.numLabel.SetColor (0x027de7ff);
						i.numLabel.SetOutline (0xffffffff, 2, 2);
					}
					else
					{
						i.numLabel.Text = i.mNum.ToString();
					}
					return;
				}
			}

			//第二种情况 非原材料收起来
			for (int i = 0; i< mBuildItemList.Count; i++)
			{
				// If the last item's id is not larger, the new item is appended; with 4 items it
				// lands at -440 + 600 = 160.
				if (mBuildItemList[mBuildItemList.Count-1].mID <= build.mId)
				{
					BuildItem item = new BuildItem (build, -440 + 150 * mBuildItemList.Count, -4);
					mBuildItemList.Add (item);
					break;
				}
				
				// Otherwise the new item is inserted before the first larger id and takes that
				// slot's position, and every later item tweens one slot right. For ids [3,7,9],
				// inserting 5 puts it at -290, and 7 and 9 move to -140 and 10.
				if (mBuildItemList[i].mID > build.mId)
				{
					BuildItem item = new BuildItem (build, mBuildItemList[i].itemCont.X, mBuildItemList[i].itemCont.Y);
					mBuildItemList.Insert (i, item);
					for (int j=i+1; j<mBuildItemList.Count;j++)
					{
						mBuildItemList[j].itemCont.SetTweenTowardPos (-440+150*j, -4, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					}
					break;
				}
			}

		}
		
		//移除仓库
		public void RemoveBuildItem (Build build)
		{
			// Items are matched by mID. A stacked item (one with a label) only has its count
			// reduced: at 2 or more the label is updated, below 2 the label is destroyed, and the
			// item stays.
			for (int i = 0; i< mBuildItemList.Count; i++)
			{
				if (mBuildItemList[i].mID == build.mId)
				{
					//可堆叠情况下
					if (mBuildItemList[i].numLabel != null)
					{
						mBuildItemList[i].mNum--;
						if (mBuildItemList[i].mNum >= 2)
						{
							mBuildItemList[i].numLabel.Text = mBuildItemList[i].mNum.ToString();
						}
						else
						{
							mBuildItemList[i].numLabel = UtilG.Destory<RgLabel>(mBuildItemList[i].numLabel);
						}
						break;
					}

					// An unstacked match must also share mBid. It is destroyed and removed, then
					// every item from the first mID at or above the removed id tweens to its new
					// index slot.
					if (mBuildItemList[i].mBid == build.mBid)
					{
						mBuildItemList[i].itemCont = UtilG.Destory<RgContainer>(mBuildItemList[i].itemCont);
						mBuildItemList.Remove (mBuildItemList[i]);
						for (int j = 0; j< mBuildItemList.Count; j++)
						{
							if (mBuildItemList[j].mID >= build.mId)
							{
								for (int k = j; k<mBuildItemList.Count; k++)
								{
									mBuildItemList[k].itemCont.SetTweenTowardPos (-440+150*k, -4, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
								}
								break;
							}
						}
					}
				}
			}
			
		}
		
		//仓库数量变化
		public void UpdateMiniDepot ()
		{
		}
		
		/// <summary>
		/// The opening tween takes 0.5 s: the background goes to y -250, the mask's parent to (35,
		/// -250) and the buttons to x 500, the same x that Appear uses.
		/// </summary>
		private void MenuUE ()
		{
			
			this.mCaseBg.SetTweenTowardPos (0, -250, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.mItemMask.parent.SetTweenTowardPos (35, -250, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.mBtnBg.SetTweenTowardPos (500, 20f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			
		}
		
		/// <summary>
		/// While the selected item is pressed and dragged above y 0, it is clamped to 0 and marked
		/// DragOut. The first DragOut disables scrolling, sets mIsPutBuild and shows a half-scale
		/// texture of the build.
		/// </summary>
		private void UpdateDrag ()
		{
			if (mCurSelectBuild != null)
			{
				if (this.mCurSelectBuild.isPressed)
				{
					if (mCurSelectBuild.itemCont.Y > 0)
					{
						this.mCurSelectBuild.itemCont.Y = 0;
						this.mCurSelectBuild.mDragType = DragType.DragOut;
					}
					else
						this.mCurSelectBuild.mDragType = DragType.DragNormal;
				}
				else
				{
					this.mCurSelectBuild.mDragType = DragType.DragNormal;
				}
				
				if (this.mCurSelectBuild.mDragType == DragType.DragOut)
				{
					if (!this.mIsPutBuild)
					{
						this.mScrollView.enabled = false;
						this.mIsPutBuild = true;
						mCurBuildTexture = RgCreator.CreateTexture (this.mMiniDepotCont, "externalNGUI/Textures/Build/build_" + this.mCurSelectBuild.mID, "build_" + this.mCurSelectBuild.mID, 0f, -100f, this.mCurSelectBuild.itemBg.Depth + 1, UIWidget.Pivot.Center, false);
						mCurBuildTexture.SetScale (0.5f);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// One slot in the depot strip, holding a copy of its Build's id, bid, level and count.
	/// </summary>
	public class BuildItem
	{
		public RgContainer itemCont;
		public RgSprite itemBg;
		public RgLabel numLabel;
		public int mNum;
		public RgTexture buildTexture;
		public RgTexture mBuild;
		public int mID;
		public int mBid;
		public int mlevel;	
		public Build tBuild;
		public obdelin.CONFIG_BUILD mData;
		public DragType mDragType;
		public bool isPressed;
		public bool isDepot;
		public string mBuildSkinName;
		public BuildItem (Build build, float x, float y)
		{
			this.mID = build.mData.id;
			this.mData = build.mData;
			this.mDragType = DragType.DragNormal;
			this.mBid = build.mBid;
			this.mBuild = build.mBuild;
			this.mNum = build.mNum;
			this.mlevel = build.mLevel;
			tBuild = build;
			this.isDepot = build.mIsDepot;
			this.itemCont = RgCreator.CreateContainer (UMain.mr.uWinMiniDepot.mItemMask, "itemCont", x, y, 5, 0f);
			this.itemBg = RgCreator.CreateSprite (this.itemCont, "internalNGUI/Atlas/Base4/Base4", "mini_depot01", 0f, 0f, UMain.mr.uWinMiniDepot.mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			// The click first closes the ray and does nothing while a building is being moved. For
			// buildtype 5 it sets RemainBuildNum to this stack's count. If no placement is
			// pending, it marks one, removes this item from the strip and asks the board to add
			// the build at (10,10) with the same data, bid and level.
			this.itemBg.GetEventLis (true, false, true).onClick += delegate(GameObject a){
				UMain.mr.newBoard.CloseRay (false);
				if (UMain.mr.newBoard.mCurMoveBuild != null)
				{
					return;
				}
				//原材料 设置数量
				if (build.mData.buildtype == 5)
				{
					Dt.inst.dDepot.RemainBuildNum = this.mNum;
				}

				if (!UMain.mr.uWinMiniDepot.mIsPutBuild)
				{
					Debug.Log ("::::::::::::::::::::::::::::::" + this.mlevel);
					UMain.mr.uWinMiniDepot.mIsPutBuild = true;
					UMain.mr.uWinMiniDepot.RemoveBuildItem (this.tBuild);
					UMain.mr.newBoard.AddNewBuild (true, new Vector2 (10, 10), this.mData, this.mBid, this.mlevel);
				}
				else
				{
					UWinTool.ShowTextPrompt (UMain.mr, "请摆放当前建筑", 10, 0f);
				}
			};

			// A non-empty skin list picks the name at position mlevel in the ';'-separated list,
			// so "a;b;c" at level 2 gives "b". Type 5 items and items with an empty skin use
			// "build_" plus the id.
			if (!String.IsNullOrEmpty(mData.buildskin) && mData.buildtype !=5)
			{
				this.mBuildSkinName = mData.buildskin.Split(new char[] {';'})[mlevel-1];
			}
			else
			{
				this.mBuildSkinName = "build_" + mID;
			}

			this.buildTexture = RgCreator.CreateTexture (this.itemBg.tf, "externalNGUI/Textures/Build/" + mBuildSkinName, mBuildSkinName, 0f, 0f, this.itemBg.Depth + 1, UIWidget.Pivot.Center, false);

			// Scale is 0.15 for these two ids, 0.8 for type "4" and 0.3 for all others.
			if (this.mID == 100001 || this.mID == 100002)
			{
				this.buildTexture.SetScale (0.15f);
			}
			else if (this.mData.type == "4")
			{
				this.buildTexture.SetScale (0.8f);
			}
			else
			{
				this.buildTexture.SetScale (0.3f);
			}
			// A count label appears only above 1, which matches RemoveBuildItem dropping the label
			// below 2.
			if (this.mNum > 1)
			{
				this.numLabel = RgCreator.CreateText (itemBg.tf, build.mNum.ToString(), 40, -44, this.buildTexture.Depth+1, 22, UIWidget.Pivot.Right);
				this.numLabel.SetColor (0x027de7ff);
				this.numLabel.SetOutline (0xffffffff, 2, 2);
			}
			this.itemBg.SetDrag (UMain.mr.uWinMiniDepot.mScrollView);
			
		}
		/// <summary>
		/// InitMiniData calls this on each item before clearing the list, so old icons leave the
		/// mask.
		/// </summary>
		public void DeletItem ()
		{
			itemCont = UtilG.Destory<RgContainer> (itemCont);
		}
	}
	
}
