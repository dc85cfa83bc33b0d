/*
 * Keeps the shop's refresh cost and a growing list of RDBShopItem entries, each joined to its
 * CONFIG_BUILD row. CombineNet copies a, then adds every incoming row whose i is not yet in the
 * list and that has a matching build config id.
 */
using System.Collections.Generic;
using obdelin;
namespace com.rg.VeldeTor
{
    public class RDBShop : RD
    {
		public int a;//刷新花费魔法石
		/// <summary>
		/// Starts empty and is only ever appended to, so entries persist across repeated CombineNet
		/// calls.
		/// </summary>
		public List<RDBShopItem> ts = new List<RDBShopItem>();

        public override void CombineNet(DNet _data)
        {
            if (_data == null)
            {
                return;
            }
			// Direct cast: any other DNet subtype throws InvalidCastException here.
			DNetBShop mInstance = (DNetBShop)_data;
			a = mInstance.a;
			// With no row list, a is still updated, but ts keeps its previous entries.
			if (mInstance.ts == null)
            {
                return;
            }
			foreach (var item in mInstance.ts)
			{
				bool isFind = false;
				// The duplicate check compares against mData.id, which equals item.i for every
				// entry added below, so each id is added only once.
				foreach (RDBShopItem srData in ts)
                {
                    if (srData.mData.id == item.i)
                    {
                        isFind = true;
                        break;
                    }
                }
				if (!isFind)
				{
					// Incoming rows whose i matches no CONFIG_BUILD id are dropped without a log.
					foreach (var item_node in TableMgr.inst.BuildConfigArray.items)
                    {
                        if (item.i == item_node.id)
                        {
                            RDBShopItem mData = new RDBShopItem();
							mData.mData = item_node;
							mData.i = item.i;
							mData.f = item.f;
							mData.g = item.g;
							mData.a = item.a;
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
