/*
 * Builds an adventure window with four layers: a horizontally scrolling strip of map cards from
 * Dt.inst.dAdvField, a detail view for the card in mCurMap, a friend picker and a result panel.
 * Each view rebuilds itself from data already stored in Dt.inst (dAdvMap, dAdvFriend). Requests go
 * out through RgNetwork ("advmap", "advfri", "action"). mPoints is kept index-aligned with
 * Dt.inst.dAdvMap.ts, so most refresh methods walk both lists together. Countdowns and animations
 * run as TaskManager tasks and are stopped by CloseMap, CloseFriends, AddStartBtn or Dispose.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic;

namespace com.rg.VeldeTor
{

 public class UWinAdventurer:UWin
 {
	 /// <summary>
	 /// The UMain passed to Init; used as the target for network sends and for RemoveWinAdven when
	 /// the window closes.
	 /// </summary>
	 private UMain mRt;
	 public RgContainer mWinCont;
	 public RgContainer mMapsCont;
	 public RgContainer mMapsMask;
	 public RgContainer mMapCont;
	 public RgContainer mPointsCont;
	 public RgContainer mBtnCont;
	 public RgContainer mFriendsCont;
	 public RgContainer mFriendsMask;
	 public RgTexture tMap;
	 public RgContainer mResultCont;
	 public UIScrollView mMapsScrollView;
	 public UIScrollView mFriendScrollView;
	
	 /// <summary>
	 /// The card last opened through AdventurerMaps.Open. ShowMap, AddPoints, AddStartBtn and Start
	 /// all dereference it, so it must be set before the map view is built.
	 /// </summary>
	 public AdventurerMaps mCurMap;
	
	 /// <summary>
	 /// Runs Anime only while the start area shows its state-3 view; it is restarted or stopped in
	 /// AddStartBtn, CloseMap and Dispose.
	 /// </summary>
	 public ITask mAnimeTask;
     /// <summary>
     /// Runs Big for the whole life of the window and is stopped only in Dispose.
     /// </summary>
     public ITask mBigTask;

     public RgLabel tName;
     public RgSprite tHdBg;
     public RgSprite tHead;
	
	 public List<AdventurerMaps> mMaps = new List<AdventurerMaps>();
	 public List<AdvenFriends> mFriends = new List<AdvenFriends>();
	 /// <summary>
	 /// Parallel to Dt.inst.dAdvMap.ts: StartRefresh and ShowResult index it by the ts count, so
	 /// both lists must have the same length when those run.
	 /// </summary>
	 private List<AdventurePoints> mPoints = new List<AdventurePoints>();
	
	 public List<RgSprite> mAnimePoints = new List<RgSprite>();
	
	 public TalkGroup mLessonTalk;
	
	 /// <summary>
	 /// First comma field of the chosen friend string, or empty when none is chosen; Start refuses
	 /// to send while it is empty.
	 /// </summary>
	 public string mCurFid;
	 
	 /// <summary>
	 /// Builds the card strip, then continues the lesson sequence through LessonMgr with fixed
	 /// arguments.
	 /// </summary>
	 public override void Init(UMain _uMain)
	 {
		 base.Init(_uMain);
		 mRt = _uMain;
		 AddStatic();
		 LessonMgr.inst.LessonContinue(10, 39);
	 }
	
	 public void AddStatic()
	 {
		 // The old container is destroyed and the field takes Destory's return value, so calling
		 // this again rebuilds the strip instead of stacking a second one.
		 mWinCont = UtilG.Destory(mWinCont);
		 mWinCont = RgCreator.CreateContainer(this, "mAdventurerCont", 0, 0);
		 UtilUI.CreateCoverLayer(mWinCont, 0xff, 0.5f);
		
		 //创建maps放置的svm
		 mMapsCont = RgCreator.CreateContainer(mWinCont, "mMapsCont");
		  
		 // Cards are parented to this mask (see AdventurerMaps), so they are clipped to a 1136 by
		 // 640 area and scroll inside it.
		 mMapsMask = UtilUI.CreateMask(mMapsCont, Vector3.zero, new Vector4(0, 0, 1136, 640), 10, UIDrawCall.Clipping.SoftClip);
		 RgSprite IdText = RgCreator.CreateSprite( mMapsCont,"internalNGUI/Atlas/Text/Text","mxzzj", -270, 250, 1, UIWidget.Pivot.Center);
		
		 RgSprite btnExit = RgCreator.CreateSprite( mMapsCont,"internalNGUI/Atlas/Base2/Base2","binfo_10", 0, -250, 1, UIWidget.Pivot.Center);
		 btnExit.GetEventLis(true, false, true).onClick += CloseWin;

		 RgLabel lbl = RgCreator.CreateText(btnExit.tf, "返回", 0, 0, btnExit.Depth+1, 40, UIWidget.Pivot.Center);
		 lbl.SetOutline(0x1B71ABFF);
		 lbl.SpacingX = 10;
		 //创建maps的选择图
		 mMapsScrollView = mMapsMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal);
		 for (int i = 0; i < Dt.inst.dAdvField.ts.Count; i++)
		 {
			 mMaps.Add(new AdventurerMaps(i, Dt.inst.dAdvField.ts[i], this));
		 }

		 // Center-on-child with strength 5 snaps the nearest card to the middle after a drag ends.
		 UICenterOnChild cenOnChild = mMapsMask.SetCenterOnChild(mMapsCont.tf, 5f);

         // Started last, after every card exists, because Big reads each card's container every
         // frame.
         mBigTask = TaskManager.inst.RunSimpleTask(Big());
	 }
	
	 /// <summary>
	 /// Rebuilds the detail view for mCurMap from Dt.inst.dAdvMap. Its panel depth is one above the
	 /// strip, so it draws over the cards.
	 /// </summary>
	 public void ShowMap()
	 {
		 // Removes the marker a card creates when its f is 1.
		 mCurMap.mBox = UtilG.Destory(mCurMap.mBox);
		 mMapCont = UtilG.Destory(mMapCont);
		 mMapCont = RgCreator.CreateContainer(mWinCont, "mMapCont", 0, 0, 10);
		 UtilUI.CreateCoverLayer(mMapCont, 0xff, 0.5f);
		 mMapCont.SetPanel().depth = mMapsMask.parent.SetPanel().depth+1;
		 tMap = RgCreator.CreateTexture(mMapCont, "externalNGUI/Textures/adven_map", "adven_map", 130, 0, 1, UIWidget.Pivot.Center, false);
		 RgSprite btn = RgCreator.CreateSprite(tMap.tf, "internalNGUI/Atlas/Base3/Base3", "adven_close", 320, 240,tMap.Depth + 1, UIWidget.Pivot.Center);
		 btn.GetEventLis(true, false, true).onClick += delegate { CloseMap(); };
		 RgTexture rank = RgCreator.CreateTexture(mMapCont, "externalNGUI/Textures/adven_lh", "adven_lh", -344, -80, 2, UIWidget.Pivot.Center, false);
		  
		 RgLabel lbl = RgCreator.CreateText(tMap.tf, "点击问号雇佣冒险者", 220, -230, tMap.Depth + 1, 20, UIWidget.Pivot.Center);
		 lbl.SetColor(0x412E34FF);
		 
		 // AddPoints must run before the line loop below, because that loop reads the mBot sprites
		 // it fills into mPoints.
		 AddPoints();
		 
		
		 // Dotted line between each pair of adjacent points: num = dis/40 + 1 and dots are placed
		 // at fraction j/num for j from 2 to num-2, skipping both ends. For a distance of 200, num
		 // is 6, so dots sit at 2/6, 3/6 and 4/6. Pairs closer than 120 units get no dots.
		 for (int i = 0; i < mPoints.Count-1; i++)
		 {
			 RgSprite bot1 = mPoints[i].mBot;
			 RgSprite bot2 = mPoints[i + 1].mBot;
			
			 float dis = Vector3.Distance(bot1.GetPos(), bot2.GetPos());
			 int num = (int)(dis / 40) + 1;
			 Vector3 dir = (bot2.tf.position-bot1.tf.position).normalized;
			 for (int j = 2; j < num - 1; j++)
			 {
				 Vector3 pos = Vector3.Lerp(bot1.GetPos(), bot2.GetPos(), (float)j / (float)num);
				 RgSprite bot = RgCreator.CreateSprite(tMap.tf, "internalNGUI/Atlas/Base3/Base3", "adven_line", pos.x, pos.y, tMap.Depth + 1, UIWidget.Pivot.Center);
				 bot.SetScale(1.5f);
				 // Turns each dot's up axis toward the segment direction, so the dashes line up
				 // with the path.
				 bot.tf.rotation = Quaternion.FromToRotation(bot.tf.up, dir);
			 }

		 }
		
		
		 // ShowResult parents itself to mMapCont, so it can only be called after the container
		 // above is built.
		 if (Dt.inst.dAdvMap.p != 0)            //进入地图过程如果已经有结果，则直接弹结果窗
		 {
			 ShowResult();
		 }
	 }

     /// <summary>
     /// Discards old points, stopping their timers, then builds one AdventurePoints per dAdvMap.ts
     /// entry. Each point uses the i-th field of three lists: fightpoint split on ';' (each "x,y"),
     /// and needtime and tip split on ','. Each list needs at least as many fields as ts has
     /// entries.
     /// </summary>
     public void AddPoints()
     {
         if (mPoints.Count > 0)
         {
             for (int i = 0; i < mPoints.Count; i++)
             {
                 mPoints[i].RemoveSelf();
             }
             mPoints.Clear();
         }
         mPointsCont = UtilG.Destory(mPointsCont);
         mPointsCont = RgCreator.CreateContainer(tMap.tf, "mPointsCont", 0, 0, tMap.Depth + 1);
         //创建点
         string[] fightpoint = mCurMap.mdata.fightpoint.Split(';');
         string[] needtime = mCurMap.mdata.needtime.Split(',');
         string[] icon = Dt.inst.dAdvMap.tip.Split(',');
         bool isFight = false;
         for (int i = 0; i < Dt.inst.dAdvMap.ts.Count; i++)
         {
             mPoints.Add(new AdventurePoints(i, Dt.inst.dAdvMap.ts[i], this, fightpoint[i],needtime[i],icon[i]));
             // A point in state 3 takes its remaining t and starts counting; StartCount also sets
             // mCurMap.f to 3. AddPlayerBg destroys the previous board, so if several points
             // qualify, the last one keeps it.
             if (Dt.inst.dAdvMap.ts[i].f == 3)
             {
                 mPoints[i].t = Dt.inst.dAdvMap.ts[i].t;
                 mPoints[i].StartCount(this);
                 AddPlayerBg(fightpoint[i]);
                 isFight = true;
             }

         }
         // Only the first state-2 point gets the board. When no point is in state 2 or 3, no board
         // is created here.
         if (isFight == false)                 //在地图中无冒险时显示第一个冒险的头像，类似小木偶
         {
             for (int i = 0; i < Dt.inst.dAdvMap.ts.Count; i++)
             {
                 if (Dt.inst.dAdvMap.ts[i].f == 2)
                 {
                     AddPlayerBg(fightpoint[i]);
                     isFight = true;
                     break;
                 }
             }
         }
         // Built after the points, because StartCount above may have changed mCurMap.f, and that
         // decides which start view appears.
         AddStartBtn();
     }

	 public void AddStartBtn()                   //开始冒险按钮
	 {
		 mBtnCont = UtilG.Destory(mBtnCont);
		 mBtnCont = RgCreator.CreateContainer(tMap.tf, "mBtnCont", 0, -210,tMap.Depth + 1);
		 // The dot list is cleared and the old Anime task is stopped before rebuilding, so the
		 // coroutine never touches sprites from the destroyed mBtnCont.
		 mAnimePoints.Clear();
		 if (mAnimeTask != null)
		 {
			 TaskManager.inst.StopTask(mAnimeTask);
			 mAnimeTask = null;
		 }
		 // State 3 shows a label and five dots placed 30 apart from -60 to 60, animated by Anime.
		 // Any other state shows a button that calls Start.
		 if (mCurMap.f == 3)
		 {
			 RgLabel lbl1 = RgCreator.CreateText(mBtnCont, "出击中", 0, 0, 4, 25, UIWidget.Pivot.Center, true);
			
			 for (int i = 0; i < 5; i++)
			 {
				 mAnimePoints.Add(RgCreator.CreateSprite(mBtnCont, "internalNGUI/Atlas/Base5/Base5", "adven_d2", -60+i*30, -30, 4,UIWidget.Pivot.Center));
				
			 }
			 mAnimeTask = TaskManager.inst.RunSimpleTask(Anime());
		 }
		 else
		 {
			 RgSprite btnStart = RgCreator.CreateSprite(mBtnCont, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0, -20, 4, UIWidget.Pivot.Center);
			 RgLabel lbl = RgCreator.CreateText(btnStart.tf, "出击", 0, 0, btnStart.Depth+1, 25, UIWidget.Pivot.Center);
			 btnStart.GetEventLis(true, false, true).onClick += delegate { Start(); };
		 }
	 }

     /// <summary>
     /// Lights the dots one by one at half-second steps, then resets all of them and waits again;
     /// loops until AddStartBtn, CloseMap or Dispose stops it.
     /// </summary>
     public IEnumerator Anime()
     {
         while (true)
         {
             for (int i = 0; i < mAnimePoints.Count; i++)
             {
                 // Each dot lights before a half-second wait, then all reset together with one
                 // more wait, so with five dots a cycle takes 3 seconds.
                 mAnimePoints[i].mUISprite.spriteName = "adven_d1";
                 yield return new _Wait(0.5f);

             }
             for (int i = 0; i < mAnimePoints.Count; i++)
             {
                 mAnimePoints[i].mUISprite.spriteName = "adven_d2";
             }
             yield return new _Wait(0.5f);
         }
     }

	
	 /// <summary>
	 /// monPos is "x,y"; the board sits 180 above that point. Clicking it requests the friend list
	 /// for this map unless mCurMap.f is 3.
	 /// </summary>
	 public void AddPlayerBg(string monPos)          //好友头像背景板
	 {
		 tHdBg = UtilG.Destory(tHdBg);
		 string[] arr = monPos.Split(',');
		 tHdBg = RgCreator.CreateSprite(mPointsCont, "internalNGUI/Atlas/Base5/Base5", "adven_d4", UtilG.ConvertToInt32(arr[0]), UtilG.ConvertToInt32(arr[1])+180, 5, UIWidget.Pivot.Center);
		 tHdBg.GetEventLis(false, false, true).onClick += delegate
		 {
             if (mCurMap.f == 3)
             {
                 return;
             }
			 RgNetwork.SendHttp(mRt, "advfri", "&a=" + mCurMap.mdata.id);
		 };
		 tName = RgCreator.CreateText(tHdBg.tf, string.Empty, 0, 50, tHdBg.Depth + 1, 15, UIWidget.Pivot.Center);

		 RgSprite dot = RgCreator.CreateSprite(tHdBg.tf, "internalNGUI/Atlas/Base5/Base5", "adven_jt", 0, -90, tHdBg.Depth + 1, UIWidget.Pivot.Center);
		 // Bobs the board in place with a 0.5 s ping-pong position tween.
		 tHdBg.SetTweenPos(0, -5, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseIn);

        // Fills the board with the friend string already stored in dAdvMap.fri, which may be
        // empty.
        ShowCurFriend(Dt.inst.dAdvMap.fri);
	 }

     /// <summary>
     /// msg is comma-separated: id, head sprite name, display name, so it needs at least three
     /// fields. With an empty msg, a placeholder sprite is chosen by mCurMap.f, and both the id and
     /// the name are cleared. tHdBg and tName must already exist, so AddPlayerBg has to run first.
     /// </summary>
     public void ShowCurFriend(string msg)
     {
         tHead = UtilG.Destory(tHead);

         if (!string.IsNullOrEmpty(msg))
         {
             mCurFid = msg.Split(',')[0];
             tName.Text = msg.Split(',')[2];
             tHead = RgCreator.CreateSprite(tHdBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", msg.Split(',')[1], 0, -15, tHdBg.Depth + 1, UIWidget.Pivot.Center);
             tHead.SetScale(0.8f);
         }
         else
         {
             if (mCurMap.f == 2)
             {
                tHead = RgCreator.CreateSprite(tHdBg.tf, "internalNGUI/Atlas/Base5/Base5", "adven_sb2", 0, -15, tHdBg.Depth + 1, UIWidget.Pivot.Center);
             }else
             {
                tHead = RgCreator.CreateSprite(tHdBg.tf, "internalNGUI/Atlas/Base5/Base5", "adven_wh", 0, -15, tHdBg.Depth + 1, UIWidget.Pivot.Center);
             }

             mCurFid = string.Empty;
             tName.Text = string.Empty;
         }
     }

	 /// <summary>
	 /// Sends the "action" request with key c23, the map id and the chosen friend id; with no
	 /// friend chosen, it shows a prompt instead.
	 /// </summary>
	 public void Start()
     {
         if (string.IsNullOrEmpty(mCurFid))
         {
             UWinTool.ShowTextPrompt(UMain.mr, "请先选择冒险的好友",10, 0.0f);
         }else
         {
                 RgNetwork.SendHttp(mRt, "action", "&key=c23" + "&a=" + mCurMap.mdata.id + "&fid=" + mCurFid);
         }
	 }
	
	 public void StartRefresh()                                  //开始冒险后刷新整个地图信息
	 {
         UMain.mr.newBoard.CantInputForUI();
		 // Reapplies each point's state from the refreshed data: state 3 starts a countdown, state
		 // 4 turns the point gray, and any other state restores its color.
		 for (int i = 0; i < Dt.inst.dAdvMap.ts.Count; i++)
		 {
			 if (Dt.inst.dAdvMap.ts[i].f == 3)
			 {
				 mPoints[i].t = Dt.inst.dAdvMap.ts[i].t;
				 mPoints[i].StartCount(this);
				
			 }
             if (Dt.inst.dAdvMap.ts[i].f == 4)
             {
                 mPoints[i].mBot.SetGray();
             }
             else
             {
                 mPoints[i].mBot.SetGrayBack();
             }
		 }
		 
		 // The talk group appears only while the flag is set, and the flag is cleared at once, so
		 // it shows a single time. CheckTalk then waits for it to finish.
		 if (Dt.inst.dShowAdvenTalk == true)
		 {
			
			 mLessonTalk = TalkMgr.inst.AddTalkGroups(1822);
			 TaskManager.inst.RunSimpleTask(CheckTalk());
			 Dt.inst.dShowAdvenTalk = false;
		 }
		 
		 AddStartBtn();
	 }

	 /// <summary>
	 /// Polls once per frame until the talk group reports finished, then calls CantInputForUI.
	 /// </summary>
	 private IEnumerator CheckTalk()
	 {
		 while (!mLessonTalk.isFinish)
		 {
			 yield return null;
		 }
		 UMain.mr.newBoard.CantInputForUI();
	 }
	
	 /// <summary>
	 /// RemoveSelf stops each point's countdown before its sprite goes. Destroying mMapCont also
	 /// removes the board, the start area and any result panel built under it.
	 /// </summary>
	 public void CloseMap()
	 {
		 for (int i = 0; i < mPoints.Count; i++)
		 {
			 mPoints[i].RemoveSelf();
		 }
		 mPoints.Clear();
		 if (mAnimeTask != null)
		 {
			 TaskManager.inst.StopTask(mAnimeTask);
			 mAnimeTask = null;
		 }
		 mAnimePoints.Clear();
		 mMapCont = UtilG.Destory(mMapCont);
         UMain.mr.newBoard.CantInputForUI();
	 }
	
	 /// <summary>
	 /// Result panel stacked one depth above the map. p of 1 lists reward items; p of 2 shows a
	 /// retry button. Afterwards every point is recolored, every countdown is stopped, the friend
	 /// choice is cleared and the start area is rebuilt. mCurMap.f is set to p so that AddStartBtn
	 /// no longer shows the state-3 view.
	 /// </summary>
	 public void ShowResult()
	 {
		 mResultCont = UtilG.Destory(mResultCont);
		 mResultCont = RgCreator.CreateContainer(mMapCont, "ResultCont");
		 mResultCont.SetPanel().depth = mMapCont.SetPanel().depth + 1;
		 RgSprite cover = UtilUI.CreateCoverLayer(mResultCont, 0xff, 0.5f);
		 UtilUI.WinScaleEffect2(null, mResultCont, null);
		 RgTexture bg = RgCreator.CreateTexture(mResultCont, "externalNGUI/Textures/adven_resultbg", "adven_resultbg", 0, 0, 1, UIWidget.Pivot.Center, false);
		 if (Dt.inst.dAdvMap.p == 1)                //成功，弹出奖励道具及结果
		 {
			 mCurMap.f = 1;
			 RgSprite resultW = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Text/Text", "adven_shengli", 0, 180, bg.Depth + 1, UIWidget.Pivot.Center);
			
			 string item = Dt.inst.dAdvMap.item;
			 string[] itemres = item.Split(';');
			 // item is "id,num;id,num"; each entry needs a comma. Slots are 210 apart and centered
			 // at x = -(n-1)*105 + i*210, so three items sit at -210, 0 and 210.
			 for (int i = 0; i < itemres.Length; i++)
			 {
				 string itemid = itemres[i].Split(',')[0];
				 string itemnum = itemres[i].Split(',')[1];
			
				 RgSprite affixBg = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base3/Base3", "adven_itembg", (itemres.Length-1)*-105 + i * 210, -10, bg.Depth + 1, UIWidget.Pivot.Center);
				 // Linear scan of the item table; every entry whose id matches adds an icon, a
				 // name and stars to the slot.
				 foreach (obdelin.CONFIG_ITEM data in TableMgr.inst.ItemArray.items)
				 {
					 if (data.id.ToString() == itemid)
					 {
						
						 RgSprite affix = RgCreator.CreateSprite(affixBg.tf, "externalNGUI/Atlas/Item/Item" + data.iconteam, data.icon, 0, -20, affixBg.Depth + 1, UIWidget.Pivot.Center);
                         RgLabel name = RgCreator.CreateText(affixBg.tf, MultiLanguage.inst.Format(data.name), 0, 70, affixBg.Depth + 1, 25, UIWidget.Pivot.Center);
						 name.SetColor(0x085C9CFF);
						 // Stars are 40 apart and centered: a star count of 3 gives x positions
						 // -40, 0 and 40.
						 for (int j = 0; j < UtilG.ConvertToInt32(data.star); j++)
						 {
							 RgSprite star = RgCreator.CreateSprite(affixBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", (UtilG.ConvertToInt32(data.star) - 1) * -20 + j * 40, -90, affixBg.Depth + 2, UIWidget.Pivot.Center);
						 }
					 }
				 }
			
			
			 }
            // In the p-1 case, clicking the cover closes the panel; in the p-2 case, the challenge
            // button does.
            cover.GetEventLis(false, false, true).onClick += delegate
            {
                mResultCont = UtilG.Destory(mResultCont);
                UMain.mr.newBoard.CantInputForUI();
            };
		 }
		
		 if (Dt.inst.dAdvMap.p == 2)
		 {
			 mCurMap.f = 2;
			 RgSprite resultL = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Text/Text", "battle_baibei", 0, 160, bg.Depth + 1, UIWidget.Pivot.Center);
		
			 RgSprite npc = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base3/Base3", "adven_npc", -310, 0,bg.Depth + 1, UIWidget.Pivot.Center);
			 RgLabel tip = RgCreator.CreateText(bg.tf, "雇佣更强力的好友再次尝试吧！", 30, 20, bg.Depth + 1, 27, UIWidget.Pivot.Center);
			 tip.SetOutline(0x085C9CFF);

			 RgSprite btn = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base2/Base2", "ready_btn", 0, -100, bg.Depth + 1, UIWidget.Pivot.Center);
			 RgLabel lbl = RgCreator.CreateText(btn.tf, "挑战", 0, 0, btn.Depth + 1, 40, UIWidget.Pivot.Center);
			 lbl.SetOutline(0xAC4451FF);
			 lbl.SpacingX = 10;
			 btn.GetEventLis(true, false, true).onClick += delegate
			 {
				 mResultCont = UtilG.Destory(mResultCont);
                 UMain.mr.newBoard.CantInputForUI();
			 };
		 }
		 for (int i = 0; i < Dt.inst.dAdvMap.ts.Count; i++)
		 {
			 if (Dt.inst.dAdvMap.ts[i].f == 4)
			 {
				 mPoints[i].mBot.SetGray();
			 }
             else
             {
                 mPoints[i].mBot.SetGrayBack();
             }
		 }
		
		 string[] needtime = mCurMap.mdata.needtime.Split(',');
		 // Every countdown stops. State 1 blanks the time; states 2 and 4 show the full needtime
		 // for that point again.
		 for (int i = 0; i < Dt.inst.dAdvMap.ts.Count; i++)
		 {
			 mPoints[i].StopCount();
			 if (Dt.inst.dAdvMap.ts[i].f == 1)                                //成功情况
			 {
				 mPoints[i].mTimeTxt.Text = string.Empty;
			 }
             if (Dt.inst.dAdvMap.ts[i].f == 2 || Dt.inst.dAdvMap.ts[i].f == 4)
			 {
				 mPoints[i].mTimeTxt.Text = UtilUI.TimeShow(UtilG.ConvertToInt32(needtime[i]));
			 }
		 }
         // Clears the chosen friend, so a new one must be picked before Start will send again.
         ShowCurFriend(string.Empty);
		 AddStartBtn();
		 
	 }
	
	 public void ShowFriends()                      //显示选择冒险的好友界面
	 {
		 mFriendsCont = UtilG.Destory(mFriendsCont);
		 mFriendsCont = RgCreator.CreateContainer(mWinCont, "mFriendCont", 0, 0, 20);
		 // Stacked one depth above the map panel, so mMapCont must exist when the picker opens.
		 mFriendsCont.SetPanel().depth = mMapCont.SetPanel().depth+1;
		 UtilUI.CreateCoverLayer(mFriendsCont, 0xff, 0.5f);
		 RgTexture bg = RgCreator.CreateTexture(mFriendsCont, "externalNGUI/Textures/adven_friendbg", "adven_friendbg", 0, 0, 1, UIWidget.Pivot.Center, false);
		 RgSprite closeBtn = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 482, 125, bg.Depth + 1, UIWidget.Pivot.Center);
		 closeBtn.GetEventLis(true, false, true).onClick += delegate { CloseFriends(); };                //关闭按钮
		
		 RgTexture friBg = RgCreator.CreateTexture(bg.tf, "externalNGUI/Textures/adven_fbg", "adven_fbg",-30, -12, bg.Depth + 1, UIWidget.Pivot.Center, false);
		
		 mFriendsMask = UtilUI.CreateMask(mFriendsCont, new Vector3(-30, -12), new Vector4(0, 0, 925, 215), mFriendsCont.SetPanel().depth + 1, UIDrawCall.Clipping.SoftClip);
		 mFriendScrollView = mFriendsMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal);


         
         // Sorts the shared Dt.inst.dAdvFriend.ts in place, by a in descending order, by negating
         // CompareTo. Card i is then placed at x = -375 + i*165.
         Dt.inst.dAdvFriend.ts.Sort(delegate(RDAdvFriend.Ts m1, RDAdvFriend.Ts m2)
         {
             int a= -m1.a.CompareTo(m2.a);
             return a;
         });
		 for (int i = 0; i < Dt.inst.dAdvFriend.ts.Count; i++)
		 {
			 mFriends.Add(new AdvenFriends(i, Dt.inst.dAdvFriend.ts[i], this));
		 }
	 }
	
	 public void CloseFriends()                  //关闭选择冒险好友界面
	 {
		 // Each card's cooldown task is stopped before the container holding its label is
		 // destroyed.
		 for (int i = 0; i < mFriends.Count; i++)
		 {
			
			 if (mFriends[i].mTimeTask != null)
			 {
				 TaskManager.inst.StopTask(mFriends[i].mTimeTask);
				 mFriends[i].mTimeTask = null;
			 }
		 }
		 mFriendsCont = UtilG.Destory(mFriendsCont);
         UMain.mr.newBoard.CantInputForUI();
	 }

     /// <summary>
     /// Each frame, a card whose world x lies strictly between -1 and 1 gets scale 1.2 - |x|*0.4;
     /// all other cards get 0.8. A card at x 0.5 gets 1.0, and the formula meets 0.8 at the edges,
     /// so the scale never jumps.
     /// </summary>
     private IEnumerator Big()
     {
         while (true)
         {
             foreach (AdventurerMaps map in mMaps)
             {
                 if (map.mCont.tf.position.x > -1f)
                 {
                     if (map.mCont.tf.position.x < 1f)
                     {
                         float scale = 1.2f - Mathf.Abs(map.mCont.tf.position.x) * 0.4f;
                         map.mCont.tf.localScale = new Vector3(scale, scale, scale);
                         continue;
                     }
                 }
                 map.mCont.tf.localScale = new Vector3(0.8f, 0.8f, 0.8f);
             }
             yield return null;
         }
     }

     /// <summary>
     /// Stops the two window-level tasks; point countdowns and friend timers are stopped by
     /// CloseMap and CloseFriends.
     /// </summary>
     public override void Dispose()
     {
         base.Dispose();
         if (mBigTask != null)
         {
             TaskManager.inst.StopTask(mBigTask);
             mBigTask = null;
         }

         if (mAnimeTask != null)
         {
             TaskManager.inst.StopTask(mAnimeTask);
             mAnimeTask = null;
         }
     }

     /// <summary>
     /// Tasks are stopped first, then the base window closes, then the owner drops its reference.
     /// </summary>
     public override void CloseWin(GameObject _go = null)
     {
         Dispose();
         base.CloseWin(_go);
         mRt.RemoveWinAdven();
     }
	
 }

 /// <summary>
 /// One card in the strip. id, c and f are copied from the network entry, and mdata is looked up in
 /// the adventure table by id.
 /// </summary>
 public class AdventurerMaps
 {
	 public int mid;
	 public int id;
	 public int c;
	 public int f;
	 public obdelin.CONFIG_ADVENTURE mdata;
	 public RgContainer mCont; 
	 public RgSprite mBg;
     public RgSprite mBox;
	 public AdventurerMaps(int i, RDAdvField.Ts mNetData, UWinAdventurer uWinAdven)
	 {
		 mid = i;
		 id = mNetData.i;
		 c = mNetData.c;
		 f = mNetData.f;
		 GetAdvenDataByID();
		 // Cards are placed 300 apart under the mask. The first card starts at scale 1.2 and the
		 // others at 0.8, matching what Big applies.
		 mCont = RgCreator.CreateContainer(uWinAdven.mMapsMask, "mCont", i * 300, 0);
		
		 if (i == 0)
         {
             mCont.SetScale(1.2f);
         }else
         {
             mCont.SetScale(0.8f);
         }
		 
		 mBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/GrayBase/GrayBase", "adven_"+(i+1), 0, 0, 1, UIWidget.Pivot.Center);
		 // With c of 2, the card is grayed and gets no name or click handler, so it cannot be
		 // opened. Any other card reads mdata.name, which needs the table lookup to have found the
		 // id.
		 if (c == 2)
		 {
			 mBg.SetGray();

		 }else
         {
             RgLabel lbl = RgCreator.CreateText(mCont, mdata.name, 0, 125, 2, 25, UIWidget.Pivot.Center,true);
             lbl.SetColor(0x1EFDFFFF);
             lbl.SetOutline(0x085C9CFF, 2f, 2f);
             mCont.GetEventLis(false, false, true).onClick += delegate { Open(); };
         }
		 
		 mCont.SetDrag(uWinAdven.mMapsScrollView);
         if (f == 1)
         {
             mBox = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card04", 0, 0, mBg.Depth + 1, UIWidget.Pivot.Center);
             mBox.SetScale(0.5f);
         }
		
	 }
	
	 /// <summary>
	 /// Marks this card as current, then requests its map data with the card id.
	 /// </summary>
	 public void Open()
	 {
       
			 UMain.mr.uWinAdven.mCurMap = this;
			 RgNetwork.SendHttp(UMain.mr, "advmap", "&a=" + UMain.mr.uWinAdven.mCurMap.id);
		
	 }
	
	 /// <summary>
	 /// Takes the first table entry with a matching id; if none matches, mdata keeps its previous
	 /// value.
	 /// </summary>
	 public void GetAdvenDataByID()
	 {
		 foreach (obdelin.CONFIG_ADVENTURE data in TableMgr.inst.AdventureArray.items)
		 {
			 if (data.id == id)
			 {
				 mdata = data;
				 break;
			 }
		 }
	 }
 }

 /// <summary>
 /// One point on the map view, built from an RDAdvMap entry plus its position, full time and icon
 /// strings.
 /// </summary>
 public class AdventurePoints
 {
	 public int mid;
	 public int id;
	 public int f;
	 public int t;
	 public int mTimedata;
	 public RgSprite mBot;
	 public RgLabel mTimeTxt;
	 public ITask mTime;
	 public AdventurePoints(int i, RDAdvMap.Ts mNetData, UWinAdventurer uWinAdven, string fightpoint, string time, string icon)
	 {
		 mid = i;
		 id = mNetData.i;
		 f = mNetData.f;
		 t = mNetData.t;
		 mTimedata = UtilG.ConvertToInt32(time);
		 string[] arr = fightpoint.Split(',');
		 mBot = RgCreator.CreateSprite(uWinAdven.tMap.tf, "internalNGUI/Atlas/GrayBase/GrayBase", "adven_bot", UtilG.ConvertToInt32(arr[0]), UtilG.ConvertToInt32(arr[1]), uWinAdven.tMap.Depth + 1, UIWidget.Pivot.Center);
		 //增加问号标记
		 if (f != 1)
		 {
			 RgSprite ques = RgCreator.CreateSprite(mBot.tf, "internalNGUI/Atlas/Base3/Base3", icon, 0, 40, mBot.Depth + 1, UIWidget.Pivot.Center);
		 }
		 // Point i gets i+1 markers 40 apart, starting at -3 - 20i; for i = 2 they sit at -43, -3
		 // and 37.
		 for (int j = 0; j < i+1; j++)
		 {
			 RgSprite num = RgCreator.CreateSprite(mBot.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", -3+ i * -20 + 40 * j, -35, mBot.Depth + 2, UIWidget.Pivot.Center);
		 }
		 mTimeTxt = RgCreator.CreateText(mBot.tf, UtilUI.TimeShow(UtilG.ConvertToInt32(time)), 0, -65, mBot.Depth + 2, 20, UIWidget.Pivot.Center);
		 mTimeTxt.SetColor(Color.black); 
		 if (f == 1)                      //冒险成功不显示时间
		 {
			 mTimeTxt.Text = string.Empty;
		 }
         if (f == 4)
         {
             mBot.SetGray();
         }
	 }
	
	 /// <summary>
	 /// Decrements t and then shows it, once per second. Starting from 3, it shows 2, 1 and 0, then
	 /// sends "advmap" for the current map with an extra argument 1 and blanks the text. A t of 0
	 /// or less sends immediately.
	 /// </summary>
	 public IEnumerator TimeCount()
	 {
		 while (t > 0)
		 {
			 t--;
			 mTimeTxt.Text = UtilUI.TimeShow(t);
			 yield return new _Wait(1.0f);
		 }
		 //请求双端
		 RgNetwork.SendHttp(UMain.mr, "advmap", "&a=" + UMain.mr.uWinAdven.mCurMap.id,1);
		 mTimeTxt.Text = string.Empty;
		
	 }
	
	 /// <summary>
	 /// Also sets mCurMap.f to 3, which makes the next AddStartBtn call show the state-3 view.
	 /// </summary>
	 public void StartCount(UWinAdventurer uWinAdven)
	 {
		 mTime = TaskManager.inst.RunSimpleTask(TimeCount());
		 uWinAdven.mCurMap.f = 3;
	 }
	
	 public void StopCount()
	 {
		 if (mTime != null)
		 {
			 TaskManager.inst.StopTask(mTime);
			 mTime = null;
		 }
	 }
	
	 /// <summary>
	 /// Stops the countdown before the sprite is destroyed, so TimeCount never writes to a
	 /// destroyed label.
	 /// </summary>
	 public void RemoveSelf()
	 {
		 StopCount();
		 mBot = UtilG.Destory(mBot);
	 }
	
 }

 /// <summary>
 /// One card in the friend picker. mNetData.f is "id,img,name" and must have at least three comma
 /// fields.
 /// </summary>
 public class AdvenFriends
 {
	 public int mid;
	 public string fid;
	 public string img;
	 public string name;
	 public int a;
	 public int p;
	 public int t;
	 public RDAdvFriend.Ts mNetData;
	 public RgContainer mCont;
	public RgLabel tTime;
	 public ITask mTimeTask;
	 public AdvenFriends(int i, RDAdvFriend.Ts mNetdata, UWinAdventurer uWinAdven)
	 {
		 mid = i;
		 mNetData = mNetdata;
		 a = mNetdata.a;
		 p = mNetdata.p;
		 t = mNetdata.t;
		 fid = mNetdata.f.Split(',')[0];
		 img= mNetdata.f.Split(',')[1];
		 name = mNetdata.f.Split(',')[2];

		 mCont = RgCreator.CreateContainer(uWinAdven.mFriendsMask, "mCont", -375 + i * 165, 0);
		
		
		 RgTexture friBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/adven_bg", "adven_bg", 0, 0, 1, UIWidget.Pivot.Center, false);
		
		 RgLabel nameTxt = RgCreator.CreateText(friBg.tf, name, 0, 92, friBg.Depth + 1, 19, UIWidget.Pivot.Center);
		 nameTxt.SetColor(0x472A00FF);
		 RgSprite head = RgCreator.CreateSprite(friBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", img, 0, 30, friBg.Depth + 1, UIWidget.Pivot.Center);
		 head.SetScale(0.9f);
		 RgLabel pasTxt = RgCreator.CreateText(friBg.tf, "成功率:", -35, -36, friBg.Depth + 1, 19, UIWidget.Pivot.Center);
		 pasTxt.SetColor(0x74563AFF);
		 RgLabel pas = RgCreator.CreateText(friBg.tf, a + "%", 33, -37, friBg.Depth + 1, 19, UIWidget.Pivot.Center);
		 pas.SetColor(0x74563AFF);
		 RgLabel moTxt  = RgCreator.CreateText(friBg.tf, " 雇佣:", -48, -66, friBg.Depth + 1, 19, UIWidget.Pivot.Center);
		 moTxt.SetColor(0x74563AFF);
		 RgLabel mon = RgCreator.CreateText(friBg.tf, p.ToString(), 10, -67, friBg.Depth + 1, 19, UIWidget.Pivot.Center);
		 mon.SetColor(0x74563AFF);
		 RgSprite cash = RgCreator.CreateSprite(friBg.tf, "externalNGUI/Atlas/Item/Item", "silver", 58, -65, friBg.Depth + 1, UIWidget.Pivot.Center);
		 cash.SetScale(0.6f); 
		 
		 tTime = RgCreator.CreateText(friBg.tf, string.Empty, 0, -92, friBg.Depth + 1, 19, UIWidget.Pivot.Center);
		 tTime.SetColor(0x74563AFF);
		 // The cooldown countdown runs only while t is positive. Choose reads the same t, so the
		 // card becomes selectable once it reaches 0.
		 if (t > 0)
		 {
			 mTimeTask = TaskManager.inst.RunSimpleTask(TimeCount());
		 }

         mCont.SetDrag(uWinAdven.mFriendScrollView);
		 mCont.GetEventLis(false, false, true).onClick += delegate { Choose(); };
		
	 }
	
	 /// <summary>
	 /// Refuses while the cooldown is running or while Dt.inst.dCub.s is below the price p.
	 /// Otherwise it puts this friend on the board and then closes the picker.
	 /// </summary>
	 public void Choose()
	 {
		 if (t > 0)
		 {
			 UWinTool.ShowTextPrompt(UMain.mr, "冷却时间未到",10, 0.0f);
			 return;
		 }
		 if (Dt.inst.dCub.s < p)
		 {
			 UWinTool.ShowTextPrompt(UMain.mr, "金钱不足",10, 0.0f);
			 return;
		 }
		 UMain.mr.uWinAdven.ShowCurFriend(mNetData.f);	
		 UMain.mr.uWinAdven.CloseFriends();
		
	 }
	
	 /// <summary>
	 /// Same countdown pattern as the point timer, but it ends by blanking the label without
	 /// sending anything.
	 /// </summary>
	 private IEnumerator TimeCount()
	 {
		 while (t > 0)
		 {
			 t--;
			 tTime.Text = UtilUI.TimeShow(t);
			 yield return new _Wait(1.0f);
		 }
		 tTime.Text = string.Empty;
	 }
 }
 
 
 
}
