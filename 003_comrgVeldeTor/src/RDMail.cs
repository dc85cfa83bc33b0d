/*
 * Declares the Ts struct listed by DNetMail, mixing integers and strings; CombineNet changes
 * nothing.
 */
namespace com.rg.VeldeTor
{
	public class RDMail : com.rg.VeldeTor.RD
	{
		public RDMail()
		{
		}

		public override void CombineNet(com.rg.VeldeTor.DNet _data)
		{
			if (_data == null)
			{
				return;
			}
			return;
		}

		/// <summary>
		/// Because this is a struct, changing an element of DNetMail.ts requires writing the
		/// modified copy back by index.
		/// </summary>
		public struct Ts
		{
			public int i;

			public string n;

			public string f;

			public string t;

			public string m;

			public string d;

			public int b;

			public int c;

			public int s;

			public int g;

			public int e;
		}
	}
}
