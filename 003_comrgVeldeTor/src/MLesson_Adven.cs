/*
 * Four-step lesson: open the first map, send an "advfri" HTTP request with the current map's id,
 * choose the first listed friend, then start and set Dt.inst.dShowAdvenTalk. The second and third
 * steps are marked with ShouldWait. Each Step gets a UI position, a width and height, and its
 * action.
 */
using UnityEngine;
namespace com.rg.VeldeTor
{
	public class MLesson_Adven : Lesson
	{
		public MLesson_Adven (int id, bool hasNext)
		{
			this.mid = id;
			this.mHasNext = hasNext;
		}

		public override void Init ()
		{
			base.Init ();
			Vector2 outPos = new Vector2 (0f, 0f);
			Step stp1 = new Step (outPos, 100f, 100f, OpenMap, 1819, -1, 0f, false);
			mSteps.Add (stp1);
			outPos = new Vector2 (-90f, 45f);
			stp1 = new Step (outPos, 120f, 120f, OpenFriend, 1821, -1, 0f, false);
			stp1.ShouldWait ();
			mSteps.Add (stp1);
			outPos = new Vector2 (-405f, -10f);
			stp1 = new Step (outPos, 170f, 230f, ChooseFriend, -1, -1, 0f, false);
			stp1.ShouldWait ();
			mSteps.Add (stp1);
			outPos = new Vector2 (128f, -225f);
			stp1 = new Step (outPos, 143f, 60f, Start, -1, -1, 0f, false);
			mSteps.Add (stp1);
			RunLesson ();
		}

		public void OpenMap ()
		{
			UMain.mr.uWinAdven.mMaps [0].Open ();
		}

		public void OpenFriend ()
		{
			// The map id comes from mCurMap, which OpenMap in the previous step is expected to
			// set.
			RgNetwork.SendHttp (UMain.mr, "advfri", "&a=" + UMain.mr.uWinAdven.mCurMap.mdata.id, 0);
		}

		public void ChooseFriend ()
		{
			UMain.mr.uWinAdven.mFriends [0].Choose ();
		}

		public void Start ()
		{
			UMain.mr.uWinAdven.Start ();
			Dt.inst.dShowAdvenTalk = true;
		}

		public override void RunLesson ()
		{
			base.RunLesson ();
		}

		public override void Tick ()
		{
			base.Tick ();
		}
	}
}
