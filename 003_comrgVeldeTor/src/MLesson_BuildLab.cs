/*
 * Walks the player through buying a building. If the item shop is open at Init it is closed first.
 * The menu is then opened, the build shop is requested through the "bshop" call with "&a=2", and
 * item 18 is bought at index 2 in a step flagged to wait. After the purchase the moving building
 * is barred from the bag and SetCantOut is called on the menu.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_BuildLab : Lesson
	{
		public MLesson_BuildLab (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();

            if ( UMain.mr.uWinItemShop != null )
            {
                UnityEngine.Vector2 up = new UnityEngine.Vector2(-470, -270);
                Step s = new Step(up, 90, 90, CloseItemShop, 1884);
    
                mSteps.Add(s);
            }
			
			Step step = new Step (OpenMenu);
			mSteps.Add (step);
			
			UnityEngine.Vector2 mUp = new UnityEngine.Vector2 (395, -260);
			Step step1 = new Step (mUp, 100, 100, OpenBuildShop);
			mSteps.Add (step1);
			
			mUp = new UnityEngine.Vector2 (138, -265);
			Step step6 = new Step (mUp, 140, 52, BuyBuild);
			step6.ShouldWait();
			mSteps.Add (step6);

			
			RunLesson ();
		}

        public void CloseItemShop()
        {
            UMain.mr.uWinItemShop.CloseWin(new UnityEngine.GameObject());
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
			// Both the HTTP request and the menu close depend on menu being present; without a
			// menu this step does nothing.
			if(UMain.mr.menu != null){
				RgNetwork.SendHttp ( UMain.mr, "bshop", "&a=2" );
				UMain.mr.menu.CloseMenu(null);
			}
		}
		
		public void BuyBuild()
		{
			// Inside the shop check, mCurMoveBuild and menu are used without null checks, so both
			// must be set once ClickBuy(18, 9) returns.
			if (UMain.mr.uWinShop != null)
			{
                UMain.mr.uWinShop.mItemIndex = 2;
				UMain.mr.uWinShop.ClickBuy (18, 9);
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
