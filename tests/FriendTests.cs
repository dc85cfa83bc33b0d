/*
 * Tests the friends window and a friend's home by tapping what a player taps. Helpers find buttons
 * by label text, tabs and crosses by sprite name, and the newest request with a given key among
 * those Harness.Server saw. Each test opens the window from the menu after EnterHome and moves
 * mCurShowType between the list, invites, recommended and sent views. It then checks both
 * Dt.inst's lists and the fid, a, b or c query value of the request each action sent. Visiting a
 * friend changes scene, so those waits also need SceneMgr.inst.isFinished before the home is read.
 */
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The friends window and a friend's home against the server stand-in.</summary>
    public class FriendTests
    {

        /// <summary>The button of a card (its label's parent), found by the label text.</summary>
        static GameObject Button(RgContainer _win, string _label, int _index = 0)
        {
            // The clickable object is the label's parent. ElementAt throws when fewer than _index
            // + 1 labels have the text, so a missing button fails at once.
            return _win.go.GetComponentsInChildren<UILabel>(true).Where(l => l.text == _label).ElementAt(_index).transform.parent.gameObject;
        }

        /// <summary>The left (0) or right (1) tab at the top.</summary>
        static GameObject Tab(UWinFriend _win, int _index)
        {
            // Both tabs use the shop03 sprite, so they are told apart only by their order in the
            // hierarchy.
            return _win.go.GetComponentsInChildren<UISprite>(true).Where(s => s.spriteName == "shop03").ElementAt(_index).gameObject;
        }

        static Dictionary<string, string> LastAction(string _key)
        {
            // Returns the query of the newest request with that key. Last throws if none was sent.
            return Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == _key).query;
        }

        /// <summary>The delete / refuse cross at the top of a card.</summary>
        static GameObject Cross(UWinFriend _win)
        {
            // First returns the first item_close sprite in the hierarchy, so on a view where only
            // one card has a cross, that card's cross is tapped.
            return _win.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "item_close").gameObject;
        }

        /// <summary>The 确定 button of the confirm box (UWinTool.ConfirmWin) over the window.</summary>
        static void Confirm(RgContainer _win)
        {
            // The 确定 label is searched for under _win only, so the confirm box must sit inside
            // that window.
            Harness.Click(Button(_win, "确定"));
        }

        /// <summary>The add button left of the list: the recommended players.</summary>
        static void OpenRecommended(UWinFriend _win)
        {
            // The add button is a UITexture with a texture set and friend_add in its name; names
            // containing bot are skipped.
            Harness.Click(_win.go.GetComponentsInChildren<UITexture>(true).First(t => t.mainTexture != null && t.name.Contains("friend_add") && !t.name.Contains("bot")).gameObject);
            Harness.RunUntil(() => _win.mCurShowType == UWinFriend.ShowType.TuiJian, "the recommended tab");
        }

        /// <summary>The menu's friend button on the main screen, as a player taps it.</summary>
        static UWinFriend OpenFriends()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuFriend.go);
            // Waiting for mFriends as well as the window means the list has been filled before its
            // cards are read.
            Harness.RunUntil(() => UMain.mr.uWinFriend != null && UMain.mr.uWinFriend.mFriends != null, "the friends window");
            return UMain.mr.uWinFriend;
        }

        [Fact]
        public void FriendListInvitesAndRequestsGoThroughTheirTabs()
        {
            UWinFriend tWin = OpenFriends();
            Assert.Equal(UWinFriend.ShowType.LieBiao, tWin.mCurShowType);
            Assert.Equal(new[] { "20001", "20002" }, tWin.mFriends.Select(f => f.friendid));
            Assert.Contains("莉莉", Labels(tWin));

            // 好友请求: the invite, accepted
            Harness.Click(Tab(tWin, 1));
            // From the list view, the right tab shows the invites (QingQiu).
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.QingQiu, "the invites tab");
            Assert.Equal("20003", tWin.mFriends.Single().friendid);
            Harness.Click(Button(tWin, "接受"));
            // An accepted card is hidden by deactivating tCont rather than removed, so index 0
            // still points at it.
            Harness.RunUntil(() => !tWin.mFriends[0].tCont.active, "the accepted card leaving");
            Assert.Equal("20003", LastAction("i2")["fid"]);
            Assert.Empty(Dt.inst.dFriendInvite.ts);

            // back to the list, then the add button: the recommended players, one sent a request
            Harness.Click(Tab(tWin, 0));
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.LieBiao, "the list tab");
            // This is the same add-button lookup OpenRecommended uses.
            Harness.Click(tWin.go.GetComponentsInChildren<UITexture>(true).First(t => t.mainTexture != null && t.name.Contains("friend_add") && !t.name.Contains("bot")).gameObject);
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.TuiJian, "the recommended tab");
            Assert.Equal(new[] { "20004", "20005" }, tWin.mFriends.Select(f => f.friendid));
            Harness.Click(Button(tWin, "发送申请"));
            Harness.RunUntil(() => !tWin.mFriends[0].tCont.active, "the card leaving");
            // i1 is the sent request, and fid names the player it went to.
            Assert.Equal("20004", LastAction("i1")["fid"]);
            // From the recommended view, the same right tab leads to the sent list (YiFa), not to
            // the invites.
            Harness.Click(Tab(tWin, 1));
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.YiFa, "the sent tab");
            Assert.Equal("20004", tWin.mFriends.Single().friendid);
        }
    
        [Fact]
        public void VisitingAFriendOpensHerHomeAndTheBackButtonReturnsHome()
        {
            UWinFriend tWin = OpenFriends();
            // 米娅 was visited today (flag 0): her grey button refuses and sends nothing
            Harness.Click(Button(tWin, "访问", 1));
            Assert.Contains("每天只能送礼一次", Labels(tWin));
            Harness.Click(Button(tWin, "访问", 0));
            // Entering her home changes the scene, so isFinished is also waited for.
            Harness.RunUntil(() => UMain.mr.uWinFriendHome != null && SceneMgr.inst.isFinished, "the friend's home");
            // Single checks that exactly one fhome request was made, and that it carried fid
            // 20001.
            Assert.Equal("20001", Harness.Server.SeenRequests().Single(r => r.query.GetValueOrDefault("type") == "fhome").query["fid"]);
            Assert.Equal("莉莉", Dt.inst.dFhome.fname);
            // IsAskFriend is true while a friend's home is shown, and it is cleared on return.
            Assert.True(UMain.mr.uHomeInfo.IsAskFriend);

            // back home
            Harness.Click(UMain.mr.uWinFriendHome.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "fight_31").gameObject);
            Harness.RunUntil(() => !UMain.mr.uHomeInfo.IsAskFriend && SceneMgr.inst.isFinished, "the player's own home");
            // On return, the player's own nickname is back in dCub.nn.
            Assert.Equal("测试玩家", Dt.inst.dCub.nn);
            Assert.Null(UMain.mr.uWinFriendHome);
        }

        [Fact]
        public void PickingAGirlWithAnEmptyTeamPutsHerInTheFirstSlot()
        {
            UWinFriend tWin = OpenFriends();
            Harness.Click(Button(tWin, "访问", 0));
            Harness.RunUntil(() => UMain.mr.uWinFriendHome != null && SceneMgr.inst.isFinished, "the friend's home");
            UWinFriendHome tHome = UMain.mr.uWinFriendHome;
            // the choose reply's team string is empty: no girl is selected yet
            Assert.Empty(tHome.mSelectGirlList);
            // The fri_02 tap comes before a girl is picked from mCurGirlList.
            Harness.Click(Sprite(tHome, "fri_02"));
            Harness.Click(tHome.mCurGirlList[0].itemBg.go);
            Assert.Equal(100001, tHome.mSelectGirlList.Single().itemGirlID);
            // The picked girl sits at X 50, the first slot's position.
            Assert.Equal(50, tHome.mSelectGirlList[0].itemBg.X);
        }

        [Fact]
        public void RemovingRefusingAndCancellingTakeTheCardOffItsTab()
        {
            UWinFriend tWin = OpenFriends();
            // 删除好友: only 米娅's card has a cross (never the first), behind a confirm box
            Harness.Click(Cross(tWin));
            Assert.Contains("是否确认删除好友？", Labels(tWin));
            Confirm(tWin);
            // mFriends[1] is 米娅's card, and it is hidden after the i4 reply.
            Harness.RunUntil(() => !tWin.mFriends[1].tCont.active, "the removed card leaving");
            Assert.Equal("20002", LastAction("i4")["fid"]);
            Assert.Equal(new[] { "20001" }, Dt.inst.dFriendList.ts.Select(f => f.id));

            // 拒绝 the invite
            Harness.Click(Tab(tWin, 1));
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.QingQiu, "the invites tab");
            Harness.Click(Cross(tWin));
            Confirm(tWin);
            Harness.RunUntil(() => !tWin.mFriends[0].tCont.active, "the refused card leaving");
            // The refuse request i3 carries the inviter's ID in b, not in fid.
            Assert.Equal("20003", LastAction("i3")["b"]);
            Assert.Empty(Dt.inst.dFriendInvite.ts);

            // 解除申请: a request sent from the recommended tab, cancelled on the sent tab
            Harness.Click(Tab(tWin, 0));
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.LieBiao, "the list tab");
            OpenRecommended(tWin);
            Harness.Click(Button(tWin, "发送申请"));
            // The wait is for dFriendAdd to hold the request before the sent tab is read.
            Harness.RunUntil(() => Dt.inst.dFriendAdd.ts.Count == 1, "the sent request");
            Harness.Click(Tab(tWin, 1));
            Harness.RunUntil(() => tWin.mCurShowType == UWinFriend.ShowType.YiFa, "the sent tab");
            Harness.Click(Button(tWin, "解除申请"));
            Harness.RunUntil(() => !tWin.mFriends[0].tCont.active, "the cancelled card leaving");
            Assert.Equal("20004", LastAction("i5")["fid"]);
            Assert.Empty(Dt.inst.dFriendAdd.ts);
        }

        [Fact]
        public void SearchingANameAsksToSendTheFoundPlayerARequest()
        {
            UWinFriend tWin = OpenFriends();
            OpenRecommended(tWin);
            // The search text is set straight into the UIInput value, and sign_find is the search
            // button.
            tWin.go.GetComponentInChildren<UIInput>(true).value = "小雪";
            Harness.Click(tWin.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "sign_find").gameObject);
            Harness.RunUntil(() => Labels(tWin).Contains("确定"), "the found player's confirm box");
            // i7 is the search and carries the name in b. Confirming its box then sends i1 for the
            // found player, 20006.
            Assert.Equal("小雪", LastAction("i7")["b"]);
            Confirm(tWin);
            Harness.RunUntil(() => Harness.Server.SeenRequests().Any(r => r.query.GetValueOrDefault("key") == "i1"), "the request to the found player");
            Assert.Equal("20006", LastAction("i1")["fid"]);
        }

        [Fact]
        public void AFriendsGiftBoxOpensForFreeAndShowsItsItem()
        {
            UWinFriend tWin = OpenFriends();
            Harness.Click(Button(tWin, "访问", 0));
            Harness.RunUntil(() => UMain.mr.uWinFriendHome != null && UMain.mr.uWinFriendHome.tBox != null, "the friend's gift box (bf 1)");
            Harness.Click(UMain.mr.uWinFriendHome.tBox.go);
            Harness.RunUntil(() => UMain.mr.uWinFriendBox != null, "the gift box window");
            UWinFriendBox tBox = UMain.mr.uWinFriendBox;
            // Tapping the 免费 button opens the box without a cost.
            Harness.Click(Button(tBox, "免费"));
            Harness.RunUntil(() => Labels(tBox).Contains("确认"), "the opened box");
            Assert.Equal("20001", LastAction("i14")["fid"]);
            Assert.Equal("1001", Dt.inst.friBoxrs);
            // The expected item text comes from MultiLanguage key 90189 rather than a literal
            // string.
            Assert.Contains(MultiLanguage.inst.Format("90189"), Labels(tBox));
            Harness.Click(Button(tBox, "确认"));
            // Confirming closes the box window and clears tBox from the friend's home.
            Harness.RunUntil(() => UMain.mr.uWinFriendBox == null && UMain.mr.uWinFriendHome.tBox == null, "the box closing");
        }

        [Fact]
        public void TappingAnEventBuildingOpensItsBoxAndPickingOneOpensIt()
        {
            UWinFriend tWin = OpenFriends();
            // Errors already counted are saved, so only errors raised from the visit onwards fail
            // the test.
            int tErrors = EngineLoop.ErrorCount;
            Harness.Click(Button(tWin, "访问", 0));
            Harness.RunUntil(() => UMain.mr.uWinFriendHome != null && SceneMgr.inst.isFinished, "the friend's home");
            // the event marker AddNextEvent put on one of her buildings; the i8 reply is a box event (e 2)
            Build tBuild = UMain.mr.newBoard.mDicHadBuild.Values.First(b => b.mCollect != null);
            Harness.Click(tBuild.mCollect.go);
            Harness.RunUntil(() => UMain.mr.uWinFriendHome.mBoxEvent != null, "the box event");
            Assert.Equal(tBuild.mBid.ToString(), LastAction("i8")["a"]);
            Assert.Equal(3, Dt.inst.dRewards.bs.Count);
            List<UISprite> tBoxes = UMain.mr.go.GetComponentsInChildren<UISprite>(true).Where(s => s.spriteName == "maze_01").ToList();
            // The three rewards in dRewards.bs match the three maze_01 boxes on screen.
            Assert.Equal(3, tBoxes.Count);
            // the second box slides to the middle, then i11 names the building and the box; rs 1 opens it
            Harness.Click(tBoxes[1].gameObject);
            Harness.RunUntil(() => UMain.mr.go.GetComponentsInChildren<UISprite>(true).Any(s => s.spriteName == "choose_card05"), "the opened box");
            Dictionary<string, string> tPick = LastAction("i11");
            // tBoxes[1], the second box, is sent as c 2 together with the friend and building IDs.
            Assert.Equal(new[] { "20001", tBuild.mBid.ToString(), "2" }, new[] { tPick["fid"], tPick["a"], tPick["c"] });
            // the event is done: one less left to do and the building's marker is gone
            Assert.Equal(UMain.mr.uWinFriendHome.mMaxEventId - 1, UMain.mr.uWinFriendHome.mHadEventId);
            Assert.Null(tBuild.mCollect);
            // the picked box shows its reward, an item (t 2) from the item table
            Assert.Contains(MultiLanguage.inst.Format("90198"), UMain.mr.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text));
            // The error count must be unchanged from before the visit.
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }
    }
}
