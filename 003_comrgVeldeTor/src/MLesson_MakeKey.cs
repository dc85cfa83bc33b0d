/*
 * Builds and starts a guided sequence that ends in making key 1001. If the battle window does not
 * exist yet, it first adds steps to open the door and choose the map; if the window exists with
 * its expend panel open, it adds a step to close that panel instead. The shared steps for UpBread,
 * the key button and the start button follow. Each step's callback forwards to the battle window,
 * the board or a network request, and Init hands the finished list to RunLesson.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_MakeKey : Lesson
    {
        public MLesson_MakeKey(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();

            if (UMain.mr.uWinBattle == null)
            {
                Vector2 v = new Vector2(350f, 25f);
                Step stepOpen = new Step(v, 100f, 100f, ClickDoor);
                mSteps.Add(stepOpen);

                Vector2 Ev = new Vector2(-320f, 123f);
                Step stepMapStart = new Step(Ev, 350f, 234f, ClickMap);
                stepMapStart.ShouldWait();
                mSteps.Add(stepMapStart);
            }
            else if (UMain.mr.uWinBattle.mExpendOn != null)
            {
                Vector2 Ev = new Vector2(330f, 255f);
                Step stepMapStart = new Step(Ev, 100f, 100f, CloseExpend);
                mSteps.Add(stepMapStart);
            }

            Vector2 Cv = new Vector2(515f, 5f);
            Step stepCloseExpend = new Step(Cv, 100f, 100f, UpBread, 1853);
            // Count exceeds one only when the no-window branch queued its two steps. With the
            // expend panel open, only one step precedes this one, so the UpBread step does not
            // wait.
            if (mSteps.Count > 1)
            {
                stepCloseExpend.ShouldWait();
            }
            mSteps.Add(stepCloseExpend);



            Vector2 v1 = new Vector2(-515f, -10f);
            Step stepKey = new Step(v1, 100f, 100f, ClickKey);
            mSteps.Add(stepKey);

            Vector2 v2 = new Vector2(0f, -150f);
            Step stepKeyStart = new Step(v2, 140f, 50f, MakeKey);
            mSteps.Add(stepKeyStart);

            RunLesson();
        }

        public void ClickDoor()
        {
            UMain.mr.newBoard.OpenDoor();
        }

        public void ClickMap()
        {
            RgNetwork.SendHttp(UMain.mr, "choose", string.Empty, 0);
        }

        public void CloseExpend()
        {
            UMain.mr.uWinBattle.CloseExpend();
        }

        public void UpBread()
        {
            UMain.mr.uWinBattle.UpBread(9);
        }

        public void ClickKey()
        {
            UMain.mr.uWinBattle.MakeKey(1001);
        }

        public void MakeKey()
        {
            UMain.mr.uWinBattle.StartMakeKey(1001);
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
