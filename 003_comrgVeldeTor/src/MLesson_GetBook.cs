/*
 * Builds a tutorial lesson that collects from the building whose data id is 300002. Init scans
 * UMain.mr.newBoard.mDicHadBuild and keeps the first match in Res. It queues a close step when
 * uWinBuildFunction is open, then queues the collect step tied to Res through IsGet, and finally
 * calls RunLesson.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    public class MLesson_GetBook : Lesson
    {
        /// <summary>
        /// Res stays null when newBoard is null or holds no building with id 300002. In that case
        /// GetBook does nothing.
        /// </summary>
        Build Res;
        public MLesson_GetBook(int id, bool hasNext)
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
                    if (kv.Value.mData.id == 300002)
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
			s2 = new Step(n2, 1000, 1000, new MDele.MCallback(GetBook), -1, -1);
            s2.IsGet(Res);
            mSteps.Add(s2);
            RunLesson();
        }

        public void Close()
        {
            UMain.mr.uWinBuildFunction.CloseWin(null);
        }
        public void GetBook()
        {
            // These two checks let the step fire without effect when no building was found or
            // nothing is ready to collect.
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
