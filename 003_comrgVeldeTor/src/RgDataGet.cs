/*
 * Turns decoded server responses into client state. Each public handler takes the UMain root, an
 * RgModel response and an integer action code. It copies the response sections that are present
 * into the shared Dt.inst store, then refreshes, opens or advances the UMain window or board that
 * the response belongs to. The action code picks the follow-up: open a window, update one that is
 * already open, or send another request through RgNetwork.SendHttp. The store is written before
 * the UI call in nearly every handler, so windows read the new values. CheckBag and SetDCsbData
 * are shared helpers: CheckBag turns rs codes "7", "8" and "9" into prompts chosen by data.key,
 * and SetDCsbData keeps Dt.inst.dCsb.ts in step with buildings that are placed, updated or stored
 * away.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using ProtoBuf;
namespace com.rg.VeldeTor
{
	/// <summary>
	/// Holds no per-call state. Every handler writes into Dt.inst or into the UMain window objects,
	/// so each result is visible to any code that reads those singletons. Many handlers call window
	/// members such as uWinAirship or uWinStall without a null check, so those windows must already
	/// exist when the matching response arrives.
	/// </summary>
	public static class RgDataGet
	{
		private static MDele.MCallback sm;


		private static Dictionary<string, int> sn;

		private static Dictionary<string, int> so;

		private static Dictionary<string, int> sq;

		private static MDele.MCallback sr;

		private static MDele.MCallback ss;

		private static MDele.MCallback su;

		private static MDele.MCallback sw;

		private static MDele.MCallback sx;

		private static MDele.MCallback sy;

		private static MDele.MCallback sz;

		private static MDele.MCallback ta;

		/// <summary>
		/// Binds to a native function linked into the app's own binary. "__Internal" is the library
		/// name Unity uses for statically linked native plugins, for example on iOS.
		/// </summary>
		[DllImport("__Internal")]
		private static extern void Test1(string serverID, string serverName, string roleID, string roleName);

        /// <summary>
        /// 设置服务器列表.2016.07.28
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        public static void SetServerLIst(UMain _uMain, RgModel data, int _actionCode)
        {
            // The new server list replaces Dt.inst.dlist outright. The account window is reached
            // through the static UMain.mr rather than the passed root. Its wait indicator is
            // closed before ShowTap runs, and both steps are skipped when no account window
            // exists.
            Dt.inst.dlist = data.list;
            if (UMain.mr.uAccount!=null)
			{
                UMain.mr.uAccount.CloseWait();
                UMain.mr.uAccount.ShowTap();
			}
        }

		/// <summary>
		/// 同意协议
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		public static void SetServer(UMain _uMain, RgModel data, int _actionCode)
		{
            // The version section gates the whole login step. When it is null, neither the
            // credentials nor the version are stored, and ProcessLoginOrReg is not called.
            if (data.version != null)
			{
				// Copies the user id and key, then the version record. All three are written
				// before login processing starts, so that step sees a consistent set.
				Dt.inst.dUid = data.rguid;
				Dt.inst.dUsk = data.rgusk;
				Dt.inst.dVersion = data.version;
				// The server id is read from the version record's i field, so this line must stay
				// after dVersion is assigned.
				Dt.inst.dSid = Dt.inst.dVersion.i;


				if (_uMain.uAccount != null)
				{
					// Passing true continues the account flow. This only happens when an account
					// window exists on the passed root.
					_uMain.uAccount.ProcessLoginOrReg(true);
				}
			}
		}


		/// <summary>
		/// 如果数据库里，存在序列号，登录进来
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		public static void SetLogin(UMain _uMain, RgModel data, int _actionCode)
		{
            // Each stored credential is overwritten only when the response carries a non-empty
            // value. An empty or missing field keeps whatever Dt.inst already held.
            if (!string.IsNullOrEmpty(data.sguid))
			{
				Dt.inst.dSgUid = data.sguid;
			}
            if (!string.IsNullOrEmpty(data.sgusk))
			{
				Dt.inst.dSgUsk = data.sgusk;
			}

			// Sends a "home" request with empty parameters whether or not either credential
			// arrived.
			RgNetwork.SendHttp(_uMain, "home", "");

        }
		/// <summary>
		/// 重新登录，清缓存
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="title"></param>
		/// <param name="msg"></param>
		/// <param name="data"></param>
		public static void SetReLogin(UMain _uMain, string title, string msg, RgModel data = null)
		{
			// Shows a confirm window with the given title and message. Only the confirm callback
			// runs RgReset.StartReset, so dismissing the dialog in any other way leaves state
			// untouched. The flag true and the "退出" label are passed straight through to
			// ConfirmWinNew.
			UWinTool.ConfirmWinNew(_uMain, title, msg, delegate()
                {
                    RgReset.StartReset();
                }, true, "退出");

		}
		/// <summary>
		/// 主页，自己的home
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		public static void SetHome(UMain _uMain, RgModel data, int _actionCode)
		{
            // The whole home rebuild is skipped on a null response.
            if (data != null)
			{

                // Removes the account UI and, when present, closes the uncompress window, before
                // any home data is applied.
                _uMain.RemoveAccount();
                if (UMain.mr.uWinUncompress !=null)
                {
                    UMain.mr.uWinUncompress.CloseWin(null);
                }
                // If a maze session is running in friend mode, the friend home window is removed
                // and the maze is ended first, so the own-home load starts from a clean state.
                if (MazeMgr.inst.mIsMazeStart && MazeMgr.inst.mIsFriend)
                {
                    UMain.mr.RemoveWinFriendHome();
                    MazeMgr.inst.MazeIsEnd();
                }


				//cub用户信息
                if (data.cub != null)
				{
					// The cub record and the hero name are both replaced from the response.
					Dt.inst.dCub = data.cub;
					Dt.inst.dHeroName = data.cub.nn;
					// An empty name opens the name entry through UpdateSetName. Because the
					// rebuild block below also requires a name, the home scene is not built in
					// that case.
					if (string.IsNullOrEmpty(Dt.inst.dHeroName))
					{
						UMain.mr.UpdateSetName();
					}
                }
                // The zone notification is sent once per VeldeTor.instance. The flag is set right
                // after the call, so later home responses skip it.
                if (!VeldeTor.instance.mIsNotifyZone)
                {
                    // Uses the response's nickname and falls back to the stored cub id when it is
                    // empty. For example, nn "" and i "1234" give heroname "1234".
                    string heroname=data.cub.nn;
                    if (string.IsNullOrEmpty(data.cub.nn))
                    {
                        heroname=Dt.inst.dCub.i;
                    }
                    BSGameSdk.notifyZone("250", "bili区", Dt.inst.dCub.i, heroname);
                    VeldeTor.instance.mIsNotifyZone = true;
                }
				//csb建筑物信息
                if (data.csb != null)
				{
					Dt.inst.dCsb = data.csb;
				}
				//cbb角色女仆信息
                if (data.cbb != null)
				{
					Dt.inst.dCbb = data.cbb;
				}

				// The scene is rebuilt only after a hero name is known. The order is: load screen,
				// own-home flag, clear actors, home header, board, menu, info refresh, and finally
				// SceneMgr.inst.LoadEnd run as a task.
				if (!string.IsNullOrEmpty(Dt.inst.dHeroName))
				{
					_uMain.UpdateWinLoad();
					// Marks the view as the player's own home. SetFriendHome sets this to false.
					Cf.MINE_OR_FRIEND = true;
					//清空角色及光标
					ActorManager.inst.ClearActors();
					//主页样式，需要设置自己属性
					_uMain.UpdateHomeInfo(false);

					//更新场景布局
					_uMain.UpdateBoard();
					// Both arguments are false here.
					_uMain.UpdateMenu(false, false);
					_uMain.uHomeInfo.UpdateInfo();
					//关闭其他窗口
                    TaskManager.inst.RunSimpleTask(SceneMgr.inst.LoadEnd(false));
				}
				
				// After the rebuild, action codes 5, 6, 7, 8 and 0 each raise one SceneMgr.inst
				// flag: card, dorm, resource bag, item bag and login. Any other code raises none.
				if (_actionCode == 5)
				{
					SceneMgr.inst.isShowCard = true;
				}
				else if (_actionCode == 6)
				{
					SceneMgr.inst.isShowDorm = true;
				}
				else if (_actionCode == 7)
				{
					SceneMgr.inst.isShowResBag = true;
				}
				else if (_actionCode == 8)
				{
					SceneMgr.inst.isShowItemBag = true;
				}
				else if (_actionCode == 0)
				{
					SceneMgr.inst.isLogin = true;
				}
				
			}
		}

		/// <summary>
		/// 查看其他朋友home
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetFriendHome(UMain _uMain, RgModel data, int _actionCode)
		{
            // Each friend-home section replaces the stored one only when present. A missing
            // section keeps its earlier value, which may come from the player's own home.
            if (data != null)
			{
                //fhome朋友home信息
                if (data.fhome != null)
				{
					Dt.inst.dFhome = data.fhome;
				}
                //cub用户信息
                if (data.cub != null)
				{
					Dt.inst.dCub = data.cub;
				}
                //csb建筑物信息
                if (data.csb != null)
				{
					Dt.inst.dCsb = data.csb;
				}
                //cbb角色女仆信息
                if (data.cbb != null)
				{
					Dt.inst.dCbb = data.cbb;
				}
                //choose解锁信息，查看好友home时，不需要读取choose数据
                if (data.choose != null)
				{
					// Choose data is stored whenever it is present in the response.
					Dt.inst.dChoose = data.choose;
					
				}

				//创建我的home按钮
				_uMain.uWinFriend.GoFriendHome();

				// The order matters. The friend button is created first, then the view flag is set
				// to friend before actors are cleared, the header is switched to friend mode, the
				// friend board is built, and LoadEnd runs as a task.
				Cf.MINE_OR_FRIEND = false;
				//清空角色及光标
				ActorManager.inst.ClearActors();
				//朋友home样式，需要设置朋友属性
				_uMain.UpdateHomeInfo(true);
				//删除号包按钮，删除积压物按钮，按照对应的channel进行创建建筑（食材加工，礼物仓库，零食车）
				_uMain.UpdateFriendBoard();
				//关闭其他窗口
                TaskManager.inst.RunSimpleTask(SceneMgr.inst.LoadEnd(false));
			}
		}


		/// <summary>
		/// 设置登录初始化的相关信息
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetUserData(UMain _uMain, RgModel data, int _actionCode)
		{
		}

		/// <summary>
		/// 响应照明后，数据处理（获得了新女孩时候）
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetActorData(UMain _uMain, RgModel data, int _actionCode)
		{
            // Unlike most handlers, pet and cub are assigned even when they are null. Then
            // CreatActorPet builds the pet actor from the stored pet.
            if (data != null)
			{
                //pet 一次只有一条数据
                Dt.inst.dPet = data.pet;
                //cub用户信息
                Dt.inst.dCub = data.cub;

				_uMain.uWinPet.CreatActorPet();
			}

		}

		/// <summary>
		/// 免费刷新，通知结果
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetRefreshData(UMain _uMain, RgModel data, int _actionCode)
		{
            // Only updates the store. Pet, doll and cub are each assigned even if null, and no
            // window is refreshed.
            if (data != null)
			{
                 // 一次只有一条数据
                Dt.inst.dPet = data.pet;
                // 一次只有一条数据
                Dt.inst.dDoll = data.doll;
				Dt.inst.dCub = data.cub;
			}
		}

		/// <summary>
		/// 最终通知收入结果
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetIncomeData(UMain _uMain, RgModel data, int _actionCode)
		{
            // Cub is assigned unconditionally. The pet window's actor and coin objects are
            // destroyed only when that window exists.
            if (data != null)
			{
                //cub用户信息
                Dt.inst.dCub = data.cub;

				if (_uMain.uWinPet !=null)
				{
					_uMain.uWinPet.DestoryActorAndCoin();
				}
			}
		}
		/// <summary>
		/// 购买魔女
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetBuyDollData(UMain _uMain, RgModel data, int _actionCode)
		{
            // Stores cub and doll as sent, including nulls, and makes no UI call.
            if (data != null)
			{
				Dt.inst.dCub = data.cub;

                //doll宠物信息
                Dt.inst.dDoll = data.doll;
			}
		}

        /// <summary>
        /// 魔法阵游戏
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMagicDataInside(UMain _uMain, RgModel data, int _actionCode)
        {
            // Requires the magic section and its ts list before storing anything. The window
            // receives the section's l value directly rather than reading it back from the store.
            if (data != null && data.magic != null && data.magic.ts != null)
            {
                Dt.inst.dMagic = data.magic;

                // uWinMagic must be open on the passed root.
                _uMain.uWinMagic.UpdateMagicInfo(data.magic.l);
            }
        }


		/// <summary>
		/// 投递订单,cub
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetSubmitOrder(UMain _uMain, RgModel data, int _actionCode)
		{
            // The response itself must be non-null here. Cub is copied when present.
            if (data.cub != null)
			{
				Dt.inst.dCub = data.cub;
			}

            // With an order, the action code picks the window step: 1 gives AddItem(true), 2 gives
            // SendOrder, and any other code gives AddItem(false). Without an order, only board
            // input is blocked for UI.
            if (data.order != null)
			{
                // 一次只返回一道订单
                Dt.inst.dOrder = data.order;

				if (_actionCode==1)
				{
					_uMain.uWinOrder.AddItem(true);
				}
				else if(_actionCode==2)
				{
					_uMain.uWinOrder.SendOrder();
				}
				else
				{
					_uMain.uWinOrder.AddItem(false);
				}
			}
            else
            {
                UMain.mr.newBoard.CantInputForUI();
            }
		}

		/// <summary>
		/// 装载进飞艇，装箱
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void LoadAirShip(UMain _uMain, RgModel data, int _actionCode)
		{
            // Cub and shipping are each replaced when present. The box view refreshes whether or
            // not they were.
            if (data.cub != null)
			{
                // 仓库返回自己的仓库
				Dt.inst.dCub = data.cub;
			}

            if (data.shipping != null)
			{
                // 一次只会返回一艘飞艇数据
				Dt.inst.dShipping = data.shipping;
			}
			
			// Only action code 1 passes true. Codes 0, 2 or any other value pass false.
			if (_actionCode==1)
			{
				_uMain.uWinAirship.UpdateCurBoxInfo(true);
			}
			else
			{
				_uMain.uWinAirship.UpdateCurBoxInfo(false);
			}
		}

		/// <summary>
		/// 放弃一艘飞艇,csb建筑物信息
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void GiveUpAirShip(UMain _uMain, RgModel data, int _actionCode)
		{
            // Cbb is replaced when present, and then the airship window's give-up view updates
            // either way.
            if (data.cbb != null)
			{
				Dt.inst.dCbb = data.cbb;
			}

			_uMain.uWinAirship.UpdateGiveUpAirShip();
		}
		/// <summary>
		/// 新发进飞艇
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetNewAirShip(UMain _uMain, RgModel data, int _actionCode)
		{
            // Cub and cbb are each replaced when present, and then a new airship is created in the
            // window.
            if (data.cub != null)
			{
				Dt.inst.dCub = data.cub;
			}

            if (data.cbb != null)
			{
                // 现在cbb返回 飞艇{id							number	女仆ID	O
                Dt.inst.dCbb = data.cbb;
			}

			_uMain.uWinAirship.CreatNewAirShip();
		}
		/// <summary>
		/// 呼叫朋友支援
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetFriendHelp(UMain _uMain, RgModel data, int _actionCode)
		{
            // The friend request step runs only when shipping data came back.
            if (data.shipping != null)
			{
                //返回相应的飞艇数组
				Dt.inst.dShipping = data.shipping;
				_uMain.uWinAirship.FriendRequst();
			}
		}

		/// <summary>
		/// 增加朋友的的飞艇信息
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetFriendAirLoad(UMain _uMain, RgModel data, int _actionCode)
		{

            // Same flow as LoadAirShip, but it targets the friend airship window. Action code 1
            // passes true, and every other code passes false.
            if (data.cub != null)
			{
                //哪个用户的ID返回，一定是当前用户啊
				Dt.inst.dCub = data.cub;
			}

            if (data.shipping != null)
			{
                //一次只返回一艘飞艇
				Dt.inst.dShipping = data.shipping;
			}

			if (_actionCode==1)
			{
				_uMain.uWinFriAirship.UpdateCurBoxInfo(true);
			}
			else
			{
				_uMain.uWinFriAirship.UpdateCurBoxInfo(false);
			}
		}

		/// <summary>
		/// 发出飞艇
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetShipGo(UMain _uMain, RgModel data, int _actionCode)
		{
            // Cub and cbb are each replaced when present, and then ShipGo runs whether or not they
            // were.
            if (data.cub != null)
			{
                // 仓库返回自己的仓库
				Dt.inst.dCub = data.cub;
			}

            if (data.cbb != null)
			{
                // 因为返回的飞艇信息有不管
				Dt.inst.dCbb = data.cbb;
			}

			_uMain.uWinAirship.ShipGo();
		}

		

		/// <summary>
		/// 拿取建筑物结果
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetTheBuild(UMain _uMain, RgModel data, int _actionCode)
		{
            // The response must be non-null. The action code selects placement (1 to 3),
            // store-away (4), drag (5), single collect (6), collect all (7), upgrade (8), item
            // withdrawal (11) or the code 80 binfo path.
            if (data != null)
			{
                //获得建筑物,9,11,12返回
                if (data.receive != null && data.receive.build!=null)
				{
					// A returned building sets mNewBuildSetSuccess on the root; this method never
					// clears it. The building also becomes the received building and is merged
					// into dCsb through SetDCsbData type 1.
					_uMain.mNewBuildSetSuccess = true;
					Dt.inst.dBuildReceive = data.receive.build;
                    SetDCsbData(1, data.receive.build);
				}

                 //放置
				if (_actionCode == 1 || _actionCode == 2 || _actionCode == 3)
				{
					//建筑物放置成功
					if (_uMain.newBoard != null && _uMain.mNewBuildSetSuccess)
					{
						// For placement codes, SetBuildSuccess runs only if the board exists and
						// the success flag is set. That flag can still be true from an earlier
						// response.
						_uMain.newBoard.SetBuildSuccess();
					}
					
                    // Only code 1 with a non-empty rs stores rs into dNewItemrs and shows the new
                    // building info.
                    if (_actionCode == 1 && !string.IsNullOrEmpty(data.rs))
					{
						Dt.inst.dNewItemrs = data.rs;
						_uMain.newBoard.ShowNewBuildInfo(Dt.inst.dNewItemrs);
					}

					// For codes 1 to 3, building transparency is restored and the mini depot
					// reappears when that window exists.
					_uMain.newBoard.RecoverBuildAlpha();

					if (UMain.mr.uWinMiniDepot != null)
					{
						UMain.mr.uWinMiniDepot.Appear();
					}
				}
                //收起
                else if (_actionCode == 4) // HomeMove
                {
                    //收起成功的话就修改布局信息，手动收起布局
                    if (data.rs!=null && data.rs == "1")
                    {
                        // Store-away only acts when rs equals "1". The moved building is inserted
                        // into the mini depot, and its bid is removed from dCsb through
                        // SetDCsbData type 2. Both happen while newBoard.mCurMoveBuild still
                        // points at it, before RemoveOneBuildSuccess.
                        if (UMain.mr.uWinMiniDepot != null)
                        {
                            _uMain.uWinMiniDepot.InsertBuildItem(_uMain.newBoard.mCurMoveBuild);
                        }
                        //收起建筑
                        SetDCsbData(2, null, _uMain.newBoard.mCurMoveBuild.mBid);

                        if (_uMain.newBoard != null)
                        {
                            _uMain.newBoard.RemoveOneBuildSuccess();
                            _uMain.newBoard.RecoverBuildAlpha();
                        }
                    }
                }
                //拖动
                else if (_actionCode == 5) // HomeMove
                {
                    //当缩回失败时，复原，搜索不到店铺的话也复原
                    if (_uMain.newBoard != null)
                    {
                        // A drag response restores or updates the building layout whenever the
                        // board exists, whatever data came back.
                        _uMain.newBoard.UpdateChangeBuild();
                    }
                }
                else if (_actionCode == 6)
                {
                    //建筑收获
                    if (_uMain.newBoard != null && data.receive!=null && data.receive.build!=null)
                    {
                        // Single collect updates the received building and the board's collect
                        // display, but only when both the board and receive.build exist.
                        Dt.inst.dBuildReceive = data.receive.build;
                        _uMain.newBoard.UpdateBuildCollect(data.receive.build);
                    }
                    
					if (!string.IsNullOrEmpty(data.rs))
					{
						// A non-empty rs is kept in dNewItemrs and shown as new-item info on the
						// board.
						Dt.inst.dNewItemrs = data.rs;
						_uMain.newBoard.ShowNewItemInfo(Dt.inst.dNewItemrs);
					}

					// CheckBag may then show a full-storage prompt, depending on rs and data.key.
					CheckBag(_uMain, data);
					
                }
                else if(_actionCode==7)
                {
                    //建筑全部收获
                    if (_uMain.newBoard != null && data.csb!=null && data.csb.ts!=null)
                    {
                        // Collect-all walks data.csb.ts and updates each building's collect
                        // display. It does not write data.csb into Dt.inst.
                        foreach (DNetCsb.CsbTs t in data.csb.ts)
                        {
                            _uMain.newBoard.UpdateBuildCollect(t);
                        }
                    }
                    
                }
                else if (_actionCode == 8)
                {
                    //建筑升级
                    if (data.binfo != null)
                    {
                        // The upgrade path stores binfo and cub together and refreshes the level
                        // window before any effect plays.
                        Dt.inst.dBInfo = data.binfo;
                        Dt.inst.dCub = data.cub;
                        _uMain.uWinBuildLevel.UpdataLevelInfo();

                        if (_uMain.newBoard != null && data.receive!=null && data.receive.build!=null)
                        {
                            Dt.inst.dBuildReceive = data.receive.build;

                            // The z field holds grid coordinates as "x,y". For example, "3,5"
                            // becomes the key Vector2(3,5). int.Parse throws if either part is not
                            // a whole number.
                            string[] gridsA = Dt.inst.dBuildReceive.z.Split(new char[] { ',' });
                            Vector2 pos = new Vector2(int.Parse(gridsA[0]), int.Parse(gridsA[1]));

                            //建筑升级 特效表现
                            Vector3 gridPos = _uMain.newBoard.mDicGridsOffset[pos].transform.position;
                            // The effect is placed at the grid cell's transform, shifted 0.2 units
                            // down on y.
                            Vector3 _realBuildPos = new Vector3(gridPos.x, gridPos.y - 0.2F, gridPos.z);

                            // The building is looked up by bid on the board. Its table id gives
                            // the upgrade effect name, and the effect is destroyed after 1.5.
                            Build ci = _uMain.newBoard.mDicHadBuild[data.receive.build.bid];
                            string _effectName = TableMgr.inst.GetBuildData(ci.mId).buildlvname;
                            Effect _effect2 = EffectMgr.inst.AddEffect(_realBuildPos, EffectType.SceneEffect, _effectName, 0);

                            EffectMgr.inst.DestroyEffect(_effect2, 1.5F);
                        }
                    }
                    // Board input is blocked for UI on every code 8 response, including one
                    // without binfo.
                    UMain.mr.newBoard.CantInputForUI();
                    
                }
                else if (_actionCode == 11)
                {
                    //取出道具
                    if (data.depot != null)
                    {
                        // The depot section is wrapped through RD.Create into an RDDepot before
                        // the shop's sell info refreshes.
                        Dt.inst.dDepot = RD.Create<RDDepot>(data.depot);

                        _uMain.uWinShop.UpdateSellBuildInfo();
                    }
                }
				else if (_actionCode == 80)
				{
					if (data.binfo != null)
					{
						// Code 80 stores binfo and closes the building level window.
						Dt.inst.dBInfo = data.binfo;
						_uMain.RemoveWinBuildLevel();
					}
				}
			}
		}

		/// <summary>
		/// 更换地面
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetGround(UMain _uMain, RgModel data, int _actionCode)
		{
            // The response must be non-null. Ground tiles change and the menu closes only when cub
            // data is present.
            if (data.cub != null)
			{
				Dt.inst.dCub = data.cub;
				_uMain.newBoard.ChangeGrids();
				_uMain.menu.CloseMenu();
			}
		}

		/// <summary>
		/// 收获所有建筑
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetCollectAll(UMain _uMain, RgModel data, int _actionCode)
		{
			// The depot is wrapped and stored, and the mini depot runs its collect-all step. Then,
			// for each depot item, the first dCsb.ts entry with the same bid is removed. For
			// example, depot bids {4, 9} with csb bids [2, 4, 9] leave [2].
			if (data.depot != null)
			{
                // 当返回的 numfull为1时，集体后的物品也已满这时要弹出窗口提示 返回depot物品翻牌{
				Dt.inst.dDepot = RD.Create<RDDepot>(data.depot);
				_uMain.uWinMiniDepot.CollectAllBuild();
				
				// 收获后积压物变少了保存下来
				foreach (RDDepotItem depot in Dt.inst.dDepot.ts)
				{
					for (int i = 0; i < Dt.inst.dCsb.ts.Count; i++)
					{
						if (Dt.inst.dCsb.ts[i].bid == depot.bid)
						{
							Dt.inst.dCsb.ts.RemoveAt(i);
							// Stopping after the first match keeps the index valid after RemoveAt
							// and removes at most one entry per depot item.
							break;
						}
					}
				}
			}
		}
		

		/// <summary>
		/// 
		/// kn-装运飞艇的货箱光栅   
		/// w5-女仆光栅
		/// w7-礼物赠送光栅
		/// </summary>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		/// <param name="key"></param>
        public static void CheckCubChange(UMain _uMain, RgModel data, int _actionCode, string key)
		{
            // When the home header exists, the incoming cub is compared field by field with the
            // stored one. Gold (s), gems (g) and the part of p before "/" are copied only when the
            // incoming value is lower, and each copy refreshes its own display.
            if (data.cub != null)
			{
				//现在没有经验值这一块了,不能加等级的限制了，sheceId也没有，其他可以添加
				//注意，正在挖矿窗口不能滚动条=数值会和元数据一样
				if (UMain.mr.uHomeInfo != null)
				{
					// Both p strings are split on "/" first. For example, incoming "25/100"
					// against stored "30/100" compares 25 with 30 and copies p, while incoming
					// "35/100" leaves it unchanged.
					string[] sArray2 = data.cub.p.Split(new char[] { '/' });
					string[] sArr2 = Dt.inst.dCub.p.Split(new char[] { '/' });

                    if (data.cub.s < Dt.inst.dCub.s)
					{
						Dt.inst.dCub.s = data.cub.s;
						UMain.mr.uHomeInfo.UpdateGold();
                    }
                    if (data.cub.g < Dt.inst.dCub.g)
					{
						Dt.inst.dCub.g = data.cub.g;
						UMain.mr.uHomeInfo.UpdateGem();
					}

                    if (UtilG.ConvertToInt32(sArray2[0]) < UtilG.ConvertToInt32(sArr2[0]))
					{
						Dt.inst.dCub.p = data.cub.p;
						UMain.mr.uHomeInfo.UpdateEnergy();
					}
				}
			}
            // For key "b6", the handler stops early without a received building. Otherwise it
            // records that building, and for the board building with the same bid it stores cub
            // and sets mCubIsBack.
            if (key == "b6")
            {
                //可能送礼物的时候数据变了，举例，光栅满，或者点击高速，光栅变少，然后两个请求一起发送，最先返回关闭光栅，一切按计划进行
                //然后其中一个又返回，必须清除当前建筑物，刷新当前建筑情况了
                if (data.receive == null || data.receive.build == null)
                {
                    return;
                }
                Dt.inst.dBuildReceive = data.receive.build;

                // Every entry in mDicHadBuild is scanned, and the bid is compared on each one.
                foreach (KeyValuePair<int, Build> kpair in UMain.mr.newBoard.mDicHadBuild)
                {
                    if (kpair.Key == data.receive.build.bid)
                    {
                        if (data.cub != null)
                        {
                            Dt.inst.dCub = data.cub;
                        }
                        kpair.Value.mCubIsBack = true;
                    }
                }
            }
            else
            {
                // For any other key, the whole cub replaces the stored one, which follows the
                // field-by-field copy above. The header refreshes unless it is in friend-ask mode.
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                    if (_uMain.uHomeInfo !=null && !_uMain.uHomeInfo.IsAskFriend)
                    {
                        _uMain.uHomeInfo.UpdateInfo();
                    }
                }
            }
		}

        //csb建筑物信息 1:修改数据库，2:修改本地数据库,主要针对收获建筑
        public static void SetDCsbData(int _type, DNetCsb.CsbTs _build, int _bid=0)
        {
            // Type 1 upserts a building by bid. For example, with ts bids [1, 2], an incoming bid
            // 2 replaces index 1, while bid 5 is appended. Any other type removes entries with
            // _bid, and _build is not read.
            if (_type == 1)
            {
                bool bcsbSet = false;
                for (int i = 0; i < Dt.inst.dCsb.ts.Count; i++)
                {
                    if (Dt.inst.dCsb.ts[i].bid == _build.bid)
                    {
                        Dt.inst.dCsb.ts[i] = _build;
                        // On a replace, the board's matching building gets the new net data. The
                        // board dictionary is indexed directly, so a stored bid must also be on
                        // the board. Appends do not touch the board.
                        UMain.mr.newBoard.mDicHadBuild[_build.bid].mNetData = _build;
                        bcsbSet = true;
                        break;
                    }
                }
                if (!bcsbSet)
                {
                    Dt.inst.dCsb.ts.Add(_build);
                }

                
            }
            else
            {
                Debug.Log("删除了  _bid============"+_bid);
                // Each pass compares ts[i].bid with _bid and removes the matching entry by value.
                for (int i = 0; i < Dt.inst.dCsb.ts.Count; i++)
                {
                    if (Dt.inst.dCsb.ts[i].bid == _bid)
                    {
                        Dt.inst.dCsb.ts.Remove(Dt.inst.dCsb.ts[i]);
                    }
                }
            }
        }

        //处理升级的问题
        public static void LevelUp(UMain _uMain, int level)
        {
            // Maze input is blocked while a maze is running, before the unlock tip for the new
            // level is shown.
            if (MazeMgr.inst.mIsMazeStart)
            {
                MazeMgr.inst.CantInput();
            }
            _uMain.UpdateUnlockTip(level);
        }
        /// <summary>
        /// 刷新事件npc
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="evtnpc"></param>
        public static void RefreshEvtNpc(UMain _uMain, string evtnpc)
        {
            // Event NPCs are refreshed only when the board exists and Cf.IS_SET_BUILD is false,
            // which keeps them unchanged during building placement.
            Debug.Log("refresh npc!!!");

            if (_uMain.newBoard != null && !Cf.IS_SET_BUILD)
            {
                _uMain.newBoard.RefreshEvtNpc(evtnpc);
            }
        }

        /// <summary>
        /// 刷新任务npc
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="tasknpc"></param>
        public static void RefreshNpc(UMain _uMain, string tasknpc)
        {
            // The task NPC string is passed to the board unchanged, but only when a board exists.
            if (_uMain.newBoard != null)
            {
                _uMain.newBoard.RefreshTaskNpc(tasknpc);
            }
        }
        public static void RefreshEnemyNpc(UMain _uMain, string enemynpc)
        {
            // Same guard as RefreshNpc, for enemy NPCs.
            if (_uMain.newBoard != null)
            {
                _uMain.newBoard.RefreshEnemyNpc(enemynpc);
            }
        }
		
        /// <summary>
        /// 零食货车，不能卖东西了，返回，ID未变化
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetBShopData(UMain _uMain, RgModel data, int _actionCode)
        {
            // The shop section is wrapped through RD.Create into an RDBShop when present. Action
            // code 0 opens or refreshes the shop, code 2 adds a Shop item, and code 5 sets the
            // menu's switch flag before refreshing. Any other code only stores.
            if (data != null)
            {
                if (data.bshop != null)
                {
                    Dt.inst.dBShop = RD.Create<RDBShop>(data.bshop);
                }
                if (_actionCode == 0)
                {
                    _uMain.UpdateWinShop();
                }
                else if (_actionCode == 2)
                {
                    _uMain.uWinShop.AddItem(ItemType.Shop);
                }
                else if (_actionCode == 5)
                {
                    _uMain.menu.mIsSwitchShopBtn = true;
                    _uMain.UpdateWinShop();
                }
            }
        }

        //道具商店
		public static void SetIShopData(UMain _uMain, RgModel data, int _actionCode)
		{
            // Both the response and ishop must be present. The three checks are separate ifs: code
            // 0 opens the item shop in Shop mode, code 1 refreshes the list after a purchase, and
            // code 2 switches the open window back to Shop.
            if (data != null && data.ishop != null)
			{
				Dt.inst.dIshop = data.ishop;

				if (_actionCode == 0)
				{
					UMain.mr.UpdateWinItemShop(UWinItemShop.ShopType.Shop);
				}

				if (_actionCode == 1)
				{
					UMain.mr.uWinItemShop.UpdateListWhenBuy();
				}

                if (_actionCode == 2)
                {
                    UMain.mr.uWinItemShop.ChangeShow(UWinItemShop.ShopType.Shop);
                }
			}
		}

        /// <summary>
        /// 返回绑定活动数据，又刷新一次活动界面的数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetExchangeData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Code 0 with the item shop already open switches it to the exchange view and returns.
            // Code 0 with no shop open only stores the data.
            if (data != null && data.exchange != null)
            {
                Dt.inst.dExchange = data.exchange;

                if (_actionCode == 0 && UMain.mr.uWinItemShop != null)
                {
                    UMain.mr.uWinItemShop.ChangeShow(UWinItemShop.ShopType.ExChange);
                    return;
                }
                if (_actionCode == 1)
                {
                    // Code 1 with an empty exchange list shows "当前没有活动" and returns without
                    // opening the window.
                    if (data.exchange.ts.Count == 0)
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "当前没有活动", 10, 0);
                        return;
                    }

                    UMain.mr.UpdateWinItemShop(UWinItemShop.ShopType.ExChange);
                }
            }
        }

        /// <summary>
        /// 兑换活动
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void Exchange(UMain _uMain, RgModel data, int _actionCode)
        {
            // The exchange section replaces the stored one, and the action code is handed to the
            // open item shop unchanged.
            if (data != null && data.exchange != null)
            {
                Dt.inst.dExchange = data.exchange;
                UMain.mr.uWinItemShop.UpdateListWhenExchange(_actionCode);
            }
        }

        /// <summary>
        /// 委托数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetTaskData(UMain _uMain, RgModel data, int _actionCode)
		{
			// Code 0 opens the task window. Codes 1 and 2 update its sign first, then add a task
			// (1) or refresh the list (2). Board input is blocked for UI for every code that
			// passes the check.
			if (data != null && data.task != null)
			{
				Dt.inst.dTask = data.task;
				if (_actionCode == 0)
				{
					_uMain.UpdateWinTask();
				}
				else if (_actionCode == 1)
				{
					_uMain.uWinTask.UpdateSign();
					_uMain.uWinTask.AddTask();
				}
				else if (_actionCode == 2)
				{
					_uMain.uWinTask.UpdateSign();
					_uMain.uWinTask.UpTaskList();
				}

                UMain.mr.newBoard.CantInputForUI();
			}
		}

        /// <summary>
        /// 红包+积压物，主要用来收获建筑物时，增加积压物，点击高速收获奖励，节日奖励
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetDepotData(UMain _uMain, RgModel data, int _actionCode)
		{
            // The depot is wrapped through RD.Create when present. Code 2 adds a Depot item to the
            // shop, and code 3 reloads the mini depot's data.
            if (data != null)
			{
                if (data.depot != null)
				{
					Dt.inst.dDepot = RD.Create<RDDepot>(data.depot);
				}

				if (_actionCode == 2)
				{
					_uMain.uWinShop.AddItem(ItemType.Depot);
				}
				else if (_actionCode == 3)
				{
					UMain.mr.uWinMiniDepot.InitMiniData();
				}
			}
		}

        /// <summary>
        /// 素材背包，只能购买，不返回数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetBagData(UMain _uMain, RgModel data, int _actionCode)
		{
            // The bag is stored when present, and then the action code chooses the window: 0 item
            // bag, 3 resource bag, 5 list goods, 10 barb, 20 divine, 30 doll, 40 bar. Any other
            // code only stores.
            if (data != null)
			{
                if (data.bag != null)
				{
					Dt.inst.dBag = data.bag;
				}

                if (_actionCode == 0)
				{
					_uMain.UpdateWinBagNew(BagItemType.Item);
				}
                else if (_actionCode == 3)
				{
					_uMain.UpdateWinBagNew(BagItemType.Res);
				}
				else if (_actionCode == 5)
				{
					UMain.mr.UpdateWinListGoods();
				}
				else if (_actionCode == 10)
				{
					UMain.mr.UpdateWinBarb();
				}
				else if (_actionCode == 20)
				{
					UMain.mr.UpdateWinDivine();
				}
				else if (_actionCode == 30)
				{
					UMain.mr.UpdateWinDoll();
				}
				else if (_actionCode == 40)
				{
					UMain.mr.UpdateWinBar();
				}
			}
		}

        /// <summary>
        /// 获得建筑物升级信息
        /// </summary>
        /// <param name="_Main"></param>
        /// <param name="_data"></param>
        /// <param name="_actionCode"></param>
		public static void SetBInfoData(UMain _Main, RgModel _data, int _actionCode)
		{
			// ChangeLevel runs only when the upgrade info's bid is a building on the board and the
			// build function window is open.
			if (_data != null && _data.binfo != null)
			{
				Dt.inst.dBInfo = _data.binfo;
				//这个地方主要用来升级建筑的时候，可以同步进行Ui的判断,升级建筑没有返回本地建筑的数据库，所以取当前的数据
				if (UMain.mr.newBoard.mDicHadBuild.ContainsKey(Dt.inst.dBInfo.bid) && _Main.uWinBuildFunction != null)
				{
					_Main.uWinBuildFunction.ChangeLevel();
				}
			}
        }		

		/// <summary>
		///返回冒险区域逻辑 
		/// </summary>
		/// <param name="_Main"></param>
		/// <param name="_data"></param>
		/// <param name="_actionCode"></param>
		public static void SetAdvField(UMain _Main, RgModel _data, int _actionCode)
		{
			// Stores the field list and opens or refreshes the adventure window.
			if (_data != null && _data.advfield != null)
			{
				Dt.inst.dAdvField = _data.advfield;

				UMain.mr.UpdateWinAdven();
			}
		}
		/// <summary>
		///返回冒险地图逻辑 
		/// </summary>
		/// <param name="_Main"></param>
		/// <param name="_data"></param>
		/// <param name="_actionCode"></param>
		public static void SetAdvMap(UMain _Main, RgModel _data, int _actionCode)
		{
			// The two checks are separate. Code 0 shows the map, and code 1 adds points and then
			// shows the result.
			if (_data != null && _data.advmap != null)
			{
				Dt.inst.dAdvMap = _data.advmap;

				if (_actionCode == 0)
				{
					UMain.mr.uWinAdven.ShowMap();
				}
				if (_actionCode == 1)
				{
					UMain.mr.uWinAdven.AddPoints();
					UMain.mr.uWinAdven.ShowResult();
				}
			}
		}

		/// <summary>
		/// 返回冒险好友逻辑
		/// </summary>
		/// <param name="_Main"></param>
		/// <param name="_data"></param>
		/// <param name="_actionCode"></param>
		public static void SetAdvFri(UMain _Main, RgModel _data, int _actionCode)
		{
			// Stores the friend list for the adventure and shows it in the adventure window.
			if (_data != null && _data.advfri != null)
			{
				Dt.inst.dAdvFriend = _data.advfri;

				UMain.mr.uWinAdven.ShowFriends();
			}
		}

		/// <summary>
		///返回可以制作的平凡作品和更换的平凡作品逻辑 
		/// </summary>
		/// <param name="_Main"></param>
		/// <param name="_data"></param>
		/// <param name="_actionCode"></param>
		public static void SetBrescData(UMain _Main, RgModel _data, int _actionCode)
		{
			if (_data != null && _data.bresc != null)
			{
				// The stored bresc is read later by SetAllGirls through its bid.
				Dt.inst.dBresc = _data.bresc;
				Build _buildTemp = null;
				if (UMain.mr.newBoard.mDicHadBuild.ContainsKey(Dt.inst.dBresc.bid))
				{
					_buildTemp = UMain.mr.newBoard.mDicHadBuild[Dt.inst.dBresc.bid];
				}

				// Code 0 sends a "card" request with "&a=0" and the default action. Code 1 sends
				// the same request with action 2.
				if (_actionCode == 0)
				{
					//卡面打开时会判断部分平陡,所以没有刷新界面的需求，卡册界面走这里的话走自己的回调
					RgNetwork.SendHttp(UMain.mr, "card", "&a=0");
				}
				if (_actionCode == 1)
				{
					//卡册界面走这里就是传0，将0也传给action（注意）
					RgNetwork.SendHttp(UMain.mr, "card", "&a=0",2);
				}
			}
		}

		/// <summary>
		/// 返回展示按钮的平陡数据
		/// </summary>
		/// <param name="_Main"></param>
		/// <param name="_data"></param>
		/// <param name="_actionCode"></param>
		public static void SetBData(UMain _Main, RgModel _data, int _actionCode)
		{
			// When the board holds the building with this bid, bdata is also attached to it as
			// mNetBData.
			if (_data != null && _data.bdata != null)
			{
				Dt.inst.dBdata = _data.bdata;
				Build _buildTemp = null;
                if (UMain.mr.newBoard.mDicHadBuild.ContainsKey(Dt.inst.dBdata.bid))
				{
					_buildTemp = UMain.mr.newBoard.mDicHadBuild[Dt.inst.dBdata.bid];
					_buildTemp.mNetBData = _data.bdata;
				}

				// Code 0 opens the function window in Bdata mode only if that building was found.
				// Code 1 switches an open function window to its make view. Code 10 shows the
				// board bubble for this data and refreshes the teach window with code 10.
				if (_actionCode == 0)
				{
                     if (_buildTemp != null)
                     {
                        UMain.mr.UpdateWinFunction(_buildTemp, BuildFuncType.Bdata);
                     }
				}
				if (_actionCode == 1)
				{
					if (UMain.mr.uWinBuildFunction != null)
					{
						UMain.mr.uWinBuildFunction.ChangeMake();
					}
				}
				if (_actionCode == 10)
				{
					UMain.mr.newBoard.ShowShowBuildBubble(_data.bdata);
                    UMain.mr.uWinTeachUse.RefreshData(_actionCode);
				}
			}
		}
        /// <summary>
        /// 返回可以工作和升级选择的女仆列表逻辑
        /// </summary>
        /// <param name="_Main"></param>
        /// <param name="_data"></param>
        /// <param name="_actionCode"></param>
		public static void SetAllGirls(UMain _Main, RgModel _data, int _actionCode)
		{
			// The card list is stored first. Code 0 finds the building through the bid of the
			// previously stored Dt.inst.dBresc, so a bresc response must have arrived before this
			// one.
			if (_data != null && _data.card != null)
			{
				Dt.inst.dCard = _data.card;
				if (_actionCode == 0)
				{
					Build _buildTemp = null;
					if (UMain.mr.newBoard.mDicHadBuild.ContainsKey(Dt.inst.dBresc.bid))
					{
						_buildTemp = UMain.mr.newBoard.mDicHadBuild[Dt.inst.dBresc.bid];
					}
					if (_buildTemp != null)
					{
						UMain.mr.UpdateWinFunction(_buildTemp, BuildFuncType.Bresc);
					}
				}
				// When the function window is open, code 1 shows the upgrade-girl view and code 2
				// shows the work view.
				if (UMain.mr.uWinBuildFunction != null)
				{
					if (_actionCode == 1)
					{
						UMain.mr.uWinBuildFunction.ChangeUpGirl();
					}
					if (_actionCode == 2)
					{
						UMain.mr.uWinBuildFunction.ChangeWork();
					}
				}
			}
		}
        /// <summary>
        /// 返回学园校舍数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetSInfoData(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null && data.sinfo != null)
			{
				// The school info is wrapped through RD.Create into an RDSinfo before the
				// education window opens.
				Dt.inst.dSInfo = RD.Create<RDSinfo>(data.sinfo);
				_uMain.UpdateWinEdu();
			}
		}
        /// <summary>
        /// 返回好友列表数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendListData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Code 0 opens the friend window, 1 returns it to the list view, and 2 adds to the
            // list. Any other code removes an entry.
            if (data != null && data.friendlist != null)
            {
                Dt.inst.dFriendList = data.friendlist;
                if (_actionCode == 0)
                {
                    _uMain.UpdateWinFriend();
                }
                else if (_actionCode == 1)//回去
                {
                    _uMain.uWinFriend.ChangeState(UWinFriend.ShowType.LieBiao);
                }
                else if(_actionCode == 2)//处理同意，过来
                {
                    _uMain.uWinFriend.AddFriendList();
                }
                else//删除返回
                {
                    _uMain.uWinFriend.RemoveFriendFromList();
                }
            }
        }
        /// <summary>
        /// 返回好友请求数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendInviteData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Code 0 switches to the request view, and 1 removes an ignored request. Any other
            // code reopens the friend window.
            if (data != null && data.friendinvite != null)
            {
                Dt.inst.dFriendInvite = data.friendinvite;
                if (_actionCode == 0)
                {
                    _uMain.uWinFriend.ChangeState(UWinFriend.ShowType.QingQiu);
                }
                else if (_actionCode == 1)//处理忽略好友申请
                {
                    _uMain.uWinFriend.RemoveFriendFromList();
                }
                else
                {
                    _uMain.UpdateWinFriend();
                }
            }
        }
        /// <summary>
        /// 返回向其他人发送好友请求数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendAddData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Code 0 adds the sent request, 1 removes an entry, and any other code rechecks the
            // window state.
            if (data != null && data.friendadd != null)
            {
                Dt.inst.dFriendAdd = data.friendadd;
                if (_actionCode == 0)
                {
                    _uMain.uWinFriend.AddFriendAdd();
                }
                else if (_actionCode == 1)
                {
                    _uMain.uWinFriend.RemoveFriendFromList();
                }
                else
                {
                    _uMain.uWinFriend.CheckState();
                }
            }
        }
        /// <summary>
        /// 返回搜索好友数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetSearchFriend(UMain _uMain, RgModel data, int _actionCode)
        {
            // The whole response, including null, is passed to the friend window's search.
            // uWinFriend must exist.
            _uMain.uWinFriend.SearchFriend(data);
        }
        /// <summary>
        /// 添加朋友Home的事件
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendEvent(UMain _uMain, RgModel data, int _actionCode)
        {
            // mHasTriggerEvent is filled as a map from its current count to a building id. The
            // current mBid is added only if it is not already a value. For example, an empty map
            // gets key 0, and a map with two entries gets key 2.
            if (data != null)
            {
                if (!UMain.mr.uWinFriendHome.mHasTriggerEvent.ContainsValue(UMain.mr.uWinFriendHome.mBid))
                {
                    UMain.mr.uWinFriendHome.mHasTriggerEvent.Add(UMain.mr.uWinFriendHome.mHasTriggerEvent.Count, UMain.mr.uWinFriendHome.mBid);//触发事件后，加进已触发事件的建筑集合里
                }
                // A non-empty rs other than "2" is parsed as an integer for the fight event, and
                // int.Parse throws on non-numeric text. rs "2" re-enables maze input and shows
                // "事件已完成~".
                if (!string.IsNullOrEmpty(data.rs) && data.rs != "2")
                {
                    _uMain.uWinFriendHome.AddFightEvent(int.Parse(data.rs));
                }
                if (!string.IsNullOrEmpty(data.rs) && data.rs == "2")
                {
                    MazeMgr.inst.CanInput();
                    UWinTool.ShowTextPrompt(UMain.mr, "事件已完成~", 10, 0f);
                }
                // Rewards block maze input and then open one event by e: 1 business, 2 box, 3
                // drop, 4 talk. Any other value opens none.
                if (data.rewards != null)
                {
                    Dt.inst.dRewards = data.rewards;
                    MazeMgr.inst.CantInput();
                    if (data.rewards.e == 1)
                    {
                        _uMain.uWinFriendHome.AddBusinessEvent();
                    }
                    if (data.rewards.e == 2)
                    {
                        _uMain.uWinFriendHome.AddBoxEvent();
                    }
                    if (data.rewards.e == 3)
                    {
                        _uMain.uWinFriendHome.AddDropEvent();
                    }
                    if (data.rewards.e == 4)
                    {
                        _uMain.uWinFriendHome.AddTalkEvent();
                    }
                }
            }
        }
        /// <summary>
        /// 扫雷好友Home网络交流成功
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendTalk(UMain _uMain, RgModel data, int _actionCode)
        {
            // Only rs "1" counts as success. It updates the friend home event count when that
            // window exists and re-enables maze input.
            if (data != null && !string.IsNullOrEmpty(data.rs) && data.rs == "1")
            {
                if (_uMain.uWinFriendHome != null)
                {
                    _uMain.uWinFriendHome.UpdateEventNum();
                }
                MazeMgr.inst.CanInput();
            }
        }
        /// <summary>
        /// 好友扫雷送礼成功
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendGift(UMain _uMain, RgModel data, int _actionCode)
        {
            // The friend list is replaced, and the friend window reached through UMain.mr finishes
            // the gift step.
            if (data != null && data.friendlist != null)
            {
                Dt.inst.dFriendList = data.friendlist;
                //赠送礼物不需要更改好友
                UMain.mr.uWinFriend.GiftOver();
            }
        }
        /// <summary>
        /// 返回邮件数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMailData(UMain _uMain, RgModel data, int _actionCode)
        {
            // With at least one mail, the menu closes and the mail window opens. An empty list
            // only shows "当前没有邮件可以领取".
            if (data!=null && data.mail!=null)
            {
                Dt.inst.dMail = data.mail;
                if (Dt.inst.dMail.ts.Count > 0)
                {
                    UMain.mr.menu.CloseMenu();
                    _uMain.UpdateWinMail();
                }
                else
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "当前没有邮件可以领取", 10, 0f);
                }
                
            }
        }
        

        /// <summary>
        /// 返回宠物数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetPetData(UMain _uMain, RgModel data, int _actionCode)
		{
			// The pet window opens with ShopType.PET_VALUE. SetDollData uses the same window with
			// TOY_VALUE.
			if (data != null && data.pet != null)
			{
				Dt.inst.dPet = data.pet;

				_uMain.UpdateWinPet(ShopType.PET_VALUE);
			}
		}
        
        //获得系统蛋数据
        public static void SetToyEggData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores the egg data and opens the toy egg window.
            if (data!=null && data.mgpet!=null)
            {
                Dt.inst.dMgPet = data.mgpet;

                _uMain.UpdateWinToyEgg();
            }
        }

        //获得咖啡数据
        public static void SetCoffeeData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores the coffee data and opens the coffee window.
            if (data != null && data.mgcoffee != null)
            {
                Dt.inst.dMgCoffee = data.mgcoffee;

                _uMain.UpdateWinCoffee();
            }
        }
        /// <summary>
        /// 返回魔女数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetDollData(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null && data.doll != null)
			{
				// Stores doll data and reuses the pet window with ShopType.TOY_VALUE.
				Dt.inst.dDoll = data.doll;

				_uMain.UpdateWinPet(ShopType.TOY_VALUE);
			}
		}

        /// <summary>
        /// 累计充值数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetTotalPayData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores total pay data and opens its window. The handlers from here to
            // SetOnlineReward follow the same gate-store-open pattern, each on its own section.
            if (data!=null && data.totalpay!=null)
            {
                Dt.inst.dTotalPay = data.totalpay;

                _uMain.UpdateWinTotalPay();
            }
        }
        /// <summary>
        /// 显示签到界面
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void ShowSign(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores sign-in data and opens the sign-in window.
            if (data!=null && data.signin!=null)
            {
                Dt.inst.dSign = data.signin;

                _uMain.UpdateWinSignin();
            }
        }
        /// <summary>
        /// 显示首充礼包
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetPayFirst(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores first-pay data and opens the first-pay window.
            if (data!=null && data.payfirst!=null)
            {
                Dt.inst.dPayFirst = data.payfirst;

                _uMain.UpdateWinFirstPay();
            }
        }
        /// <summary>
        /// 体力赠送
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetGetPower(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores the power gift data and opens the energy window.
            if (data!=null && data.getpower!=null)
            {
                Dt.inst.dGetPower = data.getpower;

                _uMain.UpdateWinGetEnergy();
            }
        }
        /// <summary>
        /// 限时折扣
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetDiscountData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores discount data and opens the discount window.
            if (data!=null && data.shopoff!=null)
            {
                Dt.inst.dShopoff = data.shopoff;

                _uMain.UpdateWinDiscount();
            }
        }
        //登录充值
        public static void SetPayLevelUp(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores levelup data and opens the pay level-up window.
            if (data!=null && data.levelup!=null)
            {
                Dt.inst.dLevelUp = data.levelup;

                _uMain.UpdateWinPayLevelUp();
            }
        }
        /// <summary>
        /// 在线奖励
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetOnlineReward(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores online reward data and opens its window.
            if (data!=null && data.online!=null)
            {
                Dt.inst.dOnlineReward = data.online;

                _uMain.UpdateWinOnlineReward();
            }
        }
        /// <summary>
        /// 强制刷新签到相关数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void UpdateSignData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Cub is replaced before the sign-in section, so both are current in Dt.inst when the
            // already-open sign-in window updates. No window call happens without a signin
            // section.
            if (data!=null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.signin!=null)
                {
                    Dt.inst.dSign = data.signin;

                    _uMain.uWinSignin.UpdateSignInfo();
                }
            }
        }
        /// <summary>
        /// 强制刷新体力相关数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void UpdatePowerData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same pattern as UpdateSignData, for the power section and the open energy window.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.getpower != null)
                {
                    Dt.inst.dGetPower = data.getpower;

                    _uMain.uWinGetEnergy.UpdatePowerData();
                }
            }
        }
        /// <summary>
        /// 强制刷新登录充值数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void UpdateLevelUpPay(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same pattern, for levelup data and the open pay level-up window.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.levelup != null)
                {
                    Dt.inst.dLevelUp = data.levelup;

                    _uMain.uWinPayLevelUp.UpdateLevelUpData();
                }
            }
        }

        public static void UpdateDiscountData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same pattern, for discount data and the open discount window.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.shopoff != null)
                {
                    Dt.inst.dShopoff = data.shopoff;

                    _uMain.uWinDiscount.UpdataDiscountInfo();
                }
            }
        }
        /// <summary>
        /// 刷新在线奖励相关数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void UpdateOnlineReward(UMain _uMain, RgModel data, int _actionCode)
        {
            // Cub and cbb are each replaced when present. The online reward window updates only
            // when online data arrives.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.cbb != null)
                {
                    Dt.inst.dCbb = data.cbb;
                }
                if (data.online != null)
                {
                    Dt.inst.dOnlineReward = data.online;

                    _uMain.uWinOnlineReward.UpdateItemInfo();
                }
            }
        }

        /// <summary>
        /// 返回需要的需求信息
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcNeedData(UMain _uMain, RgModel data, int _actionCode)
        {
            // A purchase response, meaning npcbuy is present, stores it and updates the need view
            // with true. Otherwise rs and npcneed are stored when present, and the view updates
            // with false. Both paths skip the UI when the exchange window is closed.
            if (data!=null)
            {
                //购买了需求NPC卡片
                if (data.npcbuy != null)
                {
                    Dt.inst.dNpcbuy = data.npcbuy;
                    if (_uMain.uWinProductExchange!=null)
                    {
                        _uMain.uWinProductExchange.UpdateNeed(true);
                    }
                }
                else//单纯请求
                {
                    if (!string.IsNullOrEmpty(data.rs))
                    {
                        Dt.inst.needrs = data.rs;
                    }
                    if (data.npcneed!=null)
                    {
                        Dt.inst.dNpcneed = data.npcneed;
                    }
                    if (_uMain.uWinProductExchange!=null)
                    {
                        _uMain.uWinProductExchange.UpdateNeed(false);
                    }
                }
            }
        }

        /// <summary>
        /// 订单拒绝
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcOrderRefuse(UMain _uMain,RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                // Any non-null response refreshes the open exchange window's order view with
                // false. No data is stored.
                _uMain.uWinProductExchange.UpdateOrder(false);
            }
        }
        /// <summary>
        /// 订单接受
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcOrderCommit(UMain _uMain,RgModel data, int _actionCode)
        {
            // Cub is replaced when present before the order view refreshes with true.
            if (data!=null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                _uMain.uWinProductExchange.UpdateOrder(true);
            }
        }
        /// <summary>
        /// 注资拒绝
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcFundRefuse(UMain _uMain,RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                // Any non-null response refreshes the fund view with false.
                _uMain.uWinProductExchange.UpdateFund(false);
            }
        }
        /// <summary>
        /// 接受注资
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcFundAccept(UMain _uMain,RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                // Any non-null response refreshes the fund view with true.
                _uMain.uWinProductExchange.UpdateFund(true);
            }
        }
        public static void SetBakeMeat(UMain _uMain, RgModel data, int _actionCode)
        {
            // A new bag replaces the stored one before the barb window refreshes its bake state.
            if (data != null && data.bag!=null)
            {
                //更改积压物的数据
                Dt.inst.dBag = data.bag;
                _uMain.uWinBarb.UpdateBake();
            }
        }

        /// <summary>
        /// 烘焙食物
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetBarMake(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                // A non-empty rs is kept in dBarrs, and MakeItem runs only when a bag came back.
                if (!string.IsNullOrEmpty(data.rs))
                {
                    Dt.inst.dBarrs = data.rs;
                }
                if (data.bag!=null)
                {
                    Dt.inst.dBag = data.bag;
                    _uMain.uWinBar.MakeItem();
                }
            }
        }
        //制作咖啡
        public static void SetCoffeeFood(UMain _uMain,RgModel data, int _actionCode)
        {
            // Cub and rs are stored when present. Food is created only when coffee data came back.
            if (data!=null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (!string.IsNullOrEmpty(data.rs))
                {
                    Dt.inst.dMgCoffeers = data.rs;
                }
                if (data.mgcoffee!=null)
                {
                    Dt.inst.dMgCoffee = data.mgcoffee;
                    _uMain.uWinCoffee.CreatFood();
                }
            }
        }
        //注意，receive 不再处理，于电力没有礼物了，食物，都不返回情数据，所以不用处理
        
        //购买蛋
        public static void SetBuyEgg(UMain _uMain, RgModel data, int _actionCode)
        {
            // With egg data, the egg view updates. Without it, the window resets to its initial
            // state.
            if (data!=null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.mgpet!=null)
                {
                    Dt.inst.dMgPet = data.mgpet;
                    _uMain.uWinToyEgg.UpdateForEgg();
                }
                else
                {
                    _uMain.uWinToyEgg.InitState();
                }
            }
        }
        //孵化蛋
        public static void SetFeedEgg(UMain _uMain, RgModel data, int _actionCode)
        {
            // With egg data, both time and button info refresh. Without it, the window resets as
            // in SetBuyEgg.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.mgpet!=null)
                {
                    Dt.inst.dMgPet = data.mgpet;
                    _uMain.uWinToyEgg.UpdateTimeInfo();
                    _uMain.uWinToyEgg.UpdateBtnInfo();
                }
                else
                {
                    _uMain.uWinToyEgg.InitState();
                }
            }
        }
        //恢复蛋到默认状态
        public static void SetGotEgg(UMain _uMain, RgModel data, int _actionCode)
        {
            // A non-empty rs is kept in dMgPetrs, and the eggs window is created only with egg
            // data.
            if (data!=null)
            {
                if (!string.IsNullOrEmpty(data.rs))
                {
                    Dt.inst.dMgPetrs = data.rs;
                }
                if (data.mgpet!=null)
                {
                    Dt.inst.dMgPet = data.mgpet;
                    _uMain.uWinToyEgg.CreatEggsWin();
                }
            }
        }
        /// <summary>
        /// 刷新商店广告倒计时
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void UpdateAdTime(UMain _uMain, RgModel data, int _actionCode)
        {
            // Cub and rs are stored when present. Code 1 finishes the list goods window. Any other
            // code finishes the stall window and blocks board input for UI.
            if (data!=null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (!string.IsNullOrEmpty(data.rs))
                {
                    Dt.inst.needrs = data.rs;
                }
                if (_actionCode == 1)
                {
                    _uMain.uWinListGoods.isMid = true;
                    _uMain.uWinListGoods.FinishedCall();
                }
                else
                {
                    _uMain.uWinStall.isMid = true;
                    _uMain.uWinStall.FinishedCall();
                    UMain.mr.newBoard.CantInputForUI();
                }
            }
        }

        /// <summary>
        /// 获得商品列表，每日刷新
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetListGood(UMain _uMain, RgModel data, int _actionCode)
        {
            // The stall window's countdown starts from the pt value of the new stall data.
            if (data!=null && data.utekiya!=null)
            {
                Dt.inst.dStall = data.utekiya;
                _uMain.uWinStall.mCurCountDownTime = Dt.inst.dStall.pt;
                _uMain.uWinStall.UpdateStall();
            }
            
        }

        /// <summary>
        /// 从货架上下架商品金币普陀钻石，装在背包返回运营数据和背包数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetDownGood(UMain _uMain, RgModel data, int _actionCode)
        {
            // Cub and stall are each replaced when present, and the stall window refreshes its ad
            // either way.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }

                if (data.utekiya != null)
                {
                    Dt.inst.dStall = data.utekiya;
                }

                //下架完，重新刷新界面
                _uMain.uWinStall.UpdateAd();
            }
        }

        //获得广告，2：顾客购买商品，看到广告，返回顾客对象为空时，只取广告数据 3:顾客购买商品，返回顾客对象，但性别为空时，只取广告数据
        public static void SetAd(UMain _uMain, RgModel data, int _actionCode)
        {
            // The stall countdown is reset from pt only when stall data came back. The ad view
            // refreshes regardless.
            if (data != null)
            {
                if (data.utekiya != null)
                {
                    Dt.inst.dStall = data.utekiya;
                    _uMain.uWinStall.mCurCountDownTime = Dt.inst.dStall.pt;
                }
                
                _uMain.uWinStall.UpdateAd();
            }
        }

        public static void BuyFriStall(UMain _uMain, RgModel data, int _actionCode)
        {
            // The friend stall view receives rs unchanged. CheckBag runs even without ftekiya
            // data.
            if (data != null)
            {
                if (data.ftekiya!=null)
                {
                    Dt.inst.dFriStall = data.ftekiya;
                    _uMain.uWinFriStall.UpdateFriStall(data.rs);
                }
                CheckBag(_uMain, data);
            }
        }


        /// <summary>
        /// 从摊位上获得金币钻石，就是最后买东西的时候，你有摊位，然后获得钱
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void GetMoneyForStall(UMain _uMain,RgModel data,int _actionCode)
        {
            // Cub and stall are replaced when present, and then the stall window collects the
            // money.
            if (data != null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.utekiya!=null)
                {
                    Dt.inst.dStall = data.utekiya;
                }
                _uMain.uWinStall.GetMoneyStall();
            }
        }

        //设置评价后的返回
        public static void SetBuyRate(UMain _uMain, RgModel data, int _actionCode)
        {
            // Closes the friend stall's rating window on any non-null response while that window
            // exists.
            if (data != null && UMain.mr.uWinFriStall != null)
            {
                UMain.mr.uWinFriStall.CloseWinRate();
            }
        }

        /// <summary>
        /// 用来设置NPC收购界面价格
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcBuyData(UMain _uMain, RgModel data,int _actionCode)
        {
            // Missing npcbuy or rs is written as null rather than left alone, so UpdateBuy never
            // sees values from an earlier response.
            if (data!=null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.npcbuy!=null)
                {
                    Dt.inst.dNpcbuy = data.npcbuy;
                }
                else
                {
                    Dt.inst.dNpcbuy = null;
                }
                if (!string.IsNullOrEmpty(data.rs))
                {
                    Dt.inst.npcPricers = data.rs;
                }
                else
                {
                    Dt.inst.npcPricers = null;
                }
                _uMain.uWinProductExchange.UpdateBuy();
            }
        }

        /// <summary>
        /// 用来设置NPC售卖界面价格
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcSellData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Mirrors SetNpcBuyData for the sell side. Missing fields are cleared to null before
            // UpdateSell.
            if (data != null)
            {
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.npcsell!=null)
                {
                    Dt.inst.dNpcsell = data.npcsell;
                }
                else
                {
                    Dt.inst.dNpcsell = null;
                }
                if (!string.IsNullOrEmpty(data.rs))
                {
                    Dt.inst.npcPricers = data.rs;
                }
                else
                {
                    Dt.inst.npcPricers = null;
                }
                _uMain.uWinProductExchange.UpdateSell();
            }
        }

        /// <summary>
        /// 在渠道4从统一SDK获得用户个人信息
        /// </summary>
        /// <param name="data"></param>
        public static void UpdateT4Data(UMain _uMain, RgModel data,int _actionCode)
        {
        }

        /// <summary>
        /// 获得支付数据，本地到平台
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        public static void GetPayData(UMain _uMain, RgModel data,int _actionCode)
        {
            // An empty rs ends the call before the wait window opens. The response must be
            // non-null.
            if (string.IsNullOrEmpty(data.rs))
            {
                return;
            }
            UMain.mr.UpdateWinWait();

                int money = 0;
                int gold = 0;

                // The action code selects a fixed money and gold pair. For example, code 3 gives
                // 9800 and 1080. Codes outside 0 to 6 leave both at 0, and the pay call below
                // still runs.
                switch (_actionCode)
                {
                    case 0:
                        money = 100;
                        gold = 60;
                        break;
                    case 1:
                        money = 600;
                        gold = 60;
                        break;
                    case 2:
                        money = 3000;
                        gold = 320;
                        break;
                    case 3:
                        money = 9800;
                        gold = 1080;
                        break;
                    case 4:
                        money = 19800;
                        gold = 2180;
                        break;
                    case 5:
                        money = 32800;
                        gold = 3800;
                        break;
                    case 6:
                        money = 64800;
                        gold = 7800;
                        break;
                    default:
                        break;
                }
                // The cub id is converted to int, and the nickname is passed twice. rs, the two
                // literal labels and the action code as text are passed through with the chosen
                // amounts.
                BSGameSdk.pay( UtilG.ConvertToInt32(Dt.inst.dCub.i),  Dt.inst.dCub.nn,  Dt.inst.dCub.nn, "250", money,  gold, data.rs,"水晶", "魔法学园游戏代币", _actionCode.ToString());
        }

        //一笔画刷新数据
        public static void ClearRefresh(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores the draw data and passes rs to the open draw window.
            if (data.yibihua != null)
            {
                Dt.inst.dDraw = data.yibihua;
                UMain.mr.uWinDraw.ClearRefresh(data.rs);
            }
        }

        //占卜
        public static void Divine(UMain _uMain, RgModel data, int _actionCode)
        {
            // The bag is replaced, and the divine window shows a result built from rs.
            if (data.bag != null)
            {
                Dt.inst.dBag = data.bag;
                UMain.mr.uWinDivine.ShowResult(data.rs);
            }
        }
        public static void DollRefresh(UMain _uMain, RgModel data, int _actionCode)
        {
            // The bag is replaced, and the doll window shows the item for rs.
            if (data.bag != null)
            {
                Dt.inst.dBag = data.bag;
                UMain.mr.uWinDoll.ShowItem(data.rs);
            }
        }



        public static void SetMagicData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores magic data only, with no UI step.
            if (data != null && data.magic != null)
            {
                Dt.inst.dMagic = data.magic;
            }
        }
        public static void SetBagItemsData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Bag and cub are each replaced when present. Code 3 refreshes the bag window's sell
            // view with true and code 4 with false.
            if (data != null )
            {
                if (data.bag != null)
                {
                    Dt.inst.dBag = data.bag;
                }

                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                
                if (_actionCode == 3)
                {
                    UMain.mr.uWinBagNew.SellRefresh(true);
                }
                if (_actionCode == 4)
                {
                    UMain.mr.uWinBagNew.SellRefresh(false);
                }
            }
        }


        public static void SetSchoolPolicyData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores the school policy and opens its window.
            if (data != null && data.mainpolicy != null)
            {
                Dt.inst.dSchoolPolicy = data.mainpolicy;
                _uMain.UpdateWinSchoolPolicy();
            }
        }
        public static void SetSchoolPolicyRefresh(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.mainpolicy != null)
            {
                // The list is rebuilt before the action code is handed on.
                Dt.inst.dSchoolPolicy = data.mainpolicy;
                _uMain.uWinSchoolPolicy.ReFreshList();
                _uMain.uWinSchoolPolicy.RefreshData(_actionCode);
            }
        }
        public static void UpdateSchoolMagicData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.mainmagic != null)
            {
                // Stores the magic data, rebuilds the open window's list and changes its state by
                // the action code.
                Dt.inst.dSchoolMagic = data.mainmagic;
                _uMain.uWinSchoolMagic.ReFreshList();
                _uMain.uWinSchoolMagic.ChangeState(_actionCode);
            }
        }
        public static void UpdateSchoolActionData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.mainact != null)
            {
                // Stores the action data, rebuilds the list and passes the action code to the
                // start-time update.
                Dt.inst.dSchoolAction = data.mainact;
                _uMain.uWinSchoolAction.ReFreshList();
				_uMain.uWinSchoolAction.UpdateDataWhenStart(_actionCode);
            }
        }
        public static void SetSchoolMagicData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.mainmagic != null)
            {
                // Stores school magic data and opens its window.
                Dt.inst.dSchoolMagic = data.mainmagic;
                _uMain.UpdateWinSchoolMagic();
            }
        }


        public static void SetOrderData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.order != null)
            {
                // Stores the order section and opens the order window.
                Dt.inst.dOrder = data.order;
                _uMain.UpdateWinOrder();
            }
        }


        public static void SetSchoolActionData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.mainact != null)
            {
                // Stores school action data and opens its window.
                Dt.inst.dSchoolAction = data.mainact;
                _uMain.UpdateWinSchoolAction();
            }
        }
        public static void SetAdData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.poster != null)
            {
                // Code 0 opens the ad window and code 1 refreshes an open one.
                Dt.inst.dPoster = data.poster;
                if (_actionCode == 0)
                {
                    _uMain.UpdateWinAd();
                }
                if (_actionCode == 1)
                {
                    _uMain.uWinAd.RefreshData();
                }
            }
        }
        public static void SetHelpData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.help != null)
            {
                // Stores help data and opens the help window.
                Dt.inst.dHelp = data.help;
                _uMain.UpdateWinHelp();
            }
        }

        /// <summary>
        /// 获得主线任务信息
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMainTip(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.maintip != null)
            {
                Dt.inst.dMainTip = data.maintip;
                // An empty tip list shows "请进入冒险地区发现" and returns before any window or input
                // change.
                if (data.maintip.ts.Count == 0)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "请进入冒险地区发现", 10, 0);
                    return;
                }
                // Only code 0 opens the window. Every code that reaches here refreshes the tip
                // numbers through UMain.mr, so the window must be open, and then blocks board
                // input for UI.
                if (_actionCode == 0)
                {
                    _uMain.UpdateWinMainTip();
                }
                UMain.mr.uWinMainTip.RefreshTipNums();
                UMain.mr.newBoard.CantInputForUI();
            }
        }


        /// <summary>
        /// 生意奖励数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetBusinessReward(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.rs))
                {
                    // Only rs "1" or "3" acts. The business event of the friend home or of the
                    // battle window updates, chosen by MazeMgr.inst.mIsFriend.
                    if (data.rs == "1"||data.rs=="3")//打开生意事件
                    {
                        if (MazeMgr.inst.mIsFriend)
                        {
                            _uMain.uWinFriendHome.mBusiEvent.UpdateBtnInfo();
                        } 
                        else
                        {
                            _uMain.uWinBattle.mBusiEvent.UpdateBtnInfo();
                        }

                        // rs "3" also refreshes the friend home event count.
                        if (data.rs == "3" && _uMain.uWinFriendHome != null)
                        {
                            _uMain.uWinFriendHome.UpdateEventNum();
                        }

                        // Maze input stays blocked while the battle window holds a business event
                        // and is re-enabled otherwise.
                        if (UMain.mr.uWinBattle != null && UMain.mr.uWinBattle.mBusiEvent != null)
                        {
                            MazeMgr.inst.CantInput();
                        }
                        else
                        {
                            MazeMgr.inst.CanInput();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 宝箱奖励数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetBoxReward(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.rs))
                {
                    // rs "1" hands out the box item from the friend home or the battle window,
                    // chosen by mIsFriend. Maze input is blocked for every non-null response.
                    if (data.rs == "1")
                    {
                        if (MazeMgr.inst.mIsFriend)
                        {
                            _uMain.uWinFriendHome.mBoxEvent.GetBoxItem();
                        }
                        else
                        {
                            _uMain.uWinBattle.mBoxEvent.GetBoxItem();
                        }
                    }
                }
                MazeMgr.inst.CantInput();
            }
        }


        /// <summary>
        /// 掉落奖励数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetGetDrop(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.rs))
                {
                    // rs "1" re-enables input. The drop container and the current grid's item
                    // background are replaced by what UtilG.Destory returns, with the breadcrumb
                    // refresh between them.
                    if (data.rs == "1")
                    {
                        MazeMgr.inst.CanInput();
                        UMain.mr.uWinBattle.mDropCont = UtilG.Destory<RgContainer>(UMain.mr.uWinBattle.mDropCont);
                        
					    UMain.mr.uWinBattle.ReFreshBread();
                        MazeMgr.inst.mNowEventGrid.mItemBg = UtilG.Destory<RgSprite>(MazeMgr.inst.mNowEventGrid.mItemBg);
                    }
                }
            }
        }

        /// <summary>
        /// 获得各种地区关闭，可以返回或者删除数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMazeClose(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                if (!string.IsNullOrEmpty(data.rs))
                {
                    // Only rs "1" ends the maze and sends a follow-up by action code: 1 sends
                    // "make" with "&a=1" and action 10, 2 sends "gacha", 3 sends "dorm" with
                    // action 1. Board input is re-enabled afterwards.
                    if (data.rs=="1")//关闭冒险
                    {
                        MazeMgr.inst.MazeIsEnd();
                        if (_actionCode == 1)//案例
                        {
                            RgNetwork.SendHttp(UMain.mr, "make", "&a=1",10);
                        }
                        else if (_actionCode == 2)//卡册
                        {
                            RgNetwork.SendHttp(UMain.mr, "gacha");
                        }
                        else if (_actionCode == 3)//宿舍
                        {
                            RgNetwork.SendHttp(UMain.mr, "dorm", "", 1);
                        }
                        else if (_actionCode == 4)//魔法阵
                        {
                            // Code 4 finds the first board building whose data id is 300004 and
                            // sends "bdata" with its key. For example, key 17 gives "&a=17".
                            // Without such a building, no request is sent.
                            foreach (var map in UMain.mr.newBoard.mDicHadBuild)
                            {
                                if (map.Value.mData.id == 300004)
                                {
                                    RgNetwork.SendHttp(UMain.mr, "bdata", "&a=" + map.Key);
                                    break;
                                }
                            }
                        }
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CanInputForUI();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 警备工作，增加体力，体力不满，显示倒计时，显示挖掘按钮，体力满，显示获得物品按钮，怎样增加体力像以前的怪物的状态改变问题
        /// mapMgr
        /// </summary>

        public static void SetBuyStaffData(UMain _uMain, RgModel data, int _actionCode)
        {
            // actmain is written after main, so it wins when both are present. When neither is
            // present, the stored dMain from an earlier response is used below.
            if (data != null)
            {
                if (data.main != null)
                {
                    Dt.inst.dMain = data.main;
                }
                if (data.actmain!=null)
                {
                    Dt.inst.dMain = data.actmain;
                }
                
                _uMain.uWinMine.UpdateStaffInfo();
                // The item timer is set from st before the dig check, so CheckGetItem sees the new
                // time.
                _uMain.uWinMine.mCurGetItemTime = Dt.inst.dMain.st;

                // When e is 1, the dig countdown starts from ct, and the maximum comes from the
                // map's digcd text parsed as an int.
                if (Dt.inst.dMain.e==1)
                {
                    _uMain.uWinMine.mCurCountDownTime = Dt.inst.dMain.ct;
                    _uMain.uWinMine.mMaxCountDownTime = int.Parse(_uMain.uWinMine.mMapMainData.digcd);
                    _uMain.uWinMine.CheckDig();
                }

                _uMain.uWinMine.CheckGetItem();

                // Maze input is blocked after every staff response.
                MazeMgr.inst.CantInput();
            }
        }

        public static void SetDigData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                if (data.main != null)
                {
                    Dt.inst.dMain = data.main;
                }
                if (data.actmain != null)
                {
                    Dt.inst.dMain = data.actmain;
                }
                if (data.tooltip!=null)
                {
                    Dt.inst.dToolTip = data.tooltip;
                }

                if (_uMain.uWinMine!=null)
                {
                    // The countdown resets only if this response carried main or actmain data and
                    // the mine window is open.
                    if (data.main !=null || data.actmain!=null)
                    {
                        _uMain.uWinMine.mCurCountDownTime = Dt.inst.dMain.ct;
                        _uMain.uWinMine.mMaxCountDownTime = int.Parse(_uMain.uWinMine.mMapMainData.digcd);
                        _uMain.uWinMine.CheckDig();
                    }
                }

                MazeMgr.inst.CantInput();
            }
        }

        public static void GetRewardItem(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                // Code 0 refreshes the mine's item timer from the newest dMain, with actmain
                // overriding main, and blocks maze input.
                if (_actionCode == 0)
                {
                    //避免时间槽变化
                    if (data.main != null)
                    {
                        Dt.inst.dMain = data.main;
                    }
                    if (data.actmain != null)
                    {
                        Dt.inst.dMain = data.actmain;
                    }
                    if (data.tooltip != null)
                    {
                        Dt.inst.dToolTip = data.tooltip;
                    }

                    if (_uMain.uWinMine !=null)
                    {
                        _uMain.uWinMine.mCurGetItemTime = Dt.inst.dMain.st;
                        _uMain.uWinMine.CheckGetItem();
                    }
                    MazeMgr.inst.CantInput();
                }
                // Code 1 stores the main tip when present. When the tip window is open, it
                // refreshes the counts and blocks board input.
                if (_actionCode == 1)
                {
                    if (data.maintip!=null)
                    {
                        Dt.inst.dMainTip = data.maintip;
                    }
                    if (_uMain.uWinMainTip!=null)
                    {
                        _uMain.uWinMainTip.RefreshTipNums();
                        UMain.mr.newBoard.CantInputForUI();
                    }
                }
            }
        }
        /// <summary>
        /// 更新打开宝箱数量
        /// </summary>
        /// <param name="m_uMain"></param>
        /// <param name="data"></param>
        //不能打开宝箱了，这个接口还是活着的，并没有死透，不要打开
        public static void GetFieldGift(UMain _uMain, RgModel data, int _actionCode)
        {
            // Field data is preferred. actfield is used only when field is null, and both paths
            // update the battle window's open-box view.
            if (data != null)
            {
                if (data.field != null)
                {
                    Dt.inst.dField = data.field;

                    UMain.mr.uWinBattle.UpdateOpenBox();
                }
				else if (data.actfield != null)
				{
					Dt.inst.dField = data.actfield;

					UMain.mr.uWinBattle.UpdateOpenBox();
				}
            }

        }

        /// <summary>
        /// 宿舍数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetDormitoryData(UMain _uMain, RgModel data, int _actionCode)
		{
			// Code 100 also enters the dorm, selects girl 0 and starts the interaction, after the
			// dorm window opens.
			if (data != null&&data.dorm!=null)
			{
				Dt.inst.dDorm = data.dorm;
				_uMain.UpdateWinDormitory();
				if (_actionCode==100)
				{
					UMain.mr.uWinDormitory.GetInDorm();
					UMain.mr.uWinDormitory.ChooseGirl(0);
					UMain.mr.uWinDormitory.Interation();
				}
			}
		}

        /// <summary>
        /// 警备区域数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFields(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.field != null)
            {
                // Normal and activity fields share Dt.inst.dField. The battle form recorded here
                // tells the two apart for later battle steps.
                Dt.inst.dField = data.field;
				BattleMgr.inst.mBattleForm = BattleMgr.BattleForm.Battle;
				_uMain.UpdateWinBattle();
            }
        }

		/// <summary>
		/// 冒险区域数据返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetActFields(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null && data.actfield != null)
			{
				// Same as SetFields, but it records the ActBattle form.
				Dt.inst.dField = data.actfield;
				BattleMgr.inst.mBattleForm = BattleMgr.BattleForm.ActBattle;
				_uMain.UpdateWinBattle();
			}
		}

        /// <summary>
        /// 警备地图数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMazeData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                // A maze starts only with maze data and the battle window's field data. It
                // receives null for the activity field slot and the current bread count. Without
                // maze data, the starting flag is cleared.
                if (data.maze != null)
                {
                    Dt.inst.dMaze = data.maze;

                    if (UMain.mr.uWinBattle.mFieldData != null)
                    {
                        UMain.mr.uWinBattle.StartInArea();
                        MazeMgr.inst.StartMaze(UMain.mr.uWinBattle.mFieldData, null, UMain.mr.uWinBattle.mBreadNum);
                    }
                }
                else
                {
                    UMain.mr.uWinBattle.isStarting = false;
                }

                // CheckBag runs for every non-null response, with or without maze data.
                CheckBag(_uMain, data);
            }
        }

		public static void CheckBag(UMain _uMain, RgModel data)
		{
			// Each rs code is checked in its own block. "7" with key "k4" or "j4" offers to buy
			// power in the battle window. Other keys do nothing.
			if (!string.IsNullOrEmpty(data.rs))
			{
				if (data.rs == "7")
				{
					switch (data.key)
					{
						case "k4":
						case "j4":
							if (UMain.mr.uWinBattle != null)
							{
								UMain.mr.uWinBattle.ShowBuyPower(true);
							}
							break;
						default:
							break;
					}
				}
			}

			if (!string.IsNullOrEmpty(data.rs))
			{
				// For "8", each key opens the same full-storage prompt. On confirm, it closes the
				// windows tied to that key and sends "bag" with action 3. For example, key "c22"
				// closes the item shop first.
				if (data.rs == "8")
				{
					switch (data.key)
					{
							//挖矿
						case "k4":
						case "j4":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								if (UMain.mr.uWinBattle !=null)
								{
									UMain.mr.uWinBattle.CloseMakeTeam();
									UMain.mr.uWinBattle.CloseWin(new GameObject());
								}

								RgNetwork.SendHttp(UMain.mr, "bag", "", 3);
							}, false, "前往清理", "", "", "取消");
							break;
							//宝箱
						case "c22":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								if (UMain.mr.uWinItemShop != null)
								{
									UMain.mr.uWinItemShop.CloseWin();
								}

								RgNetwork.SendHttp(UMain.mr, "bag", "", 3);
							}, false, "前往清理", "", "", "取消");
							break;
						// Key "b6" passes true as the confirm window's flag, while the other keys
						// pass false.
						case "b6":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								RgNetwork.SendHttp(UMain.mr, "bag", "", 3);
							}, true, "前往清理", "", "", "取消");
							break;
						case "g6":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								if (UMain.mr.uWinStall != null)
								{
									UMain.mr.uWinStall.CloseWin();
								}
								if (UMain.mr.uWinFriStall != null)
								{
									UMain.mr.uWinFriStall.CloseWin();
								}
								if (UMain.mr.uWinListGoods != null)
								{
									UMain.mr.uWinListGoods.CloseWin();
								}

								// For "g6", stall windows close, then "bag" is sent only when the
								// home header exists and is not asking a friend. Otherwise "home"
								// is sent with action 7.
								if (UMain.mr.uHomeInfo !=null && !UMain.mr.uHomeInfo.IsAskFriend)
								{
									RgNetwork.SendHttp(UMain.mr, "bag", "", 3);
								}
								else
								{
									RgNetwork.SendHttp(UMain.mr, "home", "", 7);
								}
							}, false, "前往清理", "", "", "取消");
							break;
						default:
							break;
					}
				}
			}

			if (!string.IsNullOrEmpty(data.rs))
			{
				// "9" repeats the "8" prompts but sends "bag" with action 0 instead of 3. The "g6"
				// fallback to "home" with action 7 is the same.
				if (data.rs == "9")
				{
					switch (data.key)
					{
						case "k4":
						case "j4":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								if (UMain.mr.uWinBattle != null)
								{
									UMain.mr.uWinBattle.CloseMakeTeam();
									UMain.mr.uWinBattle.CloseWin(new GameObject());
								}
								RgNetwork.SendHttp(UMain.mr, "bag", "", 0);
							}, false, "前往清理", "", "", "取消");
							break;
						case "c22":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								if (UMain.mr.uWinItemShop != null)
								{
									UMain.mr.uWinItemShop.CloseWin();
								}
								RgNetwork.SendHttp(UMain.mr, "bag", "", 0);
							}, false, "前往清理", "", "", "取消");
							break;
						case "b6":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								RgNetwork.SendHttp(UMain.mr, "bag", "", 0);
							}, true, "前往清理", "", "", "取消");
							break;
						case "g6":
							UWinTool.ConfirmWinNew(UMain.mr, "素材已满", "素材仓库已经装不下了，是否前去清理仓库？", delegate ()
							{
								if (UMain.mr.uWinStall != null)
								{
									UMain.mr.uWinStall.CloseWin();
								}
								if (UMain.mr.uWinFriStall != null)
								{
									UMain.mr.uWinFriStall.CloseWin();
								}
								if (UMain.mr.uWinListGoods != null)
								{
									UMain.mr.uWinListGoods.CloseWin();
								}

								if (UMain.mr.uHomeInfo !=null && !UMain.mr.uHomeInfo.IsAskFriend)
								{
									RgNetwork.SendHttp(UMain.mr, "bag", "", 0);
								}
								else
								{
									RgNetwork.SendHttp(UMain.mr, "home", "", 7);
								}
							}, false, "前往清理", "", "", "取消");
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// 冒险地图数据返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetActMazeData(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null)
			{
				if (data.actmaze != null)
				{
					// Activity mazes share Dt.inst.dMaze. The activity field data goes into
					// StartMaze's second slot with the first slot null.
					Dt.inst.dMaze = data.actmaze;

					if (UMain.mr.uWinBattle.mActFieldData != null)
					{
						UMain.mr.uWinBattle.StartInArea();
						MazeMgr.inst.StartMaze(null, UMain.mr.uWinBattle.mActFieldData, UMain.mr.uWinBattle.mBreadNum);
					}
				}
				else
				{
					//如果没有数据，那么复原状态
					UMain.mr.uWinBattle.isStarting = false;
				}
			}
		}

        /// <summary>
        /// 扫雷服务器返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMazeMove(UMain _uMain, RgModel data,int _actionCode)
        {

            if (data != null)
            {
                // The whole response is ignored while a battle has started.
                if (!BattleMgr.inst.mIsStartBattle)
                {
                    // The branches are checked in priority order: rs "1" shows a battle event,
                    // then rewards show a random event, then main data feeds the mine. Only the
                    // first match runs.
                    if (!string.IsNullOrEmpty(data.rs) && data.rs == "1")
                    {
                        UMain.mr.uWinBattle.CloseMazeBag();

                        MazeMgr.inst.ShowBattleEvent();
                    }
                    else if (data.rewards != null)
                    {
                        UMain.mr.uWinBattle.CloseMazeBag();
                        Dt.inst.dRewards = data.rewards;

                        MazeMgr.inst.RefreshAnLei();
                        _uMain.uWinBattle.ShowRandomEvent();
                    }
                    ///获得探索奖励
                    else if (data.main != null)
                    {
                        UMain.mr.uWinBattle.CloseMazeBag();
                        Dt.inst.dMain = data.main;
                        // Code 10 updates the open mine window's item info. Any other code opens
                        // the mine window and refreshes AnLei.
                        if (_actionCode==10)
                        {
                            if (_uMain.uWinMine!=null)
                            {
                                _uMain.uWinMine.UpdateGetItemInfo();
                            }
                        }
                        else
                        {
                            _uMain.UpdateWinMine();

                            MazeMgr.inst.RefreshAnLei();
                        }
                    }

                    //action为1 是移动操作回来的
                    if (_actionCode == 1)
                    {
                        ///事件触发
                        UMain.mr.uWinBattle.CloseMazeBag();
                        // For a move (code 1), a non-empty rs starts AnLei only if no mine window
                        // and no business, box or drop event are open. Otherwise AnLei ends. For
                        // example, rs "1" with code 1 runs ShowBattleEvent and then
                        // StartAnLei("1").
                        if (!string.IsNullOrEmpty(data.rs) && UMain.mr.uWinMine == null && UMain.mr.uWinBattle.mBusiEvent == null && UMain.mr.uWinBattle.mBoxEvent == null && UMain.mr.uWinBattle.mDropCont == null)
                        {
                            MazeMgr.inst.StartAnLei(data.rs);
                        }
                        else
                        {
                            MazeMgr.inst.AnLeiIsOver();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 冒险专用接口，扫雷服务器返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetActMazeMove(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null)
			{
				// Same priority chain as SetMazeMove, without the battle-started guard, and it
				// reads actmain instead of main.
				if (!string.IsNullOrEmpty(data.rs) && data.rs == "1")
				{
					UMain.mr.uWinBattle.CloseMazeBag();

					MazeMgr.inst.ShowBattleEvent();
				}
				else if (data.rewards != null)
				{
					UMain.mr.uWinBattle.CloseMazeBag();
					Dt.inst.dRewards = data.rewards;

					MazeMgr.inst.RefreshAnLei();
					_uMain.uWinBattle.ShowRandomEvent();
				}
					///获得探索奖励
				else if (data.actmain != null)
				{
					UMain.mr.uWinBattle.CloseMazeBag();
					Dt.inst.dMain = data.actmain;
					if (_actionCode == 10)
					{
						if (_uMain.uWinMine != null)
						{
							_uMain.uWinMine.UpdateGetItemInfo();
						}
					}
					else
					{
						_uMain.UpdateWinMine();

						MazeMgr.inst.RefreshAnLei();
					}
				}

				////action为1 是移动操作回来的
				if (_actionCode == 1)
				{
					///事件触发
					UMain.mr.uWinBattle.CloseMazeBag();
					// For moves, this variant starts AnLei on any non-empty rs, without checking
					// for open windows or events.
					if (!string.IsNullOrEmpty(data.rs))
					{
						MazeMgr.inst.StartAnLei(data.rs);
					}
					else
					{
						MazeMgr.inst.AnLeiIsOver();
					}
				}
			}
		}

        /// <summary>
        /// 选人数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetChooseData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Cub is replaced when present. Choose data opens the team view with the action code,
            // except in friend mode.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }
                if (data.choose != null)
                {
                    Dt.inst.dChoose = data.choose;

                    ///action为1 是移动操作回来的
                    if (!MazeMgr.inst.mIsFriend)
                    {
                        _uMain.uWinBattle.ShowMakeTeam(_actionCode, true);
                    }
                }
            }
        }


		/// <summary>
		/// 冒险选人数据返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetActChooseData(UMain _uMain, RgModel data, int _actionCode)
		{
			// Activity choose data goes into the same Dt.inst.dChoose as normal choose data.
			if (data != null)
			{
				if (data.cub != null)
				{
					Dt.inst.dCub = data.cub;
				}
				if (data.actchoose != null)
				{
					Dt.inst.dChoose = data.actchoose;

					///action为1 是移动操作回来的
					if (!MazeMgr.inst.mIsFriend)
					{
						_uMain.uWinBattle.ShowMakeTeam(_actionCode, true);
					}
				}
			}
		}
		/// <summary>
		/// 请求可以赠送的礼物列表
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormGiftData(UMain _uMain,RgModel data, int _actionCode)
		{
			if (data!=null&&data.dormgift!=null)
			{
				Dt.inst.dDormGift = data.dormgift;
				//调用的标识
				if (_actionCode==10)
				{
					_uMain.uWinDormitory.mDormInteration.UpdateForData();
				}
				else
				{
					_uMain.uWinDormitory.mDormInteration = new DormInteration();
				}
			}
		}
		/// <summary>
		/// 发送礼物之后返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormSendGift(UMain _uMain,RgModel data, int _actionCode)
		{

			if (data!=null)
			{
				if (data.dormgift!=null)
				{
					Dt.inst.dDormGift = data.dormgift;
				}
				if (data.receive!=null&&data.receive.dorm!=null)
				{
					Dt.inst.dGiftrs = data.rs;
					Dt.inst.dDormReceive = data.receive.dorm;
					// Finds the dorm entry with the received id and copies q and b onto it.
					// Reading the entry, changing it and storing it back at index i updates the
					// list whether Ts is a struct or a class.
					for (int i = 0; i < Dt.inst.dDorm.ts.Count; i++)
					{
						if (Dt.inst.dDorm.ts[i].i==Dt.inst.dDormReceive.i)
						{
							string[] sArray22 = data.receive.dorm.q.Split(new char[] { '/' });
							RDDorm.Ts tempTs = new RDDorm.Ts();
							tempTs = Dt.inst.dDorm.ts [i];
							tempTs.q = Dt.inst.dDormReceive.q;
							tempTs.b = Dt.inst.dDormReceive.b;
							Dt.inst.dDorm.ts[i] = tempTs;
							break;
						}
					}
					// The send-gift and heart views refresh only when dorm data was received.
					_uMain.uWinDormitory.mDormInteration.UpdateSendGift();
					_uMain.uWinDormitory.UpdateHeartInfo();
				}
				// Sending is re-enabled for every non-null response, including one without gift
				// data.
				_uMain.uWinDormitory.mDormInteration.mCanSend = true;
			}
		}
		/// <summary>
		/// 数据返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormBlendData(UMain _uMain,RgModel data, int _actionCode)
		{
			if (data!=null&&data.dormblend!=null)
			{
				// Stores blend data and creates a new DormAlchemy for the dorm window.
				Dt.inst.dDormBlend = data.dormblend;
				_uMain.uWinDormitory.mAlchemyWin = new DormAlchemy();
			}
		}
		/// <summary>
		/// 开始合成之后的返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormBlend(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null&&data.dormblend !=null)
			{
				Dt.inst.dDormBlend = data.dormblend;
				Dt.inst.dBlendrs = data.rs;
				// rs is kept in dBlendrs, and the alchemy window's UpdateBlendData runs as a task.
				TaskManager.inst.RunSimpleTask(_uMain.uWinDormitory.mAlchemyWin.UpdateBlendData());
			}
		}
		/// <summary>
		/// 获取出售界面数据
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormBuildData(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null&&data.dormbuild!=null)
			{
				// Stores dorm build data and opens the dorm shop window.
				Dt.inst.dDormBuild = data.dormbuild;
				_uMain.UpdateWinDormShop();
			}
		}
		/// <summary>
		/// 出售道具之后的返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormBuild(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null&&data.dormbuild!=null)
			{
				// Cub is assigned as sent, including null, whenever dormbuild is present.
				Dt.inst.dCub = data.cub;
				Dt.inst.dDormBuild = data.dormbuild;
				_uMain.uWinDormShop.UpdateShopInfo ();
			}
		}
		/// <summary>
		/// 读取服装界面的数据
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormAdvance(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null&&data.dormclothes!=null)
			{
				// The clothes window must already exist on the dorm window.
				Dt.inst.dDormClothes = data.dormclothes;
				_uMain.uWinDormitory.mClothesWin.UpdateAdvancInfo();
			}
		}
		/// <summary>
		/// 对话触摸的返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormTalk(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null&&data.receive!=null)
			{
				// receive.dorm must be non-null here, since its id is read in the loop. The
				// matching entry gets t, b and q through the same read-change-store step.
				Dt.inst.dDormReceive = data.receive.dorm;
				for (int i = 0; i < Dt.inst.dDorm.ts.Count; i++)
				{
					if (Dt.inst.dDorm.ts[i].i==Dt.inst.dDormReceive.i)
					{
						string[] sArray22 = data.receive.dorm.q.Split(new char[] { '/' });
						RDDorm.Ts tempTs = new RDDorm.Ts();
						tempTs = Dt.inst.dDorm.ts [i];
						tempTs.t = Dt.inst.dDormReceive.t;
						tempTs.b = Dt.inst.dDormReceive.b;
						tempTs.q = Dt.inst.dDormReceive.q;
						Dt.inst.dDorm.ts[i] = tempTs;
						break;
					}
				}
				_uMain.uWinDormitory.UpdateTalkInfo();
				_uMain.uWinDormitory.UpdateHeartInfo();
			}
		}
		/// <summary>
		/// 交互触摸时候的返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormTouch(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null)
			{
				if (data.dormgift!=null)
				{
					Dt.inst.dDormGift = data.dormgift;
				}
				if (data.receive !=null)
				{
					Dt.inst.dDormReceive = data.receive.dorm;
					for (int i = 0; i < Dt.inst.dDorm.ts.Count; i++)
					{
						if (Dt.inst.dDorm.ts[i].i==Dt.inst.dDormReceive.i)
						{
							string[] sArray22 = data.receive.dorm.q.Split(new char[] { '/' });
							RDDorm.Ts tempTs = new RDDorm.Ts();
							tempTs = Dt.inst.dDorm.ts [i];
							tempTs.t = Dt.inst.dDormReceive.t;
							tempTs.b = Dt.inst.dDormReceive.b;
							tempTs.q = Dt.inst.dDormReceive.q;
							Dt.inst.dDorm.ts[i] = tempTs;
							break;
						}
					}
				}
				// Code 1 refreshes the touch feel and hearts. mCantOut is cleared for every
				// non-null response when the interaction exists.
				if (_actionCode==1)
				{
					_uMain.uWinDormitory.mDormInteration.UpdateTouchFeel();
					_uMain.uWinDormitory.UpdateHeartInfo();
				}
				if (_uMain.uWinDormitory != null && _uMain.uWinDormitory.mDormInteration!=null)
				{
					_uMain.uWinDormitory.mDormInteration.mCantOut = false;
				}
			}
		}
        public static void CheckGirl(UMain _uMain, RgModel data, int _actionCode)
        {
			// The action code is used directly as the girl index. The response must be non-null
			// for the dorm check at the end.
			if (UMain.mr.uWinDormitory !=null)
			{
				UMain.mr.uWinDormitory.ChooseGirl(_actionCode);
			}
            if (UMain.mr.newBoard !=null)
            {
                UMain.mr.newBoard.CantInputForUI();
            }
            if (data.dorm!=null)
            {
                Dt.inst.dDorm = data.dorm;
            }
        }

        public static void SetCallData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores call data and shows card info in the choose-card window.
            if (data!=null && data.call !=null)
            {
                Dt.inst.dCall = data.call;
                _uMain.uWinChooseCard.CardInfoWin();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetCMoneyData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null && data.cmoney!=null)
            {
                // Stores exchange coin data and opens the buy-exchange window.
                Dt.inst.dCMoney = data.cmoney;
                _uMain.UpdateBuyExchangeCoin();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void UpdateCMoney(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null && data.cmoney!=null && !string.IsNullOrEmpty(data.rs))
            {
                // The old gold and silver are read from the store before the new cmoney replaces
                // them. The order is needed so the display can work with the earlier values and
                // rs.
                UMain.mr.uWinExchangeCoin.ShowBaoJiBg(Dt.inst.dCMoney.gold,Dt.inst.dCMoney.silver,data.rs);
                Dt.inst.dCMoney = data.cmoney;
                UMain.mr.uWinExchangeCoin.ShowExChangeMsg();
            }
        }

        /// <summary>
        /// 税务返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetTaxData(UMain _uMain , RgModel data, int _actionCode)
        {
            if (data !=null && data.tax!=null)
            {
                // Stores tax data and opens the tax window.
                Dt.inst.dTax = data.tax;
                _uMain.UpdateWinTax();
            }
        }





        /// <summary>
        /// 缴费返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void NewTaxData(UMain _uMain,RgModel data,int _actionCode)
        {
            // All three parts must be present before tax and cub are stored and the open tax
            // window changes its money display.
            if (data!=null && data.cub!=null && data.tax!=null)
            {
                Dt.inst.dTax = data.tax;

                //更新用户属性
                Dt.inst.dCub = data.cub;

                //调用函数
                _uMain.uWinTax.ChangeMoney();

            }
        }

		public static void RefreshIshop(UMain _uMain,RgModel data,int _actionCode)
		{
			if (data!=null)
			{
				// The item shop list refreshes only with ishop data. CheckBag runs for any
				// non-null response.
				if (data.ishop !=null)
				{
					Dt.inst.dIshop = data.ishop;

					_uMain.uWinItemShop.UpdateListWhenBuy();
				}
                CheckBag(_uMain, data);
			}
		}


        public static void BuyStall(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                // Cub is replaced when present. The stall window refreshes only with stall data.
                if (data.cub !=null)
                {
                    Dt.inst.dCub=data.cub;
                }
                if (data.utekiya!=null)
                {
                    Dt.inst.dStall = data.utekiya;
                    _uMain.uWinStall.UpdateStall();
                }
            }
        }



		//新的冒险连接
		public static void RefreshMake(UMain _uMain, RgModel data, int _actionCode)
		{
			// Cub, make and choose are each replaced when present. Then the action code picks the
			// step: 0 and 10 open the make window, 1 and 2 switch its view, 3 and 4 play the
			// animation with true or false plus a sound, 5 expands the battle bag, 6 updates the
			// clothes advance button, 7 flags and refreshes the battle window, and 8 updates its
			// make key.
			if (data!=null)
			{
				if (data.cub!=null)
				{
					Dt.inst.dCub = data.cub;
				}
				if (data.make!=null)
				{
					Dt.inst.dMake = data.make;
				}
				if (data.choose!=null)
				{
					Dt.inst.dChoose = data.choose;
				}

				if (_actionCode==0)
				{
					_uMain.UpdateWinMakeNew();
				}
				else if (_actionCode == 1)
				{
					_uMain.uWinMakeNew.ChangeState(UWinMakeNew.ShowType.Make);
				}
				else if (_actionCode == 2)
				{
					_uMain.uWinMakeNew.ChangeState(UWinMakeNew.ShowType.LvUp);
				}
				else if (_actionCode == 3)
				{
					_uMain.uWinMakeNew.AnimeShow(true);
					Sound.instance.PlaySoundOneShot("internalSound/se_4003");
				}
				else if (_actionCode == 4)
				{
					_uMain.uWinMakeNew.AnimeShow(false);
					Sound.instance.PlaySoundOneShot("internalSound/se_4003");
				}
				else if (_actionCode==5)
				{
					_uMain.uWinBattle.BagExpend();
				}
                else if (_actionCode == 6)
                {
                    _uMain.uWinDormitory.mClothesWin.UpdateAdvanceBtn();
                }
                else if (_actionCode == 7)
                {
					_uMain.uWinBattle.mShouldRefresh = true;
                    _uMain.uWinBattle.RefreshNeedCont();
                }
                else if (_actionCode == 8)
                {
						_uMain.uWinBattle.UpdateMakeKey();
                }
				else if (_actionCode==10)
				{
					_uMain.UpdateWinMakeNew();
				}
			}
		}

		public static void RefreshConvert(UMain _uMain, RgModel data, int _actionCode)
		{
			// The response must be non-null. Convert data switches the make window to its exchange
			// view.
			if (data.convert!=null)
			{
				Dt.inst.dConvert = data.convert;
				_uMain.uWinMakeNew.ChangeState(UWinMakeNew.ShowType.Exchange);
			}
		}

		public static void SetConvert(UMain _uMain, RgModel data, int _actionCode)
		{
			// Stores convert data and shows the convert step in the make window.
			if (data.convert !=null)
			{
				Dt.inst.dConvert= data.convert;
				_uMain.uWinMakeNew.ConvertShow();
			}
		}
		/// <summary>
		/// 打开海外轮盘之后返回的数据
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void OpenDial(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null)
			{
				// Dial data is assigned even when null, and then the round panel window opens.
				Dt.inst.dDial = data.dial;
				UMain.mr.UpdateWinRoundPan();
			}
		}
		/// <summary>
		/// 刷新海外轮盘之后返回的数据
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void RefreshDial(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null&&data.dial!=null)
			{
				// Stores dial data and refreshes the open round panel.
				Dt.inst.dDial = data.dial;
				UMain.mr.uWinRoundPan.RefreshMessage();
			}
		}
		/// <summary>
		/// 刷新女仆工作分配界面的数据
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void RefreshBdata(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data!=null)
			{
				if (data.bdata!=null)
				{
					// bdata drives codes 15, 16 and 14/18/19. bresc also refreshes the dorm-use
					// window with the code. For code 16 with both sections, SetGirlsPara runs
					// twice.
					Dt.inst.dBdata = data.bdata;
					if (_actionCode == 15)
					{
						UMain.mr.uWinBuildGirls.RefreshData();
					}
					if (_actionCode == 16)
					{
						UMain.mr.uWinBuildFunction.SetGirlsPara();
					}
					if (_actionCode == 14 || _actionCode == 18 || _actionCode == 19)
					{
						UMain.mr.uWinTeachUse.RefreshData(_actionCode);
					}
				}
				if (data.bresc != null)
				{
					Dt.inst.dBresc = data.bresc;
					UMain.mr.uWinDormUse.RefreshMsg (_actionCode);
					if (_actionCode == 16)
					{
						UMain.mr.uWinBuildFunction.SetGirlsPara();
					}
				}
				//使用道具增加的数据
				if (data.receive!=null&&data.receive.build!=null)
				{
					// An item-use building result becomes the received building and shows a bubble
					// on the board.
					Dt.inst.dBuildReceive = data.receive.build;
					_uMain.newBoard.ShowBuildBubble(data.receive.build);
				}
				
				// The teach window's mCantOut is cleared for every non-null response when that
				// window exists.
				if (_uMain.uWinTeachUse !=null)
				{
					_uMain.uWinTeachUse.mCantOut = false;
				}
			}
		}

        /// <summary>
        /// 刷新冒险
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void RefreshAdven(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data!=null&&data.advmap!=null)
			{
				// Stores map data and starts the adventure window's refresh.
				Dt.inst.dAdvMap = data.advmap;
				UMain.mr.uWinAdven.StartRefresh();
			}
		}

        /// <summary>
        /// 卡牌界面
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetChooseCard(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data!=null)
			{
                //gacha单次卡牌召唤
                if (data.gacha != null)
				{
					// Gacha data is stored when present. Cub triggers FloatTenSign, and callresult
					// triggers ChooseCard, each only when its section came back.
					Dt.inst.dGacha = data.gacha;
				}

                //钱
                if (data.cub != null)
				{
					Dt.inst.dCub = data.cub;
					_uMain.uWinChooseCard.FloatTenSign();
				}
                //内嵌卡牌信息
                if (data.callresult != null)
				{
					Dt.inst.dCallresult = data.callresult;
					_uMain.uWinChooseCard.ChooseCard();
				}
			}
		}

        /// <summary>
        /// 进入十连抽界面和进入展示界面
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetTenChoose(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data!=null)
			{
                //钱
                if (data.cub != null)
				{
					// Same as SetChooseCard without the gacha section.
					Dt.inst.dCub = data.cub;
					_uMain.uWinChooseCard.FloatTenSign();
				}
                //内嵌卡牌信息
                if (data.callresult != null)
				{
					Dt.inst.dCallresult = data.callresult;
					_uMain.uWinChooseCard.ChooseCard();
				}
			}
		}
        
		/// <summary>
		/// 设置服装
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormClothesData(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null && data.dormclothes != null)
			{
				// Stores clothes data and creates a new DormClothes for the dorm window.
				Dt.inst.dDormClothes = data.dormclothes;
                _uMain.uWinDormitory.mClothesWin = new DormClothes();
			}
		}
		/// <summary>
		/// 服装
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetDormClothes(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null)
            {
                // The received dorm's z becomes the window's currentBattleID before UpdateState.
                // The full dorm list is stored after that step.
                if (data.receive != null && data.receive.dorm!=null)
                {
                    Dt.inst.dDormReceive = data.receive.dorm;
                    _uMain.uWinDormitory.currentBattleID=data.receive.dorm.z;

                    _uMain.uWinDormitory.mClothesWin.UpdateState();
                }
                if (data.dorm != null)
                {
                    Dt.inst.dDorm = data.dorm;
                }

				


			}
		}


        /// <summary>
        /// 设置选择怪物
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetMonsterData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.monster != null)
            {
                // Stores monster data and adds monster selection to the cast window.
                Dt.inst.dMonster = data.monster;
                _uMain.uWinCast.AddSelectMonster();
            }
        }
        /// <summary>
        /// 设置事件
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetBattleList(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.battlelist != null)
            {
                // Stores the battle list and adds the event window.
                Dt.inst.dBattleList = data.battlelist;
                _uMain.uWinCast.AddEventWin();
            }
        }
        /// <summary>
        /// 设置Black
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetBlackList(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.blacklist != null)
            {
                // Stores the black list and adds it to the cast window.
                Dt.inst.dBlackList = data.blacklist;
                _uMain.uWinCast.AddBlackList();
            }
        }


        /// <summary>
        /// 飞艇数据返回
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetShippingData(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null && data.shipping != null)
			{
				// Stores shipping data and opens the airship window.
				Dt.inst.dShipping = data.shipping;

				_uMain.UpdateWinAirship();
			}
        }
        /// <summary>
        /// 朋友飞艇数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
		public static void SetFShippingData(UMain _uMain, RgModel data,int _actionCode)
		{
			if (data != null&& data.fshipping != null)
			{
				// Stores friend shipping data and opens the friend airship window.
				Dt.inst.dFShipping = data.fshipping;

				_uMain.UpdateWinFriAirship();
			}
		}

		/// <summary>
		/// 卡册数据返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetGachaData(UMain _uMain, RgModel data,int _actionCode)
		{
			if (data != null && data.gacha != null)
			{
				// Stores gacha data and opens the choose-card window through UMain.mr.
				Dt.inst.dGacha = data.gacha;

                 UMain.mr.UpdateWinChooseCard();  
			}
        }

        /// <summary>
        /// 摊位仓库
        /// 装载摊位信息
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetStallData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null && data.utekiya!=null)
            {
                // Stores stall data and opens the stall window.
                Dt.inst.dStall = data.utekiya;

                _uMain.UpdateWinStall();
            }
        }

        public static void SetFriStallData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null && data.ftekiya != null)
            {
                // Stores friend stall data and opens the friend stall window.
                Dt.inst.dFriStall = data.ftekiya;

                _uMain.UpdateWinFriStall();
            }
        }


        /// <summary>
        /// 获取NPC收购界面界面数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcBuy(UMain _uMain, RgModel data, int _actionCode)
        {
            // Each NPC getter stores its own section and opens the exchange window with a matching
            // NpcExchangeType. The response must be non-null.
            if (data.npcbuy!=null)
            {
                Dt.inst.dNpcbuy = data.npcbuy;
                _uMain.UpdateWinProductExchange(NpcExchangeType.Buy);
            }
        }

        /// <summary>
        /// 获取NPC售卖界面数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcSell(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same as SetNpcBuy, for the sell view.
            if (data.npcsell!=null)
            {
                Dt.inst.dNpcsell = data.npcsell;
                _uMain.UpdateWinProductExchange(NpcExchangeType.Sell);
            }
        }

        /// <summary>
        /// 获取需求，传0是没买，传1是买过了
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcNeed(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same as SetNpcBuy, for the need view.
            if (data.npcneed!=null)
            {
                Dt.inst.dNpcneed = data.npcneed;
                _uMain.UpdateWinProductExchange(NpcExchangeType.Need);
            }
        }

        /// <summary>
        /// 获取订单数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcOrder(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same as SetNpcBuy, for the order view.
            if (data.npcorder!=null)
            {
                Dt.inst.dNpcorder = data.npcorder;
                _uMain.UpdateWinProductExchange(NpcExchangeType.Order);
            }
        }

        /// <summary>
        /// 获取注资数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetNpcFund(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same as SetNpcBuy, for the fund view.
            if (data.npcfund!= null)
            {
                Dt.inst.dNpcfund = data.npcfund;
                _uMain.UpdateWinProductExchange(NpcExchangeType.Fund);
            }
        }


        /// <summary>
        /// 返回排行数据
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetRankingData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data.ranking != null)
            {
                Dt.inst.dRanking = data.ranking;
                // Code 0 opens the rank window. Any other code appends a player item to the open
                // one.
                if (_actionCode == 0)
                {
                    _uMain.UpdateWinRank();
                }
                else
                {
                    _uMain.uWinRank.AddPlayerItem();
                }
            }
        }

        public static void SetOneDrawData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores draw data and opens the draw window.
            if (data.yibihua != null)
            {
                Dt.inst.dDraw = data.yibihua;

                _uMain.UpdateWinDraw();
            
            }
        }
        public static void SetBuyRecordData(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data.buyrecord !=null)
            {
                Dt.inst.dBuyRecord = data.buyrecord;

                // Codes 0 and 1 show the stall record with true and false. Code 2 shows the friend
                // stall record. Other codes only store.
                if (_actionCode == 0)
                {
                    _uMain.uWinStall.ShowRecord(true);
                }
                else if (_actionCode == 1)
                {
                    _uMain.uWinStall.ShowRecord(false);
                }
                else if (_actionCode == 2)
                {
                    _uMain.uWinFriStall.ShowRecord();
                }
            }
        }

        public static void SetKeyCode(UMain _uMain, RgModel data, int _actionCode)
        {
            // Cub is replaced when present. The award step runs only with keyaward data.
            if (data.cub != null)
            {
                Dt.inst.dCub = data.cub;
            }

            if (data.keyaward != null)
            {
                Dt.inst.dCode = data.keyaward;

                _uMain.uWinExchange.GotAward();
            }
        }

        public static void SetDivData(UMain _uMain, RgModel data, int _actionCode)
        {
            // Stores divine data only, with no UI step.
            if (data!=null && data.divine !=null)
            {
                Dt.inst.dDivine = data.divine;
            }
        }
		public static void GetAwardData(UMain _uMain, RgModel data, int _actionCode)
		{
			if (data != null)
			{
				// Any non-null response refreshes the help window's items.
				_uMain.uWinHelp.UpdateItem();
			}
		}

        //发射火箭
        public static void RunCastRocket(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                // Only rs "1" launches the rocket. Any other value, null included, plays
                // "Rocket_boom" through CreateEffect with 0, -100 and 1.5, and removes the
                // monster.
                if (data.rs == "1")
                {
                    //注意这里的旋转是有问题的，旋转纠正了，因为在大地图，友情点达到50人
                    _uMain.uWinCast.RunRocket();
                }
                else
                {
                    //没有友情点大于50，那就是失败
                    
                    _uMain.uWinCast.CreateEffect(0,-100,"Rocket_boom",1.5F);
                    _uMain.uWinCast.RemoveMonster();
                }
            }
        }
        //击杀boss，收取战场币
        public static void ReceiveWhenBossDie(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null)
            {
                // Stores cub only, with no UI refresh.
                if (data.cub!=null)
                {
                    Dt.inst.dCub = data.cub;
                }
            }
        }
        //收到奖励
        public static void RemoveCastWin(UMain _uMain, RgModel data, int _actionCode)
        {
            // Removes the share window on any response, null included.
            _uMain.uWinCast.RemoveShareWin();
        }

        /// <summary>
        /// 检查失败或者成功为true是成功 1是成功 0失败
        /// </summary>
        /// <param name="m_uMain"></param>
        /// <param name="data"></param>
        //战斗界面返回信息
        public static void CheckBattle(UMain _uMain, RgModel data, int _actionCode)
        {
            if (!string.IsNullOrEmpty(data.rs))
            {
                // rs "1" with an open battle window spends the current event's cost through
                // BreadDown, destroys the team message container and shows the VS screen one depth
                // above the battle background. Any other non-empty rs blocks maze input, and an
                // empty rs does neither.
                if (!string.IsNullOrEmpty(data.rs) && data.rs == "1" && UMain.mr.uWinBattle != null)
                {
                    UWinBattle _uWinBattle = UMain.mr.uWinBattle;
                    _uWinBattle.BreadDown(UtilG.ConvertToInt32(_uWinBattle.mNowE.cost), false);

                    _uWinBattle.mTeamMsgCont = UtilG.Destory<RgContainer>(_uWinBattle.mTeamMsgCont);
                    BattleMgr.inst.ShowVS(_uWinBattle.mWinCont, _uWinBattle.mMagicGirlsList, _uWinBattle.mSendMonster,
                    _uWinBattle.mMaxHp, _uWinBattle.tBattleBg.Depth + 1, null);
                }
                else
                {
                    MazeMgr.inst.CantInput();
                }
            }
            // actchoose is written after choose, so it wins when both are present.
            if (data.choose!=null)
            {
                Dt.inst.dChoose = data.choose;
            }
            if (data.actchoose!=null)
            {
                Dt.inst.dChoose = data.actchoose;
            }
        }

        /// <summary>
        /// 好友带大家一起玩
        /// </summary>
        /// <param name="_uMain"></param>
        /// <param name="data"></param>
        /// <param name="_actionCode"></param>
        public static void SetFriendBattle(UMain _uMain, RgModel data, int _actionCode)
        {
            // Same VS sequence as CheckBattle without spending the cost.
            if (!string.IsNullOrEmpty(data.rs) && data.rs == "1" && UMain.mr.uWinBattle != null)
            {
                UWinBattle _uWinBattle = UMain.mr.uWinBattle;
                _uWinBattle.mTeamMsgCont = UtilG.Destory<RgContainer>(_uWinBattle.mTeamMsgCont);
                BattleMgr.inst.ShowVS(_uWinBattle.mWinCont, _uWinBattle.mMagicGirlsList, _uWinBattle.mSendMonster,
                _uWinBattle.mMaxHp, _uWinBattle.tBattleBg.Depth + 1, null);
            }
        }

		/// <summary>
		/// 好友带大家一起玩返回
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetFriendBattleResult(UMain _uMain, RgModel data, int _actionCode)
		{
			
			// The two conditions are complements, so every response makes exactly one
			// BattleWinBack call, true only for rs "1".
			if (! string.IsNullOrEmpty (data.rs) && data.rs == "1") {
				MazeMgr.inst.BattleWinBack (true);
			}
			if (string.IsNullOrEmpty (data.rs) || data.rs != "1") {
				MazeMgr.inst.BattleWinBack (false);
			}
		}

        /// <summary>
        /// 返回打开朋友家宝箱数据
        /// </summary>
        /// <param name="m_uMain"></param>
        /// <param name="data"></param>
		public static void SetOpenFriendBox(UMain _uMain, RgModel data, int _actionCode)
		{
			// Any non-null rs, even an empty string, is stored and drives the friend box view, and
			// then board input is blocked.
			if (data != null)
			{
				if (data.cub != null)
				{
					Dt.inst.dCub = data.cub;
				}
				if (data.rs != null)
				{
					Dt.inst.friBoxrs = data.rs;
					_uMain.uWinFriendBox.UpdateOpenBox();
                    UMain.mr.newBoard.CantInputForUI();
				}
			}
		}

        /// <summary>
        /// 检查失败或者成功为true是成功 1是成功 0失败
        /// </summary>
        /// <param name="m_uMain"></param>
        /// <param name="data"></param>
        public static void ShowBattleWin(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                // Activity maze and field sections are written after the normal ones, so they win
                // when both are present.
                if (data.maze != null)
                {
                    Dt.inst.dMaze = data.maze;
                }
				if (data.actmaze != null)
				{
					Dt.inst.dMaze = data.actmaze;
				}
				if (data.field != null)
				{
					Dt.inst.dField = data.field;
				}
				if (data.actfield != null)
				{
					Dt.inst.dField = data.actfield;
				}

                // The win view needs rs "1" and awards. rs "1" without awards shows no win and
                // skips the BattleWinBack call below.
                if (!string.IsNullOrEmpty(data.rs) && data.rs == "1" && data.awards != null)
                {
                    Dt.inst.dAwards = data.awards;

                    _uMain.uWinBattle.ShowWin();

                    BattleMgr.inst.mWinCont = UtilG.Destory<RgContainer>(BattleMgr.inst.mWinCont);
                }

				// Code 1 refreshes the maze item tip when that window exists.
				if (_actionCode==1&&_uMain.uWinMaze!=null)
				{
					_uMain.uWinMaze.RefreshItemTip();
				}

                if (string.IsNullOrEmpty(data.rs) || data.rs != "1")
                {
                    MazeMgr.inst.BattleWinBack(false);
                    
                }
            }
        }
		

        /// <summary>
        /// 检查失败或者成功为true是成功 1是成功 0失败
        /// </summary>
        /// <param name="m_uMain"></param>
        /// <param name="data"></param>
        public static void BattleEndGet(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                // rs "1" returns from the battle with false and refreshes the breadcrumb.
                if (!string.IsNullOrEmpty(data.rs) && data.rs == "1")
                {
                    MazeMgr.inst.BattleWinBack(false);

                    UMain.mr.uWinBattle.ReFreshBread();
                }
            }
        }

        public static void SetChurchLight(UMain _uMain, RgModel data, int _actionCode)
        {
            // Only logs, with no state change.
            Debug.Log("发光！！！！！！！！！！");
        }

        public static void SetMailGet(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data!=null)
            {
				// Both rs and cub are needed before the mail window updates with rs.
				if (data.rs != null && data.cub !=null)
				{
					Dt.inst.dCub = data.cub;
					_uMain.uWinMail.UpdateMail(data.rs);
				}
            }
        }
		/// <summary>
		/// 更换常用头像返回主家园数据
		/// </summary>
		/// <param name="_uMain"></param>
		/// <param name="data"></param>
		/// <param name="_actionCode"></param>
		public static void SetChangeHead(UMain _uMain,RgModel data,int _actionCode)
		{
			// Stores cub only, with no UI refresh.
			if (data!=null && data.cub!=null)
			{
				Dt.inst.dCub = data.cub;
			}
		}
        public static void SetHeroName(UMain _uMain, RgModel data, int _actionCode)
        {
            if (data != null)
            {
                // The cub nickname becomes the hero name. The name check runs for every non-null
                // response.
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
					Dt.inst.dHeroName = data.cub.nn;
                }

                UMain.mr.uWinSetName.CheckHeroName();
            }
        }

        public static void SetEnergyData(UMain _uMain, RgModel data, int m_actionCode)
        {
            // Cub is replaced when present, and then the battle window adds its time container
            // with true.
            if (data != null)
            {
                if (data.cub != null)
                {
                    Dt.inst.dCub = data.cub;
                }

                UMain.mr.uWinBattle.AddTimeCont(true);
            }
        }
        public static void SetRefreshBagData(UMain _uMain, RgModel data, int m_actionCode)
        {
            // Stores the bag and refreshes the bag window's expansion view.
            if (data != null && data.bag != null)
            {
                Dt.inst.dBag = data.bag;

                UMain.mr.uWinBagNew.ExpendRefresh();
            }
        }

        /// <summary>
        /// 加载自己的主页场景
        /// </summary>
        /// <param name="m_uMain"></param>
        public static void LoadScene(UMain m_uMain)
        {
            // Runs the same build sequence as SetHome's rebuild block, without its hero name check
            // and without the action code flags.
            m_uMain.UpdateWinLoad();
            Cf.MINE_OR_FRIEND = true;
            //清空角色及光标
            ActorManager.inst.ClearActors();
            m_uMain.UpdateHomeInfo(false);
            m_uMain.UpdateBoard();
            m_uMain.UpdateMenu(false, false);
            m_uMain.uHomeInfo.UpdateInfo();
            TaskManager.inst.RunSimpleTask(SceneMgr.inst.LoadEnd(false));
        }
	}
}
