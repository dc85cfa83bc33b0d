using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Payment (issue 18): the recharge window, its order and the SDK's answer, against the server stand-in.</summary>
    public class PaymentTests
    {
        /// <summary>Main building → 活动 → 月卡 tab → 前往充值 → the recharge window.</summary>
        static UWinPay OpenPay()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[1].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uSetHadBuildMenu != null, "the main building's menu");
            Harness.Click(UMain.mr.uSetHadBuildMenu.go.GetComponentsInChildren<UIEventListener>(true).First(l => "10012".Equals(l.parameter)).gameObject);
            Harness.RunUntil(() => UMain.mr.uWinActivity != null, "the activity window");
            Harness.Click(Sprite(UMain.mr.uWinActivity.go, "aty_13"));
            Harness.RunUntil(() => UMain.mr.uWinPayCard != null, "the month card window");
            Harness.Click(UMain.mr.uWinPayCard.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "前往充值").transform.parent.gameObject);
            Harness.RunUntil(() => UMain.mr.uWinPay != null, "the recharge window");
            return UMain.mr.uWinPay;
        }

        static GameObject Sprite(GameObject _root, string _name)
        {
            return _root.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == _name).gameObject;
        }

        /// <summary>The rows of the recharge table; a row's tap sends the order request (action5) for that row.</summary>
        static GameObject PickRow(UWinPay _win, string _rmb)
        {
            Assert.Equal(TableMgr.inst.RechargeArray.items.SelectMany(r => new[] { r.num, "￥" + r.rmb }), _win.mItemCont.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
            return _win.mItemCont.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "￥" + _rmb).transform.parent.gameObject;
        }

        [Fact]
        public void AnOrderThatIsNotPaidShowsTheSdkMessageAndSendsNothingMore()
        {
            UWinPay tWin = OpenPay();
            int tSeen = Harness.Server.SeenRequests().Last().n;
            int tErrors = EngineLoop.ErrorCount;
            Harness.Click(PickRow(tWin, "6"));
            Harness.RunUntil(() => UMain.mr.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == "支付已取消"), "the SDK's failure message");
            var tAfter = Harness.Server.SeenRequests().Where(r => r.n > tSeen).ToList();
            Assert.Equal("1", tAfter.Single(r => r.query.ContainsKey("type") && r.query["type"] == "action5").query["a"]);
            Assert.DoesNotContain(tAfter, r => r.query.ContainsKey("key") && r.query["key"] == "p4");
            Assert.Null(UMain.mr.uWinWait);
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void APaidOrderIsReportedToTheServerWithBothTradeNumbers()
        {
            UWinPay tWin = OpenPay();
            BSGameSdk.StandInPayResult = true;
            try
            {
                Harness.Click(PickRow(tWin, "6"));
                Harness.RunUntil(() => Harness.Server.SeenRequests().Any(r => r.query.ContainsKey("key") && r.query["key"] == "p4"), "the paid order's report");
            }
            finally
            {
                BSGameSdk.StandInPayResult = false;
            }
            var tP4 = Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key") && r.query["key"] == "p4");
            Assert.Equal(Dt.inst.dCub.i + "-order-1", tP4.query["d"]);
            Assert.StartsWith("bs", tP4.query["b"]);
        }
    }
}
