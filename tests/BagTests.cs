using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The bag and the depot against the server stand-in.</summary>
    public class BagTests
    {

        static int sErrors;

        /// <summary>Enters home and taps the item bag's counter on the home info bar.</summary>
        static UWinBagNew OpenBag()
        {
            Harness.EnterHome();
            sErrors = EngineLoop.ErrorCount;
            Harness.Click(Sprites(UMain.mr.uHomeInfo, "menu_bag02")[0].transform.parent.gameObject);
            Harness.RunUntil(() => UMain.mr.uWinBagNew != null, "the bag");
            return UMain.mr.uWinBagNew;
        }

        [Fact]
        public void BagShowsItemsAndResourcesAndSellsOne()
        {
            UWinBagNew tBag = OpenBag();
            // the bag reply: two items (t 2) on the item tab, two resources (t 1) on the other
            Assert.Equal(2, Sprites(tBag.mListMask, "maze_bag02").Count);
            Assert.True(HasLabel(tBag.mWinCont, "1/1"));
            Harness.Click(tBag.tChooseRes.go);
            Assert.Equal(BagItemType.Res, tBag.mBagItemType);
            Assert.Equal(new[] { "6", "4" }, Sprites(tBag.mListMask, "maze_bag02").Select(g => g.GetComponentsInChildren<UILabel>(true)[0].text));
            Harness.Click(tBag.tChooseItem.go);

            // a cell opens the sell popup; the plus button held counts up to the stack (1); sell
            Harness.Click(Sprites(tBag.mListMask, "maze_bag02")[0]);
            GameObject tPlus = Sprites(tBag.mSellCont, "ready_plus")[0];
            UIEventListener.Get(tPlus).onPress(tPlus, true);
            Harness.RunUntil(() => tBag.mSellNum == 1, "the count");
            UIEventListener.Get(tPlus).onPress(tPlus, false);
            Assert.Equal("总售价:1", tBag.mSellTxt.Text);
            int tFrom = LastSeen();
            Harness.Click(LabelParent(tBag.mSellCont, "出售"));
            Harness.RunUntil(() => Dt.inst.dCub.s == 5001, "the sale");
            Dictionary<string, string> tReq = Seen(tFrom, "items").Single();
            Assert.Equal(new[] { "a3", "1001", "1" }, new[] { tReq["key"], tReq["b"], tReq["d"] });
            Assert.Null(tBag.mSellCont);
            Assert.Single(Sprites(tBag.mListMask, "maze_bag02"));
            Assert.True(HasLabel(UMain.mr.uHomeInfo, "1/50"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void BatchSellSendsTheChosenStacksAndNothingWithoutAChoice()
        {
            UWinBagNew tBag = OpenBag();
            int tFrom = LastSeen();
            GameObject tBatch = LabelParent(tBag.mWinCont, "批量出售");
            Harness.Click(tBatch);
            Harness.Click(tBatch);
            EngineLoop.Run(30);
            Assert.Empty(Seen(tFrom, "items"));
            Assert.True(HasLabel(UMain.mr, "请先选择出售的道具"));

            // cells tick instead of opening the popup; the confirm carries both stacks whole
            foreach (GameObject tCell in Sprites(tBag.mListMask, "maze_bag02")) Harness.Click(tCell);
            Assert.Equal(2, tBag.mSellItemTypeNum);
            Harness.Click(tBatch);
            Harness.Click(LabelParent(tBag.mWinCont, "出售"));
            Harness.RunUntil(() => Seen(tFrom, "items").Count == 1, "the batch sale");
            Dictionary<string, string> tReq = Seen(tFrom, "items")[0];
            Assert.Equal(new[] { "1001,1002", "1,1" }, new[] { tReq["b"], tReq["d"] });
            Harness.RunUntil(() => Dt.inst.dBag.n2 == "1/50", "the sale's bag");
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ExtendingTheBagSpendsMaterialsOrOffersGems()
        {
            UWinBagNew tBag = OpenBag();
            int tFrom = LastSeen();
            // items: the materials of u2 (1003 ×5, 1004 ×2) are all there
            Harness.Click(LabelParent(tBag.mWinCont, "增加仓库容量"));
            Assert.True(HasLabel(tBag.mBuyCont, "仓库扩充"));
            Assert.True(HasLabel(tBag.mBuyCont, "6/5"));
            Harness.Click(LabelParent(tBag.mBuyCont, "确定"));
            Harness.RunUntil(() => Dt.inst.dBag.n2 == "2/60", "the extended bag");
            Assert.Equal(new[] { "h8", "2" }, new[] { Seen(tFrom, "action")[0]["key"], Seen(tFrom, "action")[0]["a"] });
            Assert.Null(tBag.mBuyCont);
            Assert.Equal("[ffea73]仓库储量：[-]2/60", tBag.tNumTxt.Text);
            // its reply's u2 is empty: the item store is at its top level
            Harness.Click(LabelParent(tBag.mWinCont, "增加仓库容量"));
            Assert.Null(tBag.mBuyCont);
            Assert.True(HasLabel(UMain.mr, "道具仓库已升至满级"));

            // resources: u1 wants 1001 ×3 and one is there, so the gems make up for it
            Harness.Click(tBag.tChooseRes.go);
            Harness.Click(LabelParent(tBag.mWinCont, "增加仓库容量"));
            Assert.True(HasLabel(tBag.mBuyCont, "缺少材料"));
            Assert.True(HasLabel(tBag.mBuyCont, "1/3"));
            tFrom = LastSeen();
            Harness.Click(Sprites(tBag.mBuyCont, "blueBtn_bg")[0]);
            Harness.RunUntil(() => Seen(tFrom, "action").Count == 1, "the gem extension");
            Assert.Equal(new[] { "1", "1" }, new[] { Seen(tFrom, "action")[0]["a"], Seen(tFrom, "action")[0]["c"] });
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        /// <summary>Enters home and taps the menu's move button: the board in edit mode and the depot tray.</summary>
        static UWinMiniDepot OpenDepot()
        {
            Harness.EnterHome();
            sErrors = EngineLoop.ErrorCount;
            Harness.Click(UMain.mr.menu.tMenuMove.go);
            Harness.RunUntil(() => UMain.mr.uWinMiniDepot != null && Dt.inst.dDepot != null, "the depot");
            Harness.RunUntil(() => Sprites(UMain.mr.uWinMiniDepot.mItemMask, "mini_depot01").Count == 1, "the depot's tile");
            return UMain.mr.uWinMiniDepot;
        }

        [Fact]
        public void DepotShowsItsBuildingsAndPutsAllAway()
        {
            UWinMiniDepot tDepot = OpenDepot();
            // the depot reply's raw material, a stack of two
            Assert.True(HasLabel(tDepot.mItemMask, "2"));
            int tFrom = LastSeen();
            Harness.Click(LabelParent(tDepot.mMiniDepotCont, "全部收起"));
            Harness.Click(LabelParent(tDepot.mMiniDepotCont, "确定"));
            Harness.RunUntil(() => Seen(tFrom, "action").Count == 1 && Sprites(tDepot.mItemMask, "mini_depot01").Count == 2, "the building put away");
            // sorted by id for the tiles
            Assert.Equal(new[] { 100005, 100006 }, Dt.inst.dDepot.ts.Select(t => t.id));
            Assert.Equal("b13", Seen(tFrom, "action")[0]["key"]);
            // the main building, the plaza and the shops (100003) stay; the other building went into the depot
            Assert.Equal(new[] { 1, 2, 3, 4 }, UMain.mr.newBoard.mDicHadBuild.Keys);
            Assert.DoesNotContain(Dt.inst.dCsb.ts, t => t.bid == 5);
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void DepotKeepsTheBuildingInHandBeforeAnother()
        {
            UWinMiniDepot tDepot = OpenDepot();
            // one of the stack of two goes onto the board
            Harness.Click(Sprites(tDepot.mItemMask, "mini_depot01")[0]);
            Assert.True(tDepot.mIsPutBuild);
            Assert.NotNull(UMain.mr.newBoard.mCurMoveBuild);
            Assert.Equal(2, Dt.inst.dDepot.RemainBuildNum);
            Harness.RunUntil(() => !HasLabel(tDepot.mItemMask, "2"), "the stack's count gone");
            int tFrom = LastSeen();
            Harness.Click(LabelParent(tDepot.mMiniDepotCont, "全部收起"));
            Assert.True(HasLabel(UMain.mr, "请摆放当前建筑"));
            Assert.False(HasLabel(tDepot.mMiniDepotCont, "确定"));
            EngineLoop.Run(30);
            Assert.Empty(Seen(tFrom, "action"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }
    }
}
