/*
 * Builds and runs the screen shown while visiting a friend's home: an event counter, back and
 * friend-list buttons, a team bar of chosen girls that opens into a roster window, and markers
 * over buildings that hold events. Init must run AddStatic first, because it creates mMainCont,
 * which every later container hangs under, and it fills mBuildList, which AddBuildEventSign,
 * UpdateEventNum and AddNextEvent then prune or draw from. AddSelectGirl and DecSelectGirl move
 * girls between mCurGirlList and mSelectGirlList, and InitFightValue recomputes the totals after
 * each move. Clicks hand work to the server through RgNetwork.SendHttp with an action name.
 */
using System;
using obdelin;
using UnityEngine;
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
	/// <summary>
	/// Reads its data from Dt.inst (friend home, choose, csb, guide) and the buildings from
	/// mRt.newBoard.mDicHadBuild. It holds the event and team state between the server replies that
	/// call back into it.
	/// </summary>
	public class UWinFriendHome:UWin
	{
		public UMain mRt;
		public RgContainer mMainCont;
		public RgContainer mBtnCont;
		public RgContainer mWinCont;
		public RgContainer mCurGirlCont;
		public ITask[] mLeaderWinTasks;
		private RgSprite mItemBg;
		private RgSprite mArrow;
		private RgContainer mItemsMask;

		public List<MagicGirlsForFight> mMagicGirlsList=new List<MagicGirlsForFight>();
		public List<CurGirlItem> mCurGirlList=new List<CurGirlItem>();
		public List<SelectGirlItem> mSelectGirlList=new List<SelectGirlItem>();
		public MazeGrid mMazeGrid;
		public RgSprite mActor;

		public RgSprite tBox;
		public BusinessEvent mBusiEvent;
		public BoxEvent mBoxEvent;
		/// <summary>
		/// Building id of the event being handled. It stays -1 until a button, a marker or
		/// ClickEvent sets it. BuildEventSign and UpdateEventNum look it up in mDicHadBuild.
		/// </summary>
		public int mBid=-1;
		public int mCurGirlIndex=0;
		public int mSelectGirlIndex;
		public CONFIG_GROUND mEventData;
		public CONFIG_ENTRUST mEntrustData;
		public Build mBuild;
		public RgTexture mCurGirlBg;
		private RgLabel mFightValue;
		public RgLabel mFightHP;
		private RgLabel mCaptainSkill;
		private RgLabel tEvent;
		public Build mCurEventBuild;
		public TalkGroup mCurFriendTalk;
		/// <summary>
		/// Keyed by the entry's position in estr, with the event id as the value. AddNextEvent
		/// stops adding events once this holds 10 or more entries.
		/// </summary>
		public Dictionary<int,int> mHasTriggerEvent=new Dictionary<int, int>();
		/// <summary>
		/// Event total from GetEventNum, capped at 10. It is shown as the right half of the
		/// "had/max" counter.
		/// </summary>
		public int mMaxEventId;
		/// <summary>
		/// Starts at the total minus the number of fstr entries. For example, 7 events with fstr
		/// "3,5" gives 7-2=5, shown as "5/7". UpdateEventNum lowers it by one per event but not
		/// below 0.
		/// </summary>
		public int mHadEventId;
		public UIScrollView mScrollView;
		private UIPanel mGirlInfoPanel;
		private RgSprite mMaskBg;
		private RgSprite tEventBg;
		private RgSprite tMenuBack;
		private RgSprite tMenuFriends;
		/// <summary>
		/// Buildings that may still receive a random event. AddStatic fills it, while
		/// AddBuildEventSign and UpdateEventNum remove buildings that already have or finished an
		/// event.
		/// </summary>
		private List<Build> mBuildList=new List<Build>();
		private RgLabel mNoGirlTxt;
		public UWinFriendHome ()
		{
			
		}
		/// <summary>
		/// The order matters. The static UI and mBuildList must exist before the team bar is
		/// parented to mMainCont and before AddBuildEventSign prunes the list.
		/// </summary>
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt=_rt;
			AddStatic();
			// Marks maze state as friend mode. BuildEventSign only records results while this is
			// set.
			MazeMgr.inst.mIsFriend = true;
			mRt.UpdateWinBattle();
			AddSelectGirls();
			AddBuildEventSign();
			// A bf of 1 puts a treasure box on the board.
			if(Dt.inst.dFhome.bf==1)
			{
				CreatFriendBox();
			}
		}
		public void AddStatic()
		{
			Debug.Log("好友家！！！");
			// Destroys any earlier container first, so a repeated call does not leave a second
			// copy of the static UI.
			mMainCont = UtilG.Destory (mMainCont);
			mMainCont = RgCreator.CreateContainer(this, "mMainCont", 0, 0, 0, 0);

			// estr is a comma list of event ids. int.Parse throws on any non-numeric entry.
			if(!string.IsNullOrEmpty(Dt.inst.dFhome.estr))
			{
				mHasTriggerEvent.Clear();
				string[] cs=Dt.inst.dFhome.estr.Split(new char[]{','});
				for (int i = 0; i < cs.Length; i++) 
				{
					mHasTriggerEvent.Add(i,int.Parse(cs[i]));
				}
			}
			mBuildList.Clear();
			// Buildings 300011 and 300012 get their own request on click. Every other building
			// becomes an event candidate unless its id is 100001, 100002, 100003 or 200006, or its
			// type parses to 4 or more.
			foreach (KeyValuePair<int,Build> kp in mRt.newBoard.mDicHadBuild) 
			{
				if(kp.Value.mId==300011)
				{
					kp.Value.mBuild.GetEventLis(true,false,true).onClick+=delegate(GameObject a) 
					{
						RgNetwork.SendHttp(UMain.mr,"poster","",0);
					};
				}else if(kp.Value.mId==300012)
				{
					kp.Value.mBuild.GetEventLis(true,false,true).onClick+=delegate(GameObject a) 
					{
						RgNetwork.SendHttp(UMain.mr,"ftekiya", "&fid=" + Dt.inst.dFhome.fid,0);
					};
				}else if(kp.Value.mId!=100001 
				         && kp.Value.mId!=100002 
				         && kp.Value.mId!=100003 
				         && kp.Value.mId!=200006
				         && int.Parse(kp.Value.mData.type)<4)
				{
					mBuildList.Add(kp.Value);
				}
			}

			tEventBg = RgCreator.CreateSprite(mMainCont, "internalNGUI/Atlas/Base5/Base5", "fri_01", -495, 130, 2, UIWidget.Pivot.Center);
			string[] datas=null;
			if(!string.IsNullOrEmpty(Dt.inst.dFhome.fstr))
			{
				datas=Dt.inst.dFhome.fstr.Split(new char[]{','});
			}
			// GetEventNum is called again below, so it walks dCsb.ts twice. Both calls give the
			// same count while that data is unchanged.
			mMaxEventId=GetEventNum();
			if(datas!=null )
			{
				mHadEventId=GetEventNum()-datas.Length;
			}else
			{
				mHadEventId=GetEventNum();
			}
			RgLabel tt = RgCreator.CreateText(tEventBg.tf,"当前区域的事件", 5, 13, tEventBg.Depth+1, 18, UIWidget.Pivot.Center);

			tt.SetColor(2607503359);
			tEvent = RgCreator.CreateText(tEventBg.tf,mHadEventId+"/"+mMaxEventId, 0, -13, tEventBg.Depth+1, 18, UIWidget.Pivot.Center);
			tMenuBack = RgCreator.CreateSprite(mMainCont, "internalNGUI/Atlas/Base5/Base5", "fight_31", 520, 270, 2, UIWidget.Pivot.Center);
			// Back button. BackHome sends the "home" request.
			tMenuBack.GetEventLis(true,false,true).onClick+=delegate(GameObject go) 
			{
				Debug.Log("回城=========================");
				BackHome();
			};
			tMenuFriends = RgCreator.CreateSprite(mMainCont, "internalNGUI/Atlas/Base4/Base4", "hy", 520, 180, 2, UIWidget.Pivot.Center);
			tMenuFriends.GetEventLis(true,false,true).onClick+=delegate(GameObject _go) 
			{
				RgNetwork.SendHttp(mRt,"friendlist","",0);
			};
		}
		//回城
		public void BackHome()
		{
			RgNetwork.SendHttp(mRt,"home","",1);
		}
		/// <summary>
		/// Builds the collapsed team bar, creates one item per chosen girl, hides all but the
		/// first, and then registers every girl with the battle window.
		/// </summary>
		public void AddSelectGirls()
		{
			mWinCont = UtilG.Destory (mWinCont);
			mWinCont = RgCreator.CreateContainer(mMainCont, "mWinCont", 0, 0, 0, 0);
			mItemBg=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base5/Base5", "fri_02", -565, -265, -100, UIWidget.Pivot.Left);
			RgSprite tBg = RgCreator.CreateSprite(mItemBg.tf, "internalNGUI/Atlas/Base5/Base5", "fri_04", 50, 50, mItemBg.Depth + 3, UIWidget.Pivot.Center);
			RgLabel tt = RgCreator.CreateText(tBg.tf,"队长", 0, 5, tBg.Depth + 1, 18, UIWidget.Pivot.Center);
			tt.SetColor(0x468008ff);
			tt.SetOutline(0xffffffff, 1, 1);
			mArrow = RgCreator.CreateSprite(mItemBg.tf, "internalNGUI/Atlas/Base5/Base5", "fri_05", 120, 0, mItemBg.Depth + 1, UIWidget.Pivot.Center);
			mArrow.RZ = 180;
			// Captured once when the bar is built, while the click handler checks dChoose.b
			// afresh. Expanded width is 140+110*(itemNum-1); with 3 slots the bar is 360 wide and
			// the arrow sits at x 340.
			int itemNum = Dt.inst.dChoose.b;
			mItemBg.GetEventLis(true, false, true).onClick += delegate(GameObject a) 
			{
				// With zero slots the player only gets a prompt, and the bar does not open.
				if(Dt.inst.dChoose.b==0)
				{
					UWinTool.ShowTextPrompt(UMain.mr, "去迷宫可解锁更多魔女栏位", 10, 0);
					return;
				}
				// Blocks maze and board input while the window is open. The close button in AddWin
				// gives it back.
				MazeMgr.inst.CantInput();
				MazeMgr.inst.mIsGetOver = false;
				if(UMain.mr.newBoard!=null)
				{
					UMain.mr.newBoard.CantInputForUI();
				}
				mItemBg.SetStyle(UIBasicSprite.Type.Sliced);
				mItemBg.SetWH(140 + 110 * (itemNum - 1), 107);
				mArrow.X = 120 + 110 * (itemNum - 1);
				mArrow.RZ = 0;
				// The first open builds the roster window through AddWin. Later opens only
				// reactivate it and lay a new cover layer.
				if(mCurGirlBg!=null)
				{
					mCurGirlBg.active=true;
					mItemsMask.active=true;
					if(mGirlInfoPanel==null)
					{
						mGirlInfoPanel=mWinCont.SetPanel();
					}
					mGirlInfoPanel.depth=1;
					mMaskBg=UtilUI.CreateCoverLayer(mWinCont, 255, 0.2f, -1);
				}else 
				{
					if(Dt.inst.dChoose.b==0)
					{
						UWinTool.ShowTextPrompt(UMain.mr, "去迷宫可解锁更多魔女栏位", 10, 0);
					}else
					{
						AddWin();
					}
				}

				SetItemPos(true);
				foreach (var item in mSelectGirlList) 
				{
					item.OpenClickEvent();
				}
				// Turns off the bar's collider so it cannot be opened twice. The close button
				// turns it back on.
				mItemBg.collider.enabled = false;
			};
			// g is a comma list of chosen girl ids. gls follows the order of dChoose.gs rather
			// than g, and each gs entry is added at most once.
			if(!string.IsNullOrEmpty(Dt.inst.dChoose.g))
			{	
				string[] mGail=Dt.inst.dChoose.g.Split(new char[]{','});
				List<RDChoose.Gs> gls=new List<RDChoose.Gs>();
				for (int i = 0; i < Dt.inst.dChoose.gs.Count; i++)
				{
					for (int j = 0; j < mGail.Length; j++)
					{	
						if(int.Parse(mGail[j])==Dt.inst.dChoose.gs[i].i)
						{
							gls.Add(Dt.inst.dChoose.gs[i]);
							break;
						}
					}
				}
				for (int i = 0; i < gls.Count; i++)
				{
					// Every item starts at x 50; SetItemPos spreads them out when the bar opens.
					SelectGirlItem girl = new SelectGirlItem(mItemBg, 50, -5, i, gls[i].t, gls[i].i, gls[i].b,gls[i].l);
					girl.netData = gls[i];
					mSelectGirlList.Add(girl);
				}
			}
			SetItemPos(false);
			AddMagicGirls();
		}

		/// <summary>
		/// Returns the t value of the first gs entry whose i matches, or -1 when none does.
		/// </summary>
		private int GetClothesID(int magicID)
		{
			foreach (var item in Dt.inst.dChoose.gs) 
			{
				if(magicID==item.i)
				{
					return item.t;
				}
			}
			return -1;
		}

		/// <summary>
		/// Builds the roster window: a cover layer, the background with a close button, attack, HP
		/// and captain-skill rows, and a clipped, horizontally scrolling strip of girls not yet
		/// chosen.
		/// </summary>
		private void AddWin()
		{
			if(mGirlInfoPanel==null)
			{
				mGirlInfoPanel=mWinCont.SetPanel();
			}
			// Depth 1 lifts the window panel; the close button sets it back to 0.
			mGirlInfoPanel.depth=1;
			mMaskBg=UtilUI.CreateCoverLayer(mWinCont, 255, 0.2f, -1);
			mCurGirlBg=RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/battlebot_small", "battlebot_small", 0, 0, mWinCont.Depth+1, UIWidget.Pivot.Center,false);
			RgSprite colseBtn=RgCreator.CreateSprite(mCurGirlBg.tf,"internalNGUI/Atlas/Base2/Base2","beibao_05",310,170,mCurGirlBg.Depth+1,UIWidget.Pivot.Center);
			// Close reverses what the bar click did: it shrinks the bar to 140, turns the arrow
			// back, collapses the items, hides the window, restores input, and turns off item
			// clicks.
			colseBtn.GetEventLis(true,false,true).onClick+=delegate(GameObject a) 
			{
				if(mMaskBg!=null)
				{
					mMaskBg=UtilG.Destory(mMaskBg);
				}
				if(mGirlInfoPanel!=null)
				{
					mGirlInfoPanel.depth=0;
				}
				mItemBg.SetWH(140, 107);
				mArrow.X = 120;
				mArrow.RZ = 180;
				SetItemPos(false);
				mCurGirlBg.active=false;
				mItemsMask.active=false;
				MazeMgr.inst.CanInput();
				if(UMain.mr.newBoard!=null)
				{
					UMain.mr.newBoard.CanInputForUI();
				}
				foreach (var item in mSelectGirlList) 
				{
					item.CloseClickEvent();
				}
				mItemBg.collider.enabled = true;
			};

			RgLabel tt = RgCreator.CreateText(mCurGirlBg.tf, "魔女列表",0, 140, mCurGirlBg.Depth + 1, 35, UIWidget.Pivot.Center);
			tt.SetColor(0xfdff2fff);
			tt.SetOutline(0x4381aaff, 1, 1);
			RgTexture battleBg = RgCreator.CreateTexture(mCurGirlBg.tf, "externalNGUI/Textures/friend_01", "friend_01", 0, 35, mCurGirlBg.Depth+1,UIWidget.Pivot.Center,false);
			//战力，血量
			RgSprite tBg = RgCreator.CreateSprite(mCurGirlBg.tf, "internalNGUI/Atlas/Base2/Base2", "friend_03", 0, -75, mCurGirlBg.Depth + 1, UIWidget.Pivot.Center);
			tBg.SetStyle(UIBasicSprite.Type.Sliced);
			tBg.SetWH(600, 48);
			RgLabel ttFightValueTitle = RgCreator.CreateText(tBg.tf, "战力：", -270, 0, tBg.Depth + 1, 25, UIWidget.Pivot.Left);
			ttFightValueTitle.SetColor(0x4d4d4dff);
			mFightValue = RgCreator.CreateText(ttFightValueTitle.tf, "0", 80, 0, ttFightValueTitle.Depth + 1, 25, UIWidget.Pivot.Left);
			mFightValue.SetColor(0x4d4d4dff);
			RgLabel ttFightHPTitle = RgCreator.CreateText(tBg.tf, "血量：", 40, 0, tBg.Depth + 1, 25, UIWidget.Pivot.Left);
			ttFightHPTitle.SetColor(0x4d4d4dff);
			mFightHP = RgCreator.CreateText(ttFightHPTitle.tf, "0", 80, 0, ttFightHPTitle.Depth + 1, 25, UIWidget.Pivot.Left);
			mFightHP.SetColor(0x4d4d4dff);
			RgSprite tIcon = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base2/Base2", "friend_04", 0, 0, tBg.Depth+1, UIWidget.Pivot.Center);
			RgSprite tBg1 = RgCreator.CreateSprite(mCurGirlBg.tf, "internalNGUI/Atlas/Base2/Base2", "friend_03", 0, -130, mCurGirlBg.Depth + 1, UIWidget.Pivot.Center);
			tBg1.SetStyle(UIBasicSprite.Type.Sliced);
			tBg1.SetWH(600, 48);
			RgLabel ttLeaderSkillTitle = RgCreator.CreateText(tBg1.tf, "队长技能：", -270, 0, tBg1.Depth + 1, 25, UIWidget.Pivot.Left);
			ttLeaderSkillTitle.SetColor(0x4d4d4dff);
			mCaptainSkill = RgCreator.CreateText(ttLeaderSkillTitle.tf, "0", 130, 0, ttLeaderSkillTitle.Depth + 1, 25, UIWidget.Pivot.Left);
			mCaptainSkill.SetColor(0x4d4d4dff);
			mItemsMask = UtilG.Destory (mItemsMask);
			// Clips the roster strip to a 580 by 140 area centred 35 above the window centre.
			mItemsMask = UtilUI.CreateMask(mWinCont,new Vector3(0,35,0), new Vector4(0, 0, 580, 140), 2,UIDrawCall.Clipping.SoftClip);

			mScrollView = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
			mScrollView.disableDragIfFits=false;
			// A nearly invisible sprite (alpha 0.01) with a collider over the strip. It passes
			// drags in empty space to the scroll view.
			RgSprite tMask=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 35, mItemsMask.Depth+1, UIWidget.Pivot.Center);
			tMask.SetStyle(UIBasicSprite.Type.Sliced);
			tMask.SetWH(580, 140);
			tMask.GetCollider();
			tMask.SetAlpha(0.01f);
			tMask.SetDrag(mScrollView);
			List<RDChoose.Gs> gls = new List<RDChoose.Gs>();
			for (int i = 0; i < Dt.inst.dChoose.gs.Count; i++)
			{
				gls.Add(Dt.inst.dChoose.gs[i]);
			}
			//去除重复
			for (int i = 0; i <gls.Count; i++) 
			{
				foreach (var item in mSelectGirlList) 
				{
					if(item.itemGirlID==gls[i].i)
					{
						gls.RemoveAt(i);
						i--;
						break;
					}
				}
			}
			for (int i = 0; i < gls.Count; i++)
			{
				
				// Roster x is -240+120*i, so the items sit at -240, -120, 0, 120 and so on.
				CurGirlItem girl = new CurGirlItem(mItemsMask, -240 +120* i, 0, i, gls[i].t, gls[i].i, gls[i].b,gls[i].l);
				girl.netData=gls[i];
				girl.itemBg.SetDrag(mScrollView);
				mCurGirlList.Add(girl);
			}
			AddNoGirlTxt();
			InitFightValue();
		}
		
		/// <summary>
		/// Shows the "no girls" label when the roster is empty and removes it once the roster has
		/// items.
		/// </summary>
		private void AddNoGirlTxt()
		{
			if(mCurGirlList.Count==0)
			{
				mNoGirlTxt=RgCreator.CreateText(mCurGirlBg.tf, "暂无上场魔女！",0, 35, mCurGirlBg.Depth + 2, 25, UIWidget.Pivot.Center);
				mNoGirlTxt.SetColor(0xa16b49ff);
			}else 
			{
				if(mNoGirlTxt!=null)
				{
					mNoGirlTxt=UtilG.Destory(mNoGirlTxt);
				}
			}
		}
		/// <summary>
		/// Recomputes total attack and HP and the captain skill from mSelectGirlList. With an empty
		/// team it shows 0, 0 and "无".
		/// </summary>
		private void InitFightValue()
		{
			
			float atk=0;
			int hp=0;
			if(mSelectGirlList.Count==0)
			{
				mFightValue.Text=atk+string.Empty;
				mFightHP.Text=hp+string.Empty;
				mCaptainSkill.Text="无";
				return;
			}
			for (int i = 0; i < mSelectGirlList.Count; i++)
			{
				CONFIG_CLOTHES clothData=TableMgr.inst.GetClothesData(mSelectGirlList[i].itemClothID);
				CONFIG_MAGICGIRL magicGirlData=TableMgr.inst.GetMagicGirlDataByID(mSelectGirlList[i].itemGirlID);
				// Base attack comes from the clothes atks for the girl's level. For a quality
				// level q above 1, the (q-1)th entry of the girl's comma atk list is added, so q=3
				// reads index 2.
				float curAtk=UtilG.ConvertToFloat(BattleMgr.inst.GetLvBattleData(mSelectGirlList[i].itemL,clothData.atks));
				if(mSelectGirlList[i].itemQlv>1)
				{
					curAtk+=UtilG.ConvertToFloat(magicGirlData.atk.Split(new char[]{','})[mSelectGirlList[i].itemQlv-1]);
				}
				atk+=curAtk;
				// HP is the entry at the level index of the '|'-separated hps list. A level past
				// the list's end throws IndexOutOfRangeException.
				hp+=int.Parse(clothData.hps.Split(new char[]{'|'})[mSelectGirlList[i].itemL]);
				// Only the first team member's clothes decide the captain skill.
				if(i==0)
				{
					mCaptainSkill.Text=clothData.leaderdes;
				}
			}
			mFightValue.Text=atk+string.Empty;
			mFightHP.Text=hp+string.Empty;
		}

		/// <summary>
		/// Moves roster item idx into the team. Its data is copied out before its sprite is
		/// destroyed and the item is removed.
		/// </summary>
		public void AddSelectGirl(int idx)
		{
			int girlId=mCurGirlList[idx].itemClothID;
			int girlId1=mCurGirlList[idx].itemGirlID;
			int qlv=mCurGirlList[idx].itemQlv;
			int lv=mCurGirlList[idx].itemL;
			RDChoose.Gs networkData=mCurGirlList[idx].netData;
			mCurGirlList[idx].itemBg=UtilG.Destory(mCurGirlList[idx].itemBg);
			mCurGirlList.RemoveAt(idx);
			// Roster items after the removed one slide left to -240+120*i and are renumbered, so
			// itemIndex keeps matching the list position.
			for (int i = idx; i < mCurGirlList.Count; i++) 
			{
				mCurGirlList[i].itemBg.SetTweenTowardPos(-240 + 120 * i, 0, 0.5f, UITweener.Style.Once,UITweener.Method.EaseOut);
				mCurGirlList[i].itemIndex = i;
			}
			//判断无可选魔女是否显示
			AddNoGirlTxt();
			// The new slot goes 110 to the right of the last selected item, or at x 50 when no
			// girl is selected yet.
			SelectGirlItem girl=new SelectGirlItem(mItemBg, mSelectGirlList.Count==0 ? 50 : mSelectGirlList[mSelectGirlList.Count-1].itemBg.X+110, -5, mSelectGirlList.Count, girlId, girlId1,qlv,lv);
			girl.netData=networkData;
			// The window is open when this runs, so the new team item takes clicks at once.
			girl.OpenClickEvent();
			mSelectGirlList.Add(girl);
			InitFightValue();
		}

		/// <summary>
		/// Moves team item idx back to the end of the roster; it is the reverse of AddSelectGirl.
		/// </summary>
		public void DecSelectGirl(int idx)
		{
			// At least one girl has to stay in the team.
			if(mSelectGirlList.Count==1)
			{
				UWinTool.ShowTextPrompt(UMain.mr, "必须有一个魔女出阵", 10, 0);
				return;
			}
			int girlId = mSelectGirlList[idx].itemClothID;
			int girlId1 = mSelectGirlList[idx].itemGirlID;
			int qlv=mSelectGirlList[idx].itemQlv;
			int lv=mSelectGirlList[idx].itemL;
			RDChoose.Gs networkData=mSelectGirlList[idx].netData;
			mSelectGirlList[idx].itemBg=UtilG.Destory(mSelectGirlList[idx].itemBg);
			mSelectGirlList.RemoveAt(idx);
			// Team items after the removed one slide to 50+110*i and are renumbered.
			for (int i = idx; i < mSelectGirlList.Count; i++) 
			{
				
				mSelectGirlList[i].itemBg.SetTweenTowardPos(50 + 110 * i, 0, 0.5f, UITweener.Style.Once,UITweener.Method.EaseOut);
				mSelectGirlList[i].itemIndex = i;
			}

			// The returning girl goes after the last roster item, at -240+120*Count.
			CurGirlItem girl=new CurGirlItem(mItemsMask, -240 +120* mCurGirlList.Count, 0, mCurGirlList.Count,girlId, girlId1,qlv,lv);
			girl.netData = networkData;
			mCurGirlList.Add(girl);
			AddNoGirlTxt();
			InitFightValue();

		}


		/// <summary>
		/// Does nothing when the team is empty. Expanding shows every item; collapsing hides every
		/// item but the first.
		/// </summary>
		private void SetItemPos(bool isShow)
		{
			if(mSelectGirlList.Count==0)return;
			if(isShow)
			{
				for (int i = 0; i < mSelectGirlList.Count; i++) 
				{
					mSelectGirlList[i].itemBg.active=true;
					// The time argument grows with the index (0.2+0.1*i), so the third item (i=2)
					// takes 0.4 and the items fan out one after another.
					mSelectGirlList[i].itemBg.SetTweenTowardPos(50 + 110 * i, -5, 0.2f + 0.1f * i, UITweener.Style.Once,UITweener.Method.EaseOut);
				}
			}else 
			{
				// Starts at 1, so the leader stays visible at x 50 while the others are hidden and
				// moved back onto it.
				for (int i = 1; i < mSelectGirlList.Count; i++) 
				{
					mSelectGirlList[i].itemBg.active=false;
					mSelectGirlList[i].itemBg.X = 50;
				}
			}

		}
		/// <summary>
		/// Appends one battle entry per gs entry to uWinBattle.mGirls and sizes mSelectedGirls to
		/// the gs count. Slots with no chosen girl stay null.
		/// </summary>
		public void AddMagicGirls()
		{
			for(int i=0;i<Dt.inst.dChoose.gs.Count;i++)
			{
				mRt.uWinBattle.mGirls.Add(new MagicGirlForBattle(i,mRt.uWinFriendHome,Dt.inst.dChoose.gs[i]));
			}
			// Slot i of mSelectedGirls is filled from mGs[i], which follows dChoose.gs order. Only
			// as many slots are filled as mGs has entries.
			string[] mGail=Dt.inst.dChoose.g.Split(new char[]{','});
			mRt.uWinBattle.mSelectedGirls=new MagicGirlForBattle[Dt.inst.dChoose.gs.Count];
			List<RDChoose.Gs> mGs=new List<RDChoose.Gs>();
			for (int i = 0; i < Dt.inst.dChoose.gs.Count; i++) 
			{
				foreach (SelectGirlItem item in mSelectGirlList) 
				{
					if(item.itemGirlID==Dt.inst.dChoose.gs[i].i)
					{
						mGs.Add(Dt.inst.dChoose.gs[i]);
						break;
					}
				}
			}
			if(mGs.Count>0)
			{
				for (int i = 0; i < mGs.Count; i++) 
				{
					mRt.uWinBattle.mSelectedGirls[i]=new MagicGirlForBattle(i,mRt.uWinFriendHome,mGs[i]);
				}
			}
			// Copies every girl's battle data into the battle window's list. This appends to that
			// list without clearing it first.
			foreach (MagicGirlForBattle item in mRt.uWinBattle.mGirls) 
			{
				mRt.uWinBattle.mMagicGirlsList.Add(item.mBattleData);
			}
		}
		/// <summary>
		/// Rebuilds one button per grid, stacked downward at y=125-i*90 (125, 35, -55 and so on). A
		/// button shows a building name only when its grid's building exists.
		/// </summary>
		public void RefreshBtns(Dictionary<Vector2,MazeGrid> parents)
		{
			mBtnCont = UtilG.Destory (mBtnCont);
			mBtnCont = RgCreator.CreateContainer(mMainCont, "tBtnCont", 0, 0, mMainCont.Depth+1, 0.0f);
			int i=0;
			foreach (KeyValuePair<Vector2,MazeGrid> kp in parents) 
			{
				
				RgSprite tbg = RgCreator.CreateSprite(mBtnCont, "internalNGUI/Atlas/Base3/Base3", "fight_01", -492,125-i*90, mBtnCont.Depth+1, UIWidget.Pivot.Center);
				RgSprite tIcon=RgCreator.CreateSprite(tbg.tf, "internalNGUI/Atlas/Base3/Base3", "fight_11", 70, 0, tbg.Depth+1, UIWidget.Pivot.Center);
				tIcon.SetTweenTowardPos(90,0f,0.5f,UITweener.Style.PingPong,UITweener.Method.EaseOut);
				if(mRt.newBoard.mDicHadBuild.ContainsKey(kp.Value.mBid))
				{
					Build build=mRt.newBoard.mDicHadBuild[kp.Value.mBid];
					CONFIG_BUILD tnetdata=TableMgr.inst.GetBuildData(build.mId);
					RgLabel t = RgCreator.CreateText(tbg.tf,MultiLanguage.inst.Format(tnetdata.name, null), -20, 0, tbg.Depth+1, 24, UIWidget.Pivot.Center);
				}
				UIEventListener tLis = tbg.GetEventLis(true, false, true);
				// The grid is stored as the listener's parameter. The single delegate then reads
				// the clicked button's grid back instead of capturing the loop variable.
				tLis.parameter=kp.Value;
				tLis.onClick+=delegate(GameObject _go) 
				{
					MazeGrid grid=(MazeGrid)RgView.GetListener(_go).parameter;
					mBid = grid.mBid;
					MazeMgr.inst.mNowEventGrid=grid;
					if(mRt.newBoard.mDicHadBuild.ContainsKey(mBid))
					{
						mBuild=mRt.newBoard.mDicHadBuild[mBid];
					}
					ClickEvent(mBid);
				};
				i++;
			}
		}

		/// <summary>
		/// Counts dCsb.ts entries whose building has a buildtype other than 1 or 5 and an id other
		/// than 300011, 300012 or 200006, and caps the count at 10. A bid missing from mDicHadBuild
		/// throws KeyNotFoundException.
		/// </summary>
		int GetEventNum()
		{
			int tNum=0;
			
			for (int i = 0; i < Dt.inst.dCsb.ts.Count; i++) 
			{
				DNetCsb.CsbTs data=Dt.inst.dCsb.ts[i];
				Build b = UMain.mr.newBoard.mDicHadBuild[Dt.inst.dCsb.ts[i].bid];
				if(b.mData.buildtype!=1 && 
				   b.mData.buildtype!=5 && 
				   b.mData.id!=300011 && 
				   b.mData.id!=300012 && 
				   b.mData.id!=200006)
				{
					tNum++;
				}
			}
			int result=Mathf.Min(tNum,10);
			return result;
		}
		//点击事件按钮
		public void ClickEvent(int mid)
		{
			
			mBid = mid;
			MazeMgr.inst.CantInput();
			MazeMgr.inst.mIsGetOver = false;
			RgNetwork.SendHttp(UMain.mr,"action", "&key=i8&fid=" + Dt.inst.dFhome.fid + "&a=" + mBid,0);
		}
		/// <summary>
		/// Stores the event result on the current building, but only in friend mode and when mBid
		/// names a known building.
		/// </summary>
		public void BuildEventSign(bool isFinish)
		{
			if(MazeMgr.inst.mIsFriend && UMain.mr.newBoard.mDicHadBuild.ContainsKey(mBid))
			{
				Build build=UMain.mr.newBoard.mDicHadBuild[mBid];
				build.mIsFinishEvent=isFinish;
			}
		}
		/// <summary>
		/// Runs after an event. A finished building loses its marker and its place in mBuildList,
		/// and a new random event is placed. The counter drops whether or not the event finished.
		/// mBid must be in mDicHadBuild, or the indexer throws.
		/// </summary>
		public void UpdateEventNum()
		{
			
			Build build=UMain.mr.newBoard.mDicHadBuild[mBid];
			if(build.mIsFinishEvent)
			{
				UMain.mr.newBoard.mDicHadBuild[mBid].RemoveFriendEvent();
				mBuildList.Remove(build);
				AddNextEvent();
			}
			if(mHadEventId>0)
			{
				mHadEventId--;
			}
			RefreshHadEventShow();
		}
		/// <summary>
		/// Slides the side panels off screen over 0.3; SetUEIn moves them back to their starting
		/// positions.
		/// </summary>
		public void SetUEOut()
		{
			tEventBg.SetTweenTowardPos(-680,130,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
			mWinCont.SetTweenTowardPos(-160, 0, 0.3f, UITweener.Style.Once,UITweener.Method.EaseOut);
			tMenuBack.SetTweenTowardPos(640,270,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
			tMenuFriends.SetTweenTowardPos(640,180,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
		}
		public void SetUEIn()
		{
			tEventBg.SetTweenTowardPos(-495,130,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
			mWinCont.SetTweenTowardPos(0, 0, 0.3f, UITweener.Style.Once,UITweener.Method.EaseOut);
			tMenuBack.SetTweenTowardPos(520,270,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
			tMenuFriends.SetTweenTowardPos(520,180,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
		}
		public void SetContActive (bool active)
		{
			if (mWinCont != null) 
			{
				mWinCont.active = active;
			}
		}
		//刷新已完成事件数
		public void RefreshHadEventShow()
		{
			tEvent.Text=mHadEventId+"/"+mMaxEventId;
		}
		#region 添加事件
		//Friend add event
		public void AddTalkEvent()
		{
			TalkMgr.inst.mIsFriendReward=true;
			int talkid=int.Parse(GetFriendHomeData(Dt.inst.dRewards.talkid).talk);
			mCurFriendTalk=TalkMgr.inst.AddTalkGroups(talkid,-1,false);
		}
		public void AddBoxEvent()
		{
			Debug.Log("宝箱事件！！！");
			mBoxEvent = new BoxEvent();
		}
		public void AddBusinessEvent()
		{
			Debug.Log("商人事件！！！");
			mBusiEvent = new BusinessEvent();
		}
		public void AddDropEvent()
		{
			Debug.Log("没有空房事件！！！");
		}
		public void AddFightEvent(int fightID)
		{
			Debug.Log("战斗事件！！！");
			UMain.mr.uWinBattle.ShowMazeEvent(fightID);
		}
		#endregion
		/// <summary>
		/// estr lists the event building ids and fstr the finished ones. Finished ids are taken out
		/// of both lists. Each remaining event building gets a bobbing marker that starts
		/// ClickEvent when clicked.
		/// </summary>
		public void AddBuildEventSign()
		{
			List<int> tEventIds=new List<int>();
			Dictionary<int,int> finishedDict=new Dictionary<int, int>();
			if(!string.IsNullOrEmpty(Dt.inst.dFhome.estr))
			{
				string[] cs=Dt.inst.dFhome.estr.Split(new char[]{','});
				for (int i = 0; i < cs.Length; i++) 
				{
					tEventIds.Add(int.Parse(cs[i]));
				}
			}
			if(!string.IsNullOrEmpty(Dt.inst.dFhome.fstr))
			{
				string[] fs=Dt.inst.dFhome.fstr.Split(new char[]{','});
				for (int i = 0; i < fs.Length; i++) 
				{
					finishedDict.Add(i,int.Parse(fs[i]));
				}
			}
			foreach (KeyValuePair<int,int> kp in finishedDict) 
			{
				for (int i = 0; i < tEventIds.Count; i++) 
				{
					// Only the first matching entry is removed for each finished id.
					if(kp.Value==tEventIds[i])
					{
						tEventIds.RemoveAt(i);
						if(mRt.newBoard.mDicHadBuild.ContainsKey(kp.Value))
						{
							Build b=mRt.newBoard.mDicHadBuild[kp.Value];
							mBuildList.Remove(b);
						}
						break;
					}
				}
			}
			for (int i = 0; i < tEventIds.Count; i++) 
			{
				int bid=tEventIds[i];
				if(mRt.newBoard.mDicHadBuild.ContainsKey(bid))
				{
					Build buildData=mRt.newBoard.mDicHadBuild[bid];
					mCurEventBuild=buildData;
					mBuildList.Remove(buildData);
					if(buildData.mCollect==null)
					{
						// The marker sits 40 above the building's height. Scaling by
						// 1/localScale.x cancels the building's own x scale.
						buildData.mCollect = RgCreator.CreateSprite(buildData.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(buildData.mBuild.Height) + 40,1500, UIWidget.Pivot.Center);
						buildData.mCollect.GetEventLis(true, false, true).onClick += delegate {
							mBid = bid;
							mBuild=buildData;
							ClickEvent(mBid);
						};
						buildData.mCollect.SetScale(1/buildData.mBuild.tf.localScale.x);
						RgSprite t = RgCreator.CreateSprite(buildData.mCollect.tf, "internalNGUI/Atlas/Base2/Base2", "Mark", 0, 0, buildData.mCollect.Depth + 1, UIWidget.Pivot.Center);
						// The marker and its icon bob up and down by 23 while it stays on the
						// building.
						buildData.mCollect.SetTweenPos(0,23.0f,0.7f,UITweener.Style.PingPong,UITweener.Method.EaseOut);
						buildData.AddFriendClickEvent(buildData.mBid);
					}
				}
			}
			// At guide step "31" (the sixth field of mguide), no random event is added while
			// unfinished events remain. The split needs at least six fields.
			if (Dt.inst.mguide.Split(new char[]{','})[5]=="31") 
			{
				if(tEventIds.Count>0)
					return;
			}
			AddNextEvent();
		}
		/// <summary>
		/// Places one event marker on a random candidate building. It stops when no candidate is
		/// left or 10 or more events were triggered.
		/// </summary>
		public void AddNextEvent()
		{	
			if(mBuildList.Count==0||mHasTriggerEvent.Count>=10)return;
			int mapIDIndex = UnityEngine.Random.Range(0, mBuildList.Count);
			// At guide steps "30" and "31", building 300002 is chosen whenever it is in the list.
			if(Dt.inst.mguide.Split(new char[]{','})[5]=="31" || Dt.inst.mguide.Split(new char[]{','})[5]=="30")
			{
				
				for (int i = 0; i < mBuildList.Count; i++)
				{
				    if(mBuildList[i].mData.id==300002)
					{
						mCurEventBuild=mBuildList[i];
						mapIDIndex=i;
						break;
					}
				}			
			}
			Build b=mBuildList[mapIDIndex];
			// Rerolls up to Count times while the pick is building 300011 or 300012.
			for (int i = 0; i < mBuildList.Count; i++)
			{
				if(b.mId==300011||b.mId==300012) 
				{
					mapIDIndex = UnityEngine.Random.Range(0, mBuildList.Count);
					b=mBuildList[mapIDIndex];
				}else 
				{
					break;
				}
			}

			// Adds a marker only when the building has none yet, so picking a marked building adds
			// nothing. This marker gets no click handler of its own, only AddFriendClickEvent.
			if(b.mCollect==null)
			{
				b.mCollect = RgCreator.CreateSprite(b.mBuild.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, UtilG.ConvertToFloat(b.mBuild.Height) + 40,1500, UIWidget.Pivot.Center);
				b.mCollect.SetScale(1/b.mBuild.tf.localScale.x);
				RgSprite t = RgCreator.CreateSprite(b.mCollect.tf, "internalNGUI/Atlas/Base2/Base2", "Mark", 0, 0, b.mCollect.Depth + 1, UIWidget.Pivot.Center);
				b.mCollect.SetTweenPos(0,23,0.7f,UITweener.Style.PingPong,UITweener.Method.EaseOut);
				b.AddFriendClickEvent(b.mBid);
			}
		}
		/// <summary>
		/// Places the friend box on a random grid cell of the first building with id 100002. The
		/// box rocks between its starting tilt and a rotation of 12, and a click opens the box
		/// window. That building needs at least one used grid, or tPos[0] throws.
		/// </summary>
		private void CreatFriendBox()
		{
			List<Vector2> tPos=new List<Vector2>();
			foreach (KeyValuePair<int,Build> kp in mRt.newBoard.mDicHadBuild) 
			{
				if(kp.Value.mId==100002)
				{
					Build build=kp.Value;
					for (int i = 0; i < build.mUseGrids.Count; i++) 
					{
						tPos.Add(build.mUseGrids[i]);
					}
					Vector2 tpos=tPos[UnityEngine.Random.Range(0,tPos.Count)];
					Vector3 locPos= mRt.newBoard.mDicGridsOffset[tpos].transform.localPosition;
					tBox=RgCreator.CreateSprite(UMain.mr.newBoard.mHadBuildCont,"internalNGUI/Atlas/Base3/Base3","fBox",locPos.x,locPos.y,build.mBuildDepth+3,UIWidget.Pivot.Bottom);
					tBox.RZ=-6;
					tBox.SetTweenRot(0,0,12,0.4f,UITweener.Style.PingPong);
					Effect eff=EffectMgr.inst.AddEffect(new Vector3(0,0,1),EffectType.SceneEffect,"Treasure box",0);
					eff.Go.transform.parent=tBox.tf;
					eff.Go.transform.localPosition=new Vector3(0,0,0);
					tBox.GetEventLis(true,false,true).onClick+=delegate(GameObject a) 
					{
						mRt.UpdateWinFriendBox();
					};
					break;
				}
			}
			
		}

		/// <summary>
		/// Linear scan that returns the first row with a matching ID, or null. The next two lookups
		/// work the same way on their own tables.
		/// </summary>
		public CONFIG_FRIENDSHOME GetFriendHomeData(int id)
		{
			foreach (var VARIABLE in TableMgr.inst.FriendsHomeArray.items) 
			{
				if(VARIABLE.ID==id) 
				{
					return VARIABLE;
				}
			}
			return null;
		}	
		public CONFIG_GROUND GetGroundData(int id)
		{
			foreach (var item in TableMgr.inst.GroundArray.items) 
			{
				if(item.id==id) 
				{
					return item;
				}
			}
			return null;
		}
		public CONFIG_ENTRUST GetEntrustData(int id)
		{
			foreach (var item in TableMgr.inst.EntrustArray.items) 
			{
				if(item.id==id) 
				{
					return item;
				}
			}
			return null;
		}
	}
}
