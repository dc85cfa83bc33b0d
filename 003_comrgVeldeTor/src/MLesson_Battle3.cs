/*
 * Builds the third guided battle lesson, which puts up a second girl, opens the team view and
 * changes the leader before the battle. Init chooses its leading steps from the UI state at that
 * moment, queues the fixed rest and calls RunLesson. With no battle window it adds the door and
 * map steps; with one whose mExpendOn is set it adds a close step instead; otherwise no step
 * leads. MoveRight locks maze dragging and ClickEvent unlocks it, so these two steps must run as a
 * pair.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_Battle3 : Lesson
	{
		public MLesson_Battle3 (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();
			
            if ( UMain.mr.uWinBattle == null )
            {
                Vector2 doorUp = new Vector2(350, 25);
                Step step1 = new Step(doorUp, 100, 100, ClickDoor);
                mSteps.Add(step1);
			
                doorUp = new Vector2(-320, 123);
                Step step2 = new Step(doorUp, 350, 234, ClickMap);
                step2.ShouldWait();
                mSteps.Add(step2);
            }
            else if ( UMain.mr.uWinBattle.mExpendOn!= null ) 
            {
                Vector2 closeUp = new Vector2(330,255);   
                Step s = new Step(closeUp, 100, 100, CloseExpend, 1845);

                mSteps.Add(s);
            }
			
			Vector2 mUp = new Vector2 (-375, -190);
            Step step3 = new Step(mUp, 120, 190, OpenGirls, 1846);
            // Count is 2 only when the door and map steps were added, so step3 waits only on that
            // path. After the single CloseExpend step (count 1), or with no leading step (count
            // 0), it does not wait.
            if (mSteps.Count > 1)
            {
                step3.ShouldWait();
            }

			mSteps.Add (step3);
			
            mUp = new Vector2(-271, 192);
			// This step and step5 share the same Vector2 and size. The first puts up mGirls[0] and
			// the second mGirls[1], so the list must hold at least two girls.
			Step step4 = new Step (mUp, 100, 100, ChooseOne);
			mSteps.Add (step4);

            mUp = new Vector2(-271, 192);
			Step step5 = new Step (mUp, 100, 100, ChooseGirl, 1855);
			mSteps.Add (step5);
			
            mUp = new Vector2(470, -140);
			Step step6 = new Step (mUp, 190, 80, GetInArea);
			mSteps.Add (step6);
			
            mUp = new Vector2(0, 0);
			Step step7 = new Step (mUp, 400, 300, MoveRight);
			step7.IsClickMazeBuild (new Vector2 (9, 8));
			step7.ShouldWait ();
            step7.ShouldPause();
			mSteps.Add (step7);

            {
                Vector2 eventUp = new Vector2(0, 0);
                // The trailing 4 is passed to Step as it stands, where the other lessons pass 0.5f
                // or 0.2f.
                Step step8 = new Step(eventUp, 160, 80, ClickEvent, -1, -1, 4);
                step8.IsClickMazeBuild(new Vector2(9, 8));
                mSteps.Add(step8);
            }
            
            Vector2 up = new Vector2(-13, -200);
			Step step9 = new Step (up, 180, 80, GetInBuild);
            step9.ShouldWait();
			mSteps.Add (step9);
			
            Vector2 mUp1 = new Vector2(430, -171);
            Step step10 = new Step(mUp1, 150, 70, ShowTeam, 1856, -1, 0.5f);
            step10.ShouldPause();
			mSteps.Add (step10);

            mUp1 = new Vector2(180, 260);
            // This step has a null callback and carries only its number and string arguments.
            Step step11 = new Step(mUp1, 240, 80, null, 1862, -1, 0.2f, true, "make_select");
            mSteps.Add(step11);
			
			up = new Vector2 (430, 170);
			Step step12 = new Step (up, 260, 100, ChangeLeader);
			mSteps.Add (step12);
			
			Vector2 mUp2 = new Vector2 (430, -260);
			// Unlike the other battle lessons, this final start step passes no trailing arguments
			// and is not paused.
			Step step = new Step (mUp2, 255, 100, StartBattle);
			mSteps.Add (step);
			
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

        public void CloseExpend ()
        {
            UMain.mr.uWinBattle.CloseExpend();
        }
			
		public void OpenGirls()
		{
			UMain.mr.uWinBattle.OpenGirls ();
		}
		
		public void ChooseOne()
		{
			UMain.mr.uWinBattle.PutUp (UMain.mr.uWinBattle.mGirls[0]);
		}
		
		public void ChooseGirl()
		{
			// The flag is raised before PutUp runs, and only for the second girl.
			UMain.mr.uWinBattle.mShuoldCheckFetteShow = true;
			UMain.mr.uWinBattle.PutUp (UMain.mr.uWinBattle.mGirls[1]);
		}
		
		public void GetInArea()
		{
			UMain.mr.uWinBattle.GetInArea(true);
		}
		
		public void MoveRight()
		{
			UMain.mr.uWinMaze.AutoMoveToTargetPos (new Vector2 (9, 8));
			// Dragging stays off until ClickEvent sets mCanDrag back to true.
			MazeMgr.inst.mCanDrag = false;
		}
		
		public void ClickEvent()
		{
			MazeMgr.inst.StartEvent (new Vector2 (9, 8));
			MazeMgr.inst.mCanDrag = true;
		}
		
		public void GetInBuild()
		{
            UMain.mr.uWinBattle.Ready2Battle( 10013, 0, "0i" );
		}
		
		public void ShowTeam()
		{
			UMain.mr.uWinBattle.OpenTeam ();
		}
		
		public void ChangeLeader()
		{
			// This guards the [1] index. With fewer than two team girls the step does nothing.
			if (UMain.mr.uWinBattle.mTeamGirls.Length > 1)
			{
				UMain.mr.uWinBattle.mTeamGirls [1].ChangeLeader(UMain.mr.uWinBattle);
			}
		}
		
		public void StartBattle()
		{
            UMain.mr.uWinBattle.SureToStartBattle();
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
