/*
 * Builds the first guided battle lesson. Init puts a fixed sequence of Step objects into mSteps,
 * then calls RunLesson, and each step's callback acts on the game through the UMain.mr windows,
 * MazeMgr.inst and BattleMgr.inst. The steps open the door and the map, put up the first girl,
 * enter the area, walk to the maze event at cell (13, 12) and trigger it, then start the talk and
 * the battle. The last steps handle the HP bars, the fever and the player fighter in battle. One
 * extra leading step is queued only while uWinMakeNew is open.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_Battle1 : Lesson
	{
	
		public MLesson_Battle1 (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}

		public override void Init ()
		{
			base.Init ();
		
            // This is checked once, when Init runs. If the window is open then, the close step
            // goes ahead of all others, so it is the first one run.
            if ( UMain.mr.uWinMakeNew != null )
            {
                Vector2 up = new Vector2(510,248);   
                Step s = new Step(up, 100, 100, CloseMake, 1829);
    
                mSteps.Add(s);
            }
          
		
			Vector2 mUp = new Vector2 (350, 25);
			Step step1 = new Step (mUp, 100, 100, ClickDoor);
			mSteps.Add (step1);

			mUp = new Vector2 (-320, 123);
			Step step2 = new Step (mUp, 350, 234, ClickMap);
			step2.ShouldWait ();
			mSteps.Add (step2);

			mUp = new Vector2 (-375, -190);
			Step step3 = new Step (mUp, 120, 190, OpenGirls, 1830);
			mSteps.Add (step3);
			step3.ShouldWait ();

            mUp = new Vector2(-270, 193);
			Step step4 = new Step (mUp, 100, 100, ChooseGirl);
			mSteps.Add (step4);

			mUp = new Vector2 (515, 5);
			Step step5 = new Step (mUp, 100, 100, UpBread);
			mSteps.Add (step5);

            mUp = new Vector2(470, -140);
			Step step6 = new Step (mUp, 190, 80, GetInArea);
			mSteps.Add (step6);

			mUp = new Vector2 (45, 100);
			Step step7 = new Step (mUp, 150, 150, MoveRight, 1831);
			// This cell, the AutoMoveToTargetPos target in MoveRight and the StartEvent cell in
			// ClickEvent are all (13, 12). Changing one without the others moves the player to a
			// different cell from the one whose event is started.
			step7.IsClickMazeBuild (new Vector2 (13, 12));
			step7.ShouldWait ();
            step7.ShouldPause();
			mSteps.Add (step7);

			mUp =  new Vector2(45, 100);
            // This step has the same Vector2, size and maze cell as step7, so it targets the same
            // spot right after the move. The trailing 0.5f is passed to Step as it stands, as it
            // is for step10.
            Step step8 = new Step(mUp, 150, 150, ClickEvent, -1, -1, 0.5f);
			step8.IsClickMazeBuild (new Vector2 (13, 12));
			mSteps.Add (step8);

			mUp = new Vector2 (-13, -200);
			Step step9 = new Step (mUp, 190, 80, StartTalk);
			step9.ShouldWait ();
			mSteps.Add (step9);

			mUp = new Vector2 (430, -260);
            Step step10 = new Step(mUp, 250, 100, StartBattle, -1, -1, 0.5f);
            step10.ShouldPause();
			mSteps.Add (step10);
			
			mUp = new Vector2 (0, 0);
			Step step11 = new Step (mUp, 1136, 640, StopBlood, 1833, -1, 0.2f, true);
            step11.ShouldPause();
            step11.ShouldWait();
			mSteps.Add (step11);
			
			mUp = new Vector2 (-90, 235);
			// Steps 12 and 13 pass a null callback, so they run no game action of their own. They
			// only carry the number and string arguments to Step.
			Step step12 = new Step (mUp, 189, 52, null, 1834, -1, 0.2f, true, "new_fever");
			mSteps.Add (step12);
			
			mUp = new Vector2 (0, 86);
			Step step13 = new Step (mUp, 1136, 467, null, 1835, -1, 0.2f, true, "lesson_mb", false);
			mSteps.Add (step13);
			
			// Unlike the other steps here, this one is built from only a callback and a number.
			Step step14 = new Step (MaxFever, 1836);
			mSteps.Add (step14);
			
			mUp = new Vector2 (0, 0);
			Step step15 = new Step (mUp, 160, 160, Bisha, 1852);
			// This step is marked with IsPlayer. Its callback resumes battle time with TimeRun
			// before calling Bisha on mFighters[0], so that fighter must exist when the step runs.
			step15.IsPlayer ();
			mSteps.Add (step15);
			
			RunLesson ();
		}

        public void CloseMake()
        {
            UMain.mr.uWinMakeNew.CloseWin(new GameObject());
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
			// This uses mGirls[0], so the battle window must list at least one girl when the step
			// fires.
			UMain.mr.uWinBattle.PutUp (UMain.mr.uWinBattle.mGirls[0]);
		}

		public void UpBread()
		{
			UMain.mr.uWinBattle.UpBread (1);
		}

        public void GetInArea()
        {
            UMain.mr.uWinBattle.GetInArea(true);
        }

		public void MoveRight()
		{
			UMain.mr.uWinMaze.AutoMoveToTargetPos (new Vector2 (13, 12));
		}

		public void ClickEvent()
		{
			MazeMgr.inst.StartEvent (new Vector2 (13, 12));
		}

        public void StartTalk()
        {
            // The values 10031, 0 and "0i" are passed unchanged to Ready2Battle. The other battle
            // lessons pass their own values here.
            UMain.mr.uWinBattle.Ready2Battle ( 10031, 0, "0i" );
        }

		public void StartBattle()
		{
            UMain.mr.uWinBattle.SureToStartBattle();
		}

		public void StopBlood()
		{
			// This turns off the TweenColor on both the player and enemy HP sliders and sets their
			// alpha to 1. Each slider's go must carry a TweenColor, or GetComponent returns null
			// and the assignment throws.
			BattleMgr.inst.mHpSlider.go.GetComponent<TweenColor>().enabled = false;
			BattleMgr.inst.mHpSlider.SetAlpha (1);

			BattleMgr.inst.mEnemyHpSlider.go.GetComponent<TweenColor>().enabled = false;
			BattleMgr.inst.mEnemyHpSlider.SetAlpha (1);
		}

		public void StopEnemy()
		{
			// This does only the enemy half of StopBlood, with the same TweenColor requirement.
			BattleMgr.inst.mEnemyHpSlider.go.GetComponent<TweenColor>().enabled = false;
			BattleMgr.inst.mEnemyHpSlider.SetAlpha (1);
		}

		public void MaxFever()
		{
			BattleMgr.inst.SetFeverMax ();
		}
		
		public void Bisha()
		{
			BattleMgr.inst.TimeRun();
			BattleMgr.inst.mFighters [0].Bisha();
		}
		
		/// <summary>
		/// RunLesson and Tick only forward to the base Lesson, where the stepping itself happens.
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
