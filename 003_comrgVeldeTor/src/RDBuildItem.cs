/*
 * Build-config lookup helper: GetByID scans BuildConfigArray and returns the first CONFIG_BUILD
 * row with the given id, or null when none matches.
 */
using System.Collections.Generic;
using obdelin;
namespace com.rg.VeldeTor
{
    public class RDBuildItem : RD
    {
		public RDBuildItem()
		{

		}
		static Dictionary<int, RDBuildItem> dbDic = new Dictionary<int, RDBuildItem>();

		public CONFIG_BUILD GetByID(int id)
		{
			foreach (var item in TableMgr.inst.BuildConfigArray.items)
			{
				if (item.id == id)
				{
					return item;
				}
			}
			return null;
		}

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			// The cast throws InvalidCastException for any payload that is not a DNetBBuild.
			DNetBBuild mInstance = (DNetBBuild)_data;
			UnityEngine.Debug.Log("加载完毕");
        }

    }
}
