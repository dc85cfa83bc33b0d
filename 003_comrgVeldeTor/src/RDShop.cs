/*
 * Holds a list of Item objects, each with four string fields; CombineNet has an empty body, so it
 * leaves list unchanged even for null input.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class RDShop : com.rg.VeldeTor.RD
	{
		public System.Collections.Generic.List<com.rg.VeldeTor.RDShop.Item> list;

		public RDShop()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
		}

		public class Item
		{
			public string goldid;

			public string goldname;

			public string goldinfo;

			public string goldprice;

			public Item()
			{
			}
		}
	}
}
