/*
 * Teaches buying from the item shop. Init first looks up the built building whose data id is
 * 300009, then queues up to four steps: close the new-item panel if it is active, click that
 * building to request the item shop while it is closed, show the buy panel for the first shop
 * item, and send the purchase action. shouleWait links the second and third steps, so the book
 * step waits only when the open step was queued.
 */
namespace com.rg.VeldeTor
{
	public class MLesson_BuyJZ : Lesson
	{
        /// <summary>
        /// This stays null when no building with data id 300009 is on the board, and the open-shop
        /// step is then left out.
        /// </summary>
        private Build mBuild;
        private bool shouleWait;
		public MLesson_BuyJZ (int id, bool hasNext)
		{
			mid = id;
			mHasNext = hasNext;
		}
		
		public override void Init ()
		{
			base.Init ();

            // The first match ends the loop, so with several such buildings the first one
            // enumerated is used.
            foreach ( var item in UMain.mr.newBoard.mDicHadBuild )
            {
                if ( item.Value.mData.id == 300009 )
                {
                    mBuild = item.Value;
                    break;
                }
            }

            // All three conditions must hold; otherwise no close step is added.
            if ( UMain.mr.newBoard.tNewItemCont != null && UMain.mr.newBoard.tNewItemCont.tf != null && UMain.mr.newBoard.tNewItemCont.active )
            {
                UnityEngine.Vector2 mUp = new UnityEngine.Vector2 (0, 0);
                Step step2 = new Step (mUp, 10000, 10000, CloseNew);
                mSteps.Add (step2);
            }

            if ( UMain.mr.uWinItemShop == null && mBuild != null )
            {
                UnityEngine.Vector2 mUp = new UnityEngine.Vector2 (0, 0);
                Step step4 = new Step (mUp, 1000, 1000, Open, 1826);
                step4.IsClickBuild (mBuild);
                mSteps.Add (step4);

                shouleWait = true;
            }
			
            UnityEngine.Vector2 mUp1 = new UnityEngine.Vector2 (260, 135);
            Step step1 = new Step (mUp1, 380, 110, ClickBook, 1827);
            if (shouleWait)
            { 
                step1.ShouldWait ();
            }
			mSteps.Add (step1);

            mUp1 = new UnityEngine.Vector2(-340, -200);
            Step step5 = new Step (mUp1, 140, 50, Buy);
			mSteps.Add (step5);
			
			RunLesson ();
		}

        public void Open()
        {
            RgNetwork.SendHttp (UMain.mr, "ishop");
        }

        public void CloseNew ()
        {
            UMain.mr.newBoard.CloseNewItem();
        }

		public void ClickBook()
		{
				// mItemMsgs must not be empty. Its item 0 becomes the shown item before the buy
				// panel opens.
				UMain.mr.uWinItemShop.mCurShowItem = UMain.mr.uWinItemShop.mItemMsgs [0];
				UMain.mr.uWinItemShop.ShowBuyLot ();
		}
		
		public void Buy()
		{
			// The action key is c22 and a is the first item's mid plus one; for example, mid 4
			// sends "&key=c22&a=5".
			RgNetwork.SendHttp ( UMain.mr, "action", "&key=c22&a=" + ( UMain.mr.uWinItemShop.mItemMsgs[0].mid + 1 ) );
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
