using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The mail window against the server stand-in.</summary>
    public class MailTests
    {

        /// <summary>The menu's mail button on the main screen, as a player taps it.</summary>
        static void TapMail()
        {
            Harness.Click(UMain.mr.uHomeInfo.tMenuMail.go);
        }

        /// <summary>The window's one button: claim, or delete a mail without rewards.</summary>
        static void TapClaim()
        {
            Harness.Click(UMain.mr.uWinMail.go.GetComponentsInChildren<UISprite>(true).First(s => s.spriteName == "battle2_startbtn").gameObject);
        }

        [Fact]
        public void ClaimingAMailTakesItsRewardsIntoDtAndSelectsTheNext()
        {
            Harness.EnterHome();
            TapMail();
            Harness.RunUntil(() => UMain.mr.uWinMail != null, "the mail window");
            UWinMail tWin = UMain.mr.uWinMail;
            Assert.Equal(new[] { "欢迎信", "通知" }, tWin.mails.Select(m => m.tTitle.Text));
            // read the second mail, which has nothing to claim, then back to the first
            GameObject[] tRows = tWin.go.GetComponentsInChildren<UISprite>(true).Where(s => s.spriteName == "mail_bot1").Select(s => s.gameObject).ToArray();
            Harness.Click(tRows[1]);
            Assert.Equal("    明天开学。", tWin.tMailTxt.Text);
            Assert.Contains("删除邮件", Labels(tWin));
            Harness.Click(tRows[0]);
            List<string> tLabels = Labels(tWin);
            Assert.Contains("From:学园长", tLabels);
            Assert.Contains("    送上一点见面礼。", tLabels);
            Assert.Contains("魔法水晶×5", tLabels);
            Assert.Contains("金币×200", tLabels);
            Assert.Contains("钻石×10", tLabels);
            Assert.Contains("领取", tLabels);

            TapClaim();
            Harness.RunUntil(() => Dt.inst.dCub.s == 5200, "the claimed silver");
            Assert.Equal(110, Dt.inst.dCub.g);
            Assert.Equal("501", Harness.Server.SeenRequests().Last(r => r.query.GetValueOrDefault("key") == "h1").query["a"]);
            // the claimed row is hidden and the next mail, which has nothing to claim, is shown with a delete button
            Assert.False(tWin.mails[0].tCont.active);
            Assert.Equal("开学通知", tWin.tNameTxt.Text);
            Assert.Contains("删除邮件", Labels(tWin));
            Assert.False(tWin.iGettingMail);
        }

        [Fact]
        public void WithEveryMailTakenTheWindowClosesAndAnEmptyListOpensNoWindow()
        {
            // a player of her own: the server forgets the mails she takes
            Harness.As("100002", Harness.EnterHome);
            TapMail();
            Harness.RunUntil(() => UMain.mr.uWinMail != null, "the mail window");
            TapClaim();
            Harness.RunUntil(() => !UMain.mr.uWinMail.iGettingMail, "the claim");
            TapClaim();
            Harness.RunUntil(() => UMain.mr.uWinMail == null, "the window closing once every mail is taken");

            int tSeen = Harness.Server.SeenRequests().Count(r => r.query.GetValueOrDefault("type") == "mail");
            TapMail();
            Harness.RunUntil(() => Harness.Server.SeenRequests().Count(r => r.query.GetValueOrDefault("type") == "mail") > tSeen, "the mail request");
            Harness.RunUntil(() => Labels(UMain.mr).Contains("当前没有邮件可以领取"), "the empty-mailbox notice");
            Assert.Null(UMain.mr.uWinMail);
        }
    }
}
