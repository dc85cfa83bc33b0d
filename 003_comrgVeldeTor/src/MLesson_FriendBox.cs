/*
 * Builds a tutorial lesson that takes the player to a friend's home and has them collect a box
 * there. Init first queues one of two openings, depending on whether UMain.mr.uWinFriend exists.
 * It then always appends three steps: a waiting step that requests the first listed friend's home,
 * a paused box step, and a final step that sends the box-collect action with the fid of the home
 * being visited. RunLesson runs only after all steps have been queued.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_FriendBox : Lesson
    {

        public MLesson_FriendBox(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n;
            Step s;
            // Both branches end with a friendlist request. They differ in the step count (one step
            // versus the two-step menu path) and in the last argument to SendHttp, which is 1 when
            // the friend window is already open and 0 otherwise.
            if (UMain.mr.uWinFriend != null)
            {
                n = new Vector2(190f, 95f);
                s = new Step(n, 150, 80, new MDele.MCallback(ChangeToFriends), -1, -1);
                mSteps.Add(s);
            }
            else
            {
                s = new Step(new MDele.MCallback(OpenMenu), -1, -1);
                mSteps.Add(s);
                n = new Vector2(195f, -270f);
				s = new Step(n, 100, 100, new MDele.MCallback(OpenFriend), -1, -1);
                mSteps.Add(s);
            }
            n = new Vector2(-185f, -255f);
			s = new Step(n, 144, 60, new MDele.MCallback(GoToFriendHome), -1, -1);
            s.ShouldWait();
            mSteps.Add(s);
            n = new Vector2(0f, 0f);
			s = new Step(n, 100, 100 , new MDele.MCallback(ClickBox), 1808, -1);
            s.ShouldPause();
            s.IsGetBox();
            mSteps.Add(s);
            n = new Vector2(-15f, -220f);
			s = new Step(n, 144, 60, new MDele.MCallback(GetBox), -1, -1);
            mSteps.Add(s);
            RunLesson();
        }
        public void ChangeToFriends()
        {
            RgNetwork.SendHttp(UMain.mr, "friendlist", string.Empty, 1);
        }
        public void OpenMenu()
        {
            if (UMain.mr.menu != null)
            {
                UMain.mr.menu.OpenMenu(null);
            }
        }
        public void OpenFriend()
        {
            RgNetwork.SendHttp(UMain.mr, "friendlist", string.Empty, 0);
        }
        public void GoToFriendHome()
        {
            // Dt.inst.dFriendList.ts must contain at least one entry when this step fires, because
            // its first id is sent.
            RgNetwork.SendHttp(UMain.mr, "fhome", "&fid=" + Dt.inst.dFriendList.ts[0].id, 1);
        }

        public void ClickBox()
        {
            UMain.mr.UpdateWinFriendBox();
        }

        public void GetBox()
        {
            RgNetwork.SendHttp(UMain.mr, "action", "&key=i14&fid=" + Dt.inst.dFhome.fid, 0);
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
