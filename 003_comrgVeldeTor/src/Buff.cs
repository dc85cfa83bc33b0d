/*
 * Timed battle status effect attached to one Fighter. Each frame the owner calls Tick. Tick adds
 * the frame time, reapplies the effect for the buff's type by writing into the target or into
 * BattleMgr's shared values, and ends the buff once its duration runs out. Ending resets the state
 * for some types and raises "Battle:OnBuffEnd" with this buff.
 */
using com.rg.VeldeTor;
using obdelin;
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor {
    public class Buff {
        #region
        public int mID;
        public Fighter mTarget;
        public CONFIG_BUFF mBuffData;
        /// <summary>
        /// Duration in seconds, compared against mTempTime. A value of -1 applies the effect for
        /// one frame and ends the buff without BuffEnd.
        /// </summary>
        public float mMaxTime; 
        public int mBuffValue;
        #endregion

        #region
        private float mTempTime;
        /// <summary>
        /// Per-tick damage already dealt, kept so the final tick can deal exactly the remainder.
        /// </summary>
        private List<int> mDotDamages;
        /// <summary>
        /// Number of the next damage tick; it fires once mTempTime reaches this many seconds.
        /// </summary>
        private int mSingleDotCount = 1;
        private bool mBuffEnd;
        private Effect mBuffEffect;
        #endregion

        public Buff(CONFIG_BUFF data, int buffValue, Fighter target) {
            mBuffData = data;
            mID = data.id;
            mTarget = target;
            mBuffValue = buffValue;
            mMaxTime = mBuffData.time;
            if ((BuffType)mBuffData.type == BuffType.Stun) {
                // Stun length comes from the value: 1000 gives 2 seconds, while 20 gives 0.04,
                // which is raised to the 0.1 floor.
                mMaxTime = Mathf.Max(mBuffValue / 500f, 0.1f);
            }
        }


        public void Dispose() {
        }

        public void Tick() {
            if (mBuffEnd) {
                return;
            }
            mTempTime += Time.deltaTime;
            // Effects are rewritten every frame, not applied once, so they overwrite any other
            // writer of the same field while this buff lasts.
            switch ((BuffType)mBuffData.type) {
                case BuffType.DotDamage: DotDamage(); break;
                case BuffType.Stun: Stun(); break;
                case BuffType.Decrease: Decrease(); break;
                case BuffType.Shield: Shield(); break;
                case BuffType.Dedication: Dedication(); break;
                case BuffType.Fighting: Fighting(); break;
                case BuffType.Speed: SpeedUp(); break;
                case BuffType.Inspire: break;
                default:
                    break;
            }
            // The effect runs before this check, so the frame that expires the buff still applies
            // it once more.
            if (mMaxTime != -1) {
                if (mTempTime >= mMaxTime) {
                    BuffEnd();
                }
            }
            else {
                // A -1 duration stops here with no reset and no end event.
                mBuffEnd = true;
            }
        }

        /// <summary>
        /// Only Stun, Decrease, Shield and Speed undo their state before listeners are notified.
        /// </summary>
        private void BuffEnd() {
            mBuffEnd = true;
            switch ((BuffType)mBuffData.type) {
                case BuffType.Stun: mTarget.mIsStun = false; break;
                case BuffType.Decrease: mTarget.mDecreaseAtk = 0; break;
                case BuffType.Shield: BattleMgr.inst.mShieldValue = 0; break;
                case BuffType.Speed: {
                    foreach (var item in BattleMgr.inst.mFighters) {
                        item.mSpeedUp = 0;
                    }
                    break;
                }
                default:
                    break;
            }
            BattleOnBuffEnd e = new BattleOnBuffEnd();
            e.mBuff = this;
            EventManager.Notify("Battle:OnBuffEnd", e);
        }

        private void DotDamage() {
            if (mDotDamages == null) {
                mDotDamages = new List<int>();
            }
            // At most one tick fires per frame, because the count rises by one each time.
            if (mTempTime >= mSingleDotCount) {
                BattleOnDamageEvent e = new BattleOnDamageEvent();
                e.mSkillType = SkillType.Damage;
                // Example: value 100 over 3 seconds deals 33 at 1s and 33 at 2s, then 100-66=34 at
                // 3s. The 3s tick lands in the frame that ends the buff.
                if (mSingleDotCount < mMaxTime) {
                    e.mDamage = (int)(mBuffValue / mMaxTime);
                    mDotDamages.Add(e.mDamage);
                }
                else {
                    int totalDamages = 0;
                    for (int i = 0; i < mDotDamages.Count; i++) {
                        totalDamages += mDotDamages[i];
                    }
                    e.mDamage = mBuffValue - totalDamages;
                }
                // A null attacker marks the damage as coming from the buff.
                e.mAttacker = null;
                e.mTarget = mTarget;
                EventManager.Notify("Battle:OnDamage", e);
                mSingleDotCount++;
            }
        }

        private void Stun() {
            mTarget.mIsStun = true;
        }

        private void Decrease() {
            mTarget.mDecreaseAtk = mBuffValue;
        }

        private void Shield() {
            BattleMgr.inst.mShieldValue = mBuffValue;
        }

        private void Dedication() {
            BattleMgr.inst.mDedicationValue = mBuffValue;
        }

        private void Fighting() {
            BattleMgr.inst.mFightingValue = mBuffValue;
        }

        private void SpeedUp() {
            foreach (var item in BattleMgr.inst.mFighters) {
                // Example: 500 gives 0.5; 50 gives 0.05, which is raised to 0.1.
                item.mSpeedUp = Mathf.Max(mBuffValue / 1000f, 0.1f);
            }
        }

        private void Inspire() {
            foreach (var item in BattleMgr.inst.mFighters) {
                item.mInspireAtk = mBuffValue;
            }
        }
    }
}
