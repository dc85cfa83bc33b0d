using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The one-stroke treasure hunt (yibihua) against the server stand-in.</summary>
    public class DrawTests
    {

        /// <summary>
        /// Enters as the seeded player whose home reply runs activity 1002 (cbb.tp18), taps the
        /// menu's activity button and waits for the window the yibihua reply opens.
        /// </summary>
        static UWinDraw OpenDraw()
        {
            Harness.As("100004", Harness.EnterHome);
            Harness.Click(Sprite(UMain.mr.menu, "menu_act02"));
            Harness.RunUntil(() => UMain.mr.uWinDraw != null, "the treasure-hunt window");
            return UMain.mr.uWinDraw;
        }

        [Fact]
        public void TheFirstRegionsFirstLevelBuildsItsBoardFromTheTable()
        {
            UWinDraw tWin = OpenDraw();
            Assert.Contains(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("type") == "yibihua");
            Assert.Equal(9, Dt.inst.dDraw.ts.Count);
            Assert.Equal(0, tWin.mCurClearNum);

            Harness.Click(Sprite(tWin, "adven_1"));
            Assert.Contains("第1谜题", Labels(tWin));
            Harness.Click(Sprite(tWin, "draw_l1"));
            // level 101: 16 cells, the path starts at its begin cell (0,0), the end cell (3,0) counts it
            Harness.RunUntil(() => tWin.mGrids.Count == 16 && tWin.tCount != null && tWin.tCount.Text == "1/16", "the board");
            Assert.Equal(101, tWin.mData.id);
            Assert.Equal(new Vector2(0, 0), tWin.mStartGrid.mPos);
            Assert.Equal(new Vector2(3, 0), tWin.mEndGrid.mPos);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ARegionAheadOfTheCurrentOneDoesNotOpen()
        {
            UWinDraw tWin = OpenDraw();
            Harness.Click(Sprite(tWin, "adven_2"));
            Assert.Null(tWin.mMapsCont);
            Assert.Contains("请先通关前置关卡", Labels(UMain.mr));
        }
    }
}
