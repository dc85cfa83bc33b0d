/*
 * Builds and drives the dormitory's witch-girl browser inside the dormitory window. It has two
 * views: a paged list showing four girls per page, and a head-icon grid showing twenty per page,
 * with a button that switches between them. AddWitchList rebuilds the list widgets from
 * Dt.inst.dDorm.ts after AddGirlsData refills three lookup dictionaries keyed by each entry's z.
 * The head grid is built the first time it is shown and is re-sorted from those dictionaries. Page
 * turns fade out the current item stack and create a new one from mCurrentPage, with isTurnOver
 * blocking further turns until the fade ends. SetTween(false) slides the panel out, destroys it,
 * then runs a callback such as QuitGirls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using obdelin;


namespace com.rg.VeldeTor
{
	public class WitchGirlList
	{
		//------------------------魔女列表界面-st-----------------------
		public RgContainer mWitchCont;
		/// <summary>
		/// Actor id whose wink entry CloseCont removes from TalkMgr.inst.mWinkEyes when eye tasks
		/// exist.
		/// </summary>
		public int mActorDefaultID = 10005;
		public RgContainer mWitchListCont;
		public ITask mAddListTask;
		/// <summary>
		/// Passed to UWinTool.CreatDefaultNpc for every NPC in an item stack; CloseCont stops these
		/// tasks only when the array is non-null.
		/// </summary>
		public ITask[] mEyeTask;
		RgSprite mBackBtn;//返回按钮
		RgSprite mNameBg;//名字背景
		List<RgSprite> mPageBgList = new List<RgSprite>();//页码背景
		List<RgLabel> mPageTxtList = new List<RgLabel>();//页码文本
		private RgSprite tLastPage;//上一页按钮
		private RgSprite tNextPage;//下一页按钮
		RgSprite mCurrentPageBg;//当前页码背景
		RgLabel mCurrentPageTxt;//当前页码文本
		/// <summary>
		/// mCurrentPage is 1-based and drives ItemIndex and ShowItemCount, while mCurrentPageIndex
		/// is the 0-based copy that drives the page-button highlight and arrow graying. Every page
		/// change must keep both in step, e.g. page 3 means mCurrentPage 3 and mCurrentPageIndex 2.
		/// </summary>
		int mCurrentPage = 1;//当前选中页
		int mCurrentPageIndex = 0;//当前在mList索引
		int mItemPage = 1;//总共有几页
		int mShowItemCount = 1;//一页显示元素个数
		RgSprite tSwithBtn;//切换按钮
		/// <summary>
		/// Only the middle stack is on screen at rest. On a turn it is handed to mLeftCont
		/// (forward) or mRightCont (backward), faded out and destroyed, and a new middle stack is
		/// created.
		/// </summary>
		RgSprite mLeftCont;//左item栈
		RgSprite mMiddleCont;//中item栈
		RgSprite mRightCont;//右item栈
		RgContainer itemStackMask;//栈遮罩
		PageType mPageType;
		/// <summary>
		/// Set false when a page fade starts and back to true in the fade's onFinished, so clicks
		/// during a fade are ignored.
		/// </summary>
		bool isTurnOver = true;//是否翻页结束
		HeadTpye mHeadType;
		RgSprite mHeadItemBg;
		RgLabel mPageTxt;
		RgContainer mListCont;//原来list容器
		List<RgSprite> mHeadBtnList = new List<RgSprite>();
		RgContainer mHeadCont;//头像列表容器
		RgContainer mHeadMask;//头像遮罩
		/// <summary>
		/// Keyed by each dormitory entry's z. mGirlQDic maps to b, which is shown as the intimacy
		/// badge; mRareDic maps to the clothes config lvl; mDefultDic maps to the entry itself for
		/// its m and n flags. AddGirlsData refills all three.
		/// </summary>
		Dictionary<int, float> mGirlQDic = new Dictionary<int, float>();
		Dictionary<int, float> mRareDic = new Dictionary<int, float>();
		Dictionary<int,RDDorm.Ts> mDefultDic = new Dictionary<int, RDDorm.Ts>();
		UIScrollView mHeadScroll;
		/// <summary>
		/// 1-based page of the head grid at 20 icons per page; it is not reset when the list or the
		/// head window is rebuilt.
		/// </summary>
		int pageNum = 1;
		/// <summary>
		/// Set by the back button so SetTween(false) parks the default NPC at x -150 instead of
		/// sliding it off to -1120; cleared after each slide-out.
		/// </summary>
		bool isBackDorm;
		public WitchGirlList(){
			AddWitchList ();
			// Fields 4 and 2 of the comma-separated guide string pick the starting view. For the
			// listed values the plain list is forced; otherwise the view last chosen in the
			// dormitory window (mBtnType) is restored. The string needs at least five fields, or
			// indexing the Split result throws IndexOutOfRangeException.
			if (Dt.inst.mguide.Split (',') [4] == "3" || Dt.inst.mguide.Split (',') [4] == "4"||Dt.inst.mguide.Split(',')[2]=="26"||Dt.inst.mguide.Split(',')[2]=="27") {
				ClickSwitchBtn (BtnTpye.OriginalList);
			} else {
				ClickSwitchBtn (UMain.mr.uWinDormitory.mBtnType);
			}
		}
		//closewin
		public void CloseCont (){//关闭
			mWitchCont = UtilG.Destory<RgContainer> (mWitchCont);
			TaskManager.inst.StopTask (mAddListTask);
			if (mEyeTask != null) {
				TalkMgr.inst.StopWinkTask (mEyeTask);
				TalkMgr.inst.mWinkEyes.Remove (mActorDefaultID);
			}
		}
		/// <summary>
		/// true rebuilds everything and reapplies the stored view type. false slides the NPC and
		/// list out; only after the list tween finishes does it destroy the list container and call
		/// _dele, so the callback sees the panel already gone.
		/// </summary>
		public void SetTween(bool isActive,MDele.MCallback _dele=null){//拉入拉出
			if (mBackBtn != null) {
				mBackBtn.active = isActive;
			}
			if (mNameBg != null) {
				mNameBg.active = isActive;
			}
			if (isActive) {
				AddWitchList ();
				ClickSwitchBtn(UMain.mr.uWinDormitory.mBtnType);
			} else {
				if (isBackDorm) {
					UMain.mr.uWinDormitory.mDefultNpc.SetTweenTowardPos (-150, -80, 0.5f,UITweener.Style.Once,UITweener.Method.EaseOut);
				} else {
					UMain.mr.uWinDormitory.mDefultNpc.SetTweenTowardPos (-1120, -80, 0.5f,UITweener.Style.Once,UITweener.Method.EaseOut);
				}
				isBackDorm = false;
				TweenPosition tweenPos = mWitchListCont.SetTweenTowardPos (630, 0, 0.5f, UITweener.Style.Once,UITweener.Method.EaseOut);
				// The trailing true registers the handler as one-shot for this tween.
				EventDelegate.Add (tweenPos.onFinished,()=>{
					UMain.mr.uWinDormitory.mDefultNpc.SetTweenPos (0,10,1f);
					mWitchListCont =UtilG.Destory<RgContainer> (mWitchListCont);
					// Clearing mHeadCont makes the next ClickSwitchBtn(HeadList) build a new head
					// window instead of reactivating a destroyed one.
					mHeadCont=null;
					if(_dele!=null){
						_dele();
					}
				},true);
			}
		}
	//页面UI
		//创建魔女列表
		public void AddWitchList(){//创建魔女列表
			AddGirlsData ();
			mCurrentPage = 1;
			mCurrentPageIndex = 0;
			mPageBgList.Clear ();
			mPageTxtList.Clear ();
			 
			UMain.mr.uWinDormitory.mTypeBtnCont = UtilG.Destory<RgContainer> (UMain.mr.uWinDormitory.mTypeBtnCont);
			mWitchCont = UtilG.Destory<RgContainer> (mWitchCont);
			mWitchCont=RgCreator.CreateContainer (UMain.mr.uWinDormitory.mMainCont, "mWitchCont", 0, 0,1);
			mWitchListCont=RgCreator.CreateContainer (mWitchCont, "mWitchListCont", 630, 0,1);
			mWitchListCont.SetTweenTowardPos (0, 0, 0.5f, UITweener.Style.Once);
			mListCont=UtilG.Destory<RgContainer> (mListCont);
			mListCont = RgCreator.CreateContainer (mWitchListCont, "mListCont", 0, 0,1);
			mNameBg=RgCreator.CreateSprite (mWitchCont, "internalNGUI/Atlas/Base/Base", "dorm_02", -420, 272,3);
			RgLabel nameTxt = RgCreator.CreateText (mNameBg.tf, MultiLanguage.inst.Format("913"), 0, 0, mNameBg.Depth + 1,30);
			nameTxt.SetColor (0x0A92DAFF);
			TweenPosition npcBaseTween = UMain.mr.uWinDormitory.mDefultNpc.SetTweenTowardPos (-345, -80, 0.5f, UITweener.Style.Once);//npc向右拉
			EventDelegate.Add (npcBaseTween.onFinished, () => {
				UMain.mr.uWinDormitory.mDefultNpc.SetTweenPos (0,10,1f);
			},true);
			mBackBtn = RgCreator.CreateSprite (mWitchCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470, -260,3);
			// Flags a return to the dormitory, then slides out and runs QuitGirls once the slide
			// ends.
			mBackBtn.GetEventLis (true,true,true).onClick+=(GameObject go)=>{
				isBackDorm=true;
                SetTween(false, QuitGirls);//刷新宿舍内容
			};
			if (Dt.inst.dDorm.ts == null) {
				Debug.Log ("魔女数据列表为空===================================");
				return;
			}
			RgSprite itemBg = RgCreator.CreateSprite (mListCont.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_28", 240, 0, mWitchListCont.Depth + 2);
			itemBg.SetStyle (UIBasicSprite.Type.Sliced);
			itemBg.SetWH (620, 620);
			RgSprite itemPageBg=RgCreator.CreateSprite (itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_13", 0, -273, itemBg.Depth + 1);
			itemPageBg.SetStyle(UIBasicSprite.Type.Sliced);
			itemPageBg.SetWH (618, 70);
			// The icon shows the other view: dorm_55 while the plain list is active, dorm_54 while
			// the head grid is active.
			tSwithBtn = RgCreator.CreateSprite (mWitchListCont, "internalNGUI/Atlas/Base3/Base3", "dorm_55", -115, -275, mWitchListCont.Depth + 1);
			if (UMain.mr.uWinDormitory.mBtnType == BtnTpye.HeadList) {
				tSwithBtn.mUISprite.spriteName = "dorm_54";
			}
			// Toggles the type stored in the dormitory window, so the choice survives
			// SetTween(true) and a new WitchGirlList.
			tSwithBtn.GetEventLis (true,false).onClick+=(GameObject a)=>{
				if(UMain.mr.uWinDormitory.mBtnType==BtnTpye.OriginalList){
					UMain.mr.uWinDormitory.mBtnType=BtnTpye.HeadList;
					ClickSwitchBtn(UMain.mr.uWinDormitory.mBtnType);
					tSwithBtn.mUISprite.spriteName="dorm_54";
				}else if(UMain.mr.uWinDormitory.mBtnType==BtnTpye.HeadList){
					UMain.mr.uWinDormitory.mBtnType=BtnTpye.OriginalList;
					ClickSwitchBtn(UMain.mr.uWinDormitory.mBtnType);
					tSwithBtn.mUISprite.spriteName="dorm_55";
				}
            };
			Debug.Log ("ts.count::::"+Dt.inst.dDorm.ts.Count);
			// Four girls per page, rounded up: 10 girls give 10/4 = 2 with remainder 2, so 3
			// pages. With 0 girls mItemPage is 0 and no page buttons are created.
			mItemPage = Dt.inst.dDorm.ts.Count/4;
			if (Dt.inst.dDorm.ts.Count%4!=0) {
				mItemPage++;
			}
			tLastPage = RgCreator.CreateSprite (itemPageBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_15", -220, -5, itemPageBg.Depth + 1);
			tNextPage = RgCreator.CreateSprite (itemPageBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_15", 220, -5, itemPageBg.Depth + 1);
			tNextPage.RY = 180;
			// On page 1 the previous arrow starts gray; the next arrow also starts gray when there
			// is only one page.
			if (mCurrentPageIndex == mItemPage - 1) {
				tNextPage.SetColor (Color.gray);
			}
			if (mCurrentPageIndex == 0) {
				tLastPage.SetColor (Color.gray);
			}
			// Goes back one page. mCurrentPage is lowered here, and CheckPageBgPos lowers
			// mCurrentPageIndex and moves the highlight. The middle stack fades out over 0.5s as
			// mRightCont; when that finishes it is destroyed, turns are reopened, a stack for the
			// new page fades in over 0.3s, and the arrows are regrayed at the ends.
			tLastPage.GetEventLis (true,false).onClick+=(GameObject a)=>{
				
				if (isTurnOver) {
					Debug.Log("上一页！！");
					if (mCurrentPage > 1) {
						mCurrentPage--;
					}else{
						return;
					}
					isTurnOver = false;
					mPageType = PageType.LAST_PAGE;
					CheckPageBgPos ();
					if (mMiddleCont != null) {
						mRightCont = mMiddleCont;
					}
					TweenColor rightSpriteTween = mRightCont.SetTweenTowardAlpha (0, 0.5f, UITweener.Style.Once);
					EventDelegate.Add (rightSpriteTween.onFinished, () => {
						mRightCont = UtilG.Destory<RgSprite> (mRightCont);
						isTurnOver = true;
						mMiddleCont = CreatItemStack ();
						mMiddleCont.SetAlpha (0);
						mMiddleCont.SetTweenTowardAlpha (1, 0.3f, UITweener.Style.Once);
						if (mCurrentPageIndex == 0) {
							tLastPage.SetColor (Color.gray);
						} else {
							tLastPage.SetColor (Color.white);
						}
						if (mCurrentPageIndex == mItemPage - 1) {
							tNextPage.SetColor (Color.gray);
						} else {
							tNextPage.SetColor (Color.white);
						}
					}, true);//使其不能循环被删除
				}
			};
			// Mirror of the previous-page handler: it steps forward and fades the old stack out as
			// mLeftCont.
			tNextPage.GetEventLis (true,false).onClick+=(GameObject a)=>{
               
                if (isTurnOver) {
					Debug.Log("下一页！！");
					if (mCurrentPage < mItemPage) {
						
						mCurrentPage++;
					}else{
						return;
					}
					isTurnOver = false;
					mPageType = PageType.NEXT_PAGE;
					CheckPageBgPos ();
					if (mMiddleCont != null) {
						mLeftCont = mMiddleCont;
					}
					TweenColor leftSpriteTween = mLeftCont.SetTweenTowardAlpha (0, 0.5f, UITweener.Style.Once);
					EventDelegate.Add (leftSpriteTween.onFinished, () => {
						mLeftCont = UtilG.Destory<RgSprite> (mLeftCont);
						isTurnOver = true;
						mMiddleCont = CreatItemStack ();
						mMiddleCont.SetAlpha (0);
						mMiddleCont.SetTweenTowardAlpha (1, 0.3f, UITweener.Style.Once);
						if (mCurrentPageIndex == 0) {
							tLastPage.SetColor (Color.gray);
						} else {
							tLastPage.SetColor (Color.white);
						}
						if (mCurrentPageIndex == mItemPage - 1) {
							tNextPage.SetColor (Color.gray);
						} else {
							tNextPage.SetColor (Color.white);
						}
					}, true);//使其不能循环被删除
				}
			};
			// At most four page buttons, centered by x = -37.5*(n-1) + i*75, so four buttons sit
			// at -112.5, -37.5, 37.5 and 112.5. Each listener's parameter is the slot i, not a
			// page number; CheckPageBgPos relabels the slots as the window of pages moves.
			for (int i = 0; i < Mathf.Min(mItemPage,4); i++) {
				RgSprite pageBg = RgCreator.CreateSprite (itemPageBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_16", -37.5f*(Mathf.Min(mItemPage,4)-1) + i*75, -5, itemPageBg.Depth + 1);
				RgLabel pageTxt = RgCreator.CreateText (pageBg.tf, "" + (i+1), -2, 0,pageBg.Depth + 1,25);
				if (i == 0) {
					pageBg.mUISprite.spriteName = "dorm_42";
					mCurrentPageBg = pageBg;
					mCurrentPageTxt = pageTxt;
					mCurrentPageTxt.SetColor (0x008ED9FF);
					mCurrentPageIndex = 0;
				}
				UIEventListener pageListener = pageBg.GetEventLis (true,false);
				pageListener.parameter=i;
				pageListener.onClick+=ClickPage;
				mPageBgList.Add (pageBg);
				mPageTxtList.Add (pageTxt);
			}
			// Item stacks are parented to this clipping mask, so it must exist before
			// CreatItemStack runs.
			itemStackMask=UtilUI.CreateMask (mListCont, new Vector3(240, 30), new Vector4 (0, 0, 630, 540),2);
			mMiddleCont = CreatItemStack ();
		}
		public void ClickPage(GameObject go){//点页码
			int pageIndex = (int)RgView.GetListener (go).parameter;
			// Reads the page from the slot's label because the slot parameter never changes while
			// labels do: in the second window, slot 1 shows 6, giving 0-based page 5. Returns
			// early if the page is already shown or a fade is running.
			int currentPage = int.Parse (mPageTxtList[pageIndex].Text)-1;
			if (currentPage == mCurrentPageIndex || !isTurnOver) {
				return;
			}
			isTurnOver = false;
			mCurrentPageIndex = currentPage;
			// Slots cycle every four pages, so page index 5 highlights slot 1.
			int pageIndex2 = mCurrentPageIndex % 4;
			mCurrentPageBg.mUISprite.spriteName = "dorm_16";
			mCurrentPageTxt.SetColor (Color.white);
			mCurrentPageBg = mPageBgList [pageIndex2];
			mCurrentPageTxt = mPageTxtList [pageIndex2];
			mCurrentPageBg.mUISprite.spriteName = "dorm_42";
			mCurrentPageTxt.SetColor (0x008ED9FF);
			if (mCurrentPageIndex == 0) {
				tLastPage.SetColor (Color.gray);
			} else {
				tLastPage.SetColor (Color.white);
			}
			if (mCurrentPageIndex == mItemPage - 1) {
				tNextPage.SetColor (Color.gray);
			} else {
				tNextPage.SetColor (Color.white);
			}
			// currentPage is 0-based, while mCurrentPage still holds the old 1-based page. The
			// equal case returned above, so a smaller value means a backward jump, which fades out
			// through mRightCont. Anything else is a forward jump, which fades out through
			// mLeftCont. Both branches then build the stack for the new page.
			if (currentPage < mCurrentPage) {
				mCurrentPage = mCurrentPageIndex + 1;
				if (mMiddleCont != null) {
					mRightCont = mMiddleCont;
				}
				TweenColor rightSpriteTween = mRightCont.SetTweenTowardAlpha (0, 0.5f, UITweener.Style.Once);
				EventDelegate.Add (rightSpriteTween.onFinished, () => {
					mRightCont = UtilG.Destory<RgSprite> (mRightCont);
					isTurnOver = true;
					mMiddleCont = CreatItemStack ();
					mMiddleCont.SetAlpha (0);
					mMiddleCont.SetTweenTowardAlpha (1, 0.3f, UITweener.Style.Once);
				}, true);//使其不能循环被删除
			} else {
				mCurrentPage = mCurrentPageIndex+ 1;
				if (mMiddleCont != null) {
					mLeftCont = mMiddleCont;
				}
				TweenColor leftSpriteTween = mLeftCont.SetTweenTowardAlpha (0, 0.5f, UITweener.Style.Once);
				EventDelegate.Add (leftSpriteTween.onFinished, () => {
					mLeftCont = UtilG.Destory<RgSprite> (mLeftCont);
					isTurnOver = true;
						mMiddleCont = CreatItemStack ();
						mMiddleCont.SetAlpha (0);
						mMiddleCont.SetTweenTowardAlpha (1, 0.3f, UITweener.Style.Once);
				}, true);//使其不能循环被删除
			}
		}
		private void QuitGirls(){//退出魔女图鉴
			// Runs as the SetTween(false) callback after the list is destroyed. It restores the
			// type buttons AddWitchList removed, drops any old talk bubble and starts a new random
			// NPC line.
			CloseCont ();
			if (UMain.mr.uWinDormitory.mTypeBtnCont == null) {
				UMain.mr.uWinDormitory.AddTypeBtn ();
			}
			if (UMain.mr.uWinDormitory.mDefultNpcTalkBg != null) {
				UMain.mr.uWinDormitory.mDefultNpcTalkBg=UtilG.Destory<RgSprite> (UMain.mr.uWinDormitory.mDefultNpcTalkBg);
			}
			UMain.mr.uWinDormitory.RandomNpcTalkTxt ();
		}
		 /// <summary>
		 /// Builds the items of page mCurrentPage under itemStackMask and returns the 2x2 root
		 /// sprite, so a whole page can be faded or destroyed as one; returns null for empty data.
		 /// Rows sit at y = 200 - (i%4)*130, i.e. 200, 70, -60, -190. Item i reads ts[i] and
		 /// magicGirlList[i] together, so both must list girls in the same order.
		 /// </summary>
		 RgSprite CreatItemStack(){//创建item栈
			if(Dt.inst.dDorm.ts == null||Dt.inst.dDorm.ts.Count==0){
				return null;
			}
            RgSprite itemTransBg = RgCreator.CreateSprite(itemStackMask, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, itemStackMask.Depth + 1);
            itemTransBg.SetWH(2, 2);
			for (int i = ItemIndex(); i < ShowItemCount () + ItemIndex(); i++) {
				RgContainer itemCont=RgCreator.CreateContainer (itemTransBg.tf, "tCont",0,200-(i%4)*130, itemTransBg.Depth + 2);
                RgContainer npcMask=UtilUI.CreateMask(itemCont, new Vector3(-212, 0, 0), new Vector4(0,0,152,117),3, UIDrawCall.Clipping.SoftClip);
				RgSprite npc=UWinTool.CreatDefaultNpc(npcMask,0,130,0,Dt.inst.dDorm.ts[i].z,mEyeTask,false,0.6f);
				npc.SetScale (0.6f);
				Vector3 npcFacePos = UMain.mr.uWinDormitory.SetNpcFacePos (Dt.inst.dDorm.ts[i].z);
				// Shifts the scaled NPC against 0.3 times its face offset inside its soft-clipped
				// 152x117 mask.
				npc.SetPos(new Vector3(npcMask.X - npcFacePos.x*0.3f, npcMask.Y - npcFacePos.y*0.3f, 0),false);
				RgSprite clothBadge = UMain.mr.uWinDormitory.GetClothBadge (npcMask.tf, Dt.inst.dDorm.ts[i].z, 25, -42,npcMask.Depth+5);
				RgSprite itemBg = RgCreator.CreateSprite (itemCont, "internalNGUI/Atlas/Base4/Base4", "dorm_20",0,0,3);
				// Backgrounds cycle through three sprites by overall index, so the pattern runs
				// across page boundaries: i=4 gets dorm_21.
				if (i % 3 == 0) {
					itemBg.mUISprite.spriteName = "dorm_20";
				} else if (i % 3 == 1) {
					itemBg.mUISprite.spriteName = "dorm_21";
				} else if (i % 3 == 2) {
					itemBg.mUISprite.spriteName = "dorm_22";
				}
				// Six level slots; the first magicGirlLevel of them get a filled marker, e.g.
				// level 2 fills slots 0 and 1.
				for (int j = 0; j < 6; j++) {
					RgSprite magicBg = RgCreator.CreateSprite (itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", -80 + j*35, 25,itemBg.Depth+1);
					if (j < UMain.mr.uWinDormitory.magicGirlList [i].magicGirlLevel) {
						RgSprite magic = RgCreator.CreateSprite (magicBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44",0,0,magicBg.Depth+1);
					}
				}
				RgSprite magicHeartBg = RgCreator.CreateSprite (itemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_18",238,0,itemBg.Depth+1);
				RgLabel heartTxt= RgCreator.CreateText (magicHeartBg.tf, ""+UMain.mr.uWinDormitory.magicGirlList[i].heartLevel, 0, -5, magicHeartBg.Depth + 1,25);
				RgLabel itemName=RgCreator.CreateText (itemBg.tf, UMain.mr.uWinDormitory.magicGirlList [i].magicGirlName, -60, -31,itemBg.Depth+1,24,UIWidget.Pivot.Left);
				RgSprite proSprite=BattleMgr.inst.CreateProSprite (itemBg.tf, Dt.inst.dDorm.ts[i].z, -95, -27,itemBg.Depth+1);
				UIEventListener listener = itemCont.GetEventLis (false,false);
				// The parameter is the index into ts, the same kind of index AddHeadItem passes,
				// so OnClickNpc handles both views alike.
				listener.parameter=i;
				listener.onClick += UMain.mr.uWinDormitory.OnClickNpc;
			}
			return itemTransBg;
		}
	
		/// <summary>
		/// Shows one view and hides the other. The head window is built only on first use, or again
		/// after SetTween(false) has cleared mHeadCont.
		/// </summary>
		void ClickSwitchBtn(BtnTpye btnType){
			if (btnType == BtnTpye.HeadList) {
				if (mListCont != null) {
					mListCont.active = false;
				}
				if(mHeadCont!=null){
					mHeadCont.active=true;
				}else{
					CreatHeadWin();
				}
			} else if (btnType == BtnTpye.OriginalList) {
				if (mHeadCont != null) {
					mHeadCont.active = false;
				}
				if (mListCont != null) {
					mListCont.active = true;
				}
			}
		}
		void CreatHeadWin(){//创建头像列表窗口
			// Builds the head-grid frame, two sort buttons and the head page arrows, then fills
			// the grid in Defult order; AddHeadItem overwrites mPageTxt's initial text.
			mHeadBtnList.Clear ();
			mHeadCont = RgCreator.CreateContainer (mWitchListCont, "mHeadCont", 0, 0, 1);
			mHeadItemBg = RgCreator.CreateSprite (mHeadCont.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_28",240,0,mWitchListCont.Depth+2);
			mHeadItemBg.SetStyle(UIBasicSprite.Type.Sliced);
			mHeadItemBg.SetWH (620,620);
			mPageTxt = RgCreator.CreateText (mHeadItemBg.tf, "1100/1000", 0, -220, mHeadItemBg.Depth+1,24);
			mPageTxt.SetOutline(Color.white,2,2);
			mPageTxt.SetColor (0x027CD2FF);
			RgSprite itemPageBg=RgCreator.CreateSprite (mHeadItemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_13", 0, -273, mHeadItemBg.Depth + 1);
			itemPageBg.SetStyle(UIBasicSprite.Type.Sliced);
			itemPageBg.SetWH (618, 70);	
			string[] btnNameArry = new string[]{"亲密度","稀有度"};
			for (int i = 0; i < btnNameArry.Length; i++) {
				RgSprite btnBg = RgCreator.CreateSprite (itemPageBg.tf, "internalNGUI/Atlas/Base2/Base2", "gray_btn",-75+i*150,-5,itemPageBg.Depth+1);
				btnBg.SetWH (132,57);
				if (i == 1) {
					btnBg.mUISprite.spriteName = "redBtn_bg";
				}
				RgLabel btnTxt = RgCreator.CreateText (btnBg.tf, btnNameArry [i], 0, 0, btnBg.Depth + 1,25);
				UIEventListener listener = btnBg.GetEventLis (true,false);
				listener.parameter = i;
				listener.onClick += OnClickHeadTpye;
				mHeadBtnList.Add (btnBg);
			}
			RgSprite lastPage = RgCreator.CreateSprite (itemPageBg.tf, "internalNGUI/Atlas/Base/Base", "choose_card05",-225,0,itemPageBg.Depth+1);
			lastPage.SetScale (0.6f);
			lastPage.GetEventLis (true,false).onClick += (GameObject _go) => {
				if(pageNum>1){
					pageNum--;
					AddHeadItem(mHeadType);
				}
			};
			RgSprite nextPage = RgCreator.CreateSprite (itemPageBg.tf, "internalNGUI/Atlas/Base/Base", "choose_card05",225,0,itemPageBg.Depth+1);
			nextPage.SetScale (0.6f);
			// Head pages hold 20 icons, rounded up: 45 girls give 3 pages.
			nextPage.GetEventLis (true,false).onClick += (GameObject _go) => {
				int count=0;
				if(Dt.inst.dDorm.ts.Count%20!=0){
					count=Dt.inst.dDorm.ts.Count/20+1;
				}else{
					count=Dt.inst.dDorm.ts.Count/20;
				}
				if(pageNum<count){
					pageNum++;
					AddHeadItem(mHeadType);
				}
			};
			nextPage.RY = 180;
			mHeadType = HeadTpye.Defult;
			AddHeadItem (mHeadType);
		}
		/// <summary>
		/// Marks the button at idx red and every other sort button gray.
		/// </summary>
		void ChangeBtnColor(int idx){
			for (int i = 0; i < mHeadBtnList.Count; i++) {
				if (i == idx) {
					mHeadBtnList [i].mUISprite.spriteName = "redBtn_bg";
				} else {
					mHeadBtnList [i].mUISprite.spriteName = "gray_btn";
				}
			}
		}
		void OnClickHeadTpye(GameObject go){//点排序按钮
			// Parameter 0 selects intimacy order and 1 selects rarity order. Button colors are set
			// first, then a click on the order already shown returns without rebuilding.
			int n = (int)RgView.GetListener (go).parameter;
			ChangeBtnColor (n);
			if (n == 0) {//亲密度
				if (mHeadType == HeadTpye.GirlQ){
					return;
				}
				mHeadType=HeadTpye.GirlQ;
			} else if (n == 1) {//稀有度
				if (mHeadType == HeadTpye.Rare) {
					return;
				}
				mHeadType=HeadTpye.Rare;
			}
			AddHeadItem (mHeadType);
		}
		/// <summary>
		/// GirlQ sorts by intimacy descending and Rare by clothes lvl descending. Defult sorts by
		/// lvl, then regroups with DefultSort and stores the result back into mRareDic, which a
		/// later Rare sort reorders again.
		/// </summary>
		void AddHeadItem(HeadTpye headType){//加载头像
			if (headType == HeadTpye.GirlQ) {
				mGirlQDic = SortList (mGirlQDic);
				AddHeadItem (mGirlQDic,headType);
			} else if (headType == HeadTpye.Rare) {
				mRareDic = SortList (mRareDic);
				AddHeadItem (mRareDic,headType);
			} else if (headType == HeadTpye.Defult) {
				mRareDic = SortList (mRareDic);
				mRareDic = DefultSort (mRareDic);
				AddHeadItem (mRareDic,headType);
			}
		}
		/// <summary>
		/// Regroups already sorted entries by the m and n flags of their ts record: first m==1,
		/// then n==1 if not yet added, then m==0 and n==0, each group keeping its incoming order.
		/// With A(m=1), B(m=0,n=1) and C(m=0,n=0) the result is A, B, C. An entry with m=1 and n=1
		/// appears once, in the first group.
		/// </summary>
		Dictionary<int,float> DefultSort(Dictionary<int,float> mDic){
			List<int> keyList = new List<int> ();
			List<float> valueList = new List<float> ();
			foreach (KeyValuePair<int,float> item in mDic) {
				if (mDefultDic [item.Key].m == 1) {
					keyList.Add (item.Key);
					valueList.Add (item.Value);
				}
			}
			foreach (KeyValuePair<int,float> item in mDic) {
				if (mDefultDic [item.Key].n == 1) {
					if (!keyList.Contains (item.Key)) {
						keyList.Add (item.Key);
						valueList.Add (item.Value);
					}
				}
			}
			foreach (KeyValuePair<int,float> item in mDic) {
				if (mDefultDic [item.Key].m==0) {
					if (mDefultDic [item.Key].n == 0) {
						keyList.Add (item.Key);
						valueList.Add (item.Value);
					}
				}
			}
			// The same dictionary instance is cleared, refilled in group order and returned.
			mDic.Clear ();
			for (int i = 0; i < valueList.Count; i++) {
				mDic.Add (keyList [i], valueList [i]);
			}
			return mDic;
		}
		/// <summary>
		/// Rebuilds the visible head page. The old mask and its icons are destroyed, and a new
		/// soft-clipped mask is made draggable. Only entries whose enumeration index lies in
		/// [(pageNum-1)*20, pageNum*20) get icons.
		/// </summary>
		void AddHeadItem(Dictionary<int,float> mDic,HeadTpye headType){//加载头像
			mHeadMask = UtilG.Destory<RgContainer> (mHeadMask);
			mHeadMask=UtilUI.CreateMask (mHeadCont, new Vector3(240, 30), new Vector4 (0, 0, 630, 540),2,UIDrawCall.Clipping.SoftClip);
			mHeadScroll = mHeadMask.parent.SetDragScrollView ();
			List<int> keyList = new List<int> ();
			List<float> valueList = new List<float> ();
			foreach (KeyValuePair<int,float> item in mDic) {
				keyList.Add (item.Key);
				valueList.Add (item.Value);
			}
			for (int i = 0; i < keyList.Count; i++) {
				if (i >= (pageNum - 1) * 20 && i < pageNum * 20) {
					// Slot j lays out five per row: j=7 is column 2 (x 0) in row 1 (y 80).
					int j = i - (pageNum - 1) * 20;
					CONFIG_CLOTHES data = TableMgr.inst.GetClothesData (keyList [i]);
					RgContainer headCont = RgCreator.CreateContainer (mHeadMask, "tCont", -240 + j % 5 * 120, 205 - j / 5 * 125,10);
					RgSprite IconBg = RgCreator.CreateSprite (headCont, "internalNGUI/Atlas/Base/Base", "choose_card08", 0, 0, mHeadItemBg.Depth + 1);
					IconBg.SetStyle(UIBasicSprite.Type.Sliced);
					IconBg.SetWH (110, 110);
					headCont.SetDrag(mHeadScroll);
					RgSprite headIcon = RgCreator.CreateSprite (IconBg.tf, "externalNGUI/Atlas/Head/Head" + data.iconteam, data.smallhead, 0, 0, IconBg.Depth + 1);
					headIcon.SetScale (0.8f);
					// Only the intimacy order shows the value badge.
					if (headType == HeadTpye.GirlQ) {
						RgSprite value = RgCreator.CreateSprite (headIcon.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_18", 50, -60, headIcon.Depth + 1);
						value.SetScale (0.8f);
						RgLabel valueTxt = RgCreator.CreateText (value.tf, valueList [i] + "", 0, -2, value.Depth + 1,25);
						valueTxt.FontStyle = FontStyle.Italic;
					}
					RgSprite clothBadge= UMain.mr.uWinDormitory.GetClothBadge(headIcon.tf,keyList[i],20f,52f,headIcon.Depth+1);
					UIEventListener listener = headCont.GetEventLis (true,true);
					int n = 0;
					// Finds this key's ts index, which is used for the click parameter and the new
					// and zdz tags; if no entry matches, n stays 0.
					for (int k = 0; k < Dt.inst.dDorm.ts.Count; k++) {
						if (keyList [i] == Dt.inst.dDorm.ts [k].z) {
							n = k;
							if(Dt.inst.dDorm.ts[k].n==1){
								RgSprite tag_new = RgCreator.CreateSprite(headIcon.tf,"internalNGUI/Atlas/Base2/Base2","new",-50,6*10,headIcon.Depth+1);
							}
							if (Dt.inst.dDorm.ts [k].m == 1) {
								RgSprite tag_calc=RgCreator.CreateSprite(headIcon.tf,"internalNGUI/Atlas/Base2/Base2","zdz",0,-5*10,headIcon.Depth+1);
							}
							break;
						}
					}
					listener.parameter = n;
					listener.onClick += UMain.mr.uWinDormitory.OnClickNpc;
				}
			}
			// Page count is rounded up: 45 entries show 1/3 on the first page, 40 show 1/2.
			if (keyList.Count % 20 != 0) {
				mPageTxt.Text = pageNum+ "/" +(keyList.Count/20+1);
			} else {
				mPageTxt.Text = pageNum+ "/" +keyList.Count/20;
			}
		}
		Dictionary<int,float> SortList(Dictionary<int,float> mDic){//亲密度类型排序
			List<int> keyList = new List<int> ();
			List<float> valueList = new List<float> ();
			foreach (KeyValuePair<int,float> item in mDic) {
				keyList.Add (item.Key);
				valueList.Add (item.Value);
			}
			// Bubble sort by value, descending, swapping keys alongside. The strict > keeps equal
			// values in their incoming order. The dictionary is then cleared, refilled in sorted
			// order and returned; {7:1, 8:3, 9:2} becomes 8, 9, 7.
			for (int i = 0; i < valueList.Count-1; i++) {
				for (int j = 0; j < valueList.Count-i-1; j++) {
					if (valueList[j+1]>valueList[j]) {
						float a = valueList [j];
						valueList [j] = valueList [j + 1];
						valueList [j + 1] = a;
						int key = keyList [j];
						keyList [j] = keyList [j + 1];
						keyList [j + 1] = key;
					}
				}
			}
			mDic.Clear ();
			for (int i = 0; i < valueList.Count; i++) {
				mDic.Add (keyList [i], valueList [i]);
			}
			return mDic;
		}
		/// <summary>
		/// Rebuilds the three lookups from ts, leaving them empty when there is no data. Each z
		/// must be unique, since Dictionary.Add throws ArgumentException on a duplicate key.
		/// </summary>
		void AddGirlsData(){
			mGirlQDic.Clear ();
			mRareDic.Clear ();
			mDefultDic.Clear ();
			if(Dt.inst.dDorm==null||Dt.inst.dDorm.ts==null||Dt.inst.dDorm.ts.Count==0){
				return;
			}
			for (int i = 0; i < Dt.inst.dDorm.ts.Count; i++) {
				mGirlQDic.Add (Dt.inst.dDorm.ts[i].z,Dt.inst.dDorm.ts[i].b);
				CONFIG_CLOTHES data = TableMgr.inst.GetClothesData (Dt.inst.dDorm.ts[i].z);
				float atk=Single.Parse(BattleMgr.inst.GetLvBattleData(Dt.inst.dDorm.ts[i].l,data.atks));
				float hp=Single.Parse(BattleMgr.inst.GetLvBattleData(Dt.inst.dDorm.ts[i].l,data.hps));
				mRareDic.Add (Dt.inst.dDorm.ts [i].z, data.lvl);
				mDefultDic.Add (Dt.inst.dDorm.ts[i].z, Dt.inst.dDorm.ts[i]);
			}
		}
		/// <summary>
		/// Four items per page, except on the last page when the count is not a multiple of 4: 10
		/// girls on page 3 give 10%4 = 2.
		/// </summary>
		int ShowItemCount(){
			if (Dt.inst.dDorm.ts.Count % 4 == 0) {
				mShowItemCount = 4;
			} else {
				if (mCurrentPage < mItemPage) {
					mShowItemCount = 4;
				} else {
					mShowItemCount = Dt.inst.dDorm.ts.Count % 4;
				}
			}
			return mShowItemCount;
		}
		int ItemIndex(){//第一个显示的item索引
			if (mCurrentPage == 1) {
				return 0;
			} else {
				// Page 3 starts at (3-1)*4 = 8; the page-1 branch returns the same 0 the formula
				// would.
				return (mCurrentPage-1) * 4;
			}
		}
		void CheckPageBgPos(){//左/右翻页时，页码背景位置
			if (mPageType == PageType.NEXT_PAGE) {
				// Steps mCurrentPageIndex by one unless it is already at the last page, then moves
				// the highlight to slot index%4.
				if (mCurrentPageIndex >= mItemPage - 1) {
					return;
				}
				mCurrentPageIndex++;
				int pageIndex = mCurrentPageIndex % 4;
				mCurrentPageBg.mUISprite.spriteName = "dorm_16";
				mCurrentPageTxt.SetColor (Color.white);
				mCurrentPageBg = mPageBgList [pageIndex];
				mCurrentPageTxt = mPageTxtList [pageIndex];
				mCurrentPageBg.mUISprite.spriteName = "dorm_42";
				mCurrentPageTxt.SetColor (0x008ED9FF);
				// Relabels all four slots with the window of pages that contains the new index,
				// and hides slots past the last page. With 6 pages, moving to index 4 labels the
				// slots 5, 6, 7, 8 and hides 7 and 8.
				for (int i = 0; i < mPageTxtList.Count; i++) {
					int j = i + 1 + (mCurrentPageIndex / 4)*4;
					if (j > mItemPage) {
						mPageBgList [i].active = false;
					} else { 
						mPageBgList [i].active = true;
					}
					mPageTxtList [i].Text = j + "";
				}
			} else if (mPageType == PageType.LAST_PAGE) {
				if (mCurrentPageIndex <= 0) {
					return;
				}
				mCurrentPageIndex--;
				int pageIndex = mCurrentPageIndex % 4;
				mCurrentPageBg.mUISprite.spriteName = "dorm_16";
				mCurrentPageTxt.SetColor (Color.white);
				mCurrentPageBg = mPageBgList [pageIndex];
				mCurrentPageTxt = mPageTxtList [pageIndex];
				mCurrentPageBg.mUISprite.spriteName = "dorm_42";
				mCurrentPageTxt.SetColor (0x008ED9FF);
				// Same relabeling when stepping back: with 6 pages, moving from index 4 to 3
				// restores labels 1 to 4 and shows every slot.
				for (int i = 0; i < mPageTxtList.Count; i++) {
					int j = i + 1 + (mCurrentPageIndex / 4)*4;
					if (j > mItemPage) {
						mPageBgList [i].active = false;
					} else { 
						mPageBgList [i].active = true;
					}
					mPageTxtList [i].Text = j + "";
				}
			}
		}
		/// <summary>
		/// Holds the widget references for one list item.
		/// </summary>
		class MagicGirlItem{
			public RgContainer itemContainer;
			public RgSprite itemCaseBg;
			public RgSprite itemHeadBg;
			public RgSprite itemHeadIcon;
			public RgLabel itemName;
			public RgLabel itemLv;
			public RgSprite itemLine;
			public RgSprite itemHeartBg;
			public RgSprite itemHeart;
		}
	}
}
