/*
 * Two-step lesson. BagExpend sends a make request with &a=2; then LvUpBag, on a waiting step,
 * sends the c12 action with a=2001 and c=1. Init queues both steps before calling RunLesson.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_LvUpBag : Lesson
    {
        public MLesson_LvUpBag(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();
            Vector2 n = new Vector2(520f, 290f);
			Step s = new Step(n, 100, 100, new MDele.MCallback(BagExpend), 1839, -1);
            mSteps.Add(s);
            n = new Vector2(0f, -225f);
			s = new Step(n, 210, 90, new MDele.MCallback(LvUpBag), -1, -1);
            s.ShouldWait();
            mSteps.Add(s);
            RunLesson();
        }
        public void BagExpend()
        {
            RgNetwork.SendHttp(UMain.mr, "make", "&a=2", 5);
        }

        public void LvUpBag()
        {
            // The request has the same shape as in MLesson_LvUpFlyTan, differing only in the a
            // value.
            RgNetwork.SendHttp(UMain.mr, "action", "&key=c12&a=2001&c=1", 7);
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
