/*
 * Exercises the build shop, the item shop with its exchange tab, the lucky cat, the discount shop
 * and the exchange-code tab. A test opens a window through Harness and takes Mark() as the newest
 * request number before an action. Sent then finds the request that action produced, so earlier
 * requests with the same key cannot match. A refusal is checked as a shown message plus no
 * matching request after the mark, with ten loop steps run first so a late request would be
 * caught. Buttons are the parent of a label with the given text, indexed when several share it.
 */
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The shops against the server stand-in.</summary>
    public class ShopTests
    {

        /// <summary>The button whose label reads _text (the n-th of them), as the window builds it: the label's parent.</summary>
        static GameObject Button(RgContainer _win, string _text, int _n = 0)
        {
            // ElementAt throws when fewer than _n+1 labels match, so a missing button fails the
            // test at lookup.
            return _win.go.GetComponentsInChildren<UILabel>(true).Where(l => l.text == _text).ElementAt(_n).transform.parent.gameObject;
        }

        /// <summary>The number of the last request the stand-in saw, to look at what comes after.</summary>
        static int Mark()
        {
            // DefaultIfEmpty(0) gives a mark of 0 when nothing was sent, so Sent(0, ...) and
            // Sent(Mark(), ...) follow one rule: only requests numbered above the mark count.
            return Harness.Server.SeenRequests().Select(r => r.n).DefaultIfEmpty(0).Max();
        }

        /// <summary>The query of the last request after _mark whose type, or action key, is _name; null if none.</summary>
        static Dictionary<string, string> Sent(int _mark, string _name)
        {
            // A request matches on its type or its key. The result is null when none matches,
            // which the refusal tests assert, while indexing ["a"] on a null result throws.
            return Harness.Server.SeenRequests().LastOrDefault(r => r.n > _mark && r.query != null &&
                (r.query.GetValueOrDefault("type") == _name || r.query.GetValueOrDefault("key") == _name))?.query;
        }

        /// <summary>The menu's build button opens the build shop on its first tab.</summary>
        static UWinShop OpenBuildShop()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinShop != null, "the build shop");
            return UMain.mr.uWinShop;
        }

        [Fact]
        public void BuildShopListsTheReplyAndBuyingHandsTheBuildingToTheBoard()
        {
            UWinShop tShop = OpenBuildShop();
            // Mark 0 accepts any bshop request since start; the one sent on opening carries a=2.
            Assert.Equal("2", Sent(0, "bshop")["a"]);
            List<string> tLabels = Labels(tShop);
            // gold of the home reply; the reply's two entries with their prices from the table
            Assert.Contains("5000", tLabels);
            Assert.Contains("花坛", tLabels);
            Assert.Contains("300", tLabels);
            Assert.Contains("500", tLabels);
            Harness.Click(Button(tShop, "购买", 0));
            Assert.Null(UMain.mr.uWinShop);
            // Buying is checked with no wait: the shop is gone, the board's moving building has id
            // 100005 and Cf.IS_SET_BUILD is already set.
            Assert.Equal(100005, UMain.mr.newBoard.mCurMoveBuild.mData.id);
            Assert.True(Cf.IS_SET_BUILD);
        }

        [Fact]
        public void BuildShopDepotTabListsTheDepotAndPutsABuildingDown()
        {
            UWinShop tShop = OpenBuildShop();
            int tMark = Mark();
            Harness.Click(Button(tShop, "仓库"));
            // The depot list fills only after its reply, so the 放置 label is waited for before the
            // request and button are checked.
            Harness.RunUntil(() => Labels(tShop).Contains("放置"), "the depot list");
            Assert.Equal("2", Sent(tMark, "depot")["a"]);
            Harness.Click(Button(tShop, "放置"));
            Assert.Null(UMain.mr.uWinShop);
            Assert.True(UMain.mr.newBoard.mCurMoveBuild.mIsDepot);
            Assert.Equal(7, UMain.mr.newBoard.mCurMoveBuild.mBid);
            // RemainBuildNum is read right after placing, with no reply awaited.
            Assert.Equal(2, Dt.inst.dDepot.RemainBuildNum);
        }

        [Fact]
        public void BuildShopRefusesABuildingThePlayerHasNotTheCrystalsFor()
        {
            UWinShop tShop = OpenBuildShop();
            // Button 1 is the building the player cannot afford: the shop stays open with 水晶不足
            // inside it, and no building reaches the board.
            Harness.Click(Button(tShop, "购买", 1));
            Assert.NotNull(UMain.mr.uWinShop);
            Assert.Contains("水晶不足", Labels(tShop));
            Assert.Null(UMain.mr.newBoard.mCurMoveBuild);
        }
        /// <summary>The shop building on the plaza (function 10006) opens the item shop on its Shop tab.</summary>
        static UWinItemShop OpenItemShop()
        {
            Harness.EnterHome();
            // Key 3 of mDicHadBuild is the board entry tapped to open the item shop; a missing key
            // would make the indexer throw.
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[3].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinItemShop != null, "the item shop");
            return UMain.mr.uWinItemShop;
        }

        [Fact]
        public void ItemShopBuysAnOpenSlotAndShowsTheGoldLeft()
        {
            UWinItemShop tShop = OpenItemShop();
            Assert.Contains("魔法水晶×5", Labels(tShop));
            // The slot is selected before the mark, so only the buy click's request is looked for.
            Harness.Click(tShop.mItemMsgs[0].mBg.go);
            int tMark = Mark();
            Harness.Click(Button(tShop, "购买"));
            // Gold goes from 5000 to 4900, a price of 100. The shown gold and slot 0's f are read
            // once that reply has landed.
            Harness.RunUntil(() => Dt.inst.dCub.s == 4900, "the gold after buying");
            Assert.Equal("1", Sent(tMark, "c22")["a"]);
            Assert.Equal("4900", tShop.mGoldNum.Text);
            Assert.Equal(1, Dt.inst.dIshop.ts[0].f);
        }

        [Fact]
        public void ItemShopRefusesWhatThePlayerHasNotTheGoldFor()
        {
            UWinItemShop tShop = OpenItemShop();
            // Slot 1 is refused by the client: the message appears at once and no c22 request may
            // follow the mark.
            Harness.Click(tShop.mItemMsgs[1].mBg.go);
            int tMark = Mark();
            Harness.Click(Button(tShop, "购买"));
            Assert.Contains("金钱不足", Labels(UMain.mr));
            EngineLoop.RunUntil(() => false, 10);
            Assert.Null(Sent(tMark, "c22"));
        }
        /// <summary>A sprite of the main screen's info bar by its sprite name (the n-th of them).</summary>
        static GameObject HomeSprite(string _name, int _n = 0)
        {
            return UMain.mr.uHomeInfo.go.GetComponentsInChildren<UISprite>(true).Where(s => s.spriteName == _name).ElementAt(_n).gameObject;
        }

        [Fact]
        public void LuckyCatTradesCrystalsForGoldAndCountsTheUse()
        {
            Harness.EnterHome();
            // Index 1 picks the second NHomeBotG sprite in the info bar, the one that opens the
            // lucky cat.
            Harness.Click(HomeSprite("NHomeBotG", 1));
            Harness.RunUntil(() => UMain.mr.uWinExchangeCoin != null, "the lucky cat");
            UWinExchangeCoin tWin = UMain.mr.uWinExchangeCoin;
            Assert.Contains("今日可用：4/5", Labels(tWin));
            Assert.Contains("2/1", Labels(tWin));
            int tMark = Mark();
            Harness.Click(Button(tWin, "使用", 0));
            // hnum reaching 2 is waited on as the sign the reply was applied. After it, gems are
            // 80 and the labels 4/5 and 2/1 have each dropped by one.
            Harness.RunUntil(() => Dt.inst.dCMoney.hnum == 2, "the lucky cat's reply");
            Assert.Equal("5003", Sent(tMark, "l7")["a"]);
            Assert.Equal(80, Dt.inst.dCub.g);
            Assert.Contains("今日可用：3/5", Labels(tWin));
            Assert.Contains("1/1", Labels(tWin));
        }

        [Fact]
        public void LuckyCatWithoutTheCatItemSendsNothing()
        {
            Harness.EnterHome();
            Harness.Click(HomeSprite("NHomeBotG", 1));
            Harness.RunUntil(() => UMain.mr.uWinExchangeCoin != null, "the lucky cat");
            int tMark = Mark();
            // Button 1 is refused with 水晶或道具不足, searched under the whole UI root rather than the
            // lucky cat window.
            Harness.Click(Button(UMain.mr.uWinExchangeCoin, "使用", 1));
            Assert.Contains("水晶或道具不足", Labels(UMain.mr));
            EngineLoop.RunUntil(() => false, 10);
            Assert.Null(Sent(tMark, "l7"));
        }

        [Fact]
        public void ItemShopExchangeTabListsTheReplyAndRefusesWithoutTheMaterials()
        {
            UWinItemShop tShop = OpenItemShop();
            Harness.Click(tShop.ExTitle.go);
            // A Count of 1 while the entry is reached with [1] below means mExItemMsgs is keyed,
            // not a zero-based list.
            Harness.RunUntil(() => tShop.mExItemMsgs.Count == 1, "the exchange tab");
            Assert.Equal(UWinItemShop.ShopType.ExChange, tShop.mCurShopType);
            List<string> tLabels = Labels(tShop);
            Assert.Contains("活动时间：12-01~12-31", tLabels);
            Assert.Contains("剩余兑换:3", tLabels);
            Harness.Click(tShop.mExItemMsgs[1].mBg.go);
            // Without the materials the refusal message is checked with no wait.
            Harness.Click(Button(tShop, "兑换", 1));
            Assert.Contains("兑换道具不足", Labels(UMain.mr));
        }
        [Fact]
        public void MagicShopExchangesTwoAndShowsWhatIsLeft()
        {
            // the market account's board has the magic shop (300009, bid 9), which the exchange needs
            Harness.As("100026", Harness.EnterHome);
            // The error count is taken after login, so only errors raised by the shop steps below
            // fail the final check.
            int tErrors = EngineLoop.ErrorCount;
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[9].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinItemShop != null, "the item shop");
            UWinItemShop tShop = UMain.mr.uWinItemShop;
            Harness.Click(tShop.ExTitle.go);
            Harness.RunUntil(() => tShop.mExItemMsgs.Count == 2, "the exchange tab");
            // Entry 2 shows 5/1 and 4/2. One ready_plus click raises the amount to ×2, and the c24
            // request then carries both a and c as "2".
            Harness.Click(tShop.mExItemMsgs[2].mBg.go);
            Assert.Contains("5/1", Labels(tShop));
            Assert.Contains("4/2", Labels(tShop));
            Harness.Click(Sprite(tShop.mExCont, "ready_plus"));
            Assert.Contains("×2", Labels(tShop));
            int tMark = Mark();
            Harness.Click(Button(tShop, "兑换", 1));
            // mExCont going null marks the reply as handled. Both Sent calls use the same mark and
            // return the same newest c24 request.
            Harness.RunUntil(() => tShop.mExCont == null, "the exchange reply");
            Assert.Equal(new[] { "2", "2" }, new[] { Sent(tMark, "c24")["a"], Sent(tMark, "c24")["c"] });
            // After the exchange, entry 2's dcnt is 1, shown as 剩余兑换:1 beside the other entry's
            // untouched 剩余兑换:3.
            Assert.Equal(1, tShop.mExItemMsgs[2].mNetdata.dcnt);
            List<string> tLabels = Labels(tShop);
            Assert.Contains("剩余兑换:1", tLabels);
            Assert.Contains("剩余兑换:3", tLabels);
            Assert.Contains("精灵之羽×1", tLabels);
            Assert.DoesNotContain(Labels(UMain.mr), l => l.Contains("ID Not Founded"));
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }
        /// <summary>A tab of the activity window (the main building's function 10012), by its sprite name.</summary>
        static void OpenActivityTab(string _tab)
        {
            Harness.EnterHome();
            Harness.MainBuildingFunction("10012");
            Harness.RunUntil(() => UMain.mr.uWinActivity != null, "the activity window");
            // Only uWinActivity is awaited before the tab sprite is clicked; First throws if no
            // sprite has that name.
            Harness.Click(UMain.mr.uWinActivity.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == _tab).gameObject);
        }

        static UWinDiscount OpenDiscount()
        {
            OpenActivityTab("aty_18");
            // The wait also needs 月光草 among the labels, because the window can exist before its
            // list is filled.
            Harness.RunUntil(() => UMain.mr.uWinDiscount != null && Labels(UMain.mr.uWinDiscount).Contains("月光草"), "the discount shop");
            return UMain.mr.uWinDiscount;
        }

        [Fact]
        public void DiscountShopBuysTheLastOneAndClosesItsButton()
        {
            UWinDiscount tWin = OpenDiscount();
            Assert.Contains("12-01~12-31", Labels(tWin));
            Assert.Contains("可购买次数：1", Labels(tWin));
            GameObject tBuy = Button(tWin, "购买", 0);
            int tMark = Mark();
            Harness.Click(tBuy);
            Harness.RunUntil(() => Dt.inst.dCub.g == 70, "the gems after buying");
            Assert.Equal("1", Sent(tMark, "l5")["a"]);
            Assert.Contains("可购买次数：0", Labels(tWin));
            // The button found before buying is checked again: after the last purchase its click
            // handler is gone.
            Assert.Null(UIEventListener.Get(tBuy).onClick);
        }

        [Fact]
        public void DiscountShopSoldOutItemHasNoBuyButton()
        {
            UWinDiscount tWin = OpenDiscount();
            GameObject tBuy = Button(tWin, "购买", 1);
            Assert.Null(UIEventListener.Get(tBuy).onClick);
            // A sold-out item's button has no handler and is tinted Color.gray from the start.
            Assert.Equal(Color.gray, tBuy.GetComponent<UISprite>().color);
        }
        [Fact]
        public void ExchangeCodeSendsWhatWasTypedAndShowsTheAward()
        {
            OpenActivityTab("aty_14");
            Harness.RunUntil(() => UMain.mr.uWinExchange != null, "the exchange-code tab");
            UWinExchange tWin = UMain.mr.uWinExchange;
            // The code is typed by setting UIInput.value directly, before the mark is taken.
            tWin.go.GetComponentsInChildren<UIInput>(true)[0].value = "GIFT2026";
            int tMark = Mark();
            Harness.Click(Button(tWin, "确 定"));
            Harness.RunUntil(() => Labels(tWin).Contains("领取奖励"), "the award");
            // The typed text goes out as b of the l8 request. The award then brings gems to 120
            // and lists 500, 20 and 魔法水晶 in the window.
            Assert.Equal("GIFT2026", Sent(tMark, "l8")["b"]);
            Assert.Equal(120, Dt.inst.dCub.g);
            List<string> tLabels = Labels(tWin);
            Assert.Contains("500", tLabels);
            Assert.Contains("20", tLabels);
            Assert.Contains("魔法水晶", tLabels);
        }
    }
}
