/*
 * Leads the player into the dormitory clothes room and has them press the level-up button. If the
 * dormitory window does not exist yet, five steps open the book menu, request the dorm and enter a
 * room. They then pick the first character after 0.5 s and move to the clothes room after 1 s. The
 * level-up step is always added.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_UpStar : Lesson
  {
    public MLesson_UpStar(int id, bool hasNext)
    {
      mid = id;
      mHasNext = hasNext;
    }

    public override void Init()
    {
      base.Init();

      if (UMain.mr.uWinDormitory == null)
      {
        Step stepMenu = new Step(OpenMenu);
        mSteps.Add(stepMenu);

        Vector2 v1 = new Vector2(95f, -260f);
        Step stepButton = new Step(v1, 100f, 100f, OpenDorm);
        mSteps.Add(stepButton);

        Vector2 v2 = new Vector2(360f, 195f);
        Step stepGetInRoom = new Step(v2, 283f, 100f, GetInRoom);
        // This step is marked with ShouldWait, so RunStep puts the lesson into its wait state when
        // the step begins.
        stepGetInRoom.ShouldWait();
        mSteps.Add(stepGetInRoom);

        Vector2 v3 = new Vector2(240f, 230f);
        Step stepChooseActor = new Step(v3, 570f, 100f, ChooseGirl, -1, -1, 0.5f);
        mSteps.Add(stepChooseActor);

        Vector2 vChange = new Vector2(410f, 40f);
        Step stepChange = new Step(vChange, 247f, 100f, GeiInChangeRoom, -1, -1, 1f);
        mSteps.Add(stepChange);
      }

      Vector2 v = new Vector2(405f, -225f);
      Step stepLvUp = new Step(v, 144, 70, LvUp, 1857);
      mSteps.Add(stepLvUp);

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

    public void GeiInChangeRoom()
    {
      UMain.mr.uWinDormitory.SetRoomTween(UMain.mr.uWinDormitory.Clothes);
    }

    public void LvUp()
    {
      // The request sends key f6 with the dormitory's currentSwitchID. After that, a Dt flag is
      // set, and the main tip is shown if a menu exists.
      RgNetwork.SendHttp(UMain.mr, "action", "&key=f6&a=" + UMain.mr.uWinDormitory.currentSwitchID, 0);
      Dt.inst.dShowLvUpTalk = true;
      if (UMain.mr.menu != null)
      {
        UMain.mr.menu.ShowMainTip();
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
