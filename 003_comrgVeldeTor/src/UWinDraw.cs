/*
 * Runs a one-stroke puzzle window. A region screen shows three regions, and a level popup shows
 * three levels per region. On a 4x4 board the player drags one path from a start cell through all
 * 16 cells to an end cell. Progress is the number of Dt.inst.dDraw.ts entries with f == 1:
 * dividing it by 3 gives the open region, the remainder gives the open level, and only that pair
 * can be played. StartGame builds the board, spawns the cells through a task and registers
 * InputUpdate, which ignores touches until that task finishes. GameDispose empties the shared
 * grid, path and wall collections so that the next StartGame begins clean.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor{
	//一笔画
	public class UWinDraw : UWin {
		private UMain mRt;
		public RgContainer mWinCont,mMapsCont,mGameCont,mItemCont;
		public obdelin.CONFIG_ONEDRAW mData;
		public DrawGrid mStartGrid,mEndGrid,mPreGrid,mCurGrid;
		public RgTexture tBoard;
		public RgLabel tCount;
		/// <summary>
		/// mCurBNum and mCurSNum hold the region and level the player picked. mCurClearNum is the
		/// cleared count; for example, 5 means region 1 (5 / 3) and level 2 (5 % 3).
		/// </summary>
		public int mCurBNum,mCurSNum,mCurClearNum;
		/// <summary>
		/// Lets a raycast hit on a cell sprite be resolved back to its DrawGrid.
		/// </summary>
		public Dictionary<GameObject,DrawGrid> mGrids = new Dictionary<GameObject, DrawGrid>();
		/// <summary>
		/// Maps the numbers 1..16 to cell coordinates; CreateGrids spawns cells in this numbering
		/// order.
		/// </summary>
		public Dictionary<int,Vector2> mGridsIdxDic = new Dictionary<int,Vector2>();
		/// <summary>
		/// Blocked steps, stored as "x,y|x,y" strings in both directions, in the same format
		/// InputUpdate builds from mPos values.
		/// </summary>
		public List<string> mCantGo = new List<string>();
		/// <summary>
		/// mLines and mLinsE hold one sprite and one effect per step taken, so each has one entry
		/// fewer than mPath, whose first entry is the start cell; backtracking pops the last entry
		/// of all three.
		/// </summary>
		public List<RgSprite> mLines = new List<RgSprite>();
		public List<Effect> mLinsE = new List<Effect>();
		/// <summary>
		/// Ordered cells of the current stroke starting at the start cell; its count is shown as
		/// "n/16".
		/// </summary>
		public List<DrawGrid> mPath = new List<DrawGrid>();
		/// <summary>
		/// Indexed by region; ClearRefresh swaps badges in mMapStates by that index.
		/// </summary>
		public List<RgSprite> mMaps = new List<RgSprite>();
		public List<RgSprite> mMapStates = new List<RgSprite>();
		
		/// <summary>
		/// InputUpdate waits on IsFinished; Dispose stops it if the window closes mid-build.
		/// </summary>
		private ITask mCreateTask;

		public override void Init(UMain _uMain) {
			base.Init (_uMain);
			mRt = _uMain;
			// The cleared count must be known before AddStatic, because it chooses every region
			// badge.
			for(int i = 0;i<Dt.inst.dDraw.ts.Count;i++){
				if(Dt.inst.dDraw.ts[i].f == 1){
					mCurClearNum++;
				}
			}
			AddStatic();
		}

		/// <summary>
		/// Runs every frame while a board is open. A step needs two frames: touching the current
		/// cell arms mPreGrid, and touching a neighbour then extends or shortens the path.
		/// </summary>
		public void InputUpdate(){
			if(!mCreateTask.IsFinished){
				return;
			}
			// Needs exactly one touch; with zero touches, such as mouse-only input, nothing
			// happens.
			if(Input.touchCount > 0 && Input.touchCount < 2){
				Ray ray = Cam.instance.cameraUI.ScreenPointToRay(Input.mousePosition);
				RaycastHit hitInfo;
				if (Physics.Raycast(ray, out hitInfo, 10000, 1 << LayerMask.NameToLayer("Layer_UI"))) {
					if(hitInfo.collider.gameObject.CompareTag("DrawGrid")){
						DrawGrid mG = mGrids[hitInfo.collider.gameObject];
						// Touching the start cell after at least one step wipes the stroke.
						if(mG == mStartGrid && mLines.Count >0){
							ReStart();
							return;//重新开始
						}
						// Arming: a step is only accepted from the cell under the finger on an
						// earlier frame.
						if(mCurGrid == mG){
							if(mPreGrid != mG){
								mPreGrid = mG;
							}
						}else{
							// mPreGrid is only ever set to the current cell, so every step starts
							// from the head of the path; it is reset to null after each step, so
							// the finger must rest on the new cell before moving on.
							if(mPreGrid != null){
								// Four-neighbour adjacency: from (1,1), the cells (1,0), (1,2),
								// (0,1) and (2,1) pass, while diagonals and jumps fail.
								if((mPreGrid.mPos.x == mG.mPos.x && Mathf.Abs(mG.mPos.y - mPreGrid.mPos.y) == 1)
								   ||(mPreGrid.mPos.y == mG.mPos.y && Mathf.Abs(mG.mPos.x - mPreGrid.mPos.x) == 1)){
									if(!mG.mIsConected){//塞选可走连线
										// A cell may be entered only once, and not across a wall.
										if(!mCantGo.Contains(mPreGrid.mPos.x+","+mPreGrid.mPos.y+"|"+mG.mPos.x+","+mG.mPos.y)){
											RgSprite mc;
											Effect mce;
											if(mPreGrid.mPos.x == mG.mPos.x){
												// Vertical step: the line sprite sits at the first
												// cell's X and halfway between the two cells' screen
												// Y values.
												mc=RgCreator.CreateSprite( tBoard.tf, "internalNGUI/Atlas/Base5/Base5", "draw_d4", mPreGrid.mGrid.X, (mG.mGrid.Y+mPreGrid.mGrid.Y)/2, tBoard.Depth+5, UIWidget.Pivot.Center);
												mce = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "xunbao_line",0);
												mce.Go.transform.parent = tBoard.tf;
												mce.Go.transform.localPosition = new Vector3(mPreGrid.mGrid.X,(mG.mGrid.Y+mPreGrid.mGrid.Y)/2);
												// Screen Y is 83 - pos.y*103, so a decreasing pos.y
												// moves upward and the effect is turned 180 degrees
												// to point that way.
												if(mG.mPos.y - mPreGrid.mPos.y == -1){
													Quaternion rot = mce.Go.transform.localRotation;
													Vector3 rotE = rot.eulerAngles;
													rotE.z = 180;
													rot.eulerAngles = rotE;
													mce.Go.transform.localRotation = rot;
												}
											}else{
												// Horizontal step: the sprite is turned -90 degrees,
												// and the effect faces -90 when moving left and 90
												// when moving right.
												mc=RgCreator.CreateSprite( tBoard.tf, "internalNGUI/Atlas/Base5/Base5", "draw_d4", (mG.mGrid.X+mPreGrid.mGrid.X)/2, mPreGrid.mGrid.Y, tBoard.Depth+5, UIWidget.Pivot.Center);
												mc.RZ = -90;
												mce = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "xunbao_line",0);
												mce.Go.transform.parent = tBoard.tf;
												mce.Go.transform.localPosition = new Vector3((mG.mGrid.X+mPreGrid.mGrid.X)/2, mPreGrid.mGrid.Y);
												Quaternion rot = mce.Go.transform.localRotation;
												Vector3 rotE = rot.eulerAngles;
												if(mG.mPos.x - mPreGrid.mPos.x == -1){
													rotE.z = -90;
												}else{
													rotE.z = 90;
												}
												rot.eulerAngles = rotE;
												mce.Go.transform.localRotation = rot;
											}
											mPath.Add(mG);
											tCount.Text = mPath.Count+"/"+16;
											mLines.Add(mc);
											mLinsE.Add(mce);
											mPreGrid = null;
											mCurGrid = mG;
											mG.mIsConected = true;
											UtilUI.WinScaleEffect2(null,mG.mGrid);
											// Reaching the end cell finishes the puzzle only if
											// all 16 cells are in the path; arriving with, say, 10
											// cells resets the stroke.
											if(mCurGrid == mEndGrid){
												if(mPath.Count == 16){
													// Reports the solved level by sending field b of the
													// current level's entry.
													RgNetwork.SendHttp(UMain.mr, "action", "&key=n1&a="+Dt.inst.dDraw.ts[mCurClearNum].b,0);
												}else{
													ReStart();
												}
											}
										}
									}else{
										// Backtracking: the touched cell must be the one just
										// before the head, and the step back must not cross a
										// wall.
										if(mPath.Count > 1 && mPath[mPath.Count-2] == mG
										   && !mCantGo.Contains(mPreGrid.mPos.x+","+mPreGrid.mPos.y+"|"+mG.mPos.x+","+mG.mPos.y)){
											mPath.RemoveAt(mPath.Count-1);
											tCount.Text = mPath.Count+"/"+16;
											mLines[mLines.Count-1] = UtilG.Destory(mLines[mLines.Count-1]);
											mLines.RemoveAt(mLines.Count-1);
											mLinsE[mLinsE.Count-1].RemoveEffect(true);
											mLinsE.RemoveAt(mLinsE.Count-1);
											mCurGrid = mG;
											// mPreGrid still refers to the old head here, so that
											// cell is freed for reuse.
											mPreGrid.mIsConected = false;
											mPreGrid = null;
											UtilUI.WinScaleEffect2(null,mG.mGrid);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		//重新开始
		public void ReStart(){
			// Destroys every line sprite and effect, cuts the path back to the start cell when it
			// is non-empty, and then clears the connection flag on every cell.
			mCurGrid = mStartGrid;//reStart
			mPreGrid = null;
			for(int i = 0;i<mLines.Count;i++){
				mLines[i] = UtilG.Destory<RgSprite>(mLines[i]);
			}
			mLines.Clear();
			for(int i = 0;i<mLinsE.Count;i++){
				mLinsE[i].RemoveEffect(true);
			}
			mLinsE.Clear();
			if(mPath.Count > 0){
				mPath.Clear();
				mPath.Add(mStartGrid);
				tCount.Text = mPath.Count+"/"+16;
				mStartGrid.mIsConected = true;
			}
			foreach(KeyValuePair<GameObject,DrawGrid> p in mGrids){
				p.Value.mIsConected = false;
			}
		}
		


		#region "CreateContainer"
		/// <summary>
		/// Builds the region screen: a cover layer, a title, three region sprites at x = -320, 0
		/// and 320, and a back button that closes the window.
		/// </summary>
		public void AddStatic(){
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mDrawCont",0,0,0,0);
						
			UtilUI.CreateCoverLayer(mWinCont);
			RgLabel mTitle = RgCreator.CreateText(mWinCont, "点击未通过区域开始寻宝", 0, -170, 2, 25, UIWidget.Pivot.Center, true);
			mTitle.SetColor(Color.red);
			mTitle.SetOutline(Color.white,1.5f,1.5f);
			mMaps.Clear();
			string[] mWordTips = new string[]{"地区一","地区二","地区三"};
			for(int i = 0;i<3;i++){
				RgSprite mMap = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/GrayBase/GrayBase", "adven_"+(i+1), -320+i*320, 0, 1, UIWidget.Pivot.Center);
				
				RgLabel mWord = (RgLabel)RgCreator.CreateText(mMap.tf, mWordTips[i], 0, 125, mMap.Depth+1, 25, UIWidget.Pivot.Center);
				
				RgSprite mState;
				
				// With mCurClearNum = 4, the open region is 1: region 2 is greyed with "wjs",
				// region 0 gets "ytg" and region 1 gets "wtg".
				if(i > mCurClearNum / 3){//未挑战
					mMap.SetGray();
					mState = RgCreator.CreateSprite(mMap.tf, "internalNGUI/Atlas/Base5/Base5", "wjs", 0, -60, mMap.Depth+1, UIWidget.Pivot.Center);
				}else if(i < mCurClearNum / 3){//已通关
					mState = RgCreator.CreateSprite(mMap.tf, "internalNGUI/Atlas/Base5/Base5", "ytg", 0, -60, mMap.Depth+1, UIWidget.Pivot.Center);
				}else{//未通关
					mState = RgCreator.CreateSprite(mMap.tf, "internalNGUI/Atlas/Base5/Base5", "wtg", 0, -60, mMap.Depth+1, UIWidget.Pivot.Center);
				}
				
				UIEventListener mList = mMap.GetEventLis(true,false,true);
				mList.parameter = i;
				// The region index comes from the listener parameter; any other region only shows
				// a prompt.
				mList.onClick += delegate(GameObject _go) {
					int n = (int)RgView.GetListener(_go).parameter;
					if(n != mCurClearNum / 3){
						if( n < mCurClearNum / 3){
							UWinTool.ShowTextPrompt(UMain.mr, "已通关关卡不可再次挑战", 10, 0f);
						}else{
							UWinTool.ShowTextPrompt(UMain.mr, "请先通关前置关卡", 10, 0f);
						}
						return;
					}
					mCurBNum = n;
					OpenMap();
				};
				
				mMaps.Add(mMap);
				mMapStates.Add(mState);
			}
			
			RgSprite mBtnBack = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 0, -240, 1, UIWidget.Pivot.Center);
			RgLabel mWord1 = (RgLabel)RgCreator.CreateText(mBtnBack.tf, "返回", 0, 0, mBtnBack.Depth+1, 30, UIWidget.Pivot.Center);
			mWord1.SpacingX = 10;
			mBtnBack.GetEventLis(true,false,true).onClick += CloseWin;
		}
		//点击对应的地区开始挑战第一个
		public void OpenMap(){
			// Rebuilds the level popup for the chosen region; its close button just destroys the
			// popup.
			mMapsCont = UtilG.Destory(mMapsCont);
			mMapsCont = RgCreator.CreateContainer(this, "mMapsCont",0,0,5,0);
			UtilUI.CreateCoverLayer(mMapsCont);
			UtilUI.WinScaleEffect2(null,mMapsCont);
			
			RgTexture mBack = RgCreator.CreateTexture(mMapsCont, "externalNGUI/Textures/tc8", "tc8", 0,0,1,UIWidget.Pivot.Center,false);
			RgSprite mClose = RgCreator.CreateSprite(mBack.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 315, 167, mBack.Depth+1, UIWidget.Pivot.Center);
			mClose.GetEventLis(true,false,true).onClick += delegate(GameObject _go) {
				mMapsCont = UtilG.Destory(mMapsCont);
				UMain.mr.newBoard.CantInputForUI();
			};
			
			RgTexture mBotBack = RgCreator.CreateTexture(mBack.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -13, -20, mBack.Depth+1, UIWidget.Pivot.Center,false);
			mBotBack.SetWH(615,245);
			RgSprite mLevelSelect = RgCreator.CreateSprite(mBack.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", 0, 177, mBack.Depth+1, UIWidget.Pivot.Center);
			RgLabel mWord = (RgLabel)RgCreator.CreateText(mLevelSelect.tf, "第"+(mCurBNum+1)+"谜题", 0, 0, mLevelSelect.Depth+1, 30, UIWidget.Pivot.Center);
			mWord.SetColor(0x1A78C0FFu);
			
			string[] wordLevels = new string[]{"第一关","第二关","第三关"};
			// Three level tiles at x = -198, 0 and 198, with badges chosen by mCurClearNum % 3 the
			// same way regions use / 3.
			for(int i = 0;i<3;i++){
				RgSprite mLevel = RgCreator.CreateSprite(mBotBack.tf, "internalNGUI/Atlas/Base5/Base5", "bar_05", -198+198*i, 0, mBotBack.Depth+1, UIWidget.Pivot.Center);
				RgLabel mLevelWord = (RgLabel)RgCreator.CreateText(mLevel.tf, wordLevels[i], 0, 72, mLevel.Depth+1,24,UIWidget.Pivot.Center);
				mLevelWord.SetColor(0x4D4D4DFFu);
				RgSprite mLevelS = RgCreator.CreateSprite(mLevel.tf, "internalNGUI/Atlas/GrayBase/GrayBase", "draw_l"+(i+1), 0, -20, mLevel.Depth+1, UIWidget.Pivot.Center);
				mLevelS.SetScale(0.8f);
				
				RgSprite mState;
				
				if(i > mCurClearNum%3){//未挑战
					mLevelS.SetGray();
					mState = RgCreator.CreateSprite(mLevelS.tf, "internalNGUI/Atlas/Base5/Base5", "wjs", 0, -50, mLevelS.Depth+1, UIWidget.Pivot.Center);
				}else if(i < mCurClearNum%3){//已通关
					mState = RgCreator.CreateSprite(mLevelS.tf, "internalNGUI/Atlas/Base5/Base5", "ytg", 0, -50, mLevelS.Depth+1, UIWidget.Pivot.Center);
				}else{//未通关
					mState = RgCreator.CreateSprite(mLevelS.tf, "internalNGUI/Atlas/Base5/Base5", "wtg", 0, -50, mLevelS.Depth+1, UIWidget.Pivot.Center);
				}
				
				mState.SetScale(0.7f);
				UIEventListener mLeList = mLevelS.GetEventLis(true,false,true);
				mLeList.parameter = i;
				mLeList.onClick += delegate(GameObject _go) {
					int n = (int)RgView.GetListener(_go).parameter;
					if(n != mCurClearNum % 3){
						if(n < mCurClearNum % 3){
							UWinTool.ShowTextPrompt(UMain.mr, "已通关关卡不可再次挑战", 10, 0f);
						}else{
							UWinTool.ShowTextPrompt(UMain.mr, "请先通关前置关卡", 10, 0f);
						}
						return;
					}
					mCurSNum = n;
					// The level's entry at index mCurClearNum supplies the board config id.
					StartGame(Dt.inst.dDraw.ts[mCurClearNum].i);
				};
			}
		}
		
		/// <summary>
		/// Recounts cleared entries, fixes region badges when a region boundary is crossed, closes
		/// the board and shows the reward in rs.
		/// </summary>
		public void ClearRefresh(string rs){
			mCurClearNum = 0;
			for(int i = 0;i<Dt.inst.dDraw.ts.Count;i++){
				if(Dt.inst.dDraw.ts[i].f == 1){
					mCurClearNum++;
				}
			}
			// A count that is a multiple of 3 means a region was just finished. For example, with
			// 3 region 1 is un-greyed and marked "wtg", and region 0 is marked "ytg".
			if(mCurClearNum%3 == 0 && mCurClearNum < 9){
				mMaps[mCurClearNum/3].SetGrayBack();
				mMapStates[mCurClearNum/3] = UtilG.Destory(mMapStates[mCurClearNum/3]);
				mMapStates[mCurClearNum/3] = RgCreator.CreateSprite(mMaps[mCurClearNum/3].tf, "internalNGUI/Atlas/Base5/Base5", "wtg", 0, -60, mMaps[mCurClearNum/3].Depth+1, UIWidget.Pivot.Center);
				mMapStates[mCurClearNum/3-1] = UtilG.Destory(mMapStates[mCurClearNum/3-1]);
				mMapStates[mCurClearNum/3-1] = RgCreator.CreateSprite(mMaps[mCurClearNum/3-1].tf, "internalNGUI/Atlas/Base5/Base5", "ytg", 0, -60, mMaps[mCurClearNum/3-1].Depth+1, UIWidget.Pivot.Center);
			}else if(mCurClearNum == 9){
				mMapStates[2] = UtilG.Destory(mMapStates[2]);
				mMapStates[2] = RgCreator.CreateSprite(mMaps[2].tf, "internalNGUI/Atlas/Base5/Base5", "ytg", 0, -60, mMaps[2].Depth+1, UIWidget.Pivot.Center);
				
			}
			CloseGame(null);
			if(!string.IsNullOrEmpty(rs)){
				ShowItem(rs);
			}
			// ShowItem has just created mItemCont when rs is non-empty, so the level popup reopens
			// only when there is no reward.
			if(mItemCont == null)
				OpenMap();
			UMain.mr.newBoard.CantInputForUI();
		}
		/// <summary>
		/// rs holds "id,count" pairs separated by ';'. The first pair is shown now, and the second
		/// is shown in final style after the first popup is closed.
		/// </summary>
		public void ShowItem(string rs,bool isFinal= false){

			mItemCont = UtilG.Destory(mItemCont);
			mItemCont = RgCreator.CreateContainer(mWinCont, "mItemCont",0,0,10,0);
			UtilUI.CreateCoverLayer(mItemCont);
			UtilUI.WinScaleEffect2(null,mItemCont);
			obdelin.CONFIG_ITEM mItem = null;
			foreach(obdelin.CONFIG_ITEM mI in TableMgr.inst.ItemArray.items){
				// Compares each item id as text with the first id in rs; the loop does not stop,
				// so the last match wins.
				if(mI.id.ToString() == rs.Split(new char[]{';'})[0].Split(new char[]{','})[0]){
					mItem = mI;
				}
			}
			
			RgTexture mCardBack = RgCreator.CreateTexture(mItemCont, "externalNGUI/Textures/tc2", "tc2", 0,0,1,UIWidget.Pivot.Center,false);
			RgSprite mClose = RgCreator.CreateSprite(mCardBack.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close"
			                                         , 225, 238, mCardBack.Depth+1, UIWidget.Pivot.Center);
			mClose.GetEventLis(true,false,true).onClick += delegate(GameObject _go) {
				mItemCont = UtilG.Destory(mItemCont);
				// Closing chains to the second pair, if present, with isFinal set.
				if(rs.Split(new char[]{';'}).Length > 1 ){
					ShowItem(rs.Split(new char[]{';'})[1],true);
				}
				UMain.mr.newBoard.CantInputForUI();
			};
			RgSprite mLevelSelect = RgCreator.CreateSprite(mCardBack.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", -13, 240, mCardBack.Depth+1, UIWidget.Pivot.Center);
			RgLabel mWord = (RgLabel)RgCreator.CreateText(mLevelSelect.tf, "获得宝藏", 0, 0, mLevelSelect.Depth+1, 25, UIWidget.Pivot.Center);
			mWord.SetColor(0x1A78C0FFu);
			
			RgSprite mBack = RgCreator.CreateSprite(mCardBack.tf, "internalNGUI/Atlas/Base5/Base5", "draw_tcd2", -13, 13, mCardBack.Depth+1, UIWidget.Pivot.Center);
			mBack.SetStyle(UIBasicSprite.Type.Sliced);
			mBack.SetWH(425,360);
			RgSprite mH = RgCreator.CreateSprite(mBack.tf, "internalNGUI/Atlas/Base5/Base5", "coffee_07", 0, -195, mBack.Depth+3, UIWidget.Pivot.Center);

			if(!isFinal){
				RgSprite mSearcedMap = RgCreator.CreateSprite(mBack.tf, "internalNGUI/Atlas/Base5/Base5", "draw_tcd", 0, 0,mBack.Depth+1,UIWidget.Pivot.Center);
				RgLabel mWordTip = (RgLabel)RgCreator.CreateText(mH.tf, "通关一个地区获得的宝藏", 0, -10,mH.Depth+1, 30, UIWidget.Pivot.Center);
				mWordTip.SpacingX = 5;
				mWordTip.SetColor(0x7A3613FFu);
			}else{
				// Final style lays the nine level icons in a 3x3 grid 93 units apart; for example,
				// i = 4 gives column 1 and row 1, which is (0,0).
				for(int i = 0;i<9;i++){
					RgSprite mS = RgCreator.CreateSprite(mBack.tf, "internalNGUI/Atlas/GrayBase/GrayBase", "draw_l"+(i+1), -93+i%3*93, 93-i/3*93, mBack.Depth+1, UIWidget.Pivot.Center);
					mS.SetScale(0.8f);
				}
				RgLabel mWordTip = (RgLabel)RgCreator.CreateText(mH.tf, "通关全部地区获得的宝藏", 0, -10,mH.Depth+1, 30, UIWidget.Pivot.Center);
				mWordTip.SpacingX = 5;
				mWordTip.SetColor(0x7A3613FFu);
			}
			
			RgSprite mTItem = RgCreator.CreateSprite(mBack.tf, "internalNGUI/Atlas/Base4/Base4", "pro_06", 0, 0, mBack.Depth+2, UIWidget.Pivot.Center);
			mTItem.SetStyle(UIBasicSprite.Type.Sliced);
			mTItem.SetWH(150,170);
			// With no matching item, the frame is shown without a name, icon or count.
			if(mItem == null){
				return;
			}
			RgLabel mItemName = RgCreator.CreateText(mTItem.tf, MultiLanguage.inst.Format(mItem.name,null), 0, 60, mTItem.Depth+1, 20, UIWidget.Pivot.Center);
			mItemName.SetColor(0xB07D1AFFu);
			
			RgSprite mCardBottom = RgCreator.CreateSprite(mTItem.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3"
			                                              , 0, -10, mTItem.Depth+1, UIWidget.Pivot.Center);
			RgSprite mCardImg = RgCreator.CreateSprite(mCardBottom.tf, "externalNGUI/Atlas/Item/Item"+mItem.iconteam, mItem.icon, 0, 0, mCardBottom.Depth+1, UIWidget.Pivot.Center);
			mCardImg.SetScale(0.7f);
			// The count text is the second field of the first pair.
			RgLabel mCardNumber = (RgLabel)RgCreator.CreateText(mCardBottom.tf, rs.Split(new char[]{';'})[0].Split(new char[]{','})[1]
			                                                    , 50, -50, mCardImg.Depth+1, 25, UIWidget.Pivot.Center);
			// Draws one star per point of the item's star value, 16 units apart.
			for(int i = 0;i<UtilG.ConvertToInt32(mItem.star);i++){
				RgSprite mCardZ = RgCreator.CreateSprite(mCardBottom.tf, "internalNGUI/Atlas/Base2/Base2", "store_03"
				                                         ,-40+i*16, 38, mCardBottom.Depth+1, UIWidget.Pivot.Center);
				mCardZ.SetScale(0.8f);
			}
		}
		public void StartGame(int id){
			
			// InputUpdate starts now but waits for mCreateTask, so input is inert until all cells
			// exist.
			RegisterUpdate(InputUpdate);
			mMapsCont = UtilG.Destory(mMapsCont);
			
			mGameCont = UtilG.Destory(mGameCont);
			mGameCont = RgCreator.CreateContainer(mWinCont,"mGameCont",0,0,10,0);
			
			UtilUI.CreateCoverLayer(mGameCont);
			UtilUI.WinScaleEffect2(null,mGameCont);
			
			
			// tBoard must exist before CreateGrids, because each DrawGrid parents its sprite to
			// it.
			tBoard = RgCreator.CreateTexture(mGameCont, "externalNGUI/Textures/draw_board", "draw_board",0,5,1,UIWidget.Pivot.Center,false);
			
			RgSprite mBtnBack = RgCreator.CreateSprite(mGameCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 300, -130, 2, UIWidget.Pivot.Center);
			mBtnBack.SetStyle(UIBasicSprite.Type.Sliced);
			mBtnBack.SetWH(204,77);
			RgLabel mWord1 = (RgLabel) RgCreator.CreateText(mBtnBack.tf, "返回", 0, 0, mBtnBack.Depth+1, 35, UIWidget.Pivot.Center);
			mWord1.SetOutline(0x1B71ABFFu,1,1);
			mWord1.SpacingX = 10;
			mBtnBack.GetEventLis(true,false,true).onClick += CloseGame;
			
			
			
			RgSprite mBtnChange = RgCreator.CreateSprite(mGameCont, "internalNGUI/Atlas/Base/Base", "btn_04", 300, -230, 2, UIWidget.Pivot.Center);
			RgLabel mWord = (RgLabel) RgCreator.CreateText(mBtnChange.tf, "重试", 0, 0, mBtnChange.Depth+1, 35, UIWidget.Pivot.Center);
			mWord.SetOutline(0xAC4451FFu,1,1);
			mWord.SpacingX = 10;
			mBtnChange.GetEventLis(true,false,true).onClick += delegate(GameObject _go) {
				ReStart();
			};
			// mData is set before the task starts because CreateGrids reads begin and end from it.
			mData = GetDrawDataByID(id);
			mCreateTask = TaskManager.inst.RunSimpleTask(CreateGrids(id));
			
			//限制不能走的地方
			if(!string.IsNullOrEmpty(mData.wallstand)){
				// wallstand is "x,y|x,y" items separated by ';'; each item blocks one step and
				// draws one wall sprite.
				string[] mWall = mData.wallstand.Split(new char[]{';'});
				for(int i = 0;i<mWall.Length;i++){
					string[] mWp = mWall[i].Split(new char[]{'|'});
					
					Vector2 dot1 = new Vector2(UtilG.ConvertToInt32(mWp[0].Split(new char[]{','})[0]), UtilG.ConvertToInt32(mWp[0].Split(new char[]{','})[1]));
					Vector2 dot2 = new Vector2(UtilG.ConvertToInt32(mWp[1].Split(new char[]{','})[0]), UtilG.ConvertToInt32(mWp[1].Split(new char[]{','})[1]));
					// The blocked key takes the first point as written and subtracts one from each
					// coordinate of the second point; both directions are added to mCantGo.
					string cantgo = (dot2.x-1)+","+(dot2.y-1);
					mCantGo.Add(mWp[0]+"|"+cantgo);
					mCantGo.Add(cantgo+"|"+mWp[0]);//正反都不能走
					RgSprite mLine;
					// Same x means a vertical wall (pivot Top) and anything else a horizontal one
					// (pivot BottomLeft); both are placed at -280 + x*103 in X, using the first
					// point.
					if(dot1.x == dot2.x){
						mLine = RgCreator.CreateSprite(tBoard.tf
						                               , "internalNGUI/Atlas/Base5/Base5", "draw_sq2"
						                               , -280+dot1.x*103
						                               , 160 - dot1.y*103, tBoard.Depth+3
						                               , UIWidget.Pivot.Top);
					}else{
						mLine = RgCreator.CreateSprite(tBoard.tf
						                               , "internalNGUI/Atlas/Base5/Base5"
						                               , "draw_sq"
						                               , -280+dot1.x*103
						                               , 135 -dot1.y*103
						                               , tBoard.Depth+3
						                               , UIWidget.Pivot.BottomLeft);
					}
				}
			}
		}
		
		/// <summary>
		/// mGridsIdxDic.Add throws on a repeated key, so the dictionary must be empty on entry;
		/// GameDispose empties it.
		/// </summary>
		public IEnumerator CreateGrids( int id){

			Vector2 start = new Vector2( UtilG.ConvertToInt32(mData.begin.Split(new char[]{','})[0]), UtilG.ConvertToInt32(mData.begin.Split(new char[]{','})[1]));
			Vector2 end = new Vector2(UtilG.ConvertToInt32(mData.end.Split(new char[]{','})[0]), UtilG.ConvertToInt32(mData.end.Split(new char[]{','})[1]));
			for(int i = 0;i<4;i++){
				for(int j = 0;j<4;j++){
					if(i==0 && j == 0){
						mGridsIdxDic.Add(1,new Vector2(i,j));
					}
					if(i==0 && j == 1){
						mGridsIdxDic.Add(8,new Vector2(i,j));
					}
					if(i==0 && j == 2){
						mGridsIdxDic.Add(14,new Vector2(i,j));
					}
					if(i==0 && j == 3){
						mGridsIdxDic.Add(13,new Vector2(i,j));
					}
					if(i==1 && j == 0){
						mGridsIdxDic.Add(2,new Vector2(i,j));
					}
					if(i==1 && j == 1){
						mGridsIdxDic.Add(9,new Vector2(i,j));
					}
					if(i==1 && j == 2){
						mGridsIdxDic.Add(4,new Vector2(i,j));
					}
					if(i==1 && j == 3){
						mGridsIdxDic.Add(15,new Vector2(i,j));
					}
					if(i==2 && j == 0){
						mGridsIdxDic.Add(11,new Vector2(i,j));
					}
					if(i==2 && j == 1){
						mGridsIdxDic.Add(3,new Vector2(i,j));
					}
					if(i==2 && j == 2){
						mGridsIdxDic.Add(5,new Vector2(i,j));
					}
					if(i==2 && j == 3){
						mGridsIdxDic.Add(6,new Vector2(i,j));
					}
					if(i==3 && j == 0){
						mGridsIdxDic.Add(10,new Vector2(i,j));
					}
					if(i==3 && j == 1){
						mGridsIdxDic.Add(12,new Vector2(i,j));
					}
					if(i==3 && j == 2){
						mGridsIdxDic.Add(16,new Vector2(i,j));
					}
					if(i==3 && j == 3){
						mGridsIdxDic.Add(7,new Vector2(i,j));
					}
				}
			}
			// Creates one cell per frame in numbering order, which gives the fade-in its scattered
			// order.
			for(int i = 1;i<=16;i++){
				DrawGrid mG = new DrawGrid(mGridsIdxDic[i],this);
				
				// The end cell gets a marker, a looping effect and the tCount label, so tCount
				// exists only after this branch has matched.
				if(mGridsIdxDic[i].x == end.x){
					if(mGridsIdxDic[i].y == end.y){
						mEndGrid = mG;
						RgSprite tEndBot = RgCreator.CreateSprite(mG.mGrid.tf, "internalNGUI/Atlas/Base5/Base5", "draw_z2", 0, -25, mG.mGrid.Depth+1, UIWidget.Pivot.Center);
						Effect tEndE = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "xunbao_chuansong",0);
						tEndE.Go.transform.parent = mG.mGrid.tf;
						tEndE.Go.transform.localPosition = Vector3.zero;
						RgSprite tCountBot = RgCreator.CreateSprite(tEndBot.tf, "internalNGUI/Atlas/Base5/Base5", "draw_szd1", -3, -15, tEndBot.Depth+1, UIWidget.Pivot.Center);
						tCount = (RgLabel)RgCreator.CreateText(tCountBot.tf, mPath.Count+"/"+16, 0, -3,tCountBot.Depth+1, 15, UIWidget.Pivot.Center);
					}
				}
				// The start cell begins as the path head and already counts as connected, so the
				// counter starts at 1/16.
				if(mGridsIdxDic[i].x == start.x){
					if(mGridsIdxDic[i].y == start.y){
						mStartGrid = mG;
						mCurGrid = mG;
						mG.mIsStart = true;
						mG.mIsConected = true;
						mPath.Add(mG);
						RgSprite tStartBot = RgCreator.CreateSprite(mG.mGrid.tf, "internalNGUI/Atlas/Base5/Base5", "draw_z1", 0, 0, mG.mGrid.Depth+1, UIWidget.Pivot.Center);
					}
				}
				mGrids.Add(mG.mGrid.go,mG);
				yield return null;
			}
			tCount.Text = mPath.Count+"/"+16;
		}
		
		/// <summary>
		/// 关闭蛇形界面
		/// </summary>
		/// <param name="_go">Go.</param>
		public void CloseGame(GameObject _go){
			// Unregisters input and empties the collections before the board container is
			// destroyed.
			GameDispose();
			mGameCont = UtilG.Destory(mGameCont);
			mPreGrid = null;
			UMain.mr.newBoard.CantInputForUI();
		}
		
		/// <summary>
		/// Returns the first config with a matching id, or null.
		/// </summary>
		public obdelin.CONFIG_ONEDRAW GetDrawDataByID(int ID)
		{
			foreach(obdelin.CONFIG_ONEDRAW item in TableMgr.inst.OneDrawArray.items)
			{
				if(item.id == ID)
				{
					return item;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Only clears references and stops input; the sprites go away with their containers.
		/// </summary>
		public void GameDispose(){
			UnRegisterUpdate(InputUpdate);
			mGrids.Clear();
			mGridsIdxDic.Clear();
			mCantGo.Clear();
			mLines.Clear();
			mLinsE.Clear();
			mPath.Clear();
		}

		/// <summary>
		/// 释放窗口资源
		/// </summary>
		public override void Dispose() {
			// Stops an unfinished cell-building task so that no more cells are created on a closed
			// window.
			base.Dispose ();
			GameDispose();
			if(mCreateTask != null){
				TaskManager.inst.StopTask(mCreateTask);
				mCreateTask = null;
			}
		}
		/// <summary>
		/// Disposes first, so input and the build task stop before the base window closes.
		/// </summary>
		public override void CloseWin(GameObject _go = null){
			Dispose();
			base.CloseWin (_go);
			UMain.mr.RemoveWinDraw ();
		}
		#endregion
		//格子类
		public class DrawGrid {
			/// <summary>
			/// Column and row, each 0..3; adjacency and wall keys compare these values, not screen
			/// positions.
			/// </summary>
			public Vector2 mPos;
			/// <summary>
			/// True while the cell is in the current path; InputUpdate uses it to tell moving
			/// forward from backtracking.
			/// </summary>
			public bool mIsConected;
			public RgSprite mGrid;

			public bool mIsStart;
			/// <summary>
			/// Needs uWinDraw.tBoard to be set. Cells sit 103 units apart; for example, (2,1) lands
			/// at (-21, -20).
			/// </summary>
			public DrawGrid(Vector2 pos, UWinDraw uWinDraw){
				mPos = pos;
				// Alternates two sprites in a checkerboard by the parity of x + y.
				if((pos.x + pos.y) %2 == 0){
					mGrid = RgCreator.CreateSprite(uWinDraw.tBoard.tf, "internalNGUI/Atlas/Base5/Base5", "draw_d1_1",-227+pos.x*103, 83 - pos.y*103, uWinDraw.tBoard.Depth+1, UIWidget.Pivot.Center);
				}else{
					mGrid = RgCreator.CreateSprite(uWinDraw.tBoard.tf, "internalNGUI/Atlas/Base5/Base5", "draw_d2_1",-227+pos.x*103, 83 - pos.y*103, uWinDraw.tBoard.Depth+1, UIWidget.Pivot.Center);
				}
				mGrid.SetAlpha(0);
				UtilUI.WinScaleEffect2(null,mGrid);
				mGrid.SetTweenTowardAlpha(1,.3f);
				// The 104-unit collider is one unit wider than the cell spacing, so touches
				// between cells still hit a cell; the tag is what InputUpdate filters on.
				mGrid.GetBoxCollider().size = new Vector3(104,104,1000);
				mGrid.go.tag = "DrawGrid";
			}
		}
	}
}
