/*
 * Each test opens the gem shop from the home screen and picks a pack by the label on its price
 * button. It taps that button and reads back the line the SDK logs when it is handed a payment.
 * The server's requests after a recorded mark are then filtered by action key: p3 for the order
 * and p4 for the paid report. The unpaid case checks that no p4 follows. The paid case turns the
 * SDK's pay result on only while it pays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Payment: the gem shop's packs, their order (p3) and the SDK's answer, against the server stand-in.</summary>
    public class PaymentTests
    {
        /// <summary>The home bar's gem counter opens the gem shop (UWinGem); the pack priced _rmb, by its price button.</summary>
        static GameObject OpenPack(string _rmb)
        {
            Harness.EnterHome();
            Harness.Click(Harness.Sprite(UMain.mr.uHomeInfo, "NHomeBotG"));
            Harness.RunUntil(() => UMain.mr.uWinGem != null, "the gem shop");
            // LabelParent takes the last label with this text and returns its parent, which is the
            // button that gets tapped.
            return Harness.LabelParent(UMain.mr.uWinGem, "\xFFE5" + _rmb);
        }

        /// <summary>Taps the pack and runs until _cond; the SDK stand-in's pay line (what pay was handed).</summary>
        static string Pay(GameObject _price, Func<bool> _cond, string _what)
        {
            List<string> tPay = new List<string>();
            // Only log messages that start with the SDK's pay prefix are kept, so other log output
            // does not count toward the single expected line.
            Action<string, string, LogType> tHook = (m, s, t) => { if (m.StartsWith("BSGameSdk.pay:")) tPay.Add(m); };
            EngineLoop.LogHook += tHook;
            try
            {
                Harness.Click(_price);
                // The wait needs exactly one pay line and the caller's condition together; a
                // second pay line would make the wait run until it times out.
                Harness.RunUntil(() => tPay.Count == 1 && _cond(), _what);
            }
            finally
            {
                // The hook is removed in finally, so later frames and tests do not keep adding to
                // this list even when the wait fails.
                EngineLoop.LogHook -= tHook;
            }
            return tPay.Single();
        }

        /// <summary>The gem count the pack's card shows.</summary>
        static string Gems(GameObject _price)
        {
            // This relies on the gem count being the first label under the card, which is the
            // price button's parent.
            return _price.transform.parent.GetComponentsInChildren<UILabel>(true).First().text;
        }

        static List<string> Keys(int _from, string _key, string _field)
        {
            // The field is read with GetValueOrDefault, so a request without it yields null rather
            // than throwing.
            return Harness.Seen(_from, "action").Where(q => q.GetValueOrDefault("key") == _key).Select(q => q.GetValueOrDefault(_field)).ToList();
        }

        [Fact]
        public void AnUnpaidPackChargesItsTierAndShowsTheSdkMessage()
        {
            GameObject tPrice = OpenPack("30");
            // This marks the last request number, so only requests sent by the tap are counted.
            int tSeen = Harness.LastSeen();
            int tErrors = EngineLoop.ErrorCount;
            string tPay = Pay(tPrice, () => Harness.HasLabel(UMain.mr, "支付已取消") && UMain.mr.uWinWait == null, "the SDK's failure message");
            Assert.Equal(new[] { "2" }, Keys(tSeen, "p3", "a"));
            Assert.Equal("320", Gems(tPrice));
            // The fee is the price times 100: a price of 30 gives 3000. The order number is the
            // player's id followed by "-order-1".
            Assert.Contains(" fee 3000 money 320 order " + Dt.inst.dCub.i + "-order-1 ", tPay);
            // The condition never holds, so this only lets ten frames pass before checking that no
            // p4 report went out.
            EngineLoop.RunUntil(() => false, 10);
            Assert.Empty(Keys(tSeen, "p4", "d"));
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }

        [Fact]
        public void APaidPackIsReportedToTheServerWithBothTradeNumbers()
        {
            GameObject tPrice = OpenPack("648");
            int tSeen = Harness.LastSeen();
            string tPay;
            // The flag is reset in finally, so tests that run later see failing payments again.
            BSGameSdk.StandInPayResult = true;
            try
            {
                tPay = Pay(tPrice, () => Harness.HasLabel(UMain.mr, "支付结束"), "the paid order's report");
            }
            finally
            {
                BSGameSdk.StandInPayResult = false;
            }
            Assert.Equal(new[] { "6" }, Keys(tSeen, "p3", "a"));
            Assert.Equal("7800", Gems(tPrice));
            // The same rule applies here: a price of 648 gives a fee of 64800.
            Assert.Contains(" fee 64800 money 7800 ", tPay);
            Assert.Equal(new[] { Dt.inst.dCub.i + "-order-1" }, Keys(tSeen, "p4", "d"));
            Assert.StartsWith("bs", Keys(tSeen, "p4", "b").Single());
        }
    }
}
