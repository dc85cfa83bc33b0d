/*
 * Pairs a building id with a route of grid cells, which Actor copies.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class BuildPathKvp
	{
		public int mId;
		
		public List<Vector2> mPath;

		public bool mIsRandomBuild;
		
		public BuildPathKvp(int id, List<Vector2> path)
		{
			mId = id;
			mPath = path;
		}
	}
}
