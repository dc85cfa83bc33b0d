/*
 * Has the player buy one building from the shop. If the unlock tip is showing at Init, a first
 * step closes it; a single BuyBuild step follows, and RunLesson starts the sequence.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_BuildJXL : Lesson
	{
		public MLesson_BuildJXL (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();

            if ( UMain.mr.uUnlockTip != null )
            {
                UnityEngine.Vector2 up = new UnityEngine.Vector2(0, -260);   
                Step s = new Step(up, 200, 80, CloseUnlock);
                
                mSteps.Add(s);
            }

			UnityEngine.Vector2 mUp = new UnityEngine.Vector2 (-140, -265);
			Step step6 = new Step (mUp, 206, 73, BuyBuild);
			mSteps.Add (step6);

			RunLesson ();
		}

        public void CloseUnlock ()
        {
            UMain.mr.RemoveUnlockTip();
        }
			
		public void BuyBuild()
		{
			// Without an open uWinShop this step does nothing. Otherwise it selects item index 1,
			// calls ClickBuy(16, 1), and then bars the building in newBoard.mCurMoveBuild from the
			// bag, so that field must be set once ClickBuy returns.
			if (UMain.mr.uWinShop != null)
			{
                UMain.mr.uWinShop.mItemIndex = 1;
				UMain.mr.uWinShop.ClickBuy (16, 1);
				UMain.mr.newBoard.mCurMoveBuild.mCanPutInBag = false;
			}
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
