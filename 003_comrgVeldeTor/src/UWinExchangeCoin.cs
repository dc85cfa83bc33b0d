/*
 * Runs a daily-limited exchange dialog with two item buttons. Each button spends one held item
 * plus a cost, shown with the gold icon, for a yield shown with the silver icon. Figures come from
 * Dt.inst.dCMoney and Dt.inst.dCub: mnum minus hnum is the number of uses left today, gold is the
 * cost and silver is the yield. AddStatic builds the frame and the buttons and ends with
 * ShowExChangeMsg, which reparses the item counts and shows either the cost/yield panel or a
 * used-up message. ShowBaoJiBg and ShowBaoJi add result lines, held as CMMsg objects in mMsgList,
 * which keeps at most three lines.
 */
using System;
using System.Collections.Generic;
using com.rg.VeldeTor;
namespace com.rg.VeldeTor
{
    public class UWinExchangeCoin : UWin
    {
        public UMain mRt;
        public RgContainer mCoinCont;
        RgTexture mCaseBg;

        public RgLabel tExNum;
        public RgLabel tCostNum;
        public RgLabel tMsg;

        public RgLabel tChance;
        public RgTexture tMsgBg;
        public RgSprite tItemBg;

        public RgContainer mMsgCont;
        public RgSprite tBaoJiBg;

        string mMsg = string.Empty;

        RgSprite tExchange;
        RgLabel tExChangeTxt;

        RgSprite tLowExchange;
        RgSprite tHighExchange;

        RgLabel tLowExChangeTxt;
        RgLabel tHighExChangeTxt;
        RgLabel tLowExChangeNum;
        RgLabel tHighExChangeNum;

        /// <summary>
        /// Counts of the two item kinds, parsed by GetCatNum. They start at zero, so the labels
        /// first built in AddStatic read 0/1 until ShowExChangeMsg runs at its end.
        /// </summary>
        private int mLowCatNum;
        private int mHighCatNum;

        /// <summary>
        /// Result lines on screen, oldest first; ShowBaoJi trims the list back to three.
        /// </summary>
        public List<CMMsg> mMsgList = new List<CMMsg>();

        public override void Init(UMain _rt)
        {
            base.Init(_rt);
            this.mRt = _rt;
            this.AddStatic();
        }
        public void AddStatic()
        {
            UnityEngine.Debug.Log("兑换金币！！！");
            // AddStatic can rebuild: any previous container is destroyed first, so calling it
            // again does not stack two dialogs.
            mCoinCont = UtilG.Destory(mCoinCont);
            mCoinCont = RgCreator.CreateContainer(this, "mPayCardCont", 0, 0);
            mCoinCont.SetPanel().depth = 25;
            UtilUI.CreateCoverLayer(mCoinCont, 0x000000FF, 0.5f);

            mCaseBg = RgCreator.CreateTexture(mCoinCont, "externalNGUI/Textures/cm_bot1", "cm_bot1", 0, 0, 3);
            RgTexture msgCase = RgCreator.CreateTexture(mCaseBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -14, 10, mCaseBg.Depth + 1);
            msgCase.SetWH(620, 250);

            tMsgBg = RgCreator.CreateTexture(msgCase.tf, "externalNGUI/Textures/cm_bot2", "cm_bot2", 44, 0, msgCase.Depth + 1);
            tMsg = RgCreator.CreateText(tMsgBg.tf, "使用少量水晶换取大量金币", 0, 96, tMsgBg.Depth + 1, 25);
            tMsg.SetColor(0xA16B47FF);

            // Uses left today is mnum - hnum. For example, mnum 5 and hnum 2 shows 3/5.
            tChance = RgCreator.CreateText(tMsgBg.tf, "今日可用：" + (Dt.inst.dCMoney.mnum - Dt.inst.dCMoney.hnum) + "/" + Dt.inst.dCMoney.mnum, 0, 60, tMsgBg.Depth + 1, 20);
            tChance.SetColor(0xFEF2B8FF);
            tChance.SetOutline(0xA26C48FF, 1f, 1f);


            RgLabel label = RgCreator.CreateText(tMsgBg.tf, "日常任务和副本内的事件有几率获得招财猫", 0, -100, tMsgBg.Depth + 1, 18);
            label.SetColor(0xA16B47FF);


            RgSprite tZhaochai = RgCreator.CreateSprite(msgCase.tf, "internalNGUI/Atlas/Base5/Base5", "cm_zcm", -260, -45, msgCase.Depth + 1);

            RgSprite tclose = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 315, 167, mCaseBg.Depth + 1);

