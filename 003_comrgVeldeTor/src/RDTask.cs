/*
 * Declares DNetTask's element types: each Ts carries two lists, res of Res and its of ITs, whose
 * classes share one two-integer layout. CombineNet changes nothing for any argument.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class RDTask : com.rg.VeldeTor.RD
	{
		public RDTask()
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

		public class Ts
		{
			public int i;

			public int c;

			public string n;

			public string d;

			public string b;

			public int f;

			public int t;

			/// <summary>
			/// Both res and its are null until assigned, so check them before iterating.
			/// </summary>
			public System.Collections.Generic.List<com.rg.VeldeTor.RDTask.Res> res;

			public System.Collections.Generic.List<com.rg.VeldeTor.RDTask.ITs> its;

			public Ts()
			{
			}
		}

		public class Res
		{
			public int i;

			public int n;

			public Res()
			{
			}
		}

		public class ITs
		{
			public int i;

			public int n;

			public ITs()
			{
			}
		}
	}
}
