/*
 * One combatant in a battle, either a player's magic girl or an enemy monster, depending on which
 * constructor runs. Each constructor builds the fighter's sprites and timeline UI: girls get a
 * clickable card in their team slot, and enemies get an on-stage actor, an info panel and a card.
 * Each frame, Tick advances a turn timer by speed and drives the fill bar and card pulse, while
 * TickBuff advances the attached Buffs, which can stun the fighter or change its speed. Bisha and
 * ShowHuo react to BattleMgr's shared team energy. Dispose stops the timer and releases buffs, the
 * revive task and the skill controller.
 */
using com.rg.VeldeTor;
using obdelin;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor {
    public class Fighter {
        #region
        public int mClothesID;
        public int mGirlID;
        public int mMonsterID;
        public CONFIG_CLOTHES mData;
        public CONFIG_MAGICGIRL mGirlData;
        public CONFIG_MONSTER mMonsterData;
        public string mFighterName;
        /// <summary>
        /// 速度系数
        /// </summary>
        public float mSpeed;
        public SkillController mSkillController;
        public bool mIsCanAttack = true;
        /// <summary>
        /// Turn timer, advanced in Tick by speed and never reset there.
        /// </summary>
        public float mTime;
        public int mLv;
        public int mStar;
        public int mHp;
        public int mMaxHp;
        public int mEnegy;
        /// <summary>
        /// 总攻击力
        /// </summary>
        public float mAllAtk;
        public FighterType mType;
        /// <summary>
        /// 眩晕buff
        /// </summary>
        public bool mIsStun;
        /// <summary>
        /// 降低对方的攻击力buff
        /// </summary>
        public int mDecreaseAtk;
        /// <summary>
        /// Added to mSpeed in Tick; Speed buffs set it on every fighter and clear it when they end.
        /// </summary>
        public float mSpeedUp;
        public List<Buff> mBuffs = new List<Buff>();
        /// <summary>
        /// 头像
        /// </summary>
        public RgSprite mCard;
        private float mTimeLineWidth;
        public int mInspireAtk;
        public RgSprite mMonster;
        public Vector3 mSpawnPos;
        public int mIndex;
        public RgSprite mFighterEye;
        public RgSprite mFighterMouth;
        public ITask mReviveFaceTask;
        /// <summary>
        /// While true, Tick freezes the turn timer.
        /// </summary>
        public bool isEnegyFight;
        public MagicGirlsForFight mMg;
        public FightMonster mFm;
        public int mMaxEnegy = 100;
        public Effect mReadyEnegyEffect;
        public RgSprite mFaceIcon;
        /// <summary>
        /// Seconds a face icon stays up before Tick destroys it.
        /// </summary>
        private float mFaceIconCD = 1;
        public RgSprite mTimeCD;
        public RgSprite mEnemyTimeCD;
        public string mEffectCostomName;
        public Effect mEffect;
        /// <summary>
        /// Cycle length. Girls use 5 until their first crossing and 10 after it; enemies always use
        /// 10.
        /// </summary>
        private float mMaxTime = 5F;
        /// <summary>
        /// Display copy of mTime that wraps to 0 each cycle and drives the fill bar and card pulse.
        /// </summary>
        private float viewTime;
        #endregion
        public Fighter(MagicGirlsForFight mg, int index) {
            this.mMg = mg;
            this.mType = FighterType.MagicGirl;
            this.mClothesID = mg.cid;
            this.mData = mg.mcdata;
            this.mGirlID = mg.mid;
            this.mGirlData = mg.mdata;
            this.mLv = mg.lv;
            this.mAllAtk = mg.matk;
            this.mFighterName = BattleMgr.inst.GetLvBattleData(mg.lv, mData.names);
            this.mSpeed = mg.mSpd;
            this.mSkillController = new SkillController(this, false);
            this.mIndex = index;
            // Staggers the slots: index 2 starts at 1.5, so the cards do not cycle in step.
            mTime = 0.75f * index;
            viewTime = 0.75f * index;
            mTimeLineWidth = BattleMgr.inst.mTimeLine.Width;
            int depth = BattleMgr.inst.mTimeLine.Depth;
            mTimeCD = RgCreator.CreateSprite(BattleMgr.inst.mCardBgList[index].tf, "internalNGUI/Atlas/Base3/Base3", "fight_21", 0, -4.8f, BattleMgr.inst.mCardBgList[index].Depth + 2, UIWidget.Pivot.Top);
            mTimeCD.SetStyle(UIBasicSprite.Type.Filled);
            mTimeCD.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mTimeCD.SetFillAmount(0);
            // While the first-play flag is 0, the head comes from the internal first-play atlas;
            // otherwise it comes from the external atlas chosen by iconteam.
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                mCard = RgCreator.CreateSprite(BattleMgr.inst.mCardBgList[index].tf, "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase", mData.smallhead, 0, 3, depth + 2, UIWidget.Pivot.Bottom);
            } else {
                mCard = RgCreator.CreateSprite(BattleMgr.inst.mCardBgList[index].tf, "externalNGUI/Atlas/Head/Head" + mData.iconteam, mData.smallhead, 0, 3, depth + 2, UIWidget.Pivot.Bottom);
            }
            mCard.SetScale(0.82F);
            // Clicking the card tries to fire the energy skill.
            mCard.GetEventLis(true, false, true).onClick += (o) => {
                Bisha();
            };
            // AddCustomFight reads mGirlData and mIndex, so it must run after they are assigned.
            AddCustomFight();

        }
        public Fighter(FightMonster enemy) {
            this.mFm = enemy;
            this.mType = FighterType.Enemy;
            this.mMonsterData = enemy.mdata;
            this.mMonsterID = mMonsterData.id;
            this.mLv = enemy.mlv;
            this.mStar = enemy.mstar;
            this.mFighterName = MultiLanguage.inst.Format(mMonsterData.name);
            // Invariant culture makes a value like "1.5" parse the same on any device locale.
            this.mSpeed = float.Parse(mMonsterData.r1speed, System.Globalization.CultureInfo.InvariantCulture);
            this.mHp = enemy.mHp;
            // Enemies start at full health.
            this.mMaxHp = this.mHp;
            this.mAllAtk = enemy.mAtk;
            this.mSkillController = new SkillController(this, true);
            // Monsters with an animgroup use talk-actor art; the others borrow the leader actor of
            // a clothes entry.
            if (!string.IsNullOrEmpty(this.mMonsterData.animgroup)) {
                // The next line reads route, so animgroup must match an actor ID; a miss returns
                // null.
                var monsterData = GetActerDataByID(mMonsterData.animgroup);
                var url = "ActorTalk/" + monsterData.route + "/" + monsterData.route;
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                    mMonster = RgCreator.CreateSprite(BattleMgr.inst.mWinCont, "internalNGUI/Atlas/" + url, monsterData.route, 400, -60);
                } else {
                    mMonster = RgCreator.CreateSprite(BattleMgr.inst.mWinCont, "externalNGUI/Atlas/" + url, monsterData.route, 400, -60);
                }
                TalkMgr.inst.GetDecorations(mMonster, url, monsterData.decorations, monsterData.flipf, monsterData.position, false);
                // A flip of "1" mirrors the actor through a negative x scale.
                if (monsterData.flip == "1") {
                    mMonster.SetScale(new Vector3(-1F, 1F, 1F));
                }
                mMonster.SetScale(0.5F);
                mSpawnPos = mMonster.tf.position;
            } else {
                this.mData = this.GetClothesData(this.mMonsterData.girl);
                this.mMonster = BattleMgr.inst.CreateLeaderActor(BattleMgr.inst.mWinCont, 400, -60,
                    int.Parse(this.mData.acter), out mFighterEye, out mFighterMouth, mData.relex, true, 0.45f);
                mSpawnPos = mMonster.tf.position;
            }
            // Ping-pong tween that makes the actor bob in place.
            mMonster.SetTweenPos(0, 15, 1, UITweener.Style.PingPong);
            RgSprite btm = RgCreator.CreateSprite(BattleMgr.inst.mTimeLine.tf, "internalNGUI/Atlas/Base3/Base3", "fight_20", 260, 23, BattleMgr.inst.mTimeLine.Depth + 1);
            RgLabel state = RgCreator.CreateText(btm.tf, "敌方信息", 0.0f, 0.0f, btm.Depth + 1, 18, UIWidget.Pivot.Center);
            state.SetColor(Color.black);

            RgSprite bg = RgCreator.CreateSprite(BattleMgr.inst.mTimeLine.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_msgbot", 260, -60, BattleMgr.inst.mTimeLine.Depth + 1);
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            bg.SetWH(350, 100);


            int starNum = 0;
            // At most 7 stars are drawn, whatever the monster's star count.
            if (mStar > 7) {
                starNum = 7;
            } else {
                starNum = mStar;
            }
            for (int i = 0; i < starNum; i++) {
                // Centres the row at 40 units apart: 3 stars sit at -40, 0 and 40.
                RgSprite stars = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", -20 * (starNum - 1) + i * 40, 22, bg.Depth + 1);
            }
            RgSprite atkBg = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_03", -80, -20, bg.Depth + 1);
            atkBg.SetStyle(UIBasicSprite.Type.Sliced);
            atkBg.SetWH(210, 45);
            atkBg.SetScale(0.7F);
            RgLabel atk = RgCreator.CreateText(bg.tf, "ATK:" + mAllAtk, -80, -20, bg.Depth + 2);
            atk.SetColor(0xffa052ff);

            RgSprite atkBa = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_03", 80, -20, bg.Depth + 1);
            atkBa.SetStyle(UIBasicSprite.Type.Sliced);
            atkBa.SetWH(210, 45);
            atkBa.SetScale(0.7F);
            RgLabel spd = RgCreator.CreateText(bg.tf, "SPD:" + mSpeed, 80, -20, bg.Depth + 2);
            spd.SetColor(0xb0f474ff);

            RgSprite card = RgCreator.CreateSprite(BattleMgr.inst.mTimeLine.tf, "internalNGUI/Atlas/Base3/Base3",
                "fight_16", 500, -90, BattleMgr.inst.mTimeLine.Depth + 1, UIWidget.Pivot.Bottom);

            RgSprite cardbg = RgCreator.CreateSprite(card.tf, "internalNGUI/Atlas/Base3/Base3", "fight_19", 0, 122, card.Depth + 1);

            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
                mCard = RgCreator.CreateSprite(card.tf, "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase", mMonsterData.head, 0, 3, card.Depth + 2, UIWidget.Pivot.Bottom);
            } else {
                mCard = RgCreator.CreateSprite(card.tf, "externalNGUI/Atlas/Head/Head" + mMonsterData.iconteam, mMonsterData.head, 0, 3, card.Depth + 2, UIWidget.Pivot.Bottom);
            }
            mCard.SetScale(0.82F);

            RgSprite time = RgCreator.CreateSprite(card.tf, "internalNGUI/Atlas/Base3/Base3",
                 "fight_22", 0, 0, card.Depth + 1, UIWidget.Pivot.Top);
            time.SetStyle(UIBasicSprite.Type.Sliced);
            time.SetWH(104, 28);
            mTimeCD = RgCreator.CreateSprite(time.tf, "internalNGUI/Atlas/Base3/Base3",
                "fight_21", 0, -14, time.Depth + 1);
            mTimeCD.SetStyle(UIBasicSprite.Type.Filled);
            mTimeCD.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mTimeCD.SetFillAmount(0);
            // Enemies start with empty energy and a maximum of 100.
            mEnegy = 0;
            mMaxEnegy = 100;
            this.mEffectCostomName = "Shifa_fazhen_big";
        }
        public void Bisha() {
            // Uses the team energy held in BattleMgr, not this fighter's mEnegy. Below the
            // maximum, a click does nothing.
            if (BattleMgr.inst.mFighterEnegy >= BattleMgr.inst.mMaxFighterEnegy) {
                BattleMgr.inst.RemoveFightGirlsEffect();
                if (mEffect != null) {
                    EffectMgr.inst.DestroyEffect(mEffect, 0);
                }
                BattleMgr.inst.ClickEnegySkill(this);
            }
        }



        /// <summary>
        /// Linear scan that compares each actor ID's text form with the argument; returns the first
        /// match or null.
        /// </summary>
        public CONFIG_ACTER GetActerDataByID(string id) {
            foreach (var item in TableMgr.inst.TalkActorArray.items) {
                if (item.ID.ToString() == id) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear scan by clothes id; returns the first match or null.
        /// </summary>
        public CONFIG_CLOTHES GetClothesData(int id) {
            foreach (var item in TableMgr.inst.ClothesArray.items) {
                if (item.id == id) {
                    return item;
                }
            }
            return null;
        }


        public void Tick() {
            if (mFaceIcon != null) {
                // Counts down the face icon's lifetime; at zero the icon is destroyed and the
                // countdown resets to 1.
                mFaceIconCD -= Time.deltaTime;
                if (mFaceIconCD <= 0) {
                    mFaceIcon = UtilG.Destory(mFaceIcon);
                    mFaceIcon = null;
                    mFaceIconCD = 1;
                }
            }
            // Stun or an energy fight freezes the timers, but the face icon countdown above still
            // runs.
            if (mIsStun || isEnegyFight) {
                return;
            }
            // Equivalent to (mSpeed + mSpeedUp) * deltaTime. For example, 1.0 + 0.5 at 0.02 adds
            // 0.03. A zero delta makes the divisor infinite and adds 0.
            mTime += (mSpeed + mSpeedUp) / (1 / Time.deltaTime);
            viewTime += (mSpeed + mSpeedUp) / (1 / Time.deltaTime);
            if (mType == FighterType.Enemy) {
                mMaxTime = 10;
            }
            // Each full cycle wraps the display timer and pulses the card to scale 1, then back to
            // 0.82.
            if (viewTime >= mMaxTime) {
                viewTime = 0;
                if (mCard != null) {
                    var tween = mCard.SetTweenTowardScale(1, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    // The true flag removes the callback after it fires once, so pulses do not
                    // stack.
                    EventDelegate.Add(tween.onFinished, () => {
                        mCard.SetTweenTowardScale(0.82f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    }, true);
                }
            }
            if (mType == FighterType.Enemy) {
                mMaxTime = 10;
            }
            // For girls, mTime and viewTime start equal and grow equally. The frame where both
            // first reach 5 wraps the display and switches the cycle to 10, so later cycles last
            // 10.
            if (mTime >= mMaxTime) {
                mMaxTime = 10;
            }
            if (mTimeCD != null) {
                // Fill runs from 0 to 1 across one cycle.
                float fill = viewTime / mMaxTime;
                mTimeCD.SetFillAmount(fill);
            }
        }
        private void AddCustomFight() {
            // Nature 1 to 4 picks a sub circle effect; any other value leaves the name unchanged.
            switch (mGirlData.nature) {
                case 1: mEffectCostomName = "Shifa_fazhen_sub_shui"; break;
                case 2: mEffectCostomName = "Shifa_fazhen_sub_huo"; break;
                case 3: mEffectCostomName = "Shifa_fazhen_sub_feng"; break;
                case 4: mEffectCostomName = "Shifa_fazhen_sub_di"; break;
                default:
                    break;
            }
            // Slot 0 always uses the big circle, overriding the nature choice.
            if (mIndex == 0) {
                mEffectCostomName = "Shifa_fazhen_big";
            }

        }
        public void ShowHuo() {
            if (mType == FighterType.MagicGirl) {
                // Created at most once while the effect field is null, and only at full team
                // energy.
                if (mReadyEnegyEffect == null) {
                    if (BattleMgr.inst.mFighterEnegy >= BattleMgr.inst.mMaxFighterEnegy) {
                        mReadyEnegyEffect = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "Icon_out_effect");
                        mReadyEnegyEffect.Go.transform.parent = mCard.tf;
                        // Offsets the effect half the card's width left and half its height up
                        // from the card's origin.
                        mReadyEnegyEffect.Go.transform.localPosition = new Vector3(-mCard.Width / 2f, mCard.Height / 2f, 0);
                    }
                }
            }
        }

        /// <summary>
        ///     执行每一个buff的tick
        /// </summary>
        public void TickBuff() {
            // Ended buffs stay in the list, and their Tick returns at once.
            if (this.mBuffs != null && this.mBuffs.Count > 0) {
                for (int i = 0; i < this.mBuffs.Count; i++) {
                    this.mBuffs[i].Tick();
                }
            }
        }

        public void ChangeFaceIcon(int id, RgSprite npc, RgSprite face, TalkDirection dir) {
            if (npc == null || face == null) {
                return;
            }
            // Shows a new icon only when none is up; Tick removes it after mFaceIconCD runs out.
            if (mFaceIcon == null) {
                mFaceIcon = TalkMgr.inst.GetFaceIcon(id, npc, face, dir);
            }
        }

        public void FlyOut() {

        }

        public void FlyIn() {

        }

        public void RunSkill(Fighter target, bool isEnegySkill) {
            mSkillController.RunSkill(target, isEnegySkill);
        }

        public void Dispose() {
            mTime = 0;
            // Marking the fighter stunned keeps Tick from advancing the timer after disposal.
            mIsStun = true;
            foreach (var item in mBuffs) {
                item.Dispose();
            }
            if (mReviveFaceTask != null) {
                TaskManager.inst.StopTask(mReviveFaceTask);
            }
            if (mSkillController != null) {
                mSkillController.Dispose();
            }
        }
    }
}