            // The X button only destroys the container and clears the result list; it does not run
            // base closing the way CloseWin does.
            tclose.GetEventLis(true, false, true).onClick += delegate (UnityEngine.GameObject _go)
            {
                UnityEngine.Debug.Log("取消！");
                mCoinCont = UtilG.Destory(mCoinCont);
                mMsgList.Clear();
            };
            RgLabel tEx = RgCreator.CreateText(mCaseBg.tf, "招财猫", -10, 175, mCaseBg.Depth + 1, 25);
            tEx.SetColor(0x2CAAD3FF);

            tLowExchange = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnb", -100, -155, mCaseBg.Depth + 1);
            tLowExchange.SetStyle(UIBasicSprite.Type.Sliced);
            tLowExchange.SetWH(200, 67);

            RgSprite sp = RgCreator.CreateSprite(tLowExchange.tf, "externalNGUI/Atlas/Item/Item", "5003", -90, 5, tLowExchange.Depth + 1);
            sp.SetScale(0.8f);
            tLowExChangeNum = RgCreator.CreateText(tLowExchange.tf, mLowCatNum+"/1", -35, 0, tLowExchange.Depth + 1, 25);
            // Drops the count's font to 20 when the text at size 25 is wider than 60.
            if (tLowExChangeNum.Width > 60)
            {
                tLowExChangeNum.FontSize = 20;
            }
            tLowExChangeTxt = RgCreator.CreateText(tLowExchange.tf, "使用", 35, 0, tLowExchange.Depth + 1, 30);
            tLowExChangeTxt.SpacingX = 5;

