/*
 * Each test enters home, opens one window by tapping it and records the server's last request
 * number. It then taps the action and asserts the requests sent after that mark, filtered by key,
 * along with the values in Dt and the window's labels. The make window is tested in its make,
 * level-up and exchange modes. The NPC buyer and seller trade windows and the order window are
 * tested as well. Refusal cases let ten frames pass and then assert that no request with the key
 * was sent.
 */
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Production and NPC trade against the server stand-in.</summary>
    public class ProductionTests
    {

        /// <summary>The action requests with this key the stand-in saw after request _from.</summary>
        static List<Dictionary<string, string>> Sent(int _from, string _key)
        {
            // Unlike Harness.Seen, this filters on key alone, not on request type. A request
            // numbered exactly _from is excluded.
            return Harness.Server.SeenRequests().Where(s => s.n > _from && s.query.GetValueOrDefault("key") == _key).Select(s => s.query).ToList();
        }

        static bool HasLabel(GameObject _go, string _text)
        {
            // This searches inactive children too, and it takes any GameObject rather than a
            // window container.
            return _go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == _text);
        }

        /// <summary>The make window from the menu's make button, with the make list of the reply.</summary>
        static UWinMakeNew OpenMake()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuMake.go);
            Harness.RunUntil(() => UMain.mr.uWinMakeNew != null, "the make window");
            return UMain.mr.uWinMakeNew;
        }

        /// <summary>The trade window of the event NPC of this type (1 buyer, 2 seller) on the board.</summary>
        static UWinProductExchange OpenTrade(int _evtType)
        {
            Harness.EnterHome();
            // The wait also needs the actor's click target, because the click below dereferences
            // mNpcClick.go.
            Harness.RunUntil(() => ActorManager.inst.m_Actors.Any(a => a.mEvtType == _evtType && a.mNpcClick != null), "the event NPC");
            Harness.Click(ActorManager.inst.m_Actors.First(a => a.mEvtType == _evtType).mNpcClick.go);
            Harness.RunUntil(() => UMain.mr.uWinProductExchange != null, "the trade window");
            return UMain.mr.uWinProductExchange;
        }

        [Fact]
        public void MakeCraftsTheShownRecipeAndShowsTheNewCounts()
        {
            UWinMakeNew tWin = OpenMake();
            // the reply's recipe 2001 (table row: 魔法药水, needs 1003), 5 owned of 2 needed
            Assert.Equal(UWinMakeNew.ShowType.Make, tWin.mCurShowType);
            Assert.Equal(2001, tWin.mCurShowId);
            // The need label shows owned over needed, so "5/" means 5 of the material are held.
            Assert.True(HasLabel(tWin.mNeedItemsCont.go, "5/"));
            Assert.True(tWin.mCanMake);

            int tFrom = LastSeen();
            Harness.Click(tWin.tStartBtn.go);
            // The make is done once dCub.s reaches 4900, the value the reply sets.
            Harness.RunUntil(() => Dt.inst.dCub.s == 4900, "the make reply");
            // Single also asserts that exactly one c12 was sent for the one tap.
            Assert.Equal("2001", Sent(tFrom, "c12").Single()["a"]);
            // the success animation ends, the count is the reply's and the button takes taps again
            Harness.RunUntil(() => tWin.mCanMakeForAnim, "the end of the make animation");
            Assert.Equal("学园长,魔法药水制作大成功哟！", tWin.mtalk.Text);
            // Crafting used the 2 needed, so the held count drops from 5 to 3.
            Assert.True(HasLabel(tWin.mNeedItemsCont.go, "3/"));
        }

        [Fact]
        public void LevelUpShortOfMaterialsSendsNothing()
        {
            UWinMakeNew tWin = OpenMake();
            Harness.Click(tWin.tLvUp.go);
            // This waits until the window has switched its list to level-up mode.
            Harness.RunUntil(() => tWin.mCurShowType == UWinMakeNew.ShowType.LvUp, "the level-up list");
            // recipe 2002 needs one 1004, none owned
            Assert.Equal(2002, tWin.mCurShowId);
            // mCanMake is already false before the tap, so the start button only shows the
            // shortage text.
            Assert.False(tWin.mCanMake);

            int tFrom = LastSeen();
            Harness.Click(tWin.tStartBtn.go);
            Assert.Equal("学园长,当前所需材料不足，无法升级哟", tWin.mtalk.Text);
            // The frames give a request time to appear before the check that none was sent.
            EngineLoop.RunUntil(() => false, 10);
            Assert.Empty(Sent(tFrom, "c12"));
        }

        [Fact]
        public void ExchangeSpendsAVoucher()
        {
            UWinMakeNew tWin = OpenMake();
            Harness.Click(tWin.tExchange.go);
            Harness.RunUntil(() => tWin.mCurShowType == UWinMakeNew.ShowType.Exchange, "the exchange list");
            // Two vouchers are held before the exchange, and one is left after it.
            Assert.True(HasLabel(tWin.mNeedItemsCont.go, "2/"));

            int tFrom = LastSeen();
            Harness.Click(tWin.tStartBtn.go);
            // The exchange is done once the first convert entry's count in Dt reaches 1.
            Harness.RunUntil(() => Dt.inst.dConvert.ts[0].n == 1, "the exchange reply");
            // the convert entry's id, not its recipe
            Assert.Equal("7", Sent(tFrom, "d4").Single()["a"]);
            Harness.RunUntil(() => tWin.mCanMakeForAnim, "the end of the exchange animation");
            Assert.Equal("学园长,魔法药水兑换大成功哟！", tWin.mtalk.Text);
            Assert.True(HasLabel(tWin.mNeedItemsCont.go, "1/"));
        }

        [Fact]
        public void NpcBuyerBuysTheItemAndLeaves()
        {
            UWinProductExchange tWin = OpenTrade(1);
            // the buyer's offer: 3 of item 1001 (魔法水晶) at 30
            Assert.True(HasLabel(tWin.go, "魔法水晶"));
            Assert.True(HasLabel(tWin.go, "×3"));
            Assert.True(HasLabel(tWin.go, "30"));

            int tFrom = LastSeen();
            // The sell button is the parent of its label.
            Harness.Click(tWin.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "卖出").transform.parent.gameObject);
            // The window closing shows that the deal went through.
            Harness.RunUntil(() => UMain.mr.uWinProductExchange == null, "the deal");
            Dictionary<string, string> tDeal = Sent(tFrom, "m1").Single();
            Assert.Equal(new[] { "31", "2" }, new[] { tDeal["a"], tDeal["b"] });
            Assert.Equal(5090, Dt.inst.dCub.s);
            // The buyer's actor is removed from the board some frames after the deal.
            Harness.RunUntil(() => !ActorManager.inst.m_Actors.Any(a => a.mEvtType == 1), "the buyer leaving");
        }

        [Fact]
        public void NpcSellerAskingMoreGoldThanThePlayerHasSendsNothing()
        {
            UWinProductExchange tWin = OpenTrade(2);
            Assert.True(HasLabel(tWin.go, "9000"));

            int tFrom = LastSeen();
            Harness.Click(tWin.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "买入").transform.parent.gameObject);
            // The gold-shortage notice is shown at once, and the window stays open.
            Assert.True(HasLabel(UMain.mr.go, "金币不足"));
            EngineLoop.RunUntil(() => false, 10);
            Assert.Empty(Sent(tFrom, "m2"));
            Assert.NotNull(UMain.mr.uWinProductExchange);
        }

        /// <summary>The order window from the main building's function menu (10007).</summary>
        static UWinOrder OpenOrder()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[1].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uSetHadBuildMenu != null, "the building's function menu");
            // The cast with as means a listener whose parameter is not a string simply does not
            // match.
            Harness.Click(UMain.mr.uSetHadBuildMenu.go.GetComponentsInChildren<UIEventListener>(true).First(l => (l.parameter as string) == "10007").gameObject);
            Harness.RunUntil(() => UMain.mr.uWinOrder != null, "the order window");
            return UMain.mr.uWinOrder;
        }

        static void ClickSend(UWinOrder _win)
        {
            Harness.Click(_win.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "发送").transform.parent.gameObject);
        }

        [Fact]
        public void OrderDeliveredWithItsGoodsBringsTheNextOrder()
        {
            UWinOrder tWin = OpenOrder();
            // the first order is shown with its goods, held/needed, all in stock
            Assert.True(HasLabel(tWin.go, "面包店的订单"));
            // Order goods show held over needed, for example 5/2.
            Assert.True(HasLabel(tWin.go, "5/2"));
            Assert.True(HasLabel(tWin.go, "1/1"));

            int tFrom = LastSeen();
            ClickSend(tWin);
            // This is the last 确定 label in the whole UI, the button of the confirm window that the
            // send opened.
            Harness.Click(UMain.mr.go.GetComponentsInChildren<UILabel>(true).Last(l => l.text == "确定").transform.parent.gameObject);
            // The delivery is done once dCub.s reaches 5200, the value the reply sets.
            Harness.RunUntil(() => Dt.inst.dCub.s == 5200, "the delivery reply");
            Dictionary<string, string> tSent = Sent(tFrom, "d1").Single();
            Assert.Equal(new[] { "501", "1" }, new[] { tSent["a"], tSent["b"] });
            // the goods fly off, then the reply's next order is shown
            Harness.RunUntil(() => tWin.isFinishSend, "the end of the delivery");
            Assert.True(HasLabel(tWin.go, "花店的订单"));
            Assert.True(HasLabel(tWin.go, "5/3"));
            Assert.False(HasLabel(tWin.go, "面包店的订单"));
        }

        [Fact]
        public void WaitingOrderHasNothingToSend()
        {
            UWinOrder tWin = OpenOrder();
            // The second order is still waiting, so it lists no goods.
            Harness.Click(tWin.mOrderItemList[1].itemBg.go);
            Assert.Empty(tWin.mOrderInfoList);

            int tFrom = LastSeen();
            ClickSend(tWin);
            // With no goods listed, the send opens no confirm prompt.
            Assert.False(HasLabel(UMain.mr.go, "是否确认将所需货物发送出去？"));
            EngineLoop.RunUntil(() => false, 10);
            Assert.Empty(Sent(tFrom, "d1"));
        }
    }
}
