/*
 * Builds a dormitory lesson that ends in a step marked with IsFree, whose callback calls
 * SetCantOut on mDormInteration. When uWinDormitory is null, Init first queues five steps that
 * open the menu, request the dorm, enter a room, choose girl 0 and open the interaction. When the
 * window is open and tWinContcw is set, Init instead queues a step that closes that tip. RunLesson
 * follows.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_Head : Lesson
    {

        public MLesson_Head(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n;
            Step s;
            // At most one branch applies: five steps when the dormitory window is missing, one
            // when it is open with tWinContcw set, and none otherwise. The lesson therefore holds
            // 6, 2 or 1 steps.
            if (UMain.mr.uWinDormitory == null)
            {
                s = new Step(new MDele.MCallback(OpenMenu), -1, -1);
                mSteps.Add(s);
                n = new Vector2(95f, -270f);
				s = new Step(n, 100, 100, new MDele.MCallback(OpenDorm), -1, -1);
                mSteps.Add(s);
                n = new Vector2(360f, 195f);
				s = new Step(n, 283, 100, new MDele.MCallback(GetInRoom), -1, -1);
                s.ShouldWait();
                mSteps.Add(s);
                n = new Vector2(240f, 230f);
				s = new Step(n, 570, 100, new MDele.MCallback(ChooseGirl), -1, -1, 0.5f);
                mSteps.Add(s);
                n = new Vector2(410f, 165f);
				s = new Step(n, 247, 100, new MDele.MCallback(GetInGift), -1, -1, 1);
                mSteps.Add(s);
            }
            else if (UMain.mr.uWinDormitory.tWinContcw != null)
            {
                n = new Vector2(315, 165);
				s = new Step(n, 80, 80, new MDele.MCallback(CloseTip), -1, -1);
                mSteps.Add(s);
            }
			s = new Step(new MDele.MCallback(SetCantOut), 1861, -1);
            s.IsFree();
            mSteps.Add(s);
            RunLesson();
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
            RgNetwork.SendHttp(UMain.mr, "dorm", string.Empty, 1);
            UMain.mr.menu.CloseMenu(null);
        }
        public void GetInRoom()
        {
            UMain.mr.uWinDormitory.GetInDorm();

        }
        public void ChooseGirl()
        {

            UMain.mr.uWinDormitory.ChooseGirl(0);

        }
        public void GetInGift()
        {
            UMain.mr.uWinDormitory.Interation();
        }
        public void CloseTip()
        {
            // The return value of UtilG.Destory is assigned back to tWinContcw, so the field holds
            // whatever that call returns.
            UMain.mr.uWinDormitory.tWinContcw = UtilG.Destory(UMain.mr.uWinDormitory.tWinContcw);
        }

        public void SetCantOut()
        {
            UMain.mr.uWinDormitory.mDormInteration.SetCantOut();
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
