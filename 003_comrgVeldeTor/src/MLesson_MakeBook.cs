/*
 * Queues one step marked with IsFree whose callback calls CantOut on UMain.mr.uWinTeachUse, then
 * runs the lesson.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_MakeBook : Lesson
    {

        public MLesson_MakeBook(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();

			Step s = new Step(new MDele.MCallback(SetCantOut), 1803, -1);
            s.IsFree();
            mSteps.Add(s);
            RunLesson();
        }
        public void SetCantOut()
        {
            // Same callback as in MLesson_MakeBread; the only difference is the step number (1803
            // here).
            UMain.mr.uWinTeachUse.CantOut();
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
