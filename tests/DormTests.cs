/*
 * Drives the dormitory windows with the taps a player makes. Helpers open the dorm from the menu,
 * then a girl's room, then a room-menu or quick-menu button. Each test clicks, waits with
 * Harness.RunUntil, and then checks three things: label text, the game data in Dt.inst, and the
 * requests Harness.Server recorded, matched on their key or type query value. Every helper starts
 * from Harness.EnterHome, so each test builds its own state. Values such as 1200/4000 are compared
 * as exact strings.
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
    /// <summary>The dormitory and leisure windows against the server stand-in.</summary>
    public class DormTests
    {

        /// <summary>The menu's dorm button, as a player taps it, and the window the reply opens.</summary>
        static UWinDormitory OpenDorm()
        {
            // EnterHome must come first so that UMain.mr.menu exists. The window is then polled
            // for rather than read at once.
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuDormitory.go);
            Harness.RunUntil(() => UMain.mr.uWinDormitory != null, "the dorm window");
            return UMain.mr.uWinDormitory;
        }

        /// <summary>Into the dorm, the first girl's room, and the room menu's button _idx (0 interaction, 1 clothes, 2 staff).</summary>
        static UWinDormitory OpenRoom(int _idx)
        {
            UWinDormitory tWin = OpenDorm();
            Harness.Click(Sprite(tWin, "dorm_01"));
            // The girl entries carry no distinct label, so they are found by the name of the
            // method their click handler wraps, OnClickNpc. Once one exists, the list has been
            // built.
            Harness.RunUntil(() => tWin.go.GetComponentsInChildren<UIEventListener>(true).Any(l => l.onClick != null && l.onClick.Method.Name == "OnClickNpc"), "the girl list");
            // Parameter 0 picks the first girl. The cast unboxes the listener's parameter as int.
            Harness.Click(tWin.go.GetComponentsInChildren<UIEventListener>(true).First(l => l.onClick != null && l.onClick.Method.Name == "OnClickNpc" && (int)l.parameter == 0).gameObject);
            // Waiting for the 互动 label makes sure the room menu's buttons exist before one is
            // picked by its parameter _idx.
            Harness.RunUntil(() => tWin.mRoomBtnCont != null && Labels(tWin).Contains("互动"), "the room menu");
            Harness.Click(tWin.mRoomBtnCont.go.GetComponentsInChildren<UIEventListener>(true).First(l => (int)l.parameter == _idx).gameObject);
            return tWin;
        }

        /// <summary>The girl's interaction (pats and gifts).</summary>
        static UWinDormitory OpenInteraction()
        {
            UWinDormitory tWin = OpenRoom(0);
            Harness.RunUntil(() => tWin.mDormInteration != null, "the interaction");
            return tWin;
        }

        /// <summary>The dorm's quick-menu button _idx (0 the girls, 1 the girls' shops, 3 close).</summary>
        static void TapTypeBtn(UWinDormitory _win, int _idx)
        {
            // Only listeners with a handler are searched, so a listener with no onClick is never
            // picked even if its parameter matches.
            Harness.Click(_win.mTypeBtnCont.go.GetComponentsInChildren<UIEventListener>(true).First(l => l.onClick != null && (int)l.parameter == _idx).gameObject);
        }

        /// <summary>Taps 确定 on the confirm box that is showing.</summary>
        static List<string> Keys(string _key)
        {
            // Despite the summary above, this taps nothing. It returns, in send order, the c value
            // of every recorded request whose key equals _key, so the list's count is how many
            // such requests went out.
            return Harness.Server.SeenRequests().Where(r => r.query.GetValueOrDefault("key") == _key).Select(r => r.query.GetValueOrDefault("c")).ToList();
        }

        [Fact]
        public void AGiftFromTheInteractionRaisesTheGirlsHeart()
        {
            UWinDormitory tWin = OpenInteraction();
            Assert.Equal(new[] { "莉莉", "米娅" }, tWin.magicGirlList.Select(g => g.magicGirlName));
            Assert.Equal("1200/4000", tWin.mHeartValue.Text);
            // The dormgift request names the girl in query a, here 100001.
            Assert.Equal("100001", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("type") == "dormgift").query["a"]);
            DormInteration.GiftItem tGift = tWin.mDormInteration.mGiftItemList[0];
            Assert.Equal("2", tGift.itemNum.Text);
            Harness.Click(tGift.itemIcon.go);
            // One gift of the first item moves the first entry's q from 1200/4000 to 1400/4000, a
            // rise of 200, and its count from 2 to 1. The wait is on the data, and the label is
            // checked afterwards to follow it.
            Harness.RunUntil(() => Dt.inst.dDorm.ts[0].q == "1400/4000", "the gift's heart");
            // f1 is the gift request, and its c carries 1001 for this item.
            Assert.Equal("1001", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == "f1").query["c"]);
            Assert.Equal("1400/4000", tWin.mHeartValue.Text);
            Assert.Equal("1", tGift.itemNum.Text);
            // mCanSend is true again after the reply, so another gift would be accepted.
            Assert.True(tWin.mDormInteration.mCanSend);
        }

        [Fact]
        public void AGiftTheGirlHasNoneOfIsNotSentAndPromptsTheShortage()
        {
            UWinDormitory tWin = OpenInteraction();
            DormInteration.GiftItem tNone = tWin.mDormInteration.mGiftItemList[1];
            Assert.Equal("0", tNone.itemNum.Text);
            // tFrom counts the requests already seen, so only the requests made after the tap are
            // searched for an f1.
            int tFrom = Harness.Server.SeenRequests().Count;
            Harness.Click(tNone.itemIcon.go);
            Harness.RunUntil(() => UMain.mr.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == "礼物不足"), "the prompt");
            Assert.DoesNotContain(Harness.Server.SeenRequests().Skip(tFrom), r => r.query.GetValueOrDefault("key") == "f1");
            Assert.True(tWin.mDormInteration.mCanSend);
            // The heart value stays at 1200/4000 because no gift request was sent.
            Assert.Equal("1200/4000", Dt.inst.dDorm.ts[0].q);
        }

        [Fact]
        public void TheClothesWindowSendsTheGirlIntoBattleOnceAndRefusesTheSameOutfitAgain()
        {
            UWinDormitory tWin = OpenRoom(1);
            Harness.RunUntil(() => tWin.mClothesWin != null, "the clothes window");
            Assert.Equal("100001", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("type") == "dormclothes").query["a"]);
            Assert.Contains("该服装已达最大等级", Labels(tWin));
            // the outfit is at its highest tier: advancing (f6) asks nothing and sends nothing
            Harness.Click(tWin.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "进阶").transform.parent.gameObject);
            Assert.DoesNotContain("少女进阶", Labels(tWin));
            // Of the 出战 labels, only the one whose parent's sprite is redBtn_bg is taken. Its
            // parent is the button that is tapped.
            GameObject tBattle = tWin.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "出战" && l.transform.parent.GetComponent<UISprite>()?.spriteName == "redBtn_bg").transform.parent.gameObject;
            Harness.Click(tBattle);
            // The confirm box must be answered before the f2 request goes out.
            Harness.Confirm();
            // The wait ends when currentBattleID holds 100101, the value f2 also carries in c.
            Harness.RunUntil(() => tWin.currentBattleID == 100101, "the battle outfit");
            Assert.Equal(new[] { "100101" }, Keys("f2"));
            Assert.Contains("已参战", Labels(tWin));
            // The same button is tapped again for the outfit already in battle. The 当前服装 prompt
            // shows, and no second f2 is sent.
            Harness.Click(tBattle);
            Harness.Confirm();
            Harness.RunUntil(() => UMain.mr.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == "当前服装"), "the prompt");
            Assert.Single(Keys("f2"));
            // The earlier 进阶 tap at the highest tier must not have sent an f6.
            Assert.Empty(Keys("f6"));
        }

        [Fact]
        public void TheGirlsShopOpensAShopForGoldAndRefusesOneBeyondTheGold()
        {
            UWinDormitory tWin = OpenDorm();
            TapTypeBtn(tWin, 1);
            // Two 开店 labels mean both shops are listed and neither is open yet.
            Harness.RunUntil(() => UMain.mr.uWinDormShop != null && Labels(UMain.mr.uWinDormShop).Count(t => t == "开店") == 2, "the girls' shops");
            UWinDormShop tShop = UMain.mr.uWinDormShop;
            // The buttons are captured once, so tBtns[1] still reaches the second shop after the
            // first shop's label turns into 已开店.
            List<GameObject> tBtns = tShop.go.GetComponentsInChildren<UILabel>(true).Where(l => l.text == "开店").Select(l => l.transform.parent.gameObject).ToList();
            Harness.Click(tBtns[0]);
            Harness.Confirm();
            Harness.RunUntil(() => Labels(tShop).Contains("已开店"), "the opened shop");
            Assert.Equal("100001", Harness.Server.SeenRequests().Single(r => r.query.GetValueOrDefault("key") == "f5").query["a"]);
            // After the first shop, the gold in dCub.s is 4700, and the window shows the same
            // number.
            Assert.Equal(4700, Dt.inst.dCub.s);
            Assert.Contains("4700", Labels(tShop));
            Harness.Click(tBtns[1]);
            Harness.Confirm();
            Harness.RunUntil(() => Labels(tShop).Contains("金钱不足"), "the prompt");
            // There is still exactly one f5: the second shop costs more than the 4700 left, so
            // only the 金钱不足 prompt appears.
            Assert.Single(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("key") == "f5");
        }

        [Fact]
        public void AShopClosedUnderItsPromptLeavesTheNextPromptToShow()
        {
            UWinDormitory tWin = OpenDorm();
            // The loop runs twice. The second pass shows that closing the shop while its prompt is
            // still rising does not stop the shop and prompt from working again.
            for (int i = 0; i < 2; i++)
            {
                TapTypeBtn(tWin, 1);
                Harness.RunUntil(() => UMain.mr.uWinDormShop != null && Labels(UMain.mr.uWinDormShop).Count(t => t == "开店") == 2, "the girls' shops");
                UWinDormShop tShop = UMain.mr.uWinDormShop;
                // The last 开店 button is the shop the gold cannot pay for, so confirming leads to
                // the 金钱不足 prompt.
                Harness.Click(tShop.go.GetComponentsInChildren<UILabel>(true).Where(l => l.text == "开店").Select(l => l.transform.parent.gameObject).Last());
                Harness.Confirm();
                Assert.Contains("金钱不足", Labels(tShop));
                // closed before the prompt's first rise ends
                Harness.Click(Sprite(tShop, "shop05"));
                Harness.RunUntil(() => UMain.mr.uWinDormShop == null, "the closed shop");
            }
        }

        [Fact]
        public void TheStaffWindowShowsEachTiersCostAndNoneForTheHighest()
        {
            UWinDormitory tWin = OpenRoom(2);
            Harness.RunUntil(() => UMain.mr.uWinDormStaff != null, "the staff window");
            UWinDormStaff tStaff = UMain.mr.uWinDormStaff;
            List<UIEventListener> tTiers = tStaff.go.GetComponentsInChildren<UIEventListener>(true).Where(l => l.onClick != null && l.onClick.Method.Name == "ClickStaffBtn").ToList();
            // There are seven tier buttons, found by the ClickStaffBtn handler; parameter 6 is the
            // highest tier.
            Assert.Equal(7, tTiers.Count);
            Assert.Contains("10", Labels(tStaff));
            Harness.Click(tTiers.First(l => (int)l.parameter == 1).gameObject);
            Assert.Contains("战斗力：15", Labels(tStaff));
            Assert.Contains("进阶需要：", Labels(tStaff));
            Harness.Click(tTiers.First(l => (int)l.parameter == 6).gameObject);
            // Selecting tier 6 must replace tier 1's popup. The wait for 进阶需要： to disappear comes
            // before the highest tier's text is checked.
            Harness.RunUntil(() => !Labels(tStaff).Contains("进阶需要："), "the old popup gone");
            Assert.Contains("战斗力：40", Labels(tStaff));
            Assert.Contains("此为最高阶数！", Labels(tStaff));
        }

        /// <summary>Presses on the girl's portrait high on the screen and strokes it until the pat's bar fills.</summary>
        static void Pat(UWinDormitory _win)
        {
            GameObject tActor = _win.tNpcActor.go;
            // The pointer is put 200 pixels above the screen centre and then moved 20 pixels right
            // while pressed. This makes the press a stroke across the portrait rather than a still
            // tap.
            Input.SetMousePosition(new Vector3(Screen.width / 2, Screen.height / 2 + 200, 0));
            // onPress is invoked directly with true, as the listener would on touch down.
            UIEventListener.Get(tActor).onPress(tActor, true);
            Input.SetMousePosition(new Vector3(Screen.width / 2 + 20, Screen.height / 2 + 200, 0));
            // The press ends on its own when mIsPress turns false, which is when the bar is full.
            Harness.RunUntil(() => !_win.mDormInteration.mIsPress, "the pat's bar", 120);
            // The release is sent only after the bar has filled.
            UIEventListener.Get(tActor).onPress(tActor, false);
        }

        [Fact]
        public void APatRaisesTheHeartAndNoneIsSentWithNoPatsLeft()
        {
            UWinDormitory tWin = OpenInteraction();
            // mTouchTime shows the pats left. It starts at 3 here and reads 0 after this one pat.
            Assert.Equal("3", tWin.mDormInteration.mTouchTime.Text);
            Pat(tWin);
            Harness.RunUntil(() => Dt.inst.dDorm.ts[0].q == "1300/4000", "the pat's heart");
            Assert.Equal("100001", Harness.Server.SeenRequests().Single(r => r.query.GetValueOrDefault("key") == "f8").query["a"]);
            Assert.Equal("1300/4000", tWin.mHeartValue.Text);
            Assert.Equal("0", tWin.mDormInteration.mTouchTime.Text);
            // With no pats left, a new press is refused and mIsPress stays false.
            UIEventListener.Get(tWin.tNpcActor.go).onPress(tWin.tNpcActor.go, true);
            Assert.False(tWin.mDormInteration.mIsPress);
            // A condition that is always true lets exactly one more frame run before f8 is counted
            // again.
            Harness.RunUntil(() => true, "a frame");
            Assert.Single(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("key") == "f8");
        }

        [Fact]
        public void LeavingTheInteractionAndComingBackLeavesOnePressOnTheGirl()
        {
            UWinDormitory tWin = OpenInteraction();
            // Tapping dorm_24 leaves the interaction and returns to the room menu.
            Harness.Click(Sprite(tWin.mDormInteration.mCont, "dorm_24"));
            Harness.RunUntil(() => tWin.mDormInteration == null && tWin.mRoomBtnCont != null, "the room menu");
            Harness.Click(tWin.mRoomBtnCont.go.GetComponentsInChildren<UIEventListener>(true).First(l => (int)l.parameter == 0).gameObject);
            Harness.RunUntil(() => tWin.mDormInteration != null, "the interaction again");
            Pat(tWin);
            Harness.RunUntil(() => Dt.inst.dDorm.ts[0].q == "1300/4000", "the pat's heart");
            // Reopening the interaction must not stack a second onPress handler on the same actor,
            // so its invocation list holds one entry.
            Assert.Single(UIEventListener.Get(tWin.tNpcActor.go).onPress.GetInvocationList());
        }
            [Fact]
        public void TheDormBuildingsWorkTabShowsItsRentAndItsSlotsFromTheBrescReply()
        {
            // Harness.As enters home as player 100010 instead of the default player.
            Harness.As("100010", Harness.EnterHome);
            // Building key 7 is the building whose bresc request names 7 in query a.
            Harness.Click(UMain.mr.newBoard.mDicHadBuild[7].mBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinDormUse != null, "the work tab");
            Assert.Equal("7", Harness.Server.SeenRequests().Single(r => r.query.GetValueOrDefault("type") == "bresc").query["a"]);
            Assert.Contains(Harness.Server.SeenRequests(), r => r.query.GetValueOrDefault("type") == "card");
            UWinDormUse tUse = UMain.mr.uWinDormUse;
            List<string> tLabels = UMain.mr.uWinBuildFunction.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToList();
            Assert.Contains("建筑等级：2", tLabels);
            Assert.Contains("租住费用：20", tLabels);
            Assert.Contains("人数：3", tLabels);
            // An income of 60 equals the rent of 20 times the 3 residents shown.
            Assert.Contains("收入：60", tLabels);
            // The slot kinds in mPoses are checked in order: 0, 1, 2, 2.
            Assert.Equal(new[] { 0, 1, 2, 2 }, tUse.mPoses.Select(p => p.mType));
            Assert.Equal("当前提升5%的收益", UMain.mr.uWinBuildFunction.mTalkMsg.Text);
        }
    }
}
