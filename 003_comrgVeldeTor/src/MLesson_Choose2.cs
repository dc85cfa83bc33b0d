/*
 * Queues a single free step with no callback and then starts the lesson; Close shuts the card
 * window when called.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_Choose2 : Lesson
	{
		public MLesson_Choose2 (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();
			
			// The parameterless Step constructor gives this step no callback.
			Step step = new Step ();
			step.IsFree ();
			mSteps.Add (step);
			
			RunLesson ();
		}
		
		public void Close()
		{
			UMain.mr.uWinChooseCard.CloseWin (null);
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
