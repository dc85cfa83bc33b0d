/*
 * One shop entry: the matched build config row plus fields copied from DNetShopItem.
 */
using obdelin;
namespace com.rg.VeldeTor
{
    public class RDBShopItem
    {
		public CONFIG_BUILD mData;
		public int i;
		public string g;
		public int f;
		public int a;
		public string msg;
    }
}
