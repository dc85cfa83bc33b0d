/*
 * Runs a scripted first-play sequence as a chain of timed steps and click callbacks. The chain is
 * a loading screen, a town scene with walking figures and an NPC talk, a second loading screen, a
 * maze scene whose click starts a preset battle, a talk after the battle, and a closing scene.
 * Each stage builds its own container under this window and destroys the previous stage's
 * container. Coroutines run through TaskManager.inst pace the loading bars and poll
 * mTalkGroup.isFinish to decide when to move on. End closes the window, stores FIRSTPLAY_KEY = 1
 * in PlayerPrefs and calls UMain.mr.uAccount.ClickTap one second later.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class UWinFirstPlay : UWin {
		
		private UMain mRt;
		public RgContainer mWinCont;
		public RgContainer mLoadingCont;

		public RgSprite mLoadingBg;
		public RgSprite mRedBot;
		public RgSprite mLoadStar;

		public RgLabel mProgressTxt;
		public RgLabel mDescTxt;

		/// <summary>
		/// Face and eye overlays of the loading-screen actor. The click handler swaps their sprite
		/// names and skips either one if it is null.
		/// </summary>
		private RgSprite mNpcEye;
		private RgSprite mNpcFace;
		/// <summary>
		/// Index into faceStr and soundStr for the expression now shown. The click handler compares
		/// each new pick against it, so consecutive picks always differ.
		/// </summary>
		int mIndex;


		//第一个场景
		public RgContainer mFirstSceneCont;
		public RgTexture tFirstBg;

		public Effect mBuildEff1;
		public Effect mBuildEff2;
		public Effect mBuildEff3;
		public Effect mBuildEff4;

		public RgContainer mP1Cont;
		public Effect mPersonEff1;
		public RgContainer mP2Cont;
		public Effect mPersonEff2;
		public RgContainer mP3Cont;
		public Effect mPersonEff3;
		public RgContainer mP4Cont;
		public Effect mPersonEff4;

		public Effect mAtkEff;

		//NPC聊天
		public TalkGroup mTalkGroup;

		//第二个场景
		public RgContainer mMazeSceneCont;		
		public RgTexture tMazeBg;
		public RgSprite tLeftBg;
		public RgSprite tBlackBg;
		public RgTexture tBack;

		//第二个场景运镜
		public RgContainer mBackSceneCont;
		public RgTexture tBackBg;

		public UWinFirstPlay ()
		{

		}
	
		/// <summary>
		/// Sets up the window's cover container and calls ShowLoading(0), which starts the whole
		/// chain through Run.
		/// </summary>
		public override void Init (UMain _uMain)
		{
			base.Init (_uMain);
			mRt = _uMain;

			mWinCont = UtilG.Destory (mWinCont);
			mWinCont = RgCreator.CreateContainer (this, "mFirstPlayCont");
			UtilUI.CreateCoverLayer(mWinCont);

			ShowLoading(0);
		}

		/// <summary>
		/// Builds the loading screen and starts the coroutine for the given pass: 0 leads to the
		/// town scene through Run, and 1 leads to the maze through Run2. Any other value builds the
		/// screen without starting a coroutine, so it stays up until CloseLoading is called.
		/// </summary>
		public void ShowLoading(int index)
		{
			// The previous loading container goes to UtilG.Destory before a new one is made, so
			// the second pass does not reuse the first pass's container.
			mLoadingCont = UtilG.Destory ( mLoadingCont );
			mLoadingCont = RgCreator.CreateContainer (this, "mLoadingCont");

			UtilUI.CreateCoverLayer(mLoadingCont);

			Sound.instance.PlaySound("internalNGUI/Loading/bgm_novel_lowtempo");

			mLoadingBg = RgCreator.CreateSprite (mLoadingCont, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress01", 0, 0, mLoadingCont.Depth + 1, UIWidget.Pivot.Center);
			RgTexture t = RgCreator.CreateTexture(mLoadingBg.tf, "internalNGUI/Textures/Login/logo", "logo", 320, 225, mLoadingBg.Depth + 2);
			t.SetScale(0.6f);
			RgSprite m = RgCreator.CreateSprite (mLoadingBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress02", 270, 0, mLoadingBg.Depth +1, UIWidget.Pivot.Center);
			RgLabel m2 = RgCreator.CreateText(m.tf, "抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。", 15, 0, m.Depth+1, 25, UIWidget.Pivot.Center);
			m2.SetColor(0x555555ff);
			m2.SetMaxWidth(440);
			m2.SetSpacling(5, 10);

			RgSprite m1 = RgCreator.CreateSprite (mLoadingBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress06", 0, -255, mLoadingBg.Depth +2, UIWidget.Pivot.Center);

			//进度条以及进度提示
			RgSprite mRedBotBg = RgCreator.CreateSprite (m1.tf, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress03", 0, 0, m1.Depth +1, UIWidget.Pivot.Center);
			mRedBotBg.SetStyle(UIBasicSprite.Type.Sliced);
			mRedBotBg.SetWH(550, 34);

			// Left-pivoted fill placed at x -267 inside the 550-wide track. It starts at zero
			// width, and UpdateProgress widens it.
			mRedBot = RgCreator.CreateSprite (mRedBotBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress04", -267, 0, mRedBotBg.Depth +1, UIWidget.Pivot.Left);
			mRedBot.SetStyle (UIBasicSprite.Type.Sliced);
			mRedBot.SetWH(0, 19);
			mLoadStar = RgCreator.CreateSprite(mRedBotBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress05", -270, 0, mRedBotBg.Depth +2, UIWidget.Pivot.Center);
			// The rotation tween loops, so the marker keeps spinning while the loading screen is
			// up.
			mLoadStar.SetTweenRot(0, 0, -359.9f, 1, UITweener.Style.Loop);


			mProgressTxt = RgCreator.CreateText(mRedBotBg.tf, "0%", 310, 0, mRedBotBg.Depth + 1, 25, UIWidget.Pivot.Center);
			mProgressTxt.SetColor(0xf495b1ff);

			mDescTxt = RgCreator.CreateText(m1.tf, "购买学园装修材料……", 0, -40, m1.Depth + 1, 20, UIWidget.Pivot.Center);
			mDescTxt.SetColor(0x555555ff);

			//随机生成立绘及动皮
			CreatActor();

			if (index == 0) {
			
				TaskManager.inst.RunSimpleTask(Run ());
			}

			if (index == 1) {
			
				TaskManager.inst.RunSimpleTask(Run2 ()); 
			}

		}
		private void CreatActor()
		{
			/////////////////////////动态人物/////////////////////////////
			RgSprite mActorBg = RgCreator.CreateSprite (mLoadingBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", "100028_1_stand", -300, -70, mLoadingBg.Depth + 1, UIWidget.Pivot.Center);
			mActorBg.SetScale(0.7f);

			//人物表情和音效
			string[] soundStr = new string[]{"100018_angry","100018_normal","100018_relax","100018_sad","100018_smile"};
			// Each entry is a comma-separated pair, face sprite then eye sprite. Entries line up
			// by position with soundStr, so one index picks an expression and its matching voice
			// clip.
			string[] faceStr = new string[]{"100028_1_angry,100028_1_angry_eye","100028_1_normal,100028_1_normal_eye","100028_1_relax,100028_1_relax_eye","100028_1_sad,100028_1_sad_eye","100028_1_smile,100028_1_smile_eye"};

			//从[0,5)随机一个数,并保存,用于下次点击时和当前比较,再换新表情和声音
			mIndex = UnityEngine.Random.Range (0, faceStr.Length);
			string str = faceStr[mIndex];
			mNpcFace = RgCreator.CreateSprite (mActorBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", str.Split(',')[0], 35, 345, mActorBg.Depth + 1, UIWidget.Pivot.Center);
			// Placed at the same point as the face but one depth higher, so the eyes draw over it.
			mNpcEye = RgCreator.CreateSprite (mActorBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress", str.Split(',')[1],35, 345, mActorBg.Depth + 2, UIWidget.Pivot.Center);
			Sound.instance.PlaySoundPeiYin ("internalNGUI/Loading/" + soundStr[mIndex]);

			//添加点击事件
			mActorBg.GetEventLis(false, false, true).onClick += (GameObject go) => {
				//生成不同于当前的随机数
				int index = -1;
				// Rerolls until the result differs from mIndex. With five entries this ends
				// quickly, but it needs at least two entries to exit.
				do{
				index = UnityEngine.Random.Range (0, faceStr.Length);
				}while(index == mIndex);
				mIndex = index;

				string faceSrr = faceStr[mIndex];
				if(mNpcEye != null){
					mNpcEye.mUISprite.spriteName = faceSrr.Split(',')[1];
				}
				if(mNpcFace != null){
					mNpcFace.mUISprite.spriteName = faceSrr.Split(',')[0];
				}
				
				Sound.instance.PlaySoundPeiYin ("internalNGUI/Loading/" + soundStr[mIndex]);
				
			};
		}

		/// <summary>
		/// Maps v in [0,1] to fill width, marker position, percent text and a stage caption. For
		/// example, v = 0.5 gives a fill 267.5 wide, marker X = 540*0.5 - 270 = 0, index 50 and the
		/// caption from the index &lt; 60 branch.
		/// </summary>
		public void UpdateProgress(float v)
		{
			mRedBot.SetWH (535 * v, 19);
			mLoadStar.X = 540 * v - 270;
			// Truncated to a whole percent. Each ten-point band gets one caption, and anything 90
			// or above, including values past 100, gets the last one.
			int index = (int)(v * 100);
			if (index < 10)
				mDescTxt.Text = "购买学园装修材料……";
			else if (index < 20) 
				mDescTxt.Text = "包装学园装修材料……";
			else if (index < 30) 
				mDescTxt.Text = "开启传送门……";
			else if (index < 40) 
				mDescTxt.Text = "定位学园地址……";
			else if (index < 50) 
				mDescTxt.Text = "使用传送魔法发送包裹……";
			else if (index < 60) 
				mDescTxt.Text = "正在打开包裹……";
			else if (index < 70) 
				mDescTxt.Text = "正在开始装修……";
			else if (index < 80) 
				mDescTxt.Text = "粉刷墙壁，栽种树木……";
			else if (index < 90)
				mDescTxt.Text = "净化空气中……";
			else
				mDescTxt.Text = "准备开启学园大门……";
			mProgressTxt.Text = index + "%";
		}

		public void CloseLoading()
		{
			mLoadingCont = UtilG.Destory ( mLoadingCont );
		}

		/// <summary>
		/// Steps the bar from 0.0 to 0.9 in tenths, 0.2 seconds apart, so it tops out at 90% before
		/// the screen closes. Then it shows the town and waits one second before starting the talk.
		/// </summary>
		private IEnumerator Run()
		{
			for(int i=0;i<10;i++)
			{
				
				UpdateProgress((float)i/10f);
				yield return new _Wait(0.2f);
			}
			CloseLoading();
			FirstScene();
			yield return new _Wait(1f);
			ShowTalk();
		}

		/// <summary>
		/// Builds the town scene: a background, three bobbing icon bubbles, four building effects
		/// and four walking figures. Each figure sits in its own container, so the container can be
		/// moved and flipped while the effect plays inside it.
		/// </summary>
		public void FirstScene()
		{
			mFirstSceneCont = UtilG.Destory (mFirstSceneCont);
			mFirstSceneCont = RgCreator.CreateContainer (this, "mFirstSceneCont");
			UtilUI.CreateCoverLayer (mFirstSceneCont);

			Sound.instance.PlaySound ("internalSound/bgm_map_ground_01");

			tFirstBg = RgCreator.CreateTexture (mFirstSceneCont, "internalNGUI/Textures/FirstPlay/firstplay_0", "firstplay_0", 0, 0, 1, UIWidget.Pivot.Center, false);

			RgSprite itemBg1 = RgCreator.CreateSprite (tFirstBg.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 10, 270, tFirstBg.Depth + 2);
			itemBg1.SetScale (0.7f);
			RgSprite item1 = RgCreator.CreateSprite(itemBg1.tf, "internalNGUI/Atlas/Base/Base", "new_mail", 0, 5, itemBg1.Depth + 1);
			itemBg1.SetTweenPos (0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);

			RgSprite itemBg2 = RgCreator.CreateSprite (tFirstBg.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 290, 155, tFirstBg.Depth + 2);
			itemBg2.SetScale (0.7f);
			RgSprite item2 = RgCreator.CreateSprite(itemBg2.tf, "internalNGUI/Atlas/Base/Base", "shop", 0, 10, itemBg2.Depth + 1);
			item2.SetScale(0.6f);
			itemBg2.SetTweenPos (0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);

			RgSprite itemBg3 = RgCreator.CreateSprite (tFirstBg.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 165, 200, tFirstBg.Depth + 2);
			itemBg3.SetScale (0.7f);
			RgSprite item3 = RgCreator.CreateSprite(itemBg3.tf, "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase", "silver", 0, 0, itemBg3.Depth + 1);
			itemBg3.SetTweenPos (0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);

			//第一阶段的特效放在这里
			mBuildEff1 = new Effect( Vector3.zero, EffectType.BuildFrame, "sushelou_lv_01", 39, true);
			mBuildEff1.Go.transform.parent = tFirstBg.tf;
			mBuildEff1.sprite.depth = tFirstBg.Depth + 1;
			mBuildEff1.Go.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			mBuildEff1.Go.transform.localPosition = new Vector3(159, 148);

			mBuildEff2 = new Effect( Vector3.zero, EffectType.BuildFrame, "Effect_build_300009", 11, true);
			mBuildEff2.Go.transform.parent = tFirstBg.tf;
			mBuildEff2.sprite.depth = tFirstBg.Depth + 1;
			mBuildEff2.Go.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			mBuildEff2.Go.transform.localPosition = new Vector3(288, 95);

			mBuildEff3 = new Effect( Vector3.zero, EffectType.BuildFrame, "jiaoxuelou_lv1", 49, true);
			mBuildEff3.Go.transform.parent = tFirstBg.tf;
			mBuildEff3.sprite.depth = tFirstBg.Depth + 1;
			mBuildEff3.Go.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			mBuildEff3.Go.transform.localPosition = new Vector3(508, -95);

			mBuildEff4 = new Effect( Vector3.zero, EffectType.BuildFrame, "tushuguan_lv1", 19, true);
			mBuildEff4.Go.transform.parent = tFirstBg.tf;
			mBuildEff4.sprite.depth = tFirstBg.Depth + 1;
			mBuildEff4.Go.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			mBuildEff4.Go.transform.localPosition = new Vector3(227, -254); 

			// The start point (-257, -105) is the same point P1Walk returns to, so each round trip
			// ends where the next one begins.
			mP1Cont = RgCreator.CreateContainer (tFirstBg.tf, "mP1Cont", -257, -105, 1);
			mPersonEff1 = new Effect (Vector3.zero, EffectType.BuildFrame, "hechang_walk", 19, true);
			mPersonEff1.Go.transform.parent = mP1Cont.tf;
			mPersonEff1.sprite.depth = tFirstBg.Depth + 1;
			mPersonEff1.Go.transform.localPosition = new Vector3 (0, 0);
			mP1Cont.SetScale (0.6f);
			P1Walk ();

			mP2Cont = RgCreator.CreateContainer (tFirstBg.tf, "mP2Cont", -21, -184, 1);
			mPersonEff2 = new Effect (Vector3.zero, EffectType.BuildFrame, "lvchang_walk", 19, true);
			mPersonEff2.Go.transform.parent = mP2Cont.tf;
			mPersonEff2.sprite.depth = tFirstBg.Depth + 1;
			mPersonEff2.Go.transform.localPosition = new Vector3 (0, 0);
			mP2Cont.SetScale (0.6f);
			P2Walk ();

			mP3Cont = RgCreator.CreateContainer (tFirstBg.tf, "mP3Cont", 214, 8, 1);
			mPersonEff3 = new Effect (Vector3.zero, EffectType.BuildFrame, "MazeNpc_Walk", 18, true);
			mPersonEff3.Go.transform.parent = mP3Cont.tf;
			mPersonEff3.sprite.depth = tFirstBg.Depth + 1;
			mPersonEff3.Go.transform.localPosition = new Vector3 (0, 0);
			mP3Cont.SetScale (0.6f);
			P3Walk ();

			mP4Cont = RgCreator.CreateContainer (tFirstBg.tf, "mP4Cont", 153, -278, 1);
			mPersonEff4 = new Effect (Vector3.zero, EffectType.BuildFrame, "zhongfennv_walk", 19, true);
			mPersonEff4.Go.transform.parent = mP4Cont.tf;
			mPersonEff4.sprite.depth = tFirstBg.Depth + 1;
			mPersonEff4.Go.transform.localPosition = new Vector3 (0, 0);
			mP4Cont.SetScale (0.6f);
			P4Walk ();
		}

		//人物移动
		public void P1Walk(){
				mP1Cont.RY = 0;
			TweenPosition mwalk = mP1Cont.SetTweenTowardPos (-154, -157, 5);
				EventDelegate.Add(mwalk.onFinished, () =>
			{
					mP1Cont.RY = 180;
					TweenPosition mwalk1 = mP1Cont.SetTweenTowardPos (-257, -105, 5);
					EventDelegate.Add (mwalk1.onFinished, () => {
						P1Walk ();
					}, true);
				}, true);
		}
		/// <summary>
		/// Same back-and-forth loop as P1Walk, between (-21, -184) and (111, -117).
		/// </summary>
		public void P2Walk(){
			mP2Cont.RY = 0;
			TweenPosition mwalk = mP2Cont.SetTweenTowardPos (111, -117, 6);
			EventDelegate.Add(mwalk.onFinished, () =>
				{
					mP2Cont.RY = 180;
					TweenPosition mwalk1 = mP2Cont.SetTweenTowardPos (-21, -184, 6);
					EventDelegate.Add(mwalk1.onFinished, () =>
						{
							P2Walk();
						}, true);
				}, true);
		}
		/// <summary>
		/// Same loop, between (214, 8) and (354, -65).
		/// </summary>
		public void P3Walk(){
			mP3Cont.RY = 0;
			TweenPosition mwalk = mP3Cont.SetTweenTowardPos (354, -65, 7);
			EventDelegate.Add(mwalk.onFinished, () =>
				{
					mP3Cont.RY = 180;
					TweenPosition mwalk1 = mP3Cont.SetTweenTowardPos (214, 8, 7);
					EventDelegate.Add(mwalk1.onFinished, () =>
						{
							P3Walk();
						}, true);
				}, true);
		}
		/// <summary>
		/// Same loop, but it starts with RY = 180 and turns back to 0 on the return leg, the
		/// reverse of the other three.
		/// </summary>
		public void P4Walk(){
			mP4Cont.RY = 180;
			TweenPosition mwalk = mP4Cont.SetTweenTowardPos (46, -221, 8);
			EventDelegate.Add(mwalk.onFinished, () =>
				{
					mP4Cont.RY = 0;
					TweenPosition mwalk1 = mP4Cont.SetTweenTowardPos (153, -278, 8);
					EventDelegate.Add(mwalk1.onFinished, () =>
						{
							P4Walk();
						}, true);
				}, true);
		}

		//聊天
		public void ShowTalk()
		{
			// Talk group 1917 is stored in the shared field before Run1 starts, because Run1 polls
			// that field.
			mTalkGroup = TalkMgr.inst.AddTalkGroups(1917);
			TaskManager.inst.RunSimpleTask(Run1 ());
		}
		/// <summary>
		/// Checks isFinish once per frame. When it turns true, the town scene is removed and the
		/// second loading pass begins.
		/// </summary>
		private IEnumerator Run1()
		{
			while (!mTalkGroup.isFinish) {
				yield return null;	
			}
			ShowClick();
		}
		public void ShowClick()
		{
			mFirstSceneCont = UtilG.Destory (mFirstSceneCont);
			ShowLoading(1);
		}

		/////////////////////////第二段/////////////////////////
		private IEnumerator Run2()
		{
			for(int i=0;i<10;i++)
			{
				UpdateProgress((float)i/10f);
				yield return new _Wait(0.2f);
			}
			CloseLoading();
			ShowMaze ();
			yield return new _Wait(1f);
			ShowMazeTalk();
		}

		/// <summary>
		/// Builds the maze scene with its background and two bobbing icon bubbles. tLeftBg is kept
		/// in a field so Win can remove it; the right bubble is only a local and stays.
		/// </summary>
		public void ShowMaze()
		{
			mMazeSceneCont = UtilG.Destory (mMazeSceneCont);
			mMazeSceneCont = RgCreator.CreateContainer (this, "mMazeSceneCont");

			UtilUI.CreateCoverLayer (mMazeSceneCont);

			Sound.instance.PlaySound ("internalSound/bgm_map_ground_02");

			tMazeBg = RgCreator.CreateTexture (mMazeSceneCont, "internalNGUI/Textures/FirstPlay/firstplay_2", "firstplay_2", 0, 0, 1, UIWidget.Pivot.Center, false);

			tLeftBg = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 140, 120, tMazeBg.Depth + 2, UIWidget.Pivot.Center);
			tLeftBg.SetScale (0.6f);
			RgSprite item1 = RgCreator.CreateSprite (tLeftBg.tf, "internalNGUI/Atlas/Base2/Base2", "Mark", 0, 0, tLeftBg.Depth + 1);

			RgSprite tRightBg = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 280, 50, tMazeBg.Depth + 2, UIWidget.Pivot.Center);
			tRightBg.SetScale (0.6f);
			RgSprite item2 = RgCreator.CreateSprite (tRightBg.tf, "internalNGUI/Atlas/Base2/Base2", "GoldKey", 0, 0, tRightBg.Depth + 1, UIWidget.Pivot.Center);
			tLeftBg.SetTweenPos (0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
			tRightBg.SetTweenPos (0, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
		}

		public void ShowMazeTalk()
		{
			mTalkGroup = TalkMgr.inst.AddTalkGroups(1918);
			TaskManager.inst.RunSimpleTask(Run3(0));
		}
		/// <summary>
		/// Shared wait for the maze talks: idx 0 continues to the maze click after group 1918, and
		/// idx 1 continues to the exit click after group 1948. Any other idx waits and then does
		/// nothing.
		/// </summary>
		private IEnumerator Run3(int idx)
		{
			while (!mTalkGroup.isFinish) {
				yield return null;	
			}
			if (idx == 0)
				ShowMazeClick();
			if (idx == 1)
				ShowBackClick(); 
		}

		public void ShowMazeClick()
		{
			// A nearly transparent 130x160 area (alpha 0.01) marks the spot the player must press;
			// the pointer and glow are drawn on top of it.
			RgSprite tClick = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 140, 30, tMazeBg.Depth + 1, UIWidget.Pivot.Center);
			tClick.SetWH (130, 160);
			tClick.SetAlpha (0.01f);
			RgSprite tFinger = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base2/Base2", "lesson_finger", 140, 30, tClick.Depth + 1, UIWidget.Pivot.TopLeft);
			// The pointer moves back and forth between its start and a point 20 left and 20 up
			// from the hit area's position.
			tFinger.SetTweenTowardPos (tClick.GetPos ().x - 20, tClick.GetPos ().y + 20, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
			Effect tEffect = EffectMgr.inst.AddEffect (Vector3.zero, EffectType.SceneEffect, "Self_light_blend", 0);
			tEffect.Go.transform.parent = tClick.tf;
			tEffect.Go.transform.localPosition = Vector3.zero;

			tClick.GetEventLis (true, false, true).onClick += (GameObject _go) => {  
				List<MagicGirlsForFight> mng_list = new List<MagicGirlsForFight> ();
				
				obdelin.CONFIG_ENTRUST ce = null;
				// Linear scan for entrust config 11131. If none matches, ce stays null and the
				// battle is not built, but the hit area and pointer are still removed below.
				foreach (obdelin.CONFIG_ENTRUST x in TableMgr.inst.EntrustArray.items) {
					if (x.id == 11131){
						ce = x;
						break;
					}
				}
				if (ce != null) {
					FightMonster monster = new FightMonster (12031, ce);
					MagicGirlsForFight mg_for_fight = new MagicGirlsForFight (new RDChoose.Gs () {
						b = 1,	
						i = 100001,
						l = 2,
						t = 100101
					});	
					// Preset stats for the five fighters: mHp values 30 + 20 + 50 + 50 + 50 give
					// the 200 passed to ShowVS.
					mg_for_fight.matk = 60;
					mg_for_fight.mHp = 30;
					mg_for_fight.mSpd = 5; 
					
					mng_list.Add (mg_for_fight);
					
					MagicGirlsForFight mg_for_fight2 = new MagicGirlsForFight (new RDChoose.Gs () {
						b = 1,	
						i = 100006,
						l = 1,
						t = 100601
					});  				
					mg_for_fight2.matk = 80;
					mg_for_fight2.mHp = 20;
					mg_for_fight2.mSpd = 3; 
					
					mng_list.Add (mg_for_fight2);
					
					MagicGirlsForFight mg_for_fight3 = new MagicGirlsForFight (new RDChoose.Gs () {
						b = 1,	
						i = 100018,
						l = 3,
						t = 101802
					});   				
					mg_for_fight3.matk = 90;
					mg_for_fight3.mHp = 50;
					mg_for_fight3.mSpd = 4.5f; 
					
					mng_list.Add (mg_for_fight3);
					
					
					MagicGirlsForFight mg_for_fight4 = new MagicGirlsForFight (new RDChoose.Gs () {
						b = 1,	
						i = 100038,
						l = 2,
						t = 103801
					});  				
					mg_for_fight4.matk = 70;
					mg_for_fight4.mHp = 50;
					mg_for_fight4.mSpd = 4.0f; 
					
					mng_list.Add (mg_for_fight4);
					
					MagicGirlsForFight mg_for_fight5 = new MagicGirlsForFight (new RDChoose.Gs () {
						b = 1,	
						i = 100008,
						l = 6,
						t = 100801
					});    							     							
					mg_for_fight5.matk = 20;
					mg_for_fight5.mHp = 50;
					mg_for_fight5.mSpd = 3; 
					
					mng_list.Add (mg_for_fight5);
					
					// Dimming layer at depth +5 over the maze, sized 300 beyond the screen in each
					// dimension so it covers the edges. The battle texture and then the VS view
					// are stacked above it by depth.
					tBlackBg = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base/Base", "bg_19", 0, 0, tMazeBg.Depth + 5, UIWidget.Pivot.Center);
					tBlackBg.SetStyle (UIBasicSprite.Type.Sliced);
					tBlackBg.SetWH (Cf.screenToAppWidth + 300, Cf.screenToAppHeight + 300);
					tBlackBg.SetColor (0xFF);
					tBlackBg.SetAlpha (0.5f);
					tBack = RgCreator.CreateTexture (tMazeBg.tf, "internalNGUI/Textures/FirstPlay/battle2_mesh", "battle2_mesh", 0, 0, tBlackBg.Depth + 1, UIWidget.Pivot.Center);
					BattleMgr.inst.ShowVS (mMazeSceneCont, mng_list, monster, 200, tBack.Depth + 1); //200: 上面五人 mHp 之和				
				}
				// The hit area and pointer are removed right after the first press, so the handler
				// cannot start a second battle.
				tClick = UtilG.Destory (tClick);
				tFinger = UtilG.Destory (tFinger);
			};
		}

		/// <summary>
		/// Clears the dimming layer, battle texture, left bubble and BattleMgr's window container,
		/// then starts the talk that leads to the exit click. Nothing in this class calls Win; it
		/// resumes the sequence after the battle.
		/// </summary>
		public void Win()
		{
			tBlackBg = UtilG.Destory (tBlackBg);
			tBack = UtilG.Destory (tBack);
			tLeftBg = UtilG.Destory (tLeftBg);
			BattleMgr.inst.mWinCont = UtilG.Destory (BattleMgr.inst.mWinCont);
			ShowWinTalk();
		}

		public void ShowWinTalk()
		{
			// Run3 is given idx 1 here, so finishing group 1948 leads to ShowBackClick rather than
			// another battle prompt.
			mTalkGroup = TalkMgr.inst.AddTalkGroups(1948);
			TaskManager.inst.RunSimpleTask(Run3(1));
		}

		/// <summary>
		/// Same hit area, pointer and glow pattern as ShowMazeClick, placed at (495, 270) and sized
		/// 170x150. Pressing it removes the whole maze scene, with its remaining bubble and effect,
		/// and shows the closing scene.
		/// </summary>
		public void ShowBackClick()
		{
			RgSprite tClick = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base/Base", "bg_white", 495, 270, tMazeBg.Depth + 1, UIWidget.Pivot.Center);
			tClick.SetWH (170, 150);
			tClick.SetAlpha (0.01f);
			RgSprite tFinger = RgCreator.CreateSprite (tMazeBg.tf, "internalNGUI/Atlas/Base2/Base2", "lesson_finger", 495, 270, tClick.Depth + 1, UIWidget.Pivot.TopLeft);
			tFinger.SetTweenTowardPos (tClick.GetPos ().x - 20, tClick.GetPos ().y + 20, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
			Effect tEffect = EffectMgr.inst.AddEffect (Vector3.zero, EffectType.SceneEffect, "Self_light_blend", 0);
			tEffect.Go.transform.parent = tClick.tf;
			tEffect.Go.transform.localPosition = Vector3.zero;

			tClick.GetEventLis (true, false, true).onClick += (GameObject _go) => {		
				mMazeSceneCont = UtilG.Destory (mMazeSceneCont);
				ShowBackScene();
				};
		}

		/// <summary>
		/// Builds the final scene and adds talk group 1919. Unlike the earlier talks, no coroutine
		/// waits on this one, so moving on is left to End.
		/// </summary>
		public void ShowBackScene()
		{

			mBackSceneCont = UtilG.Destory (mBackSceneCont);
			mBackSceneCont = RgCreator.CreateContainer (this, "mBackSceneCont");
			UtilUI.CreateCoverLayer (mBackSceneCont);
			Sound.instance.PlaySound ("internalSound/bgm_novel_middletempo");
			tBackBg = RgCreator.CreateTexture (mBackSceneCont, "internalNGUI/Textures/FirstPlay/firstplay_1", "firstplay_1", 0, 0, 1, UIWidget.Pivot.Center, false);
			mTalkGroup = TalkMgr.inst.AddTalkGroups(1919);
		}

		public void End()
		{
			// Passing null matches CloseWin's default, so End behaves like a close with no source
			// object.
			CloseWin (null);
		}


		public override void Dispose ()
		{
			base.Dispose ();
		}
		
		/// <summary>
		/// Disposes, detaches from UMain.mr, stores FIRSTPLAY_KEY = 1 in PlayerPrefs and schedules
		/// WaitOneSec before the base close. The delayed call runs through TaskManager.inst rather
		/// than this window, so it can still fire after the window has closed.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
			Dispose ();
			UMain.mr.RemoveWinFirstPlay ();
			PlayerPrefs.SetInt ("FIRSTPLAY_KEY", 1);
			TaskManager.inst.RunSimpleTask (WaitOneSec ());
			base.CloseWin (_go);
		}

		/// <summary>
		/// Waits one second on the task runner, then calls ClickTap on UMain.mr.uAccount.
		/// </summary>
		private IEnumerator WaitOneSec()
		{
			yield return new _Wait (1);
			UMain.mr.uAccount.ClickTap ();
		}

	}
}
