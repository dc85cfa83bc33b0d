/*
 * Holds an empty constructor and an empty static AddMagic method.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class SetBuildMenuInfo
    {
        public SetBuildMenuInfo()
        {

        }
        public static void AddMagic()
        {
            
        }
    }
}
