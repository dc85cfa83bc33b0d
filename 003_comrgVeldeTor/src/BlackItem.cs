/*
 * Wraps one RDBlackList.Ts record, copying its fid, lvl, img and fna fields into mID, mLvl, mImg
 * and mName while keeping the record itself in mNetData.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    public class BlackItem
    {
        public RDBlackList.Ts mNetData;

        public int mID;
        public string mName;
        public int mLvl;
        public int mImg;

        public BlackItem(RDBlackList.Ts netData)
        {
            this.mNetData = netData;
            this.mID = mNetData.fid;
            this.mLvl = mNetData.lvl;
            this.mImg = mNetData.img;
            this.mName = mNetData.fna;
        }
    }
}
