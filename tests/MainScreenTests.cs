using System;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The main screen built from the home reply against the server stand-in.</summary>
    public class MainScreenTests
    {

        /// <summary>Boots and taps the start screen as a player past the first play: SDK sign-in, update, login, home.</summary>
        static void SignIn()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null && UMain.mr.uAccount != null && Dt.inst.dlist != null, "the network reply");
            PlayerPrefs.SetInt("FIRSTPLAY_KEY", 1);
            Click(UMain.mr.uAccount.go.GetComponentsInChildren<Transform>(true).First(t => t.name == "RgTexture_login_bg01").gameObject);
        }

        [Fact]
        public void HomeReplyBuildsTheMainScreenOnceThePlayerHasAName()
        {
            Environment.SetEnvironmentVariable("BSGAMESDK_UID", "813001");
            try
            {
                // First session: a new player's home reply has no name, so no main screen, the set-name window instead.
                SignIn();
                Harness.RunUntil(() => UMain.mr.uWinSetName != null, "the set-name window");
                Assert.Null(UMain.mr.uHomeInfo);
                Assert.Null(UMain.mr.newBoard);
                UMain.mr.uWinSetName.go.GetComponentsInChildren<UIInput>(true)[0].value = "小花";
                Click(UMain.mr.uWinSetName.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "签署").transform.parent.gameObject);
                Harness.RunUntil(() => Dt.inst.dHeroName == "小花", "the name");

                // Next session: the home reply carries the name and the main screen is built from it.
                SignIn();
                Harness.RunUntil(() => SceneMgr.inst.isFinished, "the main screen");
                Harness.RunUntil(() => ActorManager.inst.m_Actors.Count > 0, "a character walking the roads");
            }
            finally
            {
                Environment.SetEnvironmentVariable("BSGAMESDK_UID", null);
            }

            // name, level, experience, the two bags, gems, gold
            Assert.Equal(new[] { "小花", "LV.", " 5", "30%", "10/200", "2/50", "100", "5000" },
                UMain.mr.uHomeInfo.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
            Assert.Null(UMain.mr.uWinLoad);
            // build, move, friend, dorm, ranking, and with the reply's guide progress make and draw
            Assert.Equal(7, UMain.mr.menu.tMenuBtns.Count);
            NewBoard tBoard = UMain.mr.newBoard;
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, tBoard.mDicHadBuild.Keys);
            Assert.Equal(1, tBoard.mainBid);
            Assert.Equal(2, tBoard.plazeBid);
            Assert.Contains(new Vector2(17, 7), tBoard.mDicHadBuild[3].mUseGrids);
            // the shop whose door opens on the plaza is reached, the one far from any road is not
            Assert.True(tBoard.mDicHadBuild[3].mCanCollect);
            Assert.False(tBoard.mDicHadBuild[4].mCanCollect);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }
    }
}
