/*
 * Decodes one server HTTP response, given as a dictionary carrying either an "error" entry or
 * "ac", "data" and "actionCode" entries, and applies it to the running client. The constructor
 * screens out transport errors and payloads without the "v=" prefix. The private DecodeHttp then
 * strips that prefix, URL-unescapes the rest and maps the JSON onto an RgModel. It stops early on
 * codes 301 and 302, and otherwise routes the model to a RgDataGet handler chosen by "ac", or by
 * the model's key when "ac" is "action". After the handler it applies fields common to all
 * responses: sign key, guide and lesson progress, level-up, NPC lists, received items, activity
 * flags, prompts and tooltips.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// The whole decode runs inside the constructor, so an instance keeps nothing useful
	/// afterwards; callers go through the static DecodeHttp factory only to trigger that work.
	/// </summary>
	public class RgDataDecode
	{
		// 有些http请求返回给客户端的字符串都带有 "v="这个前缀，返回的错误信息不带该前缀
		private const string RESPONSE_PREF = "v=";

		/// <summary>
		/// Passed as the first argument to the RgDataGet handlers in both dispatch switches; the
		/// level-up call further down passes UMain.mr instead.
		/// </summary>
		private UMain mMain;
		private Menu  mMenu;
		
		private static Dictionary<string,int> sj;
		private static Dictionary<string,int> sl;

		/// <summary>
		/// Gatekeeper for DecodeHttp: a non-empty "error" entry or a missing "v=" prefix ends
		/// processing here, so no handler runs, no shared state changes and the wait window is left
		/// open.
		/// </summary>
		public RgDataDecode(UMain _uMain, Dictionary<System.Object, System.Object> _response) {
			
			mMain = _uMain;
			string strTime = System.DateTime.Now.TimeOfDay.ToString();
			
			// An "error" key takes precedence over the data checks; if its value is null or empty,
			// control falls through to DecodeHttp without the prefix test in the else branch.
			if (_response.ContainsKey("error"))
			{
				// 是http请求的返回错误处理
				string tError = (string)_response["error"];
				if (!string.IsNullOrEmpty(tError))
				{
					Debug.Log("通讯异常: tError = " + tError);
					UWinTool.ShowTextPrompt(UMain.mr, "与服务器断开连接", 10, 0f);
					// Returning here skips DecodeHttp entirely, so nothing about the failed
					// request reaches the model or the UI beyond the prompt.
					return;
				}
			}
			else
			{
				// 响应错误处理
				string tAc = _response["ac"].ToString();
				string tData = _response["data"].ToString();


				// 传进来的去首的空格
				tData = tData.TrimStart();

				// 返值应该是 v= 开头
				if (!tData.StartsWith(RESPONSE_PREF) && tAc != "network")
				{
					// Address-list responses ("network") are exempt because they arrive without
					// the prefix and DecodeHttp adds it itself.
					Debug.Log("返值异常: tData = " + tData);
					return;
				}
			}

			// Reached for a valid prefixed payload, for a "network" payload, or when "error"
			// exists but is empty.
			DecodeHttp(_response);
		}

		/// <summary>
		/// Static entry point; the returned object has already finished all decoding and dispatch
		/// by the time it is returned.
		/// </summary>
		public static RgDataDecode DecodeHttp(UMain _uMain, Dictionary<System.Object, System.Object> _response)
		{
			return new RgDataDecode(_uMain, _response);
		}

		/// <summary>
		/// Turns the raw payload into an RgModel and applies it. Order matters: the wait window
		/// closes first, then 301/302 end processing, then the sign key is updated, then the
		/// handler runs, and only after that the shared fields are applied so they see the
		/// handler's effects.
		/// </summary>
		private void DecodeHttp(Dictionary<System.Object, System.Object> _response) {
			
			string tAc = _response["ac"].ToString();
			string tData = _response["data"].ToString();
			// Convert.ToInt32 accepts a boxed number or a numeric string; the value is forwarded
			// unchanged to every handler.
			int tActionCode = Convert.ToInt32(_response["actionCode"]);
			
			// 地址目录http请求的返回数据,替换空格,返回值变为了v=XXXX
			if (tAc == "network")
			{
				// Address-list payloads are plain JSON. For example "{ \"a\": 1 }\n" becomes
				// "{\"a\":1}" and then "v={\"a\":1}", so it passes the same prefix stripping as
				// other responses. Removing every space also removes spaces inside string values.
				tData = tData.Replace("\n", string.Empty);
				tData = tData.Replace(" ", string.Empty);
				tData = RESPONSE_PREF + tData;
			}

			// 去掉最前面的空格,防止出现v= {xxxx}这样的格式,解析不了json
			tData = tData.TrimStart();
			// Example: "  v=%7B%22er%22%3A%22301%22%7D" is trimmed, loses its first two
			// characters, and unescapes to {"er":"301"}. The Substring assumes the prefix is
			// present, which the constructor checked or the "network" branch just added.
			tData = WWW.UnEscapeURL(tData.Substring(RESPONSE_PREF.Length));

			Debug.Log("响应:" + tData);

			// JsonMapper fills RgModel members whose names match the JSON keys; keys with no
			// matching member do not reach the model.
			RgModel _rootObject =  JsonMapper.ToObject<RgModel>(tData);
			

			// 消除等待的界面
			if (UMain.mr.uWinWait != null)
			{
				// Closed before the 301/302 checks, so the wait window goes away even when the
				// response forces a re-login.
				UMain.mr.uWinWait.CloseWin(null);
			}
			
			// 如果是连接异常的状态码错误或者是维护状态码错误
			if (_rootObject.er == "301")
			{
				// Both codes hand over to SetReLogin and return, so no handler, sign-key update or
				// shared-field update runs for these responses.
				RgDataGet.SetReLogin(mMain, "提示", "连接异常，请重新启动客户端", _rootObject);
				return;
			}
			else if (_rootObject.er == "302")
			{
				RgDataGet.SetReLogin(mMain, "维护", "服务器正在维护中", _rootObject);
				return;
			}
			
			// 更新userSign
			if (!string.IsNullOrEmpty(_rootObject.rgusk))
			{
				// Both keys write the same value; when a response carries both, the sgusk
				// assignment below runs last and wins.
				Dt.inst.dSgUsk = _rootObject.rgusk;
			}
			
			// 同上
			if (!string.IsNullOrEmpty(_rootObject.sgusk))
			{
				Dt.inst.dSgUsk = _rootObject.sgusk;
			}

			// Dispatch on the request type. An unmatched "ac" falls to the default case, and the
			// shared updates after the switch still run for it.
			switch (tAc) {
			case "network":
				// "network" is the only branch whose data was prefixed locally rather than by the
				// server.
				RgDataGet.SetServerLIst(mMain, _rootObject, tActionCode);
				break;
				
			case "server":
				RgDataGet.SetServer(mMain, _rootObject, tActionCode);
				break;
				
			case "login":
				RgDataGet.SetLogin(mMain, _rootObject, tActionCode);
				break;
				
			case "home":
				RgDataGet.SetHome(mMain, _rootObject, tActionCode);
				break;
				
			case "userdata":
				RgDataGet.SetUserData(mMain, _rootObject, tActionCode);
				break;
				
			case "bshop":
				RgDataGet.SetBShopData(mMain, _rootObject, tActionCode);
				break;
				
			case "ishop":
				RgDataGet.SetIShopData(mMain, _rootObject, tActionCode);
				break;
				
			case "exchange":
				RgDataGet.SetExchangeData(mMain, _rootObject, tActionCode);
				break;
				
			case "task":
				RgDataGet.SetTaskData(mMain, _rootObject, tActionCode);
				break;
				
			case "depot":
				RgDataGet.SetDepotData(mMain, _rootObject, tActionCode);
				break;
				
			case "bag":
				RgDataGet.SetBagData(mMain, _rootObject, tActionCode);
				break;
				
			case "items":
				RgDataGet.SetBagItemsData(mMain, _rootObject, tActionCode);
				break;
				
			case "advfield":
				RgDataGet.SetAdvField(mMain, _rootObject, tActionCode);
				break;
				
			case "advmap":
				RgDataGet.SetAdvMap(mMain, _rootObject, tActionCode);
				break;
				
			case "advfri":
				RgDataGet.SetAdvFri(mMain, _rootObject, tActionCode);
				break;
				
			case "binfo":
				RgDataGet.SetBInfoData(mMain, _rootObject, tActionCode);
				break;
				
			case "bresc":
				RgDataGet.SetBrescData(mMain, _rootObject, tActionCode);
				break;
				
			case "card":
				RgDataGet.SetAllGirls(mMain, _rootObject, tActionCode);
				break;
				
			case "bdata":
				RgDataGet.SetBData(mMain, _rootObject, tActionCode);
				break;
				
			case "sinfo":
				RgDataGet.SetSInfoData(mMain, _rootObject, tActionCode);
				break;
				
			case "friendlist":
				RgDataGet.SetFriendListData(mMain, _rootObject, tActionCode);
				break;
				
			case "totalpay":
				RgDataGet.SetTotalPayData(mMain, _rootObject, tActionCode);
				break;
				
			case "signin":
				RgDataGet.ShowSign(mMain, _rootObject, tActionCode);
				break;
				
			case "payfirst":
				RgDataGet.SetPayFirst(mMain, _rootObject, tActionCode);
				break;
				
			case "getpower":
				RgDataGet.SetGetPower(mMain, _rootObject, tActionCode);
				break;
				
			case "shopoff":
				RgDataGet.SetDiscountData(mMain, _rootObject, tActionCode);
				break;
				
			case "levelup":
				RgDataGet.SetPayLevelUp(mMain, _rootObject, tActionCode);
				break;
				
			case "online":
				RgDataGet.SetOnlineReward(mMain, _rootObject, tActionCode);
				break;
				
			case "friendinvite":
				RgDataGet.SetFriendInviteData(mMain, _rootObject, tActionCode);
				break;
				
			case "friendadd":
				RgDataGet.SetFriendAddData(mMain, _rootObject, tActionCode);
				break;
				
			case "field":
				RgDataGet.SetFields(mMain, _rootObject, tActionCode);
				break;
				
			case "actfield":
				RgDataGet.SetActFields(mMain, _rootObject, tActionCode);
				break;
				
			case "choose":
				RgDataGet.SetChooseData(mMain, _rootObject, tActionCode);
				break;
				
			case "actchoose":
				RgDataGet.SetActChooseData(mMain, _rootObject, tActionCode);
				break;
				
			case "fhome":
				RgDataGet.SetFriendHome(mMain, _rootObject, tActionCode);
				break;
				
			case "mail":
				RgDataGet.SetMailData(mMain, _rootObject, tActionCode);
				break;
				
			case "pet":
				RgDataGet.SetPetData(mMain, _rootObject, tActionCode);
				break;
				
			case "doll":
				RgDataGet.SetDollData(mMain, _rootObject, tActionCode);
				break;
				
			case "magic":
				RgDataGet.SetMagicData(mMain, _rootObject, tActionCode);
				break;
				
			case "mainpolicy":
				RgDataGet.SetSchoolPolicyData(mMain, _rootObject, tActionCode);
				break;
				
			case "mainmagic":
				RgDataGet.SetSchoolMagicData(mMain, _rootObject, tActionCode);
				break;
				
			case "order":
				RgDataGet.SetOrderData(mMain, _rootObject, tActionCode);
				break;
				
			case "mainact":
				RgDataGet.SetSchoolActionData(mMain, _rootObject, tActionCode);
				break;
				
			case "poster":
				RgDataGet.SetAdData(mMain, _rootObject, tActionCode);
				break;
				
			case "help":
				RgDataGet.SetHelpData(mMain, _rootObject, tActionCode);
				break;
				
			case "maintip":
				RgDataGet.SetMainTip(mMain, _rootObject, tActionCode);
				break;
				
			case "dorm":
				RgDataGet.SetDormitoryData(mMain, _rootObject, tActionCode);
				break;
				
			case "make":// 制作厂信息
				// Shares RefreshMake with action key "c12", so either response refreshes the same
				// view.
				RgDataGet.RefreshMake(mMain, _rootObject, tActionCode);
				break;
				
			case "convert":// 兑换所 信息
				RgDataGet.RefreshConvert(mMain, _rootObject, tActionCode);
				break;
				
			case "dial":// 娃娃机信息
				RgDataGet.OpenDial(mMain, _rootObject, tActionCode);
				break;
				
			case "dormgift":
				RgDataGet.SetDormGiftData(mMain, _rootObject, tActionCode);
				break;
				
			case "dormclothes":
				RgDataGet.SetDormClothesData(mMain, _rootObject, tActionCode);
				break;
				
			case "dormblend":
				RgDataGet.SetDormBlendData(mMain, _rootObject, tActionCode);
				break;
				
			case "mgpet": // 扭蛋机信息
				RgDataGet.SetToyEggData(mMain, _rootObject, tActionCode);
				break;
				
			case "mgcoffee": // 咖啡师信息
				RgDataGet.SetCoffeeData(mMain, _rootObject, tActionCode);
				break;
				
			case "dormbuild": // 室内所有可用的建筑物信息
				RgDataGet.SetDormBuildData(mMain, _rootObject, tActionCode);
				break;
				
			case "call": // 宿舍的好友的呼叫状态
				RgDataGet.SetCallData(mMain, _rootObject, tActionCode);
				break;
				
			case "cmoney": //主信息栏里的cmoney
				RgDataGet.SetCMoneyData(mMain, _rootObject, tActionCode);
				break;
				
			case "tax": //当前玩家下个阶段税务信息
				RgDataGet.SetTaxData(mMain, _rootObject, tActionCode);
				break;
				
			case "monster": // 随机场景中随机遇上怪兽信息
				RgDataGet.SetMonsterData(mMain, _rootObject, tActionCode);
				break;
				
			case "battlelist": //当前玩家针对他人好友的情报
				RgDataGet.SetBattleList(mMain, _rootObject, tActionCode);
				break;
				
			case "blacklist": // 当前玩家的黑名单
				RgDataGet.SetBlackList(mMain, _rootObject, tActionCode);
				break;
				
			case "shipping": //飞船信息
				RgDataGet.SetShippingData(mMain, _rootObject, tActionCode);
				break;
				
			case "fshipping": // 飞船信息（助战）
				RgDataGet.SetFShippingData(mMain, _rootObject, tActionCode);
				break;

			case "gacha": // 娃娃机抽一发
				RgDataGet.SetGachaData(mMain, _rootObject, tActionCode);
				break;
			case "utekiya": // 摊位信息
				RgDataGet.SetStallData(mMain, _rootObject, tActionCode);
				break;
			
			case "ftekiya": // 摊位信息(助战)
				RgDataGet.SetFriStallData(mMain, _rootObject, tActionCode);
				break;
			case "npcbuy":
				RgDataGet.SetNpcBuy(mMain, _rootObject, tActionCode);
				break;
			case "npcsell":
				RgDataGet.SetNpcSell(mMain, _rootObject, tActionCode);
				break;
			case "npcneed":
				RgDataGet.SetNpcNeed(mMain, _rootObject, tActionCode);
				break;
			case "npcorder":
				RgDataGet.SetNpcOrder(mMain, _rootObject, tActionCode);
				break;
			case "npcfund":
				RgDataGet.SetNpcFund(mMain, _rootObject, tActionCode);
				break;

			case "ranking": // 排名信息
				RgDataGet.SetRankingData(mMain, _rootObject, tActionCode);
				break;
			case "yibihua": // 一笔画信息
				RgDataGet.SetOneDrawData(mMain, _rootObject, tActionCode);
				break;
			case "buyrecord": //购买神秘的盒子记录
				RgDataGet.SetBuyRecordData(mMain, _rootObject, tActionCode);
				break;
				
			case "action": // 行为
				// For action responses the model's key selects the handler. It is read before the
				// null test below, so the test only guards CheckCubChange.
				string closeWinKey = _rootObject.key;
				// 行为公共信息
				if (_rootObject != null) {
					// Runs for each action response whose model is not null, before the
					// key-specific handler, and is given the key as well.
					RgDataGet.CheckCubChange(mMain, _rootObject, tActionCode, closeWinKey);
				}

				switch (closeWinKey) {
				// Nine build keys share one handler; "b9" and "b10" are not in this group, and
				// only "b9" has a branch of its own.
				case "b1":
				case "b2":
				case "b3":
				case "b4":
				case "b5":
				case "b6":
				case "b7":
				case "b8":
				case "b11":
					RgDataGet.SetTheBuild(mMain, _rootObject, tActionCode);
					break;
				case "b12": // b12等的所有action
					RgDataGet.SetGround(mMain, _rootObject, tActionCode);
					break;
					
				case "b13":
					RgDataGet.SetCollectAll(mMain, _rootObject, tActionCode);
					break;
					
				case "b9":
					RgDataGet.SetMagicDataInside(mMain, _rootObject, tActionCode);
					break;
					
				case "d1":
					// "d1", "d2" and "d3" all go to SetSubmitOrder; "d4" goes to SetConvert
					// instead.
					RgDataGet.SetSubmitOrder(mMain, _rootObject, tActionCode);
					break;
					
				case "d2":
					RgDataGet.SetSubmitOrder(mMain, _rootObject, tActionCode);
					break;
					
				case "d3":
					RgDataGet.SetSubmitOrder(mMain, _rootObject, tActionCode);
					break;
					
				case "d4":
					RgDataGet.SetConvert(mMain, _rootObject, tActionCode);
					break;
				case "c1":
					RgDataGet.SetActorData(mMain, _rootObject, tActionCode);
					break;
				case "c2":
					RgDataGet.SetRefreshData(mMain, _rootObject, tActionCode);
					break;
				case "c3":
					RgDataGet.SetIncomeData(mMain, _rootObject, tActionCode);
					break;
				case "c4":
					RgDataGet.SetBuyDollData(mMain, _rootObject, tActionCode);
					break;
				case "c5":
					RgDataGet.SetDivData(mMain, _rootObject, tActionCode);
					break;
				case "c6":
					RgDataGet.SetChurchLight(mMain, _rootObject, tActionCode);
					break;
				case "c9":
					RgDataGet.SetChooseCard(mMain, _rootObject, tActionCode);
					break;
				case "c10":
					RgDataGet.SetTenChoose(mMain, _rootObject, tActionCode);
					break;
				case "c11":
					RgDataGet.RefreshIshop(mMain, _rootObject, tActionCode);
					break;
				case "c12":
					RgDataGet.RefreshMake(mMain, _rootObject, tActionCode);
					break;
				case "c13":
					RgDataGet.RefreshDial(mMain, _rootObject, tActionCode);
					break;
				case "c14":
					// "c14", "c15", "c16", "c18" and "c19" all refresh the same data; "c17" has no
					// branch and falls to the default case.
					RgDataGet.RefreshBdata(mMain, _rootObject, tActionCode);
					break;
				case "c15":
					RgDataGet.RefreshBdata(mMain, _rootObject, tActionCode);
					break;
				case "c16":
					RgDataGet.RefreshBdata(mMain, _rootObject, tActionCode);
					break;
				case "c18":
					RgDataGet.RefreshBdata(mMain, _rootObject, tActionCode);
					break;
				case "c19":
					RgDataGet.RefreshBdata(mMain, _rootObject, tActionCode);
					break;
				case "c20":
					RgDataGet.RefreshIshop(mMain, _rootObject, tActionCode);
					break;
				case "c21":
					RgDataGet.RefreshIshop(mMain, _rootObject, tActionCode);
					break;
				case "c22":
					RgDataGet.RefreshIshop(mMain, _rootObject, tActionCode);
					break;
				case "c23":
					RgDataGet.RefreshAdven(mMain, _rootObject, tActionCode);
					break;
				case "c24":
					RgDataGet.Exchange(mMain, _rootObject, tActionCode);
					break;
				case "h1":
					RgDataGet.SetMailGet(mMain, _rootObject, tActionCode);
					break;
				case "h2":
					RgDataGet.SetMailGet(mMain, _rootObject, tActionCode);
					break;
				case "h4":
					RgDataGet.SetChangeHead(mMain, _rootObject, tActionCode);
					break;
				case "h5":
					RgDataGet.SetHeroName(mMain, _rootObject, tActionCode);
					break;
				case "h6":
					RgDataGet.SetEnergyData(mMain, _rootObject, tActionCode);
					break;
				case "h8":
					RgDataGet.SetRefreshBagData(mMain, _rootObject, tActionCode);
					break;
				case "e1":
					RgDataGet.LoadAirShip(mMain, _rootObject, tActionCode);
					break;
				case "e2":
					RgDataGet.GiveUpAirShip(mMain, _rootObject, tActionCode);
					break;
				case "e3":
					RgDataGet.SetNewAirShip(mMain, _rootObject, tActionCode);
					break;
				case "e4":
					RgDataGet.SetFriendHelp(mMain, _rootObject, tActionCode);
					break;
				case "e5":
					RgDataGet.SetFriendAirLoad(mMain, _rootObject, tActionCode);
					break;
				case "e6":
					RgDataGet.SetShipGo(mMain, _rootObject, tActionCode);
					break;
				case "f1":
					RgDataGet.SetDormSendGift(mMain, _rootObject, tActionCode);
					break;
				case "f2":
					RgDataGet.SetDormClothes(mMain, _rootObject, tActionCode);
					break;
				case "f3":
					RgDataGet.SetDormBlend(mMain, _rootObject, tActionCode);
					break;
				case "f5":
					RgDataGet.SetDormBuild(mMain, _rootObject, tActionCode);
					break;
				case "f6":
					RgDataGet.SetDormAdvance(mMain, _rootObject, tActionCode);
					break;
				case "f7":
					RgDataGet.SetDormTalk(mMain, _rootObject, tActionCode);
					break;
				case "f8":
					RgDataGet.SetDormTouch(mMain, _rootObject, tActionCode);
					break;
				case "f9":
					RgDataGet.CheckGirl(mMain, _rootObject, tActionCode);
					break;
				case "t1":
					RgDataGet.SetTaskData(mMain, _rootObject, tActionCode);
					break;
				case "i1":
					RgDataGet.SetFriendAddData(mMain, _rootObject, tActionCode);
					break;
				case "i2":
					RgDataGet.SetFriendInviteData(mMain, _rootObject, tActionCode);
					break;
				case "i3":
					RgDataGet.SetFriendInviteData(mMain, _rootObject, tActionCode);
					break;
				case "i4":
					RgDataGet.SetFriendListData(mMain, _rootObject, tActionCode);
					break;
				case "i5":
					RgDataGet.SetFriendAddData(mMain, _rootObject, tActionCode);
					break;
				case "i6":
					RgDataGet.SetFriendGift(mMain, _rootObject, tActionCode);
					break;
				case "i7":
					RgDataGet.SetSearchFriend(mMain, _rootObject, tActionCode);
					break;
				case "i8":
					RgDataGet.SetFriendEvent(mMain, _rootObject, tActionCode);
					break;
				case "i9":
					RgDataGet.SetFriendTalk(mMain, _rootObject, tActionCode);
					break;
				case "i10":
					RgDataGet.SetBusinessReward(mMain, _rootObject, tActionCode);
					break;
				case "i11":
					RgDataGet.SetBoxReward(mMain, _rootObject, tActionCode);
					break;
				case "i12":
					RgDataGet.SetFriendBattle(mMain, _rootObject, tActionCode);
					break;
				case "i13":
					RgDataGet.SetFriendBattleResult(mMain, _rootObject, tActionCode);
					break;
				case "i14":
					RgDataGet.SetOpenFriendBox(mMain, _rootObject, tActionCode);
					break;
				case "k1":
					// The "k" and "j" families mirror each other: 1/14 call CheckBattle, 2/15
					// ShowBattleWin, 3/16 BattleEndGet, and 6 through 13 the same handlers. Only 4
					// and 5 differ, with SetMazeData/SetMazeMove here and
					// SetActMazeData/SetActMazeMove for "j".
					RgDataGet.CheckBattle(mMain, _rootObject, tActionCode);
					break;
				case "k2":
					RgDataGet.ShowBattleWin(mMain, _rootObject, tActionCode);
					break;
				case "k3":
					RgDataGet.BattleEndGet(mMain, _rootObject, tActionCode);
					break;
				case "k4":
					RgDataGet.SetMazeData(mMain, _rootObject, tActionCode);
					break;
				case "k5":
					RgDataGet.SetMazeMove(mMain, _rootObject, tActionCode);
					break;
				case "k6":
					RgDataGet.SetBusinessReward(mMain, _rootObject, tActionCode);
					break;
				case "k7":
					RgDataGet.SetBoxReward(mMain, _rootObject, tActionCode);
					break;
				case "k8":
					RgDataGet.SetGetDrop(mMain, _rootObject, tActionCode);
					break;
				case "k9":
					RgDataGet.SetMazeClose(mMain, _rootObject, tActionCode);
					break;
				case "k10":
					RgDataGet.SetBuyStaffData(mMain, _rootObject, tActionCode);
					break;
				case "k11":
					RgDataGet.SetDigData(mMain, _rootObject, tActionCode);
					break;
				case "k12":
					RgDataGet.GetRewardItem(mMain, _rootObject, tActionCode);
					break;
				case "k13":
					RgDataGet.GetFieldGift(mMain, _rootObject, tActionCode);
					break;
				case "k14":
					RgDataGet.CheckBattle(mMain, _rootObject, tActionCode);
					break;
				case "k15":
					RgDataGet.ShowBattleWin(mMain, _rootObject, tActionCode);
					break;
				case "k16":
					RgDataGet.BattleEndGet(mMain, _rootObject, tActionCode);
					break;
				case "h3":
					RgDataGet.ReceiveWhenBossDie(mMain, _rootObject, tActionCode);
					break;
				case "j1":
					RgDataGet.CheckBattle(mMain, _rootObject, tActionCode);
					break;
				case "j2":
					RgDataGet.ShowBattleWin(mMain, _rootObject, tActionCode);
					break;
				case "j3":
					RgDataGet.BattleEndGet(mMain, _rootObject, tActionCode);
					break;
				case "j4":
					RgDataGet.SetActMazeData(mMain, _rootObject, tActionCode);
					break;
				case "j5":
					RgDataGet.SetActMazeMove(mMain, _rootObject, tActionCode);
					break;
				case "j6":
					RgDataGet.SetBusinessReward(mMain, _rootObject, tActionCode);
					break;
				case "j7":
					RgDataGet.SetBoxReward(mMain, _rootObject, tActionCode);
					break;
				case "j8":
					RgDataGet.SetGetDrop(mMain, _rootObject, tActionCode);
					break;
				case "j9":
					RgDataGet.SetMazeClose(mMain, _rootObject, tActionCode);
					break;
				case "j10":
					RgDataGet.SetBuyStaffData(mMain, _rootObject, tActionCode);
					break;
				case "j11":
					RgDataGet.SetDigData(mMain, _rootObject, tActionCode);
					break;
				case "j12":
					RgDataGet.GetRewardItem(mMain, _rootObject, tActionCode);
					break;
				case "j13":
					RgDataGet.GetFieldGift(mMain, _rootObject, tActionCode);
					break;
				case "j14":
					RgDataGet.CheckBattle(mMain, _rootObject, tActionCode);
					break;
				case "j15":
					RgDataGet.ShowBattleWin(mMain, _rootObject, tActionCode);
					break;
				case "j16":
					RgDataGet.BattleEndGet(mMain, _rootObject, tActionCode);
					break;
				case "l1": // 每日签到
					RgDataGet.UpdateSignData(mMain, _rootObject, tActionCode);
					break;
				case "l2":  // 体力领取
					RgDataGet.UpdatePowerData(mMain, _rootObject, tActionCode);
					break;
				case "l4":
					RgDataGet.UpdateLevelUpPay(mMain, _rootObject, tActionCode);
					break;
				case "l5":
					RgDataGet.UpdateDiscountData(mMain, _rootObject, tActionCode);
					break;
				case "l6": // 在线奖励
					RgDataGet.UpdateOnlineReward(mMain, _rootObject, tActionCode);
					break;
				case "l7":
					RgDataGet.UpdateCMoney(mMain, _rootObject, tActionCode);
					break;
				case "l8":
					RgDataGet.SetKeyCode(mMain, _rootObject, tActionCode);
					break;
				case "l9":
					RgDataGet.SetChooseCard(mMain, _rootObject, tActionCode);
					break;
				case "l10":
					RgDataGet.SetTenChoose(mMain, _rootObject, tActionCode);
					break;
				case "m1":
					RgDataGet.SetNpcBuyData(mMain, _rootObject, tActionCode);
					break;
				case "m2":
					RgDataGet.SetNpcSellData(mMain, _rootObject, tActionCode);
					break;
				case "m3":
					RgDataGet.SetNpcNeedData(mMain, _rootObject, tActionCode);
					break;
				case "m5":
					RgDataGet.SetNpcOrderRefuse(mMain, _rootObject, tActionCode);
					break;
				case "m6":
					RgDataGet.SetNpcOrderCommit(mMain, _rootObject, tActionCode);
					break;
				case "m8":
					RgDataGet.SetNpcFundAccept(mMain, _rootObject, tActionCode);
					break;

				case "n2": // 沙见拿肉
					RgDataGet.SetBakeMeat(mMain, _rootObject, tActionCode);
					break;
				case "n4": // 一笔画做酒
					RgDataGet.SetBarMake(mMain, _rootObject, tActionCode);
					break;
				case "n5": // 咖啡师做饭
					RgDataGet.SetCoffeeFood(mMain, _rootObject, tActionCode);
					break;
				case "n6": // 扭蛋机购买鸡蛋
					RgDataGet.SetBuyEgg(mMain, _rootObject, tActionCode);
					break;
				case "n7": // 喂产蛋
					RgDataGet.SetFeedEgg(mMain, _rootObject, tActionCode);
					break;
				case "n8": // 取蛋
					RgDataGet.SetGotEgg(mMain, _rootObject, tActionCode);
					break;
					
				case "g1":
					RgDataGet.BuyStall(mMain, _rootObject, tActionCode);
					break;
					
				case "g2":
					RgDataGet.UpdateAdTime(mMain, _rootObject, tActionCode);
					break;
					
				case "g3":
					RgDataGet.SetListGood(mMain, _rootObject, tActionCode);
					break;
					
				case "g4":
					RgDataGet.SetDownGood(mMain, _rootObject, tActionCode);
					break;
					
				case "g5":
					RgDataGet.SetAd(mMain, _rootObject, tActionCode);
					break;
					
				case "g6":
					RgDataGet.BuyFriStall(mMain, _rootObject, tActionCode);
					break;

				case "g7":
					RgDataGet.GetMoneyForStall(mMain, _rootObject, tActionCode);
					break;

				case "g8":
					RgDataGet.SetBuyRate(mMain, _rootObject, tActionCode);
					break;
					
				case "t4":
					RgDataGet.UpdateT4Data(mMain, _rootObject, tActionCode);
					break;
					
				case "p3":
				case "p5":
				case "p7":
					// Three payment keys share GetPayData.
					RgDataGet.GetPayData(mMain, _rootObject, tActionCode);
					break;
					
				case "p4":
				case "p6":
				case "p8":
					// These keys call CantInputForUI here because "action" is excluded from the
					// general CantInputForUI call after the switch. In this switch they are the
					// only keys that make that call directly.
					UWinTool.ShowTextPrompt(UMain.mr, "支付结束", 10, 0f);
					UMain.mr.newBoard.CantInputForUI();
					break;
					
				case "n1": // 料理人
					RgDataGet.ClearRefresh(mMain, _rootObject, tActionCode);
					break;
					
				case "n3": // 算命师
					RgDataGet.Divine(mMain, _rootObject, tActionCode);
					break;
					
				case "n9": // 娃娃购物狂
					RgDataGet.DollRefresh(mMain, _rootObject, tActionCode);
					break;
					
				// Unknown keys still got CheckCubChange above and still receive the shared updates
				// below.
				default:
					break;
				}
				break;
			default:
				break;
			}
			
			// actiom返回时，有特殊情况，不处理，否则返回CantInputForUI状态
			if (tAc != "action" &&
			    tAc != "depot" &&
			    tAc != "mail" &&
			    tAc != "exchange" &&
			    tAc != "maintip") {
				// The five request types listed above skip this step; every other type, including
				// unmatched ones, calls CantInputForUI whenever newBoard exists.
				if (UMain.mr.newBoard != null) { // 不能输入管理类
					UMain.mr.newBoard.CantInputForUI();
				}
			}
			
			// Zero is treated as "no value", so a response without fguide leaves the stored one
			// untouched.
			if (_rootObject.fguide != 0) {
				Dt.inst.fguide = _rootObject.fguide;
			}
			
			// The same value is stored again further down, where a non-empty mguide also advances
			// lesson progress.
			if (!string.IsNullOrEmpty(_rootObject.mguide)) {
				Dt.inst.mguide = _rootObject.mguide;
			}
			
			// 升级
			if (_rootObject != null && _rootObject.l != 0) {
				// Stored whenever l is nonzero; the level-up flow itself runs only when the
				// response carries a key and no talk group is active, so in every other case the
				// values stay stored without the flow running.
				Dt.inst.dlevelup = _rootObject.l;
				Dt.inst.dlevelpl = _rootObject.pl;
				
				if (_rootObject.key != null) {
					// 如果当前有对话 不进行升级引导
					if (TalkMgr.inst.mCurTalkGroup == null) {
						// 升级
						RgDataGet.LevelUp(UMain.mr, Dt.inst.dlevelpl);
					}
				}
			}
			
			// 更新npc
			if (_rootObject != null && Dt.inst.evtnpc != _rootObject.evtnpc) {
				// Updated and refreshed only when the value differs from the stored one.
				Dt.inst.evtnpc = _rootObject.evtnpc;
				
				// The refresh needs all three conditions together: the scene is finished,
				// Cf.IS_SET_BUILD is false and the mini depot window is closed. If any fails, the
				// new value is stored but not shown until a later change passes the test.
				if (SceneMgr.inst.isFinished && !Cf.IS_SET_BUILD &&
				    UMain.mr.uWinMiniDepot == null) {
					RgDataGet.RefreshEvtNpc(mMain, Dt.inst.evtnpc);
				}
			}
			
			if (_rootObject != null) {
				// Overwritten on every response, including with null when the field is absent; the
				// refresh happens only once the scene has finished.
				Dt.inst.randnpc = _rootObject.randnpc;
				
				if (SceneMgr.inst.isFinished) {
					RgDataGet.RefreshNpc(mMain, _rootObject.randnpc);
				}
			}
			
			if (_rootObject != null) {
				// Follows the same rule as randnpc: always overwritten, refreshed only when the
				// scene has finished.
				Dt.inst.enemynpc = _rootObject.enemynpc;
				
				if (SceneMgr.inst.isFinished) {
					RgDataGet.RefreshEnemyNpc(mMain, _rootObject.enemynpc);
				}
			}
			
			if (!string.IsNullOrEmpty(_rootObject.mguide)) {
				Dt.inst.mguide = _rootObject.mguide;
				
				// The exact float comparison with 101f means this branch runs only when progress
				// holds that value; any other value skips the lesson jump.
				if (LessonMgr.inst.mLines.Count > 0 && SceneMgr.inst.progress == 101f) {
					// Example: mguide "3,7,2" with mCurLine.mid 1 gives nn[1] = "7". If lessons[i]
					// has mid 7 and mHasNext, and the current lesson is not lessons[i+1], then
					// lessons[i+1] starts. mCurLine.mid must be a valid index into nn or the
					// lookup throws.
					string[] nn = Dt.inst.mguide.Split(char.Parse(","));
					if (LessonMgr.inst.mCurLine != null) {
						for (int i = 0; i < LessonMgr.inst.mCurLine.mLessons.Count; i++) {
							// The test reads mLessons[i + 1], so it relies on mHasNext being true
							// only when a following lesson exists in the list.
							if (nn[LessonMgr.inst.mCurLine.mid]
							    == LessonMgr.inst.mCurLine.mLessons[i].mid.ToString() &&
							    LessonMgr.inst.mCurLine.mLessons[i].mHasNext &&
							    (LessonMgr.inst.mCurLesson.mid != LessonMgr.inst.mCurLine.mLessons[i + 1].mid)) {
								LessonMgr.inst.StartLesson(LessonMgr.inst.mCurLine, LessonMgr.inst.mCurLine.mLessons[i + 1]);
							}
						}
					}
				}
				if (LessonMgr.inst.mCurLesson != null) {
					// Runs whenever mguide is non-empty, whether or not a new lesson was started
					// above.
					LessonMgr.inst.mCurLesson.SetWait(false);
				}
				
				LessonMgr.inst.CheckLessonTips();
			}
			
			// 领取体力物品
			if (_rootObject != null && _rootObject.receive != null && _rootObject.receive.item != null) {
				// Only a response that carries receive.item replaces the stored items and
				// refreshes the get-item window.
				Dt.inst.itemReceive = _rootObject.receive.item;
				UMain.mr.UpdateWinGetItem();
			}
			
			//更新newsign
			if (_rootObject != null && _rootObject.cbb != null && UMain.mr.menu != null) {
				// dCbb is stored only when the menu exists, so while the menu is absent a new cbb
				// value is dropped rather than kept for later.
				Dt.inst.dCbb = _rootObject.cbb;
				UMain.mr.menu.CheckCbbNewSign();
				UMain.mr.menu.UpdateActivityBtn();
			}
			
			if (_rootObject != null && _rootObject.cbb != null && UMain.mr.uWinGem != null) {
				// Checked separately from the menu, so the gem window updates even when no menu is
				// open.
				UMain.mr.uWinGem.UpdateOneYuan();
			}
			
			// 战斗界面过关斩将中有文本提示
			if (!string.IsNullOrEmpty(_rootObject.stat) && _rootObject.key != "b12") { 	// 追加_rootObject.key == b12是表示换过装的，需要收到数据后进行提示
				// The prompt shows for any non-empty stat except on "b12" responses.
				UWinTool.ShowTextPrompt(UMain.mr, _rootObject.stat, 10, 0f);
			}
			
			if (_rootObject.tooltip != null) {
				Dt.inst.dToolTip = _rootObject.tooltip;
				
				if (UMain.mr.uWinRoundPan != null) {
					// This is the last step, so the early return only suppresses the tooltip
					// popup; the tooltip is already stored in Dt.inst.dToolTip.
					return;
				}
				
				UWinTool.ShowToolTip(UMain.mr, Dt.inst.dToolTip);
			}
		}
	}
}
