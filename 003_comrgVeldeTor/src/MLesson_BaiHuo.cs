/*
 * Two-step lesson: open the pop-up for the first stall item, with the stall's current index set to
 * 0, then put the goods up. The second step is marked with ShouldWait.
 */
using UnityEngine;
namespace com.rg.VeldeTor
{
	public class MLesson_BaiHuo : Lesson
	{
		public MLesson_BaiHuo (int id, bool hasNext)
		{
			this.mid = id;
			this.mHasNext = hasNext;
		}

		public override void Init ()
		{
			base.Init ();
			Vector2 outPos = new Vector2 (-325f, 70f);
			Step stp1 = new Step (outPos, 140f, 140f, ClickBox, 1816, -1, 0f, false);
			mSteps.Add (stp1);
			outPos = new Vector2 (283f, -222f);
			stp1 = new Step (outPos, 166f, 65f, PutOn, -1, -1, 0f, false);
			stp1.ShouldWait ();
			mSteps.Add (stp1);
			RunLesson ();
		}

		public void ClickBox ()
		{
			// The index is set before AddPopWin, so the pop-up acts on stall 0.
			UMain.mr.uWinStall.mCurIndex = 0;
			UMain.mr.uWinStall.mStallItemList [0].AddPopWin ();
		}

		public void PutOn ()
		{
			UMain.mr.uWinListGoods.PutUp ();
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
