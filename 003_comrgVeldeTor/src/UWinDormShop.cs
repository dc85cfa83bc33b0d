/*
 * Builds and runs a dormitory shop window. The window has a fixed frame with the gold balance, a
 * description bar and a close button. Below it sits a horizontally scrolling row of cards, one for
 * each entry in Dt.inst.dDormBuild.ts. Init builds the frame, and the frame's last step starts a
 * TaskManager coroutine that rebuilds the cards. Each card button compares the entry's f and b
 * fields with the build's unlock level to show an unlock hint, a purchase confirmation or an
 * opened message; a confirmed purchase goes through ConfirmAdvence to Buy, and UpdateShopInfo
 * later marks the card remembered in mBtnIndex as opened.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Shop window; the cards in mItemList are indexed the same way as Dt.inst.dDormBuild.ts, and
    /// every click handler relies on that match.
    /// </summary>
    public class UWinDormShop : UWin
    {
        /// <summary>
        /// Root passed to Init; used to close the window, to fetch girl data through its dormitory
        /// window, and as the parent of the confirmation dialogs.
        /// </summary>
        public UMain mRt;
        //界面容器
        public RgContainer mDormShopCont;
        //底板背景
        private RgTexture mCaseBg;
        //金额文本
        private RgLabel mTextGold;

        //异步装载物品
        private ITask mAddItemTask;
        //界面滚动条容器
        RgContainer mItemsMask;
        //当前物品索引
        int mItemIndex = 0;
        //按钮索引
        int mBtnIndex = 0;
        //物品列表
        List<ShopItem> mItemList = new List<ShopItem>();
        /// <summary>
        /// Text in the bottom description bar; it starts as placeholder text and is replaced with
        /// one randomly picked description of the first or the selected build.
        /// </summary>
        private RgLabel mBuildDec;
        /// <summary>
        /// Card index of the most recent button click; ConfirmAdvence reads it when the dialog is
        /// confirmed, so it holds whichever card was clicked last.
        /// </summary>
        private int btnIndex;

        public UWinDormShop()
        {
            
        }

        /// <summary>
        /// base.Init runs first, then mRt is stored before AddStatic, because the close button, the
        /// card loop and the dialogs all dereference mRt.
        /// </summary>
        public void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
        }

        public void AddStatic()
        {
            Debug.Log("宿舍店铺");
            // Any earlier frame is destroyed and the field takes the call's return value, so
            // calling AddStatic again rebuilds the window instead of stacking a second copy.
            mDormShopCont = UtilG.Destory(mDormShopCont);
            mDormShopCont = RgCreator.CreateContainer(this, "mMineCont", 0, 0);
            mDormShopCont.SetPanel().depth = 25;
            // The frame's collider is 1136 by 640, which is the same width the description bar is
            // given below, so the whole window area receives input events.
            BoxCollider collider = mDormShopCont.GetBoxCollider();
            collider.size = new Vector3(1136, 640);
            UtilUI.CreateCoverLayer(mDormShopCont, 255, 0, -1);

            mCaseBg = RgCreator.CreateTexture(mDormShopCont, "externalNGUI/Textures/dorm_bg01",
                "dorm_bg01", 0, 0, mDormShopCont.Depth + 1, UIWidget.Pivot.Center);

			RgSprite tTitle = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_09", 0, 272, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			
            RgSprite tTitleWord = RgCreator.CreateSprite(tTitle.tf, "internalNGUI/Atlas/Base2/Base2",  "shop09", 350, 5, tTitle.Depth + 1, UIWidget.Pivot.Center);
            tTitleWord.SetStyle(UIBasicSprite.Type.Sliced);
            tTitleWord.SetWH(200, 49);

            RgSprite tCoinIcon = RgCreator.CreateSprite(tTitleWord.tf, "internalNGUI/Atlas/Base2/Base2",  "shop07", -72, 0, tTitleWord.Depth + 1, UIWidget.Pivot.Center);
            // Shows Dt.inst.dCub.s, the same balance Buy compares against the price;
            // UpdateShopInfo refreshes it after a purchase.
            mTextGold = RgCreator.CreateText(tTitleWord.tf, Dt.inst.dCub.s+string.Empty, 15f, 0f, tTitleWord.Depth + 1, 22, UIWidget.Pivot.Center);
            mTextGold.SpacingX = 2;
            mTextGold.SetColor(0xFF789CFF);

			RgSprite tHead = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Text/Text", "shaonvdianpu", -430, 265, mCaseBg.Depth + 2, UIWidget.Pivot.Center);

            RgSprite tDec = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_11", 0, -299 , mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			// Placeholder text, overwritten in AddItemList as soon as ts has at least one entry.
			mBuildDec = RgCreator.CreateText(tDec.tf, "魔女建筑介绍魔女建筑介绍魔女建筑介绍", -560f, 0f, tDec.Depth + 1, 24, UIWidget.Pivot.Left);
			tDec.SetStyle(UIBasicSprite.Type.Sliced);
			tDec.SetWH(1136, 43);

			RgSprite tClose = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "shop05", 520, 270, mCaseBg.Depth + 2, UIWidget.Pivot.Center);
			tClose.GetEventLis().onClick += delegate(GameObject _go)
			{
				mRt.RemoveWinDormShop();
			};

            // Runs last because the card builder needs mDormShopCont and mBuildDec to exist.
            AddItem();
        }

        void AddItem()
        {
            // With no build list, a stale card area is removed and no coroutine is started, so the
            // frame shows without cards.
            if (Dt.inst.dDormBuild.ts == null)
            {
                if (mItemsMask != null)
                {
                    mItemsMask = UtilG.Destory(mItemsMask);
                }
                return;
            }

            // Stops any earlier build task first, so an unfinished run doesn't keep adding cards
            // to mItemList alongside the new one.
            TaskManager.inst.StopTask(mAddItemTask);
            mAddItemTask = TaskManager.inst.RunSimpleTask(AddItemList(), 0);
        }

        System.Collections.IEnumerator AddItemList()
        {
            // The old mask is destroyed and the list is cleared, so list positions restart at 0
            // and line up with ts indices again.
            mItemsMask = UtilG.Destory(mItemsMask);
            mItemList.Clear();
            // Clipping mask of 1100 by 500 at y = -25 and depth 27; cards outside it are hidden
            // until scrolled in.
            mItemsMask = UtilUI.CreateMask(mDormShopCont, new Vector3(0, -25, 0), new Vector4(0, 0, 1100, 500), 27, UIDrawCall.Clipping.SoftClip);
            UIScrollView scrollView = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Horizontal, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);

            // A nearly invisible sprite (alpha 0.01) covering the mask area, given a collider and
            // tied to the scroll view, so dragging over empty space between cards still scrolls.
            RgSprite transparentBg = RgCreator.CreateSprite(mDormShopCont, "internalNGUI/Atlas/Base/Base",
                "bg_white", 0, -25f, mItemsMask.Depth + 1, UIWidget.Pivot.Center);
            transparentBg.SetStyle(UIBasicSprite.Type.Sliced);
            transparentBg.SetWH(1100, 500);
            transparentBg.GetCollider();
            transparentBg.SetAlpha(0.01f);
            transparentBg.SetDrag(scrollView);

            for (int i = 0; i < Dt.inst.dDormBuild.ts.Count; i++)
            {
                ShopItem tShopItem = new ShopItem();
                // Girl data is looked up by the entry's i and added to mItemList right away, so
                // mItemList[i] always belongs to ts[i].
                tShopItem.magicGirlData = mRt.uWinDormitory.GetMagicGirlData(Dt.inst.dDormBuild.ts[i].i);
                mItemList.Add(tShopItem);
                tShopItem.magicBuildData = TableMgr.inst.GetMagicBuildData(tShopItem.magicGirlData.buildis);

                if (i == 0)
                {
                    // Random.Range with int bounds excludes the upper bound, so this picks part 0,
                    // 1 or 2 of the comma-separated desc; desc needs at least three parts or the
                    // index throws.
                    mBuildDec.Text = MultiLanguage.inst.Format(tShopItem.magicBuildData.desc.Split(',')[UnityEngine.Random.Range(0, 3)]);
                }

                // Cards sit 310 apart starting at -385: i = 0 gives -385, 1 gives -75, 2 gives 235
                // and 3 gives 545. The mask spans -550 to 550, so the fourth card reaches the edge
                // and later cards need scrolling.
                tShopItem.itemCont = RgCreator.CreateContainer(mItemsMask, "mItemCont", -385 + i * 310f, 0, mItemsMask.Depth + 2, 0);

                tShopItem.itemBg = RgCreator.CreateSprite(tShopItem.itemCont, "internalNGUI/Atlas/Base4/Base4", 
                    "dorm_08", 0, 0, tShopItem.itemCont.Depth + 1, UIWidget.Pivot.Center);

                tShopItem.itemBg.SetScale(0.9f);

                tShopItem.buildName = RgCreator.CreateText(tShopItem.itemBg.tf, tShopItem.magicBuildData.name,
                     0, 206, tShopItem.itemBg.Depth + 1, 28, UIWidget.Pivot.Center);

                tShopItem.buildName.SetColor(0xFFE8B2FF);
				tShopItem.buildName.SetOutline(0x6197B1FF, 2f, 2f);

                RgSprite tItemBg = RgCreator.CreateSprite(tShopItem.itemBg.tf, "internalNGUI/Atlas/Base4/Base4",
                    "dorm_07", -5, 41f, tShopItem.itemBg.Depth + 1, UIWidget.Pivot.Center);

                tShopItem.magicGirlName = RgCreator.CreateText(tItemBg.tf, tShopItem.magicBuildData.gname, 
                    10, 110, tItemBg.Depth + 1, 24, UIWidget.Pivot.Center);

                tShopItem.magicGirlName.SetColor(0xED8489FF);

                 tShopItem.itemIcon= RgCreator.CreateTexture(tItemBg.tf, "externalNGUI/Textures/Build/build_"+tShopItem.magicGirlData.buildis, 
                     "build_"+tShopItem.magicGirlData.buildis, 0, -20, tItemBg.Depth + 1, UIWidget.Pivot.Center, false);
                 
                 // The build's size field is parsed as a float scale for the icon; a non-numeric
                 // value makes float.Parse throw and stops the build.
                 tShopItem.itemIcon.SetScale(float.Parse(tShopItem.magicBuildData.size));

                 tShopItem.itemHeadIcon = RgCreator.CreateSprite(tItemBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", tShopItem.magicBuildData.head,
                     -104, 84, tShopItem.itemIcon.Depth + 1, UIWidget.Pivot.Center);
                 
                 tShopItem.itemHeadIcon.SetScale(0.8f);

                RgSprite tCoin= RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base2/Base2",
                         "shop07", 35, -128, tShopItem.itemIcon.Depth + 1, UIWidget.Pivot.Center);
                
                // Price is the second comma-separated field of the girl's shop string, the same
                // field Buy checks against the balance.
                tShopItem.itemPrice = RgCreator.CreateText(tCoin.tf,
                    tShopItem.magicGirlData.shop.Split(',')[1],
                     25, 0, tCoin.Depth+1, 22, UIWidget.Pivot.Left);

                tShopItem.itemBtnBg = RgCreator.CreateSprite(tShopItem.itemBg.tf, "internalNGUI/Atlas/Base4/Base4",
                    "dorm_05", 0, -180, tShopItem.itemBg.Depth + 1, UIWidget.Pivot.Center);

                tShopItem.itemHeart= RgCreator.CreateSprite(tShopItem.itemBtnBg.tf, "internalNGUI/Atlas/Base4/Base4",
                      "dorm_10", -80, 5, tShopItem.itemBtnBg.Depth + 1, UIWidget.Pivot.Center);
                
                // The unlock level text sits in the heart badge; together with "级解锁" it reads as
                // the required level.
                tShopItem.itemHeartNum = RgCreator.CreateText(tShopItem.itemHeart.tf, tShopItem.magicBuildData.unlocklv,                        
                    0, 0, tShopItem.itemHeart.Depth + 1, 30, UIWidget.Pivot.Center);

                tShopItem.itemBtnTxt = RgCreator.CreateText(tShopItem.itemBtnBg.tf, "解 锁", 
                    40, 0, tShopItem.itemBtnBg.Depth + 1, 30, UIWidget.Pivot.Center);
                
                tShopItem.itemBtnTxt.SetColor(0xE98893FF);

                tShopItem.itemBg.SetDrag(scrollView);

                tShopItem.itemBtnClick = tShopItem.itemBtnBg.GetEventLis();

                // The card index is stored on the listener and read back in the handler, because a
                // for-loop variable captured by the delegate is shared across iterations and would
                // hold the final count.
                tShopItem.itemBtnClick.parameter = i;
                tShopItem.itemBtnClick.onClick += delegate(GameObject _go)
                {
                    int tplx = (int)RgView.GetListener(_go).parameter;
                   
                    btnIndex = tplx;
                    Debug.Log("点击第" + btnIndex + "个按钮");

                    // f == 2 is the only state that allows unlocking; any other value takes the
                    // opened-message branch below.
                    if (Dt.inst.dDormBuild.ts[tplx].f == 2)
                    {
                        // Example: b = 3 and unlocklv "5" gives 3 < 5, so a notice shows the
                        // required intimacy level instead of the purchase dialog.
                        if (Dt.inst.dDormBuild.ts[tplx].b < int.Parse(mItemList[tplx].magicBuildData.unlocklv))
                        {
                            UWinTool.ConfirmWinNew(mRt, "少女店铺", MultiLanguage.inst.Format("15889"), null, false,
                                "确定", string.Empty, string.Empty, string.Empty, 0, "解锁" + mItemList[tplx].magicBuildData.name + "需要 " +
                                 mItemList[tplx].magicBuildData.gname + " 亲密度达到" + mItemList[tplx].magicBuildData.unlocklv + "级。");
                        }
                        else
                        {
                            // Purchase dialog with a silver icon (sized 30 by 30 inside
                            // ConfirmWithIcon) and ConfirmAdvence as the confirm callback; the
                            // shown cost comes from magicBuildData.price.
                            ConfirmWithIcon(mRt, "少女店铺", "是否花费"
                                + mItemList[tplx].magicBuildData.price + "金币解锁 "
                                + mItemList[tplx].magicBuildData.gname + " 的店铺："
                                 + mItemList[tplx].magicBuildData.name + "?", ConfirmAdvence, false
                                    , "确定", "externalNGUI/Atlas/Item/Item", "silver", "取消", "开店花费" + UtilG.ConvertToInt32(mItemList[tplx].magicBuildData.price));
                        }
                    }
                    else
                    {
                        UWinTool.ConfirmWinNew(mRt, "少女店铺", "该少女已经开店完成，请前去 建设—仓库—魔女 栏中取出摆放", null);  
                    }
                };

                // Tapping the card body selects it and only changes the description text.
                global::UIEventListener tBgClick = tShopItem.itemBg.GetEventLis(false, false, true);
                tBgClick.parameter = i;
                tBgClick.onClick += delegate(GameObject go)
                {
                    int tplx = (int)RgView.GetListener(go).parameter;
                    // Re-tapping the selected card keeps the current random text; mItemIndex
                    // starts at 0, matching the text set for card 0 in the loop.
                    if (mItemIndex != tplx)
                    {
                        mItemIndex = tplx;
                        Debug.Log("点击第" + mItemIndex + "个建筑");

                        mBuildDec.Text = MultiLanguage.inst.Format(mItemList[mItemIndex].magicBuildData.desc.Split(',')[UnityEngine.Random.Range(0, 3)]);

                    }
                   
                };


                // Sets the initial button state using the same f and b tests as the click handler,
                // so the label matches what a click would do.
                if (Dt.inst.dDormBuild.ts[i].f == 2)
                {
                    if (Dt.inst.dDormBuild.ts[i].b < int.Parse(tShopItem.magicBuildData.unlocklv))
                    {
                        // The heart badge stays visible with the level number, and the text moves
                        // to X 20 to sit beside it.
                        tShopItem.itemBtnTxt.Text = "级解锁";
                        tShopItem.itemBtnTxt.X = 20;
                        tShopItem.itemHeart.active = true;
                    }
                    else
                    {
                        tShopItem.itemBtnTxt.Text = "开店";
                        tShopItem.itemBtnTxt.X = 0;
                        tShopItem.itemHeart.active = false;
                    }
                }
                else
                {
                    tShopItem.itemHeart.active = false;
                    tShopItem.itemBtnTxt.X = 0;
                    tShopItem.itemBtnTxt.Text = "已开店";
                }
               
            }

            // Every card is built before this single yield, after which the enumerator ends.
            yield return null;
        }

        void ConfirmAdvence()
        {
            // Uses btnIndex from the last button click to pick the entry and its girl data.
            Buy(btnIndex, mItemList[btnIndex].magicGirlData);
        }

        public void Buy(int idx, obdelin.CONFIG_MAGICGIRL magicGirlData)
        {
            // A balance equal to the price is enough; the price is parsed from the second field of
            // the shop string.
            if (Dt.inst.dCub.s >= int.Parse(magicGirlData.shop.Split(',')[1]))
            {
                // mBtnIndex is stored before the request so UpdateShopInfo knows which card to
                // mark; the request sends the entry's i as parameter a.
                mBtnIndex = idx;
                Debug.Log("点击第" + mBtnIndex + "个按钮");
                RgNetwork.SendHttp(UMain.mr, "action", "&key=f5&a=" + Dt.inst.dDormBuild.ts[idx].i);
            }
            else
            {
                // Insufficient gold only shows a prompt inside the shop frame; no request is sent.
                UWinTool.ShowTextPrompt(mDormShopCont, "金钱不足", 10);
            }
        }

        /// <summary>
        /// Refreshes the balance label and switches the card at mBtnIndex to the opened state;
        /// mItemList must already hold that index, or the indexer throws.
        /// </summary>
        public void UpdateShopInfo()
        {
            mTextGold.Text = Dt.inst.dCub.s+string.Empty;

            mItemList[mBtnIndex].itemHeart.active = false;

            mItemList[mBtnIndex].itemBtnTxt.X = 0;
            mItemList[mBtnIndex].itemBtnTxt.Text = "已开店";
        }

        #region 确认窗口
        /// MDele.MCallback _dele 按钮回调
        public static RgContainer ConfirmWithIcon(RgContainer _parentcont, string _title, string _msg,
         MDele.MCallback _dele = null, bool CanInputWhenClose = false, string _btnTxt1 = "确定", string _spritePath="", string spriteName="", string _btnTxt2="", string msg2="")
        {
            // Static builder for a modal with one or two buttons under _parentcont, returning the
            // container that the button handlers destroy.
            RgContainer tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont", 0, 0);
            // Panel depth 2800 draws the dialog above the shop's own depths of 25 to 27.
            tWinContcw.SetPanel().depth = 2800;
            UtilUI.CreateCoverLayer(tWinContcw, 255, 0.1f, -1);
            UtilUI.WinScaleEffect2(null, tWinContcw, null);

            RgTexture tBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/confirm_bg03",
           "confirm_bg03", 0f, 0f, 0, UIWidget.Pivot.Center, false);

            RgLabel tLabel = RgCreator.CreateText(tBg.tf, _title, 10, 135, tBg.Depth + 1, 25, UIWidget.Pivot.Center);

            tLabel.SetColor(0xAC6F6EFF);
            tLabel.SpacingX = 5;

            RgSprite infoBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base5/Base5", 
                  "dorm_63", 0, 10, tBg.Depth + 1, UIWidget.Pivot.Center);
            infoBg.SetStyle(UIBasicSprite.Type.Sliced);
            infoBg.SetWH(560,180);
            
            RgSprite tTxtBg=  RgCreator.CreateSprite(infoBg.tf, "internalNGUI/Atlas/Base5/Base5",
                 "dorm_62", 0, 0, infoBg.Depth + 1, UIWidget.Pivot.Center);
            tTxtBg.SetStyle(UIBasicSprite.Type.Sliced);
            tTxtBg.SetWH(540, 165);

            RgLabel tTxtMsg = RgCreator.CreateText(tTxtBg.tf, _msg,
                0, 0, tTxtBg.Depth + 1, 20, UIWidget.Pivot.Left);
            tTxtMsg.SetColor(0xA16B49FF);
            
            // A message wider than 480 is capped at that width; the SetPos after SpacingY then
            // centres it, e.g. width 300 gives x = -150 at y = 20.
            if (tTxtMsg.Width > 480)
            {
                tTxtMsg.SetMaxWidth(480);
            }
            else
            {
                tTxtMsg.SetPos(-tTxtMsg.Width/2, 20, 0, false);
            }

            tTxtMsg.SpacingY = 10;
            tTxtMsg.SetPos(-tTxtMsg.Width / 2, 20, 0, false);

            RgLabel tTxtMsg02 = null ; 
         
            // The second line is built only when msg2 is given; it sits at y = -70, shifted a
            // further 20 left of centre.
            if (!string.IsNullOrEmpty(msg2))
            {
                tTxtMsg02 = RgCreator.CreateText(tTxtBg.tf, msg2,
                  -240, -70, tTxtBg.Depth + 1, 18, UIWidget.Pivot.Left);
                tTxtMsg02.SetColor(0x75573BFF);
                
                if (tTxtMsg02.Width > 480)
                {
                    tTxtMsg02.SetMaxWidth(480);
                }
                else
                {
                    tTxtMsg02.SetPos(- tTxtMsg02.Width/2 - 20, -70, 0, false);
                }

                tTxtMsg02.SpacingY = 10;
                tTxtMsg02.SetPos(- tTxtMsg02.Width/2 - 20, -70, 0, false);
            }

           RgSprite btn1= null;
           // Without a second button label, the first button is centred; otherwise it moves to
           // -100 and the second button sits at 100.
           if (string.IsNullOrEmpty(_btnTxt2))
           {
               btn1 = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base",
                    "blueBtn_bg", 0, -115, 1, UIWidget.Pivot.Center);
           }
           else
           {
               btn1 = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base",
                    "blueBtn_bg", -100, -115, 1, UIWidget.Pivot.Center);
           }

            RgLabel tLabelBtn = RgCreator.CreateText(btn1.tf, _btnTxt1, 0f, 0f, btn1.Depth + 1, 24, UIWidget.Pivot.Center);
            tLabelBtn.SpacingX = 10;
            // Spacing 10 is dropped to 0 when the label comes out wider than 80, so long button
            // text stays compact.
            if (tLabelBtn.Width > 80)
            {
                tLabelBtn.SpacingX = 0;
            }
            tLabelBtn.SetOutline(0x1B71ABFF, 1.6f, 1.6f);

            // The icon needs both a sprite path and the second message line, since it is placed 20
            // to the right of that line's width.
            if (!string.IsNullOrEmpty(_spritePath) && tTxtMsg02 != null)
            {
                RgSprite tplIcon = RgCreator.CreateSprite(tTxtMsg02.tf, _spritePath,
 spriteName, tTxtMsg02.Width + 20, 5, tTxtMsg02.Depth + 1, UIWidget.Pivot.Center);

                // The names gold and silver get 30 by 30 and every other sprite gets 50 by 50.
                if (spriteName != "gold" && spriteName != "silver")
                {
                    tplIcon.SetWH(50,50);
                }
                else
                tplIcon.SetWH(30, 30);
            }

            global::UIEventListener tBtnClick1 = btn1.GetEventLis();
			tBtnClick1.onClick += delegate(GameObject _go)
			{
				// The dialog is destroyed before any further steps; when CanInputWhenClose is
				// false, the board and a started maze each get their CantInput call.
				tWinContcw = UtilG.Destory(tWinContcw);
                if (!CanInputWhenClose)
                {
                    if (UMain.mr.newBoard !=null)
                    {
                        UMain.mr.newBoard.CantInputForUI();
                    }

                    if (MazeMgr.inst.mIsMazeStart)
                    {
                        MazeMgr.inst.CantInput();
                    }
                }

                // Only the first button runs the callback; the second button just closes the
                // dialog with the same input handling.
                if (_dele != null) _dele.Invoke();
			};

            if (!string.IsNullOrEmpty(_btnTxt2))
            {
                RgSprite btn2 = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base",
                        "redBtn_bg", 100, -115, 1, UIWidget.Pivot.Center);

                RgLabel tLabelBtn2 = RgCreator.CreateText(btn2.tf, _btnTxt2, 
                    0f, 0f, btn2.Depth + 1, 24, UIWidget.Pivot.Center);
                tLabelBtn2.SetOutline(0xAC4451FF, 1.6f, 1.6f);
                tLabelBtn2.SpacingX = 10;
                if (tLabelBtn2.Width > 80)
                {
                    tLabelBtn2.SpacingX = 0;
                }

                global::UIEventListener tBtnClick2 = btn2.GetEventLis();
                tBtnClick2.onClick += delegate(GameObject _go)
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    if (!CanInputWhenClose)
                    {
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CantInputForUI();
                        }

                        if (MazeMgr.inst.mIsMazeStart)
                        {
                            MazeMgr.inst.CantInput();
                        }
                    }
                };
            }

            // Returns the dialog container so callers can keep or close it.
            return tWinContcw;
        }
        #endregion
    }

    /// <summary>
    /// Holds one card's widgets and its two config records; AddItemList fills it, and the click
    /// handlers and UpdateShopInfo look it up by card index.
    /// </summary>
    public class ShopItem
    {
        public RgContainer itemCont;
        public RgSprite itemBg;
        public RgTexture itemIcon;
        public RgLabel buildName;
        public RgLabel magicGirlName;
        public RgLabel itemNum;
        public RgSprite itemHeadIcon;
        public RgSprite itemBtnBg;
        /// <summary>
        /// Heart badge; visible only while the intimacy level is below unlocklv.
        /// </summary>
        public RgSprite itemHeart;
        public RgLabel itemHeartNum;
        public RgLabel itemPrice;
        public RgLabel itemBtnTxt;
        /// <summary>
        /// Button listener whose parameter holds the card index read back in the click handler.
        /// </summary>
        public UIEventListener itemBtnClick;

        public int itemIndex;
        public int itemId;

        /// <summary>
        /// Build config looked up from the girl's buildis; supplies the name, descriptions, unlock
        /// level, price, icon size and head sprite.
        /// </summary>
        public obdelin.CONFIG_MAGICBUILD magicBuildData;
        public obdelin.CONFIG_MAGICGIRL magicGirlData;
    }
}
