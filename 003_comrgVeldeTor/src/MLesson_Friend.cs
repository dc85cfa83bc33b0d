/*
 * Builds a tutorial lesson that leads the player to sending a friend invite. Init queues its steps
 * in order: an optional step that closes UMain.mr.uWinMail, a step that opens the menu, a step
 * that sends the friendinvite request and closes the menu, and a waiting step whose callback picks
 * the first friend and posts the invite action. RunLesson is called only after every step has been
 * queued.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_Friend : Lesson
    {

        public MLesson_Friend(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n;
            Step s;
            // The mail-closing step is added only when the mail window is open at Init time, so
            // the lesson holds either three or four steps.
            if (UMain.mr.uWinMail != null)
            {
                n = new Vector2(535f, 260f);
                s = new Step(n, 100, 100, new MDele.MCallback(CloseMail), -1, -1);
                mSteps.Add(s);
            }



            s = new Step(new MDele.MCallback(OpenMenu), -1, -1);
            mSteps.Add(s);
            n = new Vector2(195f, -270f);
			s = new Step(n, 100, 100, new MDele.MCallback(OpenFriend), -1, -1, 0.5f);
            mSteps.Add(s);
            n = new Vector2(-185f, -260f);
			s = new Step(n, 150, 70, new MDele.MCallback(FriendOK), -1, -1);
            s.ShouldWait();
            mSteps.Add(s);
            RunLesson();
        }
        public void CloseMail()
        {
            UMain.mr.uWinMail.CloseWin(new GameObject());

        }
        public void OpenFriend()
        {
            RgNetwork.SendHttp(UMain.mr, "friendinvite", string.Empty, 2);
            UMain.mr.menu.CloseMenu(null);
        }
        public void FriendOK()
        {
            // Both mFriends and Dt.inst.dFriendInvite.ts must hold at least one entry when this
            // step fires, because index 0 is read from each.
            UMain.mr.uWinFriend.mCurFriend = UMain.mr.uWinFriend.mFriends[0];
            RgNetwork.SendHttp(UMain.mr, "action", "&key=i2&fid=" + Dt.inst.dFriendInvite.ts[0].id, 1);
        }
        public void OpenMenu()
        {
            if (UMain.mr.menu != null)
            {
                UMain.mr.menu.ClickBook();
            }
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
