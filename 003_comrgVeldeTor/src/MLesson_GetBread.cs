/*
 * Builds a tutorial lesson that collects from the building whose data id is 300004. Init finds the
 * first such building in UMain.mr.newBoard.mDicHadBuild and stores it in Res. It adds a close step
 * when uWinBuildFunction is open, queues the collect step bound to Res through IsGet, then calls
 * RunLesson.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    public class MLesson_GetBread : Lesson
    {
        /// <summary>
        /// Res stays null if newBoard is null or no building has id 300004. GetBread then skips
        /// collection.
        /// </summary>
        Build Res;

        public MLesson_GetBread(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();
            if (UMain.mr.newBoard != null)
            {
                foreach (KeyValuePair<int, Build> kv in UMain.mr.newBoard.mDicHadBuild)
                {
                    if (kv.Value.mData.id == 300004)
                    {
                        Res = kv.Value;
                        break;
                    }
                }
            }
            if (UMain.mr.uWinBuildFunction != null)
            {
                Vector2 n = new Vector2(410f, 260f);
                Step s = new Step(n, 100, 100, new MDele.MCallback(Close), -1, -1);
                mSteps.Add(s);
            }

                Step s2;
                Vector2 n2 = new Vector2(0f, 0f);
                // Unlike MLesson_GetBook, MLesson_GetMain and MLesson_GetSS, this lesson passes
                // its number as the second integer argument and leaves the first at -1.
                s2 = new Step(n2, 1000, 1000, new MDele.MCallback(GetBread), -1, 1838);
                s2.IsGet(Res);
                mSteps.Add(s2);
            
            RunLesson();
        }

        public void Close()
        {
            UMain.mr.uWinBuildFunction.CloseWin(null);
        }
        public void GetBread()
        {
            if (Res != null)
            {
                if (Res.mCanCollect)
                {
                    Res.GetBuildMoney();
                }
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
