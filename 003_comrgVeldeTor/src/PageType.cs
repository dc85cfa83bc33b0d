/*
 * Page turn direction; LAST_PAGE at zero is the default, NEXT_PAGE is one.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
		public enum PageType
		{
				//向左点击
				LAST_PAGE = 0,
				//向右点击 
				NEXT_PAGE = 1
		}
}
