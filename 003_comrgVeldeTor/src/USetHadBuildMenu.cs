/*
 * Shows the action menu for one placed building: a clipped, horizontally draggable row of icons
 * for those of the building's functions that the player level has unlocked. Init stores the
 * building id and calls AddBuildSetMenu, which closes the main menu, rebuilds the row and wires
 * each icon to ClickMenu. ClickMenu removes this menu and then runs the chosen function on the
 * building, while pressing the cover around the row removes the menu without running anything.
 */
using obdelin;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor {
	public class USetHadBuildMenu : UWin {
		private UMain mRt;
		public RgContainer mMenuCont;
		private RgContainer mBuildSetMenuCont;
		private RgContainer mBuildSetMenuMask;
		private RgSprite mSelectedMenu;
		private Dictionary<int, RgContainer> mMenuDic = new Dictionary<int, RgContainer>();
		/// <summary>
		/// The arrow buttons keep mMenuIndex between 0 and 3, and shift the row by 120 when the
		/// index leaves the window that starts at mFirstMenuIndex.
		/// </summary>
		private int mMenuIndex = 1;
		private int mFirstMenuIndex = 0;
		public int mCurSelectBuildID;
        private float tempTime = 3.0f;
        private bool hadFog = false;

		//构造函数
		public USetHadBuildMenu() {
		}

		public void Init(UMain _rt, int bid) {
			base.Init(_rt);
			mRt = _rt;
			mCurSelectBuildID = bid;
			AddBuildSetMenu();
		}

		public void Update() {
		}

		//增加建筑编辑菜单
		public void AddBuildSetMenu() {
			UMain.mr.menu.CloseMenu(null);

			mBuildSetMenuCont = UtilG.Destory(mBuildSetMenuCont);
			mBuildSetMenuCont = RgCreator.CreateContainer(this, "mBuildSetMenuCont", 0, 0);

			RgSprite tLeftJt = RgCreator.CreateSprite(mBuildSetMenuCont, "internalNGUI/Atlas/Base/Base", "jt_01", -250f, -250f, 2, UIWidget.Pivot.Center);
			tLeftJt.RY = 180;
			tLeftJt.GetEventLis().onClick += delegate (GameObject _go) {
				if (mMenuIndex <= 0) {
					return;
				}
				mMenuIndex--;
				if (mMenuIndex < mFirstMenuIndex) {
					mMenuDic[mMenuIndex].parent.X += 120;
					mFirstMenuIndex--;
				}
			};
			RgSprite tRightJt = RgCreator.CreateSprite(mBuildSetMenuCont, "internalNGUI/Atlas/Base/Base", "jt_01", 235f, -250f, 2, UIWidget.Pivot.Center);
			tRightJt.GetEventLis().onClick += delegate (GameObject _go) {
				if (mMenuIndex >= 3) {
					return;
				}
				mMenuIndex++;
				if (mMenuIndex > mFirstMenuIndex + 8) {
					mMenuDic[mMenuIndex].parent.X -= 120;
					mFirstMenuIndex++;
				}
			};

			mBuildSetMenuMask = UtilUI.CreateMask(mBuildSetMenuCont, new Vector3(0f, -250f, 0),new Vector4(0f, 0f, 400f, 110f), 2, UIDrawCall.Clipping.SoftClip);
			UIScrollView tScroller = mBuildSetMenuMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
			// A nearly transparent cover behind the row; any press on it closes the menu.
			RgSprite tCover = UtilUI.CreateCoverLayer(mBuildSetMenuCont, (uint)255, 0.01f, -1);
			tCover.GetEventLis(false, false, true).onPress += delegate (GameObject _go, bool isPress) {
				if (isPress == true) {
					UMain.mr.RemoveSetHadBuildMenu();
				}
			};

			List<string> tList = new List<string>();
			// functiongroup is a ';'-separated list of function ids, such as "10012;10013". An id
			// is kept when a table entry has that id and the player level Dt.inst.dCub.l is at
			// least that entry's unlocklv. Each entry must parse as an int, or int.Parse throws.
			if (!string.IsNullOrEmpty(UMain.mr.newBoard.mDicHadBuild[mCurSelectBuildID].mData.functiongroup)) {
				string[] tFGroup = UMain.mr.newBoard.mDicHadBuild[mCurSelectBuildID].mData.functiongroup.Split(';');
				for (int i = 0; i < tFGroup.Length; i++) {
					int unlocklv = 0;
					foreach (CONFIG_FUNCTION _function in TableMgr.inst.BuildFunctionArray.items) {

						if (int.Parse(tFGroup[i]) == _function.id) {
							unlocklv = _function.unlocklv;
							if (Dt.inst.dCub.l >= unlocklv) {
								tList.Add(tFGroup[i]);
							}
						}

					}
				}
				for (int i = 0; i < tList.Count; i++) {
					RgContainer tCont = null;
					string tIconName = "menu_" + tList[i];
					// Up to three icons are centred 140 apart: two icons sit at -70 and 70, three
					// at -140, 0 and 140. With more than three, the row starts at -140 and runs
					// right, and the scroll view reaches the rest.
					if (tList.Count <= 3) {
						tCont = RgCreator.CreateContainer(mBuildSetMenuMask, "tCont", - 70 * (tList.Count - 1) + i * 140, 0, 0);
					}
					else {
						tCont = RgCreator.CreateContainer(mBuildSetMenuMask, "tCont", - 140 + i * 140, 0, 0);
					}
					// Icons pass drags to the scroller once there are at least three, and the
					// arrows are hidden when there are three or fewer.
					if (tList.Count >= 3) {
						tCont.SetDrag(tScroller);
					}
					if (tIconName != null) {
						RgSprite tSpr = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Text/Text", tIconName, 0, 0, 4);
						// The 10013 and 10012 icons gain a "new02" badge when the listed
						// Dt.inst.dCbb flags equal 1.
						if (tList[i] == "10013") {
							tSpr.SetWH(98, 98);
							if (Dt.inst.dCbb.tp3 == 1) {
								RgSprite tSpr2 = RgCreator.CreateSprite(tSpr.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 20, 30, tSpr.Depth + 1, UIWidget.Pivot.Center);
							}
							
						}
						if (tList[i] == "10012") {
							if (Dt.inst.dCbb.tp15 == 1 || Dt.inst.dCbb.tp16 == 1 || Dt.inst.dCbb.tp17 == 1) {
								RgSprite tSpr2 = RgCreator.CreateSprite(tSpr.tf, "internalNGUI/Atlas/Base5/Base5", "new02", 20, 30, tSpr.Depth + 1, UIWidget.Pivot.Center);
							}
						}
					}
					else {
						Debug.Log("the path of RGSprite is not exit!");
					}
					UIEventListener tTeamListener = tCont.GetEventLis();
					// The function id string is passed as the listener parameter and read back in
					// ClickMenu.
					tTeamListener.parameter = tList[i];
					tTeamListener.onClick += ClickMenu;

				}
				if (tList.Count <= 3) {
					tLeftJt.active = false;
					tRightJt.active = false;
				}
			}
		}

		//点击功能项
		private void ClickMenu(GameObject _go) {
			// The menu is removed before the function runs, and Runfunction is called once for
			// each table entry whose id matches.
			mRt.RemoveSetHadBuildMenu();
			string tMenuName = (string)RgView.GetListener(_go).parameter;
			foreach (CONFIG_FUNCTION _function in TableMgr.inst.BuildFunctionArray.items) {

				if (int.Parse(tMenuName) == _function.id) {
					UMain.mr.newBoard.mDicHadBuild[mCurSelectBuildID].Runfunction(tMenuName);
				}
			}
		}
	}
}
