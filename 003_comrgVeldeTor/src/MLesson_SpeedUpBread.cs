/*
 * Runs the same guided speed-up as the book lesson, but for the board building with config id
 * 300004. The first step is added only if that building was found and the teach window is closed.
 * It has no position, so it fires its bdata request immediately. The highlighted speed-up and
 * start steps then drive the teach window, and the start step sends action c19 with
 * Dt.inst.dBdata.bid.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_SpeedUpBread : Lesson
  {
    private Build mBuild = null;

    public MLesson_SpeedUpBread(int id, bool hasNext)
    {
      mid = id;
      mHasNext = hasNext;
    }

    public override void Init()
    {
      base.Init();

      foreach (KeyValuePair<int, Build> kvp in UMain.mr.newBoard.mDicHadBuild)
      {
        if (kvp.Value.mData.id == 300004)
        {
          mBuild = kvp.Value;
          break;
        }
      }

      // If the building is missing or the window is already open, the lesson starts directly at
      // the speed-up step.
      if (UMain.mr.uWinTeachUse == null && mBuild != null)
      {
        Step stepClickBook = new Step(Open);
        mSteps.Add(stepClickBook);
      }

      Vector2 v3 = new Vector2(260f, -80f);
      Step stepGetTool = new Step(v3, 170, 70, SpeedUp);
      if (mSteps.Count != 0)
      {
        stepGetTool.ShouldWait();
      }
      mSteps.Add(stepGetTool);

      Vector2 vEnd = new Vector2(-100f, -115f);
      Step stepUseTool = new Step(vEnd, 140, 50, Start);
      mSteps.Add(stepUseTool);

      RunLesson();
    }

    public void Open()
    {
      RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + mBuild.mBid, 0);
    }

    public void SpeedUp()
    {
      if (UMain.mr.uWinTeachUse == null)
      {
        return;
      }
      UMain.mr.uWinTeachUse.SpeedUp();
    }

    public void Start()
    {
      if (UMain.mr.uWinTeachUse == null)
      {
        return;
      }
      RgNetwork.SendHttp(UMain.mr, "action", "&key=c19&a=" + Dt.inst.dBdata.bid, 19);
      UMain.mr.uWinTeachUse.tipCont = UtilG.Destory<RgContainer>(UMain.mr.uWinTeachUse.tipCont);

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
