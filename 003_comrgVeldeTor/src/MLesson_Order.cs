/*
 * Two highlighted steps walk through an order. The first plays talk group 1811 and then changes
 * the order in slot 0 of the order window. The second plays talk group 1812, sends the order and
 * sets Dt.inst.dShowOrderTalk.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class MLesson_Order : Lesson
  {
    public MLesson_Order(int id, bool hasNext)
    {
      mid = id;
      mHasNext = hasNext;
    }

    public override void Init()
    {
      base.Init();

      Vector2 v3 = new Vector2(-315f, 193f);
      Step stepGetTool = new Step(v3, 180, 135, ClickOrder, 1811);
      mSteps.Add(stepGetTool);

      Vector2 vEnd = new Vector2(410, -115f);
      Step stepUseTool = new Step(vEnd, 220, 220, Send, 1812);
      mSteps.Add(stepUseTool);

      RunLesson();
    }

    public void ClickOrder()
    {
      UMain.mr.uWinOrder.mOrderItemList[0].ChangeOrder();
    }

    public void Send()
    {
      UMain.mr.uWinOrder.Send();
      Dt.inst.dShowOrderTalk = true;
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
