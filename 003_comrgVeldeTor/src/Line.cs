/*
 * Numbered, ordered group of lessons; mid selects its progress entry.
 */
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.VeldeTor
{
	public class Line
	{
		public int mid;

		public List<Lesson> mLessons;

		public Line (int id)
		{
			this.mid = id;
			this.mLessons = new List<Lesson> ();
		}
	}
}
