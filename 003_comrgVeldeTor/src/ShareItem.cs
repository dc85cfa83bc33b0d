/*
 * Holds one RDFriendList.Ts record with its list position and a selection flag that callers set.
 */
using UnityEngine;
using obdelin;
namespace com.rg.VeldeTor
{
    public class ShareItem
    {
        public bool mIsSelect;
        public int mIndex;
        public RDFriendList.Ts mNetData;

        public ShareItem(int index, RDFriendList.Ts netData)
        {
            this.mNetData = netData;
            this.mIndex = index;
        }
    }
}