            // Checked on the client before sending: uses left must be positive, dCub.g must be at
            // least dCMoney.gold, and at least one low item must be held. A failed check shows a
            // prompt instead of a request. The query's a=5003 matches the icon on this button.
            tLowExchange.GetEventLis(true, false, true).onClick += delegate (UnityEngine.GameObject _go)
            {
                if (Dt.inst.dCMoney.mnum - Dt.inst.dCMoney.hnum > 0)
                {
                    if (Dt.inst.dCub.g >= Dt.inst.dCMoney.gold && mLowCatNum>0)
                    {
                        RgNetwork.SendHttp(mRt, "action", "&key=l7&a=5003", 0);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "水晶或道具不足", 10);
                    }
                }
                else
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "今天的兑换次数已经用完咯", 10);
                }
            };


            tHighExchange = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base3/Base3", "maze_btnr", 170, -155, mCaseBg.Depth + 1);
            tHighExchange.SetStyle(UIBasicSprite.Type.Sliced);
            tHighExchange.SetWH(200, 67);

            RgSprite sp1 = RgCreator.CreateSprite(tHighExchange.tf, "externalNGUI/Atlas/Item/Item", "5004", -90, 5, tHighExchange.Depth + 1);
            sp1.SetScale(0.8f);

            tHighExChangeNum = RgCreator.CreateText(tHighExchange.tf, mHighCatNum + "/1", -35, 0, tHighExchange.Depth + 1, 25);
            if (tHighExChangeNum.Width > 60)
            {
                tHighExChangeNum.FontSize = 20;
            }
            tHighExChangeTxt = RgCreator.CreateText(tHighExchange.tf, "使用", 35, 0, tHighExchange.Depth + 1, 30);
            tHighExChangeTxt.SpacingX = 5;

            // Same checks as the low button, but against mHighCatNum, and it sends a=5004.
            tHighExchange.GetEventLis(true, false, true).onClick += delegate (UnityEngine.GameObject _go)
            {
                if (Dt.inst.dCMoney.mnum - Dt.inst.dCMoney.hnum > 0)
                {
                    if (Dt.inst.dCub.g >= Dt.inst.dCMoney.gold && mHighCatNum > 0)
                    {
                        RgNetwork.SendHttp(mRt, "action", "&key=l7&a=5004", 0);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(UMain.mr, "水晶或道具不足", 10);
                    }
                }
                else
                {
                    UWinTool.ShowTextPrompt(UMain.mr, "今天的兑换次数已经用完咯", 10);
                }
            };


            ShowExChangeMsg();
        }

        /// <summary>
        /// item holds two ';'-separated entries, and the text after the first comma of each is
        /// parsed as a count. For example, "a,2;b,0" gives 2 and 0. When item is null or empty,
        /// both counts and labels keep their previous values.
        /// </summary>
        void GetCatNum()
        {
            if (!string.IsNullOrEmpty(Dt.inst.dCMoney.item))
            {
                var num = Dt.inst.dCMoney.item.Split(';');
                mLowCatNum = int.Parse(num[0].Split(',')[1]);
                mHighCatNum = int.Parse(num[1].Split(',')[1]);

                // Writes to the labels created in AddStatic, so GetCatNum must run after they
                // exist.
                tLowExChangeNum.Text = mLowCatNum + "/1";
                tHighExChangeNum.Text = mHighCatNum + "/1";
            }
        }
        public void ShowExChangeMsg()
        {
            GetCatNum();
            if (Dt.inst.dCMoney.mnum - Dt.inst.dCMoney.hnum > 0)
            {
                // With uses left, the cost/yield panel is built once; later calls only update its
                // texts and tChance, which AddStatic already filled on the first build.
                if (mMsgCont == null)
                {
                    mMsgCont = RgCreator.CreateContainer(tMsgBg.tf, "mMsgCont", 0, 0, tMsgBg.Depth + 1);

                    RgSprite sp = RgCreator.CreateSprite(mMsgCont, "internalNGUI/Atlas/Base5/Base5", "cm_dk", -120, -10, 0);
                    RgSprite gold = RgCreator.CreateSprite(sp.tf, "externalNGUI/Atlas/Item/Item", "gold", 0, 0, sp.Depth + 1);
                    tCostNum = RgCreator.CreateText(sp.tf, Dt.inst.dCMoney.gold.ToString(), 0, -65, sp.Depth + 1, 25);
                    tCostNum.SetOutline(UnityEngine.Color.white, 1f, 1f);
                    tCostNum.SetColor(0xF26492FF);

                    RgSprite sp1 = RgCreator.CreateSprite(mMsgCont, "internalNGUI/Atlas/Base5/Base5", "cm_jt", 0, -10, 0);

                    RgSprite sp2 = RgCreator.CreateSprite(mMsgCont, "internalNGUI/Atlas/Base5/Base5", "cm_dk", 120, -10, 0);
                    RgSprite sp3 = RgCreator.CreateSprite(sp2.tf, "externalNGUI/Atlas/Item/Item", "silver", 0, 0, sp.Depth + 1);

                    tExNum = RgCreator.CreateText(sp2.tf, Dt.inst.dCMoney.silver.ToString(), 0, -65, sp2.Depth + 1, 25);
                    tExNum.SetOutline(UnityEngine.Color.white, 1f, 1f);
                    tExNum.SetColor(0x2CAAD3FF);
                }
                else
                {
                    tExNum.Text = Dt.inst.dCMoney.silver.ToString();
                    tCostNum.Text = Dt.inst.dCMoney.gold.ToString();
                    tChance.Text = "今日可用：" + (Dt.inst.dCMoney.mnum - Dt.inst.dCMoney.hnum) + "/" + Dt.inst.dCMoney.mnum;
                }
            }
            else
            {
                // With no uses left, the panel is destroyed, a used-up message is added and both
                // buttons are greyed. Their click handlers still run but stop at the same limit
                // check.
                mMsgCont = UtilG.Destory(mMsgCont);

                RgLabel tExChangeMsg = RgCreator.CreateText(tMsgBg.tf, "学园长，今天的招财猫次数已经用完了哦，请明天再来吧！", 0, -20, tMsgBg.Depth + 1, 25);

                tExChangeMsg.SetOutline(UnityEngine.Color.white, 2f, 2f);

                tExChangeMsg.SetColor(0xE584BAFF);

                tExChangeMsg.SetMaxWidth(440);
                tExChangeMsg.SpacingY = 15;

                tChance.Text = "今日可用：" + (Dt.inst.dCMoney.mnum - Dt.inst.dCMoney.hnum) + "/" + Dt.inst.dCMoney.mnum;
                tLowExchange.SetColor(UnityEngine.Color.gray);
                tHighExchange.SetColor(UnityEngine.Color.gray);
            }
            if (UMain.mr.newBoard != null)
            {
                UMain.mr.newBoard.CantInputForUI();
            }
        }

        /// <summary>
        /// The first result slides the frame to y 60 over 0.5 s. Only when that tween finishes is
        /// tBaoJiBg created and the line added, because CMMsg builds inside tBaoJiBg. Later results
        /// skip the tween and add the line at once.
        /// </summary>
        public void ShowBaoJiBg(int gem, int gold, string rs)
        {
            if (tBaoJiBg == null)
            {
                TweenPosition tween = mCaseBg.SetTweenTowardPos(0, 60, 0.5f, UITweener.Style.Once, 
                    UITweener.Method.EaseOut);


                EventDelegate.Add(tween.onFinished, delegate ()
                {
                    tBaoJiBg = RgCreator.CreateSprite(mCoinCont, "internalNGUI/Atlas/Base5/Base5", "cm_d1", -10, -220, 3);
                    tBaoJiBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tBaoJiBg.SetWH(660, 140);
                    UtilUI.WinScaleEffect2(null, tBaoJiBg, null);
                    ShowBaoJi(gem, gold, rs);
                }, true);
            }
            else
            {
                ShowBaoJi(gem, gold, rs);
            }
        }

        public void ShowBaoJi(int gem, int gold, string rs)
        {
            // Every existing line moves down and fades before the new one is added at the top
            // position.
            for (int i = 0; i < mMsgList.Count; i++)
            {
                mMsgList[i].SetDown(i);
            }
            // The yield shown is gold multiplied by rs parsed as an integer. For example, gold 100
            // and rs "3" shows 300.
            mMsgList.Add(new CMMsg(this, gem, gold*UtilG.ConvertToInt32(rs), rs));
            // Adding a fourth line removes the oldest one. RemoveSelf removes itself from
            // UMain.mr.uWinExchangeCoin's list, which must be this same window for the list to
            // shrink.
            if (mMsgList.Count > 3)
            {
                mMsgList[0].RemoveSelf();
            }
        }


        /// <summary>
        /// Full close: base closing, then the container is destroyed and the result list cleared.
        /// </summary>
        public override void CloseWin(UnityEngine.GameObject _go = null)
        {
            base.CloseWin(_go);
            mCoinCont = UtilG.Destory(mCoinCont);
            mMsgList.Clear();
        }
    }

    /// <summary>
    /// One result line: two text-and-icon pairs and, when the multiplier rs is not "1", an extra
    /// badge sprite.
    /// </summary>
    public class CMMsg
    {
        public RgContainer mCont;
        public RgLabel mTxt1;
        public RgSprite mGem;
        public RgLabel mTxt2;
        public RgSprite mGold;

        public RgSprite mBaoJi;

        public CMMsg(UWinExchangeCoin uWinEx, int gem, int gold, string rs)
        {
            mCont = RgCreator.CreateContainer(uWinEx.tBaoJiBg.tf, "tMsgCont", 0, 40, uWinEx.tBaoJiBg.Depth + 1);

            mTxt1 = RgCreator.CreateText(mCont, "使用" + gem, -290, 0, 1, 25, UIWidget.Pivot.Left, true);
            // Each element is parented to the one before it and offset by that element's width
            // plus 7, so the pieces chain left to right whatever the lengths of the numbers.
            mGem = RgCreator.CreateSprite(mTxt1.tf, "externalNGUI/Atlas/Item/Item", "gold", mTxt1.Width+7, 0, mTxt1.Depth + 1, UIWidget.Pivot.Left);
            mGem.SetWHScale(0.8f);

            mTxt2 = RgCreator.CreateText(mGem.tf, "获得" + gold, mGem.Width + 7, 0, mGem.Depth + 1, 25, UIWidget.Pivot.Left);
            mGold = RgCreator.CreateSprite(mTxt2.tf, "externalNGUI/Atlas/Item/Item", "silver", mTxt2.Width+ 7, 0, mTxt2.Depth + 1, UIWidget.Pivot.Left);
            mGold.SetWHScale(0.8f);

            if(rs!="1")
                mBaoJi = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "cm_b" + rs, 240, 0, 1);

            UtilUI.WinScaleEffect2(null, mCont, null);
        }

        public void SetDown(int i) {
            // Each shift lowers the alpha of the first text and the badge by 0.3. A line is
            // shifted at most three times, and the third shift is followed at once by its removal,
            // so an opaque line goes 1 → 0.7 → 0.4 while visible.
            mTxt1.SetAlpha(mTxt1.GetColor().a-0.3f);
            if(mBaoJi!=null)
                mBaoJi.SetAlpha(mBaoJi.GetColor().a - 0.3f);

            // Moves 40 down per call, so after k shifts a line sits at y 40 - 40k inside tBaoJiBg.
            mCont.SetPos(mCont.X, mCont.Y-40, mCont.Z, false);
        }

        public void RemoveSelf() {
            mCont = UtilG.Destory(mCont);
            UMain.mr.uWinExchangeCoin.mMsgList.Remove(this);
        }
    }
}
