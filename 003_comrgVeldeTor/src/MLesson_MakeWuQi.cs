/*
 * Queues a guided path from wherever the player is to making item 1017 in the dormitory clothes
 * window. When a maze is running, three steps first collect everything, leave and return to the
 * castle. The remaining steps always open the book menu, request the dorm and enter a room. They
 * then choose the first character, switch to the clothes room, show the item info and send the
 * make request. A step built without a position runs its callback at once, while a positioned step
 * waits for a click on its highlighted rectangle.
 */
using UnityEngine;


namespace com.rg.VeldeTor
{
    class MLesson_MakeWuQi : Lesson
    {
        public MLesson_MakeWuQi(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();

            if (MazeMgr.inst.mIsMazeStart)
            {
                Vector2 v3 = new Vector2(-10f, -215f);
                Step stepGetAll = new Step(v3, 175f, 75f, GetAll, 1847);
                mSteps.Add(stepGetAll);

                Vector2 v1 = new Vector2(410f, 230f);
                Step stepLeaveMaze = new Step(v1, 175f, 75f, GetOut);
                mSteps.Add(stepLeaveMaze);

                Vector2 v2 = new Vector2(500f, 270f);
                Step stepBackToCastle = new Step(v2, 130f, 80f, GetBack);
                stepBackToCastle.ShouldWait();
                mSteps.Add(stepBackToCastle);
            }

            Step stepMenu = new Step(OpenMenu);
            // The menu step waits only when the maze steps precede it; otherwise it is the first
            // step and runs straight away.
            if (mSteps.Count > 0)
            {
                stepMenu.ShouldWait();
            }
            mSteps.Add(stepMenu);

            Vector2 v4 = new Vector2(95f, -270f);
            Step stepButton = new Step(v4, 100f, 100f, OpenDorm);
            mSteps.Add(stepButton);

            Vector2 v5 = new Vector2(360f, 195f);
            Step stepGetInRoom = new Step(v5, 283f, 100f, GetInRoom);
            stepGetInRoom.ShouldWait();
            mSteps.Add(stepGetInRoom);

            Vector2 v6 = new Vector2(240f, 230f);
            Step stepChooseActor = new Step(v6, 570f, 100f, ChooseGirl);
            mSteps.Add(stepChooseActor);

            Vector2 v7 = new Vector2(410f, 40f);
            // The trailing 1f is the delay in seconds that the step counts down before its talk
            // and highlight appear.
            Step stepChange = new Step(v7, 247f, 100f, GeiInChangeRoom, -1, -1, 1f);
            mSteps.Add(stepChange);

            Vector2 Iv = new Vector2(198, -120f);
            Step stepLessonItem = new Step(Iv, 100f, 100f, ShowItem, 1848);
            mSteps.Add(stepLessonItem);

            Vector2 v = new Vector2(0f, -120f);
            Step stepSelfMake = new Step(v, 210f, 100f, Make);
            mSteps.Add(stepSelfMake);

            RunLesson();
        }

        public void GetAll()
        {
            UMain.mr.uWinBattle.GetAll();
        }

        public void GetOut()
        {
            UMain.mr.uWinBattle.WinLeave();
        }

        public void GetBack()
        {
            MazeMgr.inst.CloseMaze(0);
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

        public void GeiInChangeRoom()
        {
            UMain.mr.uWinDormitory.SetRoomTween(UMain.mr.uWinDormitory.Clothes);
        }

        public void ShowItem()
        {
            UMain.mr.uWinDormitory.mClothesWin.BlendItemInfo(1017, 1);
        }

        public void Make()
        {
            // Index 0 is selected before the request is sent. The query carries key c12 with
            // a=1017 and c=1, the same item id that ShowItem displays.
            UMain.mr.uWinDormitory.mClothesWin.mItemIndex = 0;
            RgNetwork.SendHttp(UMain.mr, "action", "&key=c12&a=1017&c=1", 6);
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
