/*
 * Shop payload: an int a plus DNetShopItem rows, which RDBShop.CombineNet turns into RDBShopItem
 * entries.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetBShop : DNet
    {
		public int a;
		public List<DNetShopItem> ts;
    }
	public class DNetShopItem : DNet
    {
		public int i;
		public string g;
		public int f;
		public int a;
		public string msg;
    }
}
