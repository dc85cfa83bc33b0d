/*
 * Receives every SDK notification as one JSON string in OnBSGameSdkCallback, reads callbackType,
 * code and data, and routes the call to a handler for that type. Only code 10010 counts as
 * success; any other value, including 200 and 300, takes the failure branch. A successful Init
 * starts login, and a successful Login sends the token and version to the game server, so the two
 * run in that order. Payment results are reported to the server or shown to the player, and the
 * other handlers only show toasts. log has an empty body, so nothing is printed.
 */
using System;
using LitJson;
using UnityEngine;
using com.rg.VeldeTor;


		/**
		* 用户中心接口回调通知
		* 1. BSGameSdk.Init 初始化 回调
		* 2. BSGameSdk.Login 登录 回调
		* 3. BSGameSdk.Logged 检测账号是否登录 回调
		* 4. BSGameSdk.Logout 退出登录 回调
		* 5. BSGameSdk.EnterUserCenter 进入用户中心  回调
		* 6. BSGameSdk.Register 注册  回调
		* 7. BSGameSdk.GetUserInfo 获取用户信息  回调
		* 8. BSGameSdk.Pay 支付  回调
		* 9. BSGameSdk.AccountInvalid 通知游戏账号失效  回调
		**/
public class BSCallbackListerner : MonoBehaviour {
	public const int StatusCode_Success = 10010;		// 成功
	public const int StatusCode_Failed = 200;		// 失败
	public const int StatusCode_Error = 300;		// 错误

	public const string CALLBACKTYPE_IsLogin = "IsLogin"; 			// 检查是否登陆
	public const string CALLBACKTYPE_Login = "Login"; 				// 登陆
	public const string CALLBACKTYPE_Logout = "Logout"; 			// 退出
	public const string CALLBACKTYPE_Register = "Register"; 		// 注册
	public const string CALLBACKTYPE_UserCenter = "UserCenter"; 	// 用户中心
	public const string CALLBACKTYPE_GetUserInfo = "GetUserInfo"; 	// 获取 userInfo
	public const string CALLBACKTYPE_Pay = "Pay"; 					// 支付
	public const string CALLBACKTYPE_Init = "Init"; 				// 初始化
	public const string CALLBACKTYPE_AccountInvalid = "AccountInvalid"; 	// 游戏账号失效
		
		/**
		* 回到通知回调处理
		* @jsonstr 通知内容
		**/
		public void OnBSGameSdkCallback(string jsonstr) {
			log("OnBSGameSdkCallback message: jsonstr=" + jsonstr);
			JsonData responseJson = JsonMapper.ToObject(jsonstr);
			// The keys callbackType, code and data must all be present. code is read as an int,
			// and data is kept as raw JSON so each handler can cast it for itself.
			string callbackType = (string) responseJson["callbackType"];
			int code = (int) responseJson["code"];
			JsonData dataJson = responseJson["data"];

			switch (callbackType)
			{
				case CALLBACKTYPE_Login: // 登陆
					OnLoginCallback(code, (string)dataJson); break;
				case CALLBACKTYPE_IsLogin: // 检查是否登陆
					// IsLogin gets the raw JsonData because its success payload is a boolean,
					// which can't be cast to a string.
					OnIsLoginCallback(code, dataJson); break;
				case CALLBACKTYPE_Logout: // 退出
					OnLogoutCallback(code, (string)dataJson); break;
				case CALLBACKTYPE_GetUserInfo: // 获取用户信息
					OnGetUserInfoCallback(code, (string)dataJson); break;
				case CALLBACKTYPE_Register: // 注册
					OnRegisterCallback(code, (string)dataJson); break;
				case CALLBACKTYPE_Pay: // 支付
					OnPayCallback(code, (string)dataJson); break;
				case CALLBACKTYPE_Init: // 初始化
					OnInitCallback(code, (string)dataJson); break;
				case CALLBACKTYPE_AccountInvalid: // 游戏账号失效
					OnAccountInvalidCallback(code, (string)dataJson); break;
				// Unknown callback types are ignored.
				default:
				break;
			}
		}
		
		/**
		* 登录回调
		* @code 状态码
		* @data 数据
		**/
		public void OnLoginCallback(int code, string data) {
			log ("OnLoginCallback" + data);
			if (code == StatusCode_Success) {

				// On success, data is itself a JSON string holding username, uid, nickname and
				// access_token.
				JsonData dataJson = JsonMapper.ToObject (data);

				string username = (string)dataJson ["username"];
				string uid = (string)dataJson ["uid"];
				string nickname = (string)dataJson ["nickname"];
				string token = (string)dataJson ["access_token"];

				// This matches the iOS delegate: a missing stored version, or one whose major part
				// is below 5 (for example "3.1.0"), becomes "5.0.0".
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

				// This uses sdk id 5 and channel bili, where the iOS delegate uses 6 and ios, and
				// it adds vc=1.
				RgNetwork.SendHttp(UMain.mr, "server", "&type=token&rktoken=" + token + "&rksdkid=5&rkchannel=bili&v=" + vKey+"&vc=1", 0);
			} else {
				// On failure, ShowShineTxt(true) is called on the account window if one exists,
				// and then the raw code and message are shown.
				if (UMain.mr.uAccount != null) {
					UMain.mr.uAccount.ShowShineTxt(true);
				}
				BSGameSdk.showToast ("OnLoginCallbackError  code: " + code + " message: +" + data);
			}
		}
		
