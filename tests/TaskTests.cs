using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Tasks, tips, tutorials and story against the server stand-in.</summary>
    public class TaskTests
    {

        static GameObject Label(RgContainer _win, string _text)
        {
            return _win.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == _text).gameObject;
        }

        static List<Dictionary<string, string>> Seen(string _type)
        {
            return Harness.Server.SeenRequests().Where(s => s.query.ContainsKey("type") && s.query["type"] == _type).Select(s => s.query).ToList();
        }

        /// <summary>The main building's function menu, then its task entry (function 10013), as a player taps them.</summary>
        static void OpenTasks()
        {
            Harness.MainBuildingFunction("10013");
            Harness.RunUntil(() => UMain.mr.uWinTask != null, "the task window");
        }

        [Fact]
        public void ClaimingAFinishedTaskRemovesItFromTheList()
        {
            Harness.EnterHome();
            OpenTasks();
            Assert.Equal("1", Seen("task").Last()["a"]);
            List<string> tLabels = Labels(UMain.mr.uWinTask);
            Assert.Contains("收获面包", tLabels);
            Assert.Contains("建造商店", tLabels);
            Assert.Contains("未完成", tLabels);

            Harness.Click(Label(UMain.mr.uWinTask, "完成").transform.parent.gameObject);
            Harness.RunUntil(() => Dt.inst.dTask.ts.Count == 1, "the claim reply");
            Dictionary<string, string> tClaim = Seen("action").Last();
            Assert.Equal(new[] { "t1", "11" }, new[] { tClaim["key"], tClaim["a"] });
            EngineLoop.Run(30);
            tLabels = Labels(UMain.mr.uWinTask);
            Assert.DoesNotContain("收获面包", tLabels);
            Assert.DoesNotContain("完成", tLabels);
            Assert.Contains("建造商店", tLabels);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AnEmptyCategoryShowsTheNpcInsteadOfTheList()
        {
            Harness.EnterHome();
            OpenTasks();
            int tSent = Seen("task").Count;
            // the category already shown sends nothing
            Harness.Click(Label(UMain.mr.uWinTask, "日常").transform.parent.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "task_06").gameObject);
            Assert.Equal(tSent, Seen("task").Count);

            Harness.Click(Label(UMain.mr.uWinTask, "成就").transform.parent.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "task_06").gameObject);
            Harness.RunUntil(() => Dt.inst.dTask.t == 3, "the achievement list");
            Assert.Equal("3", Seen("task").Last()["a"]);
            List<string> tLabels = Labels(UMain.mr.uWinTask);
            Assert.Contains("没有成就哦", tLabels);
            Assert.DoesNotContain("收获面包", tLabels);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void CollectingAMineSetsItMiningAgain()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuMainTip.go);
            Harness.RunUntil(() => UMain.mr.uWinMainTip != null, "the mine window");
            Assert.Equal(new[] { "收取", "未开采" }, Labels(UMain.mr.uWinMainTip).Where(t => t == "收取" || t == "未开采" || t == "开采中"));

            // a mine not yet worked has nothing to collect: its button sends nothing
            int tSent = Seen("action").Count;
            Harness.Click(Label(UMain.mr.uWinMainTip, "未开采").transform.parent.gameObject);
            Assert.Equal(tSent, Seen("action").Count);

            Harness.Click(Label(UMain.mr.uWinMainTip, "收取").transform.parent.gameObject);
            Harness.RunUntil(() => Dt.inst.dMainTip.ts[0].f == 2, "the collect reply");
            Dictionary<string, string> tCollect = Seen("action").Last();
            Assert.Equal(new[] { "k12", "1", "1" }, new[] { tCollect["key"], tCollect["b"], tCollect["a"] });
            // the row shows it mining again and counts from 0 once more
            MainTips tRow = UMain.mr.uWinMainTip.mTips["11"];
            Assert.Equal("开采中", tRow.mStatTxt.Text);
            EngineLoop.RunUntil(() => tRow.time > 0, 90);
            Assert.True(tRow.time > 0);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        /// <summary>A tap anywhere on the screen: the button goes down one frame and up the next.</summary>
        static void Tap()
        {
            Input.SetMouseButton(0, true);
            EngineLoop.Run(1);
            Input.SetMouseButton(0, false);
            EngineLoop.Run(1);
        }

        [Fact]
        public void TheStoryAfterNamingPlaysItsTalksLineByLineOnTaps()
        {
            Environment.SetEnvironmentVariable("BSGAMESDK_UID", "816001");
            try
            {
                Harness.Boot();
                Harness.RunUntil(() => UMain.mr != null && UMain.mr.uAccount != null && Dt.inst.dlist != null, "the network reply");
                PlayerPrefs.SetInt("FIRSTPLAY_KEY", 1);
                Harness.Click(UMain.mr.uAccount.go.GetComponentsInChildren<Transform>(true).First(t => t.name == "RgTexture_login_bg01").gameObject);
                Harness.RunUntil(() => UMain.mr.uWinSetName != null, "the set-name window", 3000);
            }
            finally
            {
                Environment.SetEnvironmentVariable("BSGAMESDK_UID", null);
            }
            UMain.mr.uWinSetName.go.GetComponentsInChildren<UIInput>(true)[0].value = "小花";
            Harness.Click(Label(UMain.mr.uWinSetName, "签署").transform.parent.gameObject);

            // talk groups 207 to 210, one line each (talk units 8 to 11): each line types out, a
            // tap shows it whole, the next tap closes it, and then the next group comes
            List<string> tLines = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                Harness.RunUntil(() => TalkMgr.inst.mCurTalkGroup != null && TalkMgr.inst.mCurTalkGroup.mCurTalk != null, "talk " + (207 + i));
                Talk tTalk = TalkMgr.inst.mCurTalkGroup.mCurTalk;
                Tap();
                Assert.False(tTalk.isFinish);
                tLines.Add(UMain.mr.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).Last(t => t.StartsWith("剧情第")));
                Tap();
                Assert.True(tTalk.isFinish);
                Harness.RunUntil(() => TalkMgr.inst.mCurTalkGroup == null, "the end of talk " + (207 + i));
            }
            Assert.Equal(new[] { "剧情第1幕。", "剧情第2幕。", "剧情第3幕。", "剧情第4幕。" }, tLines);
            Harness.RunUntil(() => SceneMgr.inst.isFinished, "the main screen after the story");
            Assert.Null(UMain.mr.uWinSetName);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TheGuideTrackRunsOnItsStepsClicksFromTheMailLessonToItsLast()
        {
            // a player whose guide (mguide) stands at lesson 3 of track 5: the mail lesson (29) comes next
            Harness.As("100003", Harness.EnterHome);
            Harness.Click(UMain.mr.uHomeInfo.tMenuMail.go);
            Harness.RunUntil(() => UMain.mr.uWinMail != null, "the mail window");
            Assert.Equal(29, LessonMgr.inst.mCurLesson.mid);

            // its step first plays talk 1849, line by line on taps
            Harness.RunUntil(() => TalkMgr.inst.mCurTalkGroup != null && TalkMgr.inst.mCurTalkGroup.mCurTalk != null, "the lesson's talk");
            Tap();
            Assert.Contains("学园长，先去看看邮件吧。", Labels(UMain.mr));
            Tap();
            Harness.RunUntil(() => LessonMgr.inst.mCurLesson.mCurStep.mSprite != null, "the step's highlight");
            // the step waits for the click it asks for: nothing is claimed before it
            EngineLoop.Run(30);
            Assert.DoesNotContain(Seen("action"), q => q["key"] == "h1");

            Harness.Click(LessonMgr.inst.mCurLesson.mCurStep.mSprite.go);
            Harness.RunUntil(() => LessonMgr.inst.mCurLesson.mid == 30, "the friend lesson that the reply's guide starts");
            Assert.Equal("h1", Seen("action").Last()["key"]);
            Assert.Equal("29", Dt.inst.mguide.Split(',')[5]);

            // 30: close the mail, open the friends' invites, accept the first: i2's guide starts 31
            ClickStep("the mail's close");
            ClickStep("the friend button");
            ClickStep("the invite's accept, once the invites' guide came");
            Harness.RunUntil(() => LessonMgr.inst.mCurLesson.mid == 31, "the friend box lesson");
            Assert.Equal("20003", Seen("action").Last(q => q["key"] == "i2")["fid"]);

            // 31: the friend list, her home, then (once it has loaded) her box, opened: i14's guide starts 32
            ClickStep("the friend list tab");
            ClickStep("the visit button, once the list's guide came");
            Harness.RunUntil(() => UMain.mr.uWinFriendHome != null && SceneMgr.inst.isFinished, "the friend's home");
            TalkLine("学园长，好友家里有一个宝箱。");
            ClickStep("the friend's box, once her home has loaded");
            Assert.NotNull(UMain.mr.uWinFriendBox);
            ClickStep("the box's open button");
            Harness.RunUntil(() => LessonMgr.inst.mCurLesson.mid == 32, "the friend home lesson");
            Assert.Equal("20001", Seen("action").Last(q => q["key"] == "i14")["fid"]);

            // 32, the track's last: close the box, tap her event building (300002, which the guide picks); i8 saves the guide at 32
            ClickStep("the box's close");
            TalkLine("好友家的建筑上出现了事件。");
            ClickStep("the friend's event building");
            Harness.RunUntil(() => LessonMgr.inst.mCurLesson.isFinished && Dt.inst.mguide.Split(',')[5] == "32", "the end of the track");
            Assert.Equal("i8", Seen("action").Last()["key"]);
            Assert.Equal(300002, UMain.mr.newBoard.mDicHadBuild[int.Parse(Seen("action").Last()["a"])].mId);
            Assert.NotNull(UMain.mr.uWinFriendHome.mBoxEvent);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        /// <summary>The step's talk, its first line shown in full on a tap.</summary>
        static void TalkLine(string _line)
        {
            Harness.RunUntil(() => TalkMgr.inst.mCurTalkGroup != null && TalkMgr.inst.mCurTalkGroup.mCurTalk != null, "the step's talk");
            Tap();
            Assert.Contains(_line, Labels(UMain.mr));
        }

        /// <summary>The running lesson step's highlight, once it shows (its talk, if any, tapped through), tapped.</summary>
        static void ClickStep(string _what)
        {
            Func<bool> tShown = () => LessonMgr.inst.mCurLesson.mCurStep != null && LessonMgr.inst.mCurLesson.mCurStep.mSprite != null && !LessonMgr.inst.mCurLesson.mCurStep.mNext;
            Harness.RunUntil(() => tShown() || TalkMgr.inst.mCurTalkGroup != null, _what);
            while (!tShown())
            {
                Tap();
                Harness.RunUntil(() => tShown() || TalkMgr.inst.mCurTalkGroup != null, _what);
            }
            Harness.Click(LessonMgr.inst.mCurLesson.mCurStep.mSprite.go);
        }

        /// <summary>A press on a widget, the pointer moved to _at, and the release there.</summary>
        static void Drag(GameObject _go, Vector3 _at)
        {
            UIEventListener.Get(_go).onPress(_go, true);
            Input.SetMousePosition(_at);
            EngineLoop.Run(2);
            UIEventListener.Get(_go).onPress(_go, false);
        }

        [Fact]
        public void AnItemDroppedOnTheProductionRowStartsProducingIt()
        {
            Harness.EnterHome();
            // the workshop (bid 5) opens on its make tab: the items it makes and its slots
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[5].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinTeachUse != null, "the make tab");
            UWinTeachUse tWin = UMain.mr.uWinTeachUse;
            Assert.Equal(2, tWin.mCanMakeList.Count);
            GameObject tItem = tWin.mCanMakeList[0].mIcon.go;

            // dropped away from the production row: it goes back, nothing is made
            Drag(tItem, new Vector3(50, 50));
            EngineLoop.Run(10);
            Assert.DoesNotContain(Seen("action"), q => q["key"] == "c18");

            Drag(tItem, new Vector3(500f * Screen.width / 1136, 350f * Screen.height / 640));
            Harness.RunUntil(() => Dt.inst.dBdata.ps.Count == 1, "the production reply");
            Dictionary<string, string> tMake = Seen("action").Last();
            Assert.Equal(new[] { "c18", "5", "1", "0" }, new[] { tMake["key"], tMake["a"], tMake["c"], tMake["e"] });
            Assert.Equal(1, tWin.curMake);
            Assert.Contains("生产中", Labels(UMain.mr.uWinBuildFunction));
            Assert.NotNull(tWin.tUpSpeedBtn);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }
    }
}
