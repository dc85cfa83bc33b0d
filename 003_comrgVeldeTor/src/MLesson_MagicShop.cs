/*
 * Queues a single step with a null callback and both integers set to -1, then runs the lesson, so
 * this class supplies no step callback of its own.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_MagicShop : Lesson
    {

        public MLesson_MagicShop(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();

            Step s = new Step(null, -1, -1);
            mSteps.Add(s);
            RunLesson();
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
