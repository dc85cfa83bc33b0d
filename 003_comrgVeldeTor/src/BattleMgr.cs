/*
 * Runs one battle between a party of fighters and a single enemy fighter, from the VS splash
 * through per-frame ticking to the result. ShowVS plays a chain of tweens whose last step calls
 * StartBattle. StartBattle builds the battle window, creates Fighter objects, subscribes OnDamage
 * and OnBuffEnd to battle events and sets mIsStartBattle. While that flag is set, Tick advances
 * every fighter, fires actions through DoAction, ticks buffs and charges the shared energy gauge.
 * OnDamage applies HP changes and calls BattleEnd once either side reaches zero; BattleEnd fades
 * the loser, and End then disposes fighters, buffs and subscriptions and reports the result. All
 * state lives on one lazily created shared instance, so StartBattle must run before anything reads
 * mFighters[0] or mEnemy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	//控制战斗流程的类
	public class BattleMgr
	{
		/// <summary>
		/// Release threshold for the enemy in DoAction, and the point past which any fighter's
		/// mTime is reset to 0 and re-armed.
		/// </summary>
		public const float TIME_LINE_MAX = 10; //最大时间线计数
		
		/// <summary>
		/// The whole party shares this one HP pool: StartBattle sets it from allHp, enemy hits in
		/// OnDamage lower it, heals raise it up to mMaxFightersHp, and defeat clamps it to 0.
		/// </summary>
		public int mFightersHp; //队伍的综合血量
		/// <summary>
		/// Copied from allHp at start; used as the divisor for the HP bar fill and for the half-HP
		/// face test.
		/// </summary>
		public int mMaxFightersHp;   
		
		/// <summary>
		/// Party gauge that gains 10 for each normal action by a My fighter in DoAction; Tick
		/// clamps it at mMaxFighterEnegy, so ten actions take it from 0 to 100, and ClickEnegySkill
		/// empties it.
		/// </summary>
		public int mFighterEnegy; //守护魔物的奥义能量
		/// <summary>
		/// StartBattle sets this back to 100, so SetFeverMax's fixed 100 equals a full gauge.
		/// </summary>
		public int mMaxFighterEnegy = 100;
		
		/// <summary>
		/// Index 0 is the leader: the enemy targets it, heals land on it and its data drives the
		/// portrait. StartBattle appends without clearing, so it relies on End having cleared the
		/// list after the previous battle.
		/// </summary>
		public List<Fighter> mFighters = new List<Fighter>();
		/// <summary>
		/// Gate for Tick, OnDamage, AddPlayerEffect and the resumed skill in EnegySkillDelay; set
		/// at the end of StartBattle's setup and cleared first thing in BattleEnd.
		/// </summary>
		public bool mIsStartBattle = false; //是否开始战斗阶段
		
		/// <summary>
		/// End reads this on victory to choose between the request keys for Battle and those for
		/// the other forms.
		/// </summary>
		public BattleForm mBattleForm;
		public Fighter mEnemy; //敌人
		
		/// <summary>
		/// Added to the negated damage the party takes, with the sum capped at 0, so it absorbs
		/// part of each hit without being used up.
		/// </summary>
		public int mShieldValue; //盾上的护盾数值
		/// <summary>
		/// Added once to the next heal the party gets, then reset to 0 while its Dedication buff is
		/// removed.
		/// </summary>
		public int mDedicationValue; //胡桃身上的奉献的护盾
		/// <summary>
		/// Subtracted once from the HP change of the next hit on the enemy, which makes that hit
		/// larger, then reset while its Fighting buff is removed.
		/// </summary>
		public int mFightingValue; //优斗陌身上的争斗值
		int mInspireBuffValue; //格雷身上的鼓舞buff数值
		
		
		/// <summary>
		/// Party-side buffs: AddBuff replaces an entry with the same ID, TickMyBuff ticks them,
		/// OnBuffEnd and RemoveSpecialBuff remove them, and End disposes them.
		/// </summary>
		private List<Buff> mFighterBuffs = new List<Buff>(); //魔法少女身上的buff列表
	    FightItem mReviveItem; //由主角身上的复活buff而产生的复活

		public float mEnegyDelayTime = -1f;

        #region  所有的显示相关的变量	
		
		/// <summary>
		/// Created in StartBattle and released in End; while active, the "Battle:OnDamage" event
		/// runs OnDamage.
		/// </summary>
		private ISubscriber mOnDamageSub;
		/// <summary>
		/// Likewise routes "Battle:OnBuffEnd" to OnBuffEnd.
		/// </summary>
		private ISubscriber mOnBuffEndSub;
		
		/// <summary>
		/// StartBattle sets this before InitBattleWin, which creates mWinCont as its child.
		/// </summary>
		private RgContainer mParent;
		/// <summary>
		/// Root of the battle window; the HP bars, gauges, portrait, damage numbers and cut-ins are
		/// all created under it.
		/// </summary>
		public RgContainer mWinCont;
		
		/// <summary>
		/// Ground texture that holds the five party slot backgrounds and the mFightValue label.
		/// </summary>
		public RgTexture mTimeLine;
		private RgSprite mEnemyHpBg;
		private RgSprite mHpBg;
		/// <summary>
		/// Filled horizontal sprite whose fill amount is current HP divided by max HP.
		/// </summary>
		public RgSprite mEnemyHpSlider;
		public RgSprite mHpSlider;
		
		private RgLabel mEnemyHpText;
		private RgLabel mHpText;
		
		/// <summary>
		/// Its eye and mouth parts are swapped by ChangeFace, and BattleEnd fades it out on defeat.
		/// </summary>
		public RgSprite mLeaderTexture; //左侧的主角头像
		/// <summary>
		/// World position read right after the portrait is created in StartBattle.
		/// </summary>
		public Vector3  mLeaderSpawn;
		/// <summary>
		/// Filled horizontal bar showing mFighterEnegy as a 0 to 1 fraction of the maximum.
		/// </summary>
		public RgSprite mFighterEnegySprite; //守护魔物的奥义能量条
		/// <summary>
		/// Mirrored bar that DoAction fills with the enemy's own energy fraction and clears when
		/// the enemy uses its energy skill.
		/// </summary>
		public RgSprite mEnemyEnegySprite; //敌人的能量条
		
		/// <summary>
		/// Set through the out parameters of CreateLeaderActor and replaced by ChangeFace;
		/// ChangeFace only swaps it while it is not null.
		/// </summary>
		public RgSprite mFighterEye ;//战斗过程中的守护魔物的眼睛
		public RgSprite mFighterMouth ;//战斗过程中的守护魔物的嘴
		/// <summary>
		/// Handle of the last delayed leader face reset started in OnDamage, stopped in End if
		/// present.
		/// </summary>
		private ITask mReviveFaceTask; //控制恢复
		/// <summary>
		/// End stops this task when it is not null.
		/// </summary>
		private ITask mEnegySkillTask;
		
		/// <summary>
		/// End destroys this effect when it is not null.
		/// </summary>
		private Effect mProtal;
		
		/// <summary>
		/// Holds the VS splash; ShowVS destroys any old one before building a new one and destroys
		/// it again once the enemy panel has slid out.
		/// </summary>
		public RgContainer mVSCont;
		
        /// <summary>
        /// Label in the slot area; StartBattle writes the leader's leaderdes into it.
        /// </summary>
        public RgLabel mFightValue;
	
	    /// <summary>
	    /// The five slot backgrounds that InitBattleWin adds; StartBattle replaces the list first
	    /// so slots from a previous battle are not kept.
	    /// </summary>
	    public List<RgSprite> mCardBgList = new List<RgSprite>();

        #endregion
                
		private static BattleMgr mInstance = null;
		/// <summary>
		/// Lazily creates the shared instance on first read; the setter can replace it, and a new
		/// instance starts with fresh lists and a max gauge of 100.
		/// </summary>
		public static BattleMgr inst
		{
			get
			{
				if(mInstance == null)
					mInstance = new BattleMgr();
				return mInstance;
			}
			set{mInstance = value;}
		}
		
		/// <summary>
		/// Returns the shared instance, creating it if needed.
		/// </summary>
		public static BattleMgr Init()
		{
			return BattleMgr.inst;
		}
		
		//根据data中的id去获得相应等级的数据
		public string GetLvBattleData(int lv, string datas)
		{
			// Picks the lv-th entry of a pipe-separated per-level list, with lv as a 0-based
			// index: "10|20|30" with lv 1 gives "20"; an lv at or past the entry count throws
			// IndexOutOfRangeException.
			string[] data = datas.Split('|');
			return data[lv];
		}
		#region 开始战斗
		/*
		 * mg: 出战的魔法少女列表
		 * enemy: 战斗对手
		 * allHp: 队伍的综合血量
		 * items: 道具的列表
		 * */
		public void StartBattle(RgContainer parent, List<MagicGirlsForFight> mg, FightMonster enemy, int allHp, List<FightItem> items = null)
		{
			// Must be set before InitBattleWin, which creates mWinCont under mParent.
			mParent = parent;
            mCardBgList = new List<RgSprite>();
			// Runs before the fighter loop and the label write because it creates mWinCont and
			// mFightValue, which the rest of this method uses.
			InitBattleWin(mg);
			for(int i = 0 ; i < mg.Count; i ++)
			{
				// Each fighter keeps its slot index; index 0 is treated as the leader everywhere
				// else.
				Fighter f = new Fighter(mg[i], i);
				mFighters.Add(f);
			}

		    // Reads mFighters[0], so an empty mg list throws here.
		    mFightValue.Text = mFighters[0].mData.leaderdes;

			mEnemy = new Fighter(enemy);
			// Resets the shared HP pool and the party gauge for the new battle; max HP is taken
			// from the same allHp.
			mFightersHp = allHp;
			mFighterEnegy = 0;
			mMaxFighterEnegy = 100;
			mMaxFightersHp = mFightersHp;
			// From here on, Tick and OnDamage do work.
			mIsStartBattle = true;
			
			mOnDamageSub = EventManager.Subscribe("Battle:OnDamage");
			mOnDamageSub.Handler = OnDamage;
			
			mOnBuffEndSub = EventManager.Subscribe("Battle:OnBuffEnd");
			mOnBuffEndSub.Handler = OnBuffEnd;
			
			// Both HP frames are 308 wide and mirrored at x = 266 and x = -266.
			mEnemyHpBg = SetHpBg(new Vector2(266, 289), 308);
			mHpBg = SetHpBg(new Vector2(-266, 289), 308);
			mEnemyHpSlider = SetHpSlider(mEnemyHpBg, "battle2_redblood", new Vector2(0, 1));
			mHpSlider = SetHpSlider(mHpBg, "battle2_greenblood", new Vector2(0, 1));
			// The labels are children of the sliders and start as "current/max".
			mEnemyHpText = SetHpText(mEnemyHpSlider, mEnemy.mHp + "/" + mEnemy.mMaxHp, new Vector2(0, 0));
			mHpText = SetHpText(mHpSlider, mFightersHp + "/" + mMaxFightersHp, new Vector2(0, 0));
            // Name plates only appear when FIRSTPLAY_KEY is 1; the right plate is mirrored with a
            // -1 x scale, and its label is mirrored again inside it so the text reads the right
            // way round.
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 1)
            {
                RgSprite tLColon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base2/Base2", "battle2_namebot", -499, 289, mWinCont.Depth + 1, UIWidget.Pivot.Center);
                RgSprite tRColon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base2/Base2", "battle2_namebot", 499, 289, mWinCont.Depth + 1, UIWidget.Pivot.Center);
                tRColon.tf.localScale = new Vector3(-1, 1, 1);
                RgLabel tLname = RgCreator.CreateText(tLColon.tf, Dt.inst.dHeroName, 0, -2, tLColon.Depth + 1, 20, UIWidget.Pivot.Center);
                tLname.SetColor(Color.black);
                tLname.SetOutline(Color.white, 2, 2);
                RgLabel tRname = RgCreator.CreateText(tRColon.tf, MultiLanguage.inst.Format(mEnemy.mMonsterData.name), 0, -2, tRColon.Depth + 1, 20, UIWidget.Pivot.Center);
                tRname.SetColor(Color.black);
                tRname.SetOutline(Color.white, 2, 2);
                tRname.tf.localScale = new Vector3(-1, 1, 1);
            }
            // Fever frame in the centre: the party bar sits at x = 2 and the enemy bar at x = -2
            // as its mirror image, and both start empty.
            RgSprite tFeverColon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base2/Base2", "battle2_fever4", 0, 235, mWinCont.Depth + 1, UIWidget.Pivot.Center);
            mFighterEnegySprite = RgCreator.CreateSprite(tFeverColon.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_fever2", 2, -23.5f, tFeverColon.Depth + 1, UIWidget.Pivot.BottomRight);
            mFighterEnegySprite.SetStyle(UIBasicSprite.Type.Filled);
            mFighterEnegySprite.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mFighterEnegySprite.mUISprite.invert = true;
            SetEnegyAmount(mFighterEnegySprite, 0);
            mEnemyEnegySprite = RgCreator.CreateSprite(tFeverColon.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_fever2", -2, -23.5f, tFeverColon.Depth + 1, UIWidget.Pivot.BottomRight);
            mEnemyEnegySprite.SetStyle(UIBasicSprite.Type.Filled);
            mEnemyEnegySprite.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mEnemyEnegySprite.mUISprite.invert = true;
            mEnemyEnegySprite.tf.localScale = new Vector3(-1, 1, 1);
            SetEnegyAmount(mEnemyEnegySprite, 0);

            RgSprite tFeverName = RgCreator.CreateSprite(tFeverColon.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_fever3", 0, 0.0f, tFeverColon.Depth + 2, UIWidget.Pivot.Center);
            RgSprite tFeverIcon = RgCreator.CreateSprite(tFeverColon.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_fever", 0, 15, tFeverColon.Depth + 3, UIWidget.Pivot.Center);
           
			// Leader portrait at (-350, -55) at 0.45 scale, built from the actor ID parsed from
			// mData.acter (int.Parse throws on non-numeric text) with the relax face; isEnemy
			// false selects the party mirroring rule.
			mLeaderTexture = CreateLeaderActor(mWinCont, -350, -55, int.Parse(mFighters[0].mData.acter), out mFighterEye, out mFighterMouth, mFighters[0].mData.relex, false, .45f);
			// Ping-pong tween that makes the portrait bob.
			mLeaderTexture.SetTweenPos(0, 15, 1, UITweener.Style.PingPong, UITweener.Method.EaseOut);
			mLeaderSpawn = mLeaderTexture.tf.position;
			
			// Guide step check on the second comma-separated field of mguide; at step "14"
			// WaitASec freezes the battle for the tutorial. The split needs at least two fields.
			if(PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 1 && Dt.inst.mguide.Split(',')[1] == "14") //第一次战斗
			{
				TaskManager.inst.RunSimpleTask(WaitASec());	
			}
		}
		
		//在VS界面之后才正式的开始战斗
		public void ShowVS(RgContainer parent, List<MagicGirlsForFight> mMagicGirlsList, FightMonster mSendMonster, int mMaxHp, int baseDepth,
        List<FightItem> items = null)
		{
			// Blocks maze input while the splash plays.
			if(MazeMgr.inst.mIsMazeStart)
				MazeMgr.inst.CantInput();
						
			if(UMain.mr.uWinBattle != null)
				UMain.mr.uWinBattle.isBattleOver = true;
			
			// Any splash left from an earlier call is destroyed before a new container is made.
			mVSCont = UtilG.Destory(mVSCont);
			mVSCont = RgCreator.CreateContainer(parent, "mGirlsCont");			
			
			Sound.instance.PlaySoundOneShotSpecial("internalSound/se_2050");
		    // Leader actor config, used below only for its flip flag.
		    CONFIG_ACTER tActData = GetActerDataByID(mMagicGirlsList[0].mcdata.acter.ToString());

			RgTexture actorBg;
			RgTexture enemyBg;
		    // FIRSTPLAY_KEY 0 loads assets from internal paths and any other value loads them from
		    // external paths; the same switch repeats for every asset below.
		    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
		    {
                actorBg = RgCreator.CreateTexture(mVSCont, "internalNGUI/Textures/FirstPlay/battle2_bluebot", "battle2_bluebot", -217, 0, baseDepth, UIWidget.Pivot.Center, false);
                enemyBg = RgCreator.CreateTexture(mVSCont, "internalNGUI/Textures/FirstPlay/battle2_redbot", "battle2_redbot", 217, 0, baseDepth, UIWidget.Pivot.Center, false);
		    }
		    else 
		    {
                actorBg = RgCreator.CreateTexture(mVSCont, "externalNGUI/Textures/battle2_bluebot", "battle2_bluebot", -217, 0, baseDepth, UIWidget.Pivot.Center, false);
                enemyBg = RgCreator.CreateTexture(mVSCont, "externalNGUI/Textures/battle2_redbot", "battle2_redbot", 217, 0, baseDepth, UIWidget.Pivot.Center, false);
		    }
			
			// Leader enters at x = 180 and slides to -120 in 0.3 s; flip "0" mirrors it.
			RgSprite actor = UtilUI.CreateStaticActor(actorBg.tf, 180, -30, actorBg.Depth +2, null, UtilG.ConvertToInt32(mMagicGirlsList[0].mcdata.acter), 1);
			if(tActData.flip == "0")
				actor.SetScale(new Vector3(-1, 1, 1));
			actor.SetScale(.5f);
			actor.SetTweenTowardPos(-120, -30, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			
            RgSprite actorName;
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
            {
                actorName = RgCreator.CreateSprite(actorBg.tf, "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase", mMagicGirlsList[0].mdata.nameicon, -800, 240, actorBg.Depth + 3, UIWidget.Pivot.Right);
            }
            else
            {
                actorName = RgCreator.CreateSprite(actorBg.tf, "externalNGUI/Atlas/Names/Names", mMagicGirlsList[0].mdata.nameicon, -800, 240, actorBg.Depth + 3, UIWidget.Pivot.Right);
            }
			actorName.SetTweenTowardPos(330, 240, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			RgSprite enemy = null;
			// Enemies with an animgroup use a talk-atlas sprite plus decorations; otherwise a
			// static actor is built from mcdata.acter. For enemies, flip "1" mirrors the sprite,
			// the opposite of the leader's rule.
			if(!string.IsNullOrEmpty(mSendMonster.mdata.animgroup))
			{
				CONFIG_ACTER data = GetActerDataByID(mSendMonster.mdata.animgroup);	
				string path = "ActorTalk/" + data.route + "/" + data.route;	
			    if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
			    {
			        enemy = RgCreator.CreateSprite(enemyBg.tf, "internalNGUI/Atlas/" + path, data.route, -250, -30, enemyBg.Depth + 3, UIWidget.Pivot.Center);
			    }
			    else
			    {
			        enemy = RgCreator.CreateSprite(enemyBg.tf, "externalNGUI/Atlas/" + path, data.route, -250, -30, enemyBg.Depth + 3, UIWidget.Pivot.Center);
			    }
				TalkMgr.inst.GetDecorations(enemy, path , data.decorations, data.flipf, data.position);
				if(data.flip == "1")
					enemy.SetScale(new Vector3(-1, 1, 1));
			}	
			else
			{
			    enemy = UtilUI.CreateStaticActor(enemyBg.tf, -250, -30, enemyBg.Depth + 3, null, UtilG.ConvertToInt32(mSendMonster.mcdata.acter), 2);
                if (GetActerDataByID(mSendMonster.mcdata.acter).flip == "1")
			        enemy.SetScale(new Vector3(-1, 1, 1));
			}
            RgSprite enemyName;
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
            {
                enemyName = RgCreator.CreateSprite(enemyBg.tf, "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase", mSendMonster.mdata.iconname, 800, -240, enemyBg.Depth + 10, UIWidget.Pivot.Left);
            }
            else
            {
                enemyName = RgCreator.CreateSprite(enemyBg.tf, "externalNGUI/Atlas/Names/Names", mSendMonster.mdata.iconname, 800, -240, enemyBg.Depth + 10, UIWidget.Pivot.Left);
            }
			// Name plates start 800 units off to the sides and slide in over 0.3 s.
			enemyName.SetTweenTowardPos(-330, -240, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			enemy.SetScale(.5f);
			enemy.SetTweenTowardPos(80, -30, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			
            RgTexture actorRC;
            RgTexture roleNameRC;
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
		    {
                actorRC = RgCreator.CreateTexture(actorBg.tf, "internalNGUI/Textures/FirstPlay/battle2_blue", "battle2_blue", -500, 0, actorBg.Depth + 1, UIWidget.Pivot.Center, false);
                roleNameRC = RgCreator.CreateTexture(enemyBg.tf, "internalNGUI/Textures/FirstPlay/battle2_red", "battle2_red", 500, 0, enemyBg.Depth + 1, UIWidget.Pivot.Center, false);
		    }
           else
		   {
                actorRC = RgCreator.CreateTexture(actorBg.tf, "externalNGUI/Textures/battle2_blue", "battle2_blue", -500, 0, actorBg.Depth + 1, UIWidget.Pivot.Center, false);
                roleNameRC = RgCreator.CreateTexture(enemyBg.tf, "externalNGUI/Textures/battle2_red", "battle2_red", 500, 0, enemyBg.Depth + 1, UIWidget.Pivot.Center, false);
		   }
            
			// Coloured bars slide in over 0.5 s; the red bar's tween finishing starts the nested
			// chain below.
			actorRC.SetTweenTowardPos(150, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			TweenPosition tpRC = roleNameRC.SetTweenTowardPos(-125, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			// Chain of one-shot NGUI callbacks: a VS sprite at scale 5 shrinks to 1, then an
			// effect plays and a copy of the VS fades while scaling to 2, then the battle starts
			// and both panels slide out, and finally the splash is destroyed.
			EventDelegate.Add(tpRC.onFinished, delegate
			{
				Sound.instance.PlaySoundOneShotSpecial("internalSound/se_5000");
                RgSprite tVs = RgCreator.CreateSprite(mVSCont, "internalNGUI/Atlas/Base2/Base2", "vs", 0, 0, actorBg.Depth + 10, UIWidget.Pivot.Center);
				tVs.SetScale(5);
				TweenScale scaleVS = tVs.SetTweenTowardScale(1, 0.2f, UITweener.Style.Once, UITweener.Method.EaseIn);
				EventDelegate.Add(scaleVS.onFinished, delegate
				{
					// Raises the render queue of each renderer that has a material to 3200;
					// renderers without a material are skipped.
					Effect ef = EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), EffectType.SceneEffect, "Vs_effect");
					for(int i = 0; i < ef.mRenders.Length; i ++)
					{
						if(ef.mRenders[i].material != null)
							ef.mRenders[i].material.renderQueue = 3200;
					}
					EffectMgr.inst.DestroyEffect(ef, 1);
					RgSprite tVs2 = RgCreator.CreateSprite(tVs.tf, "internalNGUI/Atlas/Base2/Base2", "vs", 0, 0, tVs.Depth + 1, UIWidget.Pivot.Center);
					tVs2.SetTweenTowardAlpha(0.0f, 0.25f, UITweener.Style.Once);
					TweenScale scaleVS2 = tVs2.SetTweenTowardScale(2, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(scaleVS2.onFinished, delegate
					{
						// The real battle starts only here, after the splash animation, with the
						// captured arguments.
						StartBattle(parent, mMagicGirlsList, mSendMonster, mMaxHp); //开始战斗
                        actorBg.SetTweenTowardPos(-900, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
						TweenPosition tpRC2 = enemyBg.SetTweenTowardPos(900, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
						tVs.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
						EventDelegate.Add(tpRC2.onFinished, delegate
						{
							// Runs when the enemy panel's slide to x = 900 ends.
							mVSCont = UtilG.Destory(mVSCont);
						}, true);
					}, true);
				}, true);
			}, true);
		}
		
		/// <summary>
		/// Linear search that compares each config ID as a string with id; returns null when
		/// nothing matches.
		/// </summary>
		public CONFIG_ACTER GetActerDataByID(string id)
		{
			foreach(CONFIG_ACTER data in TableMgr.inst.TalkActorArray.items)
			{
				if(data.ID.ToString() == id)
					return data;
			}
			return null;
		}
		
		/// <summary>
		/// Tutorial pause: after 0.5 s both sides are frozen with TimeStop; during guide step "14"
		/// both HP bars pulse in alpha and the current lesson is unpaused.
		/// </summary>
		private IEnumerator WaitASec() 
		{
            yield return new _Wait(0.5f);
            TimeStop();
			if(Dt.inst.mguide.Split(',')[1] == "14")
			{
				mHpSlider.SetTweenTowardAlpha( 0, 1, UITweener.Style.PingPong);
				mEnemyHpSlider.SetTweenTowardAlpha( 0, 1, UITweener.Style.PingPong);
				LessonMgr.inst.mCurLesson.SetPause(false);
			}
		}
		
		/// <summary>
		/// Sliced frame stretched to the given width, added one depth above mWinCont.
		/// </summary>
		private RgSprite SetHpBg(Vector2 pos, float width)
		{
            RgSprite bg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base3/Base3", "battle_blood", pos.x, pos.y, mWinCont.Depth + 1, UIWidget.Pivot.Center);
			bg.SetStyle(UIBasicSprite.Type.Sliced);
			bg.Width = width;
			return bg;
		}
		
		
		/// <summary>
		/// Filled horizontal bar inside the frame, starting full.
		/// </summary>
		private RgSprite SetHpSlider(RgSprite parent, string path, Vector2 pos)
		{
            RgSprite slider = RgCreator.CreateSprite(parent.tf, "internalNGUI/Atlas/Base2/Base2", path, pos.x, pos.y, parent.Depth + 1, UIWidget.Pivot.Center);
			slider.SetStyle(UIBasicSprite.Type.Filled);
			slider.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
			slider.SetFillAmount(1);
			return slider;
		}
		
		private RgLabel SetHpText(RgSprite parent, string text, Vector2 pos)
		{
            RgLabel t = RgCreator.CreateText(parent.tf, text, pos.x, pos.y, parent.Depth + 1, 25, UIWidget.Pivot.Center);
			t.SetColor(Color.black);
			t.SetOutline(Color.white, 2, 2);
			return t;
		}
		
		/// <summary>
		/// Updates the text, then sets the fill to curHp/maxHp: 150 of 300 gives 0.5. The float
		/// division means a maxHp of 0 yields a non-finite fill instead of throwing.
		/// </summary>
		private void SetHpAmount(RgSprite sprite, int curHp, int maxHp, RgLabel hpText)
		{
			SetHpTextValue(hpText, curHp, maxHp);
			float hpPer = curHp/(float)maxHp;
			sprite.SetFillAmount(hpPer);
		}
		
		private void SetHpTextValue(RgLabel hpText, int curHp, int maxHp)
		{
			hpText.Text = curHp + "/" + maxHp;
		}
		
		/// <summary>
		/// value is a fill fraction; callers pass energy divided by its maximum.
		/// </summary>
		public void SetEnegyAmount(RgSprite sprite, float value)
		{
			sprite.SetFillAmount(value);
		}
		
		//建立主要的放置人像的背景
		private void InitBattleWin(List<MagicGirlsForFight> tMg)
		{
			// Battle root one depth above mParent with a near-transparent cover layer and a panel
			// of depth 10; maze input is blocked for the whole battle.
			mWinCont = RgCreator.CreateContainer(mParent, "BattleCont", 0, 0, mParent.Depth + 1, 0);
			UtilUI.CreateCoverLayer(mWinCont, 255, 0.01f);
			mWinCont.SetPanel().depth = 10;
			MazeMgr.inst.CantInput();
			
            // The exit button appears only after first play once the third guide field is 26 or
            // more; clicking it ends the battle as a loss.
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 1 && UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[2]) >= 26)
			{
                RgSprite tOutBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 500, 240, mWinCont.Depth + 1, UIWidget.Pivot.Center);
				RgLabel tBtnTxt = RgCreator.CreateText(tOutBtn.tf, "退出", 0, 0, tOutBtn.Depth + 1, 25, UIWidget.Pivot.Center);
				tBtnTxt.SetOutline(0x1B71ABFF, 1, 1);
				tOutBtn.GetEventLis(true,false,true).onClick += (_go) =>
				{
				 	GetOutFromButtle();
				};
			}
			
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
            {
                mTimeLine = RgCreator.CreateTexture(mWinCont, "internalNGUI/Textures/FirstPlay/battle2_ground02", "battle2_ground02", 0, -200, mWinCont.Depth + 1, UIWidget.Pivot.Center, false);
            }
            else
            {
                mTimeLine = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/battle2_ground02", "battle2_ground02", 0, -200, mWinCont.Depth + 1, UIWidget.Pivot.Center, false);
            }
			RgSprite mNameIconBg = RgCreator.CreateSprite(mTimeLine.tf, "internalNGUI/Atlas/Base3/Base3", "fight_14", 0, 25, mTimeLine.Depth + 1, UIWidget.Pivot.Center);
            RgSprite mChaBg = RgCreator.CreateSprite(mTimeLine.tf, "internalNGUI/Atlas/Base3/Base3", "fight_20", -260, 23, mTimeLine.Depth + 1, UIWidget.Pivot.Center);
			mFightValue = RgCreator.CreateText(mChaBg.tf, string.Empty, 0, 0.0f, mChaBg.Depth + 1, 18, UIWidget.Pivot.Center);
			mFightValue.SetColor(Color.black);
			// Five slots: slot 0 sits at x = -505, and slots 1 to 4 are moved to -500 + 100i,
			// which gives -400, -300, -200 and -100. Slot 0 stays full size with an extra marker,
			// while the others are scaled to 0.8.
			for(int i = 0; i <5; i ++)
			{
                RgSprite mOtherColon = RgCreator.CreateSprite(mTimeLine.tf, "internalNGUI/Atlas/Base3/Base3", "fight_16", -505 + ( i * 110), -90, mTimeLine.Depth + 1, UIWidget.Pivot.Bottom); //分别为人物格子背景
                if (i > 0)
                    mOtherColon.X = -500 + (i * 100);

                mCardBgList.Add(mOtherColon);
                RgSprite mInputNameBg = RgCreator.CreateSprite(mOtherColon.tf, "internalNGUI/Atlas/Base3/Base3", "fight_22", 0, 0, mOtherColon.Depth + 1, UIWidget.Pivot.Top);
				mInputNameBg.SetStyle(UIBasicSprite.Type.Sliced);
                mInputNameBg.SetWH(104, 28);
                if (i == 0)
                {
                    RgSprite mOkawa = RgCreator.CreateSprite(mOtherColon.tf, "internalNGUI/Atlas/Base3/Base3", "fight_18", 0, 122, mOtherColon.Depth + 1, UIWidget.Pivot.Center);
                }
                else
                {
                    mOtherColon.SetScale(.8f);
                }
				// During first play a new DNetChoose with b = 5 is made on every pass of the loop,
				// so all five slots count as unlocked.
				if(PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
				{
					Dt.inst.dChoose = new DNetChoose();
					Dt.inst.dChoose.b = 5;
				}
				//如果不够的话增加队伍空格
				if(i >= tMg.Count && i < Dt.inst.dChoose.b)
				{
                    RgSprite mAdd = RgCreator.CreateSprite(mOtherColon.tf, "internalNGUI/Atlas/Base3/Base3", "fight_17", 0, 5, mOtherColon.Depth + 1, UIWidget.Pivot.Bottom);
				}
				if(i >= Dt.inst.dChoose.b)
				{
                    RgSprite mUnknown = RgCreator.CreateSprite(mOtherColon.tf, "internalNGUI/Atlas/Base3/Base3", "battle_black", 0, 0, mOtherColon.Depth + 1, UIWidget.Pivot.Bottom);
					mUnknown.SetStyle(UIBasicSprite.Type.Sliced);
					mUnknown.SetWH(112,112);
                    RgSprite tLock = RgCreator.CreateSprite(mUnknown.tf, "internalNGUI/Atlas/Base/Base", "sign_lock", 0, 55, mUnknown.Depth + 1, UIWidget.Pivot.Center);
				}
			}
		}
		
		#endregion
		
		#region 战斗内容
		//一个个的出现战斗状态
		public void ShowBiSha(RgContainer parent, int baseDepth, MagicGirlsForFight battleData, FightMonster monData)
		{
			// Full-screen cut-in for an energy skill. A null monData means a party girl is shown;
			// a monster without mcdata uses a talk-atlas sprite, otherwise a static actor. These
			// asset paths switch on VERSION_KEY, not FIRSTPLAY_KEY.
			RgContainer tBiShaCont = RgCreator.CreateContainer(parent, "tBiShaCont", 0.0f, 0.0f, baseDepth);
			tBiShaCont.SetPanel().renderQueue = UIPanel.RenderQueue.BuildQueue;
			
            // A 2x2 white sprite acts as the shared parent, so fading and scaling it at the end
            // affects the whole cut-in.
            RgSprite tParent = RgCreator.CreateSprite(tBiShaCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 0, UIWidget.Pivot.Center);
			tParent.SetWH(2,2);
			
			RgSprite tBlackBg = UtilUI.CreateCoverLayer(tBiShaCont, 255, 0.5f);
			
			RgSprite tGirl = null;
			if(monData == null) //魔物为空的情况
			{
				tGirl = UtilUI.CreateStaticActor(tParent.tf, 0, -30, tBlackBg.Depth+1, null, UtilG.ConvertToInt32(battleData.mcdata.acter), 1);
				if(GetActerDataByID(battleData.mcdata.acter).flip == "0")
					tGirl.SetScale(new Vector3(-1, 1, 1));
				tGirl.SetScale(.55f);
			}
			else if(monData.mcdata == null)
			{
				var data = GetActerDataByID(monData.mdata.animgroup);	
				string path = "ActorTalk/" + data.route + "/" + data.route;	
                if (PlayerPrefs.GetInt("VERSION_KEY", 0) == 0)
                {
                    tGirl = RgCreator.CreateSprite(tParent.tf, "internalNGUI/Atlas/" + path, data.route, 0, -30, tBlackBg.Depth + 1, UIWidget.Pivot.Center);
                }
                else
                {
                    tGirl = RgCreator.CreateSprite(tParent.tf, "externalNGUI/Atlas/" + path, data.route, 0, -30, tBlackBg.Depth + 1, UIWidget.Pivot.Center);
                }
				TalkMgr.inst.GetDecorations(tGirl, path , data.decorations, data.flipf, data.position);
				if(data.flip == "1")
					tGirl.SetScale(new Vector3(-1, 1, 1));
				tGirl.SetScale(.6f);				
			}
			else
			{
			    tGirl = UtilUI.CreateStaticActor(tParent.tf, 0, -30, tBlackBg.Depth+1, null, UtilG.ConvertToInt32(monData.mcdata.acter), 1);
                if (GetActerDataByID(monData.mcdata.acter).flip == "1")
                    tGirl.SetScale(new Vector3(-1, 1, 1));
                tGirl.SetScale(.55f);
			}
			
			// Girls slide to x = -300 and monsters to x = 300 in 0.2 s; the mirrored layout below
			// follows the same monData test.
			int girlInitX = -300;
			if(monData != null)
				girlInitX = 300;
			TweenPosition tgirlt = tGirl.SetTweenTowardPos(girlInitX, -30, 0.2f, UITweener.Style.Once, UITweener.Method.EaseIn);
			// After the slide the figure grows to 1.1 over 1.5 s, then the parent fades and scales
			// to 1.5 in 0.2 s, and the container is destroyed.
			EventDelegate.Add(tgirlt.onFinished, delegate
			{
                TweenScale girlScaleA = tGirl.SetTweenScale(1.1f, 1.5f, UITweener.Style.Once, UITweener.Method.Linear);
				EventDelegate.Add(girlScaleA.onFinished, delegate
				{
					TweenColor tBlackBg2A = tParent.SetTweenTowardAlpha(0.0f, 0.2f, UITweener.Style.Once);
                    TweenScale tFlagBg2A = tParent.SetTweenTowardScale(1.5f, 0.2f, UITweener.Style.Once, UITweener.Method.Linear);
					EventDelegate.Add(tFlagBg2A.onFinished, delegate
					{
						tBiShaCont = UtilG.Destory(tBiShaCont);
					}, true);
				}, true);
				
				RgTexture tFlagBg; //旗子背景
                if (PlayerPrefs.GetInt("VERSION_KEY", 0) == 0)
                {
                    tFlagBg = RgCreator.CreateTexture(tParent.tf, "internalNGUI/Textures/FirstPlay/DuangMsgBg", "DuangMsgBg", 0, -160, tGirl.Depth + 1, UIWidget.Pivot.Center, false);
                }
                else
                {
                    tFlagBg = RgCreator.CreateTexture(tParent.tf, "externalNGUI/Textures/DuangMsgBg", "DuangMsgBg", 0, -160, tGirl.Depth + 1, UIWidget.Pivot.Center, false);
                }
				
				// Text strip enters from x = -600, moves quickly to -40, then drifts slowly to 0.
				RgContainer tTextCont = RgCreator.CreateContainer(tParent.tf, "tTextCont", -600, 0, tFlagBg.Depth + 1);
				TweenPosition tFlagBgPos = tTextCont.SetTweenTowardPos(-40, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseIn);
				EventDelegate.Add(tFlagBgPos.onFinished, delegate
				{
					tTextCont.SetTweenTowardPos(0, 0, 1f, UITweener.Style.Once, UITweener.Method.Linear);
				}, true);
				
				string monsterName = string.Empty;
				// A girl's name is the lv-th entry of her pipe-separated names; a monster's name
				// goes through MultiLanguage.
				if(monData == null)
					monsterName = battleData.mcdata.names.Split('|')[battleData.lv];
				if(monData != null)
					monsterName = MultiLanguage.inst.Format(monData.mdata.name);
				RgLabel tTxtName = RgCreator.CreateText(tTextCont, monsterName, -530, -130, 1, 50, UIWidget.Pivot.Left, true); 
				tTxtName.SetColor(0x2C91D1FF);
				tTxtName.SetOutline(Color.white, 2, 2);
				tTxtName.SpacingX = 5;
				
				// Stars are capped at 7; all 7 dark stars are drawn and the first starIndex get a
				// filled star, so 3 gives 3 filled and 4 dark. x starts after the name label's
				// width, so the stars follow the name.
				int starIndex = 0 ;
				if(monData == null)
					starIndex = battleData.lv;
				if(monData != null)
					starIndex = monData.mstar;
				if(starIndex > 7 )
					starIndex = 7;
				for(int j = 0 ; j < 7; j ++)//最大的星星个数
				{
                    RgSprite tBlackStars = RgCreator.CreateSprite(tTextCont, "internalNGUI/Atlas/Base3/Base3", "battle_blackstar", -430 + tTxtName.Width + j * (55), -125, 1, UIWidget.Pivot.Center); //一共7星
					tBlackStars.SetScale(1.2f);
					if(j < starIndex)
					{
                        RgSprite tStars = RgCreator.CreateSprite(tBlackStars.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_stars", 0, 0, tBlackStars.Depth + 1, UIWidget.Pivot.Center);
						tStars.SetScale(1.2f);
					}
				}
				
				// Girl HP and SPD come from the per-level lists at her lv, and ATK is truncated to
				// an int; monster values are read directly.
				string hp = string.Empty;
				if(monData == null)
					hp = "HP:" + GetLvBattleData(battleData.lv, battleData.mcdata.hps);
				if(monData != null)
					hp = "HP:" + monData.mHp.ToString();
				RgLabel tTxtHp = RgCreator.CreateText(tTextCont, hp, -500, -225, 1, 40, UIWidget.Pivot.Left, true);
				tTxtHp.SetOutline(0xC54A21FF, 1, 1);
				
				string atk = string.Empty;
				if(monData == null)
					atk = "ATK:" + (int)battleData.matk;
				if(monData != null)
					atk = "ATK:" + monData.mAtk;
				RgLabel tTxtatk = RgCreator.CreateText(tTextCont, atk, -300, -225, 1, 40, UIWidget.Pivot.Left, true);
				tTxtatk.SetOutline(0xC54A21FF, 1, 1);
				
				string spd = string.Empty;
				string icon = string.Empty;
				if(monData == null)
				{
					spd = "SPD:" + GetLvBattleData(battleData.lv, battleData.mcdata.speeds);
					icon = battleData.mdata.nameicon;
				}
				if(monData != null)
				{
					spd = "SPD:" + monData.mSpd;
					icon = monData.mdata.iconname;
				}
				
				RgLabel tTxtspd = RgCreator.CreateText(tTextCont, spd, -100, -225, 1, 40, UIWidget.Pivot.Left, true);
				tTxtspd.SetOutline(0xC54A21FF, 1, 1);
				
			    RgSprite tNameIcon;
                if (PlayerPrefs.GetInt("VERSION_KEY", 0) == 0)
			    {
                    tNameIcon = RgCreator.CreateSprite(tParent.tf, "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase", icon, 0, -160, tFlagBg.Depth + 1, UIWidget.Pivot.Right);
			    }
                else
                {
                    tNameIcon = RgCreator.CreateSprite(tParent.tf, "externalNGUI/Atlas/Names/Names", icon, 0, -160, tFlagBg.Depth + 1, UIWidget.Pivot.Right);
                }
				TweenPosition tNameIconPos = tNameIcon.SetTweenTowardPos(510, -160, 0.5f, UITweener.Style.Once, UITweener.Method.EaseIn);
				EventDelegate.Add(tNameIconPos.onFinished, delegate
				{
					tNameIcon.SetTweenTowardPos(550, -160, 1f, UITweener.Style.Once, UITweener.Method.Linear);
				}, true);
				// Only girls get their nameicon as the word sprite; monsters get the " "
				// placeholder name.
				string biShaWord = " ";
				if(monData == null)
					biShaWord = battleData.mdata.nameicon;
		        RgSprite tEffWord = RgCreator.CreateSprite(tTextCont, "internalNGUI/Atlas/Text/Text", biShaWord, 550, -160, tFlagBg.Depth + 1, UIWidget.Pivot.Right);
		
				// Flag background starts invisible at 3x scale, then scales to 1 and fades in over
				// 0.2 s; the fade's end starts the attack banner.
				tFlagBg.SetAlpha(0);
				tFlagBg.SetScale(3);
				tFlagBg.SetTweenTowardScale(1, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
				TweenColor tFlagBgA = tFlagBg.SetTweenTowardAlpha(1, 0.2f, UITweener.Style.Once);
				EventDelegate.Add(tFlagBgA.onFinished, delegate
				{
					// The banner and the flying effect use mirrored signs for monsters so the
					// motion runs right to left.
					int effPosX = 170;
					if(monData != null)
						effPosX = -170;
					RgTexture tAtkBg;
                    if (PlayerPrefs.GetInt("VERSION_KEY", 0) == 0)
					{
                        tAtkBg = RgCreator.CreateTexture(tParent.tf, "internalNGUI/Textures/FirstPlay/duangBg2", "duangBg2", effPosX, 300, tBlackBg.Depth + 1, UIWidget.Pivot.Center, false);
					}
                    else
                    {
                        tAtkBg = RgCreator.CreateTexture(tParent.tf, "externalNGUI/Textures/duangBg2", "duangBg2", effPosX, 300, tBlackBg.Depth + 1, UIWidget.Pivot.Center, false);
                    }
					if(monData != null)
						tAtkBg.SetScale(new Vector3(-1, 1, 1));
					TweenPosition tAtkBgP = tAtkBg.SetTweenTowardPos(effPosX, 0, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(tAtkBgP.onFinished, delegate
					{
                        // White carrier at depth -100 for the skill effect named by mSkillName;
                        // the effect's materials get render queue 6000.
                        RgSprite tDuangWhite = RgCreator.CreateSprite(tBiShaCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, -100, UIWidget.Pivot.Center);
						string skillName = string.Empty;
						if(monData == null)
							skillName = battleData.mSkillName;
						else
							skillName = monData.mSkillName;
						Effect ef = EffectMgr.inst.AddEffect(new Vector3(0, 0, -1), EffectType.SceneEffect, skillName);
						ef.Go.transform.parent = tDuangWhite.tf;
						for(int i = 0; i < ef.mRenders.Length; i ++)
						{
							if(ef.mRenders[i].material != null)
								ef.mRenders[i].material.renderQueue = 6000;
						}
						int tWhiteBgPosX = -150;
						if(monData != null)
							tWhiteBgPosX = 150;
						tDuangWhite.SetPos(tWhiteBgPosX, 350, 0);
						int tWhiteBgRotZ = -50;
						if(monData != null)
							tWhiteBgRotZ = -130;
						tDuangWhite.RZ = tWhiteBgRotZ; //倾斜角度
						int fromLeftToRight = 125; //从左朝右为+，从右朝左为-
						if(monData != null)
							fromLeftToRight = -125;
						// Flight path for a girl: it starts at (-150, 350) rotated -50, goes to
						// (125, 150) in 0.2 s, then to (150, 100) in 0.8 s, then off screen to
						// (1000, -800) in 0.2 s. Monsters use the negated x values and a rotation
						// of -130.
						TweenPosition tFlagBgPosE = tDuangWhite.SetTweenTowardPos(fromLeftToRight, 150, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
						EventDelegate.Add(tFlagBgPosE.onFinished, delegate
						{
							int tWhiteBgPosXEnd = 150;
							if(monData != null)
								tWhiteBgPosXEnd = -150;
							//到最后的飞行位置
							TweenPosition tFlagBgPos2 = tDuangWhite.SetTweenTowardPos(tWhiteBgPosXEnd, 100, 0.8f, UITweener.Style.Once, UITweener.Method.EaseOut);
							EventDelegate.Add(tFlagBgPos2.onFinished, delegate
							{
								int moveOut = 1000; //从左朝右为+，从右朝左为-
								if(monData != null)
									moveOut = -1000;
								tDuangWhite.SetTweenTowardPos(moveOut, -800, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
							}, true);
						}, true);	
					}, true);
				}, true);
			}, true);
		}
		#endregion
		
		#region 其他方法
		//增加Buff
		//buffId为要增加的buff的ID
		public void AddBuff(int buffId, int buffValue)
		{
			// Unknown buff IDs are ignored, and so is every buff while no enemy exists.
			var data = GetBuffData(buffId); //得到这个要增加的buffID的data
			
			if(data == null)
				return;
			
			var f = mEnemy;
			
			if(f == null)
				return;
			
			// The buff's owner is the enemy unless target is "2", which gives it to the leader.
			if(data.target == "2")
				f = mFighters[0]; //是对自己增加buff

			var b = new Buff(data, buffValue, f);
			
			// Target "1" stores the buff in the enemy's list and anything else in the party list.
			// A buff with the same ID replaces the old one in place instead of stacking.
			if(data.target == "1")
			{
				var index = CheckSameBuff(mEnemy.mBuffs, b.mID);
				if(index != -1)
				{
					mEnemy.mBuffs[index] = b;
				}
				else
				{
					mEnemy.mBuffs.Add(b);
				}
			}
			else
			{
				var index = CheckSameBuff(mFighterBuffs, b.mID);
				if(index != -1)
				{
					mFighterBuffs[index] = b;
				}
				else
				{
					mFighterBuffs.Add(b);
				}
			}
		}

		//检查相同的buff
		public int CheckSameBuff(List<Buff> buffs, int id)
		{
			if(buffs == null || buffs.Count <= 0)
				return -1;
			for(int i = 0; i < buffs.Count; i ++)
			{
				if(buffs[i].mID == id)
					return i;
			}
			return -1;
		}
		
		/// <summary>
		/// Linear search of the buff table; returns null when the ID is absent.
		/// </summary>
		public CONFIG_BUFF GetBuffData(int id)
		{
			foreach(CONFIG_BUFF data in TableMgr.inst.BuffArray.items)
			{
				if(data.id == id)
					return data;
			}
			return null;
		}
		#endregion
		
		#region 事件接收处
		/// <summary>
		/// Spawns a floating number one panel step above the battle root at spawnPos and tweens it
		/// using flyDir: enemy hits use (-600, 600), party hits (600, 600) and heals (0, 600).
		/// </summary>
		private void DamageTextFly(Vector2 spawnPos, string damage, NumType type, Vector2 flyDir)
		{
            RgContainer tEffectText = UWinTool.GetEffectNumText(mWinCont.tf, damage, type, spawnPos.x, spawnPos.y, mWinCont.Depth + 10, DuiQiType.Center, true);
			tEffectText.SetTweenPos(flyDir.x, flyDir.y, 5, UITweener.Style.Once, UITweener.Method.EaseOut);
		}
		
		private void OnDamage(EventArgs args)
		{
			// Events that arrive before StartBattle or after BattleEnd are ignored.
			if(mIsStartBattle == false) return;
			BattleOnDamageEvent e = args as BattleOnDamageEvent;
			
			if(e.mSkillType == SkillType.Damage) //类型为伤害
			{
				// Damage arrives positive and is negated into an HP change.
				e.mDamage = - e.mDamage;
				if(e.mTarget.mType == FighterType.Enemy)
				{
					// Fighting value deepens the hit: damage 40 with a fighting value of 15 gives
					// -55. The value is used up on this hit, and HP may go below 0 until the end
					// check clamps it.
					int dataV = e.mDamage - mFightingValue;
					e.mTarget.mHp += dataV;
					SetHpAmount(mEnemyHpSlider, e.mTarget.mHp, e.mTarget.mMaxHp, mEnemyHpText);
					if(mFightingValue != 0)
					{
						mFightingValue = 0;
						RemoveSpecialBuff(BuffType.Fighting);
					}
					
					if(mEnemy != null && mEnemy.mMonster != null && mEnemy.mData != null)
					{
						// The enemy shows its angry face now, and after 0.5 s it goes back to
						// relax above half HP or sad at half or below.
						ChangeFace(mEnemy.mMonster, int.Parse(mEnemy.mData.acter), mEnemy.mData.angry, true, mEnemy);
						if( mEnemy.mHp / (float)mEnemy.mMaxHp > 0.5f)
						{
							mEnemy.mReviveFaceTask = TaskManager.inst.RunSimpleTask(ReviveFace(mEnemy.mMonster, int.Parse(mEnemy.mData.acter), mEnemy.mData.relex, true, mEnemy));
						}
						else
						{
							mEnemy.mReviveFaceTask = TaskManager.inst.RunSimpleTask(ReviveFace(mEnemy.mMonster, int.Parse(mEnemy.mData.acter), mEnemy.mData.sad, true, mEnemy));
						}
						
						// A random face icon: 1003 or 1005 above half HP, 1002 or 1004 at half or
						// below, each with even odds.
						int rate = UnityEngine.Random.Range(0, 2);
						int faceId = 1005;
				
						if(mEnemy.mHp / (float)mEnemy.mMaxHp > 0.5f)
						{	
							if(rate == 0)
								faceId =  1003;
							else 
								faceId = 1005;
						}
						else
						{
							if(rate == 0)
								faceId = 1002;
							else
								faceId = 1004;
						}
						
						mEnemy.ChangeFaceIcon(faceId, mEnemy.mMonster, mEnemy.mFighterEye, TalkDirection.Right);
					}
					Vector2 dir = new Vector2(-600, 600);
					Vector2 enemyPos = Vector2.zero;
					if(e.mTarget.mMonster != null)
						enemyPos = (Vector2)e.mTarget.mMonster.GetPos();
					DamageTextFly(enemyPos, dataV.ToString(), NumType.AtkNum, dir);
				}
				else
				{
					// The shield softens the hit but never turns it into a heal: damage 30 with
					// shield 10 gives -20, and damage 30 with shield 50 gives min(20, 0) = 0. The
					// shield is not used up.
					int dataV = Mathf.Min(e.mDamage + mShieldValue, 0);
					mFightersHp += dataV;
					SetHpAmount(mHpSlider, mFightersHp, mMaxFightersHp, mHpText);
					
					if(mLeaderTexture != null)
					{
						// Same angry-then-revert face swap for the leader, judged by the party HP
						// pool.
						ChangeFace(mLeaderTexture, int.Parse(mFighters[0].mData.acter), mFighters[0].mData.angry, false);
						if(mFightersHp / (float)mMaxFightersHp > 0.5f)
						{
							mReviveFaceTask = TaskManager.inst.RunSimpleTask(ReviveFace(mLeaderTexture, int.Parse(mFighters[0].mData.acter), mFighters[0].mData.relex, false));
						}
						else
						{
							mReviveFaceTask = TaskManager.inst.RunSimpleTask(ReviveFace(mLeaderTexture, int.Parse(mFighters[0].mData.acter), mFighters[0].mData.sad, false));
						}
						
						int rate = UnityEngine.Random.Range(0, 2);
						int faceId = 1005;
				
						if(mEnemy.mHp / (float)mEnemy.mMaxHp > 0.5f)
						{	
							if(rate == 0)
								faceId =  1003;
							else 
								faceId = 1005;
						}
						else
						{
							if(rate == 0)
								faceId = 1002;
							else
								faceId = 1004;
						}
						mFighters[0].ChangeFaceIcon(1005, mLeaderTexture, mFighterEye, TalkDirection.Left);
					}
					Vector2 dir = new Vector2(600, 600);
					// Fixed spot next to the leader portrait at (-350, -55).
					Vector2 heroPos = new Vector2(-347, -55);
					DamageTextFly(heroPos, dataV.ToString(), NumType.AtkNum, dir);
				}
			}
			else  //奉献等非伤害技能
			{
				// Non-damage skills by the enemy heal the enemy itself, capped at its max HP.
				if(e.mAttacker.mType == FighterType.Enemy)
				{
					int dataV = e.mDamage;
					e.mAttacker.mHp += e.mDamage;
					if(e.mAttacker.mHp > e.mAttacker.mMaxHp)
						e.mAttacker.mHp = e.mAttacker.mMaxHp;
					SetHpAmount(mEnemyHpSlider, e.mAttacker.mHp, e.mAttacker.mMaxHp, mEnemyHpText);
					
					Vector2 dir = new Vector2(0, 600);
					Vector2 enemyPos = Vector2.zero;
					if(e.mAttacker.mMonster != null)
						enemyPos = (Vector2)e.mAttacker.mMonster.GetPos();
					DamageTextFly(enemyPos, "+" + dataV, NumType.HpNum, dir);
					if(mEnemy.mData != null)
						mEnemy.ChangeFaceIcon(1001, mEnemy.mMonster, mEnemy.mFighterEye, TalkDirection.Right);
				}
				else //发生在主角身上
				{
					// A party heal adds the dedication bonus once and is capped at max HP. At 290
					// of 300, a heal of 20 with dedication 10 ends at 300, but the number shown is
					// +30.
					int dataV = e.mDamage + mDedicationValue;
					mFightersHp += dataV;
					if(mFightersHp > mMaxFightersHp)
						mFightersHp = mMaxFightersHp;
					SetHpAmount(mHpSlider, mFightersHp, mMaxFightersHp, mHpText);
					if(mDedicationValue != 0)
					{
						mDedicationValue = 0;
						RemoveSpecialBuff(BuffType.Dedication);
					}
					
					Vector2 dir = new Vector2(0, 600);
					Vector2 heroPos = new Vector2(-347, -55);
					DamageTextFly(heroPos, "+" + dataV, NumType.HpNum, dir);
					mFighters[0].ChangeFaceIcon(1001, mLeaderTexture, mFighterEye, TalkDirection.Left);
					
				}
			}

			// The party is checked first, so a battle where both sides reach 0 counts as a defeat;
			// the losing side's HP is clamped to 0 for display.
			if(mFightersHp <= 0 || mEnemy.mHp <= 0)
			{
				bool ending = true;
				if(mFightersHp <= 0)
				{
					ending = false;
					mFightersHp = 0;
					SetHpAmount(mHpSlider, mFightersHp, mMaxFightersHp, mHpText);
				}
				else
				{
					mEnemy.mHp = 0;
					SetHpAmount(mEnemyHpSlider, mEnemy.mHp, mEnemy.mMaxHp, mEnemyHpText);
				}
				
				// BattleEnd clears mIsStartBattle, so later damage events are ignored.
				BattleEnd(ending);
			}
		}
		
		/// <summary>
		/// Builds a talk portrait: "_stand" is stripped from the route to form the atlas path, so
		/// route "a_stand" gives "ActorTalk/a/a". Eye and mouth parts for faceID are returned
		/// through the out parameters. The sprite is turned by RY = 180 when flip is "1" for an
		/// enemy or "0" for the party.
		/// </summary>
		public RgSprite CreateLeaderActor(RgContainer container, float x, float y, int actorID, out RgSprite fighterEye, out RgSprite fighterMouth, int faceID = 0,bool isEnemy = true, float scale = .5f)
		{
			CONFIG_ACTER data = TalkMgr.inst.GetTalkActorData(actorID);
			string[] feeldesc = data.feeldesc.Split(',');
			string b = data.route.Replace("_stand", string.Empty);
			string path = "ActorTalk/" + b + "/" + b;
            RgSprite obj = null;
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
            {
                obj = RgCreator.CreateSprite(container, "internalNGUI/Atlas/" + path, data.route, x, y, 2, UIWidget.Pivot.Center);
            }
            else
            {
                obj = RgCreator.CreateSprite(container, "externalNGUI/Atlas/" + path, data.route, x, y, 2, UIWidget.Pivot.Center);
            }
			TalkMgr.inst.GetDecorations(obj, path , data.decorations, data.flipf, data.position);
			
			CONFIG_BROW browData = TalkMgr.inst.GetBrowData(faceID);
			fighterEye = TalkMgr.inst.GetFace(obj, path, browData.eye, browData.flipe, browData.positione);
			fighterMouth = TalkMgr.inst.GetFace(obj, path, browData.mouth, browData.flipm, browData.positionm);
			if((data.flip == "1" && isEnemy) || (data.flip == "0" && !isEnemy))
				obj.RY = 180;
			obj.SetScale(scale);
			return obj;
		}

        /// <summary>
        /// Looks up the nature of the girl who owns the clothes and the type of the clothes, with
        /// the last matching row winning, then draws the matching background and icon.
        /// </summary>
        public RgSprite CreateProSprite(Transform parent, int clothesID, float x, float y, int depth)
        {
            CONFIG_CLOTHES tClothes = TableMgr.inst.GetClothesData(clothesID);
            string girlId = tClothes.girlid;
            int nature = 0;
            string proType = string.Empty;
            foreach (var item in TableMgr.inst.MagicGirlArray.items)
            {
                if (item.ID == UtilG.ConvertToInt32(girlId))
                {
                    nature = item.nature;
                }
            }
            foreach (var item in TableMgr.inst.ClothesArray.items)
            {
                if (item.id == clothesID)
                {
                    proType = item.type;
                }
            }

            //设定背景球 
            string proBgName = string.Empty; //属性
            // Natures 1 to 4 each pick a background; anything else logs a message and leaves an
            // empty sprite name.
            switch (nature)
            {
                case 1:
                    proBgName = "shui";
                    break;
                case 2:
                    proBgName = "huo";
                    break;
                case 3:
                    proBgName = "feng";
                    break;
                case 4:
                    proBgName = "tu";
                    break;
                default:
                    Debug.Log("没有对应的属性");
                    break;
            }
            RgSprite tProBg = RgCreator.CreateSprite(parent, "internalNGUI/Atlas/Base2/Base2", proBgName, x, y, depth, UIWidget.Pivot.Center);
            string proTypeIconName = string.Empty;
            // Types "1" to "5" each pick an icon sprite; anything else logs a message and leaves
            // an empty name.
            switch (proType)
            {
                case "1":
                    proTypeIconName = "jian";
                    break;
                case "2":
                    proTypeIconName = "dun";
                    break;
                case "3":
                    proTypeIconName = "fa";
                    break;
                case "4":
                    proTypeIconName = "long";
                    break;
                case "5":
                    proTypeIconName = "gong";
                    break;
                default:
                    Debug.Log("没有对应类型");
                    break;
            }
            RgSprite tProIcon = RgCreator.CreateSprite(tProBg.tf, "internalNGUI/Atlas/Base2/Base2", proTypeIconName, 0, 0, tProBg.Depth + 1, UIWidget.Pivot.Center);
            return tProBg;
        }

        /// <summary>
        /// Same drawing as the other overload, with type and nature passed in directly instead of
        /// read from tables.
        /// </summary>
        public RgSprite CreateProSprite(Transform parent, string type, int nature, float x, float y, int depth)
        {
            //设定背景球 
            string proBgName = string.Empty; //属性
            switch (nature)
            {
                case 1:
                    proBgName = "shui";
                    break;
                case 2:
                    proBgName = "huo";
                    break;
                case 3:
                    proBgName = "feng";
                    break;
                case 4:
                    proBgName = "tu";
                    break;
                default:
                    Debug.Log("没有对应的属性");
                    break;
            }
            RgSprite tProBg = RgCreator.CreateSprite(parent, "internalNGUI/Atlas/Base2/Base2", proBgName, x, y, depth, UIWidget.Pivot.Center);
            string proTypeIconName = string.Empty;
            switch (type)
            {
                case "1":
                    proTypeIconName = "jian";
                    break;
                case "2":
                    proTypeIconName = "dun";
                    break;
                case "3":
                    proTypeIconName = "fa";
                    break;
                case "4":
                    proTypeIconName = "long";
                    break;
                case "5":
                    proTypeIconName = "gong";
                    break;
                default:
                    Debug.Log("没有对应类型");
                    break;
            }
            RgSprite tProIcon = RgCreator.CreateSprite(tProBg.tf, "internalNGUI/Atlas/Base2/Base2", proTypeIconName, 0, 0, tProBg.Depth + 1, UIWidget.Pivot.Center);
            return tProBg;
        }
		/// <summary>
		/// Waits 0.5 s, then applies the face; OnDamage keeps the task handle so End can stop a
		/// pending reset.
		/// </summary>
		private IEnumerator ReviveFace(RgSprite npc, int actorID, int faceID, bool isEnemy, Fighter target = null)
		{
            yield return new _Wait(0.5f);
			ChangeFace(npc, actorID, faceID, isEnemy, target);
		}
		
		/// <summary>
		/// Nothing happens for a null sprite or an unknown face ID. Each part is destroyed before
		/// its replacement is made, and only parts that currently exist are replaced. Enemy faces
		/// update the target's parts, and party faces update mFighterEye and mFighterMouth.
		/// </summary>
		public void ChangeFace(RgSprite npc, int actorID, int faceID, bool isEnemy, Fighter target = null)
		{
			if(npc == null)
				return;
			CONFIG_ACTER data = TalkMgr.inst.GetTalkActorData(actorID);
			string[] feeldesc = data.feeldesc.Split(',');
			string b = data.route.Replace("_stand", string.Empty);
			string path = "ActorTalk/" + b + "/" + b;
			
			CONFIG_BROW browData = TalkMgr.inst.GetBrowData(faceID);
			if(browData == null)
				return;
			if(isEnemy)
			{
				if(target == null)
					return;
				if(target.mFighterEye != null)
				{
					target.mFighterEye = UtilG.Destory(target.mFighterEye);
					target.mFighterEye = TalkMgr.inst.GetFace(npc, path, browData.eye, browData.flipe, browData.positione);
				}
				if(target.mFighterMouth != null)
				{
					target.mFighterMouth = UtilG.Destory(target.mFighterMouth);
					target.mFighterMouth = TalkMgr.inst.GetFace(npc, path, browData.mouth, browData.flipm, browData.positionm);				
				}
			}
			else
			{
				if(mFighterEye != null)
				{
					mFighterEye = UtilG.Destory(mFighterEye);
					mFighterEye = TalkMgr.inst.GetFace(npc, path, browData.eye, browData.flipe, browData.positione);
				}
				if(mFighterMouth != null)
				{
					mFighterMouth = UtilG.Destory(mFighterMouth);
					mFighterMouth = TalkMgr.inst.GetFace(npc, path , browData.mouth, browData.flipm, browData.positionm);				
				}
			}
		}
		//删除指定类型的buff
		private void RemoveSpecialBuff(BuffType type)
		{
			// Removes only the first buff of this type; the break stops the loop right after the
			// list has shifted.
			for(int i = 0 ; i < mFighterBuffs.Count; i ++)
			{
				if(mFighterBuffs[i].mBuffData.type == (int)type)
				{
					mFighterBuffs.Remove(mFighterBuffs[i]);
					break;
				}
			}
		}
		
		/// <summary>
		/// Removes the ended buff from the enemy's list when its target is "1", otherwise from the
		/// party list; a buff not in the list is a no-op.
		/// </summary>
		private void OnBuffEnd(EventArgs args)
		{
			BattleOnBuffEnd e = args as BattleOnBuffEnd;
			if(e.mBuff.mBuffData.target == "1")
				mEnemy.mBuffs.Remove(e.mBuff);
			else
				mFighterBuffs.Remove(e.mBuff);
		}
		#endregion
		
		#region  战斗TICK
		/// <summary>
		/// One frame in a fixed order: each party fighter ticks and then acts, party buffs tick,
		/// the enemy ticks and acts, and enemy buffs tick. Party attacks target the enemy, and heal
		/// skills target the leader. The enemy attacks the leader, or itself for a heal.
		/// </summary>
		public void Tick()
		{
			if(mIsStartBattle == false)
				return;

			if(MazeMgr.inst.mIsMazeStart)
				MazeMgr.inst.CantInput();
			
			for(int i = 0; i < mFighters.Count; i ++)
			{
				mFighters[i].Tick();
				Fighter target = mEnemy;
				if(mFighters[i].mSkillController.mSkillData.type1 == (int)SkillType.Heal)
					target = mFighters[0];
				DoAction(mFighters[i], target);
			}
			TickMyBuff();	
			
			mEnemy.Tick();
			Fighter enemyTarget = mFighters[0];
			if(mEnemy.mSkillController.mSkillData.type1 == (int)SkillType.Heal)
				enemyTarget = mEnemy;
			DoAction(mEnemy, enemyTarget, true);
			
			mEnemy.TickBuff();
			// A full gauge is clamped, and every party card gets a glow, except during guide step
			// "14".
			if(mFighterEnegy >= mMaxFighterEnegy)
			{
				mFighterEnegy = mMaxFighterEnegy;
			    if(PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 1 && Dt.inst.mguide.Split(',')[1] == "14")
				{
					return;
				}
				AddPlayerEffect();
			}
		}
		
		/// <summary>
		/// Adds a glow only to fighters that have none, so Tick can call this every frame; the
		/// leader gets "Anger_112" slightly higher, the others "Anger_85". RemoveFightGirlsEffect
		/// clears them.
		/// </summary>
		public void AddPlayerEffect()
		{
			if(mIsStartBattle == false)
				return;
			
			foreach(var fighter in mFighters)
			{
				if(fighter.mEffect == null)
				{
					if(fighter.mIndex == 0)
					fighter.mEffect = EffectMgr.inst.AddEffect(new Vector3(fighter.mCard.go.transform.position.x,fighter.mCard.go.transform.position.y+0.17f, 0), 
					EffectType.SceneEffect, "Anger_112");
					else
					fighter.mEffect = EffectMgr.inst.AddEffect(new Vector3(fighter.mCard.go.transform.position.x,fighter.mCard.go.transform.position.y+0.15f, 0), 
					EffectType.SceneEffect, "Anger_85");
					
					fighter.mEffect.Go.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
				}
			}
		}
		
		public void TickMyBuff()
		{
			if(mFighterBuffs != null && mFighterBuffs.Count > 0)
			{
				for(int i = 0; i < mFighterBuffs.Count; i ++)
				{
					mFighterBuffs[i].Tick();
				}
			}
		}
		/// <summary>
		/// Overwritten on every DoAction call.
		/// </summary>
		public float releaseTime;
		/// <summary>
		/// Fires at most once per cycle. Party fighters act once mTime reaches 5 and the enemy once
		/// it reaches 10; mTime above 10 then resets to 0 and re-arms. If mTime jumps from 9.8 to
		/// 10.3, the enemy acts and resets in the same call.
		/// </summary>
		public void DoAction(Fighter fighter, Fighter target, bool isEnemy = false)
		{
			releaseTime = 5;
			if(isEnemy)
				releaseTime = TIME_LINE_MAX; //怪物的时间为10
			if(fighter.mIsCanAttack && fighter.mTime >= releaseTime)
			{
				fighter.mIsCanAttack = false;
				bool isEnegySkill = false;
			    // A full personal energy bar is spent on the energy skill, which goes through the
			    // delayed cut-in; a normal skill runs at once.
			    if(fighter.mEnegy >= fighter.mMaxEnegy)
				{
					isEnegySkill = true;
					fighter.mEnegy = 0;
					SetEnegyAmount(mEnemyEnegySprite, 0);
				}
			    
				if(isEnegySkill)//如果检测到为奥义能量满状态，那么先放奥义
				{
					TaskManager.inst.RunSimpleTask(EnegySkillDelay(fighter, target, isEnegySkill));
				}
				else
				{
					fighter.RunSkill(target, isEnegySkill );
				}
				// Only normal actions charge: My fighters add 10 to the party gauge, which Tick
				// clamps, and others add 10 to their own energy, clamped here.
				if(!isEnegySkill)
				{
					if(fighter.mType == FighterType.My)
					{
						mFighterEnegy += 10;
						SetEnegyAmount(mFighterEnegySprite, mFighterEnegy/(float)mMaxFighterEnegy);
					}
					else
					{
						fighter.mEnegy += 10;
						if(fighter.mEnegy >= fighter.mMaxEnegy)
							fighter.mEnegy = fighter.mMaxEnegy;
						SetEnegyAmount(mEnemyEnegySprite, fighter.mEnegy/(float)fighter.mMaxEnegy);
	
					}
				}
				
			}
			
			if(fighter.mTime > TIME_LINE_MAX)
			{
				fighter.mTime = 0;
				fighter.mIsCanAttack = true;
			}
		}
		
		/// <summary>
		/// Player-triggered energy skill: empties the gauge, targets the enemy, or the leader for a
		/// heal skill, and runs it through the cut-in delay.
		/// </summary>
		public void ClickEnegySkill(Fighter fighter)
		{
			mFighterEnegy = 0;
			SetEnegyAmount(mFighterEnegySprite, 0);
			Fighter target = mEnemy;		
			if(fighter.mSkillController.mSkillData.type1 == (int)SkillType.Heal)
				target = mFighters[0];
			
			TaskManager.inst.RunSimpleTask(EnegySkillDelay(fighter, target, true));
		}
		
		//奥义的时候停止血量的伤害
		private IEnumerator EnegySkillDelay(Fighter fighter, Fighter target, bool isEnegySkill)
		{
			if(fighter == null || target == null)
				yield break;
			if(fighter.mMg != null)
				ShowBiSha(mWinCont, mWinCont.Depth + 100, fighter.mMg, null);
			else if(fighter.mFm != null)
				ShowBiSha(mWinCont, mWinCont.Depth + 100, null, fighter.mFm);
			TimeStop();
            yield return new _Wait(2);
            TimeRun();
			if(mIsStartBattle == false)
				yield break;
			fighter.RunSkill(target, isEnegySkill);
		}
		
		/// <summary>
		/// Freezes every fighter and skill controller; does nothing before StartBattle has created
		/// mEnemy.
		/// </summary>
		public void TimeStop()
		{
			if(mEnemy == null || mFighters == null)
				return;
			for(int i = 0; i < mFighters.Count; i ++)
			{
				mFighters[i].isEnegyFight = true;
				mFighters[i].mSkillController.mIsEnegySkillStop = true;
			}
			mEnemy.isEnegyFight = true;
			mEnemy.mSkillController.mIsEnegySkillStop = true;
		}
		
		/// <summary>
		/// Reverses TimeStop with the same guard.
		/// </summary>
		public void TimeRun()
		{
			if(mEnemy == null || mFighters == null)
				return;
			for(int i = 0; i < mFighters.Count; i ++)
			{
				mFighters[i].isEnegyFight = false;
				mFighters[i].mSkillController.mIsEnegySkillStop = false;
			}
			mEnemy.isEnegyFight = false;
			mEnemy.mSkillController.mIsEnegySkillStop = false;
			
		}
		
		/// <summary>
		/// Fills the party gauge to 100; with the default maximum of 100 the bar is full.
		/// </summary>
		public void SetFeverMax()
		{
			mFighterEnegy = 100;
			SetEnegyAmount(mFighterEnegySprite, mFighterEnegy/(float)mMaxFighterEnegy);
		}
		
		/// <summary>
		/// Leaving through the exit button counts as a defeat.
		/// </summary>
		public void GetOutFromButtle()
		{
			BattleEnd(false);
		}
		#endregion
		
		/// <summary>
		/// Stops the battle at once, removes the card glows, then fades the enemy on victory or the
		/// leader portrait on defeat over 0.5 s before End runs.
		/// </summary>
		public void BattleEnd(bool result)
		{
			mIsStartBattle = false;
			RemoveFightGirlsEffect();
            if (result) //如果胜利则怪物渐变消失
			{
				TweenColor tc = mEnemy.mMonster.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
				EventDelegate.Add(tc.onFinished, delegate {
                    End(result);
                }, true);
			}
			else
			{
				TweenColor tc = mLeaderTexture.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
				EventDelegate.Add(tc.onFinished, delegate {
                    End(result);
                }, true);
			}
		}
        /// <summary>
        /// Destroys each fighter's glow and clears the reference so AddPlayerEffect could add it
        /// again.
        /// </summary>
        public void RemoveFightGirlsEffect()
        {
            foreach(Fighter f in mFighters)
			{
				if(f.mEffect!= null)
				{
					EffectMgr.inst.DestroyEffect(f.mEffect);
					f.mEffect = null;
				}
			}
        }
		/// <summary>
		/// Tears down tasks, fighters, buffs, the enemy and the event subscriptions; mFighters and
		/// mFighterBuffs are cleared so the next StartBattle starts empty.
		/// </summary>
		public void End(bool result)
		{
			if(mProtal != null)
				EffectMgr.inst.DestroyEffect(mProtal);
			if(mEnegySkillTask != null)
				TaskManager.inst.StopTask(mEnegySkillTask);
			if(mReviveFaceTask != null)
				TaskManager.inst.StopTask(mReviveFaceTask);
			
			for(int i = 0; i < mFighters.Count; i ++)
			{
				mFighters[i].Dispose();
			}
			mFighters.Clear();
			foreach(Buff b in mFighterBuffs)
			{
				b.Dispose();
				
			}
			mFighterBuffs.Clear();
			if(mEnemy != null)
			{
				mEnemy.Dispose();
				mEnemy = null;
			}
			if(mOnDamageSub != null)
			{
				mOnDamageSub.Unsubscribe();
			}
			if(mOnBuffEndSub != null)
			{
				mOnBuffEndSub.Unsubscribe();
			}
			// A first-play victory goes only to the first-play window. Other victories send one
			// request: a friend-home key, an AnLei key chosen by form, or the normal key chosen by
			// form.
			if(result)
			{
				//第一次战斗
				if(PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
				{
					UMain.mr.uWinFirstPlay.Win();
					return;
				}
				
				if(MazeMgr.inst.mIsFriend)
				{
					RgNetwork.SendHttp(UMain.mr,"action","&key=i13&fid="+Dt.inst.dFhome.fid+"&a="+UMain.mr.uWinFriendHome.mBid+"&c=1");
				}
				else if(UMain.mr.uWinBattle.mIsAnLei)
				{
					if(mBattleForm == BattleForm.Battle)
						RgNetwork.SendHttp(UMain.mr, "action", "&key=k15&a=1", 2);
					else
						RgNetwork.SendHttp(UMain.mr, "action", "&key=j15&a=1", 2);	
				}
				else
				{
					// On a type 8 event grid, when fguide equals twice the field ID (field 7 and
					// fguide 14), the field's end value is parsed as the next talk ID.
					if(MazeMgr.inst.mNowEventGrid != null && MazeMgr.inst.mNowEventGrid.mData != null && 
					MazeMgr.inst.mNowEventGrid.mData.type ==  8 && MazeMgr.inst.mFieldData!= null &&
					 Dt.inst.fguide == MazeMgr.inst.mFieldData.id * 2)
					{
											
						MazeMgr.inst.mTalkID = Int32.Parse(MazeMgr.inst.mFieldData.end);
						
					}
					
					if(mBattleForm == BattleForm.Battle)
						RgNetwork.SendHttp(UMain.mr, "action", "&key=k2&a=1", 1);
					else
						RgNetwork.SendHttp(UMain.mr, "action", "&key=j2&a=1", 1);
				}
			}
			else
			{
				// Only defeats raise "Battle:End" here, with mResult false.
				BattleEndEvent e = new BattleEndEvent();
				e.mResult = result;
				EventManager.Notify("Battle:End", e); 
			}
		}
		
		/// <summary>
		/// End only tests for Battle; ActBattle and TreasurBattle share the other request keys.
		/// </summary>
		public enum BattleForm
		{
			Battle
			,ActBattle
			,TreasurBattle
		}
	}
	
}
