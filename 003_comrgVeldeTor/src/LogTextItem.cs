/*
 * Pairs a log label with the line count the caller gives for it.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class LogTextItem  
	{
		public RgLabel mLogText = null;
		public int mLines = 0;
		public LogTextItem(RgLabel logText,int lines)
		{
			mLogText = logText;
			mLines = lines;
		}
	}
}
