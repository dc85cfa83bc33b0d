/*
 * Two-step stall purchase: a free first step clears uWinAd.mCanOut, then a paused step buys the
 * first entry of uWinFriStall.mStallItemList.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_Buy : Lesson
	{
		public MLesson_Buy (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();
			
			Step step = new Step (SetCantOut, 1814);
			step.IsFree();
			mSteps.Add (step);
			
			
			UnityEngine.Vector2 mUp = new UnityEngine.Vector2 ( -325, 70 );
			Step step1 = new Step (mUp, 140, 140, ClickBuy, 1815);
			step1.ShouldPause ();
			mSteps.Add (step1);
			
			RunLesson ();
		}
		
		public void SetCantOut()
		{
			UMain.mr.uWinAd.mCanOut = false;
		}
		
		public void ClickBuy()
		{
			// The Dt.inst flag is already true when BuyItem runs. The stall list must hold at
			// least one item.
			Dt.inst.switchForLesson36 = true;
			UMain.mr.uWinFriStall.mStallItemList[0].BuyItem ();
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
