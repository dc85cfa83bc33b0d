/*
 * Builds and runs a dormitory interaction overlay over the NPC actor: a stroking gauge, a
 * countdown label, a back button and a panel of gift slots. The constructor removes the room
 * button menu, builds the UI and hooks the actor's press event. While a press is held, Tick moves
 * a hand sprite with the pointer and fills the gauge, and sends an "action" request once the gauge
 * is full. UpdateTouchFeel, UpdateForData and UpdateSendGift re-read Dt.inst.dDormGift to refresh
 * labels, restart the countdown and swap the actor's face through the ChangeFeels coroutine.
 * Leaving runs SetTween(false, QuitDormInteration), which unhooks the handler, destroys the
 * container and restores the room menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class DormInteration
	{
		/// <summary>
		/// Root container of the overlay; most sprites are created under it, so destroying it
		/// removes them together.
		/// </summary>
		public RgContainer mCont;
		/// <summary>
		/// Holds the gift panel; AddRightItem rebuilds it and SetTween slides it in or out.
		/// </summary>
		private RgContainer mRightCont;
		private RgSprite mBackBtn;
        private RgContainer mArrowCont;
        private RgSprite mArrow;
		public RgSprite mHand;
        private RgSprite mHandBg;
        private RgSprite mTimeBg;
        private RgLabel mItemLabel;
        /// <summary>
        /// Set only in AddItem; SendGift reads its id for the request.
        /// </summary>
        private obdelin.CONFIG_ITEM mItemData;
        /// <summary>
        /// Running ChangeFeels coroutine. While it is non-null, Tick will not start another face
        /// change.
        /// </summary>
        public ITask mTouchFeelTask;
        /// <summary>
        /// Kept in the same order as Dt.inst.dDormGift.ts, so one index (mCurGiftIndex) addresses
        /// both lists.
        /// </summary>
        public List<GiftItem> mGiftItemList = new List<GiftItem>();

        public RgLabel mTimeLabel;
		/// <summary>
		/// Loaded from dDormGift.tt and lowered by Time.deltaTime in UpdateCall while the countdown
		/// runs.
		/// </summary>
		public float mCurCountDownTime;
        /// <summary>
        /// Shows dDormGift.tn as text. GetPressUp and FinishedCall read it back with int.Parse, so
        /// it must stay a plain integer.
        /// </summary>
        public RgLabel mTouchTime;
        private ITask mCDTimeTask;
        public RgSprite mTouchBg;
        public RgSprite mTouchBar;
        /// <summary>
        /// Set on a press that GetPressUp accepts. It is cleared on release, when the gauge
        /// completes, or by UpdateTouchFeel. Tick only tracks the hand while it is set.
        /// </summary>
        public bool mIsPress;
        public Effect mTouchEffect;
        /// <summary>
        /// Pixel distance from the press position oldPos to the current pointer. oldPos is not
        /// moved during a press, so this measures distance from where the press began.
        /// </summary>
        public float touchDistance;
        public ITask mShakeTask;

		public DormInteration ()
		{
			UInterationWin ();
		}

		public void CloseCont ()
		{
			mCont = UtilG.Destory (mCont);
		}
        
		public void UInterationWin ()
		{
            // Removes the dormitory's room button menu. QuitDormInteration rebuilds it when it
            // finds the menu null.
            UMain.mr.uWinDormitory.mRoomBtnCont = UtilG.Destory<RgContainer> (UMain.mr.uWinDormitory.mRoomBtnCont);
			// Destroys any earlier container first, so calling this again does not stack a second
			// overlay.
			mCont = UtilG.Destory (mCont);
			mCont = RgCreator.CreateContainer (UMain.mr.uWinDormitory.mMainCont, "mCont");

            // Parented to the actor's transform so the gauge moves with the actor, drawn three
            // depths above it.
            mTouchBg = RgCreator.CreateSprite(UMain.mr.uWinDormitory.tNpcActor.tf, "internalNGUI/Atlas/Base3/Base3", "dorm_62", -220, 200,UMain.mr.uWinDormitory.tNpcActor.Depth+3, UIWidget.Pivot.Center);
            mTouchBg.SetScale(1.5f);
            // If the actor has any Y rotation, the X offset is mirrored, e.g. -220 becomes 220.
            if (UMain.mr.uWinDormitory.tNpcActor.RY != 0)
            {
                mTouchBg.X *= -1;
            }

            // Stays hidden until GetPressUp accepts a press.
            mTouchBg.active = false;
            
            mTouchBar = RgCreator.CreateSprite(mTouchBg.tf, "internalNGUI/Atlas/Base3/Base3", "dorm_63", 0, 0, mTouchBg.Depth + 1, UIWidget.Pivot.Center);
            // Vertical fill starting at 0. Tick adds 0.03 per qualifying call, so about 34 calls
            // fill it from empty, and the call after that runs Touch.
            mTouchBar.SetStyle(UIBasicSprite.Type.Filled);
            mTouchBar.SetFillAmountDir(UIBasicSprite.FillDirection.Vertical);
            mTouchBar.SetFillAmount(0);

            // Must come after mTouchBar exists, because the release branch of GetPressUp resets
            // its fill.
            TouchActor();

            mHandBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base3/Base3", "dorm_59", -480, 120, 3, UIWidget.Pivot.Center);
            // The start of the text comes from dDormGift.tn; see mTouchTime for why it must stay
            // numeric.
            mTouchTime = RgCreator.CreateText(mHandBg.tf, Dt.inst.dDormGift.tn + "", 5, -10, mHandBg.Depth + 1, 35);
            mTouchTime.SetColor(Convert.ToUInt32("FF4E82FF", 16));

			mTimeBg = RgCreator.CreateSprite (mCont, "internalNGUI/Atlas/Base3/Base3", "dorm_58", -480, 40, 3, UIWidget.Pivot.Center);
			mTimeLabel = RgCreator.CreateText (mTimeBg.tf, "00:00:00", 0, -9, mTimeBg.Depth + 1, 25);
			mTimeLabel.SetColor (Convert.ToUInt32 ("F64965FF", 16));

            mCurCountDownTime = Dt.inst.dDormGift.tt;

			// A positive value starts the countdown. Zero or less shows "MAX" and starts no task.
			if (mCurCountDownTime > 0) {
				CheckTime ();
			} else {
				mTimeLabel.Text = "MAX";
			}


			mBackBtn = RgCreator.CreateSprite (mCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470, -260, 3, UIWidget.Pivot.Center);
            // While mCantOut is set, the click only shows a prompt. Otherwise the panel slides out
            // first and QuitDormInteration runs once the tween finishes.
            mBackBtn.GetEventLis(true, true, true).onClick += (GameObject go) =>
            {
                if (mCantOut)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "先摸摸头吧", 10, 0);
                }
                else
                {
                    SetTween(false, QuitDormInteration);
                }
            };

            // AddRightItem reads dDormGift.ts, so it is only built when dDormGift exists.
            if (Dt.inst.dDormGift != null)
            {
                AddRightItem ();
            }
		}

        /// <summary>
        /// Only SetCantOut sets this. While it is true, the back and give buttons show a prompt
        /// instead of acting.
        /// </summary>
        public bool mCantOut = false;

        /// <summary>
        /// Adds a hint arrow with a label above the actor. Touch destroys mArrowCont and SetTween
        /// destroys mArrow.
        /// </summary>
        public void SetCantOut()
        {
            mCantOut = true;
            mArrowCont = RgCreator.CreateContainer(mCont, "mArrowCont", -70, 220, UMain.mr.uWinDormitory.tNpcActor.Depth + 1);
            mArrow = RgCreator.CreateSprite(mArrowCont, "internalNGUI/Atlas/Base3/Base3", "dorm_60", 0, 0, UMain.mr.uWinDormitory.tNpcActor.Depth + 1, UIWidget.Pivot.Center);

            mArrow.RZ = 20;
            // The container bobs vertically while the arrow slides and rotates inside it. Both
            // tweens ping-pong, so they combine into a looping swing.
            mArrowCont.SetTweenPos(0, 10, 0.35f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            mArrow.SetTweenPos(60, 0, 0.7f, UITweener.Style.PingPong, UITweener.Method.Linear);
            mArrow.SetTweenRot(0, 0, -40, 0.7f, UITweener.Style.PingPong);

            RgLabel mTContinuityText = RgCreator.CreateText(mArrow.tf, "摸摸头", 0, 45, mArrow.Depth + 1, 30);
            mTContinuityText.SetColor(Convert.ToUInt32("F16593FF", 16));
            mTContinuityText.SetOutline(Color.white, 2, 2);

            mTContinuityText.RZ = 0;
        }

        public RgTexture mRightBg;

        private void TouchActor()
        {
            // QuitDormInteration removes this same handler, so the actor does not keep calling
            // into a closed overlay.
            UMain.mr.uWinDormitory.tNpcActor.GetEventLis(false, false, true).onPress += GetPressUp;
        }

        /// <summary>
        /// On press, stroking starts only when the displayed count is above zero; a label of "0"
        /// leaves the press ignored. On release, the hand and gauge are hidden and the fill goes
        /// back to 0, so progress does not carry between presses.
        /// </summary>
        public void GetPressUp(GameObject _go, bool isPressed)
        {
                if (isPressed)
                {
                    // A running shake is only stopped once TalkMgr reports isShakeOver.
                    if (mShakeTask != null && TalkMgr.inst.isShakeOver)
                    {
                        TaskManager.inst.StopTask(mShakeTask);
                        mShakeTask = null;
                    }

                    if (int.Parse(mTouchTime.Text) > 0)
                    {
                        // Stops any face coroutine so Tick can start the General face for this
                        // stroke.
                        if (mTouchFeelTask != null)
                        {
                            TaskManager.inst.StopTask(mTouchFeelTask);
                            mTouchFeelTask = null;
                        }
                        // Taken once per press; Tick measures touchDistance from this point.
                        oldPos = Input.mousePosition;
                        mIsPress = true;
                        if(mTouchBg != null && UMain.mr.uWinDormitory.mDormInteration != null)
                        {
                        mTouchBg.active = true;
                        }
                    
                        if (mHand == null)
                        {
                            if (mCont != null)
                            {
                                // Created on the first accepted press, at the pointer position
                                // shifted to a centre origin: pointer (700, 400) on a 1280x720
                                // screen gives (60, 40). Later presses only reactivate it.
                                mHand = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base3/Base3", "dorm_66", Input.mousePosition.x - Screen.width/2, Input.mousePosition.y - Screen.height/2, UMain.mr.uWinDormitory.tNpcActor.Depth + 3, UIWidget.Pivot.Center);
                            }
                        }
                        else
                        {
                            if (mHand.active == false)
                            {
                                mHand.active = true;
                            }
                        }
                    }
                }
                else
                {
                    mIsPress = false;
                    if(mTouchBg != null)
                    {
                        mTouchBg.active = false;
                    }
                    if(mHand != null)
                    {
                        mHand.active = false;
                    }
                    // Clearing the fill here means each press must fill the gauge from empty.
                    mTouchBar.SetFillAmount(0);

                }
        }

        public Vector2 oldPos;

        public Vector2 newPos;

        /// <summary>
        /// Does nothing to the gauge unless mIsPress is set. While set, it updates the hand and
        /// gauge. When it is not set, the Sad face and a shake play if the hand was left below
        /// mCont's origin.
        /// </summary>
        public void Tick()
        {
            if (mIsPress)
            {
                // Moves the hand to the pointer through the UI camera.
                mHand.tf.position = Cam.instance.cameraUI.ScreenToWorldPoint(Input.mousePosition);
                newPos = Input.mousePosition;
                touchDistance = Vector2.Distance(newPos, oldPos);

                // Progress counts only while the hand is above mCont's origin. Below it, the hand
                // is hidden but the press stays active.
                if (mHand.Y > 0)
                {
                    mHand.active = true;

                    // Requires the pointer to be more than 5 pixels from the press start. After
                    // that, every call adds fill as long as the pointer stays away.
                    if (touchDistance > 5)
                    {
                        var currVal = mTouchBar.mUISprite.fillAmount;

                        if (currVal < 1)
                        {
                            if (mTouchFeelTask == null)
                            {
                                mTouchFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.General));
                            }

                            mTouchBar.SetFillAmount(currVal + 0.03f);

                            // The heart effect is created once per stroke and parented to
                            // mTouchBg, 80 units up, so it follows the gauge.
                            if (mTouchEffect == null)
                            {
                                mTouchEffect = EffectMgr.inst.AddEffect(new Vector3(0, 0, 0),
                                    EffectType.SceneEffect, "Qinmidu_xin_up"); //摸摸头值增加时触发
                                mTouchEffect.Go.transform.parent = mTouchBg.tf;
                                mTouchEffect.Go.transform.localPosition = new Vector3(0, 80, 0);
                            }
                        }
                        else
                        {
                            // Gauge full: remove the effect, request via Touch, and clear mIsPress
                            // so no more fill is added during this press.
                            if (mTouchEffect != null)
                            {
                                mTouchEffect.RemoveEffect(true);
                                mTouchEffect = null;
                            }

                            Touch();
                            mIsPress = false;
                        }
                    }
                }
                else
                {
                    if (mHand != null)
                    {
                        mHand.active = false;
                    }
                }
            }
            else
            {
                // The hand keeps its last position after release. If that was below the origin,
                // the Sad face plays and a left-right shake starts. isShakeOver is cleared first
                // so the next call does not start a second shake.
                if (mHand != null && mHand.Y < 0)
                {
                        if (mTouchFeelTask == null)
                        {
                            mTouchFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.Sad));
                        }

                        if (mShakeTask == null && TalkMgr.inst.isShakeOver)
                        {
                            TalkMgr.inst.isShakeOver = false;
                            mShakeTask =  TalkMgr.inst.NpcShake (UMain.mr.uWinDormitory.tNpcActor, TalkShake.LeftRight);
                        }
                }

                if (mTouchEffect != null)
                {
                    mTouchEffect.RemoveEffect(true);
                    mTouchEffect = null;
                }

                // Reset so a stale distance does not count when the next press starts.
                touchDistance = 0;
            }

        }

		/// <summary>
		/// Builds a single-item card with a count label, an info popup and a give button that goes
		/// through SendGift.
		/// </summary>
		private void AddItem ()
		{

			RgSprite mRightBg = RgCreator.CreateSprite (mRightCont, "internalNGUI/Atlas/Base3/Base3", "dorm_57", 370, 0, mRightCont.Depth + 1, UIWidget.Pivot.Center);
         
            RgLabel mRightText = RgCreator.CreateText (mRightBg.tf, "我想要", 0f, 120f, mRightBg.Depth + 1, 24, UIWidget.Pivot.Center);
            mRightText.SetColor(Convert.ToUInt32 ("78A8A8FF", 16));

			RgSprite mItemBg = RgCreator.CreateSprite (mRightBg.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_03", 0, 10, mRightBg.Depth + 1, UIWidget.Pivot.Center);

			if (Dt.inst.dDormGift != null) {

                // Looked up from dDormGift.gi and kept in mItemData for SendGift.
                mItemData = TableMgr.inst.GetItemData(Dt.inst.dDormGift.gi);

                RgSprite mItemIcon = RgCreator.CreateSprite(mItemBg.tf, "externalNGUI/Atlas/Item/Item" + mItemData.iconteam, mItemData.icon, 0, 0, mItemBg.Depth + 1, UIWidget.Pivot.Center);

                mItemLabel = RgCreator.CreateText(mItemBg.tf, Dt.inst.dDormGift.im + "", 58, -43, mItemBg.Depth + 2, 25, UIWidget.Pivot.Right);
                mItemLabel.SetColor(Convert.ToUInt32("FF6B9DFF", 16));
                mItemLabel.SetOutline(Convert.ToUInt32("FFFFFFff", 16), 2, 2);

                // Opens an info dialog with the item's name and description.
                mItemBg.GetEventLis(true, false, true).onClick += (go) =>
                {
                    UWinTool.ConfirmWinNew(mCont, MultiLanguage.inst.Format(mItemData.name, null), mItemData.desc, null, false, "确定", string.Empty, string.Empty, string.Empty, 0, string.Empty);
                };
            }

            //赠送按钮
            RgSprite mBtn = RgCreator.CreateSprite (mRightBg.tf, "internalNGUI/Atlas/Base3/Base3", "dorm_56", 0, -110, mRightBg.Depth + 1, UIWidget.Pivot.Center);
            RgLabel mBtnText = RgCreator.CreateText (mBtn.tf, "赠送", 0f, 0, mBtn.Depth + 1, 35, UIWidget.Pivot.Center);
            mBtnText.SpacingX = 10;
            // While mCantOut is set, the click only shows the prompt instead of sending.
            mBtn.GetEventLis(true, true, true).onClick += (GameObject go) =>
            {
                Debug.Log("赠送!!!");

                if (mCantOut)
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "先摸摸头吧", 10, 0);
                }
                else
                {
                    SendGift();
                }

            };
		
		}

		/// <summary>
		/// Clears the list and recreates the panel container, so list index i always matches
		/// dDormGift.ts index i.
		/// </summary>
		public void AddRightItem ()
		{
            mGiftItemList.Clear();
			mRightCont = UtilG.Destory (mRightCont);
			mRightCont = RgCreator.CreateContainer (mCont, "mGiftRightCont", 0, 0, 2);

			mRightBg = RgCreator.CreateTexture (mRightCont, "externalNGUI/Textures/dorm_27", "dorm_27", 400, 0, mRightCont.Depth + 1, UIWidget.Pivot.Center, false);
			RgSprite mTitle = RgCreator.CreateSprite (mRightBg.tf, "internalNGUI/Atlas/Base3/Base3", "dorm_73", -115, 280, mRightBg.Depth + 1, UIWidget.Pivot.Center);

            RgLabel mTitleLabel = RgCreator.CreateText(mRightBg.tf, "喜欢的礼物", 0f, 280f, mRightBg.Depth + 1, 25, UIWidget.Pivot.Center);
            mTitleLabel.SetOutline(Convert.ToUInt32("B366D7FF", 16), 1, 1);

            if (Dt.inst.dDormGift.ts != null && Dt.inst.dDormGift.ts.Count > 0)
            {
                for (int i = 0; i < Dt.inst.dDormGift.ts.Count; i++)
                {
                    // Three-column grid: x = -110 + (i % 3) * 110 and y = 185 - (i / 3) * 110. For
                    // example, i = 4 is column 1, row 1, at (0, 75).
                    GiftItem item = new GiftItem(mRightBg.tf, i, -110 + i % 3 * 110, 185 - i / 3 * 110, mRightBg.Depth + 1);
                    mGiftItemList.Add(item);
                }
            }
		}

        /// <summary>
        /// Sends an "action" f1 request with currentSwitchID and mItemData.id only when gn and im
        /// are both positive. When im is zero it shows a prompt; when gn is zero it does nothing.
        /// </summary>
        public void SendGift()
        {
            if (Dt.inst.dDormGift.gn > 0)
            {
                if (Dt.inst.dDormGift.im > 0)
                {
                    RgNetwork.SendHttp(UMain.mr, "action","&key=f1&a=" + UMain.mr.uWinDormitory.currentSwitchID + "&c=" + mItemData.id, 1);      
                }
                else
                {
                     UWinTool.ShowTextPrompt(UMain.mr, "礼物不足", 10, 0);     
                }
            }	
        }

        /// <summary>
        /// GiftItem.Send records the slot here before sending, and UpdateSendGift uses it to pick
        /// the label and data entry.
        /// </summary>
        public int mCurGiftIndex;
        private Effect centerEff;
        /// <summary>
        /// GiftItem.Send clears it, and slot clicks do nothing while it is false.
        /// </summary>
        public bool mCanSend = true;

		/// <summary>
		/// Refreshes the chosen slot's count from ts and greys the icon when the count reaches 0.
		/// It then replays the burst effect, removed after 2, and restarts the Happy face.
		/// </summary>
		public void UpdateSendGift ()
		{
            mGiftItemList[mCurGiftIndex].itemNum.Text = Dt.inst.dDormGift.ts[mCurGiftIndex].n + "";
            if (Dt.inst.dDormGift.ts[mCurGiftIndex].n == 0)
            {
                mGiftItemList[mCurGiftIndex].itemIcon.SetColor(Color.gray);
            }
            // Removes the previous burst at once so quick repeated gifts do not pile effects up.
            if (centerEff != null)
            {
				centerEff.RemoveEffect (0f);
				centerEff = null;
			}
			centerEff = EffectMgr.inst.AddEffect (new Vector3 (0, 0, 0), EffectType.SceneEffect, "Qinmidu_up_bao");//喜欢的礼物，Boss赠送礼物触发
			centerEff.RemoveEffect (2f);

            if (mTouchFeelTask == null)
            {
                mTouchFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.Happy));
            }
            else
            {
                // Stopping before restarting lets Happy replace whatever face is currently
                // running.
                TaskManager.inst.StopTask(mTouchFeelTask);
                mTouchFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.Happy));
            }
		}

		/// <summary>
		/// Stops the countdown and shows or hides the side widgets. Any hint arrow is destroyed.
		/// The gift panel slides to x 0 (show) or 650 (hide), and _dele runs when that tween ends,
		/// or at once when there is no panel.
		/// </summary>
		public void SetTween (bool isActive, MDele.MCallback _dele = null)
		{
            if(mCDTimeTask != null)
            {
                // Stopped in both directions; showing again does not restart it, which is left to
                // CheckTime.
                TaskManager.inst.StopTask(mCDTimeTask);
                mCDTimeTask = null;
            }
            
            
			mBackBtn.active = isActive;
            if (mArrow != null)
            {
                mArrow = UtilG.Destory(mArrow);
            }
            mHandBg.active = isActive;
			mTimeBg.active = isActive;
            
			if (mRightCont != null) {
				if (isActive) {
					TweenPosition tp = mRightCont.SetTweenTowardPos (0, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
					// The final true makes the NGUI delegate one-shot, so the callback fires only
					// for this tween.
					EventDelegate.Add (tp.onFinished, () => {
						if (_dele != null) {
							_dele ();
						}
					}, true);
				} else {
                    // Hiding destroys the gauge, so leaving never leaves it attached to the actor.
                    if (mTouchBg != null)
                    {
                        mTouchBg = UtilG.Destory(mTouchBg);
                    }

					TweenPosition tp = mRightCont.SetTweenTowardPos (650, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add (tp.onFinished, () => {
						if (_dele != null) {
                            _dele();
						}
					}, true);
				}
			} else {
				if (_dele != null) {
                    _dele();
				}
			}
		}

		/// <summary>
		/// Ends the overlay. The press handler is unhooked before the container is destroyed, and
		/// the dormitory's reference is cleared. The room menu returns if it is absent, and face
		/// and shake tasks are stopped.
		/// </summary>
		private void QuitDormInteration ()
		{
            // Cleared because its parent container is destroyed just below.
            mHand = null;
            UMain.mr.uWinDormitory.tNpcActor.GetEventLis(false, false, true).onPress -= GetPressUp;
			mCont = UtilG.Destory (mCont);
			UMain.mr.uWinDormitory.mDormInteration = null;
            if (UMain.mr.uWinDormitory.mRoomBtnCont == null)
            {
                UMain.mr.uWinDormitory.AddRoomMenu();
            }

			if (mTouchFeelTask != null) {
				TaskManager.inst.StopTask (mTouchFeelTask);
				mTouchFeelTask = null;
			}

            if (mShakeTask != null)
            {
                TaskManager.inst.StopTask(mShakeTask);
                mShakeTask = null;
                // If a shake was interrupted, the NPC container is given a steady gentle bob
                // instead.
                UMain.mr.uWinDormitory.mNpcCont.SetTweenPos(0, 10, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            
            }
            
		}

        /// <summary>
        /// Always stops the old countdown first so two never run at once. With a value of 0 or
        /// less, no new task starts and the label keeps its current text.
        /// </summary>
        public void CheckTime ()
        {
            if (mCDTimeTask != null)
            {
                TaskManager.inst.StopTask(mCDTimeTask);
                mCDTimeTask = null;
            }
            if (mCurCountDownTime > 0)
            {
                mCDTimeTask = UtilUI.NewCountDown(mTimeLabel, mCurCountDownTime, FinishedCall, UpdateCall);
            }
        }

        /// <summary>
        /// Lowers the value each update. It can end slightly below zero, e.g. 0.01 minus a 0.016
        /// step gives -0.006.
        /// </summary>
        public void UpdateCall()
        {
            if (mCurCountDownTime > 0)
            {
                mCurCountDownTime -= Time.deltaTime;
            }
        }

        /// <summary>
        /// When the displayed count is below 5 it sends a "dormgift" request; for example, "3"
        /// sends and "5" does not. At 5 or more the task is dropped and the label shows "MAX".
        /// </summary>
        public void FinishedCall()
        {
            if (int.Parse(mTouchTime.Text) < 5)//若当前数据小于 X 时
            {
                if (UMain.mr.uWinDormitory != null)
                {
                    RgNetwork.SendHttp(UMain.mr, "dormgift", "&a=" + UMain.mr.uWinDormitory.currentSwitchID, 10);  
                }
            }
            else
            {
                mCDTimeTask = null;
                mTimeLabel.Text = "MAX";
            }
        }

        /// <summary>
        /// Sends the f8 "action" request only when dDormGift.tn is positive, and removes the hint
        /// arrow first.
        /// </summary>
        public void Touch()
        {
            if (Dt.inst.dDormGift.tn > 0)
            {
                if (mArrowCont != null)
                {
                    mArrowCont = UtilG.Destory(mArrowCont);
                }
                RgNetwork.SendHttp(UMain.mr, "action", "&key=f8&a=" + UMain.mr.uWinDormitory.currentSwitchID, 1);      
            }
        }

        public void UpdateForData()
        {
            // Re-reads the count and countdown from dDormGift, then restarts the countdown through
            // CheckTime.
            mTouchTime.Text = Dt.inst.dDormGift.tn + "";
            mCurCountDownTime = Dt.inst.dDormGift.tt;
            CheckTime();
        }

		/// <summary>
		/// Ends the current press, refreshes the count and countdown, and plays Happy. A vertical
		/// shake starts if none is running, unlike Tick, which also checks isShakeOver. A rising
		/// sprite then hands over to a second effect.
		/// </summary>
		public void UpdateTouchFeel ()
		{
            mIsPress = false;
            if(mHand != null)
            {
                mHand.active = false;
            }
			mTouchTime.Text = Dt.inst.dDormGift.tn + "";
			mCurCountDownTime = Dt.inst.dDormGift.tt;
			CheckTime ();
			//喜欢的表情

            if (mTouchFeelTask != null)
            {
                TaskManager.inst.StopTask(mTouchFeelTask);
                mTouchFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.Happy));
            }
            else
            {
                mTouchFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(FeelType.Happy));
            }

            if (mShakeTask == null)
            {
                mShakeTask =  TalkMgr.inst.NpcShake (UMain.mr.uWinDormitory.tNpcActor, TalkShake.UpDown);
            }

			//播放升级特效
			var lv = EffectMgr.inst.AddEffect (new Vector3 (0, 0, 0), EffectType.SceneEffect, "Qinmidu_up_bao");
			lv.RemoveEffect (2f);

			RgSprite tLevelSign = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base3/Base3", "dorm_65", 0, -200, UMain.mr.uWinDormitory.tNpcActor.Depth + 10, UIWidget.Pivot.Center);
            // The sprite is tweened toward (0, 100) over 1. On finish it is destroyed and the
            // Qinmidu_lvup effect plays, removed after 1.
            TweenPosition tlv = tLevelSign.SetTweenTowardPos (0, 100, 1, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add (tlv.onFinished, () => {
                tLevelSign = UtilG.Destory(tLevelSign);
            	var lvup = EffectMgr.inst.AddEffect (new Vector3 (-1.6f, 0.848f, 0f), EffectType.SceneEffect, "Qinmidu_lvup");//升级时调用
            	lvup.RemoveEffect (1f);
      

            },true);
		}

        /// <summary>
        /// Picks an expression id from the comma list actorData.feeldesc. Sad uses entry 0 or 3,
        /// General entry 1, and Happy entry 2 or 4, so the list needs at least five entries. It
        /// then swaps the face sprites and restarts blinking after a wait.
        /// </summary>
        public IEnumerator ChangeFeels(FeelType feelType)
        {
            if (UMain.mr.uWinDormitory.tNpcActor == null)
            {
                yield break;
            }
            // Blinking is stopped so it does not overwrite the new eye sprite.
            if (UMain.mr.uWinDormitory.mEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(UMain.mr.uWinDormitory.mEyeTask);
            }
            var actorData = TalkMgr.inst.GetTalkActorData(UMain.mr.uWinDormitory.mActorId);
            obdelin.CONFIG_BROW browData = null;
            if (feelType == FeelType.Happy)
            {
                string[] happyStr = {actorData.feeldesc.Split(',')[2], actorData.feeldesc.Split(',')[4]};
                // Random.Range with ints excludes the upper bound, so index 0 or 1 is chosen with
                // equal chance.
                int id = int.Parse(happyStr[UnityEngine.Random.Range(0, happyStr.Length)]);
                browData = TalkMgr.inst.GetBrowData(id);
                // The voice line plays only when a clip name is set and dDormGift.tn is at least
                // 5.
                if(!string.IsNullOrEmpty(actorData.vhappy) && Dt.inst.dDormGift.tn >= 5)
                {
                    Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vhappy);
                }
            }
            else if (feelType == FeelType.Sad)
            {
                string[] sadStr = {actorData.feeldesc.Split(',')[0], actorData.feeldesc.Split(',')[3]};
                int id = int.Parse(sadStr[UnityEngine.Random.Range(0, sadStr.Length)]);
                browData = TalkMgr.inst.GetBrowData(id);
                if(!string.IsNullOrEmpty(actorData.vangry) && Dt.inst.dDormGift.tn >= 5)
                {
                    Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vangry);
                }
            }
            else if (feelType == FeelType.General)//正常
            {
                int id = int.Parse(actorData.feeldesc.Split(',')[1]);
                browData = TalkMgr.inst.GetBrowData(id);
            }
                
            // The atlas path comes from the actor's sprite name without "_stand", e.g. "abc_stand"
            // gives "ActorTalk/abc/abc".
            string atlasName = UMain.mr.uWinDormitory.tNpcActor.mUISprite.spriteName.Replace("_stand", string.Empty);
            string path = "ActorTalk/" + atlasName + "/" + atlasName;
            // A mouth is replaced only when one already exists; an eye is always created.
            if (UMain.mr.uWinDormitory.tFaceMouth != null)
            {
                UMain.mr.uWinDormitory.tFaceMouth = UtilG.Destory(UMain.mr.uWinDormitory.tFaceMouth);
                RgSprite face = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, path, browData.mouth, browData.flipm, browData.positionm);
                UMain.mr.uWinDormitory.tFaceMouth = face;
            }
            if (UMain.mr.uWinDormitory.tFaceEye != null)
            {
                UMain.mr.uWinDormitory.tFaceEye = UtilG.Destory(UMain.mr.uWinDormitory.tFaceEye);        
            }
            RgSprite face1 = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, path, browData.eye, browData.flipe, browData.positione);
            UMain.mr.uWinDormitory.tFaceEye = face1;
            // The actor's wink entry is cleared so the blink logic does not keep using the old eye
            // sprite.
            if (TalkMgr.inst.mWinkEyes.ContainsKey(UMain.mr.uWinDormitory.mActorId))
            {
                TalkMgr.inst.mWinkEyes[UMain.mr.uWinDormitory.mActorId].RemoveEyeSprite();
            }
            TalkMgr.inst.mWinkEyes.Remove(UMain.mr.uWinDormitory.mActorId);
            // After the _Wait(2f) yield, the dormitory's eye task restarts and normal blinking
            // resumes.
            yield return new _Wait(2f);
            UMain.mr.uWinDormitory.StartEyeTask();
            yield return null;
        }
       
		/// <summary>
		/// One gift slot in the panel. itemIndex ties it to Dt.inst.dDormGift.ts and to
		/// mGiftItemList.
		/// </summary>
		public class GiftItem
		{
			public int itemIndex;//礼物索引
			public RgContainer itemCont;
			public RgSprite itemBg;
			public RgSprite itemIcon;
			public RgLabel itemNum;
			public obdelin.CONFIG_ITEM itemData;


			public GiftItem (Transform tf, int idx, float x, float y, int depth)
			{
				itemIndex = idx;
				// Item data comes from the ts entry's i value; its id is sent by Send.
				itemData = TableMgr.inst.GetItemData (Dt.inst.dDormGift.ts [itemIndex].i);
				itemCont = RgCreator.CreateContainer (tf, "itemCont", x, y, 3);
				itemBg = RgCreator.CreateSprite (itemCont, "internalNGUI/Atlas/Base3/Base3", "dorm_72", 0, 0, depth, UIWidget.Pivot.Center);
                itemBg.SetWH(103,110);
                itemIcon = RgCreator.CreateSprite(itemBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 13, itemBg.Depth + 1, UIWidget.Pivot.Center);
                itemIcon.SetScale(0.6f);
                itemNum = RgCreator.CreateText(itemBg.tf, Dt.inst.dDormGift.ts[itemIndex].n + "", 24, -40, itemBg.Depth + 1, 20, UIWidget.Pivot.Center);
				// A count of zero greys the icon; UpdateSendGift does the same after a gift.
				if (Dt.inst.dDormGift.ts [itemIndex].n == 0) {
					itemIcon.SetColor (Color.gray);
				}
				// Reads mCanSend through the dormitory's current mDormInteration, not through the
				// slot's owner.
				itemIcon.GetEventLis (true, false, true).onClick += a => {
                    if (UMain.mr.uWinDormitory.mDormInteration.mCanSend)
                    {
                        Send();   
                    }
				};
			}

			/// <summary>
			/// Checks the displayed count, not the data. When it is positive, sending is locked,
			/// the slot index is recorded and the f1 request is sent; otherwise a prompt is shown.
			/// </summary>
			public void Send ()
			{
                if (int.Parse (itemNum.Text) > 0) {
                    UMain.mr.uWinDormitory.mDormInteration.mCanSend = false;
                    UMain.mr.uWinDormitory.mDormInteration.mCurGiftIndex = itemIndex;
                    RgNetwork.SendHttp(UMain.mr, "action","&key=f1&a=" + UMain.mr.uWinDormitory.currentSwitchID + "&c=" + itemData.id, 1);
				} 
                else
                {
                     UWinTool.ShowTextPrompt(UMain.mr, "礼物不足", 10, 0);     
                }
			}
		}
	}
}
