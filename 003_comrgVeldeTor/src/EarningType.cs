/*
 * Two bonus kinds coded 1 and 2; no member holds zero.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public enum EarningType
    {
        COIN_VALUE = 1,//金币加成
        PROP_VALUE = 2//道具加成
    }

}
