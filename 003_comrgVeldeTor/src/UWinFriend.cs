/*
 * Builds and drives an NGUI friends window: Init stores the main object and builds a fixed frame,
 * and the frame ends by calling AddFriendList, where ChangeForLesson picks the first tab.
 * ChangeState records mCurShowType, then redraws the tab buttons and rebuilds the list area for
 * that type. The list area reads its entry count from one of the Dt.inst friend lists and creates
 * one Friends item per entry. Clicks either switch tabs locally or send RgNetwork HTTP requests.
 * Each request carries an id looked up from those same lists through the index stored on the
 * clicked button's listener. The remaining public methods rebuild panels or update the built items
 * in place, and they rely on the fields these builders leave behind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinFriend : UWin
    {
        /// <summary>
        /// Tab modes of the window. None is the default value, so a new window starts in a mode
        /// that no ChangeState call targets.
        /// </summary>
        public enum ShowType
        {
            None,
            LieBiao,
            QingQiu,
            TuiJian,
            YiFa
        }

        /// <summary>
        /// Main object passed to Init. Every HTTP request and the window removal in this class go
        /// through it.
        /// </summary>
        private UMain mRt;

        /// <summary>
        /// Root container of the window. Everything except the visit cover layer is built under it,
        /// so destroying it clears the window.
        /// </summary>
        public RgContainer mWinCont;

        public RgContainer mTypeBtnCont;

        private RgContainer mFriendsCont;

        private RgContainer mFriendsRequestCont;

        private RgContainer mAddFriendsCont;

        private RgContainer mFriendsMask;

        private UIScrollView scrollView;

        private RgLabel tFriendNumLabel;

        public RgContainer mMaskCont;

        /// <summary>
        /// Search result kept by SearchFriend so that ConfirmBtn can read it after the confirm
        /// dialog is answered.
        /// </summary>
        private RgModel friendSearchData;

        /// <summary>
        /// Background strip of the current layout. AddFriendList and AddFriendAdd each destroy and
        /// recreate it, and the empty-list tip label is parented to it.
        /// </summary>
        private RgContainer mListCont;

        /// <summary>
        /// Holds the scrolling item list of the current tab. ChangeShowState recreates it on every
        /// call.
        /// </summary>
        private RgContainer mShowCont;

        public RgContainer mShowMask;

        /// <summary>
        /// Current tab. ChangeState compares against it to skip redraws, and CloseWin and the tab
        /// button handlers branch on it.
        /// </summary>
        public ShowType mCurShowType;

        /// <summary>
        /// Items built by the last ChangeShowState call, in data order. RemoveFriendFromList walks
        /// this list to re-pack the items.
        /// </summary>
        public List<Friends> mFriends;

        public UIScrollView mFriendScroll;

        /// <summary>
        /// The item that RemoveFriendFromList and GiftOver act on. It must be set before either of
        /// them is called.
        /// </summary>
        public Friends mCurFriend;

        private RgTexture tBg;

        /// <summary>
        /// The four tab sprites and the two tab labels are only created when IsAskFriend is false.
        /// Otherwise they stay null, and ChangeBtnState returns before touching them.
        /// </summary>
        private RgSprite tLeftBtn;

        private RgSprite tLeftBtnOn;

        private RgSprite tRightBtn;

        private RgSprite tRightBtnOn;

        private RgLabel tLeftLabel;

        public RgLabel tRightLabel;

        /// <summary>
        /// Tip shown when the current tab has no entries. It is destroyed and recreated on each
        /// ChangeShowState call.
        /// </summary>
        private RgLabel mNullTipLabel;

        private RgSprite tSearchBg;

        private RgInput tTextInput;

        public RgSprite mFriendTip;

        /// <summary>
        /// Runs base initialisation first, then stores the main object, because AddStatic and the
        /// click handlers it wires read mRt.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);

            mRt = _uMain;

            AddStatic();
        }

        /// <summary>
        /// Builds the fixed frame: root container, input-blocking cover, background texture, search
        /// bar, the optional pair of tabs and the close button. It ends in AddFriendList, which
        /// chooses and draws the first tab.
        /// </summary>
        public void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0f, 0f, 0, 0f);//父容器
            UtilUI.CreateCoverLayer(mWinCont, 255u, 0.01f, -1);//屏蔽层

            // The search bar and the tabs are children of tBg, so they move with it when
            // AddFriendList and AddFriendAdd tween tBg up or down.
            this.tBg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/shop_04", "shop_04", 0f, -160f, 0, UIWidget.Pivot.Center, false);
            this.tSearchBg = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base/Base", "bg_21", 0f, 160f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
            this.tTextInput = RgCreator.CreateInput(this.tSearchBg.tf, string.Empty, 0f, 0f, this.tSearchBg.Depth + 1, 25f, 25f, UIWidget.Pivot.Center);
            this.tTextInput.SetDefalutInput(MultiLanguage.inst.Format("814", null));
            this.tTextInput.go.GetComponent<UILabel>().color = NGUIMath.HexToColor(3903425535u);
            this.tTextInput.SetColor(3903425535u);
            this.tTextInput.SetHotRect(520f, 60f);
            RgSprite mSearchBtn = RgCreator.CreateSprite(this.tSearchBg.tf, "internalNGUI/Atlas/Base/Base", "sign_find", 335f, 0f, this.tSearchBg.Depth + 1, UIWidget.Pivot.Center);
            this.tSearchBg.SetStyle(UIBasicSprite.Type.Sliced);
            this.tSearchBg.SetWH(520f, 60f);
            // Search click: the input text is converted to UTF-8, and each byte is appended as "%"
            // plus its hex digits before being sent under key i7. For example, "é" gives bytes C3
            // A9, which become "%c3%a9".
            mSearchBtn.GetEventLis(true, false, true).onClick += delegate (GameObject go)
            {
                Debug.Log("开始搜索好友==========");
                string text = this.tTextInput.Value;
                StringBuilder stringBuilder = new StringBuilder();
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
                for (int i = 0; i < bytes.Length; i++)
                {
                    stringBuilder.Append("%" + Convert.ToString(bytes[i], 16));
                }
                RgNetwork.SendHttp(this.mRt, "action", "&key=i7&b=" + stringBuilder.ToString(), 1);
            };
            RgSprite tFriendText = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Text/Text", "friend", -480f, 235f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
            // Tabs exist only when IsAskFriend is false, and every later use of them is guarded by
            // the same flag.
            if (!UMain.mr.uHomeInfo.IsAskFriend)
            {
                this.tLeftBtn = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop03", 189f, 262f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
                // Left tab: in QingQiu it sends a friendlist request instead of changing the tab
                // locally. In every other mode it switches locally to TuiJian.
                this.tLeftBtn.GetEventLis(false, false, true).onClick += delegate (GameObject _go)
                {
                    if (this.mCurShowType == ShowType.QingQiu)
                    {
                        RgNetwork.SendHttp(this.mRt, "friendlist", string.Empty, 1);
                    }
                    else
                    {
                        this.ChangeState(ShowType.TuiJian);
                    }
                };
                // The "on" sprites sit 3 units higher and one depth above the plain ones, so
                // ChangeBtnState can show one of each pair to mark the selected tab.
                this.tLeftBtnOn = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop04", 189f, 265f, this.tLeftBtn.Depth + 1, UIWidget.Pivot.Center);
                this.tRightBtn = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop03", 364f, 262f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
                // Right tab: in LieBiao it sends a friendinvite request. In every other mode it
                // switches locally to YiFa.
                this.tRightBtn.GetEventLis(false, false, true).onClick += delegate (GameObject _go)
                {
                    if (this.mCurShowType == ShowType.LieBiao)
                    {
                        RgNetwork.SendHttp(this.mRt, "friendinvite", string.Empty, 0);
                    }
                    else
                    {
                        this.ChangeState(ShowType.YiFa);
                    }
                };
                this.tRightBtnOn = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop04", 364f, 265f, this.tRightBtn.Depth + 1, UIWidget.Pivot.Center);
                this.tLeftLabel = RgCreator.CreateText(this.tBg.tf, string.Empty, 189f, 270f, this.tLeftBtnOn.Depth + 1, 25, UIWidget.Pivot.Center);
                this.tLeftLabel.SetColor(1217253631u);
                this.tRightLabel = RgCreator.CreateText(this.tBg.tf, string.Empty, 364f, 270f, this.tRightBtnOn.Depth + 1, 25, UIWidget.Pivot.Center);
                this.tRightLabel.SetColor(1217253631u);
            }

            RgSprite closeSprite = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop05", 520f, 250f, this.tBg.Depth + 1, UIWidget.Pivot.Center);//关闭按钮
            UIEventListener closeBtn = closeSprite.GetEventLis(true, true, true);//添加监听
            closeBtn.onClick += this.CloseWin;
            // Lays out the list background and, through ChangeForLesson, sets the first tab. This
            // must run after the tab sprites exist, because ChangeBtnState uses them.
            AddFriendList();
        }

        /// <summary>
        /// Rebuilds three vertical type buttons. Button i is placed at y = 120 - 80i (120, 40,
        /// -40), labelled from text key 603 + i (603, 604, 605), and stores i as its listener
        /// parameter for OnClick.
        /// </summary>
        public void AddTypeBtn()
        {
            this.mTypeBtnCont = UtilG.Destory(this.mTypeBtnCont);
            this.mTypeBtnCont = RgCreator.CreateContainer(this.mWinCont, "mTypeBtnCont", 0f, 0f, 0, 0f);
            for (int i = 0; i < 3; i++)
            {
                RgContainer container = RgCreator.CreateContainer(this.mTypeBtnCont, "tCont", -485f, (float)(120 - i * 80), 0, 0f);
                RgSprite sprite = RgCreator.CreateSprite(container, "internalNGUI/Atlas/Base/Base", "btn2_0", 0f, 0f, 3, UIWidget.Pivot.Center);
                UIEventListener sEvent = sprite.GetEventLis(true, true, true);
                sEvent.parameter = i;
                sEvent.onClick += this.OnClick;
                RgLabel label = RgCreator.CreateText(container, MultiLanguage.inst.Format((603 + i).ToString(), null), 0f, 0f, 10, 24, UIWidget.Pivot.Center, true);
                label.SetOutline(913678591u, 1.8f, 1.8f);
            }
        }

        /// <summary>
        /// Maps the parameter stored by AddTypeBtn to a request: 0 sends friendlist, 1 sends
        /// friendinvite and 2 sends friendadd. Any other value sends nothing.
        /// </summary>
        private void OnClick(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            switch (index)
            {
                case 0:
                    RgNetwork.SendHttp(this.mRt, "friendlist", string.Empty, 1);
                    break;
                case 1:
                    RgNetwork.SendHttp(this.mRt, "friendinvite", string.Empty, 1);
                    break;
                case 2:
                    RgNetwork.SendHttp(this.mRt, "friendadd", string.Empty, 1);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Slides tBg down to y = -165 and hides the search bar only when that tween finishes, then
        /// replaces mListCont with the list background. The final argument true makes the finish
        /// callback run once, so a later tween does not hide the bar again.
        /// </summary>
        public void AddFriendList()
        {
            TweenPosition tweenPosition = tBg.SetTweenTowardPos(0f, -165f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
            EventDelegate.Add(tweenPosition.onFinished, delegate
            {
                this.tSearchBg.active = false;
            }, true);
            mListCont = UtilG.Destory<RgContainer>(mListCont);
            mListCont = RgCreator.CreateContainer(this.mWinCont, "mMsgCont", 0f, -133f, 1, 0f);
            RgTexture tTexture = null;
            // With tabs present, the background is moved right by 125 to leave room for the
            // add-friend panel at x = -429. Without tabs, it is centred.
            if (!UMain.mr.uHomeInfo.IsAskFriend)
            {
                tTexture = RgCreator.CreateTexture(mListCont, "externalNGUI/Textures/friend_bot", "friend_bot", 125f, 0f, this.tBg.Depth + 3, UIWidget.Pivot.Center, false);
            }
            else
            {
                tTexture = RgCreator.CreateTexture(mListCont, "externalNGUI/Textures/friend_bot", "friend_bot", 0f, 0f, this.tBg.Depth + 3, UIWidget.Pivot.Center, false);
            }
            if (!UMain.mr.uHomeInfo.IsAskFriend)
            {
                RgTexture tAddBot = RgCreator.CreateTexture(this.mListCont, "externalNGUI/Textures/friend_addbot", "friend_addbot", -429f, 0f, tTexture.Depth + 1, UIWidget.Pivot.Center, false);
                RgTexture tAddFriendBtn = RgCreator.CreateTexture(tAddBot.tf, "externalNGUI/Textures/friend_add", "friend_add", -5f, 0f, tAddBot.Depth + 1, UIWidget.Pivot.Center, false);
                // The add-friend picture sends a friendadd request. It does not switch tabs
                // itself.
                tAddFriendBtn.GetEventLis(true, false, true).onClick += delegate (GameObject _go)
                {
                    RgNetwork.SendHttp(this.mRt, "friendadd", string.Empty, 0);
                };
            }
            this.ChangeForLesson();
        }

        /// <summary>
        /// Chooses the first tab from the sixth comma-separated field of Dt.inst.mguide. For
        /// "a,b,c,d,e,29" the field at index 5 is "29", so the window opens on QingQiu; any other
        /// value gives LieBiao. The string needs at least six fields, or the index lookup throws.
        /// </summary>
        public void ChangeForLesson()
        {
            bool flag = Dt.inst.mguide.Split(new char[]
            {
            ','
            })[5] == "29";
            if (flag)
            {
                ChangeState(ShowType.QingQiu);
            }
            else
            {
                ChangeState(ShowType.LieBiao);
            }
        }

        /// <summary>
        /// Opposite of AddFriendList: it shows the search bar, tweens tBg up to y = -86, swaps in a
        /// wider 1117 x 334 background and switches to TuiJian. The wider background matches the
        /// 1115-wide masks ChangeShowState uses for TuiJian and YiFa.
        /// </summary>
        public void AddFriendAdd()
        {
            tSearchBg.active = true;
            TweenPosition tweenPosition = tBg.SetTweenTowardPos(0f, -86f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
            mListCont = UtilG.Destory<RgContainer>(mListCont);
            mListCont = RgCreator.CreateContainer(this.mWinCont, "mMsgCont", 0f, -133f, 1, 0f);
            RgTexture tTexture = RgCreator.CreateTexture(mListCont, "externalNGUI/Textures/shop_03", "shop_03", 0f, 0f, this.tBg.Depth + 1, UIWidget.Pivot.Center, false);
            tTexture.SetWH(1117f, 334f);
            ChangeState(ShowType.TuiJian);
        }

        /// <summary>
        /// Does nothing when the requested tab is already current. Because of that, a rebuild of
        /// the same tab has to call ChangeShowState directly, as CheckState does.
        /// </summary>
        public void ChangeState(ShowType mShow)
        {
            if (mCurShowType != mShow)
            {
                mCurShowType = mShow;
            }
            else
            {
                return;
            }
            // Tab visuals are updated before the list is rebuilt, and both use the newly stored
            // mode.
            this.ChangeBtnState(mCurShowType);
            this.ChangeShowState(mCurShowType);
        }

        /// <summary>
        /// The selected tab shows its "on" sprite, and its label tweens to y = 265 with the
        /// highlight colour. The other tab's label tweens to y = 257 with the plain colour. LieBiao
        /// and QingQiu share one label pair and TuiJian and YiFa share the other, so switching
        /// within a pair only swaps which side is highlighted.
        /// </summary>
        public void ChangeBtnState(ShowType mShow)
        {
            if (UMain.mr.uHomeInfo.IsAskFriend)
            {
                return;
            }
            switch (mShow)
            {
                case ShowType.LieBiao:
                    if (!UMain.mr.uHomeInfo.IsAskFriend)
                    {
                        this.tLeftBtn.active = false;
                        this.tLeftBtnOn.active = true;
                        this.tRightBtn.active = true;
                        this.tRightBtnOn.active = false;
                        this.tLeftLabel.Text = "好友列表";
                        this.tLeftLabel.SetColor(9296383u);
                        this.tLeftLabel.SetTweenTowardPos(189f, 265f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        this.tRightLabel.Text = "好友请求";
                        this.tRightLabel.SetColor(1217253631u);
                        this.tRightLabel.SetTweenTowardPos(364f, 257f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        return;
                    }
                    break;
                case ShowType.QingQiu:
                    this.tLeftBtn.active = true;
                    this.tLeftBtnOn.active = false;
                    this.tRightBtn.active = false;
                    this.tRightBtnOn.active = true;
                    this.tLeftLabel.Text = "好友列表";
                    this.tLeftLabel.SetColor(1217253631u);
                    this.tLeftLabel.SetTweenTowardPos(189f, 257f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.tRightLabel.Text = "好友请求";
                    this.tRightLabel.SetColor(9296383u);
                    this.tRightLabel.SetTweenTowardPos(364f, 265f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    break;
                case ShowType.TuiJian:
                    this.tLeftBtn.active = false;
                    this.tLeftBtnOn.active = true;
                    this.tRightBtn.active = true;
                    this.tRightBtnOn.active = false;
                    this.tLeftLabel.Text = "推荐好友";
                    this.tLeftLabel.SetColor(9296383u);
                    this.tLeftLabel.SetTweenTowardPos(189f, 265f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.tRightLabel.Text = "已发申请";
                    this.tRightLabel.SetColor(1217253631u);
                    this.tRightLabel.SetTweenTowardPos(364f, 257f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    // The two add-friend modes also reset the search input's text colour to the
                    // value set in AddStatic.
                    this.tTextInput.go.GetComponent<UILabel>().color = NGUIMath.HexToColor(3903425535u);
                    return;
                case ShowType.YiFa:
                    this.tLeftBtn.active = true;
                    this.tLeftBtnOn.active = false;
                    this.tRightBtn.active = false;
                    this.tRightBtnOn.active = true;
                    this.tLeftLabel.Text = "推荐好友";
                    this.tLeftLabel.SetColor(1217253631u);
                    this.tLeftLabel.SetTweenTowardPos(189f, 257f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.tRightLabel.Text = "已发申请";
                    this.tRightLabel.SetColor(9296383u);
                    this.tRightLabel.SetTweenTowardPos(364f, 265f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    this.tTextInput.go.GetComponent<UILabel>().color = NGUIMath.HexToColor(3903425535u);
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Rebuilds the scrolling list for a tab. It replaces mShowCont, picks the mask position
        /// and width, reads the entry count from the data list for that tab, and then either shows
        /// the empty tip or creates one Friends item per index.
        /// </summary>
        public void ChangeShowState(ShowType mShow)
        {
            this.mShowCont = UtilG.Destory<RgContainer>(this.mShowCont);
            this.mShowCont = RgCreator.CreateContainer(this.mWinCont, "mMaskCont", 0f, -135f, 2, 0f);
            UMain.mr.newBoard.CantInputForUI();
            // A fresh list is made on each call, so items from the previous tab are no longer
            // referenced here once mShowCont is destroyed.
            this.mFriends = new List<Friends>();
            int count = 0;
            // Horizontal offset of the empty tip. It stays 0 except in QingQiu, where 150 shifts
            // the tip toward the right-shifted mask.
            int dx = 0;
            switch (mShow)
            {
                case ShowType.LieBiao:
                    if (!UMain.mr.uHomeInfo.IsAskFriend)
                    {
                        // The list-tab masks are 860 wide and shifted 125 right beside the
                        // add-friend panel. Without tabs the mask is centred instead.
                        this.mShowMask = UtilUI.CreateMask(this.mShowCont, new Vector3(125f, 0f), new Vector4(0f, 0f, 860f, 350f), 1, UIDrawCall.Clipping.SoftClip);
                    }
                    else
                    {
                        this.mShowMask = UtilUI.CreateMask(this.mShowCont, new Vector3(0f, 0f), new Vector4(0f, 0f, 860f, 350f), 1, UIDrawCall.Clipping.SoftClip);
                    }
                    this.mFriendScroll = this.mShowMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
                    // A null data list leaves count at 0, which produces the empty tip rather than
                    // an exception.
                    if (Dt.inst.dFriendList.ts != null)
                    {
                        count = Dt.inst.dFriendList.ts.Count;
                    }
                    break;
                case ShowType.QingQiu:
                    dx = 150;
                    this.mShowMask = UtilUI.CreateMask(this.mShowCont, new Vector3(125f, 0f), new Vector4(0f, 0f, 860f, 350f), 1, UIDrawCall.Clipping.SoftClip);
                    this.mFriendScroll = this.mShowMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
                    if (Dt.inst.dFriendInvite.ts != null)
                    {
                        count = Dt.inst.dFriendInvite.ts.Count;
                    }
                    break;
                case ShowType.TuiJian:
                    // TuiJian reads Dt.inst.dFriendAdd.fs, while YiFa reads Dt.inst.dFriendAdd.ts
                    // from the same data object.
                    this.mShowMask = UtilUI.CreateMask(this.mShowCont, new Vector3(0f, 0f), new Vector4(0f, 0f, 1115f, 350f), 1, UIDrawCall.Clipping.SoftClip);
                    this.mFriendScroll = this.mShowMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
                    if (Dt.inst.dFriendAdd.fs != null)
                    {
                        count = Dt.inst.dFriendAdd.fs.Count;
                    }
                    break;
                case ShowType.YiFa:
                    this.mShowMask = UtilUI.CreateMask(this.mShowCont, new Vector3(0f, 0f), new Vector4(0f, 0f, 1115f, 350f), 1, UIDrawCall.Clipping.SoftClip);
                    this.mFriendScroll = this.mShowMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
                    if (Dt.inst.dFriendAdd.ts != null)
                    {
                        count = Dt.inst.dFriendAdd.ts.Count;
                    }
                    break;
                // For None, no mask or scroll view is made, and count stays 0, so only the empty
                // tip appears.
                default:
                    break;
            }
            this.mNullTipLabel = UtilG.Destory<RgLabel>(this.mNullTipLabel);
            if (count == 0)
            {
                // The tip is parented to mListCont, not mShowCont, so its position comes from the
                // background strip built by AddFriendList or AddFriendAdd.
                this.mNullTipLabel = RgCreator.CreateText(this.mListCont, "点击左侧人物添加好友", (float)dx, 0f, this.mListCont.Depth + 3, 35, UIWidget.Pivot.Center, true);
                this.mNullTipLabel.SetColor(new Color(0f, 0.3529412f, 0.5294118f));
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    // Each item receives its index, this window and the mode. The same index is
                    // what the click handlers later use to read ids from the Dt.inst lists.
                    this.mFriends.Add(new Friends(i, this, mShow));
                }
            }
        }

        /// <summary>
        /// Hides mCurFriend and re-packs the remaining visible items. The n-th still-active item
        /// tweens to its own startx + 230n. For example, with three items where the middle one is
        /// hidden, the first goes to startx + 0 and the third to its startx + 230.
        /// </summary>
        public void RemoveFriendFromList()
        {
            mCurFriend.tCont.active = false;
            int num = 0;
            for (int i = 0; i < mFriends.Count; i++)
            {
                if (mFriends[i].tCont.active)
                {
                    mFriends[i].tCont.SetTweenTowardPos(mFriends[i].startx + num * 230, 0f, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
                    num++;
                }
            }
            UMain.mr.newBoard.CantInputForUI();
        }

        /// <summary>
        /// Greys the current item's button and sets its flag to 0. Nothing else in the item is
        /// rebuilt.
        /// </summary>
        public void GiftOver()
        {
            mCurFriend.tBtn.SetColor(UnityEngine.Color.gray);
            mCurFriend.flag = 0;
        }

        /// <summary>
        /// Rebuilds the list only while YiFa is shown. It calls ChangeShowState directly because
        /// ChangeState would ignore a change to the current tab.
        /// </summary>
        public void CheckState()
        {
            if (this.mCurShowType == ShowType.YiFa)
            {
                this.ChangeShowState(this.mCurShowType);
            }
        }

        public void FriendList()
        {
            Debug.Log("进入好友列表============");
        }

        /// <summary>
        /// Builds a vertical, scrollable list of incoming requests from Dt.inst.dFriendInvite.ts,
        /// after destroying all three panel containers so only one panel exists at a time.
        /// </summary>
        public void FriendInvite()
        {
            Debug.Log("进入好友请求============");
            mFriendsCont = UtilG.Destory(mFriendsCont);
            mFriendsRequestCont = UtilG.Destory(mFriendsRequestCont);
            mAddFriendsCont = UtilG.Destory(mAddFriendsCont);
            mFriendsRequestCont = RgCreator.CreateContainer(this.mWinCont, "mLabelFriends", 18f, 0f, 0, 0f);
            mFriendsMask = UtilUI.CreateMask(this.mFriendsRequestCont, new Vector3(50f, -40f, 0f), new Vector4(0f, 0f, 900f, 450f), 1, UIDrawCall.Clipping.SoftClip);
            this.scrollView = mFriendsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
            if (Dt.inst.dFriendInvite != null && Dt.inst.dFriendInvite.ts != null)
            {
                for (int i = 0; i < Dt.inst.dFriendInvite.ts.Count; i++)
                {
                    // Rows are spaced 150 apart from y = 150 down: 150, 0, -150 for the first
                    // three entries.
                    RgContainer tItemCont = RgCreator.CreateContainer(this.mFriendsMask, "mMessageCont", 0, (float)(150 - i * 150), 0, 0f);
                    RgTexture tBg = RgCreator.CreateTexture(tItemCont, "externalNGUI/Textures/bg_05", "bg_05", 0f, 0f, 2, UIWidget.Pivot.Center, false);
                    RgSprite tBot = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "head_bluebot", -380f, 0f, 3, UIWidget.Pivot.Center);//蓝色框框
                    RgSprite tHead = RgCreator.CreateSprite(tBot.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dFriendInvite.ts[i].headid.ToString(), 0, 0, tBot.Depth + 1, UIWidget.Pivot.Center);
                    // Making the row draggable lets a drag that starts on any row scroll the list,
                    // not only a drag on empty mask space.
                    tItemCont.SetDrag(this.scrollView);
                    RgLabel tName = RgCreator.CreateText(tItemCont, Dt.inst.dFriendInvite.ts[i].name, -260f, 20f, 3, 25, UIWidget.Pivot.Center, true);
                    tName.SetColor(505348095u);
                    RgLabel tLevel = RgCreator.CreateText(tItemCont, "LV" + Dt.inst.dFriendInvite.ts[i].lv, -276f, -30f, 3, 25, UIWidget.Pivot.Center, true);
                    tLevel.SetColor(4286062335u);
                    RgSprite tAcceptBtn = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 20f, 0f, 3, UIWidget.Pivot.Center);
                    RgSprite tIgnoreBtn = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 170f, 0f, 3, UIWidget.Pivot.Center);
                    RgSprite tAskBtn = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 320f, 0f, 3, UIWidget.Pivot.Center);
                    RgLabel tAcceptLabel = RgCreator.CreateText(tItemCont, MultiLanguage.inst.Format("610", null), 20f, 0f, 4, 25, UIWidget.Pivot.Center, true);//接受
                    RgLabel tIgnoreRLabel = RgCreator.CreateText(tItemCont, MultiLanguage.inst.Format("611", null), 170f, 0f, 4, 25, UIWidget.Pivot.Center, true);//拒绝
                    RgLabel tAskLabel = RgCreator.CreateText(tItemCont, MultiLanguage.inst.Format("609", null), 320f, 0f, 4, 25, UIWidget.Pivot.Center, true);//访问
                    UIEventListener tAcceptBtnEvent = tAcceptBtn.GetEventLis(true, false, true);
                    // All three buttons of a row store the same index i. Their handlers read the
                    // id from Dt.inst.dFriendInvite.ts at click time, so that list must not be
                    // reordered between building and clicking.
                    tAcceptBtnEvent.parameter = i;
                    tAcceptBtnEvent.onClick += this.ClickAccept;
                    UIEventListener tIgnoreBtnEvent = tIgnoreBtn.GetEventLis(true, false, true);
                    tIgnoreBtnEvent.parameter = i;
                    tIgnoreBtnEvent.onClick += this.ClickIgnore;
                    UIEventListener tAskEvent = tAskBtn.GetEventLis(true, false, true);
                    tAskEvent.parameter = i;
                    tAskEvent.onClick += this.ClickAsk;
                }
            }
        }

        /// <summary>
        /// Builds the add-friend panel: its own search bar and two horizontal strips, the top one
        /// from Dt.inst.dFriendAdd.ts and the bottom one from Dt.inst.dFriendAdd.fs. It first
        /// destroys all three panel containers.
        /// </summary>
        public void FriendAdd()
        {
            Debug.Log("进入添加好友============");
            this.mFriendsCont = UtilG.Destory(this.mFriendsCont);
            this.mFriendsRequestCont = UtilG.Destory(this.mFriendsRequestCont);
            this.mAddFriendsCont = UtilG.Destory(this.mAddFriendsCont);
            this.mAddFriendsCont = RgCreator.CreateContainer(this.mWinCont, "mLabelFriends", 18f, 0f, 0, 0f);
            RgContainer nRequestMask = UtilUI.CreateMask(this.mAddFriendsCont, new Vector3(65f, -10f, 0f), new Vector4(0f, 0f, 960f, 130f), 2, UIDrawCall.Clipping.SoftClip);
            UIScrollView nRequestScroll = nRequestMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
            RgContainer nrMask = UtilUI.CreateMask(this.mAddFriendsCont, new Vector3(65f, -230f, 0f), new Vector4(0f, 0f, 960f, 130f), 2, UIDrawCall.Clipping.SoftClip);
            UIScrollView nrScroll = nrMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
            RgSprite tSearchBg = RgCreator.CreateSprite(this.mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "bg_21", 0f, 170f, 3, UIWidget.Pivot.Center);
            // These locals shadow the tSearchBg and tTextInput fields. The search closure below
            // captures this local input, not the one built in AddStatic.
            RgInput tTextInput = RgCreator.CreateInput(this.mAddFriendsCont, string.Empty, 0f, 170f, 4, 25f, 25f, UIWidget.Pivot.Center);
            // Limits the input label to one line, to fit the 80-high search bar.
            tTextInput.mUIInput.label.maxLineCount = 1;
            tTextInput.SetDefalutInput(MultiLanguage.inst.Format("814", null));
            tTextInput.SetColor(3903425535u);
            tTextInput.SetHotRect(520f, 80f);
            RgSprite tSearchBtn = RgCreator.CreateSprite(this.mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "sign_find", 335f, 170f, 3, UIWidget.Pivot.Center);
            tSearchBg.SetStyle(UIBasicSprite.Type.Sliced);
            tSearchBg.SetWH(520f, 80f);
            tSearchBtn.GetEventLis(true, false, true).onClick += delegate (GameObject go)
            {
                Debug.Log("开始搜索好友==========");
                string text = tTextInput.Value;
                StringBuilder stringBuilder = new StringBuilder();
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
                for (int i = 0; i < bytes.Length; i++)
                {
                    stringBuilder.Append("%" + Convert.ToString(bytes[i], 16));
                }
                RgNetwork.SendHttp(this.mRt, "action", "&key=i7&b=" + stringBuilder.ToString(), 1);
            };
            RgSprite tTop1 = RgCreator.CreateSprite(this.mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "bg_friend", -310f, 95f, 2, UIWidget.Pivot.Center);
            RgLabel tLabel1 = RgCreator.CreateText(this.mAddFriendsCont, MultiLanguage.inst.Format("617", null), -310f, 95f, 3, 25, UIWidget.Pivot.Center, true);
            // Cards in both strips are placed at x = -320 + 320i, so the first three sit at -320,
            // 0 and 320, and later ones extend past the 960-wide mask for scrolling.
            if (Dt.inst.dFriendAdd.ts != null)
            {
                for (int i = 0; i < Dt.inst.dFriendAdd.ts.Count; i++)
                {
                    RgContainer mListCont = RgCreator.CreateContainer(nRequestMask, "tCont", (float)(-320 + i * 320), 0f, 2, 0f);
                    RgSprite tBg = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "bg_friend01", 0f, 0f, 2, UIWidget.Pivot.Center);
                    RgSprite tBot = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "head_bluebot", -90f, 0f, 3, UIWidget.Pivot.Center);
                    RgSprite tHead = RgCreator.CreateSprite(tBot.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dFriendAdd.ts[i].headid.ToString(), 0, 0, tBot.Depth + 1, UIWidget.Pivot.Center);
                    tBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tBg.SetWH(310f, 130f);
                    RgLabel tName = RgCreator.CreateText(mListCont, Dt.inst.dFriendAdd.ts[i].name, 15f, 30f, 3, 25, UIWidget.Pivot.Center, true);
                    tName.SetColor(505348095u);
                    RgLabel tLevel = RgCreator.CreateText(mListCont, "LV" + Dt.inst.dFriendAdd.ts[i].lv, 100f, 30f, 3, 25, UIWidget.Pivot.Center, true);
                    tLevel.SetColor(4286062335u);
                    RgSprite tCancelBtn = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 50f, -27f, 3, UIWidget.Pivot.Center);
                    RgLabel tCancelLabel = RgCreator.CreateText(tCancelBtn.tf, MultiLanguage.inst.Format("616", null), 0f, 0f, tCancelBtn.Depth + 1, 25, UIWidget.Pivot.Center);
                    UIEventListener mEvent = tCancelBtn.GetEventLis(true, false, true);
                    mEvent.parameter = i;
                    // Top-strip cards send a cancel request (ClickCancelApply); bottom-strip cards
                    // send an apply request (ClickSetApply). Both use the card's index into their
                    // own list.
                    mEvent.onClick += this.ClickCancelApply;
                    mListCont.SetDrag(nRequestScroll);
                }
            }
            RgSprite tTop2 = RgCreator.CreateSprite(this.mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "bg_friend", -310f, -125f, 2, UIWidget.Pivot.Center);
            RgLabel tLabel2 = RgCreator.CreateText(this.mAddFriendsCont, MultiLanguage.inst.Format("618", null), -310f, -125f, 3, 25, UIWidget.Pivot.Center, true);
            if (Dt.inst.dFriendAdd.fs != null)
            {
                for (int i = 0; i < Dt.inst.dFriendAdd.fs.Count; i++)
                {
                    RgContainer mListCont = RgCreator.CreateContainer(nrMask, "tCont", (float)(-320 + i * 320), 0f, 2, 0f);
                    RgSprite tBg = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "bg_friend01", 0f, 0f, 2, UIWidget.Pivot.Center);
                    RgSprite tBot = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "head_bluebot", -90f, 0f, 3, UIWidget.Pivot.Center);
                    RgSprite tHead = RgCreator.CreateSprite(tBot.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dFriendAdd.fs[i].headid.ToString(), 0, 0, tBot.Depth + 1, UIWidget.Pivot.Center);
                    tBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tBg.SetWH(310f, 130f);
                    RgLabel tName = RgCreator.CreateText(mListCont, Dt.inst.dFriendAdd.fs[i].name, 15f, 30f, 3, 25, UIWidget.Pivot.Center, true);
                    tName.SetColor(505348095u);
                    RgLabel tLevel = RgCreator.CreateText(mListCont, "LV" + Dt.inst.dFriendAdd.fs[i].lv, 100f, 30f, 3, 25, UIWidget.Pivot.Center, true);
                    tLevel.SetColor(4286062335u);
                    RgSprite tCancelBtn = RgCreator.CreateSprite(mListCont, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 50f, -27f, 3, UIWidget.Pivot.Center);
                    RgLabel tCancelLabel = RgCreator.CreateText(tCancelBtn.tf, MultiLanguage.inst.Format("615", null), 0f, 0f, tCancelBtn.Depth + 1, 25, UIWidget.Pivot.Center);
                    UIEventListener mEvent = tCancelBtn.GetEventLis(true, false, true);
                    mEvent.parameter = i;
                    mEvent.onClick += this.ClickSetApply;
                    mListCont.SetDrag(nrScroll);
                }
            }
        }

        /// <summary>
        /// Keeps the result for ConfirmBtn. A result with non-null rs opens a confirm dialog whose
        /// confirm callback is ConfirmBtn. Without one, only CantInputForUI is called on newBoard
        /// and no dialog opens.
        /// </summary>
        public void SearchFriend(RgModel data)
        {
            this.friendSearchData = data;
            string text = string.Empty;
            if (data != null && data.rs != null)
            {
                text = MultiLanguage.inst.Format("812", null);
                UWinTool.ConfirmWin(this.mWinCont, text, new MDele.MCallback(this.ConfirmBtn), null, 0f, 0f, false, true);
            }
            else
            {
                UMain.mr.newBoard.CantInputForUI();
            }
        }

        /// <summary>
        /// Sends key i1 with fid set to the stored rs, the same key ClickSetApply uses for entries
        /// of Dt.inst.dFriendAdd.fs. If rs is null, nothing is sent.
        /// </summary>
        private void ConfirmBtn()
        {
            if (this.friendSearchData.rs == null)
            {
                return;
            }
            string text = this.friendSearchData.rs;
            RgNetwork.SendHttp(this.mRt, "action", "&key=i1&fid=" + text, 2);
        }

        /// <summary>
        /// The listener parameter set at build time is the index into Dt.inst.dFriendAdd.ts, and
        /// that entry's id becomes fid for key i5.
        /// </summary>
        private void ClickCancelApply(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            Debug.Log("取消申请=============");
            RgNetwork.SendHttp(this.mRt, "action", "&key=i5&fid=" + Dt.inst.dFriendAdd.ts[index].id, 1);
        }

        private void ClickSetApply(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            Debug.Log("发送申请=============");
            RgNetwork.SendHttp(this.mRt, "action", "&key=i1&fid=" + Dt.inst.dFriendAdd.fs[index].id, 1);
        }

        /// <summary>
        /// Index into Dt.inst.dFriendInvite.ts, sent as fid under key i2.
        /// </summary>
        private void ClickAccept(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            Debug.Log("接受申请=============");
            RgNetwork.SendHttp(this.mRt, "action", "&key=i2&fid=" + Dt.inst.dFriendInvite.ts[index].id, 1);
        }

        /// <summary>
        /// Same index lookup as ClickAccept, but the id is sent under key i3 as parameter b.
        /// </summary>
        private void ClickIgnore(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            Debug.Log("忽略=============");
            RgNetwork.SendHttp(this.mRt, "action", "&key=i3&b=" + Dt.inst.dFriendInvite.ts[index].id, 1);
        }

        /// <summary>
        /// Looks up the id at the listener's index in Dt.inst.dFriendList.ts and sends it under key
        /// i6.
        /// </summary>
        private void ClickGift(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            Debug.Log("礼物=============");
            RgNetwork.SendHttp(this.mRt, "action", "&key=i6&fid=" + Dt.inst.dFriendList.ts[index].id, 1);
        }

        /// <summary>
        /// Starts a home visit: every home effect item is removed and the dictionary cleared, a
        /// cover layer is placed over the main object, the window content is destroyed, and an
        /// fhome request is sent with the invite's id.
        /// </summary>
        private void ClickAsk(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            foreach (var item in UMain.mr.uHomeInfo.mMyHomeEffectItem.Values)
            {
                item.RemoveEffect(0.1f);
            }
            UMain.mr.uHomeInfo.mMyHomeEffectItem.Clear();
            Debug.Log("访问=============");
            // The cover is parented to UMain.mr, not to this window, so it stays after mWinCont is
            // destroyed two lines below. Its panel depth of 10 puts it above panels with lower
            // depth.
            this.mMaskCont = RgCreator.CreateContainer(UMain.mr, "mMaskCont", 0f, 0f, 0, 0f);
            this.mMaskCont.SetPanel().depth = 10;
            UtilUI.CreateCoverLayer(mMaskCont, 101u, 1f, -1);
            this.mWinCont = UtilG.Destory(this.mWinCont);
            // The index must be read before this request, and the id comes from
            // Dt.inst.dFriendInvite.ts, because the visit button is only built by FriendInvite.
            RgNetwork.SendHttp(this.mRt, "fhome", "&fid=" + Dt.inst.dFriendInvite.ts[index].id, 1);
        }

        /// <summary>
        /// Looks up the id at the listener's index in Dt.inst.dFriendList.ts and sends it under key
        /// i4.
        /// </summary>
        private void ClickDelete(GameObject go)
        {
            int index = (int)RgView.GetListener(go).parameter;
            Debug.Log("删除=============");
            RgNetwork.SendHttp(this.mRt, "action", "&key=i4&fid=" + Dt.inst.dFriendList.ts[index].id, 1);
        }

        /// <summary>
        /// Closes the window through the base class, asks the main object to drop it, and then
        /// calls UpdateWinLoad on UMain.mr, in that order.
        /// </summary>
        public void GoFriendHome()
        {
            base.CloseWin(new GameObject());
            mRt.RemoveWinFriend();
            UMain.mr.UpdateWinLoad();
        }

        /// <summary>
        /// In the two add-friend tabs, closing sends a friendlist request and leaves the window
        /// open. In the other tabs it closes the window and removes it from the main object.
        /// </summary>
        private void CloseWin(GameObject _go)
        {
            Debug.Log("点击返回按钮！！！！！！！！！");
            if (this.mCurShowType == ShowType.TuiJian || this.mCurShowType == ShowType.YiFa)
            {
                RgNetwork.SendHttp(this.mRt, "friendlist", string.Empty, 2);
            }
            else
            {
                base.CloseWin(_go);
                mRt.RemoveWinFriend();
            }
        }
    }
}
