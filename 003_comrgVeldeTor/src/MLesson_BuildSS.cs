/*
 * Teaches placing a first building: it opens the menu, requests the build shop with "&a=2", buys
 * item 6 and confirms the placement. Unlike the other build lessons it does not touch
 * mCanPutInBag. Instead it activates the set-tools container, stores that container's position in
 * ToolV2 and calls GetPosition, and the last step calls ConfirmBuild on the building being moved.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_BuildSS : Lesson
	{
		public MLesson_BuildSS (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();
			
			UnityEngine.Vector2 mUp = new UnityEngine.Vector2 (506, -260);
			Step s = new Step (mUp, 100, 100, OpenMenu, 1823);
			mSteps.Add (s);
			
			UnityEngine.Vector2 mUp1 = new UnityEngine.Vector2 (395, -260);
			Step step1 = new Step (mUp1, 100, 100, OpenBuildShop);
			mSteps.Add (step1);
			
			mUp1 = new UnityEngine.Vector2 (-420, -265);
			Step step6 = new Step (mUp1, 206, 73, BuyBuild);
			step6.ShouldWait();
			mSteps.Add (step6);
			
			mUp1 = new UnityEngine.Vector2 (320, -155);
			Step step7 = new Step (mUp1, 80, 80, ConfirmBuild, -1, -1, 0.5f);
			mSteps.Add (step7);
			
			
			RunLesson ();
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
			if(UMain.mr.menu != null){
				RgNetwork.SendHttp ( UMain.mr, "bshop", "&a=2" );
				UMain.mr.menu.CloseMenu(null);
			}
		}
		
		public void BuyBuild()
		{
			if (UMain.mr.uWinShop != null)
			{
				UMain.mr.uWinShop.ClickBuy (6, 1);
				// Both checks are needed because newBoard and its mCurMoveBuild are used right
				// below; ConfirmBuild repeats the same check later.
				if (UMain.mr.newBoard != null && UMain.mr.newBoard.mCurMoveBuild != null)
				{
                    UMain.mr.newBoard.mSetToolsCont.active = true;
					Build build = UMain.mr.newBoard.mCurMoveBuild;
                    // The container's transform position is cast to Vector2 and stored after the
                    // container is made active, so GetPosition runs with the active tools'
                    // position already in ToolV2.
                    ToolV2 = (UnityEngine.Vector2)UMain.mr.newBoard.mSetToolsCont.tf.position;
					GetPosition ();
				}
			}
		}
		
		public void ConfirmBuild()
		{
			if (UMain.mr.newBoard != null && UMain.mr.newBoard.mCurMoveBuild != null)
			{
				UMain.mr.newBoard.mCurMoveBuild.ConfirmBuild();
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
