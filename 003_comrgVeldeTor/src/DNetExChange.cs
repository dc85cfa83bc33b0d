/*
 * Holds a string time, an integer d and a list of RDExchange.Ts, matching RDExchange's own time
 * and d.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetExChange : com.rg.VeldeTor.DNet
	{
		public string time;

		public int d;

		/// <summary>
		/// Starts as an empty list rather than null, so it can be iterated before anything is
		/// assigned.
		/// </summary>
		public System.Collections.Generic.List<com.rg.VeldeTor.RDExchange.Ts> ts = new System.Collections.Generic.List<com.rg.VeldeTor.RDExchange.Ts>();

		public DNetExChange()
		{
		}
	}
}
