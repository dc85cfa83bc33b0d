/*
 * Builds the dormitory-use panel on top of the build-function window: a row of labels for level,
 * rent per person, headcount and income, then one worker slot per unlock level in the building
 * config. Each slot is a GirlPosesForDormUse whose mType is 0 (working), 1 (free) or 2 (locked),
 * and the window swaps slots by removing one and building a replacement of another type at the
 * same index. UpGirl, DownGirl and RefreshMsg(15) drive these swaps, while MagicGirlsMgr holds the
 * shared selection counts. Init must run first because AddStatic reads mBuildData and mBid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.rg.VeldeTor;
using obdelin;
namespace com.rg.VeldeTor
{
	public class UWinDormUse : UWin
	{
		//主类引用
		private UMain mRt;
		public RgContainer mWinCont;
		public RgContainer mSelectGirlCont;
		public RgContainer mAllGirlsCont;
		public RgContainer mAllGirlMask;
		public UIScrollView mAllGirlScrollView;
		private RgTexture tBaseBg;
		private Build mBuild;
		public RgSprite tMsgBg;
		public RgLabel tNum;
		public RgLabel tGet;
		public RgLabel tPower;
		public int mBid;
		public List<GirlPosesForDormUse> mPoses = new List<GirlPosesForDormUse> ();
		public CONFIG_BUILD mBuildData;
		private string para;
		public bool mShowTip = true;
		public override void Init (UMain _uMain)
		{
			base.Init (_uMain);
			mRt = _uMain;
			mBid = Dt.inst.dBresc.bid;
			// The building id must already be a key in mDicHadBuild, or the dictionary lookup
			// throws.
			mBuildData =_uMain.newBoard.mDicHadBuild[mBid].mData;
			AddStatic ();
		}
		public void AddStatic ()
		{
			mWinCont=UtilG.Destory(mWinCont);
			// The container, background and Build belong to uWinBuildFunction, so every widget
			// below is drawn into that window.
			mWinCont = UMain.mr.uWinBuildFunction.mCont;
			tBaseBg = UMain.mr.uWinBuildFunction.mCurBg;
			mBuild = UMain.mr.uWinBuildFunction.mBuild;
			RgLabel tLv = RgCreator.CreateText (tBaseBg.tf, "建筑等级：" + Dt.inst.dBresc.l, -280, -177, tBaseBg.Depth+1, 20, UIWidget.Pivot.Center);
			tLv.SetOutline(0x97232dFF,1,1);
			// goods holds one rent per level separated by ';', read at level-1: level 2 shows the
			// second entry.
			RgLabel recharge =  RgCreator.CreateText (tBaseBg.tf, "租住费用：" + mBuildData.goods.Split (';') [Dt.inst.dBresc.l-1], 0, 0, tBaseBg.Depth+1, 20, UIWidget.Pivot.Left);
			recharge.SetOutline(0x97232dFF,1,1);
			RgSprite needSliver = RgCreator.CreateSprite (recharge.tf, "externalNGUI/Atlas/Item/Item", "silver", recharge.Width+1, 0, recharge.Depth+1, UIWidget.Pivot.Left);
			needSliver.SetWHScale (0.5f);
            RgLabel per = RgCreator.CreateText(needSliver.tf, "/人", needSliver.Width + 1, 0, needSliver.Depth + 1, 20, UIWidget.Pivot.Left);
			per.SetOutline(0x97232dFF,1,1);
            // Centers the rent label, coin icon and "/人" as one group on x = -102: with widths
            // 100, 40 and 30, x = -102 - (172/2) = -188.
            recharge.SetPos(-102 - (recharge.Width + needSliver.Width + per.Width + 2) / 2, -177, 0, false);
			RgLabel tMb = RgCreator.CreateText (tBaseBg.tf, "人数：" + Dt.inst.dBresc.m, 60, -177, tBaseBg.Depth+1, 20, UIWidget.Pivot.Center);
			tMb.SetOutline(0x97232dFF,1,1);
			RgLabel getSliver = RgCreator.CreateText (tBaseBg.tf, "收入：" + Dt.inst.dBresc.s, 0, 0, tBaseBg.Depth+1, 20, UIWidget.Pivot.Left);
			getSliver.SetOutline(0x97232dFF,1,1);
			RgSprite getS = RgCreator.CreateSprite (getSliver.tf, "externalNGUI/Atlas/Item/Item", "silver", getSliver.Width+1, 0, getSliver.Depth+1, UIWidget.Pivot.Left);
			getS.SetWHScale (0.5f);
			RgLabel getPer = RgCreator.CreateText (getS.tf, "/5min", needSliver.Width+1, 0, getS.Depth+1, 20, UIWidget.Pivot.Left);
			getPer.SetOutline(0x97232dFF,1,1);
			// Same centering as the rent group, around x = 240.
			getSliver.SetPos (240 - (getSliver.Width + getS.Width + getPer.Width + 2) / 2, -177, 0, false);
			//选择栏位
			mSelectGirlCont=RgCreator.CreateContainer(tBaseBg.tf,"selectGirlCont",0,90,tBaseBg.Depth+1);
			mAllGirlsCont=RgCreator.CreateContainer(tBaseBg.tf,"AllGirlCont",0,-105,tBaseBg.Depth+1);
			// The soft-clip mask limits the girl list to a 780x120 area that scrolls horizontally.
			mAllGirlMask=UtilUI.CreateMask(mAllGirlsCont,new Vector3(0,4,0),new Vector4(0,0, 780,120),27,UIDrawCall.Clipping.SoftClip);
			mAllGirlScrollView = mAllGirlMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5, true);
			// A nearly transparent sprite of the same size sits under the list so drags on empty
			// space still move the scroll view.
			RgSprite t= RgCreator.CreateSprite(tBaseBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 0, -100, tBaseBg.Depth+1);
			t.SetWH(780, 120);
			t.SetAlpha(0.01f);
			t.SetDrag(mAllGirlScrollView);
			MagicGirlsMgr.inst.Start(UsePlace.Dorm);
			string[] s=mBuildData.workgem.Split(',');
			string[] l=mBuildData.worklv.Split(',');
			// The slot count is the number of comma-separated worklv entries. Slots below gn are
			// unlocked, and the first gs.Count of those are working. With five entries, gn = 3 and
			// gs.Count = 1, the types are 0, 1, 1, 2, 2.
			for(int i=0;i<l.Length;i++){
				if(i<Dt.inst.dBresc.gn){		
					if(i<Dt.inst.dBresc.gs.Count)
						mPoses.Add(new GirlPosesForDormUse(i,this,0));
					else
						mPoses.Add(new GirlPosesForDormUse(i,this,1));
				}
				else{
					mPoses.Add(new GirlPosesForDormUse(i,this,2));
				}
			}
				
		}

		/// <summary>
		/// Turns only the first free slot into a working one, then shows the bonus as nowSelect * 5
		/// percent, so 3 selected gives 15%.
		/// </summary>
		public void UpGirl(){
			for (int i = 0; i < mPoses.Count; i++) {
				if (mPoses [i].mType == 1) {
					mPoses [i].RemoveSelf ();
					mPoses [i] = new GirlPosesForDormUse (i, this, 0);
					break;
				}
			}
			if (MagicGirlsMgr.inst.nowSelect <= 0) {
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "学园长，安排谁来打工呢？";
			} else {
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "当前提升" + MagicGirlsMgr.inst.nowSelect * 5 + "%的收益";
			}
		}
		/// <summary>
		/// Only a working slot at pos becomes free; other types are left as they are, but the talk
		/// text is still refreshed.
		/// </summary>
		public void DownGirl(int pos){
            if (mPoses[pos].mType == 0)
            {
                mPoses[pos].RemoveSelf();
                mPoses[pos] = new GirlPosesForDormUse(pos, this, 1);
            }
			if (MagicGirlsMgr.inst.nowSelect <= 0) {
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "学园长，安排谁来打工呢？";
			} else {
				UMain.mr.uWinBuildFunction.mTalkMsg.Text = "当前提升" + MagicGirlsMgr.inst.nowSelect * 5 + "%的收益";
			}
		}
		//刷新消息
		public void RefreshMsg(int type)
		{
			// Type 15 is the response code the unlock request sends. The first locked slot becomes
			// free after MagicGirlsMgr is refreshed with the new unlocked count.
			if(type==15){
				MagicGirlsMgr.inst.Refresh(Dt.inst.dBresc.gn);
				for(int i=0;i<mPoses.Count;i++){
					if(mPoses[i].mType==2){
						mPoses[i].RemoveSelf();
						mPoses[i]=new GirlPosesForDormUse(i,this,1);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Releases MagicGirlsMgr before the base teardown, which pairs with the Start call in
		/// AddStatic.
		/// </summary>
		override public void Dispose() {		
			MagicGirlsMgr.inst.Dispose ();
			base.Dispose ();
		}	
		override public void CloseWin(GameObject _go = null)
		{
			// Disposes first, closes the base window, then lets UMain drop its reference to this
			// window.
			Dispose();
			base.CloseWin(_go);
			UMain.mr.RemoveWinDormUse();
		}
		
	}
	/// <summary>
	/// One slot widget whose look depends on the type given to the constructor; a slot never
	/// changes type in place.
	/// </summary>
	public class GirlPosesForDormUse
	{
		public RgSprite mBg;//角色背景
		public RgContainer mCont;
		public Effect mSleep;
		public RgSprite mStateBg;
		public RgLabel mState;
		/// <summary>
		/// 0 working, 1 free, 2 locked.
		/// </summary>
		public int mType;
		public GirlPosesForDormUse(int id, UWinDormUse uWinDormUse, int type)
		{
			mType = type;
			switch (type)
			{
				case 0://选择中
					// Slots are 145 apart: slot 2 sits at -283 + 290 = 7.
					mBg = RgCreator.CreateSprite(uWinDormUse.mSelectGirlCont,"internalNGUI/Atlas/Base5/Base5","buildfunc_17", -283 + id * 145, -23, 1);
					mStateBg=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base5/Base5","dmuse_dgz",-5,-87,mBg.Depth+1);
					mState = RgCreator.CreateText(mStateBg.tf,"打工中",0,-2, mStateBg.Depth + 1, 20, UIWidget.Pivot.Center);
					mState.SetColor(0x7497DFFF);		
					break;
				case 1:
					mBg = RgCreator.CreateSprite(uWinDormUse.mSelectGirlCont,"internalNGUI/Atlas/Base5/Base5","buildfunc_16", -285 + id * 145, -30,1);
					mStateBg=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base5/Base5","dmuse_dgz",-5,-80,mBg.Depth+1);
					mState = RgCreator.CreateText(mStateBg.tf,"空闲",0,-2, mStateBg.Depth + 1, 20, UIWidget.Pivot.Center);
					mState.SetColor(0x7497DFFF);
					// The sleep animation is parented to the background so it moves with the slot;
					// its start is staggered by id * 0.2.
					Effect mSleep = new Effect(Vector3.zero,EffectType.FrameEffect,"Sleep",17,true,10,id*0.2f);
					mSleep.Go.transform.parent=mBg.tf;
					mSleep.Go.transform.localPosition=new Vector3(30,70);
                    mSleep.sprite.depth = mBg.Depth + 1;
					break;
				case 2:
					mBg = RgCreator.CreateSprite(uWinDormUse.mSelectGirlCont,"internalNGUI/Atlas/Base5/Base5","buildfunc_15", -285 + id * 145, -23,1);
					mCont=RgCreator.CreateContainer(mBg.tf,"mGirlCont",0,0,mBg.Depth+1);
					RgSprite tLockPng=RgCreator.CreateSprite(mCont,"internalNGUI/Atlas/Base/Base","sign_lock",-5,10);
					// Shows the level from worklv at this slot's own index.
					RgLabel tLockText=RgCreator.CreateText(mCont,uWinDormUse.mBuildData.worklv.Split(',')[id]+"级解锁",0,70,2,20,UIWidget.Pivot.Center,true);
					tLockText.SetColor(0xF2F1BFFF);
					tLockText.SetOutline(Color.white,1,1);
					string[] costs=uWinDormUse.mBuildData.workgem.Split(',');
					tLockPng.GetEventLis().onClick+=(GameObject _go)=>
					{
						UWinTool.ConfirmWithIcon(uWinDormUse.mWinCont,"打工栏位",MultiLanguage.inst.Format("15885"),()=>
						{
							// The price and the requested slot count come from maxSelect, not from
							// id. Clicking any locked slot therefore buys the next slot in order,
							// and the request sends c = maxSelect + 1.
							if(Dt.inst.dCub.g>=costs[MagicGirlsMgr.inst.maxSelect].ConvertToInt32())
								RgNetwork.SendHttp(UMain.mr,"action","&key=c15&a="+uWinDormUse.mBid+"&c="+(MagicGirlsMgr.inst.maxSelect+1),15);
							else
								UWinTool.ShowTextPrompt(UMain.mr, "水晶不足");
						},false,"确定","externalNGUI/Atlas/Item/Item","gold","取消","解锁花费："+costs[MagicGirlsMgr.inst.maxSelect].ConvertToInt32());
					};
					RgSprite downSign=RgCreator.CreateSprite(mCont,"internalNGUI/Atlas/Base5/Base5","buildfunc_12",-5,-85);
					RgLabel number=RgCreator.CreateText(downSign.tf,costs[id],0,0,downSign.Depth+1,25,UIWidget.Pivot.Left);
					RgSprite snumber=RgCreator.CreateSprite(number.tf, "externalNGUI/Atlas/Item/Item", "gold", number.Width+5, 0, number.Depth+1, UIWidget.Pivot.Left);
					snumber.SetScale(0.6f);
					// Centers the price and its coin icon, scaled to 0.6, as one group on the lock
					// sign.
					number.SetPos(new Vector3(-(number.Width+snumber.Width*0.6f+5)/2,0),false);
					// The price sign opens the same confirm dialog as the lock icon.
					downSign.GetEventLis().onClick+=(GameObject _go)=>
					{
						UWinTool.ConfirmWithIcon(uWinDormUse.mWinCont,"打工栏位",MultiLanguage.inst.Format("15885"),()=>
						{
							if(Dt.inst.dCub.g>=costs[MagicGirlsMgr.inst.maxSelect].ConvertToInt32())
								RgNetwork.SendHttp(UMain.mr,"action","&key=c15&a="+uWinDormUse.mBid+"&c="+(MagicGirlsMgr.inst.maxSelect+1),15);
							else
								UWinTool.ShowTextPrompt(UMain.mr, "水晶不足");
						},false,"确定","externalNGUI/Atlas/Item/Item","gold","取消","解锁花费："+costs[MagicGirlsMgr.inst.maxSelect].ConvertToInt32());
					};
					break;
			}
		}
		public void RemoveSelf()
		{
			// Destroy results are stored back so the fields do not keep stale widgets.
			mBg = UtilG.Destory(mBg);
			mCont = UtilG.Destory(mCont);
			if (mSleep != null)
				mSleep.RemoveEffect ();
		}
	}
}
