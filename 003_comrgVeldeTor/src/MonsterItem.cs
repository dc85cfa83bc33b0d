/*
 * Pairs a monster id with its configuration row and with the RDMonster.Ts record whose mlv, matk
 * and i fields it copies into mLevel, mAtk and mI.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MonsterItem
    {
        public int mID;
        public obdelin.CONFIG_MONSTER mData;
        public RDMonster.Ts mNetData;
        public int mLevel = 1;
        public int mAtk;
        public int mI;

        public MonsterItem (int id, RDMonster.Ts netData)
        {
            this.mID = id;
            // mData stays null when no configuration row has this id, so callers must check it
            // before use.
            mData = GetDataByID( mID);
            this.mNetData = netData;

            this.mLevel = mNetData.mlv;
            this.mAtk = mNetData.matk;
            this.mI = mNetData.i;
        }

        /// <summary>
        /// Scans TableMgr.inst.MonsterArray.items linearly, returns the first row whose id matches,
        /// and returns null when none does.
        /// </summary>
        public obdelin.CONFIG_MONSTER GetDataByID(int id)
        {
            foreach (obdelin.CONFIG_MONSTER data in TableMgr.inst.MonsterArray.items)
            {
                if (data.id == id)
                {
                    return data;
                }
            }
            return null;
        }
    }
}
