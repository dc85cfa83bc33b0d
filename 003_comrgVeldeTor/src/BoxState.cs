/*
 * Box progress states numbered 0 to 3; an unassigned value reads as UnLoad, the zero state.
 */
using UnityEngine;

namespace com.rg.VeldeTor{
    public enum BoxState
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
