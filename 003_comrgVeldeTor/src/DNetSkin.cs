/*
 * Holds an integer t, a list of RDSkin.Ts and a string n.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class DNetSkin : com.rg.VeldeTor.DNet
	{
		public int t;

		public System.Collections.Generic.List<com.rg.VeldeTor.RDSkin.Ts> ts;

		/// <summary>
		/// Starts as an empty string rather than null, so string members can be called on it before
		/// assignment.
		/// </summary>
		public string n = string.Empty;

		public DNetSkin()
		{
		}
	}
}
