/*
 * Declares the four-string Item class; CombineNet stores nothing from its argument.
 */
namespace com.rg.VeldeTor
{
	public class RDNews : com.rg.VeldeTor.RD
	{
		public RDNews()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			// Even though nothing is stored, this cast throws InvalidCastException if _data is not
			// a DNetNews.
			com.rg.VeldeTor.DNetNews dNetNews = (com.rg.VeldeTor.DNetNews)_data;
			return;
		}

		public class Item
		{
			public string fuid;

			public string funame;

			public string newsinfo;

			public string newstime;

			public Item()
			{
			}
		}
	}
}
