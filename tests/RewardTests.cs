/*
 * Drives the reward and energy windows through Harness. Each test enters home and opens a window,
 * either from the main building's menu or from a tab of the activity window. It then clicks
 * controls found by label text or sprite name and waits with Harness.RunUntil for Dt.inst or the
 * window to change. Checks on what was sent look back over Harness.Server.SeenRequests. The gem,
 * gold and tier numbers asserted here follow from the data the login gives Dt.inst.
 */
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Rewards and energy: the activity window's tabs, the round pan and the divine shop, against the server stand-in.</summary>
    public class RewardTests
    {
        /// <summary>Taps the main building and one of its menu's functions.</summary>
        static void MainBuildingMenu(string _function)
        {
            Harness.EnterHome();
            Harness.MainBuildingFunction(_function);
        }

        /// <summary>The activity window opens on its sign-in tab; _tab is another tab's sprite, or null.</summary>
        static void OpenActivity(string _tab)
        {
            Harness.EnterHome();
            // Logging in raises a sign-in window by itself. Its instance is kept so the next wait
            // can tell the activity window's own sign-in tab, a different object, apart from that
            // first popup.
            Harness.RunUntil(() => UMain.mr.uWinSignin != null, "the sign-in popup after log in");
            UWinSignin tAtLogin = UMain.mr.uWinSignin;
            Harness.MainBuildingFunction("10012");
            Harness.RunUntil(() => UMain.mr.uWinSignin != null && !ReferenceEquals(UMain.mr.uWinSignin, tAtLogin), "the activity window's sign-in tab");
            // First throws when no sprite has that name, so a wrong tab name fails the test
            // instead of clicking nothing.
            if (_tab != null) Harness.Click(Sprite(UMain.mr.uWinActivity.go, _tab));
        }

        static GameObject Sprite(GameObject _root, string _name)
        {
            // The true argument includes inactive objects; when several sprites share the name,
            // the first one GetComponentsInChildren returns wins.
            return _root.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == _name).gameObject;
        }

        static UILabel[] Labels(GameObject _root, string _text)
        {
            // Matches exact text over all labels, inactive ones included; an empty result makes
            // any [0] taken on it throw.
            return _root.GetComponentsInChildren<UILabel>(true).Where(l => l.text == _text).ToArray();
        }

        static string LastKey()
        {
            // Returns the key of the newest request whose type is "action". Last throws if no such
            // request was seen.
            return Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("type") && r.query["type"] == "action").query["key"];
        }

        [Fact]
        public void SigningInClaimsTheOpenDayAndItsGemsLandInDt()
        {
            // null leaves the window on the sign-in tab it opens with.
            OpenActivity(null);
            UWinSignin tWin = UMain.mr.uWinSignin;
            Assert.Equal(3, Dt.inst.dSign.ts.Count);
            // The claim button is the parent object of the first label reading 签到, as these
            // windows nest a label inside its button.
            Harness.Click(Labels(tWin.go, "签到")[0].transform.parent.gameObject);
            Harness.RunUntil(() => Dt.inst.dCub.g == 120, "the claimed gems");
            // Only the newest request keyed l1 is checked, so earlier l1 requests cannot satisfy
            // it; its a must be "2".
            Assert.Equal("2", Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key") && r.query["key"] == "l1").query["a"]);
            Assert.Single(Labels(tWin.go, "已签到"));
            Assert.Equal(2, tWin.go.GetComponentsInChildren<UISprite>(true).Count(s => s.spriteName == "aty_37"));
        }

        [Fact]
        public void OnlineRewardClaimsAReachedTierOnlyAndAnUnreachedTierSendsNothing()
        {
            OpenActivity("aty_17");
            Harness.RunUntil(() => UMain.mr.uWinOnlineReward != null, "the online reward tab");
            GameObject[] tBtns = Labels(UMain.mr.uWinOnlineReward.go, "领取").Select(l => l.transform.parent.gameObject).ToArray();
            // n numbers the recorded requests, so the newest n taken before the click marks where
            // any new request would start.
            int tSeen = Harness.Server.SeenRequests().Last().n;
            Harness.Click(tBtns[2]);   // 30 minutes: not reached
            // A condition that is never true makes the loop run its full 10 steps, giving a stray
            // request time to be recorded before the count is compared.
            EngineLoop.RunUntil(() => false, 10);
            Assert.Equal(tSeen, Harness.Server.SeenRequests().Last().n);
            Harness.Click(tBtns[1]);   // 15 minutes: reached
            // ts[1] belongs to the tier clicked above; its f reaching 2 is the sign the reply was
            // applied, after which gems read 110.
            Harness.RunUntil(() => Dt.inst.dOnlineReward.ts[1].f == 2, "the claimed tier");
            Assert.Equal("l6", LastKey());
            Assert.Equal(110, Dt.inst.dCub.g);
        }

        [Fact]
        public void LevelUpGiftClaimsTheReachedLevel()
        {
            OpenActivity("aty_16");
            Harness.RunUntil(() => UMain.mr.uWinPayLevelUp != null, "the level-up gift tab");
            // Only labels beginning with lv. are compared, and their order must be lv.5 then lv.10
            // as found in the window.
            Assert.Equal(new[] { "lv.5", "lv.10" }, UMain.mr.uWinPayLevelUp.go.GetComponentsInChildren<UILabel>(true).Where(l => l.text.StartsWith("lv.")).Select(l => l.text));
            Harness.Click(Labels(UMain.mr.uWinPayLevelUp.go, "领取")[0].transform.parent.gameObject);
            Harness.RunUntil(() => Dt.inst.dCub.g == 150, "the gift's gems");
            Assert.Equal("1", Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key") && r.query["key"] == "l4").query["a"]);
            Assert.Contains(UMain.mr.uWinPayLevelUp.go.GetComponentsInChildren<UISprite>(true), s => s.spriteName == "aty_29");
        }

        [Fact]
        public void GettingEnergyRaisesPowerAndShowsTheItemsReceived()
        {
            OpenActivity("aty_15");
            Harness.RunUntil(() => UMain.mr.uWinGetEnergy != null, "the energy tab");
            Assert.Single(Labels(UMain.mr.uWinGetEnergy.go, "可领取30点体力"));
            Harness.Click(Labels(UMain.mr.uWinGetEnergy.go, "领取活力")[0].transform.parent.gameObject);
            // Power is held as the text p, so the wait matches "70/50" exactly rather than
            // comparing numbers.
            Harness.RunUntil(() => Dt.inst.dCub.p == "70/50", "the energy");
            Assert.Equal(2, Dt.inst.dGetPower.f);
            // The item window and itemReceive are checked with no further wait once the power text
            // has changed.
            Assert.NotNull(UMain.mr.uWinGetItem);
            Assert.Equal(2, Dt.inst.itemReceive[0].n);
        }

        [Fact]
        public void FirstPayShowsItsRewardsAndLeadsToTheRechargeWindow()
        {
            OpenActivity("aty_11");
            Harness.RunUntil(() => UMain.mr.uWinFirstPay != null, "the first-pay tab");
            // the reply's resource and item (payfirst r "1002,100", t "1001,2"), each named from its table with its count
            Assert.Equal(new[] { "任意金额首次充值即可获得", "钻石X100", "魔法水晶X2", "前往储值" }, UMain.mr.uWinFirstPay.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
            Harness.Click(Labels(UMain.mr.uWinFirstPay.go, "前往储值")[0].transform.parent.gameObject);
            Harness.RunUntil(() => UMain.mr.uWinGem != null, "the gem shop");
        }

        [Fact]
        public void RoundPanSpinsToTheServersPrizeAndAsksGemsForTheNextSpin()
        {
            MainBuildingMenu("10004");
            Harness.RunUntil(() => UMain.mr.uWinRoundPan != null, "the round pan");
            UWinRoundPan tWin = UMain.mr.uWinRoundPan;
            Assert.Single(Labels(tWin.go, "本次免费"));
            Harness.Click(Sprite(tWin.go, "battle2_startbtn"));
            // The wait also needs isRunning false, so the checks below run after the wheel stops
            // and not just after the reply sets a to 4.
            Harness.RunUntil(() => Dt.inst.dDial.a == 4 && !tWin.isRunning, "the spin");
            Assert.Equal("c13", LastKey());
            Assert.Equal(5500, Dt.inst.dCub.s);
            // After the free spin the label 本次免费 gives way to 消耗200 for the next spin.
            Assert.Single(Labels(tWin.go, "消耗200"));
        }

        [Fact]
        public void DivineNeedsAnOfferingAndThenTakesIt()
        {
            MainBuildingMenu("10018");
            Harness.RunUntil(() => UMain.mr.uWinDivine != null, "the divine shop");
            UWinDivine tWin = UMain.mr.uWinDivine;
            // The button is found once and clicked twice: the first click only brings up the
            // offering prompt, and the second runs after the offering is paid.
            GameObject tDivine = Labels(tWin.go, "占卜")[0].transform.parent.gameObject;
            Harness.Click(tDivine);
            // The prompt is searched under the whole UI root, not only the shop window.
            Harness.RunUntil(() => Labels(UMain.mr.go, "您需要上缴贡品").Length > 0, "the offering prompt");
            Harness.Click(Labels(tWin.go, "缴纳贡品")[0].transform.parent.gameObject);
            Harness.Click(tDivine);
            Harness.RunUntil(() => Dt.inst.dBag.ts[0].n == 2, "the offering taken");
            Assert.Equal("1", Harness.Server.SeenRequests().Last(r => r.query.ContainsKey("key") && r.query["key"] == "n3").query["a"]);
            // The div_zj sprite is waited for separately from the bag change.
            Harness.RunUntil(() => tWin.go.GetComponentsInChildren<UISprite>(true).Any(s => s.spriteName == "div_zj"), "the reading");
        }
    }
}
