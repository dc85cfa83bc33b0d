/*
 * Receives iOS login and payment results as public methods on a MonoBehaviour and forwards them to
 * the game server through RgNetwork.SendHttp on UMain.mr. A successful login stores the access key
 * in ACCESS_TOKEN and sends it with the client version string. A successful payment reports the
 * order. Failures close the wait window or show a prompt, and logout quits the application.
 */
using System;
using System.Text;
using UnityEngine;
using com.rg.VeldeTor;

public class BLGameSdkDelegate : MonoBehaviour {

    public static string ACCESS_TOKEN;

    /*
     * iOS 回调执行,登录成功
     */
    public void didLoginSuccessWithAccessKey(string accessKey) {

        // The stored version is raised to "5.0.0" when it is missing or when its major part is
        // lower. For example, "4.2.1" gives 4 < 5 and is overwritten, while "6.0.1" is kept and
        // sent as v.
        string vKey = PlayerPrefs.GetString("VERSION_KEY", string.Empty);
        if (UtilG.ConvertToInt32("5.0.0".Split('.')[0]) > 1) {
            if (!string.IsNullOrEmpty(vKey)) {
                if (UtilG.ConvertToInt32(vKey.Split('.')[0]) < UtilG.ConvertToInt32("5.0.0".Split('.')[0])) {
                    PlayerPrefs.SetString("VERSION_KEY", "5.0.0");
                    vKey = "5.0.0";
                }
            } else {
                PlayerPrefs.SetString("VERSION_KEY", "5.0.0");
                vKey = "5.0.0";
            }
        }

        ACCESS_TOKEN = accessKey;
        RgNetwork.SendHttp(UMain.mr, "server", "&type=token&rktoken=" + accessKey + "&rksdkid=6&rkchannel=ios&v=" + vKey, 0);
    }

    public void didLoginFailureWithError() {
        if (UMain.mr.uAccount != null) {
            UMain.mr.uAccount.ShowShineTxt(true);
        }
    }

    //支付成功回调
    public void didPaySuccessWithPayment(string payment) {
        if (UMain.mr.uWinWait != null) {
            UMain.mr.uWinWait.CloseWin(null);
        }

        // payment must hold at least two comma-separated parts, the order and a type. For example,
        // "A123,1" sends b=A123 and d=1.
        string[] array = payment.Split(new char[] { ',' });
        string msg_order = array[0];
        string type = array[1];

        RgNetwork.SendHttp(UMain.mr, "action", "&key=p8&b=" + msg_order + "&d=" + type, 0);
    }

    public void didPayFailureWithPayment() {
        if (UMain.mr.uWinWait != null) {
            UMain.mr.uWinWait.CloseWin(null);
        }

        UWinTool.ShowTextPrompt(UMain.mr, "支付失败", 10, 0f);
    }

    // 退出登录
    public void didLogout() {
        Application.Quit();
    }

    public void didGetUserInfoSuccessWithBLAuth () {

    }


    public void didGetUserInfoFailureWithError () {
        
    }
}
