/*
 * Wraps one RDBattleList.Ts record, copying its id, fid, na, f, m and t fields into flat members
 * and keeping the record in mNetData.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    public class EventItem
    {
        public RDBattleList.Ts mNetData;
        public int mFID;
        public int mID;
        public string mTitle;
        public string mCastTitle;
        public string mMsg;
        public int mTime;

        public EventItem (RDBattleList.Ts netData)
        {
            this.mNetData = netData;
            mID = mNetData.id;
            mFID = mNetData.fid;
            mTitle = mNetData.na;
            mCastTitle = mNetData.f;
            mMsg = mNetData.m;
            mTime = mNetData.t;
        }
    }
}
