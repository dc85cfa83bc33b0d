/*
 * One-step lesson: its callback calls GetMail on UMain.mr.uWinMail, and Init queues it before
 * running the lesson.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_Mail : Lesson
    {

        public MLesson_Mail(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n = new Vector2(190f, -140f);
			Step s = new Step(n, 210, 70, new MDele.MCallback(GetMail), 1849, -1);
            mSteps.Add(s);
            RunLesson();
        }
        public void GetMail()
        {
            // uWinMail must be non-null when the step fires, because Init does not check it.
            UMain.mr.uWinMail.GetMail();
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
