/*
 * Builds a dormitory screen that pages through the magic girls marked for battle, three to a page,
 * and opens a detail room for whichever girl is clicked. The constructor builds the list at once.
 * The previous, next and numbered page buttons all follow the same sequence: update the page
 * counters, fade out the shown stack, destroy it, then build and fade in a new one with
 * CreatItemStack. While a fade runs, the isTurnOver flag blocks further page turns. The detail
 * room slides the list off screen with SetTween, builds its own container, and slides the list
 * back when it is closed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;


namespace com.rg.VeldeTor
{
    /// <summary>
    /// Owns the list container, the detail-room container, the page buttons and the paging state.
    /// It reads and writes shared dormitory state through UMain.mr.uWinDormitory.
    /// </summary>
    public class MagicAtlasList
    {
        /// <summary>
        /// Actor key that CloseCont removes from TalkMgr.inst.mWinkEyes when a wink task exists.
        /// </summary>
        public int mActorDefaultID = 10005;
        public RgContainer mAtlasCont;
        public RgContainer mItemListCont;
        RgContainer mAtlasRoomCont;
        /// <summary>
        /// Wink task array passed to every CreatDefaultNpc call and to ClickChangeFeels; CloseCont
        /// stops it if it is non-null.
        /// </summary>
        public ITask[] mEyeTask;
        List<RgSprite> mPageBgList = new List<RgSprite>();
        List<RgLabel> mPageTxtList = new List<RgLabel>();
        UIScrollView mScrollView;
        RgSprite mBackBtn;
        RgSprite mNpc;
        RgTexture tBgHide;
        /// <summary>
        /// One-based page that ItemIndex and ShowItemCount read, so it must hold the target page
        /// before CreatItemStack runs.
        /// </summary>
        int mCurrentPage = 1;
        RgSprite mCurrentPageBg;
        RgLabel mCurrentPageTxt;
        /// <summary>
        /// Zero-based page that drives the highlighted page button and the gray state of the
        /// previous/next buttons; CheckPageBgPos or ClickPage keeps it in step with mCurrentPage.
        /// </summary>
        int mCurrentPageIndex;
        /// <summary>
        /// Left/right hold the stack that is fading out, chosen by turn direction; middle is the
        /// stack currently shown.
        /// </summary>
        RgSprite mLeftCont;
        RgSprite mMiddleCont;
        RgSprite mRightCont;
        RgContainer itemStackMask;
        /// <summary>
        /// Cache of the last ShowItemCount result; it is rewritten on every call.
        /// </summary>
        int mShowItemCount = 1;
        public int mGirlIndex;
        /// <summary>
        /// Number of pages, rounded up from the battle list count divided by three.
        /// </summary>
        int mItemPage;
        /// <summary>
        /// False from the start of a page turn until the old stack's fade-out finishes, so clicks
        /// during a fade are ignored.
        /// </summary>
        bool isTurnOver = true;
        PageType mPageType;
        RgSprite tLastPage;
        RgSprite tNextPage;
        RgLabel tLastTxt;
        RgLabel tNextTxt;
        /// <summary>
        /// Filtered copy of magicGirlList holding only entries whose isBattle is true. Item click
        /// parameters index into this list.
        /// </summary>
        public List<UWinDormitory.MagicGirlItem> mShowList = new List<UWinDormitory.MagicGirlItem>();
        /// <summary>
        /// Voice task from the third NPC click in the detail room. It is stopped before a new one
        /// starts, so only one runs.
        /// </summary>
        public ITask mPeiYinTask;

        /// <summary>
        /// Builds the whole list UI immediately, so uWinDormitory.mMainCont and magicGirlList must
        /// already exist.
        /// </summary>
        public MagicAtlasList()
        {
            UWinAtlas();
        }

        /// <summary>
        /// Tears down the list container and the wink task. It does not destroy mAtlasRoomCont.
        /// </summary>
        public void CloseCont()
        {
            mAtlasCont = UtilG.Destory(mAtlasCont);
            if (mEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(mEyeTask);
                TalkMgr.inst.mWinkEyes.Remove(mActorDefaultID);
            }
        }

        /// <summary>
        /// Resets the paging state, rebuilds mShowList, then creates the list panel, the page
        /// buttons and the first page of items.
        /// </summary>
        void UWinAtlas()
        {
            mCurrentPage = 1;
            mCurrentPageIndex = 0;
            mPageBgList.Clear();
            mPageTxtList.Clear();
            mShowList.Clear();
            // Only battle-flagged girls are shown; the relative order of magicGirlList is kept.
            for (int i = 0; i < UMain.mr.uWinDormitory.magicGirlList.Count; i++)
            {
                if (UMain.mr.uWinDormitory.magicGirlList[i].isBattle)
                {
                    mShowList.Add(UMain.mr.uWinDormitory.magicGirlList[i]);
                }
            }
            // The dormitory type buttons are destroyed here and recreated by QuitAtlasList through
            // AddTypeBtn.
            UMain.mr.uWinDormitory.mTypeBtnCont = UtilG.Destory(UMain.mr.uWinDormitory.mTypeBtnCont);
            mAtlasCont = UtilG.Destory(mAtlasCont);
            mAtlasCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mAtlasCont", 0, 0);
            // The list container starts off screen at x 980 and slides in to x 20, the same two
            // positions SetTween uses.
            mItemListCont = RgCreator.CreateContainer(mAtlasCont, "mListCont", 980, 0);

            mItemListCont.SetTweenTowardPos(20, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            RgSprite leftArrow = RgCreator.CreateSprite(mAtlasCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470, -260, 3, UIWidget.Pivot.Center);
            mBackBtn = leftArrow;
            // The back button slides the list out first and only tears down the screen when that
            // tween finishes.
            leftArrow.GetEventLis().onClick += delegate (GameObject go)
            {
                SetTween(false, ()=>
                {
                    QuitAtlasList();
                });
            };
            // With no battle girls, only the back button exists, and tLastPage, tNextPage and the
            // page buttons stay null.
            if (mShowList == null || mShowList.Count == 0)
            {
                Debug.Log("魔女数据列表为空===================================");
                return;
            }
            RgSprite cloud = RgCreator.CreateSprite(mItemListCont.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_28", 0, 0, mItemListCont.Depth + 2, UIWidget.Pivot.Center);
            cloud.SetStyle(UIBasicSprite.Type.Sliced);
            cloud.SetWH(820, 630);
            // Ceiling division. For example, 7 girls give 7/3 = 2, and the remainder 1 bumps this
            // to 3 pages.
            mItemPage = mShowList.Count / 3;
            if (mShowList.Count % 3 != 0)
            {
                mItemPage++;
            }
            tLastPage = RgCreator.CreateSprite(cloud.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_40", -220f, -280f, cloud.Depth + 1, UIWidget.Pivot.Center);
            tLastTxt = RgCreator.CreateText(tLastPage.tf, "上一页", 8f, 0, tLastPage.Depth + 1, 20, UIWidget.Pivot.Center);
            tNextPage = RgCreator.CreateSprite(cloud.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_40", 220f, -280f, cloud.Depth + 1, UIWidget.Pivot.Center);
            tNextTxt = RgCreator.CreateText(tNextPage.tf, "下一页", 8f, 0, tNextPage.Depth + 1, 20, UIWidget.Pivot.Center);
            tNextPage.RY = 180;
            tNextTxt.RY = 180;
            // Initial gray state. With a single page, index 0 is both first and last, so both
            // buttons start gray.
            if (mCurrentPageIndex == mItemPage - 1)
            {
                tNextPage.SetColor(Color.gray);
                tNextTxt.SetColor(Color.gray);
            }
            if (mCurrentPageIndex == 0)
            {
                tLastPage.SetColor(Color.gray);
                tLastTxt.SetColor(Color.gray);
            }
            // Previous-page handler: steps back one page and swaps in the new stack after a fade.
            tLastPage.GetEventLis(true, false, true).onClick += delegate (GameObject go)
            {
                if (isTurnOver)
                {
                    Debug.Log("上一页！！");
                    // On page 1 this returns before isTurnOver changes, so nothing happens.
                    if (mCurrentPage > 1)
                    {
                        mCurrentPage--;
                    }
                    else
                    {
                        return;
                    }
                    // The counters change before the fade starts. The old stack keeps showing its
                    // items until it is destroyed.
                    isTurnOver = false;
                    mPageType = PageType.LAST_PAGE;
                    // With mPageType set to LAST_PAGE, this decrements mCurrentPageIndex and moves
                    // the highlighted page button to match.
                    CheckPageBgPos();
                    if (mMiddleCont != null)
                    {
                        mRightCont = mMiddleCont;
                    }
                    // Half-second fade to transparent. The completion callback is added as
                    // one-shot through the final true argument.
                    TweenColor tweenColor = mRightCont.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
                    EventDelegate.Add(tweenColor.onFinished, () =>
                    {
                        mRightCont = UtilG.Destory(mRightCont);
                        isTurnOver = true;
                        // Rebuilt from the already changed mCurrentPage, then faded in over 0.3
                        // seconds.
                        mMiddleCont = CreatItemStack();
                        mMiddleCont.SetAlpha(0);
                        mMiddleCont.SetTweenTowardAlpha(1, 0.3f, UITweener.Style.Once);
                        if (mCurrentPageIndex == 0)
                        {
                            tLastPage.SetColor(Color.gray);
                            tLastTxt.SetColor(Color.gray);
                        }
                        else
                        {
                            tLastPage.SetColor(Color.white);
                            tLastTxt.SetColor(Color.white);
                        }
                        if (mCurrentPageIndex == mItemPage - 1)
                        {
                            tNextPage.SetColor(Color.gray);
                            tNextTxt.SetColor(Color.gray);
                        }
                        else
                        {
                            tNextPage.SetColor(Color.white);
                            tNextTxt.SetColor(Color.white);
                        }
                    }, true);
                }
            };
            // Next-page handler: the mirror of the previous-page handler, using NEXT_PAGE and
            // mLeftCont.
            tNextPage.GetEventLis(true, false, true).onClick += delegate (GameObject go)
            {
                if (isTurnOver)
                {
                    Debug.Log("下一页！！");
                    // On the last page this returns without locking input.
                    if (mCurrentPage < mItemPage)
                    {
                        mCurrentPage++;
                    }
                    else
                    {
                        return;
                    }
                    isTurnOver = false;
                    mPageType = PageType.NEXT_PAGE;
                    CheckPageBgPos();
                    // Same swap as the previous-page path, but the outgoing stack is parked in
                    // mLeftCont.
                    if (mMiddleCont != null)
                    {
                        mLeftCont = mMiddleCont;
                    }
                    TweenColor tweenColor = mLeftCont.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
                    EventDelegate.Add(tweenColor.onFinished, () =>
                    {
                        mLeftCont = UtilG.Destory(mLeftCont);
                        isTurnOver = true;
                        mMiddleCont = CreatItemStack();
                        mMiddleCont.SetAlpha(0);
                        mMiddleCont.SetTweenTowardAlpha(1, 0.3f, UITweener.Style.Once);
                        if (mCurrentPageIndex == 0)
                        {
                            tLastPage.SetColor(Color.gray);
                            tLastTxt.SetColor(Color.gray);
                        }
                        else
                        {
                            tLastPage.SetColor(Color.white);
                            tLastTxt.SetColor(Color.white);
                        }
                        if (mCurrentPageIndex == mItemPage - 1)
                        {
                            tNextPage.SetColor(Color.gray);
                            tNextTxt.SetColor(Color.gray);
                        }
                        else
                        {
                            tNextPage.SetColor(Color.white);
                            tNextTxt.SetColor(Color.white);
                        }
                    }, true);
                }
            };

            // At most four numbered buttons are built. CheckPageBgPos later relabels them to show
            // the four-page window that holds the current page.
            int pageCount = Mathf.Min(mItemPage, 4);
            for (int i = 0; i < pageCount; i++)
            {
                // Centres the row on x 0. With 4 buttons, x is -112.5, -37.5, 37.5 and 112.5; with
                // 2 buttons, -37.5 and 37.5.
                RgSprite pageBg = RgCreator.CreateSprite(cloud.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_16", -37.5f * (pageCount - 1) + i * 75, -280, cloud.Depth + 1, UIWidget.Pivot.Center);
                RgLabel pageTxt = RgCreator.CreateText(pageBg.tf, (i + 1) + "", 0, 0, pageBg.Depth + 1, 25, UIWidget.Pivot.Center);
                if (i == 0)
                {
                    pageBg.mUISprite.spriteName = "dorm_42";
                    mCurrentPageBg = pageBg;
                    mCurrentPageTxt = pageTxt;
                    mCurrentPageTxt.SetColor(0x8ED9FF);
                    mCurrentPageIndex = 0;
                }
               // The slot index is stored as the click parameter. ClickPage turns it into a page
               // by reading that slot's current label.
               var event_Type = pageBg.GetEventLis(true, false, true);
               event_Type.parameter = i;
               event_Type.onClick += ClickPage;
                mPageBgList.Add(pageBg);
                mPageTxtList.Add(pageTxt);
            }

            // Clipping container that every item stack is parented to, sized 800 by 600.
            itemStackMask = UtilUI.CreateMask(mItemListCont, new Vector3(0, 0, 0), new Vector4(0, 0, 800, 600), 2, UIDrawCall.Clipping.None);
            mMiddleCont = CreatItemStack();

        }
        /// <summary>
        /// Jumps straight to the page whose number is on the clicked button, updating the highlight
        /// and the gray states before the fade instead of after it.
        /// </summary>
        public void ClickPage(GameObject go)
        {
            int parameter = (int)RgView.GetListener(go).parameter;
            // Labels are rewritten per window, so slot 1 may read 6. That would give a target
            // index of 5.
            int nextPageIndex = int.Parse(mPageTxtList[parameter].Text) - 1;
            if (nextPageIndex == mCurrentPageIndex || !isTurnOver)
            {
                return;
            }
            isTurnOver = false;
            mCurrentPageIndex = nextPageIndex;
            // The slot for a page is its index mod 4. For example, index 5 uses slot 1, matching
            // the window CheckPageBgPos laid out.
            int i = mCurrentPageIndex % 4;
            mCurrentPageBg.mUISprite.spriteName = "dorm_16";
            mCurrentPageTxt.SetColor(Color.white);
            mCurrentPageBg = mPageBgList[i];
            mCurrentPageTxt = mPageTxtList[i];
            mCurrentPageBg.mUISprite.spriteName = "dorm_42";
            mCurrentPageTxt.SetColor(0x8ED9FF);


            if (mCurrentPageIndex == 0)
            {
                tLastPage.SetColor(Color.gray);
                tLastTxt.SetColor(Color.gray);
            }
            else
            {
                tLastPage.SetColor(Color.white);
                tLastTxt.SetColor(Color.white);
            }
            if (mCurrentPageIndex == mItemPage - 1)
            {
                tNextPage.SetColor(Color.gray);
                tNextTxt.SetColor(Color.gray);
            }
            else
            {
                tNextPage.SetColor(Color.white);
                tNextTxt.SetColor(Color.white);
            }
            // mCurrentPage still holds the old one-based page here. A target index below it means
            // a backward jump, because equal indices returned early. Both branches set the same
            // page and differ only in which field parks the fading stack.
            if (nextPageIndex < mCurrentPage)
            {
                mCurrentPage = mCurrentPageIndex + 1;
                if (mMiddleCont != null)
                {
                    mRightCont = mMiddleCont;
                }
                TweenColor tweenColor = mRightCont.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
                EventDelegate.Add(tweenColor.onFinished, () =>
                {
                    mRightCont = UtilG.Destory(mRightCont);
                    isTurnOver = true;
                    mMiddleCont = CreatItemStack();
                    mMiddleCont.SetAlpha(0);
                    mMiddleCont.SetTweenTowardAlpha(1, 0.3f, UITweener.Style.Once);
                }, true);
            }
            else
            {
                mCurrentPage = mCurrentPageIndex + 1;
                if (mMiddleCont != null)
                {
                    mLeftCont = mMiddleCont;
                }
                TweenColor tweenColor = mLeftCont.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
                EventDelegate.Add(tweenColor.onFinished, () =>
                {
                    mLeftCont = UtilG.Destory(mLeftCont);

                    isTurnOver = true;
                    mMiddleCont = CreatItemStack();
                    mMiddleCont.SetAlpha(0);
                    mMiddleCont.SetTweenTowardAlpha(1, 0.3f, UITweener.Style.Once);
                }, true);
            }
        }

        /// <summary>
        /// Closes the list and restores the dormitory's default view: type buttons, a fresh NPC
        /// talk line.
        /// </summary>
        void QuitAtlasList()
        {
            CloseCont();
            // AddTypeBtn runs only when the type buttons are gone, as UWinAtlas leaves them.
            if (UMain.mr.uWinDormitory.mTypeBtnCont == null)
            {
                UMain.mr.uWinDormitory.AddTypeBtn();
            }
            if (UMain.mr.uWinDormitory.mDefultNpcTalkBg != null)
            {
                UMain.mr.uWinDormitory.mDefultNpcTalkBg = UtilG.Destory(UMain.mr.uWinDormitory.mDefultNpcTalkBg);
            }
            UMain.mr.uWinDormitory.RandomNpcTalkTxt();
        }

        /// <summary>
        /// Slides the list in (true, to x 20) or out (false, to x 980) over half a second. The back
        /// button is toggled immediately, and the callback runs when the slide ends.
        /// </summary>
        public void SetTween(bool isActive,MDele.MCallback _dele = null)
        {
            // The back button shares mAtlasCont with the list, so it is hidden separately while
            // the detail room is open.
            mBackBtn.active = isActive;
            if (isActive)
            {
               var m_tween= mItemListCont.SetTweenTowardPos(20, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(m_tween.onFinished, () =>
                {
                    if (_dele != null) _dele();
                }, true);
            }
            else
            {
               var m_tween= mItemListCont.SetTweenTowardPos(980, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(m_tween.onFinished, () =>
                {
                    if (_dele != null) _dele();
                }, true);
            }
        }

        #region 获取魔女房间数据
        /// <summary>
        /// Item click handler. The parameter is the absolute index into mShowList that
        /// CreatItemStack stored.
        /// </summary>
        void GetInAtlasRoom(GameObject go)
        {
            // mGirlIndex is kept because AtlasRoomInfo reads it after the slide-out finishes.
            mGirlIndex = (int)RgView.GetListener(go).parameter;
            UMain.mr.uWinDormitory.currentSwitchID = mShowList[mGirlIndex].mData.ID;
            UMain.mr.uWinDormitory.currentClothesID = mShowList[mGirlIndex].clothesID;
            Debug.Log("进入ID为" + UMain.mr.uWinDormitory.currentSwitchID + "的魔女房间,当前服装ID为：" + UMain.mr.uWinDormitory.currentClothesID);
            SetTween(false,() =>
            {
                AtlasRoomInfo();
            });
        }
        #endregion

        #region 魔女图鉴详情
        /// <summary>
        /// Builds the detail room for mShowList[mGirlIndex]: the NPC, the name and CV title, and a
        /// twelve-row profile panel that slides in from the right.
        /// </summary>
        void AtlasRoomInfo()
        {
            mAtlasRoomCont = UtilG.Destory(mAtlasRoomCont);
            mAtlasRoomCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mAtlasCont", 0, 0);
            RgTexture bg = RgCreator.CreateTexture(mAtlasRoomCont, "externalNGUI/Textures/bj_05", "bj_05", 0, 0, 1);
            RgTexture roomBg = RgCreator.CreateTexture(mAtlasRoomCont, "externalNGUI/Textures/dorm_atlas01", "dorm_atlas01", -52, 0, 1);
            RgSprite leftArrow = RgCreator.CreateSprite(mAtlasRoomCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -470, -260, 3, UIWidget.Pivot.Center);
            // The room's back arrow slides the NPC and the profile panel back out. After the panel
            // tween finishes, it destroys the room and slides the list back in.
            leftArrow.GetEventLis().onClick += delegate (GameObject go)
            {
                mNpc.SetTweenTowardPos(-880f, -110, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                TweenPosition tween_Type = tBgHide.SetTweenTowardPos(736, -5.5f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tween_Type.onFinished, () => {
                    QuitAtlasRoom();
                    SetTween(true);
                }, true);
            };
            // With an empty list, the room has only its backgrounds and back arrow, and mNpc and
            // tBgHide are not created.
            if (mShowList == null || mShowList.Count == 0)
            {
                return;
            }
            RgSprite titleBg = RgCreator.CreateSprite(mAtlasRoomCont, "internalNGUI/Atlas/Base/Base", "dorm_28", -420, 272, 3, UIWidget.Pivot.Center);
            RgLabel nameTxt = RgCreator.CreateText(titleBg.tf, mShowList[mGirlIndex].magicGirlName, 0, -4, titleBg.Depth + 1, 30, UIWidget.Pivot.Center);
            RgLabel cvTxt = RgCreator.CreateText(titleBg.tf, "CV：" + mShowList[mGirlIndex].mData.seiyuu, -60, -60, titleBg.Depth + 1, 24, UIWidget.Pivot.Left);
            cvTxt.SetColor(0xF16592FF);
            cvTxt.SetOutline(Color.white, 1, 1);

            // Click counter captured by the NPC click closure. It restarts at 0 each time the room
            // is built.
            int time = 0;
            RgContainer mActorCont = RgCreator.CreateContainer(mAtlasRoomCont, "mActorCont", 0, 0, 0);
            mActorCont.SetTweenTowardPos(0, -5, 2, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            mNpc = UWinTool.CreatDefaultNpc(mActorCont, -800, -110, 1, UMain.mr.uWinDormitory.currentClothesID,mEyeTask,true,0.6f);
            mNpc.SetTweenTowardPos(-220,-110, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            // Each click changes the NPC's expression. Every third click restarts the voice
            // coroutine for the current face.
            mNpc.GetEventLis(false, false, true).onClick += delegate (GameObject go)
            {
                obdelin.CONFIG_CLOTHES data_clothes_config = UMain.mr.uWinDormitory.GetClothesData(UMain.mr.uWinDormitory.currentClothesID);
                int currentId = int.Parse(data_clothes_config.acter);
                obdelin.CONFIG_ACTER data_character_config = TableMgr.inst.GetActorData(currentId);
                TalkMgr.inst.ClickChangeFeels(mNpc, currentId, mEyeTask, ref UMain.mr.uWinDormitory.tFaceMouth, ref UMain.mr.uWinDormitory.tFaceEye, -1);
                // For example, clicks 1 and 2 only change the face; click 3 plays the voice and
                // resets the count to 0.
                time++;
                if (time >= 3)
                {
                    if (mPeiYinTask != null)
                        TaskManager.inst.StopTask(mPeiYinTask);
                    mPeiYinTask = TaskManager.inst.RunSimpleTask(UMain.mr.uWinDormitory.SoundIEnumerator(data_character_config, UMain.mr.uWinDormitory.mCurFaceIndex));
                    time = 0;
                }
            };

            // The profile panel starts off screen at x 736 and slides to x 186. The back arrow
            // tweens it back to 736.
            tBgHide = RgCreator.CreateTexture(mAtlasRoomCont, "externalNGUI/Textures/dorm_atlas02", "dorm_atlas02", 736, -5.5f, 1, UIWidget.Pivot.Center, false);
            tBgHide.SetWH(2, 2);
            tBgHide.SetTweenTowardPos(186, -5.5f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            RgSprite magicGirlInfoBg = RgCreator.CreateSprite(tBgHide.tf, "internalNGUI/Atlas/Base/Base", "bg_29", 71, -38, tBgHide.Depth + 1, UIWidget.Pivot.Center);
            RgSprite textTagBg = RgCreator.CreateSprite(magicGirlInfoBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_33", 0, 221, magicGirlInfoBg.Depth + 1, UIWidget.Pivot.Center);
            magicGirlInfoBg.SetStyle(UIBasicSprite.Type.Sliced);
            magicGirlInfoBg.SetWH(452, 500);
            RgSprite magicGirlListBg = RgCreator.CreateSprite(textTagBg.tf, "internalNGUI/Atlas/Text/Text", "shaonvtujian", 0, 0, textTagBg.Depth + 1, UIWidget.Pivot.Center);
            // The room gets its own panel at depth 3, and the cover layer is added under it.
            mAtlasRoomCont.SetPanel().depth = 3;
            UtilUI.CreateCoverLayer(mAtlasRoomCont, 0xFF, 0.5f, -1);

            // If no girl-info row matches, both arrays keep twelve null entries and the labels
            // below are created from them.
            string[] infoTypeTxt = new string[12];
            string[] infoContentTxt = new string[12];
            // Linear search of the table for the row whose id equals the girl's magicGirlInfoID.
            // The first match wins.
            foreach (obdelin.CONFIG_GIRLINFO girlInfo in TableMgr.inst.GirlInfoArray.items)
            {
                if (girlInfo.id == mShowList[mGirlIndex].magicGirlInfoID)
                {
                    for (int i = 0; i < infoTypeTxt.Length; i++)
                    {
                        // Row captions come from language keys 798 to 809, one per row in the same
                        // order as the content array below.
                        infoTypeTxt[i] = MultiLanguage.inst.Format((798 + i).ToString(), null);

                    }
                    infoContentTxt = new string[] {
                        MultiLanguage.inst.Format(girlInfo.@class, null),
                        MultiLanguage.inst.Format(girlInfo.birth, null),
                        MultiLanguage.inst.Format(girlInfo.height, null),
                        MultiLanguage.inst.Format(girlInfo.weight, null),
                        MultiLanguage.inst.Format(girlInfo.bloodtype,null),
                        MultiLanguage.inst.Format(girlInfo.bwh,null),
                        MultiLanguage.inst.Format(girlInfo.club, null),
                        MultiLanguage.inst.Format(girlInfo.likefood,null),
                        MultiLanguage.inst.Format(girlInfo.dislikefood, null),
                        MultiLanguage.inst.Format(girlInfo.interest,null),
                        MultiLanguage.inst.Format(girlInfo.stunt,null),
                        MultiLanguage.inst.Format(girlInfo.age, null)};
                    break;
                }
            }

            // Rows are spaced 35 units down from y 165, so row 11 sits at y -220. Captions are
            // right-aligned left of centre and values are left-aligned right of it.
            for (int i = 0; i < infoTypeTxt.Length; i++)
            {
                RgLabel infoTypeLabel = RgCreator.CreateText(magicGirlInfoBg.tf, infoTypeTxt[i], -10, 165 - i * 35, magicGirlInfoBg.Depth + 1, 20, UIWidget.Pivot.Right);
                RgLabel infoContentLabel = RgCreator.CreateText(magicGirlInfoBg.tf, infoContentTxt[i], 10, 165 - i * 35, magicGirlInfoBg.Depth + 1, 20, UIWidget.Pivot.Left);
                infoTypeLabel.SetOutline(0x3675A0FF, 2, 2);
                infoContentLabel.SetColor(0x4E4D4BFF);
            }

        }

        /// <summary>
        /// Destroys the room only. The list is restored by the SetTween(true) call that follows in
        /// the back-arrow handler.
        /// </summary>
        void QuitAtlasRoom()
        {
            mAtlasRoomCont = UtilG.Destory(mAtlasRoomCont);
        }
        #endregion

        #region 魔女图参页
        /// <summary>
        /// Builds one page of up to three item cards for mCurrentPage under the clip mask and
        /// returns its root sprite for fading.
        /// </summary>
        RgSprite CreatItemStack()
        {
            RgSprite itemListCont = RgCreator.CreateSprite(itemStackMask, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, itemStackMask.Depth + 1, UIWidget.Pivot.Center);
            string typeBg = string.Empty;
            string desBg = string.Empty;
            uint txtColor = 0;
            // Covers indices ItemIndex() up to ShowItemCount() past it. For example, page 3 of 7
            // girls covers index 6 only.
            for (int i = ItemIndex(); i < ShowItemCount() + ItemIndex(); i++)
            {
                // The position within the page sets the row: y is 210, 25 and -160 for the first,
                // second and third card.
                RgContainer ItemCont = RgCreator.CreateContainer(itemListCont.tf, "tCont", 0, 210 - (i % 3) * 185, itemListCont.Depth + 2);
                RgSprite ItemBg = RgCreator.CreateSprite(ItemCont, "internalNGUI/Atlas/Base/Base", "bg_29", 0, 0, 3);
                // The card colour scheme and its sprite pair cycle with the position within the
                // page.
                if (i % 3 == 0)
                {
                    typeBg = "dorm_31";
                    desBg = "dorm_32";
                    txtColor = 0x2584D8FF;
                }
                else if (i % 3 == 1)
                {
                    typeBg = "dorm_35";
                    desBg = "dorm_36";
                    txtColor = 0xF12D53FF;
                }
                else if (i % 3 == 2)
                {
                    typeBg = "dorm_37";
                    desBg = "dorm_38";
                    txtColor = 0xF0B349FF;
                }
                RgSprite ItemTypeLogo = RgCreator.CreateSprite(ItemBg.tf, "internalNGUI/Atlas/Base2/Base2", typeBg, -338, 0, ItemBg.Depth + 1, UIWidget.Pivot.Center);
                RgContainer maskCont = UtilUI.CreateMask(ItemCont, new Vector3(-306, 0, 0), new Vector4(0, 0, 155, 160), 3, UIDrawCall.Clipping.SoftClip);
                // Portrait inside a soft-clipped window. It is then moved by 0.3 times the
                // outfit's face offset, so the face sits in view.
                RgSprite girlHalfIcon = UWinTool.CreatDefaultNpc(maskCont, -20, -105, 0, mShowList[i].clothesID, mEyeTask, false,0.6f);
                girlHalfIcon.SetScale(0.6f);
                // The face position depends on the clothes ID, so each outfit shifts differently.
                Vector3 facePos = UMain.mr.uWinDormitory.SetNpcFacePos(mShowList[i].clothesID);
                girlHalfIcon.SetPos(new Vector3(maskCont.X - facePos.x * 0.3f, maskCont.Y - 5 - facePos.y * 0.3f, 0),false);

                ItemBg.SetStyle(UIBasicSprite.Type.Sliced);
                ItemBg.SetWH(780, 172);
                RgSprite scoreBg = RgCreator.CreateSprite(ItemCont.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_39", -30, 43, ItemBg.Depth + 1);
                RgSprite searchLogo = RgCreator.CreateSprite(ItemBg.tf, "internalNGUI/Atlas/Base/Base", "sign_find", 300, 0, ItemBg.Depth + 1);
                RgLabel nameLabel = RgCreator.CreateText(ItemBg.tf, mShowList[i].magicGirlName, -220, 60, ItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
                nameLabel.SetColor(0x4E4D4BFF);
                RgLabel propertyLabel = RgCreator.CreateText(ItemBg.tf, MultiLanguage.inst.Format("914", null), 80, 60, ItemBg.Depth + 1, 25, UIWidget.Pivot.Center);
                propertyLabel.SetColor(txtColor);
                RgLabel propertyTxtLabel = RgCreator.CreateText(ItemBg.tf, UMain.mr.uWinDormitory.PropertyTxt(mShowList[i].magicGirlNature), 150, 60, ItemBg.Depth + 1, 25, UIWidget.Pivot.Center);
                propertyTxtLabel.SetColor(0x4E4D4BFF);
                // The fetter string is read as "id,value". The first part picks the linked girl
                // and the second is shown with a percent sign.
                string[] firendStrs = mShowList[i].magicGirlFetter.Split(',');
                obdelin.CONFIG_MAGICGIRL firendGirl = UMain.mr.uWinDormitory.GetMagicGirlData(int.Parse(firendStrs[0]));
                string firendValue = firendStrs[1] + "%";
                RgLabel firendLabel = RgCreator.CreateText(ItemBg.tf, MultiLanguage.inst.Format("1097", new string[] { firendGirl.name, firendValue }), -220, 25, ItemBg.Depth + 1, 20, UIWidget.Pivot.Left);
                firendLabel.SetColor(txtColor);
                firendLabel.SetMaxWidth(430);
                RgSprite tagBg = RgCreator.CreateSprite(ItemBg.tf, "internalNGUI/Atlas/Base2/Base2", desBg, 0, -30, ItemBg.Depth + 1);
                RgLabel descLabel = RgCreator.CreateText(tagBg.tf, MultiLanguage.inst.Format(mShowList[i].magicGirlDec, null), -209, 23, tagBg.Depth + 1, 19, UIWidget.Pivot.TopLeft);
                descLabel.SetColor(0x4E4D4BFF);
                descLabel.SetMaxWidth(418);
                // Absolute list index as the click parameter, so GetInAtlasRoom can index
                // mShowList directly.
                var event_Type = ItemCont.GetEventLis(false);
                event_Type.parameter = i;
                event_Type.onClick += GetInAtlasRoom;


            }

            return itemListCont;
        }

        /// <summary>
        /// Items on the current page: 3, except on the last page when the count is not a multiple
        /// of three. For example, 7 girls give 3, 3, 1.
        /// </summary>
        int ShowItemCount()
        {
            if (mShowList.Count % 3 == 0)
            {
                mShowItemCount = 3;
            }
            else
            {
                if (mCurrentPage < mItemPage)
                {
                    mShowItemCount = 3;
                }
                else
                {
                    mShowItemCount = mShowList.Count % 3;
                }
            }
            return mShowItemCount;
        }

        /// <summary>
        /// First mShowList index on the current page, (page - 1) * 3. For example, page 3 gives 6;
        /// page 1 returns 0 by its own branch.
        /// </summary>
        int ItemIndex()
        {
            if (mCurrentPage == 1)
            {
                return 0;
            }
            else
            {
                return (mCurrentPage - 1) * 3;
            }
        }

        /// <summary>
        /// Moves mCurrentPageIndex one step in the direction of mPageType, within 0 and mItemPage -
        /// 1. It then moves the highlight and relabels the four buttons for the window holding the
        /// new page.
        /// </summary>
        void CheckPageBgPos()
        {
            if (mPageType == PageType.NEXT_PAGE && mCurrentPageIndex < (mItemPage - 1))
            {
                mCurrentPageIndex++;
                // The slot in the four-button row. For example, index 4 maps back to slot 0 when
                // the window changes.
                int pageRemainder = mCurrentPageIndex % 4;
                mCurrentPageBg.mUISprite.spriteName = "dorm_16";
                mCurrentPageTxt.SetColor(Color.white);
                mCurrentPageBg = mPageBgList[pageRemainder];
                mCurrentPageTxt = mPageTxtList[pageRemainder];
                mCurrentPageBg.mUISprite.spriteName = "dorm_42";
                mCurrentPageTxt.SetColor(0x8ED9FF);
                for (int i = 0; i < mPageTxtList.Count; i++)
                {
                    // Window start is index / 4 * 4. For example, index 5 gives labels 5, 6, 7 and
                    // 8.
                    int pageTextIndex = i + 1 + (mCurrentPageIndex / 4 * 4);
                    // Slots past the last page are hidden. For example, with 6 pages and index 5,
                    // the slots labelled 7 and 8 are deactivated.
                    if (pageTextIndex > mItemPage)
                    {
                        mPageBgList[i].go.SetActive(false);
                    }
                    else
                    {
                        mPageBgList[i].go.SetActive(true);
                    }
                    mPageTxtList[i].Text = pageTextIndex.ToString();
                }

            }
            else if (mPageType == PageType.LAST_PAGE && mCurrentPageIndex > 0)
            {
                mCurrentPageIndex--;
                int pageRemainder = mCurrentPageIndex % 4;
                mCurrentPageBg.mUISprite.spriteName = "dorm_16";
                mCurrentPageTxt.SetColor(Color.white);
                mCurrentPageBg = mPageBgList[pageRemainder];
                mCurrentPageTxt = mPageTxtList[pageRemainder];
                mCurrentPageBg.mUISprite.spriteName = "dorm_42";
                mCurrentPageTxt.SetColor(0x8ED9FF);
                for (int i = 0; i < mPageTxtList.Count; i++)
                {
                    int pageTextIndex = i + 1 + (mCurrentPageIndex / 4 * 4);
                    if (pageTextIndex > mItemPage)
                    {
                        mPageBgList[i].go.SetActive(false);
                    }
                    else
                    {
                        mPageBgList[i].go.SetActive(true);
                    }
                    mPageTxtList[i].Text = pageTextIndex.ToString();
                }
            }
        }
        #endregion
    }
}
