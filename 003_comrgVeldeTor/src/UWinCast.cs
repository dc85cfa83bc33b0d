/*
 * Runs a launch screen where the player picks a monster, can lock a target from an event list or a
 * blacklist, and fires a rocket that flies to a point on screen. Buttons on the main container
 * send HTTP requests. The public Add* methods build modal panels from the lists held in Dt.inst at
 * the moment they run. Row clicks store the chosen item in fields (mCurSelectItem, mCurEventItem,
 * mLockEventItem, mCurBlackItem), and the rocket and share handlers read those fields later.
 * mIsLocked, mIsEvent, mRandomX and mRandomY link the target marker to the rocket flight. A launch
 * request needs a monster sprite on the rocket, and only CloseWin places one after a monster is
 * chosen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class UWinCast : UWin
	{
		/// <summary>
		/// These bounds give the random target point. Random.Range with ints excludes its maximum,
		/// so the callers pass MAX + 1 to make both ends reachable: x runs from -456 to 456 and y
		/// from 110 to 270.
		/// </summary>
		const int MIN_X = -456;
		const int MAX_X = 456;
		const int MIN_Y = 110;
		const int MAX_Y = 270;
		const string BASE_PATH = "internalNGUI/Atlas/Base/";
		const string TEXTURE_PATH = "externalNGUI/Textures/";

		/// <summary>
		/// This is the tab selected in the event panel, 1 for the left tab and 2 for the right. It
		/// is sent as "&amp;a=" with battlelist and is set back to 1 after a share or select, so a
		/// rebuilt panel, which highlights the left tab, matches it.
		/// </summary>
		private int mEventType = 1;
		/// <summary>
		/// This is the blacklist tab, 2 for the left tab and 1 for the right. The value 2 matches
		/// the tab that AddBlackList highlights when it builds the panel.
		/// </summary>
		private int mBlackType = 2;
		/// <summary>
		/// This holds a copy of mEventType taken when an event is locked. The launch sends this
		/// copy, because mEventType itself is reset to 1 right after locking.
		/// </summary>
		private int mLockEventType = 1;
		UMain mRt;
		public RgContainer mWinCont;
		/// <summary>
		/// These are the containers of the modal panels. AddBlackList and AddEventWin check theirs
		/// for null and only refresh the list while the panel exists.
		/// </summary>
		RgContainer tWinCont;
		RgContainer tEventWinCont;
		RgContainer tBlackWinCont;
		RgContainer tShareWinCont;
		/// <summary>
		/// The list masks are destroyed and rebuilt on every update, so old rows never stay behind
		/// new ones.
		/// </summary>
		RgContainer mEventMask;
		RgContainer mBlackMask;
		RgSprite mSelectedItem;
		RgSprite mSelectedEvent;
		MonsterItem mCurSelectItem;
		EventItem mCurEventItem;
		EventItem mLockEventItem;
		BlackItem mCurBlackItem;
		RgSprite tShare;
		RgSprite tSelect;
		RgSprite rim;
		RgSprite target;
		/// <summary>
		/// These two lists run in parallel. The n-th sign belongs to the friend row built at index
		/// n, and ClickShareItem looks a sign up by the item's index.
		/// </summary>
		List<RgSprite> mShareBtnSigns = new List<RgSprite>();
		List<ShareItem> mShareItems = new List<ShareItem>();
		/// <summary>
		/// This is the point drawn by AddLockTarget. While mIsLocked is true, RocketToEndPos flies
		/// to it, so the rocket lands on the rim marker.
		/// </summary>
		int mRandomX;
		int mRandomY;
		bool mIsLocked;
		bool mIsEvent;

		/// <summary>
		/// The rocket reset task and the music task are kept so that the close button can stop
		/// them.
		/// </summary>
		ITask mTask;
		ITask mSoundTask;

		RgSprite tRun;
		RgSprite tRunMonster;
		Effect mSeaEffect;

		/// <summary>
		/// base.Init runs first, then the UI is built. The weather sound is paused, a fading BGM
		/// task starts and a sea effect is added. The close button undoes all three.
		/// </summary>
		public override void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt = _rt;
			AddStatic();

			WeatherEffect.inst.StopSoundTask ();
			// The coroutine is wrapped in a task and stored in mSoundTask. This lets the close
			// handler stop it before the window goes away.
			mSoundTask = TaskManager.inst.RunSimpleTask(Sound.instance.PlaySoundByFadeOut(5f, "internalSound/bgm_pvp_page"), 0);
			mSeaEffect = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "Moon_rises_sea_ui", 0);
		}
		public void AddStatic()
		{
			mWinCont = RgCreator.CreateContainer(this, "mCastMain");
			UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f);
			RgTexture bg = RgCreator.CreateTexture(mWinCont, TEXTURE_PATH + "Cast_Bg", "Cast_Bg");
			bg.GetCollider();

			RgSprite btnClose = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "atk_back", -480, -270);
			// The close handler stops the pending rocket reset first. Without that, WaitEvent
			// could call InitRocket on tRun after the window is removed. It then stops the music,
			// restores the weather sound, destroys the sea effect and asks mRt to remove the
			// window.
			btnClose.GetEventLis().onClick += (GameObject _go) =>
			{
				if (mTask != null)
				{
					TaskManager.inst.StopTask(mTask);
					mTask = null;
				}
				if (mSoundTask != null)
				{
					TaskManager.inst.StopTask(mSoundTask);
					mSoundTask = null;
				}
				WeatherEffect.inst.StartSoundTask();
				if (mSeaEffect != null)
				{
					EffectMgr.inst.DestroyEffect(mSeaEffect);
				}
				mRt.RemoveWinCast();
			};

			//----------------------------------Monster------------------------------
			RgSprite bSelectMonster = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "Cast_Button", 445, -175);
			RgSprite SelectMonster = RgCreator.CreateSprite(bSelectMonster.tf, BASE_PATH+"Base", "Cast_SelectMonster", 0, 0, bSelectMonster.Depth + 1);
			bSelectMonster.GetEventLis().onClick += (GameObject _go) =>
			{
				// This requests the monster list with no extra parameters.
				RgNetwork.SendHttp(mRt, "monster", string.Empty);
			};

			//------------------------------------Rocket---------------------------
			tRun = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "Cast_Rocket", 0, -168, 2, UIWidget.Pivot.Top);
			// A request goes out only while a monster sprite sits on the rocket. Without a lock,
			// a, c and g stay empty. For example, an event locked with mFID 7 from the right tab
			// gives "&key=g2&a=7&c=2&e=<monster i>&g=<event time>". A blacklist lock sends that
			// entry's mID, c = "2" and an empty g.
			tRun.GetEventLis().onClick += (GameObject _go) =>
			{
				if (tRunMonster != null)
				{
					string mRegId = string.Empty;
					string mCustType = string.Empty;
					string mTime = string.Empty;
					if (mIsLocked)
					{
						if (mIsEvent)
						{
							// mLockEventItem and mCurBlackItem are read without null checks;
							// mIsLocked with mIsEvent is only set right after the matching item
							// was assigned.
							mRegId = mLockEventItem.mFID.ToString();
							mCustType = mLockEventType.ToString();
							mTime = mLockEventItem.mTime.ToString();
						}
						else
						{
							mRegId = mCurBlackItem.mID.ToString();
							mCustType = "2";
						}
					}
					// The monster id comes from mCurSelectItem, which CloseWin requires to be
					// non-null before it creates tRunMonster.
					RgNetwork.SendHttp(UMain.mr, "action", "&key=g2" + 
					                                            "&a=" + mRegId +
					                                            "&c=" + mCustType +
					                                            "&e=" + mCurSelectItem.mNetData.i +
					                                            "&g=" + mTime);
				}
			};
			//-----------------------------------Event----------------------------------------
			RgSprite bEvent = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "Cast_EventMain", -525, 0);
			RgSprite Event = RgCreator.CreateSprite(bEvent.tf, BASE_PATH+"Base", "Cast_EventMainBg", 0, 40, bEvent.Depth + 1);
			RgLabel newEvent = RgCreator.CreateText(Event.tf, "new", 0, 2, Event.Depth + 1, 20);
			bEvent.GetEventLis().onClick += (GameObject _go) =>
			{
				// This requests the event list for whichever tab was last active.
				RgNetwork.SendHttp(mRt, "battlelist", "&a=" + mEventType);
			};
			//------------------------------------Black--------------------------------------
			RgSprite bRank = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "Cast_Button", 445, -270);
			RgSprite Rank = RgCreator.CreateSprite(bRank.tf, BASE_PATH+"Base", "Cast_Enemy", 0, 0, bRank.Depth + 1);
			bRank.GetEventLis().onClick += (GameObject _go) =>
			{
				// This requests the blacklist for the current blacklist tab.
				RgNetwork.SendHttp(mRt, "blacklist", "&a=" + mBlackType);
			};
		}
		/// <summary>
		/// 选择副本时播放火箭动画
		/// </summary>
		public void RunRocket()
		{
			// The launch effect is parented to the rocket, so it travels with it and is destroyed
			// after 1 second. The first leg then moves the rocket straight up to y = 620, and
			// RocketToEndPos runs when that tween finishes.
			CreateEffect(0, -150, "Rocketlaunching_Star", 1);
			Vector2 targetPos = new Vector2(0, 620);
			MoveTo(targetPos, 1f, RocketToEndPos);
		}

		/// <summary>
		/// This is the second flight leg. The rocket shrinks to 0.2 and turns toward the target.
		/// When locked, it reuses the rim point; otherwise it draws a fresh random point. When it
		/// arrives, it fades out, spawns two hit effects and schedules its reset 1 second later.
		/// </summary>
		void RocketToEndPos()
		{
			tRun.SetScale(0.2f);
			if (!mIsLocked)
			{
				mRandomX = Random.Range(MIN_X, MAX_X + 1);
				mRandomY = Random.Range(MIN_Y, MAX_Y + 1);
			}
			Vector2 targetPos = new Vector2(mRandomX, mRandomY);
			// Here is a worked example, after the first leg at (0, 620) with target (300, 200).
			// The difference is (300, -420) and its length is about 516.1, so the direction is
			// about (0.58, -0.81). FromToRotation turns the sprite's up axis onto that direction.
			Vector3 from = ((Vector3)targetPos - this.tRun.tf.localPosition).normalized;
			this.tRun.SetRot(Quaternion.FromToRotation(tRun.tf.up, from));
			MoveTo(targetPos, 1f, () =>
			{
				tRun.SetAlpha(0);
				CreateEffect(0, 0, "Rocketlaunching_piece", 1.5f);
				CreateEffect(0, 0, "Rocket_HitStar", 1.5f);
				// The reset task is stored so that closing the window during the wait can stop it.
				mTask = TaskManager.inst.RunSimpleTask(WaitEvent());
			});
		}
		/// <summary>
		/// Each effect is created at the origin and then parented to tRun with unit local scale, so
		/// x and y are offsets from the rocket. A destroyTime of -1 keeps the effect alive and
		/// leaves its removal to the caller. Any other value destroys it after that many seconds.
		/// </summary>
		public Effect CreateEffect(float x, float y, string name, float destroyTime)
		{
			Effect e = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, name, 0);
			e.Go.transform.parent = tRun.tf;
			e.Go.transform.localPosition = new Vector3(x, y, 0);
			e.Go.transform.localScale = Vector3.one;
			if (destroyTime != -1)
			{
				EffectMgr.inst.DestroyEffect(e, destroyTime);
			}
			return e;
		}

		/// <summary>
		/// This waits one second so the hit effects can play before InitRocket snaps the rocket
		/// back.
		/// </summary>
		private IEnumerator WaitEvent()
		{
			yield return new _Wait(1f);
			InitRocket();

		}

		/// <summary>
		/// 初始化火箭
		/// </summary>
		void InitRocket()
		{
			// The monster sprite is removed, so each new launch needs a new monster confirmation
			// through CloseWin. mIsLocked is not touched, so a lock carries over to the next
			// launch until its cancel button is pressed.
			this.tRunMonster = UtilG.Destory(tRunMonster);
			this.tRun.SetPos(new Vector3(0, -168, 0));
			this.tRun.SetScale(Vector3.one);
			this.tRun.SetAlpha(1);
			this.tRun.SetRot(Quaternion.identity);
		}
		/// <summary>
		/// 移除火箭上的怪物
		/// </summary>
		public void RemoveMonster()
		{
			// This removes the monster sprite from the rocket, if there is one, and stores the
			// result of UtilG.Destory back into tRunMonster.
			if (tRunMonster != null)
			{
				tRunMonster = UtilG.Destory(tRunMonster);
			}
		}
		/// <summary>
		/// When the panel already exists, only its list is rebuilt. Otherwise this builds two tabs,
		/// the list and an okay button. The left tab sprite and its label are mirrored with an x
		/// scale of -1. The highlight sprite is flipped and moved onto whichever tab was clicked.
		/// </summary>
		public void AddBlackList()
		{
			if (tBlackWinCont != null)
			{
				UpdateBlackList();
				return;
			}
			tBlackWinCont = RgCreator.CreateContainer(mWinCont, "tWinCont", 0, 0, 3);
			UtilUI.CreateCoverLayer(tBlackWinCont, 255, 0.5f);
			RgTexture blueBg = RgCreator.CreateTexture(tBlackWinCont, TEXTURE_PATH+"bg_01", "bg_01", 0, 5);
			RgSprite whiteBg = RgCreator.CreateSprite(blueBg.tf, BASE_PATH+"Base", "dorm_21", 0, 0, blueBg.Depth + 1);
			whiteBg.SetStyle(UIBasicSprite.Type.Sliced);
			whiteBg.SetWH(640, 320);

			RgSprite tBeAttack = RgCreator.CreateSprite(tBlackWinCont, BASE_PATH+"Base", "dorm_05", -65, 207);
			RgSprite tTabSelect = RgCreator.CreateSprite(tBlackWinCont, BASE_PATH+"Base", "dorm_06", -65, 207, tBeAttack.Depth + 1);
			tBeAttack.SetScale(new Vector3(-1, 1, 1));

            RgLabel tBeAttackTitle = RgCreator.CreateText(tBeAttack.tf, MultiLanguage.inst.Format("1149"), -5, 0, tTabSelect.Depth + 1, 25);
			tBeAttackTitle.SetScale(new Vector3(-1, 1, 1));
			tBeAttackTitle.SetColor(Color.black);


			tBeAttack.GetEventLis(false, false, true).onClick += (GameObject _go) =>
			{
				// Clicking the tab that is already active does nothing, because each handler only
				// acts when the other type is current. This avoids a repeated request.
				if (mBlackType == 1)
				{
					mBlackType = 2;
					RgNetwork.SendHttp(mRt, "blacklist", "&a=" + mBlackType);
					tTabSelect.SetScale(new Vector3(1, 1, 1));
					tTabSelect.SetPos(tBeAttack.GetPos());
					tTabSelect.Depth = tBeAttack.Depth + 1;
				}
			};

			RgSprite tAttack = RgCreator.CreateSprite(tBlackWinCont, BASE_PATH+"Base", "dorm_05", 65, 207);
            RgLabel tAttackTitle = RgCreator.CreateText(tAttack.tf, MultiLanguage.inst.Format("1150"), -5, 0, tTabSelect.Depth + 1, 25);
			tAttackTitle.SetColor(Color.black);
			tAttack.GetEventLis(false, false, true).onClick += (GameObject _go) =>
			{
				if (mBlackType == 2)
				{
					mBlackType = 1;
					RgNetwork.SendHttp(mRt, "blacklist", "&a=" + mBlackType);
					tTabSelect.SetScale(new Vector3(-1, 1, 1));
					tTabSelect.SetPos(tAttack.GetPos());
					tTabSelect.Depth = tAttack.Depth + 1;
				}
			};

			UpdateBlackList();

			RgSprite btnOkay = RgCreator.CreateSprite(tBlackWinCont, BASE_PATH+"Base", "btn1_big", 0, -200);
            RgLabel okay = RgCreator.CreateText(btnOkay.tf, MultiLanguage.inst.Format("724"), 0, 0, btnOkay.Depth + 1, 25);
			btnOkay.GetEventLis().onClick += (GameObject _go) =>
			{
				tBlackWinCont = UtilG.Destory(tBlackWinCont);
				// Closing the window resets the type to 2, which matches the left tab highlighted
				// when the window is built again.
				mBlackType = 2;
			};
		}

		/// <summary>
		/// The mask is rebuilt from Dt.inst.dBlackList.ts. Rows are 135 units apart starting at y =
		/// 85, so row 0 sits at 85 and row 2 at -185. A null list leaves the mask empty. It must
		/// run after tBlackWinCont exists, because the mask is created inside that container.
		/// </summary>
		public void UpdateBlackList()
		{
			mBlackMask = UtilG.Destory(mBlackMask);
			mBlackMask = UtilUI.CreateMask(tBlackWinCont, new Vector3(0, 0, 0), new Vector4(0, 0, 620, 300), 7);
			UIScrollView tDrag = mBlackMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);

			int index = 0;
			if (Dt.inst.dBlackList.ts != null)
			{
				List<RDBlackList.Ts> l = Dt.inst.dBlackList.ts;
				foreach (var v in l)
				{
					BlackItem item = new BlackItem(v);
					RgContainer mItemCont = RgCreator.CreateContainer(mBlackMask, "mItemCont", 0, 85 + index * -135);
					RgSprite mItemBg = RgCreator.CreateSprite(mItemCont, BASE_PATH+"Base", "edu_namebot3", 0, 0, mBlackMask.Depth + 1);
					mItemBg.SetStyle(UIBasicSprite.Type.Sliced);
					mItemBg.SetWH(620, 130);
					mItemCont.SetDrag(tDrag);

					RgLabel mName = RgCreator.CreateText(mItemBg.tf, item.mName, -190, 30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
					mName.SetColor(Color.black);
					RgLabel mLvl = RgCreator.CreateText(mItemBg.tf, "Lv." + item.mLvl, -190, -30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
					mLvl.SetColor(new Color(254f / 255f, 153f / 255f, 46f / 255f));
					RgSprite mHeadBase = RgCreator.CreateSprite(mItemBg.tf, BASE_PATH+"Base", "atk_head", -245, 2, mItemBg.Depth + 1);
					// Every row uses the same head texture path, whatever the entry is.
					RgTexture mHead = RgCreator.CreateTexture(mItemCont, "internalNGUI/Textures/Head/Head_100002", "Head_100002", -244, 2, mHeadBase.Depth + 1);
					RgSprite mAttackBtn = RgCreator.CreateSprite(mItemBg.tf, BASE_PATH+"Base", "redBtn_bg", 220, 0, mItemBg.Depth + 1);
					RgLabel mAttack = RgCreator.CreateText(mAttackBtn.tf, MultiLanguage.inst.Format("1152"), 0, 0, mAttackBtn.Depth + 1, 25);
					// The BlackItem rides on the listener's parameter, and ClickBlackItem casts it
					// back.
					UIEventListener listener = mItemCont.GetEventLis(false, false, true);
					listener.parameter = item;
					listener.onClick += ClickBlackItem;
					index++;
				}
			}
		}

		/// <summary>
		/// This locks onto the clicked blacklist entry and closes the panel. mIsEvent is set to
		/// false so that the rocket handler reads mCurBlackItem instead of mLockEventItem.
		/// </summary>
		void ClickBlackItem(GameObject go)
		{
			BlackItem mItem = (BlackItem)RgView.GetListener(go).parameter;
			mCurBlackItem = mItem;
			AddLockTarget(mItem.mName);
			mIsEvent = false;
			tBlackWinCont = UtilG.Destory(tBlackWinCont);
		}

		/// <summary>
		/// This mirrors AddBlackList, except the left tab sends type 1 and the right tab type 2.
		/// tShare and tSelect are created here before UpdateEvent runs at the end, which is
		/// required because UpdateEvent positions them.
		/// </summary>
		public void AddEventWin()
		{
			if (tEventWinCont != null)
			{
				UpdateEvent();
				return;
			}
			tEventWinCont = RgCreator.CreateContainer(mWinCont, "tWinCont", 0, 0, 3);
			UtilUI.CreateCoverLayer(tEventWinCont, 255, 0.5f);
			RgTexture blueBg = RgCreator.CreateTexture(tEventWinCont, TEXTURE_PATH+"bg_01", "bg_01", 0, 5);
			RgSprite whiteBg = RgCreator.CreateSprite(blueBg.tf, BASE_PATH+"Base", "dorm_21", 0, 0, blueBg.Depth + 1);
			whiteBg.SetStyle(UIBasicSprite.Type.Sliced);
			whiteBg.SetWH(640, 320);

			RgSprite tPve = RgCreator.CreateSprite(tEventWinCont, BASE_PATH+"Base", "dorm_05", -65, 207);
			RgSprite tTabSelect = RgCreator.CreateSprite(tEventWinCont, BASE_PATH+"Base", "dorm_06", -65, 207, tPve.Depth + 1);
			tPve.SetScale(new Vector3(-1, 1, 1));

            RgLabel tPveTitle = RgCreator.CreateText(tPve.tf, MultiLanguage.inst.Format("1155"), -5, 0, tTabSelect.Depth + 1, 25);
			tPveTitle.SetScale(new Vector3(-1, 1, 1));
			tPveTitle.SetColor(Color.black);
			tPve.GetEventLis(false, false, true).onClick += (GameObject _go) =>
			{
				if (mEventType == 2)
				{
					mEventType = 1;
					RgNetwork.SendHttp(mRt, "battlelist", "&a=" + mEventType);
					tTabSelect.SetScale(new Vector3(1, 1, 1));
					tTabSelect.SetPos(tPve.GetPos());
					tTabSelect.Depth = tPve.Depth + 1;
				}
			};

			RgSprite tPvp = RgCreator.CreateSprite(tEventWinCont, BASE_PATH+"Base", "dorm_05", 65, 207);

            RgLabel tPvpTitle = RgCreator.CreateText(tPvp.tf, MultiLanguage.inst.Format("1156"), -5, 0, tTabSelect.Depth + 1, 25);
			tPvpTitle.SetColor(Color.black);
			tPvp.GetEventLis(false, false, true).onClick += (GameObject _go) =>
			{
				if (mEventType == 1)
				{
					mEventType = 2;
					RgNetwork.SendHttp(mRt, "battlelist", "&a=" + mEventType);
					tTabSelect.SetScale(new Vector3(-1, 1, 1));
					tTabSelect.SetPos(tPvp.GetPos());
					tTabSelect.Depth = tPvp.Depth + 1;
				}
			};

			// The panel always closes first. With no selected event, or an event whose c is 2,
			// nothing else happens. Otherwise this requests the friend list, passing an extra
			// argument of 2.
			tShare = RgCreator.CreateSprite(tEventWinCont, BASE_PATH+"Base", "btn1_big", -150, -200);
            RgLabel txtShare = RgCreator.CreateText(tShare.tf, MultiLanguage.inst.Format("1157"), 0, 0, tShare.Depth + 1, 25);
			tShare.GetEventLis(true, false, true).onClick += (GameObject _go) =>
			{
				tEventWinCont = UtilG.Destory(tEventWinCont);
				if (mCurEventItem == null || mCurEventItem.mNetData.c == 2)
				{
					return;
				}
				RgNetwork.SendHttp(mRt, "friendlist", string.Empty, 2);
				mEventType = 1;
			};

			
			tSelect = RgCreator.CreateSprite(tEventWinCont, BASE_PATH+"Base", "btn1_big", 150, -200);
            RgLabel txtSelect = RgCreator.CreateText(tSelect.tf, MultiLanguage.inst.Format("1158"), 0, 0, tSelect.Depth + 1, 25);
	   		// The panel always closes first. Events of type 8 or 9 cannot be locked.
	   		// mLockEventType copies mEventType before mEventType goes back to 1, which keeps the
	   		// tab the event came from.
	   		tSelect.GetEventLis(true, false, true).onClick += (GameObject _go) =>
			{
				tEventWinCont = UtilG.Destory(tEventWinCont);
				if (mCurEventItem == null || mCurEventItem.mNetData.type == 9 || mCurEventItem.mNetData.type == 8)
				{
					return;
				}
				AddLockTarget(mCurEventItem.mCastTitle);
				mLockEventItem = mCurEventItem;
				mIsEvent = true;
				mLockEventType = mEventType;
				mEventType = 1;
			};

			UpdateEvent();
		}

		/// <summary>
		/// Any previous rim and target card are removed first, so only one lock marker exists at a
		/// time. The random point is stored for RocketToEndPos, and the rim is drawn there. The
		/// cancel button removes both sprites and clears mIsLocked, so the next launch flies to a
		/// fresh random point and sends empty target fields.
		/// </summary>
		private void AddLockTarget(string title)
		{
			if (rim != null)
			{
				rim = UtilG.Destory(rim);
			}
			if (target != null)
			{
				target = UtilG.Destory(target);
			}

			mRandomX = Random.Range(MIN_X, MAX_X + 1);
			mRandomY = Random.Range(MIN_Y, MAX_Y + 1);
			mIsLocked = true;
			rim = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "Cast_Rim", mRandomX, mRandomY, 2);
			target = RgCreator.CreateSprite(mWinCont, BASE_PATH+"Base", "Cast_top", 445, 100, 2);

            RgLabel rankName = RgCreator.CreateText(target.tf, MultiLanguage.inst.Format("1145"), 0, 20, target.Depth + 1, 20);
			RgLabel sRankName = RgCreator.CreateText(target.tf, title, 0, -10, target.Depth + 1, 25);
			sRankName.SetColor(Color.black);
			RgSprite cancel = RgCreator.CreateSprite(target.tf, BASE_PATH+"Base", "Cast_Close", 100, 0, target.Depth + 1);
			cancel.GetEventLis(true, false, true).onClick += (go) =>
			{
				target = UtilG.Destory(target);
				rim = UtilG.Destory(rim);
				mIsLocked = false;
			};
		}

		/// <summary>
		/// The highlight sits at the mask's depth + 10, and every label uses that depth + 1, so
		/// text stays above the highlight. Rows are 125 units apart from y = 89. Row 0 becomes the
		/// default selection and sets the button layout. When c is 1, share shows at -150 and
		/// select at 150; otherwise share is hidden and select is centred at x = 0.
		/// </summary>
		public void UpdateEvent()
		{
			mEventMask = UtilG.Destory(mEventMask);

			// With no events the list is left empty and mCurEventItem is cleared, so share/select
			// just close the window.
			if (Dt.inst.dBattleList.ts == null || Dt.inst.dBattleList.ts.Count == 0)
			{
				mCurEventItem = null;
				return;
			}
			mEventMask = UtilUI.CreateMask(tEventWinCont, new Vector3(0, 0, 0), new Vector4(0, 0, 620, 300),6);
			UIScrollView dragScrollView = mEventMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
			
			mSelectedEvent = RgCreator.CreateSprite(mEventMask, BASE_PATH+"Base", "Cast_EventBgSelect", 0, 0, mEventMask.Depth + 10);
			int lightDepth = mSelectedEvent.Depth;
			int index = 0;

			List<RDBattleList.Ts> temps = Dt.inst.dBattleList.ts;
			foreach (var temp in temps)
			{
				EventItem itemData = new EventItem(temp);
				RgContainer mItemCont = RgCreator.CreateContainer(mEventMask, "mItemCont", 0, 89 + index * -125);
				RgSprite mItemBg = RgCreator.CreateSprite(mItemCont, BASE_PATH+"Base", "Cast_EventBg", 0, 0, mEventMask.Depth + 1);
				mItemCont.SetDrag(dragScrollView);

				RgLabel mEventTitle = RgCreator.CreateText(mItemBg.tf, itemData.mTitle, -280, 32, lightDepth + 1, 25, UIWidget.Pivot.Left);
				string time = UtilUI.GetTime(itemData.mTime);
				RgLabel mEventTime = RgCreator.CreateText(mItemBg.tf, time, 280, 32, lightDepth + 1, 25, UIWidget.Pivot.Right);
				mEventTime.SetColor(new Color(250f / 255f, 230f / 255f, 58f / 255f));
				RgLabel mEventDetail = RgCreator.CreateText(mItemBg.tf, itemData.mMsg, -285, 0, lightDepth + 1, 25, UIWidget.Pivot.TopLeft);
				mEventDetail.SetColor(Color.black);
				mEventDetail.SetMaxWidth(570);

				UIEventListener mListener = mItemCont.GetEventLis(false, false, true);
				mListener.parameter = itemData;
				mListener.onClick += ClickEvent;

				if (index == 0)
				{
					mSelectedEvent.SetPos(mItemCont.GetPos());
					mCurEventItem = itemData;
					if (mCurEventItem.mNetData.c == 1)
					{
						tShare.active = true;
						tSelect.SetPos(new Vector3(150, -200, 0));
					}
					else
					{
						tShare.active = false;
						tSelect.SetPos(new Vector3(0, -200, 0));
					}
				}
				index++;
			}
		}

		/// <summary>
		/// The rows and the highlight share the mask as their parent, so the row's local position
		/// puts the highlight directly on it. The button layout follows the same c rule as
		/// UpdateEvent.
		/// </summary>
		public void ClickEvent(GameObject go)
		{
			EventItem mItem = (EventItem)RgView.GetListener(go).parameter;
			mSelectedEvent.SetPos(go.transform.localPosition);
			mCurEventItem = mItem;
			if (mCurEventItem.mNetData.c == 1)
			{
				tShare.active = true;
				tSelect.SetPos(new Vector3(150, -200, 0));
			}
			else
			{
				tShare.active = false;
				tSelect.SetPos(new Vector3(0, -200, 0));
			}
		}

		/// <summary>
		/// The sign and item lists are cleared so that indexes start again at 0 for the new rows.
		/// The share button is wired before the null check on the friend list. That way an empty
		/// list still shows a button, and with nothing selected that button closes the window.
		/// </summary>
		public void AddShareFriends()
		{
			mShareBtnSigns.Clear();
			mShareItems.Clear();
			tShareWinCont = RgCreator.CreateContainer(mWinCont, "tWinCont", 0, 0, 3);
			UtilUI.CreateCoverLayer(tShareWinCont, 255, 0.5f);
			RgTexture blueBg = RgCreator.CreateTexture(tShareWinCont, TEXTURE_PATH+"bg_14", "bg_14", 0, 5);
			RgSprite whiteBg = RgCreator.CreateSprite(blueBg.tf, BASE_PATH+"Base", "dorm_21", 0, 20, blueBg.Depth + 1);
			whiteBg.SetStyle(UIBasicSprite.Type.Sliced);
			whiteBg.SetWH(450, 270);

			RgSprite left = RgCreator.CreateSprite(blueBg.tf, BASE_PATH+"Base", "Cast_Friend", 0, 190, blueBg.Depth + 1);

			RgContainer mask = UtilUI.CreateMask(tShareWinCont, new Vector3(0, 0, 0), new Vector4(0, 25, 410, 240),7);
			UIScrollView tDrag = mask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
			List<RDFriendList.Ts> fds = Dt.inst.dFriendList.ts;
			int index = 0;

			RgSprite btnShare = RgCreator.CreateSprite(tShareWinCont, BASE_PATH+"Base", "btn1_big", 0, -165);
            RgLabel txtShare = RgCreator.CreateText(btnShare.tf, MultiLanguage.inst.Format("724"), 0, 0, btnShare.Depth + 1, 25);

			btnShare.GetEventLis(true, false, true).onClick += (GameObject _go) =>
			{
				string ids = string.Empty;
				foreach (var v in mShareItems)
				{
					if (v.mIsSelect)
					{
						// For example, selecting ids 3 and 8 builds "3,8,", and the trailing comma
						// is cut to give "3,8". The request carries the event's mID, the ids and
						// the event's mTime as c. The panel stays open on this path, and
						// RemoveShareWin is the public way to close it.
						ids += v.mNetData.id + ",";
					}
				}
				if (!string.IsNullOrEmpty(ids))
				{
					ids = ids.Substring(0, ids.Length - 1);
					string regID = mCurEventItem.mTime.ToString();
					RgNetwork.SendHttp(UMain.mr, "action", "&key=g1&a=" + mCurEventItem.mID + "&b=" + ids + "&c=" + regID);
				}
				else
				{
					RemoveShareWin();
				}
			};

			if (fds == null)
				return;
			foreach (var v in fds)
			{
				ShareItem mItem = new ShareItem(index, v);
				// Rows are 120 units apart starting at y = 87.5.
				RgContainer mItemCont = RgCreator.CreateContainer(mask, "mItemCont", 0, 87.5f + index * -120);
				RgSprite mItemBg = RgCreator.CreateSprite(mItemCont, BASE_PATH+"Base", "bg_88", 0, 0, mask.Depth + 1);
				mItemBg.SetStyle(UIBasicSprite.Type.Sliced);
				mItemBg.SetWH(400, 115);
				mItemCont.SetDrag(tDrag);

				RgLabel mName = RgCreator.CreateText(mItemBg.tf, mItem.mNetData.name, -80, 30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
				mName.SetColor(Color.black);
				RgLabel mLvl = RgCreator.CreateText(mItemBg.tf, "Lv." + mItem.mNetData.lv, -80, -30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
				mLvl.SetColor(new Color(254f / 255f, 153f / 255f, 46f / 255f));
				RgSprite mHeadBase = RgCreator.CreateSprite(mItemBg.tf, BASE_PATH+"Base", "atk_head", -138, 2, mItemBg.Depth + 1);
				RgTexture mHead = RgCreator.CreateTexture(mItemCont, "internalNGUI/Textures/Head/Head_100002", "Head_100002", -138, 2, mHeadBase.Depth + 1);

				RgSprite mShareBtn = RgCreator.CreateSprite(mItemBg.tf, BASE_PATH+"Base", "Cast_ShareBtn", 140, 0, mItemBg.Depth + 1);
				RgSprite mSign = RgCreator.CreateSprite(mShareBtn.tf, BASE_PATH+"Base", "Cast_Sign", 0, 0, mShareBtn.Depth + 1);
				mSign.active = false;
				mShareBtnSigns.Add(mSign);

				UIEventListener listener = mItemCont.GetEventLis(true, false, true);
				listener.parameter = mItem;
				listener.onClick += ClickShareItem;
				index++;
				mShareItems.Add(mItem);
			}
		}
		public void RemoveShareWin()
		{
			tShareWinCont = UtilG.Destory(tShareWinCont);
		}
		/// <summary>
		/// This toggles the selection flag and the matching check sign. The share button later
		/// reads only mIsSelect from mShareItems.
		/// </summary>
		void ClickShareItem(GameObject go)
		{
			var mItem = (ShareItem)RgView.GetListener(go).parameter;
			if (!mItem.mIsSelect)
			{
				mShareBtnSigns[mItem.mIndex].active = true;
				mItem.mIsSelect = true;
			}
			else
			{
				mShareBtnSigns[mItem.mIndex].active = false;
				mItem.mIsSelect = false;
			}
		}

		/// <summary>
		/// 火箭飞行的动画*
		/// </summary>
		/// <param name="target"></param>
		/// <param name="time"></param>
		/// <param name="callback"></param>
		void MoveTo(Vector2 target, float time, MDele.MCallback callback = null)
		{
			TweenPosition tw = tRun.SetTweenPos(target.x - tRun.X, target.y - tRun.Y, time, UITweener.Style.Once, UITweener.Method.EaseOut);
			EventDelegate.Add(tw.onFinished, () =>
			{
				if (callback != null)
				{
					callback();
				}
			}, true);
		}
		/// <summary>
		/// The header shows the count against a fixed 40. Confirm is wired to CloseWin before the
		/// empty-list return, so the panel can always be closed. Rows are 140 units apart from y =
		/// 85. Row 0 is stored as mCurSelectItem, so confirming without a click still picks a
		/// monster.
		/// </summary>
		public void AddSelectMonster()
		{
			List<RDMonster.Ts> l = Dt.inst.dMonster.ts;

			tWinCont = RgCreator.CreateContainer(mWinCont, "tWinCont", 0, 0, 3);
			UtilUI.CreateCoverLayer(tWinCont, 255, 0.5f);
			RgTexture blueBg = RgCreator.CreateTexture(tWinCont, TEXTURE_PATH+"bg_01", "bg_01", 0, 5);

			RgSprite monsterNumBg = RgCreator.CreateSprite(tWinCont, BASE_PATH+"Base", "edu_namebot2", 0, 210);
			RgLabel monster = RgCreator.CreateText(monsterNumBg.tf, MultiLanguage.inst.Format("1147"), -290, 0, monsterNumBg.Depth + 1, 25, UIWidget.Pivot.Left);
			int count = 0;
			if (l != null)
			{
				count = l.Count;
			}
			RgLabel numbers = RgCreator.CreateText(monsterNumBg.tf, count + "/40", 290, 0, monsterNumBg.Depth + 1, 25, UIWidget.Pivot.Right);
			RgSprite whiteBg = RgCreator.CreateSprite(blueBg.tf, BASE_PATH+"Base", "dorm_21", 0, 0, blueBg.Depth + 1);
			whiteBg.SetStyle(UIBasicSprite.Type.Sliced);
			whiteBg.SetWH(640, 320);

			RgSprite confirmBtn = RgCreator.CreateSprite(tWinCont, BASE_PATH+"Base", "btn1_big", 0, -200);

            RgLabel okay = RgCreator.CreateText(confirmBtn.tf, MultiLanguage.inst.Format("724"), 0, 0, confirmBtn.Depth + 1, 25);
			confirmBtn.GetEventLis(true, false, true).onClick += CloseWin;
			if (l == null || l.Count == 0)
			{
				return;
			}
			RgContainer mask = UtilUI.CreateMask(tWinCont, new Vector3(0, 0, 0), new Vector4(0, 0, 620, 300), 2);
			UIScrollView dragScrollView = mask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);

			mSelectedItem = RgCreator.CreateSprite(mask, BASE_PATH+"Base", "sign_hook2", 0, 0, mask.Depth + 1);

			for (int i = 0; i < l.Count; i++)
			{
				MonsterItem mItem = new MonsterItem(l[i].mid, l[i]);
				RgContainer mItemCont = RgCreator.CreateContainer(mask, "mItemCont", 0, 85 + i * -140);
				RgSprite mItemBg = RgCreator.CreateSprite(mItemCont, BASE_PATH+"Base", "edu_namebot3", 0, 0);
				mItemBg.SetWH(620, 130);
				mItemCont.SetDrag(dragScrollView);
				mItemBg.SetStyle(UIBasicSprite.Type.Sliced);
				RgSprite mHeadBase = RgCreator.CreateSprite(mItemBg.tf, BASE_PATH+"Base", "kd_02", -245, 2, mItemBg.Depth + 1);
				RgSprite mHead = RgCreator.CreateSprite(mHeadBase.tf, BASE_PATH+"Base", "Cast_monster", 0, 0, mHeadBase.Depth + 1);

                RgLabel mMonsterName = RgCreator.CreateText(mItemBg.tf, MultiLanguage.inst.Format(mItem.mData.name), -180, 30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
				mMonsterName.SetColor(Color.black);
				RgLabel mMonsterLvl = RgCreator.CreateText(mItemBg.tf, "Lv." + mItem.mLevel.ToString(), -25, 30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
				mMonsterLvl.SetColor(Color.black);
                RgLabel mMonsterAck = RgCreator.CreateText(mItemBg.tf, MultiLanguage.inst.Format("1154") + mItem.mAtk, 90, 30, mItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
				mMonsterAck.SetColor(new Color(241f / 255f, 73f / 255f, 102f / 255f));

				RgLabel mMonsterInfo = RgCreator.CreateText(mItemBg.tf, MultiLanguage.inst.Format(mItem.mData.info), -180, 0, mItemBg.Depth + 1, 18, UIWidget.Pivot.TopLeft);
				mMonsterInfo.SetColor(Color.black);
				mMonsterInfo.SetMaxWidth(470);
				mMonsterInfo.SpacingY = 5;

				UIEventListener mListener = mItemCont.GetEventLis(false, false, true);
				mListener.parameter = mItem;
				// The handler is assigned with = rather than +=, which replaces any handler
				// already on this listener.
				mListener.onClick = ClickMonsterItem;
				if (i == 0)
				{
					mSelectedItem.SetPos(mItemCont.GetPos());
					mCurSelectItem = mItem;
				}
			}
		}

		/// <summary>
		/// This confirms the monster choice. With a selection, a monster sprite is put on the
		/// rocket, which enables the launch request. The panel is destroyed in both cases.
		/// </summary>
		public override void CloseWin(GameObject _go)
		{

			base.CloseWin(_go);
			if (mCurSelectItem != null)
			{
				// A monster sprite is added on every confirm; the old one is removed first, so
				// repeated confirms before a launch keep a single sprite.
				RemoveMonster();
				tRunMonster = RgCreator.CreateSprite(tRun.tf, BASE_PATH+"Base", "Cast_monster", -2, -100, tRun.Depth + 1);
			}
			tWinCont = UtilG.Destory(tWinCont);
		}
		/// <summary>
		/// 选择怪物
		/// </summary>
		/// <param name="go"></param>
		public void ClickMonsterItem(GameObject go)
		{
			var mItem = (MonsterItem)RgView.GetListener(go).parameter;
			mSelectedItem.SetPos(go.transform.localPosition);
			mCurSelectItem = mItem;
		}

	}
}
