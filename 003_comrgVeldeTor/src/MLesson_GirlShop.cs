/*
 * Builds a lesson that guides the player from the menu into the dormitory and then to the girl
 * shop. A close step for uWinChooseCard is queued first only when that window is open. Then come
 * open-menu, a dorm request that also closes the menu, a waiting dormbuild request, and a final
 * waiting step with no callback. RunLesson is called after all steps are queued.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_GirlShop : Lesson
    {

        public MLesson_GirlShop(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();
            Vector2 n;
            Step s;
            if (UMain.mr.uWinChooseCard != null)
            {
                n = new Vector2(0f, -270f);
				// This step passes 1850 as its second integer and 1 as a trailing value, unlike
				// the other steps here.
				s = new Step(n, 170, 70, new MDele.MCallback(Close), -1, 1850, 1);
                mSteps.Add(s);
            }
            s = new Step(new MDele.MCallback(OpenMenu), -1, -1);
            mSteps.Add(s);
            n = new Vector2(95f, -270f);
			s = new Step(n, 100, 100, new MDele.MCallback(OpenDorm), -1, -1);
            mSteps.Add(s);
            n = new Vector2(360f, 60f);
			s = new Step(n, 260, 120, new MDele.MCallback(ClickGirlShop), 1859, -1);
            s.ShouldWait();
            mSteps.Add(s);
			// This step has no callback; it only carries its number and waits.
			s = new Step(null, 1860, -1);
            s.ShouldWait();
            mSteps.Add(s);
            RunLesson();
        }
        public void Close()
        {
            UMain.mr.uWinChooseCard.CloseWin(null);
        }

        public void OpenMenu()
        {
            if (UMain.mr.menu != null)
            {
                UMain.mr.menu.ClickBook();
            }
        }
        public void OpenDorm()
        {
            // CloseMenu runs right after the dorm request is sent, inside the same callback.
            RgNetwork.SendHttp(UMain.mr, "dorm", string.Empty, 1);
            UMain.mr.menu.CloseMenu(null);
        }
        public void ClickGirlShop()
        {
            RgNetwork.SendHttp(UMain.mr, "dormbuild", string.Empty, 0);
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
