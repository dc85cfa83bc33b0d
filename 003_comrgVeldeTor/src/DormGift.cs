/*
 * Builds and drives the dormitory gift panel. UGiftWin replaces the room menu with a slide-in side
 * panel and, when gift data exists, starts GiftListIEmer to add one clickable row per gift.
 * Clicking a row sets mGiftIndex and moves the highlight. SendGift uses giftOver as a busy flag
 * while its request is out. UpdateSendGiftInfo reads dDormReceive and dDormGift, refreshes the
 * heart bar, updates or removes the row, and plays heart effects and a face change on the actor.
 * The back button slides the panel out and rebuilds the room menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.VeldeTor
{
	public class DormGift
	{
	    /// <summary>
	    /// Root of the whole gift view. Destroying it removes the back button and the right panel,
	    /// which are both built under it.
	    /// </summary>
	    public RgContainer mGiftBtnCont;

        /// <summary>
        /// Right-hand panel. It starts 650 units to the right and is tweened to x=0; SetTween moves
        /// it back out.
        /// </summary>
        private RgContainer mGiftRightCont;

	    /// <summary>
	    /// Task running GiftListIEmer. It is stopped on close and before a row is removed, so the
	    /// coroutine does not keep adding rows to a list being changed or destroyed.
	    /// </summary>
	    public ITask mAddListTask;

	    /// <summary>
	    /// Running ChangeFeels task. UpdateSendGiftInfo stops and clears it before starting
	    /// another, so only one face change runs at a time.
	    /// </summary>
	    public ITask mFeelTask;

	    /// <summary>
	    /// Item id of the selected gift. It is sent as the c parameter of the gift request.
	    /// </summary>
	    public int mGiftID;

	    /// <summary>
	    /// Highlight sprite. It is created together with row 0 and is then moved to the Y of
	    /// whichever row is selected.
	    /// </summary>
	    public RgSprite tGiftDarkBg;

	    /// <summary>
	    /// Selected row index. It indexes dDormGift.ts, mGiftItemList and mGiftNumList, so the
	    /// three must stay in the same order.
	    /// </summary>
	    public int mGiftIndex = 0;

	    /// <summary>
	    /// Number of gift entries recorded when a gift is sent. UpdateSendGiftInfo compares it with
	    /// the new count to tell whether the sent gift's row ran out.
	    /// </summary>
	    public int mGiftCount = 0;

	    /// <summary>
	    /// Voice gate for ChangeFeels: a voice line plays only while this is zero or less, and
	    /// playing one sets it to 5.
	    /// </summary>
	    public float mPeiYinTime;

	    private RgContainer mGiftMask;

	    private RgSprite mBackBtn;

	    private RgSprite mSendGiftBg;

        private Effect mHeadRedHeart;

	    private Effect mHeadBlackHeart;

	    private Effect mUnderRedHeart;

	    private Effect mUnderBlackHeart;

	    /// <summary>
	    /// True when no gift request is pending. SendGift ignores clicks while it is false.
	    /// </summary>
	    public bool giftOver = true;

	    /// <summary>
	    /// Count labels, one per row, in row order.
	    /// </summary>
	    public List<RgLabel> mGiftNumList = new List<RgLabel>();

	    public List<GiftItem> mGiftItemList = new List<GiftItem>();

	    /// <summary>
	    /// Also stops the list-building coroutine, so it does not go on creating rows under the
	    /// destroyed container.
	    /// </summary>
	    public void CloseCont()
        {
            mGiftBtnCont = UtilG.Destory(mGiftBtnCont);
            TaskManager.inst.StopTask(mAddListTask, null);
        }

	    /// <summary>
	    /// Building the object builds the panel at once, so constructing it is what opens the gift
	    /// view.
	    /// </summary>
	    public DormGift()
	    {
	        UGiftWin();
	    }

        public void UGiftWin()
        {
            // The room menu is removed because the gift view takes its place. CloseGift and
            // QuitDormGift rebuild it only when this field is null.
            UMain.mr.uWinDormitory.mRoomBtnCont = UtilG.Destory(UMain.mr.uWinDormitory.mRoomBtnCont);
            mGiftBtnCont = UtilG.Destory(mGiftBtnCont);
            mGiftBtnCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mGiftBtnCont", 0, 0, 0, 0);
            mBackBtn = RgCreator.CreateSprite(mGiftBtnCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470, -260, 3, UIWidget.Pivot.Center);
            // Back button: it slides the panel out first and runs QuitDormGift only when that
            // tween finishes.
            mBackBtn.GetEventLis(true, true, true).onClick += delegate
            {
                SetTween(false, QuitDormGift);
            };
            if (UMain.mr.uWinDormitory.tNpcActor != null)
            {
                // Moves the actor left to make room for the panel. SetTween moves it to -70 on
                // exit.
                UMain.mr.uWinDormitory.tNpcActor.SetTweenTowardPos(-230, -80, .5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            }
            // Heart bar, level and value text come from the currently selected girl, found by
            // mSwitchIndex.
            UMain.mr.uWinDormitory.mHeartBg.SetFillAmount(UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].magicGirlQPercent);
            UMain.mr.uWinDormitory.mHeartLevel.Text = UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartLevel + string.Empty;
            UMain.mr.uWinDormitory.mHeartValue.Text = Dt.inst.dDorm.ts[UMain.mr.uWinDormitory.mSwitchIndex].q;
            // At level 30 the value text and the bar are forced to full, whatever the data says.
            if (UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartLevel == 30)
            {
                UMain.mr.uWinDormitory.mHeartValue.Text = "4000/4000";
                UMain.mr.uWinDormitory.mHeartBg.SetFillAmount(1f);
            }
            mGiftRightCont = RgCreator.CreateContainer(mGiftBtnCont, "mGiftRightCont", 650, 0, 2);
            mGiftRightCont.SetTweenTowardPos(0, 0, .5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            // Defaults the selection to the first gift, which matches mGiftIndex starting at 0.
            if (Dt.inst.dDormGift.ts != null && Dt.inst.dDormGift.ts.Count != 0)
            {
                mGiftID = Dt.inst.dDormGift.ts[0].i;
            }
            RgSprite tBgBg = RgCreator.CreateSprite(mGiftRightCont, "internalNGUI/Atlas/Base4/Base4", "dorm_28", 245, 0, mGiftRightCont.Depth + 1);
            tBgBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBgBg.SetWH(610, 620);

            RgSprite tBg = RgCreator.CreateSprite(tBgBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_13", 0, -258, tBgBg.Depth + 1);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH(610, 115);

            mSendGiftBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09", 0, 0, tBg.Depth + 5);
            RgLabel tSendTxt = RgCreator.CreateText(mSendGiftBg.tf, MultiLanguage.inst.Format("902"), 0, 0, mSendGiftBg.Depth + 1, 35);
            tSendTxt.SpacingX = 10;
            // A non-null but empty list still wires the send button; SendGift then returns early
            // because Count is 0.
            if (Dt.inst.dDormGift.ts != null)
            {
                mSendGiftBg.GetEventLis(true, true, true).onClick += delegate
                {
                    SendGift();
                };
            }
            else
            {
                //暂无礼物

                RgSprite tNoGiftBg = RgCreator.CreateSprite(tBgBg.tf, "internalNGUI/Atlas/Base2/Base2", "bag_01", 0, 100, tBgBg.Depth + 10);
                // Empty state: a notice plus two shortcut buttons, and the send button is greyed
                // out.
                tNoGiftBg.SetStyle(UIBasicSprite.Type.Sliced);
                tNoGiftBg.SetWH(560, 100);
                RgLabel tNoGiftTxt = RgCreator.CreateText(tNoGiftBg.tf, "暂无道具礼物！", 0, 0, tNoGiftBg.Depth + 1, 35);
                tNoGiftTxt.SetColor(0xc7e7ffff);
               
                RgSprite tLotteryBg = RgCreator.CreateSprite(tBgBg.tf, "internalNGUI/Atlas/Base2/Base2", "bag_02", -135, -70, tBgBg.Depth + 1);
                // Closes the dormitory window before requesting the gacha screen data.
                tLotteryBg.GetEventLis(true, false, true).onClick += delegate
                {
                    Debug.Log("招募");
                    //跳转至游戏抽卡界面
                  
                    UMain.mr.uWinDormitory.CloseWin();
                    //暂时模仿点击社团按钮发送协议请求抽卡界面数据
                    RgNetwork.SendHttp(UMain.mr, "gacha", string.Empty);
                };

                RgSprite tSynthesizeBg = RgCreator.CreateSprite(tBgBg.tf, "internalNGUI/Atlas/Base2/Base2", "bag_03", 135, -70, tBgBg.Depth + 1);
                tSynthesizeBg.GetEventLis(true, false, true).onClick += delegate
                {
                    Debug.Log("合成");
                    //跳转至游戏合成界面
                    UMain.mr.uWinDormitory.CloseWin();
                    //暂时模仿点击社团按钮发送协议请求合成界面数据
                    RgNetwork.SendHttp(UMain.mr, "make", "&a=1");
                };

                mSendGiftBg.SetColor(Color.gray);
                // Returning here skips the list task, so mAddListTask stays null in the empty
                // state.
                return;
            }
            // Rows are built one per frame by the coroutine, not all at once.
            mAddListTask = TaskManager.inst.RunSimpleTask(GiftListIEmer(), 0);
        }

        public void SendGift()
        {
            // Nothing is sent without gift data. This also covers a send button wired to an empty
            // list.
            if (Dt.inst.dDormGift == null || Dt.inst.dDormGift.ts == null || Dt.inst.dDormGift.ts.Count == 0)
            {
                return;
            }
            // The count is recorded before sending so the reply handler can tell whether an entry
            // vanished.
            mGiftCount = Dt.inst.dDormGift.ts.Count;
            if (giftOver)
            {
                // The flag is set before the request goes out. Only UpdateSendGiftInfo sets it
                // back to true.
                giftOver = false;
                mGiftID = Dt.inst.dDormGift.ts[mGiftIndex].i;
                // The request carries the current girl's id (a) and the selected item id (c). For
                // example, with mGiftIndex 2 the item id is taken from ts[2].i.
                RgNetwork.SendHttp(UMain.mr, "action", "&key=f1&a=" + UMain.mr.uWinDormitory.currentSwitchID + "&c=" + mGiftID, 1);
            }
        }

        public void CloseGift()
        {
            CloseCont();
            // The room menu is rebuilt only if it was not already recreated.
            if (UMain.mr.uWinDormitory.mRoomBtnCont == null) UMain.mr.uWinDormitory.AddRoomMenu();
        }


        /// <summary>
        /// Builds a clipped, vertically scrolling list inside the right panel, one row per gift
        /// entry, yielding a frame after each row.
        /// </summary>
        private IEnumerator GiftListIEmer()
        {
            if (mGiftMask != null)
            {
                mGiftMask = UtilG.Destory(mGiftMask);
            }
            // Any previous mask is destroyed first, so a rebuild does not stack a second clipped
            // list.
            mGiftMask = UtilUI.CreateMask(mGiftRightCont, new Vector3(240, 50, 0), new Vector4(0, 0, 580, 500), 2, UIDrawCall.Clipping.SoftClip);
            UIScrollView scrollview = mGiftMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
            RgSprite transparentBg = RgCreator.CreateSprite(mGiftRightCont, "internalNGUI/Atlas/Base/Base", "bg_white", 240, 40, mGiftMask.Depth + 1);
            transparentBg.SetStyle(UIBasicSprite.Type.Sliced);
            transparentBg.SetWH(560, 400);
            // A near-invisible backing sprite catches drags in the gaps between rows, so the whole
            // area scrolls.
            transparentBg.SetAlpha(.01f);
            transparentBg.SetDrag(scrollview);
            for (int i = 0; i < Dt.inst.dDormGift.ts.Count; i++)
            {
                GiftItem giftItem = new GiftItem();
                // Rows are spaced 140 apart from y=190: row 0 is at 190, row 1 at 50, row 3 at
                // -230. OnClickGift and UpdateGiftList use the same formula.
                giftItem.giftCont = RgCreator.CreateContainer(mGiftMask, "tCont", 0, 190 - i * 140, mGiftMask.Depth + 2);
                giftItem.giftCaseBg = RgCreator.CreateSprite(giftItem.giftCont, "internalNGUI/Atlas/Base4/Base4", "dorm_27", 0, 0, giftItem.giftCont.Depth + 1);
                giftItem.giftCaseBg.SetStyle(UIBasicSprite.Type.Sliced);
                giftItem.giftCaseBg.SetWH(570, 120);
                if (i == 0)
                {
                    // The highlight is created only with the first row and moved later. Its depth
                    // of 6012 keeps it above the rows.
                    tGiftDarkBg = RgCreator.CreateSprite(mGiftMask, "internalNGUI/Atlas/Base4/Base4", "dorm_59", 0, 190 - i * 140, 6012);
                    tGiftDarkBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tGiftDarkBg.SetWH(575, 123);
                }
                obdelin.CONFIG_ITEM itemData = TableMgr.inst.GetItemData(Dt.inst.dDormGift.ts[i].i);
                
                
                RgSprite tBg = RgCreator.CreateSprite(giftItem.giftCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_23", -225, 0, giftItem.giftCaseBg.Depth + 2);

                RgSprite tItemIcon = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/Item/Item" + itemData.iconteam, itemData.icon, 0, 0, tBg.Depth + 1);
                tItemIcon.SetScale(0.8f);
                RgSprite tNameBg = RgCreator.CreateSprite(giftItem.giftCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_06", -62, 20, giftItem.giftCaseBg.Depth + 2);
                tNameBg.SetStyle(UIBasicSprite.Type.Sliced);
                tNameBg.SetWH(200, 39);
                RgLabel tItemName = RgCreator.CreateText(tNameBg.tf, MultiLanguage.inst.Format(itemData.name), 0, 0, tNameBg.Depth + 2, 22);
                tItemName.SetColor(0x4D4D4DFF);

                RgLabel tItemMessage = RgCreator.CreateText(giftItem.giftCaseBg.tf, MultiLanguage.inst.Format(itemData.desc), -160, -25, giftItem.giftCaseBg.Depth + 2, 20, UIWidget.Pivot.Left);
                tItemMessage.SetMaxWidth(336);
                tItemMessage.SetColor(0xa07a6eff);

                RgSprite tHeart = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_19", 450, 0, tBg.Depth + 2);
                bool isRed = false;
                // The heart turns red when the item id appears in the girl's comma-separated
                // likeitem list. Each entry must parse as an integer or int.Parse throws and the
                // coroutine ends.
                obdelin.CONFIG_MAGICGIRL magicGirlData = UMain.mr.uWinDormitory.GetMagicGirlData(UMain.mr.uWinDormitory.currentSwitchID);
                string[] str = magicGirlData.likeitem.Split(',');
                foreach (string item in str)
                {
                    if (int.Parse(item) == itemData.id) isRed = true;
                }
               
                if (isRed) tHeart.mUISprite.spriteName = "dorm_18";
                RgLabel tNumTxt = RgCreator.CreateText(tBg.tf, Dt.inst.dDormGift.ts[i].n + string.Empty, 42, -36, tBg.Depth + 2, 20, UIWidget.Pivot.Right);
                mGiftNumList.Add(tNumTxt);
                giftItem.giftCont.SetDrag(scrollview);
                mGiftItemList.Add(giftItem);

                // The row index is stored on the listener so OnClickGift can recover it.
                // UpdateGiftList rewrites it after a removal.
                UIEventListener tClick = giftItem.giftCont.GetEventLis(false, false, true);
                tClick.parameter = i;
                tClick.onClick += OnClickGift;
                yield return null;
            }
        }

        /// <summary>
        /// Reads the row index stored on the clicked listener, selects that gift and moves the
        /// highlight onto the row, e.g. index 2 gives Y = 190 - 280 = -90.
        /// </summary>
        public void OnClickGift(GameObject go)
        {
            mGiftIndex = (int)RgView.GetListener(go).parameter;
            mGiftID = Dt.inst.dDormGift.ts[mGiftIndex].i;
            Debug.Log("点击了第" + mGiftIndex + "个礼物");
            Debug.Log("点击ID为" + mGiftID + "的物品==========");
            //Y=190-i*140
            tGiftDarkBg.Y = 190 - mGiftIndex * 140;
        }

        private void QuitDormGift()
        {
            mGiftBtnCont = UtilG.Destory(mGiftBtnCont);
            if (UMain.mr.uWinDormitory.mRoomBtnCont == null) UMain.mr.uWinDormitory.AddRoomMenu();
        }

        /// <summary>
        /// Slides the right panel in (isActive) or out to x=650 and runs _dele once when that tween
        /// finishes. The actor is always tweened to x=-70 and the back button's visibility follows
        /// isActive.
        /// </summary>
        public void SetTween(bool isActive, MDele.MCallback _dele = null)
        {
            mBackBtn.active = isActive;
			if (UMain.mr.uWinDormitory.tNpcActor != null)
            {
                UMain.mr.uWinDormitory.tNpcActor.SetTweenTowardPos(-70, -80, .5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            }

            if (mGiftRightCont != null)
            {
                if (isActive)
                {
                    TweenPosition tp1 = mGiftRightCont.SetTweenTowardPos(0, 0, .5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    // The last argument makes the callback one-shot, so repeated tweens on the
                    // same component do not pile up calls.
                    EventDelegate.Add(tp1.onFinished, delegate
                    {
                        if (_dele != null) _dele();
                    }, true);
                }
                else
                {
                    TweenPosition tp2 = mGiftRightCont.SetTweenTowardPos(650, 0, .5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    EventDelegate.Add(tp2.onFinished, delegate
                    {
                        if (_dele != null) _dele();
                    }, true);
                }
            }
            else
                if (_dele != null) _dele();
            
        }

        //更新赠送礼物后的信息
        public void UpdateSendGiftInfo()
        {
            // The gift list came back null, so the empty-state notice is drawn on the right panel.
            // Unlike UGiftWin it does not return; the heart update below still runs.
            if (Dt.inst.dDormGift.ts == null)
            {
                //暂无礼物

                RgSprite tNoGiftBg = RgCreator.CreateSprite(mGiftRightCont, "internalNGUI/Atlas/Base2/Base2", "bag_01", 243, 100, mGiftRightCont.Depth + 10);
                tNoGiftBg.SetStyle(UIBasicSprite.Type.Sliced);
                tNoGiftBg.SetWH(560, 100);
                RgLabel tNoGiftTxt = RgCreator.CreateText(tNoGiftBg.tf, "暂无道具礼物！", 0, 0, tNoGiftBg.Depth + 1, 35);
                tNoGiftTxt.SetColor(0xc7e7ffff);
              
                RgSprite tLotteryBg = RgCreator.CreateSprite(tNoGiftBg.tf, "internalNGUI/Atlas/Base2/Base2", "bag_02", -135, -150, tNoGiftBg.Depth + 1);
                tLotteryBg.GetEventLis(true, false, true).onClick += delegate
                {
                    Debug.Log("招募");
                    //跳转至游戏抽卡界面
                   
                    UMain.mr.uWinDormitory.CloseWin();
                    //暂时模仿点击社团按钮发送协议请求抽卡界面数据
                    RgNetwork.SendHttp(UMain.mr, "gacha", string.Empty);
                };

                RgSprite tSynthesizeBg = RgCreator.CreateSprite(tNoGiftBg.tf, "internalNGUI/Atlas/Base2/Base2", "bag_03", 135, -150, tNoGiftBg.Depth + 1);
                tSynthesizeBg.GetEventLis(true, false, true).onClick += delegate
                {
                    Debug.Log("合成");
                    //跳转至游戏合成界面
                    UMain.mr.uWinDormitory.CloseWin();
                    //暂时模仿点击社团按钮发送协议请求合成界面数据
                    RgNetwork.SendHttp(UMain.mr, "make", "&a=1");
                };
              
                mSendGiftBg.SetColor(Color.gray);
            }
            //赠送礼物的回调为空，则不再更新数据
            if (Dt.inst.dDormReceive == null)
            {
                // No reply data: clear the busy flag so sending works again, and change nothing
                // else.
                giftOver = true;
                return;
            }
            //更新好感度数值
            string[] tempStr = null;
            // q has the form current/max. For example, "1200/2000" gives a fill of 0.6 and a
            // heartValue of 1200. It must contain a slash and two numbers, or the parse throws.
            tempStr = Dt.inst.dDormReceive.q.Split('/');
            UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].magicGirlQPercent = float.Parse(tempStr[0]) / float.Parse(tempStr[1]);
            UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartValue = int.Parse(tempStr[0]);
            if (UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartLevel != Dt.inst.dDormReceive.b)
            {
                UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartLevel = Dt.inst.dDormReceive.b;
            }
            UMain.mr.uWinDormitory.mHeartBg.SetFillAmount(UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].magicGirlQPercent);
            UMain.mr.uWinDormitory.mHeartLevel.Text = Dt.inst.dDormReceive.b + string.Empty;
            UMain.mr.uWinDormitory.mHeartValue.Text = Dt.inst.dDormReceive.q;
            if (UMain.mr.uWinDormitory.magicGirlList[UMain.mr.uWinDormitory.mSwitchIndex].heartLevel == 30)
            {
                UMain.mr.uWinDormitory.mHeartValue.Text = "4000/4000";
                UMain.mr.uWinDormitory.mHeartBg.SetFillAmount(1f);
            }
            //更新礼物列表
            if (Dt.inst.dDormGift.ts != null && mGiftCount == Dt.inst.dDormGift.ts.Count)
            {
                //先将礼物容器放大，再缩小
                TweenScale tScale = mGiftItemList[mGiftIndex].giftCont.SetTweenTowardScale(1.1f, .1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tScale.onFinished, delegate
                {
                    mGiftItemList[mGiftIndex].giftCont.SetTweenTowardScale(1f, .1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                }, true);
                mGiftNumList[mGiftIndex].Text = Dt.inst.dDormGift.ts[mGiftIndex].n + string.Empty;
            }
            else
            {
                UpdateGiftList();
            }
            // Clearing the busy flag here allows the next SendGift; the early return above clears
            // it as well.
            giftOver = true;

            //添加好感度表情

            //每次先销毁红心和黑心粒子
            string tUrl = Dt.inst.dGiftrs;
            // Effects from an earlier gift are destroyed first, so at most one of each heart
            // effect exists.
            if (mHeadRedHeart != null)
            {
                EffectMgr.inst.DestroyEffect(mHeadRedHeart, 0);
                mHeadRedHeart = null;
            }
            if (mUnderRedHeart != null)
            {
                EffectMgr.inst.DestroyEffect(mUnderRedHeart, 0);
                mUnderRedHeart = null;
            }
            if (mHeadBlackHeart != null)
            {
                EffectMgr.inst.DestroyEffect(mHeadBlackHeart, 0);
                mHeadBlackHeart = null;
            }
            if (mUnderBlackHeart != null)
            {
                EffectMgr.inst.DestroyEffect(mUnderBlackHeart, 0);
                mUnderBlackHeart = null;
            }
            // A running face change is stopped and its eye sprite cleared before a new one starts.
            if (mFeelTask != null)
            {
                TaskManager.inst.StopTask(mFeelTask);
                mFeelTask = null;
                if(TalkMgr.inst.mWinkEyes.ContainsKey(UMain.mr.uWinDormitory.mActorId))
                {
                    TalkMgr.inst.mWinkEyes[UMain.mr.uWinDormitory.mActorId].RemoveEyeSprite();
                }
            }
            if (int.Parse(tUrl) == 1)
            {
                //好感
                if (mUnderRedHeart == null)
                {
                    mUnderRedHeart = EffectMgr.inst.AddEffect(new Vector3(0f, -0.95F, 0), EffectType.SceneEffect,"red_heart_under");
                    // The effect removes itself after 2 seconds.
                    mUnderRedHeart.RemoveEffect(2f);
                }
                //添加改变表情效果
                if (mFeelTask == null)
                {
                    mFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(true));
                }
            }
            else if (int.Parse(tUrl) == 2)
            {
                //坏感
                if (mUnderBlackHeart == null)
                {
                    mUnderBlackHeart = EffectMgr.inst.AddEffect(new Vector3(0f, -0.95F, 0), EffectType.SceneEffect, "black_heart_under");
                    //设置两秒之后删除粒子
                    mUnderBlackHeart.RemoveEffect(2f);
                }
                //添加改变表情效果
                if (mFeelTask == null)
                {
                    mFeelTask = TaskManager.inst.RunSimpleTask(ChangeFeels(false));
                }
            }
        }

        /// <summary>
        /// Removes the selected row and closes the gap. With 3 rows, removing index 1 moves the old
        /// row 2 to index 1 at y=50 and rewires its listener to 1. Removing the last row instead
        /// moves the highlight up one slot and steps mGiftIndex back.
        /// </summary>
        private void UpdateGiftList()
        {
            if (mAddListTask != null)
            {
                TaskManager.inst.StopTask(mAddListTask);
            }
            // The row shrinks before it is destroyed, while the list entries are removed at once,
            // so indices shift immediately.
            mGiftItemList[mGiftIndex].DestoryItem();
            mGiftItemList.RemoveAt(mGiftIndex);
            mGiftNumList.RemoveAt(mGiftIndex);
            // mGiftIndex equals the new Count only when the removed row was the last one.
            if (mGiftIndex == mGiftItemList.Count)//如果礼物赠送完了
            {
                //Y=190-i*140
                tGiftDarkBg.Y = 190 - (mGiftItemList.Count - 1) * 140;
                if (Dt.inst.dDormGift.ts != null && Dt.inst.dDormGift.ts.Count >= 1)
                {
                    // The index is stepped back only while the gift data still has entries; with
                    // none left it stays at 0.
                    mGiftIndex -= 1;
                }
            }
            else
            {
                for (int i = mGiftIndex; i < mGiftItemList.Count; i++)
                {
                    mGiftItemList[i].giftCont.SetPos(new Vector3(0, 190 - i * 140, 0));
                    UIEventListener tClick = mGiftItemList[i].giftCont.GetEventLis(true, false, true);
                    // The handler is removed before it is added again, so a row never ends up with
                    // two subscriptions.
                    tClick.onClick -= OnClickGift;
                    tClick.parameter = i;
                    tClick.onClick += OnClickGift;
                }
            }
        }

        /// <summary>
        /// Swaps the actor's eyes, and its mouth if one exists, to the happy or angry expression,
        /// may play a voice line, pauses blinking, waits, then restarts blinking. If there is no
        /// actor it does nothing.
        /// </summary>
        private IEnumerator ChangeFeels(bool isHappy)
        {
           
            if (UMain.mr.uWinDormitory.tNpcActor == null)
            {
                yield break;
            }
            //停止眨眼动作
            if (UMain.mr.uWinDormitory.mEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(UMain.mr.uWinDormitory.mEyeTask);
            }

            obdelin.CONFIG_ACTER actorData = TalkMgr.inst.GetTalkActorData(UMain.mr.uWinDormitory.mActorId);
            obdelin.CONFIG_BROW browData = null;
            if (isHappy)
            {
                browData = TalkMgr.inst.GetBrowData(actorData.happy);
                if (!string.IsNullOrEmpty(actorData.vhappy)&&mPeiYinTime<=0)
                {
                    mPeiYinTime = 5f;
                    Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vhappy);
                }
            }
            else
            {
                browData = TalkMgr.inst.GetBrowData(actorData.angry);
                if (!string.IsNullOrEmpty(actorData.vangry) && mPeiYinTime <= 0)
                {
                    mPeiYinTime = 5f;
                    Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vangry);
                }
            }
            // The face atlas is named after the actor sprite without "_stand". For example,
            // "x_stand" gives the path "ActorTalk/x/x".
            string atlasName = UMain.mr.uWinDormitory.tNpcActor.mUISprite.spriteName.Replace("_stand", string.Empty);
            string path = "ActorTalk/" + atlasName + "/" + atlasName;

            //清除之前的嘴巴
            if (UMain.mr.uWinDormitory.tFaceMouth != null)
            {
                UMain.mr.uWinDormitory.tFaceMouth = UtilG.Destory(UMain.mr.uWinDormitory.tFaceMouth);
                RgSprite face2 = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, path, browData.mouth, browData.flipm, browData.positionm, false);
                UMain.mr.uWinDormitory.tFaceMouth = face2;
            }
            //清除之前的眼睛
            if (UMain.mr.uWinDormitory.tFaceEye != null)
            {
                UMain.mr.uWinDormitory.tFaceEye = UtilG.Destory(UMain.mr.uWinDormitory.tFaceEye);
            }
            RgSprite face1 = TalkMgr.inst.GetFace(UMain.mr.uWinDormitory.tNpcActor, path, browData.eye, browData.flipe, browData.positione, false);
            UMain.mr.uWinDormitory.tFaceEye = face1;
            //移除眨眼Dictionary
            if (TalkMgr.inst.mWinkEyes.ContainsKey(UMain.mr.uWinDormitory.mActorId))
            {
                TalkMgr.inst.mWinkEyes[UMain.mr.uWinDormitory.mActorId].RemoveEyeSprite();
            }
            // The actor's blink entry is removed so blinking cannot redraw over the new eyes until
            // StartEyeTask runs after the wait.
            TalkMgr.inst.mWinkEyes.Remove(UMain.mr.uWinDormitory.mActorId);
            yield return new _Wait(2);
            //重启眨眼动作
            UMain.mr.uWinDormitory.StartEyeTask();

            yield return null;
        }

	}
}
