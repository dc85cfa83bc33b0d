/*
 * Builds the second guided battle lesson in the same way: Init fills mSteps and then calls
 * RunLesson. The approach steps (door, map, girl selection, entering the area and walking to maze
 * cell (16, 12)) are queued only when uWinBattle does not exist yet. The event click, the
 * Ready2Battle call and the battle start are always queued. Cell (16, 12) is shared by step7,
 * step8, MoveRight and ClickEvent, so they have to change together.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_Battle2 : Lesson
	{
		public MLesson_Battle2 (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();
			
            // When the battle window already exists, the lesson skips the approach and starts at
            // the maze event step. This is judged only once, at Init.
            if (UMain.mr.uWinBattle == null)
            {
                Vector2 mUp = new Vector2(350, 25);
                Step step1 = new Step(mUp, 100, 100, ClickDoor);
                mSteps.Add(step1);

                mUp = new Vector2(-320, 123);
                Step step2 = new Step(mUp, 350, 234, ClickMap);
                step2.ShouldWait();
                mSteps.Add(step2);

                mUp = new Vector2(-375, -190);
                Step step3 = new Step(mUp, 120, 190, OpenGirls);
                mSteps.Add(step3);

                mUp = new Vector2(-271, 192);
                Step step4 = new Step(mUp, 100, 100, ChooseGirl);
                mSteps.Add(step4);

                mUp = new Vector2(470, -140);
                Step step6 = new Step(mUp, 190, 80, GetInArea);
                mSteps.Add(step6);

                mUp = new Vector2(0, 0);
                Step step7 = new Step(mUp, 160, 80, MoveRight);
                step7.IsClickMazeBuild(new Vector2(16, 12));
                step7.ShouldWait();
                step7.ShouldPause();
                mSteps.Add(step7);
            }

            {
                // These braces only scope mUp. The block always runs, whichever way the check
                // above went.
                Vector2 mUp = new Vector2(0, 0);
                Step step8 = new Step(mUp, 160, 80, ClickEvent, 1885);
                step8.IsClickMazeBuild(new Vector2(16, 12));
                mSteps.Add(step8);
            }

            Vector2 up = new Vector2(-13, -200);
			Step step9 = new Step (up, 190, 80, ClickGetIn, 1842);
            step9.ShouldWait();
			mSteps.Add (step9);
			
			Vector2 mUp1 = new Vector2 (430, -260);
            Step step10 = new Step(mUp1, 250, 100, StartBattle, -1, -1, 0.5f);
            step10.ShouldPause();
			mSteps.Add (step10);
			
			RunLesson ();
		}
		
		public void ClickDoor()
		{
			UMain.mr.newBoard.OpenDoor ();
		}
		
		public void ClickMap()
		{
			RgNetwork.SendHttp(UMain.mr, "choose");
		}
		
		public void OpenGirls()
		{
			UMain.mr.uWinBattle.OpenGirls ();
		}
		
		public void ChooseGirl()
		{
			// This picks mGirls[0], so at least one girl must be listed when the step fires.
			UMain.mr.uWinBattle.PutUp (UMain.mr.uWinBattle.mGirls[0]);
		}

        public void GetInArea()
        {
            UMain.mr.uWinBattle.GetInArea(true);
        }

		public void MoveRight()
		{
			UMain.mr.uWinMaze.AutoMoveToTargetPos (new Vector2 (16, 12));
		}
		
		public void ClickEvent()
		{
			MazeMgr.inst.StartEvent (new Vector2 (16, 12));
            
		}

        public void ClickGetIn()
        {
            // The values 10032, 0 and "1001i" are passed unchanged to Ready2Battle.
            UMain.mr.uWinBattle.Ready2Battle( 10032, 0, "1001i" );
        }

		public void StartBattle()
		{
            UMain.mr.uWinBattle.SureToStartBattle();
		}
		
		/// <summary>
		/// This only forwards to the base Lesson.
		/// </summary>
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
