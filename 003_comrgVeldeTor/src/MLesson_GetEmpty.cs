/*
 * Scripts a long tutorial run through a battle and maze sequence. When UMain.mr.uWinBattle is
 * null, Init first queues steps for the door, the map choice and UpBread. It then always queues,
 * in order: opening the items, placing a key item, opening the girls and choosing one, entering
 * the area, moving to maze cell (13, 12), starting that cell's event, taking everything, and
 * leaving. RunLesson is called once the list is complete.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_GetEmpty : Lesson
    {

        public MLesson_GetEmpty(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }
        public override void Init()
        {
            base.Init();
            Vector2 n;
            Step s;
            // These three steps lead up to the battle window. When that window already exists they
            // are skipped, so the lesson holds either 12 or 9 steps.
            if (UMain.mr.uWinBattle == null)
            {

                n = new Vector2(350f, 25f);
				s = new Step(n, 100, 100, new MDele.MCallback(ClickDoor), -1, -1);
                mSteps.Add(s);

                n = new Vector2(-320f, 123f);
				s = new Step(n, 350, 234, new MDele.MCallback(ClickMap), -1, -1);
                s.ShouldWait();
                mSteps.Add(s);

                n = new Vector2(515f, 5f);
				s = new Step(n, 100, 100, new MDele.MCallback(UpBread), -1, -1);
                s.ShouldWait();
                mSteps.Add(s);
            }
            n = new Vector2(385f, 160f);
			s = new Step(n, 100, 100, new MDele.MCallback(OpenBag), 1840, -1);
            mSteps.Add(s);
            n = new Vector2(-235f, 175f);
			s = new Step(n, 100, 100, new MDele.MCallback(PutKeyOn), -1, -1);
            mSteps.Add(s);
            n = new Vector2(-375f, -190f);
			s = new Step(n, 120, 190, new MDele.MCallback(OpenGirls), -1, -1);
            mSteps.Add(s);
            n = new Vector2(-271f, 192f);
			s = new Step(n, 100, 100, new MDele.MCallback(ChooseGirl), -1, -1);
            mSteps.Add(s);
            n = new Vector2(470f, -140f);
			s = new Step(n, 190, 80, new MDele.MCallback(GetInArea), -1, -1);
            mSteps.Add(s);
            n = new Vector2(0f, 0f);
			s = new Step(n, 400, 300, new MDele.MCallback(MoveRight), 1841, -1);
            // Both maze steps target cell (13, 12), the same cell that MoveRight and ClickEvent
            // use, so all four coordinates must be changed together.
            s.IsClickMazeBuild(new Vector2(13f, 12f));
            s.ShouldPause();
            s.ShouldWait();
            mSteps.Add(s);
            n = new Vector2(100f, -90f);
			s = new Step(n, 160, 80, new MDele.MCallback(ClickEvent), -1, -1, 0.5f);
            s.IsClickMazeBuild(new Vector2(13f, 12f));
            mSteps.Add(s);
            n = new Vector2(0f, -230f);
			s = new Step(n, 165, 70, new MDele.MCallback(EmptyGetAll), 1854, -1);
            s.ShouldWait();
            mSteps.Add(s);
            n = new Vector2(365f, 260f);
			s = new Step(n, 165, 70, new MDele.MCallback(EmptyLeave), -1, -1);
            mSteps.Add(s);

            RunLesson();
        }
        public void ClickDoor()
        {
            UMain.mr.newBoard.OpenDoor();
        }

        public void UpBread()
        {
            UMain.mr.uWinBattle.UpBread(9);
        }
        public void OpenGirls()
        {
            UMain.mr.uWinBattle.OpenGirls();

        }
        public void ChooseGirl()
        {
            // uWinBattle.mGirls must be non-empty when this step fires, because its first entry is
            // put up.
            UMain.mr.uWinBattle.PutUp(UMain.mr.uWinBattle.mGirls[0], true);
        }
        public void ClickMap()
        {
            RgNetwork.SendHttp(UMain.mr, "choose", string.Empty, 0);
        }
        public void CloseExpend()
        {
            UMain.mr.uWinBattle.CloseExpend();
        }
        public void OpenBag()
        {
            UMain.mr.uWinBattle.OpenItems();
        }
        public void PutKeyOn()
        {
            // The new ItemForBattle takes mSelectItems.Count as its first argument, which is 0
            // when nothing has been selected yet.
            UMain.mr.uWinBattle.StartPutItemUp(new ItemForBattle(UMain.mr.uWinBattle.mSelectItems.Count, UMain.mr.uWinBattle, false, 1001, 1, true), 1);
        }


        public void GetInArea()
        {
            UMain.mr.uWinBattle.GetInArea(true);
        }
        public void MoveRight()
        {
            UMain.mr.uWinMaze.AutoMoveToTargetPos(new Vector2(13, 12), true);
        }

        public void ClickEvent()
        {
            MazeMgr.inst.StartEvent(new Vector2(13, 12));
        }

        public void EmptyGetAll()
        {
            UMain.mr.uWinBattle.GetAll();
        }
        public void EmptyLeave()
        {
            UMain.mr.uWinBattle.EmptyLeave();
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
