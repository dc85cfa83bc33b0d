/*
 * Builds a lesson that walks the player through making one item. An optional step first closes
 * newBoard's new-item container when it is active. Then come open-menu, a make request with &a=2
 * that also closes the menu (extra value 2), and a waiting step that sends the c12 action for the
 * item currently shown in uWinMakeNew. RunLesson is called last.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MLesson_MakeFlyTan : Lesson
    {

        public MLesson_MakeFlyTan(int id, bool hasNext)
        {
            mid = id;
            mHasNext = hasNext;
        }

        public override void Init()
        {
            base.Init();
            Vector2 n;
            Step s;
            // newBoard must be non-null when Init runs, because it is dereferenced before the
            // checks on tNewItemCont.
            if (UMain.mr.newBoard.tNewItemCont != null && UMain.mr.newBoard.tNewItemCont.tf != null && UMain.mr.newBoard.tNewItemCont.active)
            {
                n = new Vector2(0f, 0f);
                s = new Step(n, 10000, 10000, new MDele.MCallback(CloseNew), -1, -1);
                mSteps.Add(s);
            }
			s = new Step(new MDele.MCallback(OpenMenu), 1828, -1);
            mSteps.Add(s);
            n = new Vector2(-105f, -270f);
			s = new Step(n, 100, 100, new MDele.MCallback(OpenMake), -1, -1, 2);
            mSteps.Add(s);
            n = new Vector2(263f, -250f);
			s = new Step(n, 148, 66, new MDele.MCallback(ClickMake), -1, -1);
            s.ShouldWait();
            mSteps.Add(s);
            RunLesson();
        }
        public void CloseNew()
        {
            UMain.mr.newBoard.CloseNewItem();
        }
        public void OpenMenu()
        {
            if (UMain.mr.menu != null)
            {
                UMain.mr.menu.ClickBook();
            }
        }
        public void OpenMake()
        {
            UnityEngine.Debug.Log("合成");
            RgNetwork.SendHttp(UMain.mr, "make", "&a=2", 0);

            UMain.mr.menu.CloseMenu(null);
        }

        public void ClickMake()
        {
            // The a value is read when the step fires, not when Init runs. For example, a shown
            // item with id 5 produces "&key=c12&a=5&c=1".
            RgNetwork.SendHttp(UMain.mr, "action", "&key=c12&a=" + UMain.mr.uWinMakeNew.mCurShowItem.mdata.id + "&c=" + 1, 4);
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
