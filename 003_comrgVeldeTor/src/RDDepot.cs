/*
 * Holds depot entries built from a DNetDepot payload, each joined to its CONFIG_BUILD row, plus
 * the refresh cost a and a UI counter. CombineNet copies a, skips incoming rows whose i is already
 * stored as a bid, and adds the rest when their id matches a build config id.
 */
using System.Collections.Generic;
using obdelin;
namespace com.rg.VeldeTor
{
    public class RDDepot : RD
    {
		public int a;//刷新花费魔法石
		/// <summary>
		/// Only ever appended to, so entries from earlier CombineNet calls stay in the list.
		/// </summary>
		public List<RDDepotItem> ts = new List<RDDepotItem>();
		
		public int remainBuildNum = 0;//补给站可放置建筑总数（需要减去补货中的数量），UI显示用
		/// <summary>
		/// Plain wrapper over the public remainBuildNum field; CombineNet never changes it.
		/// </summary>
		public int RemainBuildNum
		{
			get { return remainBuildNum; }
			set { remainBuildNum = value; }
		}

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			// Throws InvalidCastException if the payload is not a DNetDepot.
			DNetDepot mInstance = (DNetDepot)_data;
			a = mInstance.a;
			if (mInstance.ts == null)
            {
                return;
            }
			foreach (var item in mInstance.ts)
			{
				bool isFind = false;
				foreach (RDDepotItem srData in ts)
                {
                    // Duplicates are detected by i, which is stored as bid, while the config match
                    // below uses id, so two rows with different i and the same id are both added.
                    if (srData.bid == item.i)
                    {
                        isFind = true;
                        break;
                    }
                }
				if (!isFind)
				{
					foreach (var item_node in TableMgr.inst.BuildConfigArray.items)
                    {
                        // Rows whose id matches no CONFIG_BUILD entry are skipped without a log.
                        if (item.id == item_node.id)
                        {
							RDDepotItem mData = new RDDepotItem();
							mData.bid = item.i;
							mData.mData = item_node;
							mData.id = item.id;
							mData.nu = item.nu;
							mData.lv = item.lv;
							mData.sk = item.sk;
							mData.msg = item.msg;
                            ts.Add(mData);
                            break;
                        }
                    }
				}
			}
			UnityEngine.Debug.Log("加载完毕");
			
		}

    }
}
