// Stand-in for BSGameSdk, the sign-in and payment SDK (called by UAccount, UWinSetName,
// RgDataGet and BSCallbackListerner). Like the real SDK it answers by Unity message: it calls
// OnBSGameSdkCallback(string json) on the GameObject named "BSCallbackListerner" (the scene's
// object carrying the BSCallbackListerner component), at the start of the next frame, with
//   {"callbackType":"Login"|"Pay",..., "code":10010 (success) | 200 (failed), "data":"<string>"}
// where data is itself a JSON text (Login: uid, username, nickname, access_token;
// Pay: out_trade_no and bs_trade_no on success, message and out_trade_no on failure).
//
// Settings (environment variables, read at each login):
//   BSGAMESDK_ACCOUNT  account name (username and nickname)   default "standin"
//   BSGAMESDK_UID      account id                              default "100001"
//   BSGAMESDK_TOKEN    access token the game sends its server  default "standin-token-<uid>"
// Payment never takes money: pay answers "cancelled" (the game's payment-failed path), unless a
// test itself sets BSGameSdk.StandInPayResult = true. No setting turns it on.
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

public static class BSGameSdk
{
    /// <summary>The receiving GameObject's name and method (UnitySendMessage's first two arguments).</summary>
    public const string LISTENER_OBJECT = "BSCallbackListerner";
    public const string LISTENER_METHOD = "OnBSGameSdkCallback";

    const int CODE_SUCCESS = 10010;
    const int CODE_FAILED = 200;

    /// <summary>
    /// How pay answers: false (the default) = not paid, the cancelled answer; true = paid. Only a
    /// test sets it, in its own code.
    /// </summary>
    public static bool StandInPayResult = false;

    static int sTradeCount = 0;

    static readonly JsonSerializerOptions sJsonOptions = new JsonSerializerOptions
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
    };

    /// <summary>Signs in with the account the settings give and calls back Login.</summary>
    public static void login()
    {
        Login("sdk");
    }

    /// <summary>Sign-in through a partner account (0 = QQ, 1 = WeChat, as UAccount offers them).</summary>
    public static void login(int _type)
    {
        Login(_type == 0 ? "qq" : _type == 1 ? "wechat" : "type " + _type);
    }

    static void Login(string _via)
    {
        string tAccount = Setting("BSGAMESDK_ACCOUNT", "standin");
        string tUid = Setting("BSGAMESDK_UID", "100001");
        string tToken = Setting("BSGAMESDK_TOKEN", "standin-token-" + tUid);
        Debug.Log("BSGameSdk.login (" + _via + "): " + tAccount + " uid " + tUid);
        var tData = new Dictionary<string, object>
        {
            { "uid", tUid },
            { "username", tAccount },
            { "nickname", tAccount },
            { "access_token", tToken }
        };
        Callback("Login", CODE_SUCCESS, tData);
    }

    /// <summary>
    /// Asks for a payment of _totalFee (in cents) for _gameMoney of game currency, order
    /// _outTradeNo. Not paid unless a test set StandInPayResult.
    /// </summary>
    public static void pay(int _uid, string _userName, string _roleName, string _serverId, int _totalFee,
        int _gameMoney, string _outTradeNo, string _subject, string _body, string _extensionInfo)
    {
        Debug.Log("BSGameSdk.pay: uid " + _uid + " role " + _roleName + " server " + _serverId + " fee " + _totalFee
            + " money " + _gameMoney + " order " + _outTradeNo + " " + _subject + " " + _body + " ext " + _extensionInfo
            + (StandInPayResult ? " -> paid" : " -> not paid"));
        if (StandInPayResult)
        {
            sTradeCount++;
            Callback("Pay", CODE_SUCCESS, new Dictionary<string, object>
            {
                { "out_trade_no", _outTradeNo },
                { "bs_trade_no", "bs" + sTradeCount.ToString("D8") }
            });
        }
        else
        {
            Callback("Pay", CODE_FAILED, new Dictionary<string, object>
            {
                { "message", "支付已取消" },
                { "out_trade_no", _outTradeNo }
            });
        }
    }

    /// <summary>Tells the SDK which zone the player entered; logged only.</summary>
    public static void notifyZone(string _serverId, string _serverName, string _roleId, string _roleName)
    {
        Debug.Log("BSGameSdk.notifyZone: server " + _serverId + " " + _serverName + " role " + _roleId + " " + _roleName);
    }

    /// <summary>Tells the SDK a role was created; logged only.</summary>
    public static void createRole(string _roleName, string _roleId)
    {
        Debug.Log("BSGameSdk.createRole: " + _roleName + " " + _roleId);
    }

    /// <summary>A toast on the device; logged.</summary>
    public static void showToast(string _msg)
    {
        Debug.Log("BSGameSdk.showToast: " + _msg);
    }

    static string Setting(string _name, string _default)
    {
        string tValue = Environment.GetEnvironmentVariable(_name);
        return string.IsNullOrEmpty(tValue) ? _default : tValue;
    }

    // UnitySendMessage: delivered on the main thread at the start of the next frame
    static void Callback(string _type, int _code, Dictionary<string, object> _data)
    {
        var tMsg = new Dictionary<string, object>
        {
            { "callbackType", _type },
            { "code", _code },
            { "data", JsonSerializer.Serialize(_data, sJsonOptions) }
        };
        string tJson = JsonSerializer.Serialize(tMsg, sJsonOptions);
        EngineLoop.PostToMainThread(() =>
        {
            GameObject tGo = GameObject.Find(LISTENER_OBJECT);
            if (tGo == null)
            {
                Debug.LogError("BSGameSdk: no GameObject " + LISTENER_OBJECT + " to receive " + tJson);
                return;
            }
            tGo.SendMessage(LISTENER_METHOD, tJson);
        });
    }
}
