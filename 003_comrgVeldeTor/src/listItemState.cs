/*
 * List item kinds, with Item at zero by default and Material at one.
 */
using UnityEngine;


namespace com.rg.VeldeTor
{
		public enum ListItemState
		{
				Item = 0,
				Material = 1
		}
}