		/**
		* 检查是否登陆回调
		* @code 状态码
		* @data 数据
		**/
		public void OnIsLoginCallback(int code, JsonData data) {
			log ("OnIsLoginCallback" + data);
			if (code == StatusCode_Success) {
				// Success data is a JSON boolean, while failure data is a message string.
				bool isLogin = (bool)data;
				BSGameSdk.showToast ("OnIsLoginCallbackSuccess  isLogin: " + isLogin);
			} else {
				string message = (string)data;
				BSGameSdk.showToast ("OnIsLoginCallbackError  code: " + code + " message: +" + message);
			}
		}
		
		/**
		* 退出回调
		* @code 状态码
		* @data 数据
		**/
		public void OnLogoutCallback(int code, string data) {
			
			log ("OnLogoutCallback" + data);
			if (code == StatusCode_Success) {
				
				BSGameSdk.showToast ("OnLogoutCallbackSuccess  logout: " + data);
				
			} else {
				BSGameSdk.showToast ("OnLogoutCallbackError  code: " + code + " message: +" + data);
			}
		}
		
		/**
		* 获取用户信息回调
		* @code 状态码
		* @data 数据
		**/
		public void OnGetUserInfoCallback(int code, string data) {
			log ("OnGetUserInfoCallback" + data);
			
			if (code == StatusCode_Success) {
				
				JsonData dataJson = JsonMapper.ToObject (data);
				
				string username = (string)dataJson ["username"];
				string lastLoginTime = (string)dataJson ["lastLoginTime"];
				string avatar = (string)dataJson ["avatar"];
				string s_avatar = (string)dataJson ["s_avatar"];
						
				BSGameSdk.showToast ("OnGetUserInfoCallbackSuccess  username: " + username + " lastLoginTime: " +
					lastLoginTime + " avatar: " + avatar + " s_avatar:" + s_avatar);
			} else {
				BSGameSdk.showToast ("OnGetUserInfoCallbackError  code: " + code + " message: +" + data);
			}
		}
		
		/**
		* 注册回调
		* @code 状态码
		* @data 数据
		**/
		public void OnRegisterCallback(int code, string data) {
			log ("OnRegisterCallback" + data);
			if (code == StatusCode_Success) {
				
				BSGameSdk.showToast ("OnRegisterCallbackSuccess  result: " + data);
				
			} else {
				BSGameSdk.showToast ("OnRegisterCallbackError  code: " + code + " message: +" + data);
			}
		}
		
		/**
		* 支付回调
		* @code 状态码
		* @data 数据
		**/
		public void OnPayCallback(int code, string data) {
			log ("OnPayCallback" + data);
			if (code == StatusCode_Success) {

				JsonData dataJson = JsonMapper.ToObject (data);
				
				string out_trade_no = (string)dataJson ["out_trade_no"];
				string bs_trade_no = (string)dataJson ["bs_trade_no"];

				// The SDK trade number goes in b and the game's own order number goes in d, under
				// key p4.
				RgNetwork.SendHttp (UMain.mr, "action", "&key=p4&b=" + bs_trade_no + "&d=" + out_trade_no, 0);
			} else {

				// Even on failure, data is parsed as JSON and must contain message and
				// out_trade_no.
				JsonData dataJson = JsonMapper.ToObject (data);
				
				string message = (string)dataJson ["message"];
				string out_trade_no = (string)dataJson ["out_trade_no"];
						
				UWinTool.ShowTextPrompt (UMain.mr, message, 10, 0f);
				if (UMain.mr.uWinWait != null) {
					UMain.mr.uWinWait.CloseWin (null);
				}

				// Input is changed through newBoard only after the prompt is shown and the wait
				// window is closed.
				UMain.mr.newBoard.CantInputForUI ();
			}
		}
		
		/**
		* 游戏账号失效回调
		* @code 状态码
		* @data 数据
		**/
		public void OnAccountInvalidCallback(int code, string data) {
			log ("OnAccountInvalidCallback" + data);
			
			// Only a success code shows a toast; other codes are dropped silently.
			if (code == StatusCode_Success) {
				
				BSGameSdk.showToast ("OnAccountInvalidCallbackSuccess " + data);
						
			}
		}
		
		/**
		* 初始化回调
		* @code 状态码
		* @data 数据
		**/
		public virtual void OnInitCallback(int code, string data) {
			
			log ("OnInitCallback" + data);
			if (code == StatusCode_Success) {
				
				// Login is requested only after initialization succeeds, and its result comes back
				// as a Login callback.
				BSGameSdk.login();
	
			} else {
				BSGameSdk.showToast ("OnInitCallbackError  code: " + code + " message: +" + data);
			}
		}

	

		/**
		* 日志打印
		**/
		public void log(string str) {
		}
}
