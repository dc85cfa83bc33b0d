/*
 * Builds a tutorial lesson that ends with the player clicking an event building in a friend's
 * home. When UMain.mr.uHomeInfo.IsAskFriend is false, Init first queues three steps that open the
 * menu, request the friend list and visit the first friend's home. When a friend box window is
 * open, Init adds a step that closes it. The final step clicks mCurEventBuild in uWinFriendHome.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_FriendHome : Lesson
    {

        public MLesson_FriendHome(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();

            Vector2 n;
            Step s;
            if (!UMain.mr.uHomeInfo.IsAskFriend)
            {
                s = new Step(new MDele.MCallback(OpenMenu), -1, -1);
                mSteps.Add(s);
                n = new Vector2(195f, -270f);
				s = new Step(n, 100, 100, new MDele.MCallback(OpenFriend), -1, -1);
                mSteps.Add(s);
                n = new Vector2(-185f, -255f);
				s = new Step(n, 144, 60, new MDele.MCallback(GoToFriendHome), -1, -1);
                s.ShouldWait();
                mSteps.Add(s);
            }
            
            if (UMain.mr.uWinFriendBox != null)
            {
                n = new Vector2(-15f, -220f);
				s = new Step(n, 145, 60, new MDele.MCallback(CloseBox), -1, -1, 1);
                mSteps.Add(s);
            }

            


            n = new Vector2(0f, 0f);
			s = new Step(n, 300, 300, new MDele.MCallback(ClickEvent), 1809, -1);
            // Count is 3 only when the three navigation steps were added and the box-closing step
            // was not. Only then does the event step wait and pause. With the close step the count
            // would be 4, and without the navigation steps it would be 0 or 1.
            if (mSteps.Count == 3)
            {
                s.ShouldWait();
                s.ShouldPause();
            }
            s.IsClickFriendBuild();
            mSteps.Add(s);
            RunLesson();
        }
        public void CloseBox()
        {
            UMain.mr.uWinFriendBox.ClickClose(null);
        }
        public void ChangeToFriends()
        {
            RgNetwork.SendHttp(UMain.mr, "friendlist", string.Empty, 1);
        }
        public void OpenMenu()
        {
            if (UMain.mr.menu != null)
            {
                UMain.mr.menu.ClickBook();
            }
        }
        public void OpenFriend()
        {
            RgNetwork.SendHttp(UMain.mr, "friendlist", string.Empty, 0);
        }
        public void GoToFriendHome()
        {
            RgNetwork.SendHttp(UMain.mr, "fhome", "&fid=" + Dt.inst.dFriendList.ts[0].id, 1);
        }
        public void ClickEvent()
        {
            UMain.mr.uWinFriendHome.ClickEvent(UMain.mr.uWinFriendHome.mCurEventBuild.mBid);
        }
        public override void RunLesson()
        {
            base.RunLesson();

        }

        public override void Tick()
        {
            base.Tick();

        }

    }
}
