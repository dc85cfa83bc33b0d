using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Trade with other players against the server stand-in.</summary>
    public class TradeTests
    {

        /// <summary>
        /// Engine error count taken once home has been entered. Each test sets it before use, so a
        /// value left by an earlier test is never read.
        /// </summary>
        static int sErrors;

        /// <summary>Enters home, taps the main building and one entry (a function id) of its menu.</summary>
        static void MainBuildingMenu(string _function)
        {
            Harness.EnterHome();
            // Taken after entry but before the menu tap, so errors from opening the window still
            // count against the test.
            sErrors = EngineLoop.ErrorCount;
            Harness.MainBuildingFunction(_function);
        }

        static UWinStall OpenStall()
        {
            // Menu entry 10009 opens the stall; RunUntil waits for the window, since it appears
            // only after later frames.
            MainBuildingMenu("10009");
            Harness.RunUntil(() => UMain.mr.uWinStall != null, "the stall");
            return UMain.mr.uWinStall;
        }

        static List<string> SlotLabels(UWinStall _stall)
        {
            // One string per slot, in mStallItemList order: that slot's label texts joined by
            // spaces. For example, a slot on sale with labels "x3" and "250" gives "x3 250", so
            // index i always describes mStallItemList[i].
            return _stall.mStallItemList.Select(t => string.Join(" ", t.itemCont.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text))).ToList();
        }

        [Fact]
        public void StallListsGoodsOnAFreeSlot()
        {
            UWinStall tStall = OpenStall();
            // free, on sale (3 of 1001 at 250), sold and waiting (100)
            Assert.Equal(new[] { "空闲", "x3 250", "100" }, SlotLabels(tStall));
            // Slot 0 is the free one; tapping it opens the goods-to-list window instead of acting
            // on the slot.
            Harness.Click(tStall.mStallItemList[0].itemBg.go);
            Harness.RunUntil(() => UMain.mr.uWinListGoods != null, "the goods to list");
            // Marked after the list window opened, so Single below sees only the listing request
            // and not what opening sent.
            int tFrom = LastSeen();
            Harness.Click(LabelParent(UMain.mr.uWinListGoods.mListCont, "上架"));
            Harness.RunUntil(() => UMain.mr.uWinListGoods == null, "the goods listed");
            Dictionary<string, string> tReq = Seen(tFrom, "action").Single();
            Assert.Equal(new[] { "g3", "1" }, new[] { tReq["key"], tReq["a"] });
            // Only the item id and count at the front of b are checked; the rest of b is left
            // unchecked.
            Assert.StartsWith("1001,1,", tReq["b"]);
            // The free slot now shows the listed good, 1 at 20.
            Assert.Equal("x1 20", SlotLabels(tStall)[0]);
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void StallTakesDownGoodsAndCollectsASale()
        {
            UWinStall tStall = OpenStall();
            int tFrom = LastSeen();
            // Slot 1 holds the goods on sale: the slot tap, the last blue button and 确定 make up
            // the take-down.
            Harness.Click(tStall.mStallItemList[1].itemBg.go);
            Harness.Click(Sprites(tStall, "blueBtn_bg").Last());
            Harness.Click(LabelParent(tStall.mStallCont, "确定"));
            // Waits for both the request and the relabelled slot, because the request goes out
            // before the reply updates the slot.
            Harness.RunUntil(() => Seen(tFrom, "action").Count == 1 && SlotLabels(tStall)[1] == "空闲", "the goods taken down");
            Assert.Equal(new[] { "g4", "11" }, new[] { Seen(tFrom, "action")[0]["key"], Seen(tFrom, "action")[0]["a"] });
            Assert.Equal(99, Dt.inst.dCub.g);

            tFrom = LastSeen();
            Harness.Click(tStall.mStallItemList[2].itemBg.go);
            // The sold slot is tapped twice, yet Single below proves only one g7 request is sent.
            Harness.Click(tStall.mStallItemList[2].itemBg.go);
            // The sale's 100 shown on the slot, collected onto the player's 5000 gold, gives 5100.
            Harness.RunUntil(() => Dt.inst.dCub.s == 5100 && SlotLabels(tStall)[2] == "空闲", "the sale collected");
            Dictionary<string, string> tReq = Seen(tFrom, "action").Single();
            Assert.Equal(new[] { "g7", "12" }, new[] { tReq["key"], tReq["a"] });
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void StallShowsItsRecordsAndRefusesAGemSlotPastTheLimit()
        {
            UWinStall tStall = OpenStall();
            int tFrom = LastSeen();
            Harness.Click(LabelParent(tStall.mStallCont, "我的记录"));
            Harness.RunUntil(() => tStall.mRecordCont != null, "the records");
            // The records request is sent with s set to "2".
            Assert.Equal("2", Seen(tFrom, "buyrecord")[0]["s"]);
            Assert.True(HasLabel(tStall.mRecordCont, "[12-13 10:00]"));
            Assert.Contains(tStall.mRecordCont.go.GetComponentsInChildren<UILabel>(true), l => l.text.StartsWith("在好友甲家购买了") && l.text.EndsWith("×1"));

            // gn (gem slots bought) is not past 5: no unlock offered, no request
            tFrom = LastSeen();
            Harness.Click(Sprites(tStall.mGemItem.itemCont, "maintip_btn")[0]);
            // Thirty frames give any request time to go out before the check that none did.
            EngineLoop.Run(30);
            Assert.True(HasLabel(UMain.mr, "水晶解锁栏位已达上限"));
            Assert.Empty(Seen(tFrom, "action"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        static UWinAd OpenPosters()
        {
            MainBuildingMenu("10008");
            Harness.RunUntil(() => UMain.mr.uWinAd != null, "the poster board");
            return UMain.mr.uWinAd;
        }

        [Fact]
        public void PosterBoardRefreshesAfterItsCountdownAndVisitsAFriendsStall()
        {
            UWinAd tAd = OpenPosters();
            // item 1001 ×2 at 30 by 好友甲 (level 12)
            UWinAd.AdItem tItem = tAd.mAdItemList.Single();
            Assert.Equal(new[] { "X2", "12", "好友甲", "30" }, new[] { tItem.itemNum.Text, tItem.mLevel.Text, tItem.mName.Text, tItem.costNum.Text });
            GameObject tRefresh = Sprites(tAd.mAdCont, "gx")[0];
            int tFrom = LastSeen();
            // During the countdown a tap on refresh sends no poster request.
            Harness.Click(tRefresh);
            EngineLoop.Run(30);
            Assert.Empty(Seen(tFrom, "poster"));
            // A longer limit than the default, since the countdown must run out first.
            Harness.RunUntil(() => tAd.mCanRefresh, "the refresh countdown", 600);
            Harness.Click(tRefresh);
            // A refresh restarts the countdown, so mCanRefresh is false again once the new posters
            // arrive.
            Harness.RunUntil(() => Seen(tFrom, "poster").Count == 1 && !tAd.mCanRefresh, "the refreshed posters");

            tFrom = LastSeen();
            // Tapping a poster closes the board and asks for the poster owner's stall by her fid.
            Harness.Click(tAd.mAdItemList[0].itemBg.go);
            Harness.RunUntil(() => UMain.mr.uWinFriStall != null, "the friend's stall");
            Assert.Null(UMain.mr.uWinAd);
            Assert.Equal("10002", Seen(tFrom, "ftekiya")[0]["fid"]);
            Assert.True(HasLabel(UMain.mr.uWinFriStall.mStallCont, "好友甲的交易所"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void EmptyPosterBoardPutsUpGoodsAtThePlayersExchange()
        {
            // the market account's poster reply lists nothing; its board has the exchange (300012)
            UWinAd tAd = null;
            // As takes an action, so the lambda stores the window that OpenPosters returns.
            Harness.As("100026", () => tAd = OpenPosters());
            Assert.True(HasLabel(tAd.mAdCont, "还没有商品上架"));
            int tFrom = LastSeen();
            Harness.Click(LabelParent(tAd.mAdCont, "上架货品"));
            Harness.RunUntil(() => UMain.mr.uWinStall != null, "the player's stall");
            Assert.Null(UMain.mr.uWinAd);
            // With the exchange on the board, the button asks for the player's own stall (utekiya)
            // instead of showing 请先建造交易所.
            Assert.Single(Seen(tFrom, "utekiya"));
            Assert.Equal("空闲", SlotLabels(UMain.mr.uWinStall)[0]);
            Assert.False(HasLabel(UMain.mr, "请先建造交易所"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        static UWinFriStall OpenFriendStall()
        {
            UWinAd tAd = OpenPosters();
            Harness.Click(tAd.mAdItemList[0].itemBg.go);
            Harness.RunUntil(() => UMain.mr.uWinFriStall != null, "the friend's stall");
            return UMain.mr.uWinFriStall;
        }

        [Fact]
        public void FriendsStallSellsWhatTheGoldCovers()
        {
            // Reuses the poster path: the friend's stall is the one behind the first poster.
            UWinFriStall tStall = OpenFriendStall();
            // 9999 is past the player's 5000: no confirmation, no request
            int tFrom = LastSeen();
            // Slot 1 costs 9999, past the player's 5000, so it is refused before any confirmation
            // or request.
            Harness.Click(tStall.mStallItemList[1].itemBg.go);
            Assert.True(HasLabel(UMain.mr, "金钱不足"));
            Assert.False(HasLabel(UMain.mr, "是否花费"));

            // Slot 0 costs 30, the poster's price: 5000 − 30 = 4970 once the purchase reply lands.
            Harness.Click(tStall.mStallItemList[0].itemBg.go);
            Harness.Click(Sprites(UMain.mr, "blueBtn_bg").Last());
            Harness.RunUntil(() => Dt.inst.dCub.s == 4970 && tStall.mRateCont != null, "the purchase and its rating");
            Dictionary<string, string> tReq = Seen(tFrom, "action").Single();
            Assert.Equal(new[] { "g6", "10002", "21" }, new[] { tReq["key"], tReq["fid"], tReq["a"] });
            Assert.True(HasLabel(tStall.mStallItemList[0].itemCont, "已售罄"));

            // a good rating for the purchase closes the rating panel
            Harness.Click(Sprites(tStall.mRateCont, "hx4")[0]);
            Harness.RunUntil(() => tStall.mRateCont == null, "the rating sent");
            tReq = Seen(tFrom, "action").Last();
            // b joins the seller's fid and the entry id that the g6 request sent.
            Assert.Equal(new[] { "g8", "10002,21", "2" }, new[] { tReq["key"], tReq["b"], tReq["c"] });
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AirshipLoadsABoxAndSetsOff()
        {
            Harness.EnterHome();
            // No menu is used here, so the error baseline is taken by hand after entry.
            sErrors = EngineLoop.ErrorCount;
            // the home reply's tp8 -1: the ship is in, over the board
            Harness.Click(UMain.mr.newBoard.mAirShip.go);
            Harness.RunUntil(() => UMain.mr.uWinAirship != null, "the airship");
            UWinAirship tShip = UMain.mr.uWinAirship;
            Assert.Equal(2, tShip.mItemList.Count);
            Assert.True(HasLabel(tShip.mAirshipCont, "请求帮助3/3"));
            // the first box (6 of 5 wanted) loads from the bag
            int tFrom = LastSeen();
            Harness.Click(LabelParent(tShip.mAirshipCont, "装载"));
            // The box counts as loaded only once its state turns SelfFinish, which the reply sets,
            // not the tap.
            Harness.RunUntil(() => tShip.mItemList[0].itemState == BoxState.SelfFinish, "the box loaded");
            Dictionary<string, string> tReq = Seen(tFrom, "action").Single();
            Assert.Equal(new[] { "e1", "1", "1" }, new[] { tReq["key"], tReq["a"], tReq["c"] });
            Assert.True(tShip.mItemList[0].itemTop.active);

            // Sends the ship off: e6, after which the ship leaves both the board and the menu's
            // flag.
            Harness.Click(Sprites(tShip.mAirshipCont, "airship_07")[0]);
            Harness.RunUntil(() => UMain.mr.uWinAirship == null, "the ship gone");
            Assert.Equal("e6", Seen(tFrom, "action").Last()["key"]);
            Assert.Null(UMain.mr.newBoard.mAirShip);
            Assert.False(UMain.mr.menu.mIsHasShip);
            // Gold stands at 5100 after the departure's reply.
            Assert.Equal(5100, Dt.inst.dCub.s);
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AirshipMenuButtonWaitsForLevel16()
        {
            Harness.EnterHome();
            int tFrom = LastSeen();
            Harness.Click(UMain.mr.menu.tAirShip.go);
            // Thirty frames for a request to appear; the level gate must stop it with only the
            // message.
            EngineLoop.Run(30);
            Assert.True(HasLabel(UMain.mr, "该功能16级开放"));
            Assert.Empty(Seen(tFrom, "shipping"));
            Assert.Null(UMain.mr.uWinAirship);
        }

        [Fact]
        public void FriendsAirshipTakesALoadWhereSheAskedForHelp()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuFriend.go);
            Harness.RunUntil(() => UMain.mr.uWinFriend != null && UMain.mr.uWinFriend.mFriends != null, "the friends window");
            Harness.Click(UMain.mr.uWinFriend.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "访问").transform.parent.gameObject);
            // All three conditions are awaited, because the ship on her board is only reachable
            // once her home has loaded.
            Harness.RunUntil(() => UMain.mr.uWinFriendHome != null && SceneMgr.inst.isFinished && UMain.mr.newBoard.mAirShip != null, "the friend's home and her ship");
            // Set after the visit, so errors from loading her home are not counted.
            sErrors = EngineLoop.ErrorCount;
            int tFrom = LastSeen();
            Harness.Click(UMain.mr.newBoard.mAirShip.go);
            Harness.RunUntil(() => UMain.mr.uWinFriAirship != null, "the friend's airship");
            UWinFriendAirship tShip = UMain.mr.uWinFriAirship;
            // The fshipping request names the visited friend by the fid of the loaded home.
            Assert.Equal(Dt.inst.dFhome.fid.ToString(), Seen(tFrom, "fshipping")[0]["fid"]);

            // her second box is loaded already
            Harness.Click(tShip.mItemList[1].itemBox.go);
            Harness.Click(LabelParent(tShip.mAirshipCont, "装载"));
            // A full slot is refused in the window with a message; Single below shows it sent
            // nothing.
            Assert.True(HasLabel(tShip.mAirshipCont, "该栏位已填满"));
            // the first asks for help and the bag holds enough
            Harness.Click(tShip.mItemList[0].itemBox.go);
            Harness.Click(LabelParent(tShip.mAirshipCont, "装载"));
            // FriendFinish marks a box loaded by the visiting player, as opposed to SelfFinish on
            // the player's own ship.
            Harness.RunUntil(() => tShip.mItemList[0].itemState == FBoxState.FriendFinish, "the box loaded");
            Dictionary<string, string> tReq = Seen(tFrom, "action").Single();
            // e5 carries the box index and her fid, so the load is credited to her ship.
            Assert.Equal(new[] { "e5", "1", Dt.inst.dFhome.fid.ToString() }, new[] { tReq["key"], tReq["a"], tReq["fid"] });
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }
    }
}
