using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Magic girls and school windows against the server stand-in.</summary>
    public class MagicTests
    {

        [Fact]
        public void ChangingTheHeadSendsH4AndShowsTheNewPortrait()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.uHomeInfo.tBgHead.go);
            UWinChangeHd tWin = UMain.mr.uWinChangeHead;
            Assert.NotNull(tWin);
            // the player's own portrait (img 1) is the one selected
            Assert.Equal(0, tWin.mOldidx);
            Assert.True(tWin.mRoundHeadForChange[0].tHeadSelectBg.active);
            Harness.Click(tWin.mRoundHeadForChange[4].tHeadSprite.go);
            Assert.Equal("5", tWin.tHeadSp.mUISprite.spriteName);
            Assert.False(tWin.mRoundHeadForChange[0].tHeadSelectBg.active);
            Assert.True(tWin.mRoundHeadForChange[4].tHeadSelectBg.active);
            Harness.Click(Sprite(tWin, "btn1_big"));
            Assert.Null(UMain.mr.uWinChangeHead);
            Assert.Equal("5", UMain.mr.uHomeInfo.tBgHead.mUISprite.spriteName);
            Harness.RunUntil(() => Dt.inst.dCub.img == 5, "the new head in Dt");
            Assert.Equal("5", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == "h4").query["a"]);
            Assert.True(EngineLoop.ErrorCount == 0, EngineLoop.LastError);
        }

        /// <summary>The dorm's first type button, as a player taps it: the witch list.</summary>
        static WitchGirlList OpenWitchList()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuDormitory.go);
            Harness.RunUntil(() => UMain.mr.uWinDormitory != null, "the dorm window");
            UWinDormitory tDorm = UMain.mr.uWinDormitory;
            // the quick menu's first button (dorm_01 .. dorm_04): into the dorm's witch list
            GameObject tBtn = Sprite(tDorm, "dorm_01");
            Harness.Click(tBtn);
            Harness.RunUntil(() => tDorm.mWitchGirlList != null && tDorm.mWitchGirlList.mWitchCont != null, "the witch list");
            return tDorm.mWitchGirlList;
        }

        static List<string> ActiveLabels(RgContainer _win)
        {
            return _win.go.GetComponentsInChildren<UILabel>(false).Select(l => l.text).ToList();
        }

        [Fact]
        public void WitchListPagesSortsAndOpensAGirl()
        {
            OpenWitchList();
            UWinDormitory tDorm = UMain.mr.uWinDormitory;
            Assert.Contains("魔女名册", ActiveLabels(tDorm));
            // the head list: one page of 20; sorted by affection it shows each girl's value, highest first
            Assert.Contains("1/1", ActiveLabels(tDorm));
            Harness.Click(tDorm.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "亲密度").transform.parent.gameObject);
            Assert.Equal(new[] { "2", "1" }, tDorm.go.GetComponentsInChildren<UILabel>(false).Where(l => l.fontStyle == FontStyle.Italic).Select(l => l.text));
            // no second page to turn to
            Harness.Click(tDorm.go.GetComponentsInChildren<UISprite>(true).Last(x => x.spriteName == "choose_card05").gameObject);
            Assert.Contains("1/1", ActiveLabels(tDorm));
            // the switch button: the original list, four girls a page, with their names
            Harness.Click(Sprite(tDorm, "dorm_54"));
            Assert.Contains("米娅", ActiveLabels(tDorm));
            Assert.DoesNotContain("1/1", ActiveLabels(tDorm));
            // a row opens that girl's room
            Harness.Click(tDorm.go.GetComponentsInChildren<UISprite>(false).First(x => x.spriteName == "dorm_21").transform.parent.gameObject);
            Assert.Equal(1, tDorm.mSwitchIndex);
            Assert.Equal(100601, tDorm.currentClothesID);
            Assert.True(EngineLoop.ErrorCount == 0, EngineLoop.LastError);
        }

        [Fact]
        public void GirlsSentToWorkAreSavedWithC16WhenTheBuildingCloses()
        {
            Harness.EnterHome();
            // the workshop (bid 5): its girls tab asks for the cards, then lists them to pick from
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[5].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinBuildFunction != null, "the building window");
            Harness.Click(Sprite(UMain.mr.uWinBuildFunction, "buildfunc_03"));
            Harness.RunUntil(() => UMain.mr.uWinBuildGirls != null, "the girls tab");
            MagicGirlsMgr tMgr = MagicGirlsMgr.inst;
            Assert.Equal(new[] { 100101, 100601 }, tMgr.mAllGirlList.Keys);
            Assert.Equal(1, tMgr.maxSelect);

            // the first pick asks once, then the girl moves to the first slot
            Harness.Click(tMgr.mAllGirlList[100101].mCont.go);
            Harness.Click(UMain.mr.go.GetComponentsInChildren<UILabel>(true).Last(l => l.text == "确定").transform.parent.gameObject);
            Assert.Equal(1, tMgr.nowSelect);
            Assert.Equal(100001, tMgr.mSelectGirlList[0].mdata.ID);
            Assert.False(tMgr.mAllGirlList[100101].mCont.active);
            // the building takes one girl: a second pick is refused
            Harness.Click(tMgr.mAllGirlList[100601].mCont.go);
            Assert.Equal(1, tMgr.nowSelect);
            Assert.True(tMgr.mAllGirlList[100601].mCont.active);
            Assert.Null(tMgr.mSelectGirlList[1]);

            Harness.Click(Sprite(UMain.mr.uWinBuildFunction, "maintip_close"));
            Harness.RunUntil(() => UMain.mr.uWinBuildFunction == null, "the building window closed");
            Dictionary<string, string> tSent = Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == "c16").query;
            Assert.Equal(new[] { "5", "100001" }, new[] { tSent["a"], tSent["b"] });
            Assert.Equal(100101, Dt.inst.dBdata.gs.Single().zid);
            Assert.Null(UMain.mr.uWinBuildGirls);
            Assert.True(EngineLoop.ErrorCount == 0, EngineLoop.LastError);
        }
    }
}
