/*
 * Buys another building, leaving a running maze first if there is one. When
 * MazeMgr.inst.mIsMazeStart is true at Init, three steps are queued: collect all, leave the battle
 * window, and close the maze. Then it always queues opening the menu, requesting the build shop
 * with "&a=3" and buying item 15 with 9, and calls RunLesson. The menu step waits only when the
 * maze steps come ahead of it.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_BuildXC : Lesson
	{
		public MLesson_BuildXC (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();

            if (MazeMgr.inst.mIsMazeStart)
            {
                UnityEngine.Vector2 mUp = new UnityEngine.Vector2(-10, -215);
                Step step1 = new Step(mUp, 175, 75, GetAll, 1837);
                mSteps.Add(step1);

                mUp = new UnityEngine.Vector2(410, 230);
                Step step2 = new Step(mUp, 75, 75, GetOut);
                mSteps.Add(step2);

                mUp = new UnityEngine.Vector2(500, 270);
                Step step3 = new Step(mUp, 130, 80, GetBack);
                step3.ShouldWait();
                mSteps.Add(step3);
            }
			
            Step step = new Step(OpenMenu);
            // Count is 3 after the maze steps and 0 otherwise, so only the maze path makes the
            // menu step wait.
            if (mSteps.Count > 0)
            {
                step.ShouldWait();
            }

			mSteps.Add (step);
			
			UnityEngine.Vector2 mUp1 = new UnityEngine.Vector2 (395, -260);
			Step step9 = new Step (mUp1, 100, 100, OpenBuildShop);
			mSteps.Add (step9);
			
			mUp1 = new UnityEngine.Vector2 (-420, -265);
			Step step6 = new Step (mUp1, 206, 73, BuyBuild);
			step6.ShouldWait();
			mSteps.Add (step6);
			
			RunLesson ();
		}

        public void GetAll()
        {
            UMain.mr.uWinBattle.GetAll();
        }

        public void GetOut()
        {
            UMain.mr.uWinBattle.WinLeave();
        }

        public void GetBack()
        {
            // CloseMaze is called with 0 as it stands.
            MazeMgr.inst.CloseMaze(0);
        }
			
		public void OpenMenu()
		{
			if (UMain.mr.menu != null)
			{
				UMain.mr.menu.ClickBook();
			}
		}


		public void OpenBuildShop()
		{
			if (UMain.mr.menu != null)
			{
				RgNetwork.SendHttp ( UMain.mr, "bshop", "&a=3" );
				UMain.mr.menu.CloseMenu(null);
			}
		}
		
		public void BuyBuild()
		{
			// No mItemIndex is set here. mCurMoveBuild and menu are used unchecked, so both must
			// be set once ClickBuy returns.
			if (UMain.mr.uWinShop != null)
			{
                UMain.mr.uWinShop.ClickBuy (15, 9);
				UMain.mr.newBoard.mCurMoveBuild.mCanPutInBag = false;
				UMain.mr.menu.SetCantOut();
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
