/*
 * Teaches selling at the exchange. It finds an event-type actor, closes an unlock tip if one is
 * shown, highlights that actor, raises the price twice and confirms the sale. The NPC step is tied
 * to the actor through IsActor, so Step places its highlight at the actor's position rather than
 * the fixed centre.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_SellBook : Lesson
  {
    private Actor mActor;

    public MLesson_SellBook(int id, bool hasNext)
    {
      mid = id;
      mHasNext = hasNext;
    }

    public override void Init()
    {
      base.Init();

      // There is no break, so if several actors are of type evt, the last one enumerated is kept;
      // if none are, mActor stays null.
      foreach (KeyValuePair<int, Actor> kvp in ActorManager.inst.m_ActorsDic)
      {
        if (kvp.Value.mNpcType == ActorType.evt)
        {
          mActor = kvp.Value;
        }
      }

      if (UMain.mr.uUnlockTip != null)
      {
        Vector2 vUnlock = new Vector2(0f, -260f);
        Step stepClickUnlock = new Step(vUnlock, 200, 80, CloseUnlock);
        mSteps.Add(stepClickUnlock);
      }

      Vector2 v4 = new Vector2(0f, 0f);
      Step stepClickNpc = new Step(v4, 500f, 500f, ClickNpc, 1804);
      stepClickNpc.IsActor(mActor);
      mSteps.Add(stepClickNpc);

      Vector2 v3 = new Vector2(400f, -90f);
      // This step targets the same spot as the next one. This first press is held with ShouldWait
      // and waits 2 seconds before its highlight appears.
      Step stepGetTool = new Step(v3, 60, 60, UpPrice, -1, -1, 2f);
      stepGetTool.ShouldWait();
      mSteps.Add(stepGetTool);

      Vector2 v4x = new Vector2(400f, -90f);
      Step stepGetToolx = new Step(v4x, 60, 60, UpPrice);
      mSteps.Add(stepGetToolx);

      Vector2 vEnd = new Vector2(350, -205f);
      Step stepUseTool = new Step(vEnd, 170, 70, Sell);
      mSteps.Add(stepUseTool);

      RunLesson();
    }

    public void CloseUnlock()
    {
      UMain.mr.RemoveUnlockTip();
    }

    public void ClickNpc()
    {
      mActor.ClickNpc();
    }

    public void UpPrice()
    {
      UMain.mr.uWinProductExchange.UpPrice();
    }

    public void Sell()
    {
      UMain.mr.uWinProductExchange.SureToBuy();
      Dt.inst.dShowSellTalk = true;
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
