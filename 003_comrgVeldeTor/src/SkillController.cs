/*
 * Drives one fighter's attack in battle, from visual effects to damage. The constructor loads the
 * skill row and damage weights, from level tables for player fighters or from monster data for
 * enemies. RunSkill calls InitEffect, which spawns effects and starts the SmallFly or BigFly
 * coroutine to move a projectile each frame. On arrival these call Hit, which InitEffect also
 * calls directly for type1 2 skills. Hit plays the knockback and, once the battle has started,
 * runs Run, which applies type and nature multipliers and sends Battle:OnDamage events on a
 * timetable.
 */
namespace com.rg.VeldeTor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class SkillController
    {
        public Fighter mFighter;
        public int mSkillID;
        /// <summary>
        /// These are weights, not amounts: Run splits each hit's attack between type1 and type2 in
        /// the ratio mSkillAtk1 : mSkillAtk2.
        /// </summary>
        private int mSkillAtk1;
        private int mSkillAtk2;
        /// <summary>
        /// Per-hit damage most recently computed by Run; it is overwritten on every scheduled hit.
        /// </summary>
        public int mSkillDamage1;
        public int mSkillDamage2;
        /// <summary>
        /// Tracks projectile and hit effects so Dispose can destroy all of them at once with no
        /// delay.
        /// </summary>
        private List<Effect> mFlySkillEffect = new List<Effect>();
        private List<Effect> mHitSkillEffect = new List<Effect>();
        public string mSkillName;
        public int mBuffValue;
        public obdelin.CONFIG_SKILL mSkillData;
        public ITask mSkillTask;
        /// <summary>
        /// While this is true, SmallFly and BigFly stop moving their projectile and wait frame by
        /// frame.
        /// </summary>
        public bool mIsEnegySkillStop;
        private Effect flyEffect;
        private ITask mSmallTask;
        private Effect bigFlyEffect;
        private ITask mBigTask;
        private Effect portal;

        /// <summary>
        /// Player fighters read the buff, skill id, weights and name from level-dependent strings
        /// through GetLvBattleData for mLv. Enemies read the r1 fields of their monster row. Every
        /// numeric value goes through int.Parse, so a non-integer string throws here.
        /// </summary>
        public SkillController(Fighter fighter, bool isEnemy = false)
        {
            this.mFighter = fighter;
            if (!isEnemy)
            {
                this.mBuffValue = int.Parse(BattleMgr.inst.GetLvBattleData(this.mFighter.mLv, this.mFighter.mData.buffs));
                this.mSkillID = int.Parse(BattleMgr.inst.GetLvBattleData(this.mFighter.mLv, this.mFighter.mData.skills));
                this.mSkillAtk1 = int.Parse(BattleMgr.inst.GetLvBattleData(this.mFighter.mLv, this.mFighter.mData.skill1s));
                this.mSkillAtk2 = int.Parse(BattleMgr.inst.GetLvBattleData(this.mFighter.mLv, this.mFighter.mData.skill2s));
                this.mSkillName = BattleMgr.inst.GetLvBattleData(this.mFighter.mLv, this.mFighter.mData.skillnames);
            }
            else
            {
                this.mBuffValue = int.Parse(this.mFighter.mMonsterData.r1buff);
                this.mSkillID = int.Parse(this.mFighter.mMonsterData.r1skill);
                this.mSkillAtk1 = int.Parse(this.mFighter.mMonsterData.r1skill1);
                this.mSkillAtk2 = int.Parse(this.mFighter.mMonsterData.r1skill2);
                this.mSkillName = this.mFighter.mMonsterData.skill1name;
            }
            // The skill row must be found, because InitEffect and Run read its fields directly.
            this.mSkillData = this.GetSkillData(this.mSkillID);
        }

        /// <summary>
        /// Entry point; all the work happens in InitEffect.
        /// </summary>
        public void RunSkill(Fighter target, bool isEnegySkill)
        {
            this.InitEffect(target, isEnegySkill);
        }

        public void Dispose()
        {
            if (this.mFlySkillEffect.Count > 0)
            {
                for (int i = 0; i < this.mFlySkillEffect.Count; i++)
                {
                    EffectMgr.inst.DestroyEffect(this.mFlySkillEffect[i], 0f);
                }
            }
            this.mFlySkillEffect.Clear();
            if (this.mHitSkillEffect.Count > 0)
            {
                for (int j = 0; j < this.mHitSkillEffect.Count; j++)
                {
                    EffectMgr.inst.DestroyEffect(this.mHitSkillEffect[j], 0f);
                }
            }
            this.mHitSkillEffect.Clear();
            if (this.flyEffect != null)
            {
                EffectMgr.inst.DestroyEffect(this.flyEffect, 0f);
            }
            if (this.bigFlyEffect != null)
            {
                EffectMgr.inst.DestroyEffect(this.bigFlyEffect, 0f);
            }
            if (this.portal != null)
            {
                EffectMgr.inst.DestroyEffect(this.portal, 0f);
            }
        }

        /// <summary>
        /// Matches on the id's decimal text, so type "3" finds the row with id 3. Returns the first
        /// match, or null when there is none; Run needs a match because it reads the row's fields
        /// directly.
        /// </summary>
        public obdelin.CONFIG_RANK GetRankDataByType(string type)
        {
            using (List<obdelin.CONFIG_RANK>.Enumerator enumerator = TableMgr.inst.RankArray.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_RANK current = enumerator.Current;
                    int rankId = current.id;
                    if (rankId.ToString() == type)
                    {
                        return current;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetRankDataByType, done over the nature table and keyed by the id's text.
        /// </summary>
        public obdelin.CONFIG_NATURE GetNatureDataByNature(string nature)
        {
            using (List<obdelin.CONFIG_NATURE>.Enumerator enumerator = TableMgr.inst.NatureArray.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_NATURE current = enumerator.Current;
                    int natureId = current.id;
                    if (natureId.ToString() == nature)
                    {
                        return current;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Called when a projectile arrives or, for type1 2 skills, straight from InitEffect.
        /// Energy skills shake the camera. A target on the other side from the attacker is knocked
        /// back, and damage starts only if the battle has started.
        /// </summary>
        public void Hit(Fighter target, bool isEnegySkill)
        {
            if (isEnegySkill)
            {
                UMain.mr.SharkCam(0.5f);
            }
            if (target != null)
            {
                if (target.mType != this.mFighter.mType)
                {
                    if (target.mType == FighterType.Enemy)
                    {
                        // Enemy knockback: snap Y to -60, ease to x 420 in 0.25 s, ease back to
                        // 400, then resume the endless 15-unit ping-pong bob. Each onFinished
                        // handler is added as one-shot, so it fires only once.
                        target.mMonster.Y = -60f;
                        TweenPosition ta = target.mMonster.SetTweenTowardPos(420f, target.mMonster.Y, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        EventDelegate.Add(ta.onFinished, delegate {
                            TweenPosition tb = target.mMonster.SetTweenTowardPos(400f, target.mMonster.Y, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
                            EventDelegate.Add(tb.onFinished, delegate {
                                target.mMonster.SetTweenPos(0f, 15f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                            }, true);
                        }, true);
                    }
                    else if ((BattleMgr.inst.mLeaderTexture != null) && (BattleMgr.inst.mLeaderTexture.tf != null))
                    {
                        // Same sequence for the leader's texture, out to x -370 and back to -350.
                        // It is skipped if the texture or its transform is gone.
                        BattleMgr.inst.mLeaderTexture.Y = -55f;
                        TweenPosition ta = BattleMgr.inst.mLeaderTexture.SetTweenTowardPos(-370f, BattleMgr.inst.mLeaderTexture.Y, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        EventDelegate.Add(ta.onFinished, delegate {
                            TweenPosition tb = BattleMgr.inst.mLeaderTexture.SetTweenTowardPos(-350f, BattleMgr.inst.mLeaderTexture.Y, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
                            EventDelegate.Add(tb.onFinished, delegate {
                                BattleMgr.inst.mLeaderTexture.SetTweenPos(0f, 15f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                            }, true);
                        }, true);
                    }
                }
                if (BattleMgr.inst.mIsStartBattle)
                {
                    // Damage is applied over time by Run; its task handle is kept in mSkillTask.
                    this.mSkillTask = TaskManager.inst.RunSimpleTask(this.Run(target, isEnegySkill), 0);
                }
            }
        }

        /// <summary>
        /// Normal attacks use the normal fly and hit paths; energy skills use the big ones.
        /// </summary>
        public void InitEffect(Fighter target, bool isEnegySkill)
        {
            string flyPath = this.mSkillData.flynormal;
            string hitPath = this.mSkillData.hitnormal;
            if (isEnegySkill)
            {
                flyPath = this.mSkillData.flybig;
                hitPath = this.mSkillData.hitbig;
            }
            Vector3 spawnPos = new Vector3(-0.06f, 0f, 0f);
            // All effects, sounds and every route to Hit sit inside this check. With no fly path,
            // only the attacker's lunge at the end runs.
            if (!string.IsNullOrEmpty(flyPath))
            {
                // Enemies fire from (0.5, 0). Player fighters read an "x,y" offset from the
                // coordinate row for their mIndex, so "-1.2,0.3" gives (-1.2, 0.3, -1).
                if (this.mFighter.mType == FighterType.Enemy)
                {
                    spawnPos = new Vector3(0.5f, 0f, -1f);
                }
                else
                {
                    obdelin.CONFIG_COORDINATE tInfo = this.GetCoordiNameData(this.mFighter.mIndex);
                    spawnPos = new Vector3(float.Parse(tInfo.offset.Split(',')[0]), float.Parse(tInfo.offset.Split(',')[1]), -1f);
                }
                if ((this.mFighter.mType == FighterType.Enemy) || (this.mFighter.mIndex == 0))
                {
                    if (flyPath != this.mSkillData.flybig)
                    {
                        flyPath = this.mSkillData.flynormal;
                    }
                }
                // There are three cases. An energy skill launches a big projectile from (0, 1.5)
                // and runs BigFly. A type1 other than 2 launches a normal projectile plus a portal
                // effect lasting 2 s, and runs SmallFly. Type1 2 has no projectile and lands its
                // hit effect on the target at once.
                if (isEnegySkill)
                {
                    spawnPos = new Vector3(0f, 1.5f, 0f);
                    this.bigFlyEffect = EffectMgr.inst.AddEffect(new Vector3(spawnPos.x, spawnPos.y, -1f), EffectType.SceneEffect, flyPath, 0);
                    this.mBigTask = TaskManager.inst.RunSimpleTask(this.BigFly(target, spawnPos, hitPath), 0);
                }
                else if (this.mFighter.mSkillController.mSkillData.type1 != 2)
                {
                    this.flyEffect = EffectMgr.inst.AddEffect(new Vector3(spawnPos.x, spawnPos.y, -1f), EffectType.SceneEffect, flyPath, 0);
                    this.portal = EffectMgr.inst.AddEffect(spawnPos, EffectType.SceneEffect, this.mFighter.mEffectCostomName, 0);
                    Sound.instance.PlaySoundOneShotSpecial("internalSound/attack");
                    EffectMgr.inst.DestroyEffect(this.portal, 2f);
                    this.mSmallTask = TaskManager.inst.RunSimpleTask(this.SmallFly(target, spawnPos, hitPath), 0);
                }
                else
                {
                    // The portal sits at a fixed point on the attacker's side, x -1.1 for player
                    // fighters and 1 for enemies, rotated 180 degrees.
                    Vector3 pos = new Vector3(-1.1f, 0.66f, -1f);
                    if (this.mFighter.mType == FighterType.Enemy)
                    {
                        pos = new Vector3(1f, 0.66f, -1f);
                    }
                    this.portal = EffectMgr.inst.AddEffect(pos, EffectType.SceneEffect, "jineng_top_big_shifa_new", 0);
                    this.portal.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
                    Sound.instance.PlaySoundOneShotSpecial("internalSound/attack");
                    EffectMgr.inst.DestroyEffect(this.portal, 2f);
                    if (!string.IsNullOrEmpty(hitPath))
                    {
                        // Player-side targets are hit at the shared leader spawn point rather than
                        // their own mSpawnPos, as in both fly coroutines.
                        Vector3 hitPos = target.mSpawnPos;
                        if (target.mType == FighterType.Fighter)
                        {
                            hitPos = BattleMgr.inst.mLeaderSpawn;
                        }
                        hitPos = (!isEnegySkill && (this.mSkillData.type1 != 2)) ? new Vector3(hitPos.x, spawnPos.y, -1f) : new Vector3(hitPos.x, hitPos.y, -1f);
                        Effect item = EffectMgr.inst.AddEffect(hitPos, EffectType.SceneEffect, hitPath, 0);
                        // Enemies and the fighter at index 0 use the big sound variants, and all
                        // others use the normal ones. The same rule picks the fly sounds below and
                        // the hit sounds in SmallFly and BigFly.
                        if ((this.mFighter.mType == FighterType.Enemy) || (this.mFighter.mIndex == 0))
                        {
                            if (!string.IsNullOrEmpty(this.mSkillData.bighitsound))
                            {
                                Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.bighitsound);
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.mSkillData.hitsound))
                        {
                            Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.hitsound);
                        }
                        this.mHitSkillEffect.Add(item);
                        // Directional hit effects are turned -130 degrees when striking the player
                        // side and -50 when striking enemies; type1 2 effects keep their default
                        // rotation.
                        if (this.mSkillData.type1 != 2)
                        {
                            if (target.mType == FighterType.Fighter)
                            {
                                item.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -130f));
                            }
                            else
                            {
                                item.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -50f));
                            }
                        }
                        EffectMgr.inst.DestroyEffect(item, 1f);
                    }
                    // Hit is called directly because no projectile will arrive to call it, with or
                    // without a hit effect.
                    this.Hit(target, false);
                }
                if ((this.mFighter.mType == FighterType.Enemy) || (this.mFighter.mIndex == 0))
                {
                    if (!string.IsNullOrEmpty(this.mSkillData.bigsound))
                    {
                        Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.bigsound);
                    }
                }
                else if (!string.IsNullOrEmpty(this.mSkillData.flysound))
                {
                    Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.flysound);
                }
                // Kept in mFlySkillEffect so Dispose can destroy the projectiles even mid-flight.
                this.mFlySkillEffect.Add(this.flyEffect);
                this.mFlySkillEffect.Add(this.bigFlyEffect);
                // The energy projectile gets the same -130 or -50 turn as the hit effects. A
                // normal projectile aimed at the player side is rotated 180 degrees.
                if (isEnegySkill)
                {
                    if (target.mType == FighterType.Fighter)
                    {
                        this.bigFlyEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -130f));
                    }
                    else
                    {
                        this.bigFlyEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -50f));
                    }
                }
                else if ((target.mType == FighterType.Fighter) && ((this.flyEffect != null) && (this.flyEffect.Go != null)))
                {
                    this.flyEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 180f));
                }
            }
            // Attacker lunge, which runs even without a fly path. The monster darts to x 300 in
            // 0.15 s, returns to 400 in 0.25 s and resumes bobbing. The leader at index 0 does the
            // same, from -250 back to -350. Other player fighters do not move.
            if (this.mFighter.mType == FighterType.Enemy)
            {
                if (this.mFighter.mMonster != null)
                {
                    this.mFighter.mMonster.Y = -60f;
                    TweenPosition ta = this.mFighter.mMonster.SetTweenTowardPos(300f, this.mFighter.mMonster.Y, 0.15f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(ta.onFinished, delegate {
                        TweenPosition tb = this.mFighter.mMonster.SetTweenTowardPos(400f, this.mFighter.mMonster.Y, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        EventDelegate.Add(tb.onFinished, delegate {
                            this.mFighter.mMonster.SetTweenPos(0f, 15f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                        }, true);
                    }, true);
                }
            }
            else if ((this.mFighter.mIndex == 0) && (BattleMgr.inst.mLeaderTexture != null))
            {
                BattleMgr.inst.mLeaderTexture.Y = -55f;
                TweenPosition eventDelegate = BattleMgr.inst.mLeaderTexture.SetTweenTowardPos(-250f, BattleMgr.inst.mLeaderTexture.Y, 0.15f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(eventDelegate.onFinished, delegate {
                    TweenPosition backDelegate = BattleMgr.inst.mLeaderTexture.SetTweenTowardPos(-350f, BattleMgr.inst.mLeaderTexture.Y, 0.25f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(backDelegate.onFinished, delegate {
                        BattleMgr.inst.mLeaderTexture.SetTweenPos(0f, 15f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    }, true);
                }, true);
            }
        }

        /// <summary>
        /// Moves the energy projectile toward the target one step per frame until it is within 0.2
        /// units. It then spawns the hit effect, removes the projectile and calls Hit with
        /// isEnegySkill true, which doubles the attack in Run. The loop also ends without a hit if
        /// the effect or its GameObject disappears first.
        /// </summary>
        public IEnumerator BigFly(Fighter target, Vector3 spawnPos, string hitPath)
        {
            while ((this.bigFlyEffect != null) && (this.bigFlyEffect.Go != null))
            {
                while (this.mIsEnegySkillStop)
                {
                    yield return null;
                }
                // The target point is read again every frame, so the projectile follows a moving
                // target; player-side targets use the leader spawn.
                Vector3 tPos = target.mSpawnPos;
                if (target.mType == FighterType.Fighter)
                {
                    tPos = BattleMgr.inst.mLeaderSpawn;
                }
                tPos = new Vector3(tPos.x, tPos.y, -1f);
                float mutiple = 4.5f;
                // Speed comes from the skill row, parsed with the invariant culture, in units per
                // second. For example, speed "6" with a 0.02 s frame moves 0.12 units.
                mutiple = float.Parse(this.mSkillData.speed, System.Globalization.CultureInfo.InvariantCulture);
                this.bigFlyEffect.Go.transform.position = Vector3.MoveTowards(this.bigFlyEffect.Go.transform.position, tPos, Time.deltaTime * mutiple);
                // 0.2 is the arrival radius. MoveTowards never overshoots, so the projectile
                // always ends inside it if the target stays put.
                if (Vector3.Distance(this.bigFlyEffect.Go.transform.position, tPos) <= 0.2f)
                {
                    if (!string.IsNullOrEmpty(hitPath))
                    {
                        Effect hitEffect = EffectMgr.inst.AddEffect(tPos, EffectType.SceneEffect, hitPath, 0);
                        if ((this.mFighter.mType == FighterType.Enemy) || (this.mFighter.mIndex == 0))
                        {
                            if (!string.IsNullOrEmpty(this.mSkillData.bighitsound))
                            {
                                Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.bighitsound);
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.mSkillData.hitsound))
                        {
                            Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.hitsound);
                        }
                        this.mHitSkillEffect.Add(hitEffect);
                        if (this.mSkillData.type1 != 2)
                        {
                            if (target.mType == FighterType.Fighter)
                            {
                                hitEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -130f));
                            }
                            else
                            {
                                hitEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -50f));
                            }
                        }
                        EffectMgr.inst.DestroyEffect(hitEffect, 1f);
                    }
                    this.bigFlyEffect.RemoveEffect(true);
                    this.Hit(target, true);
                    break;
                }
                yield return null;
            }
        }

        /// <summary>
        /// Returns the first coordinate row whose ID equals the given fighter index, or null.
        /// InitEffect needs a match for every player fighter whose skill has a fly path.
        /// </summary>
        private obdelin.CONFIG_COORDINATE GetCoordiNameData(int id)
        {
            using (List<obdelin.CONFIG_COORDINATE>.Enumerator enumerator = TableMgr.inst.AddCoordiNameArray.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_COORDINATE current = enumerator.Current;
                    if (current.ID == id)
                    {
                        return current;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first skill row with this id, or null.
        /// </summary>
        private obdelin.CONFIG_SKILL GetSkillData(int id)
        {
            using (List<obdelin.CONFIG_SKILL>.Enumerator enumerator = TableMgr.inst.SkillArray.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_SKILL current = enumerator.Current;
                    if (current.id == id)
                    {
                        return current;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs as a coroutine started by Hit. It first adds 5 energy to the side that was hit. It
        /// then computes one attack value, deals it across the hits listed in timenormal, and
        /// finally applies the skill buff.
        /// </summary>
        private IEnumerator Run(Fighter target, bool isEnegySkill)
        {
            float tempTime = 0f;
            // Holds hit times in seconds since the coroutine started; "0.2,0.5,0.8" gives three
            // hits. The times must be ascending, because index only moves forward.
            string[] timesStr = this.mSkillData.timenormal.Split(',');
            float[] times = new float[timesStr.Length];
            for (int i = 0; i < times.Length; i++)
            {
                times[i] = float.Parse(timesStr[i]);
            }
            int index = 0;
            List<int> damage1 = new List<int>();
            List<int> damage2 = new List<int>();
            // Energy goes to the target. Player-side targets fill the shared BattleMgr gauge and
            // enemies fill their own mEnegy, each capped at its maximum before the sprite shows
            // the ratio. For example, 98 + 5 against a maximum of 100 becomes 100, a ratio of 1.
            if (target.mType == FighterType.Fighter)
            {
                BattleMgr.inst.mFighterEnegy += 5;
                if (BattleMgr.inst.mFighterEnegy >= BattleMgr.inst.mMaxFighterEnegy)
                {
                    BattleMgr.inst.mFighterEnegy = BattleMgr.inst.mMaxFighterEnegy;
                }
                BattleMgr.inst.SetEnegyAmount(BattleMgr.inst.mFighterEnegySprite, (1f * BattleMgr.inst.mFighterEnegy) / BattleMgr.inst.mMaxFighterEnegy);
            }
            else
            {
                target.mEnegy += 5;
                if (target.mEnegy >= target.mMaxEnegy)
                {
                    target.mEnegy = target.mMaxEnegy;
                }
                BattleMgr.inst.SetEnegyAmount(BattleMgr.inst.mEnemyEnegySprite, (1f * target.mEnegy) / target.mMaxEnegy);
            }
            // Player attacking an enemy: upPer adds numg - 1 for each entry in the rank row's g
            // list equal to the monster's type, and numbg - 1 for each entry in bg. The nature row
            // does the same for a single nature. For example, a g match with numg "1.2" plus a
            // nature bg match with numbg "0.8" gives 0.2 - 0.2 = 0, leaving tAtk unchanged. The g
            // match alone turns 100 into 120.
            float tAtk = this.mFighter.mAllAtk;
            if ((target.mType == FighterType.Enemy) && (this.mFighter.mType == FighterType.Fighter))
            {
                obdelin.CONFIG_RANK rankData = this.GetRankDataByType(this.mFighter.mData.type);
                string tMonType = target.mMonsterData.type.ToString();
                float upPer = 0f;
                if (!string.IsNullOrEmpty(rankData.g))
                {
                    // A type listed twice in g is counted twice.
                    string[] goodTypes = rankData.g.Split(',');
                    for (int i = 0; i < goodTypes.Length; i++)
                    {
                        if (goodTypes[i] == tMonType)
                        {
                            upPer += UtilG.ConvertToFloat(rankData.numg) - 1f;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(rankData.bg))
                {
                    string[] badTypes = rankData.bg.Split(',');
                    for (int i = 0; i < badTypes.Length; i++)
                    {
                        if (badTypes[i] == tMonType)
                        {
                            upPer += UtilG.ConvertToFloat(rankData.numbg) - 1f;
                        }
                    }
                }
                obdelin.CONFIG_NATURE natureData = this.GetNatureDataByNature(this.mFighter.mGirlData.nature.ToString());
                string tMonNature = target.mMonsterData.nature.ToString();
                if (!string.IsNullOrEmpty(natureData.g) && (natureData.g == tMonNature))
                {
                    upPer += UtilG.ConvertToFloat(natureData.numg) - 1f;
                }
                if (!string.IsNullOrEmpty(natureData.bg) && (natureData.bg == tMonNature))
                {
                    upPer += UtilG.ConvertToFloat(natureData.numbg) - 1f;
                }
                tAtk *= 1f + upPer;
            }
            // Enemy attacking the player side uses the same calculation, with the monster's rank
            // and nature checked against the target's type and its girl data nature. Attacks
            // between fighters on the same side keep mAllAtk unchanged.
            if ((target.mType == FighterType.Fighter) && (this.mFighter.mType == FighterType.Enemy))
            {
                obdelin.CONFIG_RANK rankData = this.GetRankDataByType(this.mFighter.mMonsterData.type.ToString());
                string tLeaderType = target.mData.type;
                float upPer = 0f;
                if (!string.IsNullOrEmpty(rankData.g))
                {
                    string[] goodTypes = rankData.g.Split(',');
                    for (int i = 0; i < goodTypes.Length; i++)
                    {
                        if (goodTypes[i] == tLeaderType)
                        {
                            upPer += UtilG.ConvertToFloat(rankData.numg) - 1f;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(rankData.bg))
                {
                    string[] badTypes = rankData.bg.Split(',');
                    for (int i = 0; i < badTypes.Length; i++)
                    {
                        if (badTypes[i] == tLeaderType)
                        {
                            upPer += UtilG.ConvertToFloat(rankData.numbg) - 1f;
                        }
                    }
                }
                obdelin.CONFIG_NATURE natureData = this.GetNatureDataByNature(this.mFighter.mMonsterData.nature.ToString());
                string tLeaderNature = target.mGirlData.nature.ToString();
                if (!string.IsNullOrEmpty(natureData.g) && (natureData.g == tLeaderNature))
                {
                    upPer += UtilG.ConvertToFloat(natureData.numg) - 1f;
                }
                if (!string.IsNullOrEmpty(natureData.bg) && (natureData.bg == tLeaderNature))
                {
                    upPer += UtilG.ConvertToFloat(natureData.numbg) - 1f;
                }
                tAtk *= 1f + upPer;
            }
            // Rounded up before doubling, so 120.3 becomes 121, and an energy skill makes it 242.
            tAtk = Mathf.CeilToInt(tAtk);
            if (isEnegySkill)
            {
                tAtk *= 2f;
            }
            // One iteration per frame. At most one hit fires per frame even if several times have
            // passed, so hits that fall due together are spread over consecutive frames.
            while (true)
            {
                tempTime += Time.deltaTime;
                if (index >= times.Length)
                {
                    // After the last hit, a buff value other than empty or "0" is applied with
                    // mBuffValue, and then the coroutine ends.
                    if (!string.IsNullOrEmpty(this.mSkillData.buff) && (this.mSkillData.buff != "0"))
                    {
                        BattleMgr.inst.AddBuff(int.Parse(this.mSkillData.buff), this.mBuffValue);
                    }
                    yield break;
                }
                if (tempTime >= times[index])
                {
                    int tId = this.mFighter.mGirlID;
                    if (this.mFighter.mType == FighterType.Enemy)
                    {
                        tId = this.mFighter.mMonsterID;
                    }
                    BattleOnDamageEvent tBode = new BattleOnDamageEvent();
                    // Each hit starts from the full share of (tAtk - mDecreaseAtk + mInspireAtk)
                    // for each damage type, split by the weights mSkillAtk1 : mSkillAtk2 and
                    // rounded up. For example, 100 with weights 3 and 1 gives 75 and 25.
                    this.mSkillDamage1 = Mathf.CeilToInt(((tAtk - this.mFighter.mDecreaseAtk) + this.mFighter.mInspireAtk) * ((float) this.mSkillAtk1 / (this.mSkillAtk1 + this.mSkillAtk2)));
                    this.mSkillDamage2 = Mathf.CeilToInt(((tAtk - this.mFighter.mDecreaseAtk) + this.mFighter.mInspireAtk) * ((float) this.mSkillAtk2 / (this.mSkillAtk1 + this.mSkillAtk2)));
                    // Earlier hits deal index / count of the full share, truncated, and the last
                    // hit deals the full share minus what they dealt, so the total equals one full
                    // share. For example, a share of 75 over three hits gives 0, 25, then 75 - 25
                    // = 50, and a share of 25 gives 0, 8, then 17. Index 0 always yields 0 unless
                    // it is the only hit.
                    if (index < (times.Length - 1))
                    {
                        this.mSkillDamage1 = (int) (this.mSkillDamage1 * (((float) index) / ((float) times.Length)));
                        damage1.Add(this.mSkillDamage1);
                        this.mSkillDamage2 = (int) (this.mSkillDamage2 * (((float) index) / ((float) times.Length)));
                        damage2.Add(this.mSkillDamage2);
                    }
                    else if (index == (times.Length - 1))
                    {
                        int tSumDmg = 0;
                        foreach (int i in damage1)
                        {
                            tSumDmg += i;
                        }
                        this.mSkillDamage1 -= tSumDmg;
                        tSumDmg = 0;
                        foreach (int i in damage2)
                        {
                            tSumDmg += i;
                        }
                        this.mSkillDamage2 -= tSumDmg;
                    }
                    // Zero damage is not reported, so the first of several hits sends no event.
                    if (this.mSkillDamage1 != 0)
                    {
                        tBode.mSkillType = (SkillType) this.mSkillData.type1;
                        tBode.mDamage = this.mSkillDamage1;
                        tBode.mAttacker = this.mFighter;
                        tBode.mTarget = target;
                        EventManager.Notify("Battle:OnDamage", tBode);
                    }
                    // tBode is reused, so the second Notify sends the same object with its fields
                    // overwritten for type2.
                    if (this.mSkillDamage2 != 0)
                    {
                        tBode.mSkillType = (SkillType) this.mSkillData.type2;
                        tBode.mDamage = this.mSkillDamage2;
                        tBode.mAttacker = this.mFighter;
                        tBode.mTarget = target;
                        EventManager.Notify("Battle:OnDamage", tBode);
                    }
                    index++;
                }
                yield return null;
            }
        }

        /// <summary>
        /// Works like BigFly for normal projectiles, but with a fixed speed factor of 3. On arrival
        /// it calls Hit with isEnegySkill false and destroys the projectile through EffectMgr
        /// instead of RemoveEffect.
        /// </summary>
        public IEnumerator SmallFly(Fighter target, Vector3 spawnPos, string hitPath)
        {
            while ((this.flyEffect != null) && (this.flyEffect.Go != null))
            {
                while (this.mIsEnegySkillStop)
                {
                    yield return null;
                }
                Vector3 tPos = target.mSpawnPos;
                if (target.mType == FighterType.Fighter)
                {
                    tPos = BattleMgr.inst.mLeaderSpawn;
                }
                // Except for type1 2, the target point keeps the spawn height, so the projectile
                // travels level with the point it was fired from.
                tPos = (this.mSkillData.type1 != 2) ? new Vector3(tPos.x, spawnPos.y, -1f) : new Vector3(tPos.x, tPos.y, -1f);
                float temp = 3f;
                // Lerp closes 3 * deltaTime of the remaining gap, and MoveTowards then adds a
                // fixed 3 * deltaTime step, so the shot slows as it nears but still arrives. For
                // example, with a gap of 2 and a 0.02 s frame, Lerp leaves 1.88 and MoveTowards
                // leaves 1.82.
                this.flyEffect.Go.transform.position = Vector3.Lerp(this.flyEffect.Go.transform.position, tPos, Time.deltaTime * temp);
                this.flyEffect.Go.transform.position = Vector3.MoveTowards(this.flyEffect.Go.transform.position, tPos, Time.deltaTime * temp);
                if (Vector3.Distance(this.flyEffect.Go.transform.position, tPos) <= 0.2f)
                {
                    if (!string.IsNullOrEmpty(hitPath))
                    {
                        Effect hitEffect = EffectMgr.inst.AddEffect(tPos, EffectType.SceneEffect, hitPath, 0);
                        if ((this.mFighter.mType == FighterType.Enemy) || (this.mFighter.mIndex == 0))
                        {
                            if (!string.IsNullOrEmpty(this.mSkillData.bighitsound))
                            {
                                Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.bighitsound);
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.mSkillData.hitsound))
                        {
                            Sound.instance.PlaySoundOneShotSpecial("internalSound/" + this.mSkillData.hitsound);
                        }
                        this.mHitSkillEffect.Add(hitEffect);
                        if (this.mSkillData.type1 != 2)
                        {
                            if (target.mType == FighterType.Fighter)
                            {
                                hitEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -130f));
                            }
                            else
                            {
                                hitEffect.Go.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, -50f));
                            }
                        }
                        EffectMgr.inst.DestroyEffect(hitEffect, 1f);
                    }
                    EffectMgr.inst.DestroyEffect(this.flyEffect, 0f);
                    this.Hit(target, false);
                    break;
                }
                yield return null;
            }
        }
    }
}
