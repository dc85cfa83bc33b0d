/*
 * Two-step lesson. BagExpend sends a make request with &a=2; then LvUpFly, on a waiting step,
 * sends the c12 action with a=2016 and c=1. Init queues both steps and then calls RunLesson.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_LvUpFlyTan : Lesson
    {

        public MLesson_LvUpFlyTan(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();
            Vector2 n = new Vector2(-210f, -195f);
			Step s = new Step(n, 120, 200, new MDele.MCallback(BagExpend), 1844, -1);
            mSteps.Add(s);
            n = new Vector2(0f, -225f);
			s = new Step(n, 210, 90, new MDele.MCallback(LvUpFly), -1, -1);
            s.ShouldWait();
            mSteps.Add(s);
            RunLesson();
        }
        public void BagExpend()
        {
            RgNetwork.SendHttp(UMain.mr, "make", "&a=2", 5);
        }

        public void LvUpFly()
        {
            // The request has the same shape as in MLesson_LvUpBag, differing only in the a value.
            RgNetwork.SendHttp(UMain.mr, "action", "&key=c12&a=2016&c=1", 7);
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
