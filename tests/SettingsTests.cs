/*
 * Checks the settings, ranking, loading and share windows by booting or entering home through
 * Harness, clicking UI objects and reading PlayerPrefs, Sound, SceneMgr and Harness.Server's
 * requests. Labels and Sprite come from Harness through the static using. Two tests end by
 * asserting that EngineLoop.ErrorCount is 0, with LastError as the message, so an error counted
 * during the run fails them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Settings, sound, share, ranking and loading against the server stand-in.</summary>
    public class SettingsTests
    {

        [Fact]
        public void SettingsLevelIsSavedAndHeardBySound()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.uHomeInfo.tMenuSet.go);
            UWinSet tWin = UMain.mr.uWinSet;
            Assert.NotNull(tWin);
            // a first set shows the defaults: music 2, effects 1, voice 1
            Assert.Equal("set_05", tWin.mBgMusicList[2].itemBg.mUISprite.spriteName);
            // The click takes effect at once: the sprites, the saved value and the first
            // AudioSource's volume are all asserted without a wait.
            Harness.Click(tWin.mBgMusicList[5].itemBg.go);
            Assert.Equal("set_05", tWin.mBgMusicList[5].itemBg.mUISprite.spriteName);
            Assert.Equal("set_03", tWin.mBgMusicList[2].itemBg.mUISprite.spriteName);
            Assert.Equal(5, PlayerPrefs.GetInt("BG_MUSIC_KEY3"));
            Assert.Equal(1f, Sound.instance.GetComponents<AudioSource>()[0].volume, 3);
            // Effects are set to level 0 before closing; that is the value the rebuilt window must
            // show.
            Harness.Click(tWin.mSoundEffectList[0].itemBg.go);
            Harness.Click(UMain.mr.uWinSet.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "关  闭").transform.parent.gameObject);
            Assert.Null(UMain.mr.uWinSet);
            // a saved 0 is a choice once the window was closed, not a default
            UMain.mr.UpdateWinSet();
            Assert.Equal("set_05", UMain.mr.uWinSet.mSoundEffectList[0].itemBg.mUISprite.spriteName);
            Assert.True(EngineLoop.ErrorCount == 0, EngineLoop.LastError);
        }

        [Fact]
        public void RankingTabsAskTheServerAndListItsRows()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuPaihang.go);
            Harness.RunUntil(() => UMain.mr.uWinRank != null, "the ranking window");
            UWinRank tWin = UMain.mr.uWinRank;
            // GetValueOrDefault skips requests without a type; the ranking request sent on opening
            // carries a=3.
            Assert.Equal("3", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("type") == "ranking").query["a"]);
            List<string> tLabels = Labels(tWin);
            Assert.True(new[] { "花子", "测试玩家", "月见", "小雪" }.All(tLabels.Contains));
            Assert.Contains("2100", tLabels);
            // the first tab: another ranking in the same window
            Harness.Click(Sprite(tWin, "rank_03"));
            // The row "12" marks the first tab's data as loaded; checking before it appears would
            // still see the old rows.
            Harness.RunUntil(() => Labels(tWin).Contains("12"), "the first tab's rows");
            Assert.Same(tWin, UMain.mr.uWinRank);
            Assert.DoesNotContain("花子", Labels(tWin));
            // an empty ranking: no rows, and the player's own rank keeps its last text
            Harness.Click(Sprite(tWin, "rank_03"));
            // No rank_04 sprite left is taken as the empty reply having been applied.
            Harness.RunUntil(() => !tWin.go.GetComponentsInChildren<UISprite>(true).Any(r => r.spriteName == "rank_04"), "the empty ranking");
            Assert.Contains("12", Labels(tWin));
            Assert.True(EngineLoop.ErrorCount == 0, EngineLoop.LastError);
        }

        [Fact]
        public void LoadingShowsProgressAndTipsUntilTheMainScreenIsBuilt()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null && UMain.mr.uAccount != null && Dt.inst.dlist != null, "the network reply");
            // The flag is saved before the login background is tapped, so it is already set when
            // loading starts.
            PlayerPrefs.SetInt("FIRSTPLAY_KEY", 1);
            Harness.Click(UMain.mr.uAccount.go.GetComponentsInChildren<Transform>(true).First(t => t.name == "RgTexture_login_bg01").gameObject);
            // 3000 raises this wait's limit, since reaching the loading window takes longer than
            // the other waits.
            Harness.RunUntil(() => UMain.mr.uWinLoad != null, "the loading window", 3000);
            UWinLoad tWin = UMain.mr.uWinLoad;
            Assert.StartsWith("载入中", tWin.mLoading.Text);
            Assert.StartsWith("小提示", tWin.mAdvice.Text);
            Assert.Equal(5, tWin.mids.Distinct().Count());
            // The wait ends on any progress text other than 0% or on a finished load, so a fast
            // load cannot stall it.
            Harness.RunUntil(() => tWin.tProgressPer.Text != "0%" || SceneMgr.inst.isFinished, "some progress");
            Harness.RunUntil(() => SceneMgr.inst.isFinished, "the main screen");
            Assert.Null(UMain.mr.uWinLoad);
            Assert.Equal(SceneMgr.LOAD_FINISHED, SceneMgr.inst.progress);
        }

        [Fact]
        public void ShareTakesAShotAndSharesIt()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.uHomeInfo.tMenuPhoto.go);
            Harness.RunUntil(() => UMain.mr.uWinTestShare != null && UMain.mr.uWinTestShare.mShootCont != null, "the share window");
            UWinShare tWin = UMain.mr.uWinTestShare;
            Harness.Click(Sprite(tWin, "share_bc"));
            // tT must already be set once the share panel exists.
            Harness.RunUntil(() => tWin.mShareCont != null, "the share panel");
            Assert.NotNull(tWin.tT);
            Harness.Click(Sprite(tWin, "share_wx"));
            // share_gb closes the share panel at once, leaving the shoot panel active again.
            Harness.Click(Sprite(tWin, "share_gb"));
            Assert.Null(tWin.mShareCont);
            Assert.True(tWin.mShootCont.active);
            // not saved: the shot is deleted on close
            Assert.Empty(System.IO.Directory.GetFiles(Application.persistentDataPath, "*.png"));
        }
    }
}
