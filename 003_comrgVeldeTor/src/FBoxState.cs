/*
 * Has the same four states and values as BoxState, yet is a distinct type, so converting between
 * them needs a cast.
 */
using UnityEngine;

namespace com.rg.VeldeTor{
    public enum FBoxState
    {
        /**未加载状态  */
        UnLoad = 0,
        /** 申请状态 */
        Request = 1,
        /**领取状态 */
        SelfFinish = 2,
        /** 好友帮忙引入状态*/
        FriendFinish = 3
    }
}
