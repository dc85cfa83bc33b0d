/*
 * Drives the main building's coffee shop, pet egg machine, bar, doll shop, activity banner and
 * barbecue through the test harness. Each test opens a function by its code from the home screen,
 * signed in as a seeded player through Harness.As when it needs other data. It clicks labels or
 * sprites found by their text or sprite name, then checks the last request the test server saw and
 * the player data in Dt.inst after the reply. Refusal tests instead assert that a prompt label
 * appears and that no new request is recorded over a span of frames. The label helpers search
 * inactive children as well.
 */
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Leisure and the gacha machine: the main building's coffee shop, pet shop, bar and doll functions, against the server stand-in.</summary>
    public class LeisureTests
    {
        /// <summary>Taps the main building and one of its menu's functions.</summary>
        static void MainBuildingMenu(string _function)
        {
            // Uses the default player; tests that need another seeded player wrap this call in
            // Harness.As.
            Harness.EnterHome();
            Harness.MainBuildingFunction(_function);
        }

        static GameObject Label(GameObject _root, string _text)
        {
            // Returns the label's own object and throws if none matches; callers usually click its
            // parent, which is the button.
            return _root.GetComponentsInChildren<UILabel>(true).First(l => l.text == _text).gameObject;
        }

        static bool HasLabel(GameObject _root, string _text)
        {
            return _root.GetComponentsInChildren<UILabel>(true).Any(l => l.text == _text);
        }

        [Fact]
        public void CoffeeShopWithNoCloseGirlShowsTheBondNotice()
        {
            MainBuildingMenu("10014");
            Harness.RunUntil(() => UMain.mr.uWinCoffee != null, "the coffee shop");
            // The default player's coffee costs 50 silver, and the shop shows the 5000 balance.
            Assert.Equal(50, Dt.inst.dMgCoffee.costsilver);
            Assert.True(HasLabel(UMain.mr.uWinCoffee.go, "5000"));
            // The default player has no girl close enough, so 邀请 only brings up the bond notice
            // and sends nothing.
            Harness.Click(Label(UMain.mr.uWinCoffee.go, "邀请").transform.parent.gameObject);
            Assert.True(HasLabel(UMain.mr.uWinCoffee.go, "只能邀请亲密度达到5级以上的少女。"));
        }

        [Fact]
        public void CoffeeShopInvitesACloseGirlAndServesHerADish()
        {
            // Player 100012's seeded data has a girl close enough to invite.
            Harness.As("100012", () => MainBuildingMenu("10014"));
            Harness.RunUntil(() => UMain.mr.uWinCoffee != null, "the coffee shop");
            UWinCoffee tWin = UMain.mr.uWinCoffee;
            Harness.Click(Label(tWin.go, "邀请").transform.parent.gameObject);
            Harness.Click(tWin.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "choose_card08").gameObject);
            // Last picks the later of the matching 邀请 labels, the one in the chooser just opened,
            // not the button clicked before it.
            Harness.Click(tWin.go.GetComponentsInChildren<UILabel>(true).Last(l => l.text == "邀请").transform.parent.gameObject);
            Assert.True(HasLabel(tWin.go, "结束约会"));
            // 上菜 answers only once the greeting has typed out.
            Harness.RunUntil(() => { Harness.Click(Label(tWin.go, "上菜").transform.parent.gameObject); return Dt.inst.dMgCoffee.cnt == 1; }, "the served dish");
            // Only requests with a key parameter are considered, so any request without one, sent
            // after n5, is skipped.
            var tReq = Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key"));
            Assert.Equal("n5", tReq.query["key"]);
            Assert.Equal("100001", tReq.query["a"]);
            // The dish costs the 50 in costsilver: 5000 − 50 = 4950, and the gold label shows the
            // new balance.
            Assert.Equal(4950, Dt.inst.dCub.s);
            Assert.Equal("0,20", Dt.inst.dMgCoffeers);
            Assert.True(HasLabel(tWin.go, "4950"));
        }

        [Fact]
        public void PetShopBuysAnEggForItsGoldAndStartsHatching()
        {
            MainBuildingMenu("10017");
            Harness.RunUntil(() => UMain.mr.uWinToyEgg != null, "the gacha machine");
            UWinToyEgg tWin = UMain.mr.uWinToyEgg;
            // The label 200 sits two levels inside the egg's button, so its grandparent is
            // clicked.
            Harness.Click(Label(tWin.go, "200").transform.parent.parent.gameObject);
            Harness.Click(Label(tWin.go, "确定").transform.parent.gameObject);
            // flag 1 marks an egg bought and hatching; the n6 request carries a=2.
            Harness.RunUntil(() => Dt.inst.dMgPet.flag == 1, "the bought egg");
            var tReq = Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key"));
            Assert.Equal("n6", tReq.query["key"]);
            Assert.Equal("2", tReq.query["a"]);
            Assert.Equal(4900, Dt.inst.dCub.s);
            Harness.RunUntil(() => HasLabel(tWin.go, "※投食可减少10分钟CD"), "the feeding buttons once the egg has dropped");
        }

        /// <summary>Feeding a hatching egg restarts its clock at the server's longer time; the old clock's end no longer hatches the egg.</summary>
        [Fact]
        public void PetShopFeedingAHatchingEggKeepsOnlyTheNewClock()
        {
            // Player 100017 starts with an egg already hatching.
            Harness.As("100017", () => MainBuildingMenu("10017"));
            Harness.RunUntil(() => UMain.mr.uWinToyEgg != null, "the gacha machine");
            UWinToyEgg tWin = UMain.mr.uWinToyEgg;
            Harness.Click(Label(tWin.go, "※投食可减少10分钟CD").transform.parent.gameObject);
            Harness.Confirm();
            // The fed egg's clock restarts at the 600 the reply gives.
            Harness.RunUntil(() => Dt.inst.dMgPet.time == 600, "the fed egg's time");
            // past the 5 s the egg had before feeding
            EngineLoop.Run(200);
            // The egg is still shown hatching and no hatch notice appeared, so the old clock's end
            // had no effect.
            Assert.Single(Harness.Sprites(tWin, "toyEgg_12"));
            Assert.False(HasLabel(tWin.go, "孵化成功，点击宠物蛋获得奖励哦！"));
        }

        /// <summary>Closing the gacha machine while an egg hatches stops its clock: the hatch time passes without errors.</summary>
        [Fact]
        public void PetShopClosedWhileAnEggHatchesStopsItsClock()
        {
            Harness.As("100017", () => MainBuildingMenu("10017"));
            Harness.RunUntil(() => UMain.mr.uWinToyEgg != null, "the gacha machine");
            // Errors are counted from here, so only the close and the frames after it are judged.
            int tErrors = EngineLoop.ErrorCount;
            Harness.Click(Harness.Sprite(UMain.mr.uWinToyEgg, "btn_close4"));
            // The window reference is cleared at once by the close button, not after a later
            // frame.
            Assert.Null(UMain.mr.uWinToyEgg);
            EngineLoop.Run(200);
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void BarRefusesATargetWhenTheBagHoldsTooFewMaterials()
        {
            MainBuildingMenu("10015");
            Harness.RunUntil(() => UMain.mr.uWinBar != null, "the bar");
            // The default bag's gf lists the bar's offers, including 6075.
            Assert.Equal("1001,6075,1001", Dt.inst.dBag.gf);
            Harness.Click(UMain.mr.uWinBar.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "bar_01").gameObject);
            Assert.True(HasLabel(UMain.mr.go, "背包道具不足"));
            // The choose prompt still shows, so the refusal did not move on to picking materials.
            Assert.True(HasLabel(UMain.mr.uWinBar.go, "选择一种道具进行炼成"));
        }

        [Fact]
        public void BarMakesTheChosenItemFromThreePickedMaterials()
        {
            // Player 100021's bag holds enough materials for 6075.
            Harness.As("100021", () => MainBuildingMenu("10015"));
            Harness.RunUntil(() => UMain.mr.uWinBar != null, "the bar");
            UWinBar tWin = UMain.mr.uWinBar;
            int tErrors = EngineLoop.ErrorCount;
            // the second offer, 6075: one star, so three materials from the bag's 6075 x2 and 1003 x2
            Harness.Click(Harness.Sprites(tWin, "bar_01")[1]);
            GameObject tPicked = null;
            for (int i = 0; i < 3; i++)
            {
                // each pick slides the materials out and lays the next ones (a new column) in
                Harness.RunUntil(() => tPicked == null && HasLabel(tWin.go, "挑选材料：" + i + "/3"), "the materials");
                // Takes the first material shown; any one of them will do.
                tPicked = Harness.Sprites(tWin, "bar_03").First();
                Harness.Click(tPicked);
            }
            Harness.RunUntil(() => HasLabel(tWin.go, "挑选炼成方式"), "the ways to make");
            Harness.Click(Label(tWin.go, "普通炼成").transform.parent.gameObject);
            Harness.Click(Harness.LabelParent(tWin, "确认"));
            // The label must also be active in the hierarchy, because it can exist while still
            // hidden during the make animation.
            Harness.RunUntil(() => HasLabel(tWin.go, "继续炼成") && Label(tWin.go, "继续炼成").transform.parent.gameObject.activeInHierarchy, "the made item");
            var tReq = Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key"));
            Assert.Equal("n4", tReq.query["key"]);
            Assert.Equal("6075", tReq.query["a"]);
            // b carries the three chosen materials comma-separated, one per pick.
            Assert.Equal(3, tReq.query["b"].Split(',').Length);
            Assert.Equal("1", tReq.query["c"]);
            Assert.Single(Harness.Sprites(tWin, "bar_06"));
            Assert.Empty(Harness.Sprites(tWin, "bar_07"));
            // The made item is added to the bag from the reply.
            Assert.Contains(Dt.inst.dBag.ts, t => t.i == 6075);
            Assert.DoesNotContain(Harness.Labels(tWin), l => l.Contains("ID Not Founded"));
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void BarContinuesWithTheBagLeftAfterMaking()
        {
            Harness.As("100021", () => MainBuildingMenu("10015"));
            Harness.RunUntil(() => UMain.mr.uWinBar != null, "the bar");
            UWinBar tWin = UMain.mr.uWinBar;
            Harness.Click(Harness.Sprites(tWin, "bar_01")[1]);
            GameObject tPicked = null;
            for (int i = 0; i < 3; i++)
            {
                Harness.RunUntil(() => tPicked == null && HasLabel(tWin.go, "挑选材料：" + i + "/3"), "the materials");
                tPicked = Harness.Sprites(tWin, "bar_03").First();
                Harness.Click(tPicked);
            }
            Harness.RunUntil(() => HasLabel(tWin.go, "挑选炼成方式"), "the ways to make");
            Harness.Click(Label(tWin.go, "普通炼成").transform.parent.gameObject);
            Harness.Click(Harness.LabelParent(tWin, "确认"));
            Harness.RunUntil(() => HasLabel(tWin.go, "继续炼成") && Label(tWin.go, "继续炼成").transform.parent.gameObject.activeInHierarchy, "the made item");
            // the reply's bag holds two items now, too few for 6075's three
            Harness.Click(Label(tWin.go, "继续炼成").transform.parent.gameObject);
            // One frame lets the bar return to its offers before the same offer is tried again.
            EngineLoop.Run(1);
            Harness.Click(Harness.Sprites(tWin, "bar_01")[1]);
            Assert.True(HasLabel(UMain.mr.go, "背包道具不足"));
        }

        [Fact]
        public void DollShopWillNotRepairBeforeEveryGemSlotIsFilled()
        {
            MainBuildingMenu("10016");
            Harness.RunUntil(() => UMain.mr.uWinDoll != null, "the doll shop");
            // Nothing sent from here on may reach the server, since the repair must be refused on
            // the client.
            int tSeen = Harness.Server.SeenRequests().Last().n;
            Harness.Click(Label(UMain.mr.uWinDoll.go, "调试电路").transform.parent.gameObject);
            Assert.True(HasLabel(UMain.mr.go, "请先将宝石填满"));
            int tFrames = 0;
            // tFrames counts checks; the wait ends on the 31st, giving about 30 frames for a late
            // request to appear.
            Harness.RunUntil(() => ++tFrames > 30, "a second of frames");
            Assert.DoesNotContain(Harness.Server.SeenRequests(), r => r.n > tSeen);
        }

        [Fact]
        public void DollShopRepairsWithFourGemsAndShowsTheTreasure()
        {
            MainBuildingMenu("10016");
            Harness.RunUntil(() => UMain.mr.uWinDoll != null, "the doll shop");
            UWinDoll tWin = UMain.mr.uWinDoll;
            // Each of the four gem slots is filled in turn: open the slot, pick the binfo_05 gem,
            // then press 镶嵌.
            for (int i = 0; i < 4; i++)
            {
                Harness.Click(tWin.mGemBgs[i].go);
                Harness.Click(tWin.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "binfo_05").gameObject);
                Harness.Click(Label(tWin.go, "镶嵌").transform.parent.gameObject);
            }
            Assert.True(HasLabel(tWin.go, "这个地方勉勉强强能动了，能量供应好像不太够，需要大点的宝石。"));
            Harness.Click(Label(tWin.go, "调试电路").transform.parent.gameObject);
            Harness.RunUntil(() => HasLabel(tWin.go, "获得宝藏"), "the treasure");
            var tReq = Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key"));
            Assert.Equal("n9", tReq.query["key"]);
            Assert.Equal("1", tReq.query["a"]);
            // b lists the four inset gems in slot order.
            Assert.Equal("4001,4001,4001,4001", tReq.query["b"]);
            // The reply updates dBag.xz, and the shop shows the new count.
            Assert.Equal("2,0", Dt.inst.dBag.xz);
            Assert.True(HasLabel(tWin.go, "2"));
        }

        [Fact]
        public void BeachBannerOpensTheEventNoticeTheNetworkListNames()
        {
            MainBuildingMenu("10012");
            Harness.RunUntil(() => UMain.mr.uWinActivity != null, "the activity window");
            // The beach banner closes the activity window and opens the beach notice.
            Harness.Click(UMain.mr.uWinActivity.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "beach_menu").gameObject);
            // A null mLoadCont means the notice page has finished loading.
            Harness.RunUntil(() => UMain.mr.uWinBeach != null && UMain.mr.uWinBeach.mLoadCont == null, "the loaded notice");
            Assert.Null(UMain.mr.uWinActivity);
            Assert.Contains(Harness.Server.SeenRequests(), r => r.path == "/notice.html" && r.status == 200);
            // The web view must point at the server's notice page built from its base URL.
            Assert.Equal(Harness.Server.BaseUrl + "notice.html", VeldeTor.instance.gameObject.GetComponent<UniWebView>().url);
        }

        /// <summary>Signs in as the seeded player whose activity is the barbecue (cbb.tp18 1001) and taps the menu's activity button.</summary>
        static UWinBarb OpenBarb()
        {
            // Player 100006 has the barbecue activity, so the menu's act03 button opens it.
            Harness.As("100006", Harness.EnterHome);
            Harness.Click(UMain.mr.menu.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "menu_act03").gameObject);
            Harness.RunUntil(() => UMain.mr.uWinBarb != null, "the barbecue");
            // Opening the barbecue requests the bag with a=101.
            Assert.Contains(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("type") == "bag" && r.query.GetValueOrDefault("a") == "101");
            return UMain.mr.uWinBarb;
        }

        [Fact]
        public void BarbecueGrillsAPieceOfBearMeatAndShowsTheResult()
        {
            UWinBarb tWin = OpenBarb();
            // Selecting the first meat lowers its shown count from 2 to 1 before anything is
            // grilled.
            Assert.Equal("2", tWin.mMeatInfoList[0].mNumLabel.Text);
            Harness.Click(tWin.mMeatInfoList[0].mBg.go);
            Assert.Equal("1", tWin.mMeatInfoList[0].mNumLabel.Text);
            Harness.Click(Label(tWin.go, "烤制").transform.parent.gameObject);
            Harness.RunUntil(() => tWin.mMeatFrame != null, "the meat on the grill");
            // 收起 takes the meat off the grill and sends n2 with the meat's id.
            Harness.Click(Label(tWin.go, "收起").transform.parent.gameObject);
            Harness.RunUntil(() => tWin.mGotMeatCont != null, "the result");
            var tReq = Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key"));
            Assert.Equal("n2", tReq.query["key"]);
            Assert.Equal("6061", tReq.query["a"]);
            Assert.Contains(Dt.inst.dBag.ts, t => t.i == 6061);
            // The count stays at 1 after the reply; 烤制 shows again, ready for another piece.
            Assert.Equal("1", tWin.mMeatInfoList[0].mNumLabel.Text);
            Assert.True(HasLabel(tWin.go, "烤制"));
        }

        [Fact]
        public void BarbecueWithNoPorkInTheBagRefusesIt()
        {
            UWinBarb tWin = OpenBarb();
            // The count of all recorded requests; it must be unchanged at the end.
            int tSeen = Harness.Server.SeenRequests().Count;
            // Index 2 is the pork, which this player's bag lacks, so selecting it only shows the
            // shortage prompt.
            Harness.Click(tWin.mMeatInfoList[2].mBg.go);
            Assert.True(HasLabel(UMain.mr.go, "材料不足"));
            Harness.Click(Label(tWin.go, "烤制").transform.parent.gameObject);
            // 烤制 still shows after the tap, so nothing was put on the grill.
            Assert.True(HasLabel(tWin.go, "烤制"));
            int tFrames = 0;
            Harness.RunUntil(() => ++tFrames > 30, "a second of frames");
            Assert.Equal(tSeen, Harness.Server.SeenRequests().Count);
        }
    }
}
