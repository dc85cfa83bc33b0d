using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The dormitory and leisure windows (issue 21) against the server stand-in.</summary>
    public class DormTests
    {
        static List<string> Labels(RgContainer _win)
        {
            return _win.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).ToList();
        }

        static GameObject Sprite(RgContainer _win, string _name)
        {
            return _win.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == _name).gameObject;
        }

        /// <summary>The menu's dorm button, as a player taps it, and the window the reply opens.</summary>
        static UWinDormitory OpenDorm()
        {
            Harness.EnterHome();
            Harness.Click(UMain.mr.menu.tMenuDormitory.go);
            Harness.RunUntil(() => UMain.mr.uWinDormitory != null, "the dorm window");
            return UMain.mr.uWinDormitory;
        }

        /// <summary>Into the dorm, the first girl's room, and its interaction (pats and gifts).</summary>
        static UWinDormitory OpenInteraction()
        {
            UWinDormitory tWin = OpenDorm();
            Harness.Click(Sprite(tWin, "dorm_01"));
            Harness.RunUntil(() => tWin.go.GetComponentsInChildren<UIEventListener>(true).Any(l => l.onClick != null && l.onClick.Method.Name == "OnClickNpc"), "the girl list");
            Harness.Click(tWin.go.GetComponentsInChildren<UIEventListener>(true).First(l => l.onClick != null && l.onClick.Method.Name == "OnClickNpc" && (int)l.parameter == 0).gameObject);
            Harness.RunUntil(() => tWin.mRoomBtnCont != null && Labels(tWin).Contains("互动"), "the room menu");
            Harness.Click(Sprite(tWin.mRoomBtnCont, "dorm_12"));
            Harness.RunUntil(() => tWin.mDormInteration != null, "the interaction");
            return tWin;
        }

        [Fact]
        public void AGiftFromTheInteractionRaisesTheGirlsHeart()
        {
            UWinDormitory tWin = OpenInteraction();
            Assert.Equal(new[] { "莉莉", "米娅" }, tWin.magicGirlList.Select(g => g.magicGirlName));
            Assert.Equal("1200/4000", tWin.mHeartValue.Text);
            Assert.Equal("100001", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("type") == "dormgift").query["a"]);
            DormInteration.GiftItem tGift = tWin.mDormInteration.mGiftItemList[0];
            Assert.Equal("2", tGift.itemNum.Text);
            Harness.Click(tGift.itemIcon.go);
            Harness.RunUntil(() => Dt.inst.dDorm.ts[0].q == "1400/4000", "the gift's heart");
            Assert.Equal("1001", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == "f1").query["c"]);
            Assert.Equal("1400/4000", tWin.mHeartValue.Text);
            Assert.Equal("1", tGift.itemNum.Text);
            Assert.True(tWin.mDormInteration.mCanSend);
        }

        [Fact]
        public void AGiftTheGirlHasNoneOfIsNotSentAndPromptsTheShortage()
        {
            UWinDormitory tWin = OpenInteraction();
            DormInteration.GiftItem tNone = tWin.mDormInteration.mGiftItemList[1];
            Assert.Equal("0", tNone.itemNum.Text);
            int tFrom = Harness.Server.SeenRequests().Count;
            Harness.Click(tNone.itemIcon.go);
            Harness.RunUntil(() => UMain.mr.go.GetComponentsInChildren<UILabel>(true).Any(l => l.text == "礼物不足"), "the prompt");
            Assert.DoesNotContain(Harness.Server.SeenRequests().Skip(tFrom), r => r.query.GetValueOrDefault("key") == "f1");
            Assert.True(tWin.mDormInteration.mCanSend);
            Assert.Equal("1200/4000", Dt.inst.dDorm.ts[0].q);
        }
    }
}
