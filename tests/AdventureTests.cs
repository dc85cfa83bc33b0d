/*
 * Drives the adventure, battle-maze and card-album windows through the test harness, which clicks
 * UI objects, runs engine frames until a condition holds and records every request the test server
 * receives. Each Open helper enters the home screen and then takes snapshots. sErrors holds the
 * engine's error count, so a test can assert that no new errors appeared. sSeen holds the number
 * of the last recorded request, so Sent only matches actions sent afterwards. The flows build on
 * each other: OpenMakeTeam feeds EnterMaze, EnterMaze feeds Fight, and Fight ends in FightThrough.
 * Recruit calls Settle before each tap because the album drops taps while its panels slide.
 */
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Adventure and battle against the server stand-in.</summary>
    public class AdventureTests
    {
        /// <summary>
        /// Searches inactive children too. First throws when no sprite has the name, so a missing
        /// sprite fails the test at this point rather than later on a null.
        /// </summary>
        static GameObject Sprite(RgContainer _win, string _spriteName)
        {
            return _win.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == _spriteName).gameObject;
        }

        /// <summary>
        /// The error count taken by the Open helpers just after EnterHome, so errors raised while
        /// signing in are not counted. It is static, so each Open call overwrites it.
        /// </summary>
        static int sErrors;
        /// <summary>
        /// The n of the last recorded request, taken by OpenMakeTeam and OpenChooseCard only;
        /// OpenAdventureMap leaves it as it was.
        /// </summary>
        static int sSeen;

        /// <summary>Whether the stand-in got an action with this key (and d) since the window was opened.</summary>
        static bool Sent(string _key, string _d = null)
        {
            // Request numbers rise, so r.n > sSeen keeps only requests after the snapshot. A
            // missing query key reads as null, which never equals a non-null _key. A null _d skips
            // the d check, so Sent("k2") matches any k2.
            return Harness.Server.SeenRequests().Any(r => r.n > sSeen && r.query.GetValueOrDefault("key") == _key && (_d == null || r.query.GetValueOrDefault("d") == _d));
        }

        /// <summary>Waits for the button whose label reads _text and taps it.</summary>
        static void Tap(string _text)
        {
            // Waits for a label with exactly this text, inactive ones included, then clicks the
            // label's parent, the button that holds it. When several labels match, the first in
            // hierarchy order is used.
            Harness.RunUntil(() => UMain.mr.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == _text), _text);
            Harness.Click(UMain.mr.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == _text).transform.parent.gameObject);
        }

        /// <summary>The main building's menu, its adventure entry (10010), then the field's first map.</summary>
        static UWinAdventurer OpenAdventureMap()
        {
            Harness.EnterHome();
            // Taken after EnterHome, so only errors from opening the adventure onwards count
            // against the tests.
            sErrors = EngineLoop.ErrorCount;
            Harness.MainBuildingFunction("10010");
            Harness.RunUntil(() => UMain.mr.uWinAdven != null, "the adventure window");
            UWinAdventurer tWin = UMain.mr.uWinAdven;
            // The first map's container is the click target; the wait then holds until the map
            // view has been built.
            Harness.Click(tWin.mMaps[0].mCont.go);
            Harness.RunUntil(() => tWin.mMapCont != null, "the map");
            return tWin;
        }

        [Fact]
        public void HiringAFriendAndStartingSendsC23AndShowsTheRun()
        {
            UWinAdventurer tWin = OpenAdventureMap();
            Assert.Contains("幽暗森林", Labels(tWin));
            // StartRun returns once the map's f reads 3, so the run is under way before anything
            // is asserted.
            StartRun(tWin);
            // This searches the whole request history rather than only requests after a snapshot,
            // so any c23 carrying fid 200001 passes.
            Assert.Contains(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("key") == "c23" && r.query.GetValueOrDefault("fid") == "200001");
            Assert.Contains("出击中", Labels(tWin));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TheRunsCountdownEndingAsksAdvmapAgainAndShowsTheWin()
        {
            UWinAdventurer tWin = OpenAdventureMap();
            StartRun(tWin);
            // Taken after StartRun, so the advmap check below only matches a request sent when the
            // run ends, not one sent while the map opened.
            int tSeen = Harness.Server.SeenRequests().Last().n;
            // the stand-in's run lasts 3 seconds; at its end the point asks advmap (action code 1)
            Harness.RunUntil(() => tWin.mResultCont != null, "the run's result", 300);
            Assert.Contains(Harness.Server.SeenRequests(), r => r.n > tSeen && r.query.GetValueOrDefault("type") == "advmap");
            // StartRun waited for f to reach 3; once the result shows, it must read 1 again.
            Assert.Equal(1, tWin.mCurMap.f);
            Assert.Contains(tWin.mResultCont.go.GetComponentsInChildren<UISprite>(true), s => s.spriteName == "adven_shengli");
            Assert.Contains(MultiLanguage.inst.Format("90189"), Labels(tWin));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        /// <summary>Hires the friend 200001 and taps the start button until the run's countdown runs.</summary>
        static void StartRun(UWinAdventurer tWin)
        {
            // Tapping the head background opens the list of friends to hire; two friends are
            // expected.
            Harness.Click(tWin.tHdBg.go);
            Harness.RunUntil(() => tWin.mFriends.Count == 2, "the friends to hire");
            Harness.Click(tWin.mFriends.First(f => f.fid == "200001").mCont.go);
            // The name label shows the hired friend only once the hire has been accepted.
            Assert.Equal("好友甲", tWin.tName.Text);
            Harness.Click(Sprite(tWin, "redBtn_bg"));
            Harness.RunUntil(() => tWin.mCurMap.f == 3, "the run started");
        }

        [Fact]
        public void AFriendDearerThanThePlayersGoldIsNotHired()
        {
            UWinAdventurer tWin = OpenAdventureMap();
            Harness.Click(tWin.tHdBg.go);
            Harness.RunUntil(() => tWin.mFriends.Count == 2, "the friends to hire");
            // Picks whichever friend costs more (p) than the player's gold (dCub.s). First throws
            // if no friend is dearer, so the seeded data must contain one.
            Harness.Click(tWin.mFriends.First(f => f.p > Dt.inst.dCub.s).mCont.go);
            Assert.Contains("金钱不足", Labels(UMain.mr));
            // The name stays empty and the friends list stays open, so nothing was hired.
            Assert.Equal("", tWin.tName.Text);
            Assert.NotNull(tWin.mFriendsCont);
        }

        /// <summary>The attack door on the board, then the field's first map (choose) and the team made.</summary>
        static UWinBattle OpenMakeTeam()
        {
            Harness.EnterHome();
            sErrors = EngineLoop.ErrorCount;
            // Taken before the attack door is clicked, so Sent in these tests sees every request
            // from opening the maps onwards.
            sSeen = Harness.Server.SeenRequests().Last().n;
            Harness.Click(UMain.mr.newBoard.tAttack.go);
            // ShowMaps fills mMaps only after the window exists, so waiting on both ensures the
            // map list is built before mMaps[0] is read.
            Harness.RunUntil(() => UMain.mr.uWinBattle != null && UMain.mr.uWinBattle.mMaps != null, "the battle maps");
            UWinBattle tWin = UMain.mr.uWinBattle;
            Harness.Click(tWin.mMaps[0].mMapCont.go);
            Harness.RunUntil(() => tWin.mBossEffect != null, "the team");
            return tWin;
        }

        [Fact]
        public void EnteringAFieldWithATeamSendsK4AndStartsTheMaze()
        {
            UWinBattle tWin = EnterMaze();
            // Two girls are listed and one is put up by EnterMaze's single pick.
            Assert.Equal(2, tWin.mGirls.Count);
            Assert.Equal(1, tWin.mNowHadMagicGirlNum);
            Assert.True(Sent("k4", "100001"));
            Assert.NotNull(UMain.mr.uWinMaze);
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        /// <summary>The team made (the first girl put up), then 进入地区 until the maze runs.</summary>
        static UWinBattle EnterMaze()
        {
            UWinBattle tWin = OpenMakeTeam();
            // The ready_plus sprite sits inside the slot button, so its parent is clicked. The
            // girl's background then puts her up and ready_btn enters.
            Harness.Click(Sprite(tWin, "ready_plus").transform.parent.gameObject);
            Harness.Click(tWin.mGirls[0].mBg.go);
            Harness.Click(Sprite(tWin, "ready_btn"));
            Harness.RunUntil(() => MazeMgr.inst.mIsMazeStart, "the maze");
            return tWin;
        }

        [Fact]
        public void PuttingUpTwoBondedGirlsShowsTheBond()
        {
            UWinBattle tWin = OpenMakeTeam();
            // 莉莉 (100001) is bonded to 米娅 (100006): fette "100006,10"
            Harness.Click(Sprite(tWin, "ready_plus").transform.parent.gameObject);
            // Girls are picked by their id (mNetdata.i), not by list position, so the bond pair is
            // chosen whatever the list order is.
            Harness.Click(tWin.mGirls.First(g => g.mNetdata.i == 100001).mBg.go);
            Harness.Click(tWin.mGirls.First(g => g.mNetdata.i == 100006).mBg.go);
            Assert.Equal(2, tWin.mNowHadMagicGirlNum);
            Assert.NotNull(tWin.mFetteCont);
            Assert.Contains("羁绊触发", Labels(tWin.mFetteCont));
            Assert.Contains(Labels(tWin.mFetteCont), l => l.StartsWith("羁绊：双方战斗力均提升"));
            // Exactly one head of each bonded girl must be drawn in the bond panel, not zero and
            // not a duplicate.
            Assert.Single(Harness.Sprites(tWin.mFetteCont, "head_100101"));
            Assert.Single(Harness.Sprites(tWin.mFetteCont, "head_100601"));
            // Guards against a text lookup that failed and left its error text in a label.
            Assert.DoesNotContain(Labels(tWin), l => l.Contains("ID Not Founded"));
            Assert.Contains("地区：森林迷宫", Labels(tWin));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void EnteringWithoutAGirlIsRefused()
        {
            UWinBattle tWin = OpenMakeTeam();
            // ready_btn is tapped with no girl put up, so the prompt must show, no k4 is sent
            // after the snapshot and the maze does not start.
            Harness.Click(Sprite(tWin, "ready_btn"));
            Assert.Contains("需要至少一个魔女", Labels(UMain.mr));
            Assert.False(Sent("k4"));
            Assert.False(MazeMgr.inst.mIsMazeStart);
        }

        [Fact]
        public void ClickingAFarEventWalksTheAStarPathThenSendsK5()
        {
            EnterMaze();
            // Cells are keyed by their grid coordinates as a Vector2. The far event starts
            // unclickable, which is what makes the first click a walk.
            MazeGrid tEvent = MazeMgr.inst.mMazeGridDic[new Vector2(7, 7)];
            Assert.False(tEvent.mCanClick);
            Harness.Click(tEvent.grid.go);
            // All three flags are needed: the cell becomes clickable once the actor is near, but
            // the step or auto-walk may still be running.
            Harness.RunUntil(() => tEvent.mCanClick && MazeMgr.inst.mIsMoveFinished && !MazeMgr.inst.mIsAutoMoving, "the walk to the event");
            // The actor must have left (5,5), so the walk really moved it.
            Assert.NotEqual(new Vector2(5, 5), MazeMgr.inst.mCurActorGrid);
            // A second click on the now reachable cell enters the event, which sends k5 with d set
            // to its coordinates.
            Harness.Click(tEvent.grid.go);
            Harness.RunUntil(() => UMain.mr.uWinBattle.mEventCont != null, "the event");
            Assert.True(Sent("k5", "7,7"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TheMineCellOpensTheMineAndItsDigSendsK11Once()
        {
            EnterMaze();
            MazeGrid tMine = MazeMgr.inst.mMazeGridDic[new Vector2(8, 2)];
            Harness.Click(tMine.grid.go);
            Harness.RunUntil(() => tMine.mCanClick && MazeMgr.inst.mIsMoveFinished && !MazeMgr.inst.mIsAutoMoving, "the walk to the mine");
            Harness.Click(tMine.grid.go);
            Harness.RunUntil(() => UMain.mr.uWinMine != null, "the mine");
            UWinMine tWin = UMain.mr.uWinMine;
            // Entering the mine records the cell in dMain.coord as "x,y".
            Assert.Equal("8,2", Dt.inst.dMain.coord);
            Assert.Contains("工人数量:1人", Labels(tWin));
            Harness.Click(tWin.mDigBtnBg.go);
            // A countdown above zero shows the dig was accepted.
            Harness.RunUntil(() => tWin.mCurCountDownTime > 0, "the dig countdown");
            Assert.Contains(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("key") == "k11" && r.query.GetValueOrDefault("b") == "8,2");
            // while the countdown runs the dig button sends nothing
            int tSeen = Harness.Server.SeenRequests().Last().n;
            Harness.Click(tWin.mDigBtnBg.go);
            // Ten frames give a second k11 the chance to go out before the assertion.
            EngineLoop.Run(10);
            Assert.DoesNotContain(Harness.Server.SeenRequests(), r => r.n > tSeen && r.query.GetValueOrDefault("key") == "k11");
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        /// <summary>In the maze: taps the event at (_x, _y) (walking there first when it is far), enters it,
        /// skips the talk, chooses to fight and starts the fight with the team.</summary>
        static UWinBattle Fight(int _x, int _y)
        {
            UWinBattle tWin = EnterMaze();
            MazeGrid tEvent = MazeMgr.inst.mMazeGridDic[new Vector2(_x, _y)];
            // Cells already clickable, such as those near the actor, are entered directly; the
            // others are walked to first.
            if (!tEvent.mCanClick)
            {
                Harness.Click(tEvent.grid.go);
                Harness.RunUntil(() => tEvent.mCanClick && MazeMgr.inst.mIsMoveFinished && !MazeMgr.inst.mIsAutoMoving, "the walk to the event");
            }
            Harness.Click(tEvent.grid.go);
            // The first click on the cell opens its panel; 进入 then starts the talk before the
            // fight.
            Tap("进入");
            FightThrough();
            return tWin;
        }

        /// <summary>Skips the talk before a fight, chooses to fight and starts it with the team.</summary>
        static void FightThrough()
        {
            Tap("跳过对话");
            // The fight button's text comes from the language table by key, so the test matches
            // whatever that entry holds.
            string tFight = MultiLanguage.inst.Format("90020");
            // At most 20 tap rounds. If the button never shows, the loop stops and the Tap below
            // keeps waiting through RunUntil.
            for (int i = 0; i < 20 && !UMain.mr.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == tFight); i++)
            {
                // a tap on the screen shows the whole line, the next one closes it
                Input.SetMouseButton(0, true);
                EngineLoop.Run(1);
                Input.SetMouseButton(0, false);
                EngineLoop.Run(1);
            }
            Tap(tFight);
            Tap("开始战斗");
            Harness.RunUntil(() => BattleMgr.inst.mIsStartBattle, "the fight");
        }

        [Fact]
        public void ABattleIsFoughtTurnByTurnToItsEndAndTheWinSentAndShown()
        {
            UWinBattle tWin = Fight(7, 7);
            // k1 carries the put-up girl's id as d when the fight starts.
            Assert.True(Sent("k1", "100001"));
            // The result container appears only when the fight has played out to its end, hence
            // the long frame limit.
            Harness.RunUntil(() => tWin.mResultCont != null, "the win", 20000);
            Assert.False(BattleMgr.inst.mIsStartBattle);
            Assert.True(Sent("k2"));
            // The win reply sets the event item keyed "1001i" to a count of 2.
            Assert.Equal(2, tWin.mEventItems["1001i"].mBattleData.mNum);
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void StandingStillInTheMazeMeetsAHiddenFoeAndItsWinIsSentAsK15()
        {
            UWinBattle tWin = EnterMaze();
            // 15 seconds without a step: the timed k5 (a=1) answers with the foe's entrust id
            Harness.RunUntil(() => tWin.mIsAnLei, "the hidden foe", 900);
            // The timed k5 is told apart from a clicked one by a=1.
            Assert.True(Harness.Server.SeenRequests().Any(r => r.n > sSeen && r.query.GetValueOrDefault("key") == "k5" && r.query.GetValueOrDefault("a") == "1"));
            FightThrough();
            // This fight starts with k14 rather than k1, and its win is sent as k15 with no k2.
            Assert.True(Sent("k14", "100001"));
            Harness.RunUntil(() => tWin.mResultCont != null, "the win", 20000);
            Assert.True(Sent("k15"));
            Assert.False(Sent("k2"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ALostBattleEndsInBattleEndAndShowsTheLossNotTheWin()
        {
            // The event at (3,3) is a fight the team loses, so ShowLose builds the result.
            UWinBattle tWin = Fight(3, 3);
            Harness.RunUntil(() => tWin.mResultCont != null, "the loss", 20000);
            Assert.False(BattleMgr.inst.mIsStartBattle);
            Assert.False(Sent("k2"));
            Assert.Contains("学园长,魔女们实力还不够强大,快去提升队伍战斗力吧", Labels(tWin));
            // 返回 runs the lose screen's back handler, which must leave the maze accepting input
            // again.
            Tap("返回");
            Assert.True(MazeMgr.inst.mCanInput);
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void ALostBattlesThirdButtonClosesTheMazeForTheBreadNotTheDorm()
        {
            UWinBattle tWin = Fight(3, 3);
            Harness.RunUntil(() => tWin.mResultCont != null, "the loss", 20000);
            // maze_07 is the third button. Outside a friend's maze it closes the window and calls
            // CloseMaze(4) instead of requesting the home screen.
            Harness.Click(Sprite(tWin, "maze_07"));
            // An empty network dictionary means no request is still pending, so checking the sent
            // requests right after is not racing a reply.
            Harness.RunUntil(() => !MazeMgr.inst.mIsMazeStart && RgNetwork.instance.mNetworkDic.Count == 0, "the maze closed");
            Assert.True(Sent("k9"));
            // Only requests after sSeen are checked for type dorm.
            Assert.False(Harness.Server.SeenRequests().Any(r => r.n > sSeen && r.query.GetValueOrDefault("type") == "dorm"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        /// <summary>The menu's card album (menu_choose): gacha, then the album window.</summary>
        static UWinChooseCard OpenChooseCard()
        {
            Harness.EnterHome();
            sErrors = EngineLoop.ErrorCount;
            sSeen = Harness.Server.SeenRequests().Last().n;
            // sSeen above is taken before the menu's album is tapped, so the album's own requests
            // count for Sent.
            Harness.Click(UMain.mr.menu.tMenuChoose.go);
            Harness.RunUntil(() => UMain.mr.uWinChooseCard != null, "the card album");
            return UMain.mr.uWinChooseCard;
        }

        /// <summary>Picks the album's pool in slot _slot and, once its face has slid in, taps 招募.</summary>
        static void Recruit(UWinChooseCard _win, int _slot)
        {
            Settle(_win);
            // Each pool's listener carries its slot index as parameter. _slot.Equals compares the
            // boxed int, and First throws if no slot has that index.
            Harness.Click(_win.mMaskCont.go.GetComponentsInChildren<UIEventListener>(true).First(l => _slot.Equals(l.parameter)).gameObject);
            Settle(_win);
            Harness.Click(Sprite(_win, "choose_btn"));
        }

        /// <summary>Waits until the album's panels have stopped sliding (it drops taps while they move).</summary>
        static void Settle(UWinChooseCard _win)
        {
            // Both side panels must have their TweenPosition disabled and the 详细信息 label present,
            // or a tap could land mid-slide and be dropped.
            Harness.RunUntil(() => Labels(_win).Contains("详细信息") && !_win.mLeftCont.go.GetComponent<TweenPosition>().enabled && !_win.mRightCont.go.GetComponent<TweenPosition>().enabled, "the album settled");
        }

        [Fact]
        public void ACardDrawnFromTheAlbumSendsC9AndShowsTheCard()
        {
            UWinChooseCard tWin = OpenChooseCard();
            // the first pool: one pull item (i1) and 1000 gold
            Recruit(tWin, 0);
            Tap("确定");
            Harness.RunUntil(() => tWin.mCardCont != null && Labels(tWin).Contains("确定"), "the card drawn");
            // Besides a c9 having been sent, the latest c9 must carry a=1.
            Assert.True(Sent("c9", null) && Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == "c9").query["a"] == "1");
            Assert.Equal(2, Dt.inst.dGacha.i1);
            // The drawn card's id comes from the first entry of dCallresult.ts, and the card view
            // loads the texture named after it.
            Assert.Equal(100601, Dt.inst.dCallresult.ts[0].id);
            Assert.Contains(tWin.mCardCont.go.GetComponentsInChildren<UITexture>(true), t => t.name.EndsWith("cloth_100601"));
            Assert.Equal(sErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void AGemPullDearerThanThePlayersGemsSendsNoC9AndOffersATopUp()
        {
            UWinChooseCard tWin = OpenChooseCard();
            // the third pool: 300 gems, the player has 100
            Recruit(tWin, 2);
            // The top-up offer and the gem item's description show instead of the recruit
            // confirmation, and no c9 goes out.
            Assert.Contains("充值", Labels(UMain.mr));
            Assert.Contains("珍贵的魔法钻石。", Labels(UMain.mr));
            Assert.DoesNotContain("发布招募信息", string.Join("", Labels(UMain.mr)));
            Assert.False(Sent("c9"));
        }
    }
}
