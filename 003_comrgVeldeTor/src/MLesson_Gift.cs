/*
 * Builds a four-step dormitory lesson on UMain.mr.uWinDormitory. In order, the steps enter the
 * dorm (waiting), choose the girl at index 0 (extra value 0.5), open the interaction (extra value
 * 1), and, on a waiting step, send one gift item. RunLesson is called after all four steps are
 * queued.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_Gift : Lesson
    {

        public MLesson_Gift(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n = new Vector2(365f, 190f); ;
            Step s;
			s = new Step(n, 283, 100, new MDele.MCallback(GetInRoom), 1825, -1);
            s.ShouldWait();
            mSteps.Add(s);
            n = new Vector2(240f, 230f);
			s = new Step(n, 570, 100, new MDele.MCallback(ChooseGirl), -1, -1, 0.5f);
            mSteps.Add(s);
            n = new Vector2(405f, 160f);
			s = new Step(n, 247, 100, new MDele.MCallback(GetInGift), 1851, -1,1);
            mSteps.Add(s);
            n = new Vector2(290f, -35f);
			s = new Step(n, 100, 110, new MDele.MCallback(Give), -1, -1, 0.5f);
            s.ShouldWait();
            mSteps.Add(s);
            RunLesson();
        }
        public void OpenBox()
        {
            UMain.mr.uWinDormitory.mDormInteration.AddRightItem();

        }
        public void GetInRoom()
        {
            UMain.mr.uWinDormitory.GetInDorm();

        }
        public void ChooseGirl()
        {

            UMain.mr.uWinDormitory.ChooseGirl(0);

        }
        public void GetInGift()
        {
            UMain.mr.uWinDormitory.Interation();
        }
        public void Give()
        {

            // Index 6 is the seventh gift item, so mGiftItemList must hold at least seven entries
            // when this step fires.
            UMain.mr.uWinDormitory.mDormInteration.mGiftItemList[6].Send();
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
