/*
 * One depot entry: the matched build config row plus values copied from DNetDepotItem.
 */
using obdelin;
namespace com.rg.VeldeTor
{
    public class RDDepotItem
    {
		public CONFIG_BUILD mData;
		public int bid;//补给站中奖励ID，可以理解为EntityID，根据这个ID，可以找到这个奖励道具都是什么
		public int id;
		public int nu;
		public int lv;
		public int sk;
		public string msg;
    }
}
