/*
 * Runs a gem-socketing screen where the player fills four slots with gems whose ids run from 4001
 * to 4012. Each placement is scored against the current map and shown as a star marker and an NPC
 * line, and a button sends the map number and the four gem ids over HTTP. Init builds gem counts
 * from the bag, loads per-map marker positions, then builds the static UI. A slot click sets
 * mCurSelctBoxID and opens the picker, whose confirm button calls PutGemOn, which creates a
 * scoring GemItem. ShowItem handles the reply, either showing a reward popup or resetting through
 * RefreshData, which rereads the bag and empties every slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using obdelin;
namespace com.rg.VeldeTor
{
	public class UWinDoll:UWin
	{
		UMain mRt;//需要变dirty的用模块
		public RgContainer mWinCont;
		public RgContainer mGemsCont;
		public RgContainer mItemCont;
		public RgTexture mBg;
		public RgSprite mNpcActor;
		public RgSprite mMouth;
		public RgSprite mEye;
		public ITask[] mWinkTasks;
		/// <summary>
		/// Map number taken from the first comma-separated field of Dt.inst.dBag.xz; it picks the
		/// star sprite, the marker positions and the scoring group in GemItem.
		/// </summary>
		public int mCurMap;
		/// <summary>
		/// Four local positions, one per slot, where a placed gem's rating marker is drawn on the
		/// map star.
		/// </summary>
		public Vector2[] mCurMapPoses;
		public RgSprite tStar;
		public RgLabel tTalkTxt;

		RgSprite tStarBg;
		RgSprite tChoose;
		/// <summary>
		/// Gem picked in the list but not yet placed; PutGemOn requires it and clears it after use.
		/// </summary>
		GemItem mCurChooseItem;
		/// <summary>
		/// Confirm button inside the picker; it stays null until the first valid pick, so it is
		/// created at most once per open list.
		/// </summary>
		RgSprite tPutOn;
		RgLabel tPutTxt2;
		int mCurGemNum;
		/// <summary>
		/// Slot index 0 to 3, set by a slot click before OpenList; PutGemOn writes into this slot.
		/// </summary>
		int mCurSelctBoxID;

		public List<RgSprite> mGemBgs=new List<RgSprite>();
		/// <summary>
		/// Inventory keyed by gem id; after Init or RefreshData it holds an entry for each id 4001
		/// to 4012, including zero counts.
		/// </summary>
		public Dictionary<int,GemItem> mGems=new Dictionary<int, GemItem>();
		/// <summary>
		/// Placed gems, null for an empty slot; the send button refuses while any slot is null.
		/// </summary>
		public GemItem[] mSelectGems=new GemItem[4];
		/// <summary>
		/// Map number 1 to 12 mapped to its four marker positions.
		/// </summary>
		public Dictionary<int,Vector2[]> mPosDic=new Dictionary<int, Vector2[]>();

		public UWinDoll(){}
		public override void Init(UMain _uMain) 
		{
			base.Init(_uMain,true);
			mRt=_uMain;
			mGems.Clear();
			// For id 4001+i the matching bag entries are summed, so 4003 held twice with n 2 and 1
			// gives a count of 3. If nothing matched, the count is still i, so a zero entry is
			// added, which leaves exactly i+1 entries after step i.
			for (int i = 0; i < 12; i++)
			{
				for(int j=0;j<Dt.inst.dBag.ts.Count;j++)
				{
					if(Dt.inst.dBag.ts[j].i==4001+i)
					{
						if(!mGems.ContainsKey(Dt.inst.dBag.ts[j].i))
						{
							mGems.Add(Dt.inst.dBag.ts[j].i,new GemItem(Dt.inst.dBag.ts[j].i,Dt.inst.dBag.ts[j].n));
						}
						else
						{
							mGems[Dt.inst.dBag.ts[j].i].mNum+=Dt.inst.dBag.ts[j].n;
						}
					}
				}
				if(mGems.Count==i && !mGems.ContainsKey(4001+i))
				{
					mGems.Add(4001+i,new GemItem(4001+i,0));
				}
			}
			// InitPos must run before AddStatic, which reads mPosDic[mCurMap]; each map key is
			// added once, so a second call would throw on duplicate keys.
			InitPos();
			AddStatic();
		}
		public void InitPos()
		{
			mPosDic.Add(1,new Vector2[]{new Vector2(-92,-59),new Vector2(-79,89),new Vector2(101,55),new Vector2(80,-86)});
			mPosDic.Add(2,new Vector2[]{new Vector2(-110,75),new Vector2(-59,-72),new Vector2(-10,-72),new Vector2(94,-73)});
			mPosDic.Add(3,new Vector2[]{new Vector2(-100,-85),new Vector2(-100,85),new Vector2(100,85),new Vector2(100,-85)});
			mPosDic.Add(4,new Vector2[]{new Vector2(-98,10),new Vector2(0,80),new Vector2(98,10),new Vector2(0,-100)});
			mPosDic.Add(5,new Vector2[]{new Vector2(-60,-75),new Vector2(-95,17),new Vector2(-25,17),new Vector2(108,-62)});
			mPosDic.Add(6,new Vector2[]{new Vector2(-72,0),new Vector2(-13,99),new Vector2(99,-13),new Vector2(0,-72)});
			mPosDic.Add(7,new Vector2[]{new Vector2(-100,-83),new Vector2(-100,87),new Vector2(94,87),new Vector2(94,-83)});
			mPosDic.Add(8,new Vector2[]{new Vector2(-70,-30),new Vector2(0,85),new Vector2(70,-30),new Vector2(0,-85)});
			mPosDic.Add(9,new Vector2[]{new Vector2(-78,-57),new Vector2(-38,45),new Vector2(38,45),new Vector2(78,-57)});
			mPosDic.Add(10,new Vector2[]{new Vector2(-50,-85),new Vector2(-87,105),new Vector2(87,105),new Vector2(50,-85)});
			mPosDic.Add(11,new Vector2[]{new Vector2(-110,75),new Vector2(-57,-87),new Vector2(0,-87),new Vector2(112,-54)});
			mPosDic.Add(12,new Vector2[]{new Vector2(-99,70),new Vector2(-39,-75),new Vector2(55,-75),new Vector2(95,76)});
		}
		public void AddStatic()
		{
			// Any earlier container is destroyed first, so rebuilding does not leave a second copy
			// of the window.
			mWinCont=UtilG.Destory<RgContainer>(mWinCont);
			mWinCont=RgCreator.CreateContainer(this,"mDollCont");
			UtilUI.CreateCoverLayer(mWinCont);
			mBg=RgCreator.CreateTexture(mWinCont,"externalNGUI/Textures/doll_tpd","doll_tpd");
			mNpcActor=UWinTool.CreatNpc(mWinCont,165,-50,10006,true,0.65f,ref mMouth,ref mWinkTasks,2,3,true);
			mNpcActor.SetTweenPos(0,5,2,UITweener.Style.PingPong,UITweener.Method.EaseOut);
			// Tapping the portrait cycles the NPC's expression through TalkMgr.
			mNpcActor.GetEventLis(false,false).onClick+=(GameObject a)=>{
				Debug.Log("点击立绘！！！");
				TalkMgr.inst.ClickChangeFeels(mNpcActor,10006,mWinkTasks,ref mMouth,ref mEye);
			};
			RgSprite tTalk=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base/Base","dorm_13",300-70,-140+5,mBg.Depth+3);
			tTalk.SetWHScale(0.8f);
			tTalkTxt=RgCreator.CreateText(tTalk.tf,"请帮帮我吧，玩偶的电路坏掉，动不起来。",-230,-10,tTalk.Depth+1,20,UIWidget.Pivot.Left);
			tTalkTxt.SetColor(0x555555FF);
			tTalkTxt.SetMaxWidth(460);
			RgSprite tMapMain=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base/Base","dorm_02",430,280,mBg.Depth+1);
			RgLabel tDollTXT=RgCreator.CreateText(tMapMain.tf,"玩偶店",0,0,tMapMain.Depth+1,25);
			tDollTXT.SetColor(0x1B71ABFF);

			tStarBg=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base6/Base6","d3",-300,85,mBg.Depth+1);
			// A map value outside 1 to 12 has no entry in mPosDic, so the lookup below throws
			// KeyNotFoundException.
			mCurMap=UtilG.ConvertToInt32(Dt.inst.dBag.xz.Split(new char[]{','})[0]);
			mCurMapPoses=mPosDic[mCurMap];
			tStar=RgCreator.CreateSprite(tStarBg.tf,"internalNGUI/Atlas/Base6/Base6",mCurMap.ToString(),0,0,tStarBg.Depth+1);

			RgSprite tGemBg=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base6/Base6","d7",-300,-150,mBg.Depth+2);
			// Four slot backgrounds sit 120 apart from x -180 to 180, and each listener carries
			// its slot index so one handler serves all four.
			for (int i = 0; i < 4; i++) {
				RgSprite tOneGemBg=RgCreator.CreateSprite(tGemBg.tf,"internalNGUI/Atlas/Base6/Base6","d1",-180+i*120,0,tGemBg.Depth+1);
				UIEventListener tOneGemListener=tOneGemBg.GetEventLis();
				tOneGemListener.parameter=i;
				tOneGemListener.onClick+=(GameObject _go)=>{
					mCurSelctBoxID=(int)RgView.GetListener(_go).parameter;
					OpenList();
				};
				mGemBgs.Add(tOneGemBg);
			}

			RgSprite tPut=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base/Base","btn_04",-300,-270,mBg.Depth+1);
			// Sends only when all four slots are filled. The ids are joined with commas and the
			// trailing comma is cut, so slots holding 4001, 4005, 4009 and 4002 send
			// b=4001,4005,4009,4002, with a set to the map number.
			tPut.GetEventLis().onClick+=(GameObject _go)=>{
				for(int i=0;i<mSelectGems.Length;i++)
				{
					if(mSelectGems[i]==null)
					{
						UWinTool.ShowTextPrompt(UMain.mr,"请先将宝石填满");
						return;
					}
				}
				string tGemsID=string.Empty;
				for (int i = 0; i < mSelectGems.Length; i++) {
					tGemsID+=(mSelectGems[i].mData.id+",");
				}
				if(!string.IsNullOrEmpty(tGemsID))
				{
					tGemsID=tGemsID.Substring(0,tGemsID.Length-1);
				}
				RgNetwork.SendHttp(UMain.mr,"action","&key=n9&a="+mCurMap+"&b="+tGemsID);
			};
			RgLabel tLP1=RgCreator.CreateText(tPut.tf,"调试电路",0,0,tPut.Depth+1,30);
			tLP1.SpacingX=5;
			tLP1.SetOutline(0xAC4451FF,1,1);
			RgSprite tExit=RgCreator.CreateSprite(mBg.tf,"internalNGUI/Atlas/Base/Base","btn1_big",400,-270,mBg.Depth+5);
			tExit.SetStyle(UIBasicSprite.Type.Sliced);
			tExit.SetWH(204,77);
			// Leaving goes through CloseWin, which disposes state and releases the window from
			// UMain.
			tExit.GetEventLis().onClick+=CloseWin;
			RgLabel tLP=RgCreator.CreateText(tExit.tf,"离开",0,0,tExit.Depth+1,30);
			tLP.SetOutline(0x1B71ABFF,1,1);
			tLP.SpacingX=5;
		}
		/// <summary>
		/// Returns the screen to its start state: slots show the empty sprite and counts are reread
		/// from the bag, which drops the local changes PutGemOn made. Placed icons and markers are
		/// destroyed, and the map star is rebuilt for a possibly new map.
		/// </summary>
		public void RefreshData()
		{
			for (int i = 0; i < mGemBgs.Count; i++) {
				mGemBgs[i].mUISprite.spriteName="d1";
			}
			mGems.Clear();
			// Same rebuild as in Init, giving one entry for each id 4001 to 4012.
			for (int i = 0; i < 12; i++)
			{
				for(int j=0;j<Dt.inst.dBag.ts.Count;j++)
				{
					if(Dt.inst.dBag.ts[j].i==4001+i)
					{
						if(!mGems.ContainsKey(Dt.inst.dBag.ts[j].i))
						{
							mGems.Add(Dt.inst.dBag.ts[j].i,new GemItem(Dt.inst.dBag.ts[j].i,Dt.inst.dBag.ts[j].n));
						}
						else
						{
							mGems[Dt.inst.dBag.ts[j].i].mNum+=Dt.inst.dBag.ts[j].n;
						}
					}
				}
				if(mGems.Count==i && !mGems.ContainsKey(4001+i))
				{
					mGems.Add(4001+i,new GemItem(4001+i,0));
				}
			}
			for (int i = 0; i < mSelectGems.Length; i++) {
				mSelectGems[i].tIcon=UtilG.Destory<RgSprite>(mSelectGems[i].tIcon);
				mSelectGems[i].tStar=UtilG.Destory<RgSprite>(mSelectGems[i].tStar);
				mSelectGems[i]=null;
			}
			// The map star is recreated because the map number may have changed since the last
			// build.
			tStar=UtilG.Destory<RgSprite>(tStar);
			mCurMap=UtilG.ConvertToInt32(Dt.inst.dBag.xz.Split(new char[]{','})[0]);
			mCurMapPoses=mPosDic[mCurMap];
			tStar=RgCreator.CreateSprite(tStarBg.tf,"internalNGUI/Atlas/Base6/Base6",mCurMap.ToString(),0,0,tStarBg.Depth+1);
			tTalkTxt.Text="请帮帮我吧，玩偶的电路坏掉，动不起来。";
			TalkMgr.inst.ClickChangeFeels(mNpcActor, 10006, mWinkTasks, ref mMouth, ref mEye, 3);
		}
		/// <summary>
		/// Builds the picker as a layer above the window on every open; CloseList resets the
		/// highlight and confirm button that belong to it.
		/// </summary>
		public void OpenList()
		{
			mGemsCont=UtilG.Destory<RgContainer>(mGemsCont);
			mGemsCont=RgCreator.CreateContainer(mWinCont,"mGemsCont",0,0,10);
			UtilUI.CreateCoverLayer(mGemsCont);
			UtilUI.WinScaleEffect2(null, mGemsCont, null);
			RgTexture mGemsBg=RgCreator.CreateTexture(mGemsCont,"externalNGUI/Textures/cm_bot1","cm_bot1");
			RgLabel tTitleTxt=RgCreator.CreateText(mGemsBg.tf,"选择宝石",-10,175,mGemsBg.Depth+1,30);
			tTitleTxt.SetColor(0x15718AFF);

			RgSprite tClose=RgCreator.CreateSprite(mGemsBg.tf,"internalNGUI/Atlas/Base4/Base4","maintip_close",315,167,mGemsBg.Depth+1);
			tClose.GetEventLis().onClick+=(GameObject _go)=>{
				CloseList();
			};
			RgSprite mShowBg=RgCreator.CreateSprite(mGemsBg.tf,"internalNGUI/Atlas/Base2/Base2","ready_outbot",-10,0,mGemsBg.Depth+1);
			mShowBg.SetWH(640,250);
			int tCurBoxNum=0;
			// Entries are laid out six per row in enumeration order. Box n sits at x = -250 +
			// (n%6)*100 and y = 55 - (n/6)*110, so box 7 lands at (-150, -55).
			foreach(KeyValuePair<int,GemItem> a in mGems)
			{
				RgSprite tGemBg=RgCreator.CreateSprite(mShowBg.tf,"internalNGUI/Atlas/Base2/Base2","binfo_05",-250+tCurBoxNum%6*100,55-tCurBoxNum/6*110,mShowBg.Depth+1);
				RgSprite tGemIcon=RgCreator.CreateSprite(tGemBg.tf,"externalNGUI/Atlas/Item/Item"+a.Value.mData.iconteam,a.Value.mData.icon,0,0,tGemBg.Depth+1);
				tGemIcon.SetScale(0.7f);
				RgLabel tGemNum=RgCreator.CreateText(tGemBg.tf,a.Value.mNum.ToString(),40,-35,tGemBg.Depth+2,25,UIWidget.Pivot.Right);
				// Counts above zero are drawn in blue and empty ones in red.
				if(a.Value.mNum>0)
				{
					tGemNum.SetColor(0x15718AFF);
				}
				else
				{
					tGemNum.SetColor(0xAC4451FF);
				}
				tGemNum.SetOutline(Color.white,1,1);
				UIEventListener tGemNumListener=tGemBg.GetEventLis(false,false);
				// The parameter packs box index and gem id as "box,id", for example "7,4008", so
				// the shared handler can recover both.
				tGemNumListener.parameter=tCurBoxNum+","+a.Key;
				tGemNumListener.onClick+=(GameObject _go)=>{
					string tCurParameter=(string)RgView.GetListener(_go).parameter;
					int tCurParameterBox=UtilG.ConvertToInt32(tCurParameter.Split(new char[]{','})[0]);
					int tCurParameterID=UtilG.ConvertToInt32(tCurParameter.Split(new char[]{','})[1]);
					// An empty gem cannot be picked, and any earlier pick stays in place.
					if(mGems[tCurParameterID].mNum<=0)
					{
						UWinTool.ShowTextPrompt(UMain.mr,"这种宝石似乎用完了。");
						return;
					}
					// The highlight is created on the first pick and only moved afterwards, using
					// the same grid formula as the boxes.
					if(tChoose==null)
					{
						tChoose=RgCreator.CreateSprite(mShowBg.tf,"internalNGUI/Atlas/Base/Base","choose_card08",-250+tCurParameterBox%6*100,55-tCurParameterBox/6*110,mShowBg.Depth+5);
						tChoose.SetStyle(UIBasicSprite.Type.Sliced);
						tChoose.SetWH(97,97);
					}
					else
					{
						tChoose.SetPos(-250+tCurParameterBox%6*100,55-tCurParameterBox/6*110);
					}
					mCurChooseItem=mGems[tCurParameterID];
					// The hint text is swapped for the confirm button on the first valid pick.
					if(tPutOn==null)
					{
						tPutTxt2=UtilG.Destory<RgLabel>(tPutTxt2);
						tPutOn=RgCreator.CreateSprite(mGemsBg.tf,"internalNGUI/Atlas/Base/Base","btn1_small",-10,-160,mGemsBg.Depth+1);
						RgLabel tLP1=RgCreator.CreateText(tPutOn.tf,"镶嵌",0,0,tPutOn.Depth+1,30);
						tLP1.SetOutline(0x1B71ABFF,1,1);
						tLP1.SpacingX=5;
						tPutOn.GetEventLis().onClick+=PutGemOn;
					}
				};
				tCurBoxNum++;
			}
			// Hint text shown until a gem is picked, placed where the confirm button will appear.
			tPutTxt2=RgCreator.CreateText(mGemsBg.tf,"请先选择镶嵌的宝石",-10,-160,mGemsBg.Depth+1,25);
			tPutTxt2.SetColor(0x15718AFF);
			tPutTxt2.SetOutline(Color.white,1,1);
		}
		/// <summary>
		/// Handles the server reply. An empty string resets the screen at once; otherwise a reward
		/// popup is built, and the reset runs when that popup is closed.
		/// </summary>
		public void ShowItem(string rs)
		{
			if(string.IsNullOrEmpty(rs))
			{
				RefreshData();
				UMain.mr.newBoard.CantInputForUI();
				return;
			}
			mItemCont=UtilG.Destory<RgContainer>(mItemCont);
			mItemCont=RgCreator.CreateContainer(mWinCont,"mItemCont",0,0,10);
			UtilUI.CreateCoverLayer(mItemCont);
			UtilUI.WinScaleEffect2(null, mItemCont, null);

			obdelin.CONFIG_ITEM task = null;
			// The reward id is the first comma-separated field of rs, compared as text; the loop
			// has no break, so the last matching config entry wins.
			foreach (obdelin.CONFIG_ITEM tOne in TableMgr.inst.ItemArray.items)
			{
				if(tOne.id.ToString()==rs.Split(new char[]{','})[0])
				{
					task=tOne;
				}
			}
			RgTexture mLoseInfo=RgCreator.CreateTexture(mItemCont,"externalNGUI/Textures/tc2","tc2");
			RgSprite mClose=RgCreator.CreateSprite(mLoseInfo.tf,"internalNGUI/Atlas/Base4/Base4","maintip_close",225,238,mLoseInfo.Depth+1);
			mClose.GetEventLis().onClick+=(GameObject _go)=>{
				RefreshData();
				mItemCont=UtilG.Destory<RgContainer>(mItemCont);
				UMain.mr.newBoard.CantInputForUI();
			};

			RgSprite tTitleBg=RgCreator.CreateSprite(mLoseInfo.tf,"internalNGUI/Atlas/Base4/Base4","maintip_top",-13,240,mLoseInfo.Depth+1);
			RgLabel tTitleTxt=RgCreator.CreateText(tTitleBg.tf,"获得宝藏",0,0,tTitleBg.Depth+1,25);
			tTitleTxt.SetColor(0x1A78C0FF);

			RgSprite tRewardInfo=RgCreator.CreateSprite(mLoseInfo.tf,"internalNGUI/Atlas/Base5/Base5","draw_tcd2",-13,13,mLoseInfo.Depth+1);
			tRewardInfo.SetStyle(UIBasicSprite.Type.Sliced);
			tRewardInfo.SetWH(425,360);

			RgSprite tGetRewardTxtBg=RgCreator.CreateSprite(tRewardInfo.tf,"internalNGUI/Atlas/Base5/Base5","coffee_07",0,-180-15,tRewardInfo.Depth+3);

			RgSprite tRewardMain=RgCreator.CreateSprite(tRewardInfo.tf,"internalNGUI/Atlas/Base5/Base5","draw_tcd",0,0,tRewardInfo.Depth+1);
			RgLabel tGetRewardTxt=RgCreator.CreateText(tGetRewardTxtBg.tf,"开心的少女给予的回礼",0,-10,tGetRewardTxtBg.Depth+1,30);
			tGetRewardTxt.SpacingX=5;
			tGetRewardTxt.SetColor(0x7A3613FF);

			RgSprite tRewardBg=RgCreator.CreateSprite(tRewardInfo.tf,"internalNGUI/Atlas/Base4/Base4","pro_06",0,0,tRewardInfo.Depth+2);
			tRewardBg.SetStyle(UIBasicSprite.Type.Sliced);
			tRewardBg.SetWH(150,170);

			// Without a matching config entry, only the empty frame is shown.
			if(task==null)
			{
				return;
			}
			RgLabel tMainNameTxt=RgCreator.CreateText(tRewardBg.tf,MultiLanguage.inst.Format(task.name),0,60,tRewardBg.Depth+1,20);
			tMainNameTxt.SetColor(0xB07D1AFF);
			
			RgSprite tMainRewardBox=RgCreator.CreateSprite(tRewardBg.tf,"internalNGUI/Atlas/Base5/Base5","mg_j3",0,-10,tRewardBg.Depth+1);
			RgSprite tMainReward=RgCreator.CreateSprite(tMainRewardBox.tf,"externalNGUI/Atlas/Item/Item"+task.iconteam,task.icon,0,0,tMainRewardBox.Depth+1);
			tMainReward.SetScale(0.7f);

			// The count is the second comma field of the first ';' segment: for rs "7,2;8,1" the
			// id is "7" and the shown count is "2".
			RgLabel tMainNumTxt=RgCreator.CreateText(tMainRewardBox.tf,rs.Split(new char[]{';'})[0].Split(new char[]{','})[1],50,-50,tMainReward.Depth+1,25);
			
			// One star sprite is drawn per point of the item's star value, 16 apart starting at x
			// -40.
			for (int i = 0; i < UtilG.ConvertToInt32(task.star); i++) {
				RgSprite tStar=RgCreator.CreateSprite(tMainRewardBox.tf,"internalNGUI/Atlas/Base2/Base2","store_03",-40+i*16,38,tMainRewardBox.Depth+1);
				tStar.SetScale(0.8f);
			}
		}
		/// <summary>
		/// The highlight and confirm button lived in the destroyed container, so their references
		/// are cleared to make OpenList create new ones.
		/// </summary>
		public void CloseList()
		{
			mGemsCont=UtilG.Destory<RgContainer>(mGemsCont);
			tChoose=null;
			tPutOn=null;
		}
		/// <summary>
		/// Places the picked gem in the current slot. An occupied slot first loses its sprites and
		/// returns one count to the matching inventory entry. The new GemItem then draws its icon
		/// and rates the fit, the slot turns to the filled sprite, and one count is taken from the
		/// picked gem.
		/// </summary>
		public void PutGemOn(GameObject _go)
		{
			if(mCurChooseItem==null)
			{
				UWinTool.ShowTextPrompt(UMain.mr,"请先选择宝石");
				return;
			}
			// The list is closed before placing, so the result shows on the main window.
			CloseList();
			if(mSelectGems[mCurSelctBoxID]!=null)
			{
				mSelectGems[mCurSelctBoxID].tIcon=UtilG.Destory<RgSprite>(mSelectGems[mCurSelctBoxID].tIcon);
				mSelectGems[mCurSelctBoxID].tStar=UtilG.Destory<RgSprite>(mSelectGems[mCurSelctBoxID].tStar);
				foreach(KeyValuePair<int,GemItem> a in mGems)
				{
					if(a.Value.mData.id==mSelectGems[mCurSelctBoxID].mData.id)
					{
						a.Value.mNum++;
						break;
					}
				}
			}
			mSelectGems[mCurSelctBoxID]=new GemItem(this,mCurSelctBoxID,mCurChooseItem.mData);
			mGemBgs[mCurSelctBoxID].mUISprite.spriteName="d2";
			mCurChooseItem.mNum--;
			mCurChooseItem=null;
		}
		public override void Dispose()
		{
			base.Dispose();
			mGemBgs.Clear();
			mGems.Clear();
			if(mWinkTasks!=null)
			{
				TalkMgr.inst.StopWinkTask(mWinkTasks);
			}
		}
		/// <summary>
		/// Disposes, closes, starts a random animation on the first built building whose config id
		/// is 200003, then asks UMain to drop this window.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
			Dispose();
			base.CloseWin (_go);
			foreach(KeyValuePair<int,Build> tTempBuild in UMain.mr.newBoard.mDicHadBuild)
			{
				if(tTempBuild.Value.mData.id == 200003)
				{
					tTempBuild.Value.RandomAnAnime();
					break;
				}
			}
			UMain.mr.RemoveWinDoll();
		}
	}
	/// <summary>
	/// As an inventory entry it holds an id, a count and the matching config row; as a placed entry
	/// it holds the config row plus the icon and marker sprites on its slot.
	/// </summary>
	public class GemItem
	{
		public int mIdx;
		public int mId;
		public int mNum;
		public obdelin.CONFIG_ITEM mData;
		public RgSprite tIcon;
		public RgSprite tStar;
		/// <summary>
		/// Finds the config row by linear scan; if no row has this id, mData stays null.
		/// </summary>
		public GemItem(int id,int num)
		{
			mId=id;
			mNum=num;

			foreach(obdelin.CONFIG_ITEM item in TableMgr.inst.ItemArray.items)
			{
				if(item.id==mId)
				{
					mData=item;
					break;
				}
			}
		}
		/// <summary>
		/// Draws the gem icon on slot i and rates the gem against the map. Maps and gems each fall
		/// into four groups of three: the map group is (mCurMap-1)/3 and the gem group is
		/// (id-4001)/3. A gem in the same group scores (id-4001)%3+1, that is 1 to 3; the group two
		/// steps on, modulo four, scores 1; any other group scores 0.
		/// </summary>
		public GemItem(UWinDoll uWinDoll,int i,obdelin.CONFIG_ITEM data)
		{
			mData=data;
			tIcon=RgCreator.CreateSprite(uWinDoll.mGemBgs[i].tf,"externalNGUI/Atlas/Item/Item"+data.iconteam,data.icon,0,7,uWinDoll.mGemBgs[i].Depth+1);
			tIcon.SetScale(0.7f);
			int isTeam=0;//1单个系列；2全部系列，3完美线路
			// Example: map 5 is group 1. Gem 4006 gives 5, which is group 1, so 5%3+1 = 3. Gem
			// 4010 gives 9, group 3, the paired group, so 1. Gem 4001 is in group 0 and scores 0.
			switch((uWinDoll.mCurMap-1)/3)
			{
			case 0:
				if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==0)
				{
					isTeam=(UtilG.ConvertToInt32((object)mData.id)-4001)%3+1;
				}
				else if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==2)
				{
					isTeam=1;
				}
			break;
			case 1:
				if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==1)
				{
					isTeam=(UtilG.ConvertToInt32((object)mData.id)-4001)%3+1;
				}
				else if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==3)
				{
					isTeam=1;
				}
				break;
			case 2:
				if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==2)
				{
					isTeam=(UtilG.ConvertToInt32((object)mData.id)-4001)%3+1;
				}
				else if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==0)
				{
					isTeam=1;
				}
				break;
			case 3:
				if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==3)
				{
					isTeam=(UtilG.ConvertToInt32((object)mData.id)-4001)%3+1;
				}
				else if((UtilG.ConvertToInt32((object)mData.id)-4001)/3==1)
				{
					isTeam=1;
				}
				break;
			default:break;
			}
			// Each nonzero rating sets its own NPC line and expression, while zero sets the
			// mismatch line.
			if(isTeam!=0)
			{
				if(isTeam==1)
				{
					uWinDoll.tTalkTxt.Text="这个地方勉勉强强能动了，能量供应好像不太够，需要大点的宝石。";
					TalkMgr.inst.ClickChangeFeels(uWinDoll.mNpcActor, 10006, uWinDoll.mWinkTasks, ref uWinDoll.mMouth, ref uWinDoll.mEye, 1);
				}
				if(isTeam==2)//气泡，高兴
				{
					uWinDoll.tTalkTxt.Text="这条线路应该可以正常运行了。十分感谢您的协助。";
					TalkMgr.inst.ClickChangeFeels(uWinDoll.mNpcActor, 10006, uWinDoll.mWinkTasks, ref uWinDoll.mMouth, ref uWinDoll.mEye, 2);
				}
				if(isTeam==3)
				{

					uWinDoll.tTalkTxt.Text="这条线路完美的运作起来了，真是太谢谢您了！";
					TalkMgr.inst.ClickChangeFeels(uWinDoll.mNpcActor, 10006, uWinDoll.mWinkTasks, ref uWinDoll.mMouth, ref uWinDoll.mEye, 4);
				}
				// The marker sprite is named "d1_" plus the rating and sits at this slot's
				// position for the current map, fading from transparent to opaque over 0.5
				// seconds.
				tStar=RgCreator.CreateSprite(uWinDoll.tStar.tf,"internalNGUI/Atlas/Base6/Base6","d1_"+isTeam,uWinDoll.mCurMapPoses[i].x,uWinDoll.mCurMapPoses[i].y,uWinDoll.tStar.Depth+1);
				tStar.SetAlpha(0);
				tStar.SetTweenTowardAlpha(1,0.5f,UITweener.Style.Once);
			}
			else
			{
				uWinDoll.tTalkTxt.Text="这个宝石，好像属性不太符合，还有没有其他属性的宝石？";
				TalkMgr.inst.ClickChangeFeels(uWinDoll.mNpcActor, 10006, uWinDoll.mWinkTasks, ref uWinDoll.mMouth, ref uWinDoll.mEye, 3);
			}
		}
	}
}
