/*
 * Covers the card draw. If a maze is running at Init, the collect, leave and close-maze steps go
 * first. Then the menu is opened, the "gacha" request is sent while the menu is closed, and the
 * draw starts through the c9 action. The menu step waits only when the maze steps were added.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_Choose : Lesson
	{
		public MLesson_Choose (int id, bool hasNext)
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
                Step step1 = new Step(mUp, 175, 75, GetAll, 1843);
                mSteps.Add(step1);

                mUp = new UnityEngine.Vector2(410, 230);
                Step step2 = new Step(mUp, 75, 75, GetOut);
                mSteps.Add(step2);

                mUp = new UnityEngine.Vector2(500, 270);
                Step step3 = new Step(mUp, 130, 80, GetBack);
                step3.ShouldWait();
                mSteps.Add(step3);
            }

            Step step4 = new Step(OpenMenu);
            // Count is 3 after the maze steps and 0 otherwise.
            if (mSteps.Count > 0)
            {
                step4.ShouldWait();
            }

			mSteps.Add (step4);
			
			UnityEngine.Vector2 mUp1 = new UnityEngine.Vector2 (-205, -270);
			// The trailing 2 is handed to Step as it stands.
			Step step9 = new Step (mUp1, 100, 100, ClickChoose, -1, -1, 2);
			mSteps.Add (step9);
			
			mUp1 = new UnityEngine.Vector2 (420, -240);
			Step step6 = new Step (mUp1, 200, 100, StartGet);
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
            MazeMgr.inst.CloseMaze(0);
        }

		public void OpenMenu()
		{
			if (UMain.mr.menu != null)
			{
				UMain.mr.menu.ClickBook();
			}
		}
		
		
		public void ClickChoose()
		{
            RgNetwork.SendHttp(UMain.mr, "gacha");

			// menu is not null-checked here, unlike in OpenMenu, so it must exist when this step
			// fires.
			UMain.mr.menu.CloseMenu(null);
		}
		
		public void StartGet()
		{
			// isChooseOver is cleared before the c9 request is sent with the extra argument 1.
			// uWinChooseCard must exist when this step runs.
			UMain.mr.uWinChooseCard.isChooseOver = false;
            RgNetwork.SendHttp(UMain.mr, "action", "&key=c9&a=1",1);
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
