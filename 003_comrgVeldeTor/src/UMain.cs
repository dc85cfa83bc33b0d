/*
 * Manages the game's UI windows and panels, each created as a child of this container and kept in
 * its own public field. Init stores the instance in the static mr, schedules StartInit through
 * TaskManager, and on pad devices adds two black masking sprites. StartInit plays a full-screen
 * movie and then rebuilds the account window. Most windows use a matching trio of methods: Add
 * creates the window with RgCreator.Create<T>(this, n) and calls its Init, Remove stores the
 * result of UtilG.Destory back in the field, and Update runs Remove then Add to rebuild the
 * window. A few Remove methods stop tasks, input hooks or expand animations on a window before
 * destroying it, and the built-building menu switches newBoard's menu input off and on. setMusic
 * applies a saved music preference, and SharkCam shakes both cameras for a set time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// Root UI object, derived from UWin, that is the parent of every window it creates. Each
	/// window field is written only by its own Add and Remove methods here, so a field always
	/// refers to the window the last Add built, or to whatever Destory returned after a Remove.
	/// </summary>
	public class UMain : UWin
	{
		/// <summary>
		/// Set by Init before StartInit is scheduled. StartInit later calls UpdateAccount through
		/// this reference rather than through this.
		/// </summary>
		public static UMain mr = null;
		public List<string> alertarr;
		/// <summary>
		/// Written by setMusic: true when the saved value is missing, empty or "open", and false
		/// for any other value.
		/// </summary>
		public bool mMusic = true;
		public bool mNewBuildSetSuccess;
		/// <summary>
		/// Used by setMusic as the PlayerPrefs key. With the default value, the key is "open", and
		/// "open" is also the stored value that setMusic treats as music on.
		/// </summary>
		public string MUSIC_STATE = "open";
		/// <summary>
		/// Each window field below is assigned by its Add method and replaced by its Remove method.
		/// Calling Add twice without a Remove in between overwrites the field, and the first
		/// instance is not destroyed through this class.
		/// </summary>
		public UAsset uAsset;
		public UAccount uAccount;
		public UWinSetName uWinSetName;
		public UHomeInfo uHomeInfo;
		public UWinPay uWinPay;
		public UWinSetSys uWinSetSys;
		public UWinStall uWinStall;
		public UWinFriStall uWinFriStall;
		public UWinListGoods uWinListGoods;
		public UWinRank uWinRank;
		public UWinBeach uWinBeach;
		public UWinBuildFunction uWinBuildFunction;
		public UWinAirship uWinAirship;
		public UWinFriendAirship uWinFriAirship;
		public UWinAd uWinAd;
		public UWinFriendBox uWinFriendBox;
		public UWinProductExchange uWinProductExchange;
		public UWinActivity uWinActivity;
		public UWinSignin uWinSignin;
		public UWinTotalPay uWinTotalPay;
		public UWinPayCard uWinPayCard;
		public UWinFirstPay uWinFirstPay;
		public UWinExchange uWinExchange;
		public UWinDiscount uWinDiscount;
		public UWinPayLevelUp uWinPayLevelUp;
		public UWinOnlineReward uWinOnlineReward;
		public UWinGetEnergy uWinGetEnergy;
		public UWinMainTip uWinMainTip;
		public UWinDivine uWinDivine;
		public UWinDoll uWinDoll;
		public UWinTeachUse uWinTeachUse;
		public UWinBuildGirls uWinBuildGirls;
		public UWinBagNew uWinBagNew;
		public UWinDormUse uWinDormUse;
		public UWinAdventurer uWinAdven;
		public UWinDraw uWinDraw;
		public UWinRoundPan uWinRoundPan;
		public UWinShare uWinTestShare;
		public UWinEdu uWinEdu;
		public UWinSchoolAction uWinSchoolAction;
		public UWinLoad uWinLoad;
		public UWinChangeHd uWinChangeHead;
		public UWinSet uWinSet;
		public UWinSchoolMagic uWinSchoolMagic;
		public UWinBattle uWinBattle;
		public UWinTax uWinTax;
		public UWinExpand uWinExpand;
		public UWinSchoolPolicy uWinSchoolPolicy;
		public UWinColthesCoffee uWinColthesCoffee;
		public UWinFriend uWinFriend;
		public UWinFriendHome uWinFriendHome;
		public UWinMail uWinMail;
		public UWinItemShop uWinItemShop;
		public UWinWaitForExpend uWinWaitForExpend;
		public UWinPet uWinPet;
		public UWinBuildLevel uWinBuildLevel;
		public UWinMagic uWinMagic;
		public UWinGetItem uWinGetItem;
		public UWinFirstPlay uWinFirstPlay;
		public UWinBar uWinBar;
		public Alert uAlert;
		public UWinShop uWinShop;
		public UWinMake uWinMake;
		public UWinMiniDepot uWinMiniDepot;
		public UWinOrder uWinOrder;
		public UWinMakeNew uWinMakeNew;
		public UWinBarb uWinBarb;
		public UWinDormitory uWinDormitory;
		public UWinHelp uWinHelp;
		public UWinToyEgg uWinToyEgg;
		public UWinCoffee uWinCoffee;
		public UWinChooseCard uWinChooseCard;
		public UUnLockTip uUnlockTip;
		/// <summary>
		/// The building board. RemoveNewBoard stops its NPC task and clears its buildings' tasks.
		/// AddSetHadBuildMenu and RemoveSetHadBuildMenu write its m_canGetInputForMenu without a
		/// null check, so a board must exist whenever the build menu is opened or closed.
		/// </summary>
		public NewBoard newBoard;
		public Menu menu;
		public USetHadBuildMenu uSetHadBuildMenu;
		public UWinTask uWinTask;
		public UWinBuyEnergy uWinBuyEnergy;
		public UWinExchangeCoin uWinExchangeCoin;
		public UWinGem uWinGem;
		public UWinUncompress uWinUncompress;
		public UWinCast uWinCast;
		public UWinDef uWinDef;
		public RgSprite uLoginBg;
		public UWinWait uWinWait;
		public UWinMaze uWinMaze;
		public UWinMine uWinMine;
		public UWinDormShop uWinDormShop;
		public UWinDormStaff uWinDormStaff;
		/// <summary>
		/// Seconds of camera shake still remaining. SharkCam sets it, and StartShark reduces it by
		/// Time.deltaTime each frame until it falls below zero.
		/// </summary>
		public float sharkTime;
		public string currLoc = "f1";

		/// <summary>
		/// Entry point for the main UI. It publishes this instance as mr, schedules the intro
		/// sequence, and on pads covers everything outside the central band with black.
		/// </summary>
		public void Init()
		{
			Debug.Log("进入UMain=================");
			// mr must be set before the task is scheduled, because StartInit reaches the account
			// window through UMain.mr.
			UMain.mr = this;
			TaskManager.inst.RunSimpleTask(this.StartInit(), 0u);
			if (Cf.IS_PAD)
			{
				// The container's panel is given depth 10000 so that, under NGUI's depth ordering,
				// the black bars draw above panels with lower depth.
				RgContainer rgContainer = RgCreator.CreateContainer(UMain.mr, "mBlackCont", 0f, 0f, 0, 0f);
				rgContainer.SetPanel().depth = 10000;
				// The top bar uses a Bottom pivot at y = 320, so its 4000-unit height extends
				// upward from y = 320. Together with the second bar, whose Top pivot sits at y =
				// -320 and extends downward, this leaves only the band from -320 to 320 uncovered.
				RgSprite rgSprite = RgCreator.CreateSprite(rgContainer, "internalNGUI/Atlas/Base/Base", "bg_29", 0f, 320f, 1, UIWidget.Pivot.Bottom);
				rgSprite.SetStyle(UIBasicSprite.Type.Sliced);
				// The Sliced style lets the 4000 x 4000 size stretch the sprite instead of tiling
				// or scaling its source image.
				rgSprite.SetWH(4000f, 4000f);
				rgSprite.SetColor(Color.black);
				RgSprite rgSprite2 = RgCreator.CreateSprite(rgContainer, "internalNGUI/Atlas/Base/Base", "bg_29", 0f, -320f, 1, UIWidget.Pivot.Top);
				rgSprite2.SetStyle(UIBasicSprite.Type.Sliced);
				rgSprite2.SetWH(4000f, 4000f);
				rgSprite2.SetColor(Color.black);
			}
		}

		/// <summary>
		/// Intro sequence run as a TaskManager task. It plays the movie, pauses briefly through
		/// _Wait(0.1f), and then rebuilds the account window with a Remove/Add pair.
		/// </summary>
		private IEnumerator StartInit()
		{
			// CancelOnInput lets the player skip the movie with any touch or key press. The black
			// color fills the area the video does not cover.
			Handheld.PlayFullScreenMovie("xueyuan_20151008.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
			yield return new _Wait(0.1f);
			// UpdateAccount rather than AddAccount is used here, so an account window that is
			// already open gets destroyed before the new one is made.
			UMain.mr.UpdateAccount();
		}

		public void InitHomeUI(bool _guide = true)
		{
		}

		public void EnterSceneHome()
		{
		}

		public static void getServerLogin()
		{
		}

		public void onPaySuccess(string result)
		{
			Debug.Log("支付成功后请求 P2 的数据:========================");
		}

		public void InitLogicUI()
		{
			Debug.Log("InitLogicUI=================");
		}

		public void InitHomeUI()
		{
			Debug.Log("InitHomeUI=================");
		}

		/// <summary>
		/// Rebuilds the maze window. The maze is created with 0 as the second argument to Create,
		/// while most windows in this class use 300.
		/// </summary>
		public void UpdateWinMaze()
		{
			this.RemoveUWinMaze();
			this.AddUWinMaze();
		}

		public void AddUWinMaze()
		{
			// The integer given to RgCreator.Create varies by window: 0 for the maze, asset bar,
			// board and unlock tip; 50 for home info; 300 for most windows; 1500 for the two
			// menus; and 2000 for the shop-style group further down.
			this.uWinMaze = RgCreator.Create<UWinMaze>(this, 0);
			this.uWinMaze.Init(this);
		}

		public void RemoveUWinMaze()
		{
			// Every Remove method assigns Destory's return value back to its field rather than
			// leaving the field untouched. Later null checks, such as the one in
			// UpdateSetHadBuildMenu, depend on that returned value.
			this.uWinMaze = UtilG.Destory<UWinMaze>(this.uWinMaze);
		}

		public void AddNewBoard()
		{
			this.newBoard = RgCreator.Create<NewBoard>(this, 0);
			// Init runs right after creation, so any field the board needs from this class must
			// already be set when AddNewBoard is called.
			this.newBoard.Init(this);
		}

		/// <summary>
		/// Tears down the board. The extra cleanup runs only when the board exists and its mNpcTask
		/// is non-null; otherwise the board goes straight to Destory.
		/// </summary>
		public void RemoveNewBoard()
		{
			if (this.newBoard != null && this.newBoard.mNpcTask != null)
			{
				// The NPC task is stopped and the field is nulled before the destroy, so the task
				// no longer runs against a board being removed.
				TaskManager.inst.StopTask(this.newBoard.mNpcTask, null);
				this.newBoard.mNpcTask = null;
				// A new delegate built from the same instance method compares equal to the one
				// registered earlier, because C# delegate equality checks target and method. This
				// lets UnRegisterUpdate match the board's InputUpdate hook.
				base.UnRegisterUpdate(new RgMono.DeleUpdate(this.newBoard.InputUpdate));
				// Each building on the board gets ClearTask before the board itself is destroyed,
				// so none of their tasks outlive it.
				foreach (KeyValuePair<int, Build> current in this.newBoard.mDicHadBuild)
				{
					current.Value.ClearTask();
				}
			}
			this.newBoard = UtilG.Destory<NewBoard>(this.newBoard);
		}

		public void UpdateBoard()
		{
			this.RemoveNewBoard();
			this.AddNewBoard();
		}

		/// <summary>
		/// Same as UpdateBoard, except the friend window's mask container is destroyed after the
		/// old board is removed and before the new board is built.
		/// </summary>
		public void UpdateFriendBoard()
		{
			this.RemoveNewBoard();
			if (this.uWinFriend != null && this.uWinFriend.mMaskCont != null)
			{
				// The mask container is destroyed only when the friend window and its mask both
				// exist, and the field is updated with Destory's result.
				this.uWinFriend.mMaskCont = UtilG.Destory<RgContainer>(this.uWinFriend.mMaskCont);
			}
			this.AddNewBoard();
		}

		public void UpdateWinMainTip()
		{
			this.RemoveWinMainTip();
			this.AddWinMainTip();
		}

		public void RemoveWinMainTip()
		{
			this.uWinMainTip = UtilG.Destory<UWinMainTip>(this.uWinMainTip);
		}

		public void AddWinMainTip()
		{
			this.uWinMainTip = RgCreator.Create<UWinMainTip>(this, 300);
			this.uWinMainTip.Init(this);
		}

		public void UpdateWinTeachUse()
		{
			this.RemoveWinTeachUse();
			this.AddWinTeachUse();
		}

		public void RemoveWinTeachUse()
		{
			this.uWinTeachUse = UtilG.Destory<UWinTeachUse>(this.uWinTeachUse);
		}

		public void AddWinTeachUse()
		{
			this.uWinTeachUse = RgCreator.Create<UWinTeachUse>(this, 300);
			this.uWinTeachUse.Init(this);
		}

		public void UpdateWinBuildGirl()
		{
			this.RemoveWinBuildGirl();
			this.AddWinBuildGirl();
		}

		public void RemoveWinBuildGirl()
		{
			this.uWinBuildGirls = UtilG.Destory<UWinBuildGirls>(this.uWinBuildGirls);
		}

		public void AddWinBuildGirl()
		{
			this.uWinBuildGirls = RgCreator.Create<UWinBuildGirls>(this, 300);
			this.uWinBuildGirls.Init(this);
		}

		/// <summary>
		/// Rebuilds the bag window for the given item type. AddWinBagNew needs that type at Init
		/// time.
		/// </summary>
		public void UpdateWinBagNew(BagItemType bagItemType)
		{
			this.RemoveWinBagNew();
			this.AddWinBagNew(bagItemType);
		}

		public void RemoveWinBagNew()
		{
			this.uWinBagNew = UtilG.Destory<UWinBagNew>(this.uWinBagNew);
		}

		public void AddWinBagNew(BagItemType bagItemType)
		{
			this.uWinBagNew = RgCreator.Create<UWinBagNew>(this, 300);
			// mBagItemType is assigned before Init, so Init already sees the requested type when
			// it builds the window.
			this.uWinBagNew.mBagItemType = bagItemType;
			this.uWinBagNew.Init(this);
		}

		public void UpdateWinDormUse()
		{
			this.RemoveWinDormUse();
			this.AddWinDormUse();
		}

		public void RemoveWinDormUse()
		{
			this.uWinDormUse = UtilG.Destory<UWinDormUse>(this.uWinDormUse);
		}

		public void AddWinDormUse()
		{
			this.uWinDormUse = RgCreator.Create<UWinDormUse>(this, 300);
			this.uWinDormUse.Init(this);
		}

		public void UpdateWinAdven()
		{
			this.RemoveWinAdven();
			this.AddWinAdven();
		}

		public void RemoveWinAdven()
		{
			this.uWinAdven = UtilG.Destory<UWinAdventurer>(this.uWinAdven);
		}

		public void AddWinAdven()
		{
			this.uWinAdven = RgCreator.Create<UWinAdventurer>(this, 300);
			this.uWinAdven.Init(this);
		}

		public void UpdateWinDraw()
		{
			this.RemoveWinDraw();
			this.AddWinDraw();
		}

		public void RemoveWinDraw()
		{
			this.uWinDraw = UtilG.Destory<UWinDraw>(this.uWinDraw);
		}

		public void AddWinDraw()
		{
			this.uWinDraw = RgCreator.Create<UWinDraw>(this, 300);
			this.uWinDraw.Init(this);
		}

		public void UpdateWinRoundPan()
		{
			this.RemoveWinRoundPan();
			this.AddWinRoundPan();
		}

		public void RemoveWinRoundPan()
		{
			this.uWinRoundPan = UtilG.Destory<UWinRoundPan>(this.uWinRoundPan);
		}

		public void AddWinRoundPan()
		{
			this.uWinRoundPan = RgCreator.Create<UWinRoundPan>(this, 300);
			this.uWinRoundPan.Init(this);
		}

		public void UpdateWinShare()
		{
			this.RemoveWinShare();
			this.AddWinShare();
		}

		public void RemoveWinShare()
		{
			this.uWinTestShare = UtilG.Destory<UWinShare>(this.uWinTestShare);
		}

		public void AddWinShare()
		{
			this.uWinTestShare = RgCreator.Create<UWinShare>(this, 300);
			this.uWinTestShare.Init(this);
		}

		public void AddWinFriendHome()
		{
			this.uWinFriendHome = RgCreator.Create<UWinFriendHome>(this, 300);
			this.uWinFriendHome.Init(this);
		}

		public void RemoveWinFriendHome()
		{
			this.uWinFriendHome = UtilG.Destory<UWinFriendHome>(this.uWinFriendHome);
		}

		public void UpdateWinFriendHome()
		{
			this.RemoveWinFriendHome();
			this.AddWinFriendHome();
		}

		/// <summary>
		/// Menus are created with 1500, above the 300 used by ordinary windows. isFriend and
		/// setMenuBtns go straight to the menu's Init.
		/// </summary>
		public void AddMenu(bool isFriend, bool setMenuBtns)
		{
			this.menu = RgCreator.Create<Menu>(this, 1500);
			this.menu.Init(this, isFriend, setMenuBtns);
		}

		public void RemoveMenu()
		{
			this.menu = UtilG.Destory<Menu>(this.menu);
		}

		/// <summary>
		/// Both flags default to false, so UpdateMenu() rebuilds the player's own menu without
		/// menu-button setup.
		/// </summary>
		public void UpdateMenu(bool isFriend = false, bool setMenuBtns = false)
		{
			this.RemoveMenu();
			this.AddMenu(isFriend, setMenuBtns);
		}

		public void AddWinWait()
		{
			this.uWinWait = RgCreator.Create<UWinWait>(this, 300);
			this.uWinWait.Init(this);
		}

		public void RemoveWinWait()
		{
			this.uWinWait = UtilG.Destory<UWinWait>(this.uWinWait);
		}

		public void UpdateWinWait()
		{
			this.RemoveWinWait();
			this.AddWinWait();
		}

		/// <summary>
		/// Opens the built-building menu for building bid and blocks the board's menu input while
		/// it is open.
		/// </summary>
		public void AddSetHadBuildMenu(int bid)
		{
			this.uSetHadBuildMenu = RgCreator.Create<USetHadBuildMenu>(this, 1500);
			this.uSetHadBuildMenu.Init(this, bid);
			// Requires newBoard to be non-null. RemoveSetHadBuildMenu sets the flag back to true.
			this.newBoard.m_canGetInputForMenu = false;
		}

		public void RemoveSetHadBuildMenu()
		{
			this.uSetHadBuildMenu = UtilG.Destory<USetHadBuildMenu>(this.uSetHadBuildMenu);
			// The flag is set back to true even when no menu was open, so any call to this method
			// leaves the board's menu input enabled.
			this.newBoard.m_canGetInputForMenu = true;
		}

		/// <summary>
		/// Works as a toggle per building. With no menu open, a call for bid 5 opens it. A second
		/// call for bid 5 finds mCurSelectBuildID equal to 5 and only closes it. A call for bid 7
		/// while bid 5's menu is open closes that menu and opens one for 7.
		/// </summary>
		public void UpdateSetHadBuildMenu(int bid)
		{
			if (this.uSetHadBuildMenu == null || (this.uSetHadBuildMenu != null && this.uSetHadBuildMenu.mCurSelectBuildID != bid))
			{
				this.RemoveSetHadBuildMenu();
				this.AddSetHadBuildMenu(bid);
			}
			else
			{
				this.RemoveSetHadBuildMenu();
			}
		}

		public void UpdateUnlockTip(int level)
		{
			this.RemoveUnlockTip();
			this.AddUnlockTip(level);
		}

		public void RemoveUnlockTip()
		{
			this.uUnlockTip = UtilG.Destory<UUnLockTip>(this.uUnlockTip);
		}

		/// <summary>
		/// The unlock tip receives the level through its Init and is created with 0 like the board.
		/// </summary>
		public void AddUnlockTip(int level)
		{
			this.uUnlockTip = RgCreator.Create<UUnLockTip>(this, 0);
			this.uUnlockTip.Init(this, level);
		}

		public void AddUAsset()
		{
			this.uAsset = RgCreator.Create<UAsset>(this, 0);
			this.uAsset.Init(this);
		}

		public void RemoveUAsset()
		{
			this.uAsset = UtilG.Destory<UAsset>(this.uAsset);
		}

		public void UpdateUAsset()
		{
			this.RemoveUAsset();
			this.AddUAsset();
		}

		/// <summary>
		/// Home info is created with 50, between the board's 0 and the windows' 300. isFriend
		/// selects the friend or own variant inside its Init.
		/// </summary>
		public void AddHomeInfo(bool isFriend)
		{
			this.uHomeInfo = RgCreator.Create<UHomeInfo>(this, 50);
			this.uHomeInfo.Init(this, isFriend);
		}

		/// <summary>
		/// The home info's cooldown task is stopped and nulled before the destroy, so it stops
		/// running once the panel is gone. When mRunCDTask is already null, the panel is only
		/// destroyed.
		/// </summary>
		public void RemoveHomeInfo()
		{
			if (this.uHomeInfo != null && this.uHomeInfo.mRunCDTask != null)
			{
				TaskManager.inst.StopTask(this.uHomeInfo.mRunCDTask, null);
				this.uHomeInfo.mRunCDTask = null;
			}
			this.uHomeInfo = UtilG.Destory<UHomeInfo>(this.uHomeInfo);
		}

		public void UpdateHomeInfo(bool isFriend)
		{
			this.RemoveHomeInfo();
			this.AddHomeInfo(isFriend);
		}

		public void AddAccount()
		{
			// Unlike the other windows, the account window uses the Create overload that also
			// takes a name and a position, here "UAccount" at (0, 0), with 300.
			this.uAccount = RgCreator.Create<UAccount>(this, "UAccount", 0f, 0f, 300);
			this.uAccount.Init(this);
		}

		public void RemoveAccount()
		{
			this.uAccount = UtilG.Destory<UAccount>(this.uAccount);
		}

		public void UpdateAccount()
		{
			this.RemoveAccount();
			this.AddAccount();
		}

		public void AddSetName()
		{
			this.uWinSetName = RgCreator.Create<UWinSetName>(this, 300);
			this.uWinSetName.Init(this);
		}

		public void RemoveSetName()
		{
			this.uWinSetName = UtilG.Destory<UWinSetName>(this.uWinSetName);
		}

		public void UpdateSetName()
		{
			this.RemoveSetName();
			this.AddSetName();
		}

		public void AddWinPay()
		{
			this.uWinPay = RgCreator.Create<UWinPay>(this, 300);
			this.uWinPay.Init(this);
		}

		public void RemoveWinPay()
		{
			this.uWinPay = UtilG.Destory<UWinPay>(this.uWinPay);
		}

		public void UpdateWinPay()
		{
			this.RemoveWinPay();
			this.AddWinPay();
		}

		public void AddWinTax()
		{
			this.uWinTax = RgCreator.Create<UWinTax>(this, 300);
			this.uWinTax.Init(this);
		}

		public void RemoveWinTax()
		{
			this.uWinTax = UtilG.Destory<UWinTax>(this.uWinTax);
		}

		public void UpdateWinTax()
		{
			this.RemoveWinTax();
			this.AddWinTax();
		}

		public void AddWinExpand()
		{
			this.uWinExpand = RgCreator.Create<UWinExpand>(this, 300);
			this.uWinExpand.Init(this);
		}

		public void RemoveWinExpand()
		{
			this.uWinExpand = UtilG.Destory<UWinExpand>(this.uWinExpand);
		}

		public void UpdateWinExpand()
		{
			this.RemoveWinExpand();
			this.AddWinExpand();
		}

		public void AddWinSetSys()
		{
			this.uWinSetSys = RgCreator.Create<UWinSetSys>(this, 300);
			this.uWinSetSys.Init(this);
		}

		public void RemoveWinSetSys()
		{
			this.uWinSetSys = UtilG.Destory<UWinSetSys>(this.uWinSetSys);
		}

		public void UpdateWinSetSys()
		{
			this.RemoveWinSetSys();
			this.AddWinSetSys();
		}

		public void AddWinStall()
		{
			this.uWinStall = RgCreator.Create<UWinStall>(this, 300);
			this.uWinStall.Init(this);
		}

		public void RemoveWinStall()
		{
			this.uWinStall = UtilG.Destory<UWinStall>(this.uWinStall);
		}

		public void UpdateWinStall()
		{
			this.RemoveWinStall();
			this.AddWinStall();
		}

		public void AddWinFriStall()
		{
			this.uWinFriStall = RgCreator.Create<UWinFriStall>(this, 300);
			this.uWinFriStall.Init(this);
		}

		public void RemoveWinFriStall()
		{
			this.uWinFriStall = UtilG.Destory<UWinFriStall>(this.uWinFriStall);
		}

		public void UpdateWinFriStall()
		{
			this.RemoveWinFriStall();
			this.AddWinFriStall();
		}

		public void AddWinListGoods()
		{
			this.uWinListGoods = RgCreator.Create<UWinListGoods>(this, 300);
			this.uWinListGoods.Init(this);
		}

		public void RemoveWinListGoods()
		{
			this.uWinListGoods = UtilG.Destory<UWinListGoods>(this.uWinListGoods);
		}

		public void UpdateWinListGoods()
		{
			this.RemoveWinListGoods();
			this.AddWinListGoods();
		}

		public void AddWinRank()
		{
			this.uWinRank = RgCreator.Create<UWinRank>(this, 300);
			this.uWinRank.Init(this);
		}

		public void RemoveWinRank()
		{
			this.uWinRank = UtilG.Destory<UWinRank>(this.uWinRank);
		}

		public void UpdateWinRank()
		{
			this.RemoveWinRank();
			this.AddWinRank();
		}

		public void AddWinBeach()
		{
			this.uWinBeach = RgCreator.Create<UWinBeach>(this, 300);
			this.uWinBeach.Init(this);
		}

		public void RemoveWinBeach()
		{
			this.uWinBeach = UtilG.Destory<UWinBeach>(this.uWinBeach);
		}

		public void UpdateWinBeach()
		{
			this.RemoveWinBeach();
			this.AddWinBeach();
		}

		/// <summary>
		/// Building function window for one building. The build and function type are passed
		/// through to Init unchanged.
		/// </summary>
		public void AddWinBuildFunction(Build build, BuildFuncType type)
		{
			this.uWinBuildFunction = RgCreator.Create<UWinBuildFunction>(this, 300);
			this.uWinBuildFunction.Init(this, build, type);
		}

		public void RemoveWinFunction()
		{
			this.uWinBuildFunction = UtilG.Destory<UWinBuildFunction>(this.uWinBuildFunction);
		}

		/// <summary>
		/// Pairs RemoveWinFunction with AddWinBuildFunction, whose names differ from the
		/// Add/Remove/Update pattern used elsewhere.
		/// </summary>
		public void UpdateWinFunction(Build build, BuildFuncType buildType)
		{
			this.RemoveWinFunction();
			this.AddWinBuildFunction(build, buildType);
		}

		public void AddWinAirship()
		{
			this.uWinAirship = RgCreator.Create<UWinAirship>(this, 300);
			this.uWinAirship.Init(this);
		}

		public void RemoveWinAirship()
		{
			this.uWinAirship = UtilG.Destory<UWinAirship>(this.uWinAirship);
		}

		public void UpdateWinAirship()
		{
			this.RemoveWinAirship();
			this.AddWinAirship();
		}

		public void AddWinFirstPlay()
		{
			this.uWinFirstPlay = RgCreator.Create<UWinFirstPlay>(this, 300);
			this.uWinFirstPlay.Init(this);
		}

		public void RemoveWinFirstPlay()
		{
			this.uWinFirstPlay = UtilG.Destory<UWinFirstPlay>(this.uWinFirstPlay);
		}

		public void UpdateWinFirstPlay()
		{
			this.RemoveWinFirstPlay();
			this.AddWinFirstPlay();
		}

		public void AddWinFriAirship()
		{
			this.uWinFriAirship = RgCreator.Create<UWinFriendAirship>(this, 300);
			this.uWinFriAirship.Init(this);
		}

		public void RemoveWinFriAirship()
		{
			this.uWinFriAirship = UtilG.Destory<UWinFriendAirship>(this.uWinFriAirship);
		}

		public void UpdateWinFriAirship()
		{
			this.RemoveWinFriAirship();
			this.AddWinFriAirship();
		}

		public void AddWinAd()
		{
			this.uWinAd = RgCreator.Create<UWinAd>(this, 300);
			this.uWinAd.Init(this);
		}

		public void RemoveWinAd()
		{
			this.uWinAd = UtilG.Destory<UWinAd>(this.uWinAd);
		}

		public void UpdateWinAd()
		{
			this.RemoveWinAd();
			this.AddWinAd();
		}

		public void AddWinFriendBox()
		{
			this.uWinFriendBox = RgCreator.Create<UWinFriendBox>(this, 300);
			this.uWinFriendBox.Init(this);
		}

		public void RemoveWinFriendBox()
		{
			this.uWinFriendBox = UtilG.Destory<UWinFriendBox>(this.uWinFriendBox);
		}

		public void UpdateWinFriendBox()
		{
			this.RemoveWinFriendBox();
			this.AddWinFriendBox();
		}

		/// <summary>
		/// Sets mNpcType before Init, so Init builds the exchange window for the requested NPC
		/// type.
		/// </summary>
		public void AddWinProductExchange(NpcExchangeType npcType)
		{
			this.uWinProductExchange = RgCreator.Create<UWinProductExchange>(this, 300);
			this.uWinProductExchange.mNpcType = npcType;
			this.uWinProductExchange.Init(this);
		}

		public void RemoveWinProductExchange()
		{
			this.uWinProductExchange = UtilG.Destory<UWinProductExchange>(this.uWinProductExchange);
		}

		public void UpdateWinProductExchange(NpcExchangeType npcType)
		{
			this.RemoveWinProductExchange();
			this.AddWinProductExchange(npcType);
		}

		public void AddWinActivity()
		{
			this.uWinActivity = RgCreator.Create<UWinActivity>(this, 300);
			this.uWinActivity.Init(this);
		}

		public void RemoveWinActivity()
		{
			this.uWinActivity = UtilG.Destory<UWinActivity>(this.uWinActivity);
		}

		public void UpdateWinActivity()
		{
			this.RemoveWinActivity();
			this.AddWinActivity();
		}

		public void AddWinTotalPay()
		{
			this.uWinTotalPay = RgCreator.Create<UWinTotalPay>(this, 300);
			this.uWinTotalPay.Init(this);
		}

		public void RemoveWinTotalPay()
		{
			this.uWinTotalPay = UtilG.Destory<UWinTotalPay>(this.uWinTotalPay);
		}

		public void UpdateWinTotalPay()
		{
			this.RemoveWinTotalPay();
			this.AddWinTotalPay();
		}

		public void AddWinPayCard()
		{
			this.uWinPayCard = RgCreator.Create<UWinPayCard>(this, 300);
			this.uWinPayCard.Init(this);
		}

		public void RemoveWinPayCard()
		{
			this.uWinPayCard = UtilG.Destory<UWinPayCard>(this.uWinPayCard);
		}

		public void UpdateWinPayCard()
		{
			this.RemoveWinPayCard();
			this.AddWinPayCard();
		}

		public void AddWinSignin()
		{
			this.uWinSignin = RgCreator.Create<UWinSignin>(this, 300);
			this.uWinSignin.Init(this);
		}

		public void RemoveWinSignin()
		{
			this.uWinSignin = UtilG.Destory<UWinSignin>(this.uWinSignin);
		}

		public void UpdateWinSignin()
		{
			this.RemoveWinSignin();
			this.AddWinSignin();
		}

		public void AddWinFirstPay()
		{
			this.uWinFirstPay = RgCreator.Create<UWinFirstPay>(this, 300);
			this.uWinFirstPay.Init(this);
		}

		public void RemoveWinFirstPay()
		{
			this.uWinFirstPay = UtilG.Destory<UWinFirstPay>(this.uWinFirstPay);
		}

		public void UpdateWinFirstPay()
		{
			this.RemoveWinFirstPay();
			this.AddWinFirstPay();
		}

		public void AddWinExchange()
		{
			this.uWinExchange = RgCreator.Create<UWinExchange>(this, 300);
			this.uWinExchange.Init(this);
		}

		public void RemoveWinExchange()
		{
			this.uWinExchange = UtilG.Destory<UWinExchange>(this.uWinExchange);
		}

		public void UpdateWinExchange()
		{
			this.RemoveWinExchange();
			this.AddWinExchange();
		}

		public void AddWinDiscount()
		{
			this.uWinDiscount = RgCreator.Create<UWinDiscount>(this, 300);
			this.uWinDiscount.Init(this);
		}

		public void RemoveWinDiscount()
		{
			this.uWinDiscount = UtilG.Destory<UWinDiscount>(this.uWinDiscount);
		}

		public void UpdateWinDiscount()
		{
			this.RemoveWinDiscount();
			this.AddWinDiscount();
		}

		public void AddWinGetEnergy()
		{
			this.uWinGetEnergy = RgCreator.Create<UWinGetEnergy>(this, 300);
			this.uWinGetEnergy.Init(this);
		}

		public void RemoveWinGetEnergy()
		{
			this.uWinGetEnergy = UtilG.Destory<UWinGetEnergy>(this.uWinGetEnergy);
		}

		public void UpdateWinGetEnergy()
		{
			this.RemoveWinGetEnergy();
			this.AddWinGetEnergy();
		}

		public void AddWinPayLevelUp()
		{
			this.uWinPayLevelUp = RgCreator.Create<UWinPayLevelUp>(this, 300);
			this.uWinPayLevelUp.Init(this);
		}

		public void RemoveWinPayLevelUp()
		{
			this.uWinPayLevelUp = UtilG.Destory<UWinPayLevelUp>(this.uWinPayLevelUp);
		}

		public void UpdateWinPayLevelUp()
		{
			this.RemoveWinPayLevelUp();
			this.AddWinPayLevelUp();
		}

		public void AddWinOnlineReward()
		{
			this.uWinOnlineReward = RgCreator.Create<UWinOnlineReward>(this, 300);
			this.uWinOnlineReward.Init(this);
		}

		public void RemoveWinOnlineReward()
		{
			this.uWinOnlineReward = UtilG.Destory<UWinOnlineReward>(this.uWinOnlineReward);
		}

		public void UpdateWinOnlineReward()
		{
			this.RemoveWinOnlineReward();
			this.AddWinOnlineReward();
		}

		public void AddWinItemShop(UWinItemShop.ShopType type)
		{
			this.uWinItemShop = RgCreator.Create<UWinItemShop>(this, 300);
			this.uWinItemShop.Init(this, type);
		}

		public void RemoveWinItemShop()
		{
			this.uWinItemShop = UtilG.Destory<UWinItemShop>(this.uWinItemShop);
		}

		/// <summary>
		/// With no argument, the item shop opens on the Shop tab.
		/// </summary>
		public void UpdateWinItemShop(UWinItemShop.ShopType type = UWinItemShop.ShopType.Shop)
		{
			this.RemoveWinItemShop();
			this.AddWinItemShop(type);
		}

		public void AddWinDivine()
		{
			this.uWinDivine = RgCreator.Create<UWinDivine>(this, 300);
			this.uWinDivine.Init(this);
		}

		public void RemoveWinDivine()
		{
			this.uWinDivine = UtilG.Destory<UWinDivine>(this.uWinDivine);
		}

		public void UpdateWinDivine()
		{
			this.RemoveWinDivine();
			this.AddWinDivine();
		}

		public void AddWinDoll()
		{
			this.uWinDoll = RgCreator.Create<UWinDoll>(this, 300);
			this.uWinDoll.Init(this);
		}

		public void RemoveWinDoll()
		{
			this.uWinDoll = UtilG.Destory<UWinDoll>(this.uWinDoll);
		}

		public void UpdateWinDoll()
		{
			this.RemoveWinDoll();
			this.AddWinDoll();
		}

		public void AddAlert()
		{
			this.uAlert = RgCreator.Create<Alert>(this, 300);
			this.uAlert.Init(this);
		}

		public void RemoveAlert()
		{
			this.uAlert = UtilG.Destory<Alert>(this.uAlert);
		}

		public void UpdateAlert()
		{
			this.RemoveAlert();
			this.AddAlert();
		}

		/// <summary>
		/// This window and the others created with 2000 through AddWinBarb use the same
		/// Add/Remove/Update pattern and differ only in that argument.
		/// </summary>
		public void AddWinShop()
		{
			this.uWinShop = RgCreator.Create<UWinShop>(this, 2000);
			this.uWinShop.Init(this);
		}

		public void RemoveWinShop()
		{
			this.uWinShop = UtilG.Destory<UWinShop>(this.uWinShop);
		}

		public void UpdateWinShop()
		{
			this.RemoveWinShop();
			this.AddWinShop();
		}

		public void AddWinTask()
		{
			this.uWinTask = RgCreator.Create<UWinTask>(this, 2000);
			this.uWinTask.Init(this);
		}

		public void RemoveWinTask()
		{
			this.uWinTask = UtilG.Destory<UWinTask>(this.uWinTask);
		}

		public void UpdateWinTask()
		{
			this.RemoveWinTask();
			this.AddWinTask();
		}

		public void AddWinBuyEnergy()
		{
			this.uWinBuyEnergy = RgCreator.Create<UWinBuyEnergy>(this, 2000);
			this.uWinBuyEnergy.Init(this);
		}

		public void RemoveWinBuyEnergy()
		{
			this.uWinBuyEnergy = UtilG.Destory<UWinBuyEnergy>(this.uWinBuyEnergy);
		}

		public void UpdateWinBuyEnergy()
		{
			this.RemoveWinBuyEnergy();
			this.AddWinBuyEnergy();
		}

		public void AddWinExchangeCoin()
		{
			this.uWinExchangeCoin = RgCreator.Create<UWinExchangeCoin>(this, 2000);
			this.uWinExchangeCoin.Init(this);
		}

		public void RemoveWinExchangeCoin()
		{
			this.uWinExchangeCoin = UtilG.Destory<UWinExchangeCoin>(this.uWinExchangeCoin);
		}

		/// <summary>
		/// Rebuild method for the coin exchange window. It pairs RemoveWinExchangeCoin with
		/// AddWinExchangeCoin despite the "Buy" in its name.
		/// </summary>
		public void UpdateBuyExchangeCoin()
		{
			this.RemoveWinExchangeCoin();
			this.AddWinExchangeCoin();
		}

		public void AddWinGem()
		{
			this.uWinGem = RgCreator.Create<UWinGem>(this, 2000);
			this.uWinGem.Init(this);
		}

		public void RemoveWinGem()
		{
			this.uWinGem = UtilG.Destory<UWinGem>(this.uWinGem);
		}

		public void UpdateWinGem()
		{
			this.RemoveWinGem();
			this.AddWinGem();
		}

		public void AddWinUncompress()
		{
			this.uWinUncompress = RgCreator.Create<UWinUncompress>(this, 2000);
			this.uWinUncompress.Init(this);
		}

		/// <summary>
		/// Calls the window's CloseWin before destroying it. The null check is needed because
		/// CloseWin is called on the instance directly.
		/// </summary>
		public void RemoveWinUncompress()
		{
			if (this.uWinUncompress != null)
			{
				this.uWinUncompress.CloseWin(null);
			}
			this.uWinUncompress = UtilG.Destory<UWinUncompress>(this.uWinUncompress);
		}

		public void UpdateWinUncompress()
		{
			this.RemoveWinUncompress();
			this.AddWinUncompress();
		}

		public void AddWinGetItem()
		{
			this.uWinGetItem = RgCreator.Create<UWinGetItem>(this, 300);
			this.uWinGetItem.Init(this);
		}

		public void RemoveWinGetItem()
		{
			this.uWinGetItem = UtilG.Destory<UWinGetItem>(this.uWinGetItem);
		}

		public void UpdateWinGetItem()
		{
			this.RemoveWinGetItem();
			this.AddWinGetItem();
		}

		public void AddWinToyEgg()
		{
			this.uWinToyEgg = RgCreator.Create<UWinToyEgg>(this, 2000);
			this.uWinToyEgg.Init(this);
		}

		public void RemoveWinToyEgg()
		{
			this.uWinToyEgg = UtilG.Destory<UWinToyEgg>(this.uWinToyEgg);
		}

		public void UpdateWinToyEgg()
		{
			this.RemoveWinToyEgg();
			this.AddWinToyEgg();
		}

		public void AddWinCoffee()
		{
			this.uWinCoffee = RgCreator.Create<UWinCoffee>(this, 2000);
			this.uWinCoffee.Init(this);
		}

		public void RemoveWinCoffee()
		{
			this.uWinCoffee = UtilG.Destory<UWinCoffee>(this.uWinCoffee);
		}

		public void UpdateWinCoffee()
		{
			this.RemoveWinCoffee();
			this.AddWinCoffee();
		}

		public void AddWinChooseCard()
		{
			this.uWinChooseCard = RgCreator.Create<UWinChooseCard>(this, 2000);
			this.uWinChooseCard.Init(this);
		}

		public void RemoveWinChooseCard()
		{
			this.uWinChooseCard = UtilG.Destory<UWinChooseCard>(this.uWinChooseCard);
		}

		public void UpdateWinChooseCard()
		{
			this.RemoveWinChooseCard();
			this.AddWinChooseCard();
		}

		public void AddWinDormitory()
		{
			this.uWinDormitory = RgCreator.Create<UWinDormitory>(this, 2000);
			this.uWinDormitory.Init(this);
		}

		public void RemoveWinDormitory()
		{
			this.uWinDormitory = UtilG.Destory<UWinDormitory>(this.uWinDormitory);
		}

		public void UpdateWinDormitory()
		{
			this.RemoveWinDormitory();
			this.AddWinDormitory();
		}

		public void AddWinHelp()
		{
			this.uWinHelp = RgCreator.Create<UWinHelp>(this, 2000);
			this.uWinHelp.Init(this);
		}

		public void RemoveWinHelp()
		{
			this.uWinHelp = UtilG.Destory<UWinHelp>(this.uWinHelp);
		}

		public void UpdateWinHelp()
		{
			this.RemoveWinHelp();
			this.AddWinHelp();
		}

		public void AddWinMake()
		{
			this.uWinMake = RgCreator.Create<UWinMake>(this, 2000);
			this.uWinMake.Init(this);
		}

		public void RemoveWinMake()
		{
			this.uWinMake = UtilG.Destory<UWinMake>(this.uWinMake);
		}

		public void UpdateWinMake()
		{
			this.RemoveWinMake();
			this.AddWinMake();
		}

		public void AddWinMiniDepot()
		{
			this.uWinMiniDepot = RgCreator.Create<UWinMiniDepot>(this, 2000);
			this.uWinMiniDepot.Init(this);
		}

		public void RemoveWinMiniDepot()
		{
			this.uWinMiniDepot = UtilG.Destory<UWinMiniDepot>(this.uWinMiniDepot);
		}

		public void UpdateWinMiniDepot()
		{
			this.RemoveWinMiniDepot();
			this.AddWinMiniDepot();
		}

		public void AddWinOrder()
		{
			this.uWinOrder = RgCreator.Create<UWinOrder>(this, 2000);
			this.uWinOrder.Init(this);
		}

		public void RemoveWinOrder()
		{
			this.uWinOrder = UtilG.Destory<UWinOrder>(this.uWinOrder);
		}

		public void UpdateWinOrder()
		{
			this.RemoveWinOrder();
			this.AddWinOrder();
		}

		public void AddWinMakeNew()
		{
			this.uWinMakeNew = RgCreator.Create<UWinMakeNew>(this, 2000);
			this.uWinMakeNew.Init(this);
		}

		public void RemoveWinMakeNew()
		{
			this.uWinMakeNew = UtilG.Destory<UWinMakeNew>(this.uWinMakeNew);
		}

		public void UpdateWinMakeNew()
		{
			this.RemoveWinMakeNew();
			this.AddWinMakeNew();
		}

		public void AddWinBarb()
		{
			this.uWinBarb = RgCreator.Create<UWinBarb>(this, 2000);
			this.uWinBarb.Init(this);
		}

		public void RemoveWinBarb()
		{
			this.uWinBarb = UtilG.Destory<UWinBarb>(this.uWinBarb);
		}

		public void UpdateWinBarb()
		{
			this.RemoveWinBarb();
			this.AddWinBarb();
		}

		public void AddWinColthesCoffee()
		{
			this.uWinColthesCoffee = RgCreator.Create<UWinColthesCoffee>(this, 300);
			this.uWinColthesCoffee.Init(this);
		}

		public void RemoveWinColthesCoffee()
		{
			this.uWinColthesCoffee = UtilG.Destory<UWinColthesCoffee>(this.uWinColthesCoffee);
		}

		public void UpdateWinColthesCoffee()
		{
			this.RemoveWinColthesCoffee();
			this.AddWinColthesCoffee();
		}

		public void AddWinEdu()
		{
			this.uWinEdu = RgCreator.Create<UWinEdu>(this, 300);
			this.uWinEdu.Init(this);
		}

		public void RemoveWinEdu()
		{
			this.uWinEdu = UtilG.Destory<UWinEdu>(this.uWinEdu);
		}

		public void UpdateWinEdu()
		{
			this.RemoveWinEdu();
			this.AddWinEdu();
		}

		public void AddWinSchoolAction()
		{
			this.uWinSchoolAction = RgCreator.Create<UWinSchoolAction>(this, 300);
			this.uWinSchoolAction.Init(this);
		}

		public void RemoveWinSchoolAction()
		{
			this.uWinSchoolAction = UtilG.Destory<UWinSchoolAction>(this.uWinSchoolAction);
		}

		public void UpdateWinSchoolAction()
		{
			this.RemoveWinSchoolAction();
			this.AddWinSchoolAction();
		}

		public void AddWinLoad()
		{
			this.uWinLoad = RgCreator.Create<UWinLoad>(this, 300);
			this.uWinLoad.Init(this);
		}

		public void RemoveWinLoad()
		{
			this.uWinLoad = UtilG.Destory<UWinLoad>(this.uWinLoad);
		}

		public void UpdateWinLoad()
		{
			this.RemoveWinLoad();
			this.AddWinLoad();
		}

		public void AddWinChangeHead()
		{
			this.uWinChangeHead = RgCreator.Create<UWinChangeHd>(this, 300);
			this.uWinChangeHead.Init(this);
		}

		public void RemoveWinChangeHead()
		{
			this.uWinChangeHead = UtilG.Destory<UWinChangeHd>(this.uWinChangeHead);
		}

		public void UpdateWinChangeHead()
		{
			this.RemoveWinChangeHead();
			this.AddWinChangeHead();
		}

		public void AddWinSet()
		{
			this.uWinSet = RgCreator.Create<UWinSet>(this, 300);
			this.uWinSet.Init(this);
		}

		public void RemoveWinSet()
		{
			this.uWinSet = UtilG.Destory<UWinSet>(this.uWinSet);
		}

		public void UpdateWinSet()
		{
			this.RemoveWinSet();
			this.AddWinSet();
		}

		public void AddWinSchoolMagic()
		{
			this.uWinSchoolMagic = RgCreator.Create<UWinSchoolMagic>(this, 300);
			this.uWinSchoolMagic.Init(this);
		}

		public void RemoveWinSchoolMagic()
		{
			this.uWinSchoolMagic = UtilG.Destory<UWinSchoolMagic>(this.uWinSchoolMagic);
		}

		public void UpdateWinSchoolMagic()
		{
			this.RemoveWinSchoolMagic();
			this.AddWinSchoolMagic();
		}

		public void AddWinSchoolPolicy()
		{
			this.uWinSchoolPolicy = RgCreator.Create<UWinSchoolPolicy>(this, 300);
			this.uWinSchoolPolicy.Init(this);
		}

		public void RemoveWinSchoolPolicy()
		{
			this.uWinSchoolPolicy = UtilG.Destory<UWinSchoolPolicy>(this.uWinSchoolPolicy);
		}

		public void UpdateWinSchoolPolicy()
		{
			this.RemoveWinSchoolPolicy();
			this.AddWinSchoolPolicy();
		}

		public void AddWinFriend()
		{
			this.uWinFriend = RgCreator.Create<UWinFriend>(this, 300);
			this.uWinFriend.Init(this);
		}

		public void RemoveWinFriend()
		{
			this.uWinFriend = UtilG.Destory<UWinFriend>(this.uWinFriend);
		}

		public void UpdateWinFriend()
		{
			this.RemoveWinFriend();
			this.AddWinFriend();
		}

		public void AddWinMail()
		{
			this.uWinMail = RgCreator.Create<UWinMail>(this, 300);
			this.uWinMail.Init(this);
		}

		public void RemoveWinMail()
		{
			this.uWinMail = UtilG.Destory<UWinMail>(this.uWinMail);
		}

		public void UpdateWinMail()
		{
			this.RemoveWinMail();
			this.AddWinMail();
		}

		public void AddWinWaitForExpend()
		{
			this.uWinWaitForExpend = RgCreator.Create<UWinWaitForExpend>(this, 300);
			this.uWinWaitForExpend.Init(this);
		}

		/// <summary>
		/// Starts removing the expand window and clears the board's expand grid. The window itself
		/// is destroyed only when RemoveExpand calls back, while the grid sprites are destroyed
		/// right away.
		/// </summary>
		public void RemoveWaitForExpend()
		{
			if (this.uWinWaitForExpend != null)
			{
				// The window is captured in a local, so the callback destroys the window that
				// RemoveExpand was called on even if the field has since been replaced.
				UWinWaitForExpend oldWin = this.uWinWaitForExpend;
				oldWin.RemoveExpand(delegate
				{
					// The identity check must come before Destory, while the field can still be
					// compared with the captured window.
					bool stillCurrent = object.ReferenceEquals(this.uWinWaitForExpend, oldWin);
					UWinWaitForExpend destroyed = UtilG.Destory<UWinWaitForExpend>(oldWin);
					if (stillCurrent)
					{
						this.uWinWaitForExpend = destroyed;
					}
				});
			}
			if (this.newBoard != null)
			{
				// Each grid slot is replaced in place with Destory's result, so mExpendGrid keeps
				// its length and index order. The loop is skipped when there is no board.
				for (int i = 0; i < this.newBoard.mExpendGrid.Count; i++)
				{
					this.newBoard.mExpendGrid[i] = UtilG.Destory<RgSprite>(this.newBoard.mExpendGrid[i]);
				}
			}
		}

		/// <summary>
		/// Remove then Add. The old window's RemoveExpand callback can fire after
		/// AddWinWaitForExpend has already run, so it clears the field only while it still holds
		/// the old window.
		/// </summary>
		public void UpdateWaitForExpend()
		{
			this.RemoveWaitForExpend();
			this.AddWinWaitForExpend();
		}

		public void AddWinBattle()
		{
			this.uWinBattle = RgCreator.Create<UWinBattle>(this, 300);
			this.uWinBattle.Init(this);
		}

		public void RemoveWinBattle()
		{
			this.uWinBattle = UtilG.Destory<UWinBattle>(this.uWinBattle);
		}

		/// <summary>
		/// Unlike the other Update methods, this does not call RemoveWinBattle. An existing battle
		/// window gets CloseWin(null), and the new window built by AddWinBattle then overwrites the
		/// field.
		/// </summary>
		public void UpdateWinBattle()
		{
			if (this.uWinBattle != null)
			{
				this.uWinBattle.CloseWin(null);
			}
			this.AddWinBattle();
		}

		/// <summary>
		/// The enum cast converts by underlying integer value, so each ShopType member reaches
		/// UWinPet as the UWinPet.ShopType member with the same number.
		/// </summary>
		public void AddWinPet(ShopType type)
		{
			this.uWinPet = RgCreator.Create<UWinPet>(this, 300);
			this.uWinPet.Init(this, (UWinPet.ShopType)type);
		}

		public void RemoveWinPet()
		{
			this.uWinPet = UtilG.Destory<UWinPet>(this.uWinPet);
		}

		public void UpdateWinPet(ShopType type)
		{
			this.RemoveWinPet();
			this.AddWinPet(type);
		}

		/// <summary>
		/// Unlike most Add methods, Init here takes the building id and a UMain passed in by the
		/// caller instead of this.
		/// </summary>
		public void AddWinBuildLevel(int bid, UMain _uMain)
		{
			this.uWinBuildLevel = RgCreator.Create<UWinBuildLevel>(this, 300);
			this.uWinBuildLevel.Init(bid, _uMain);
		}

		public void RemoveWinBuildLevel()
		{
			this.uWinBuildLevel = UtilG.Destory<UWinBuildLevel>(this.uWinBuildLevel);
		}

		public void UpdateWinBuildLevel(int bid, UMain _uMain)
		{
			this.RemoveWinBuildLevel();
			this.AddWinBuildLevel(bid, _uMain);
		}

		public void AddWinMagic(int m_id)
		{
		}

		public void RemoveWinMagic()
		{
		}

		public void UpdateWinMagic(int m_id)
		{
		}

		public void UpdateHomeScene()
		{
		}

		public void AddWinBar()
		{
			this.uWinBar = RgCreator.Create<UWinBar>(this, 300);
			this.uWinBar.Init(this);
		}

		public void RemoveWinBar()
		{
			this.uWinBar = UtilG.Destory<UWinBar>(this.uWinBar);
		}

		public void UpdateWinBar()
		{
			this.RemoveWinBar();
			this.AddWinBar();
		}

		public void RemoveWinCast()
		{
		}

		public void AddWinCast()
		{
		}

		public void UpdateWinCast()
		{
		}

		public void AddWinMine()
		{
			this.uWinMine = RgCreator.Create<UWinMine>(this, 300);
			this.uWinMine.Init(this);
		}

		/// <summary>
		/// The field is set to null explicitly after Destory, so it ends up null whatever Destory
		/// returns.
		/// </summary>
		public void RemoveWinMine()
		{
			this.uWinMine = UtilG.Destory<UWinMine>(this.uWinMine);
			this.uWinMine = null;
		}

		public void UpdateWinMine()
		{
			this.RemoveWinMine();
			this.AddWinMine();
		}

		public void AddWinDormShop()
		{
			this.uWinDormShop = RgCreator.Create<UWinDormShop>(this, 300);
			this.uWinDormShop.Init(this);
		}

		public void RemoveWinDormShop()
		{
			this.uWinDormShop = UtilG.Destory<UWinDormShop>(this.uWinDormShop);
		}

		public void UpdateWinDormShop()
		{
			this.RemoveWinDormShop();
			this.AddWinDormShop();
		}

		public void AddWinDormStaff()
		{
			this.uWinDormStaff = RgCreator.Create<UWinDormStaff>(this, 300);
			this.uWinDormStaff.Init(this);
		}

		public void RemoveWinDormStaff()
		{
			this.uWinDormStaff = UtilG.Destory<UWinDormStaff>(this.uWinDormStaff);
		}

		public void UpdateWinDormStaff()
		{
			this.RemoveWinDormStaff();
			this.AddWinDormStaff();
		}

		public void RemoveWinDef()
		{
			this.uWinDef = UtilG.Destory<UWinDef>(this.uWinDef);
		}

		public void AddWinDef()
		{
			this.uWinDef = RgCreator.Create<UWinDef>(this, 300);
			this.uWinDef.Init(this);
		}

		public void UpdateWinDef()
		{
			this.RemoveWinDef();
			this.AddWinDef();
		}

		/// <summary>
		/// Reads the saved music setting and starts or stops the background sound to match it.
		/// </summary>
		public void setMusic()
		{
			// PlayerPrefs.GetString returns an empty string when the key is missing. The value is
			// then URL-unescaped before the comparison.
			string @string = PlayerPrefs.GetString(this.MUSIC_STATE);
			@string = WWW.UnEscapeURL(@string);
			// Missing or empty counts as music on, as does the exact value "open". Any other
			// value, such as "off", turns music off and leads to PlaySoundStop.
			if (string.IsNullOrEmpty(@string))
			{
				this.mMusic = true;
			}
			else if (@string == "open")
			{
				this.mMusic = true;
			}
			else
			{
				this.mMusic = false;
			}
			if (this.mMusic)
			{
				Debug.Log("c=================" + Sound.instance);
				Sound.instance.PlaySound("internalSound/");
			}
			else
			{
				Sound.instance.PlaySoundStop();
			}
		}

		public void loginSuccessMM(string level)
		{
			Debug.Log("进入===================");
		}

		/// <summary>
		/// Sets the shake duration and starts a new StartShark task. A call made during a shake
		/// starts a second task, and all running tasks reduce the shared sharkTime each frame.
		/// </summary>
		public void SharkCam(float _time)
		{
			this.sharkTime = _time;
			TaskManager.inst.RunSimpleTask(this.StartShark(), 0u);
		}

		/// <summary>
		/// Shakes both cameras frame by frame while sharkTime is positive. With a time of 0 or less
		/// the loop never runs and the cameras are not moved.
		/// </summary>
		private IEnumerator StartShark()
		{
			while (this.sharkTime > 0f)
			{
				this.sharkTime -= Time.deltaTime;
				// insideUnitCircle * 10 gives an offset within radius 10. For example, (0.3, -0.5)
				// becomes (3, -5), placing the scene camera at (-9997, -5, 0) and the UI camera at
				// (3, -5, 0).
				Vector2 newPos = UnityEngine.Random.insideUnitCircle * 10f;
				// The scene camera's resting x is -10000, so the offset is applied around that
				// point while the UI camera shakes around the origin.
				Cam.instance.cameraScene.transform.localPosition = new Vector3(newPos.x - 10000f, newPos.y, 0f);
				Cam.instance.cameraUI.transform.localPosition = new Vector3(newPos.x, newPos.y, 0f);
				// Once the remaining time drops below zero, it is clamped to 0, both cameras
				// return to their resting positions (-10000, 0, 0) and (0, 0, 0), and the loop
				// ends.
				if (this.sharkTime < 0f)
				{
					this.sharkTime = 0f;
					Cam.instance.cameraScene.transform.localPosition = new Vector3(-10000f, 0f, 0f);
					Cam.instance.cameraUI.transform.localPosition = -new Vector3(0f, 0f, 0f);
					break;
				}
				// Yielding null resumes the loop on the next frame, so the shake takes one new
				// offset per frame.
				yield return null;
			}
		}
	}
}
