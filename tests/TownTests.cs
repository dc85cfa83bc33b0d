using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The town board and its buildings' windows against the server stand-in.</summary>
    public class TownTests
    {
        static GameObject Find(GameObject _root, string _name)
        {
            return _root.GetComponentsInChildren<Transform>(true).First(t => t.name == _name).gameObject;
        }

        static string[] Labels(UWin _win)
        {
            return _win.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToArray();
        }

        static int sFrom;

        /// <summary>Enters the main screen; later requests are the test's own.</summary>
        static void EnterHome()
        {
            Harness.EnterHome();
            // the daily sign-in the main screen asks for on entering has answered (its reply locks the board's input)
            Harness.RunUntil(() => Dt.inst.dSign != null, "the sign-in reply");
            sFrom = Harness.Server.SeenRequests().Select(s => s.n).DefaultIfEmpty(0).Last();
        }

        /// <summary>The requests of a type (and action key) the stand-in saw since, as their query.</summary>
        static List<Dictionary<string, string>> Seen(string _type, string _key = null)
        {
            return Harness.Server.SeenRequests().Where(s => s.n > sFrom).Select(s => s.query)
                .Where(q => q.GetValueOrDefault("type") == _type && (_key == null || q.GetValueOrDefault("key") == _key)).ToList();
        }

        /// <summary>Taps 确定 on the confirm box that is showing.</summary>
        static void TapBuilding(int _bid)
        {
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[_bid].mBuild.go);
        }

        [Fact]
        public void ABuildingsWindowOpensOnATapAndItsLevelTabUpgradesIt()
        {
            EnterHome();
            // the workshop (bid 5) is still producing, so a tap opens its functions: make first
            TapBuilding(5);
            Harness.RunUntil(() => UMain.mr.uWinBuildFunction != null, "the building's window");
            Assert.Equal("5", Seen("bdata").Single()["a"]);
            Assert.Equal("10002", UMain.mr.uWinBuildFunction.mCurShowFuncId);

            GameObject tLevelTab = Find(UMain.mr.uWinBuildFunction.go, "RgSprite_buildfunc_01");
            Harness.Click(tLevelTab);
            Harness.RunUntil(() => UMain.mr.uWinBuildLevel != null, "the level tab");
            // the tab shown again asks nothing more
            Harness.Click(tLevelTab);
            Assert.Single(Seen("binfo"));
            Assert.Contains("5000/100", Labels(UMain.mr.uWinBuildFunction));
            Assert.Contains("lv.2", Labels(UMain.mr.uWinBuildFunction));

            Harness.Click(Find(UMain.mr.uWinBuildFunction.go, "RgSprite_redBtn_bg"));
            Harness.Confirm();
            Harness.RunUntil(() => Dt.inst.dBInfo.l == 2, "the upgrade");
            Assert.Equal("5", Seen("action", "b8").Single()["a"]);
            Assert.Equal(4900, Dt.inst.dCub.s);
            Assert.Equal(2, UMain.mr.newBoard.mDicHadBuild[5].mLevel);
            Assert.Contains("lv.3", Labels(UMain.mr.uWinBuildFunction));
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TheMainBuildingOpensAMenuOfItsFunctions()
        {
            EnterHome();
            TapBuilding(1);
            Harness.RunUntil(() => UMain.mr.uSetHadBuildMenu != null, "the function menu");
            // every function of the building that the player's level has unlocked
            Assert.Contains(UMain.mr.uSetHadBuildMenu.go.GetComponentsInChildren<UISprite>(true), s => s.spriteName == "menu_10002");
            GameObject tMake = UMain.mr.uSetHadBuildMenu.go.GetComponentsInChildren<Transform>(true)
                .First(t => UIEventListener.Get(t.gameObject).parameter as string == "10002").gameObject;
            Harness.Click(tMake);
            Assert.Null(UMain.mr.uSetHadBuildMenu);
            Harness.RunUntil(() => UMain.mr.uWinBuildFunction != null, "the building's window");
            Assert.Equal("1", Seen("bdata").Single()["a"]);
            Assert.Same(UMain.mr.newBoard.mDicHadBuild[1], UMain.mr.uWinBuildFunction.mBuild);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AReadyBuildingIsCollectedAndOneOffTheRoadsIsNot()
        {
            EnterHome();
            // the shop far from any road only tells the player so
            TapBuilding(4);
            Assert.Empty(Harness.Server.SeenRequests().Where(s => s.n > sFrom));

            Build tShop = UMain.mr.newBoard.mDicHadBuild[6];
            Harness.RunUntil(() => tShop.mCollect != null, "the workshop's collect bubble");
            TapBuilding(6);
            Harness.RunUntil(() => Dt.inst.dBuildReceive != null, "the collect reply");
            Assert.Equal("6", Seen("action", "b6").Single()["a"]);
            // the next round of production has started: its countdown instead of the bubble
            Assert.Null(tShop.mCollect);
            Assert.True(tShop.mCurTime > 0);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TheLandIsNotExpandedWithoutTheGemsItCosts()
        {
            EnterHome();
            Harness.Click(Find(UMain.mr.newBoard.go, "RgSprite_expend"));
            Harness.RunUntil(() => UMain.mr.uWinExpand != null, "the expand window");
            // 24 cells a side now, so 25x25 costs 125 gems or 250000 gold; the player has 100 gems
            Assert.Contains("125", Labels(UMain.mr.uWinExpand));
            Assert.Contains("250000", Labels(UMain.mr.uWinExpand));
            Harness.Click(Find(UMain.mr.uWinExpand.go, "RgSprite_expand_01"));
            Harness.Confirm();
            Assert.Contains("钻石不足", UMain.mr.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
            Assert.NotNull(UMain.mr.uWinExpand);
            Assert.Empty(Seen("action", "b12"));
        }

        [Fact]
        public void TheLandIsExpandedWithTheGemsItCosts()
        {
            // the seeded player with 200 gems
            Harness.As("100009", EnterHome);
            Harness.Click(Find(UMain.mr.newBoard.go, "RgSprite_expend"));
            Harness.RunUntil(() => UMain.mr.uWinExpand != null, "the expand window");
            Harness.Click(Find(UMain.mr.uWinExpand.go, "RgSprite_expand_01"));
            Harness.Confirm();
            Assert.Null(UMain.mr.uWinExpand);
            Harness.RunUntil(() => Dt.inst.dCub.xy == 25, "the expand reply");
            Assert.Equal("1", Seen("action", "b12").Single()["a"]);
            Assert.Equal(75, Dt.inst.dCub.g);
            // the new row and column of cells are laid once the ground has moved out
            Harness.RunUntil(() => UMain.mr.newBoard.mDicGridsOffset.ContainsKey(new Vector2(25, 25)), "the new cells");
            Assert.Equal(25, UMain.mr.newBoard.mGridswidth);
            Assert.Equal(625, UMain.mr.newBoard.mDicGridsOffset.Count);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AGirlSetToWorkInABuildingIsSentWhenItsWindowCloses()
        {
            EnterHome();
            TapBuilding(5);
            Harness.RunUntil(() => UMain.mr.uWinBuildFunction != null, "the building's window");
            Harness.Click(UMain.mr.uWinBuildFunction.go.GetComponentsInChildren<Transform>(true).Last(t => t.name == "RgSprite_buildfunc_03").gameObject);
            Harness.RunUntil(() => UMain.mr.uWinBuildGirls != null, "the girls tab");
            // the player's girls from the card reply, and one free place to work in (drawn in the building's window)
            Assert.Equal(2, UMain.mr.uWinBuildFunction.go.GetComponentsInChildren<Transform>(true).Count(t => t.name == "RgContainer_mGirlCont"));
            Assert.Contains("空闲", Labels(UMain.mr.uWinBuildFunction));

            Harness.Click(UMain.mr.uWinBuildFunction.go.GetComponentsInChildren<Transform>(true).First(t => t.name == "RgContainer_mGirlCont").gameObject);
            Harness.Confirm();
            Harness.Click(Find(UMain.mr.uWinBuildFunction.go, "RgSprite_maintip_close"));
            Harness.RunUntil(() => UMain.mr.uWinBuildFunction == null, "the window closed");
            Dictionary<string, string> tSent = Seen("action", "c16").Single();
            Assert.Equal("5", tSent["a"]);
            Assert.Equal("100001", tSent["b"]);
            Assert.Equal(100101, Dt.inst.dBdata.gs.Single().zid);
            Assert.Null(UMain.mr.uWinBuildGirls);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        /// <summary>Buys the flower bed (100005) in the menu's build shop: the board holds it where the shop sets it down.</summary>
        static Build BuyABuilding()
        {
            EnterHome();
            Harness.Click(UMain.mr.menu.tMenuBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinShop != null, "the build shop");
            Harness.Click(UMain.mr.uWinShop.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "购买").transform.parent.gameObject);
            return UMain.mr.newBoard.mCurMoveBuild;
        }

        [Fact]
        public void ABoughtBuildingIsPlacedWhereTheHookConfirmsIt()
        {
            Build tNew = BuyABuilding();
            Harness.Click(tNew.tHook.go);
            Harness.RunUntil(() => UMain.mr.newBoard.mDicHadBuild.ContainsKey(8), "the placed building");
            Dictionary<string, string> tSent = Seen("action", "b1").Single();
            Assert.Equal("100005", tSent["a"]);
            Assert.Equal("9,3;9,3;9,3;9,3", tSent["b"]);
            Assert.Contains(Dt.inst.dCsb.ts, t => t.bid == 8 && t.z == "9,3");
            Assert.Equal(100005, UMain.mr.newBoard.mDicHadBuild[8].mId);
            // a decoration: the next copy is held for placing on the cell beside it
            Assert.NotSame(tNew, UMain.mr.newBoard.mCurMoveBuild);
            Assert.Equal(new Vector2(10, 3), new Vector2(UMain.mr.newBoard.mCurMoveBuild.mIndexX, UMain.mr.newBoard.mCurMoveBuild.mIndexY));
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ABuildingIsNotPlacedOnACellAnotherHolds()
        {
            Build tNew = BuyABuilding();
            // the tap on the main building's cell
            UMain.mr.newBoard.ClickGrid(UMain.mr.newBoard.mDicGridsOffset[new Vector2(8, 8)]);
            Harness.Click(tNew.tHook.go);
            Assert.Contains("此位置不能摆放建筑！", UMain.mr.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
            Assert.Same(tNew, UMain.mr.newBoard.mCurMoveBuild);
            Assert.Empty(Seen("action"));
        }

        /// <summary>In the layout mode, moves the workshop (bid 6) to cell (22,3) and waits for the move's reply; returns the building picked up.</summary>
        static Build MoveTheWorkshopTo22And3()
        {
            // in the layout mode a tap picks the workshop up; the finger lifted shows the tool bar
            TapBuilding(6);
            Build tShop = UMain.mr.newBoard.mCurMoveBuild;
            Input.SetTouches(new Touch { phase = TouchPhase.Ended });
            Harness.RunUntil(() => tShop.tHook != null, "the tool bar");
            Input.SetTouches();
            // the tap on a free cell (the stand-in's ray hits nothing: the cell the tap handler is handed)
            UMain.mr.newBoard.ClickGrid(UMain.mr.newBoard.mDicGridsOffset[new Vector2(22, 3)]);
            Harness.Click(tShop.tHook.go);
            Harness.RunUntil(() => UMain.mr.newBoard.mCurMoveBuild == null, "the move's reply");
            return tShop;
        }

        [Fact]
        public void TheMenusMoveButtonLetsABuildingBeMovedToAnotherCell()
        {
            EnterHome();
            Harness.Click(UMain.mr.menu.tMenuMove.go);
            Assert.True(Cf.IS_SET_BUILD);
            Harness.RunUntil(() => UMain.mr.uWinMiniDepot != null && Dt.inst.dDepot != null && UMain.mr.uWinWait == null, "the mini depot's list");
            Assert.Single(Seen("depot"));
            Assert.Equal(6, MoveTheWorkshopTo22And3().mBid);
            Dictionary<string, string> tSent = Seen("action", "b2").Single();
            Assert.Equal("6", tSent["a"]);
            Assert.StartsWith("22,3;", tSent["b"]);
            Assert.Equal("22,3", Dt.inst.dCsb.ts.Single(t => t.bid == 6).z);
            Assert.Equal(22, UMain.mr.newBoard.mDicHadBuild[6].mIndexX);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ABuildingAtLevelZeroIsMovedInTheLayoutMode()
        {
            // the seeded player whose workshop (bid 6) and its move's reply are at level 0
            Harness.As("100034", EnterHome);
            int tErrors = EngineLoop.ErrorCount;
            Harness.Click(UMain.mr.menu.tMenuMove.go);
            Harness.RunUntil(() => UMain.mr.uWinMiniDepot != null && Dt.inst.dDepot != null && UMain.mr.uWinWait == null, "the mini depot's list");
            MoveTheWorkshopTo22And3();
            Assert.Equal(22, UMain.mr.newBoard.mDicHadBuild[6].mIndexX);
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AProductionIsSpedUpAndItsGoodsWaitOnTheBoard()
        {
            EnterHome();
            TapBuilding(5);
            Harness.RunUntil(() => UMain.mr.uWinTeachUse != null, "the make tab");
            UWinTeachUse tWin = UMain.mr.uWinTeachUse;
            // the first item dropped on the production row (a press, the pointer moved, the release)
            GameObject tItem = tWin.mCanMakeList[0].mIcon.go;
            UIEventListener.Get(tItem).onPress(tItem, true);
            Input.SetMousePosition(new Vector3(500f * Screen.width / 1136, 350f * Screen.height / 640));
            EngineLoop.Run(2);
            UIEventListener.Get(tItem).onPress(tItem, false);
            Harness.RunUntil(() => tWin.tUpSpeedBtn != null, "the speed-up button");

            Harness.Click(tWin.tUpSpeedBtn.go);
            Harness.Confirm();
            Harness.RunUntil(() => Dt.inst.dBdata.ps.Count == 0, "the speed-up reply");
            Assert.Equal("5", Seen("action", "c19").Single()["a"]);
            Assert.Null(tWin.tUpSpeedBtn);
            Assert.NotNull(UMain.mr.newBoard.mDicHadBuild[5].mCollect);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ALevelUpOnACollectShowsWhatTheLevelBrings()
        {
            // the seeded player whose collect reply brings level 6 (l, pl: the level left)
            Harness.As("100005", EnterHome);
            Build tShop = UMain.mr.newBoard.mDicHadBuild[6];
            Harness.RunUntil(() => tShop.mCollect != null, "the workshop's collect bubble");
            TapBuilding(6);
            Harness.RunUntil(() => UMain.mr.uUnlockTip != null, "the level-up tip");
            // level 5's rewards and its building row from the tables
            string[] tLabels = Labels(UMain.mr.uUnlockTip);
            Assert.Contains("+5", tLabels);
            Assert.Contains("+500", tLabels);
            Assert.Contains(tLabels, l => l.Contains("可建造数量+1"));
            Assert.Equal(0, Dt.inst.dlevelup);

            Harness.Click(Find(UMain.mr.uUnlockTip.go, "RgSprite_btn_04"));
            Assert.Null(UMain.mr.uUnlockTip);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }
    }
}
