/*
 * Talk effects and shake styles, two separate enums that share the values zero and one by name.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public enum TalkEffect
    {
        Normal = 0,
        LeftRight = 1,
        Shake = 2
    }
    public enum TalkShake
    {
        Normal = 0,
        LeftRight = 1,
        UpDown = 2
    }
}
