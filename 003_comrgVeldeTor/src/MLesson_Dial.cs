/*
 * Defines a lesson with exactly one step: Init adds that step to mSteps and then calls RunLesson.
 * When the step fires, its callback Start marks UMain.mr.uWinRoundPan as running, starts it and
 * sets Dt.inst.dShowPlayTalk.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_Dial : Lesson
    {

        public MLesson_Dial(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n = new Vector2(305f, -250f);
			Step s = new Step(n, 250, 100, new MDele.MCallback(Start), 1817, -1);
            mSteps.Add(s);

            RunLesson();
        }
		
        public void Start()
        {
            UMain.mr.uWinRoundPan.isRunning = true;
            UMain.mr.uWinRoundPan.Start();
            Dt.inst.dShowPlayTalk = true;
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
