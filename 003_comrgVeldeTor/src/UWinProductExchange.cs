/*
 * Init builds the frame once, then fills the right-hand panel for mNpcType and starts the opening
 * line, which decides when the buttons become pressable. Every user action clears mCanPress and
 * sends one action request. The public reply handlers (UpdateBuy, UpdateSell, UpdateNeed,
 * UpdateOrder, UpdateFund) read the refreshed Dt data, rebuild the panel through ResetInfoCont and
 * let Talk turn mCanPress back on once the NPC's line ends. Shared state lives in Dt.inst and
 * TalkOnUIMgr.inst, so this window resets the talk manager's fields when it opens and stops its
 * talk when it is disposed.
 */
using System.Collections.Generic;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 事件NPC交易窗口: 收购(Buy),售卖(Sell),需求(Need),订单(Order),注资(Fund).
    /// 左边是NPC和对话气泡(TalkOnUIMgr), 右边是交易内容和按钮. NPC说话时 mCanPress 为 false, 按钮不响应.
    /// 行为请求: m1 收购, m2 售卖, m3 需求, m5/m6 订单拒绝/接受, m7/m8 注资拒绝/接受;
    /// 收购和售卖的 b 参数 1 为讲价, 2 为成交. 回复的 rs 为NPC回话(CONFIG_BUSSINESS)的 id.
    /// </summary>
    public class UWinProductExchange : UWin
    {
        private UMain mRt;

        /// <summary>
        /// Must be set before Init, because Init and AddStatic read it to pick the event id, the
        /// title and the panel.
        /// </summary>
        public NpcExchangeType mNpcType = NpcExchangeType.Buy;
        public RgContainer mCont;
        public CONFIG_ITEM mItemData;
        /// <summary>
        /// Gates every button callback; Talk turns it on when the NPC finishes or has nothing to
        /// say, and each request turns it off again.
        /// </summary>
        public bool mCanPress = false;

        private RgContainer mInfoCont;
        private RgLabel mPriceTxt;
        private RgLabel mGoldTxt;
        /// <summary>
        /// Read once in AddStatic from the Dt record that matches mNpcType; every request sends it
        /// as the a parameter, and it is 0 when that record is null.
        /// </summary>
        private int mEventID;

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;
            // The buttons stay inactive until the opening talk: for Need, UpdateNeed sets the flag
            // through Talk, and Order turns it on directly because it has no opening line.
            mCanPress = false;
            AddStatic();
            // TalkOnUIMgr 的打字要每帧推进
            RegisterUpdate(Tick);

            switch (mNpcType)
            {
                case NpcExchangeType.Buy:
                    UpdateBuy();
                    // UpdateBuy already calls Talk with the stored reply text, so this opening
                    // line, from the first row whose talk is npc1, is requested right after it.
                    Talk(GetBusinessIDByTalk("npc1"));
                    break;
                case NpcExchangeType.Sell:
                    UpdateSell();
                    Talk(GetBusinessIDByTalk("npc7"));
                    break;
                case NpcExchangeType.Need:
                    UpdateNeed(false);
                    break;
                case NpcExchangeType.Order:
                    AddOrder();
                    mCanPress = true;
                    break;
                case NpcExchangeType.Fund:
                    AddFund();
                    Talk(GetBusinessIDByTalk("npc22"));
                    break;
            }
        }

        #region --------------------UI----------------------

        public void AddStatic()
        {
            // The event id must be taken first, because GetSellerData below looks up the board NPC
            // by it.
            mEventID = GetEventID();

            mCont = RgCreator.CreateContainer(this, "mProductExchange");
            mCont.SetPanel().depth = 5;
            // The cover layer on this container intercepts clicks that fall outside the window
            // content.
            UtilUI.CreateCoverLayer(mCont);

            RgTexture tBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/pro_exchange01", "pro_exchange01", 0, 0, 1);
            tBg.GetCollider();

            RgSprite tClose = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 520, 290, tBg.Depth + 5);
            tClose.GetEventLis().onClick += CloseWin;

            // 金币
            RgSprite tGoldSp = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base2/Base2", "NHomeBotG", 430, 220, tBg.Depth + 1);
            RgCreator.CreateSprite(tGoldSp.tf, "internalNGUI/Atlas/Base/Base", "gold", -75, 0, tGoldSp.Depth + 1);
            // Right pivot at x 46 makes the number grow leftwards, toward the coin icon at -75.
            mGoldTxt = RgCreator.CreateText(tGoldSp.tf, Dt.inst.dCub.s.ToString(), 46, 0, tGoldSp.Depth + 1, 20, UIWidget.Pivot.Right);
            mGoldTxt.SetColor(0xfdc348ff);
            mGoldTxt.SetOutline(0x948058ff, 1, 1);

            string[] tTitles = new string[] { "收购", "售卖", "需求", "订单", "注资" };
            // The title is picked by using mNpcType as an index into this array, so the array
            // order must match the enum's numeric values.
            RgLabel tTitle = RgCreator.CreateText(mCont, tTitles[(int)mNpcType], 350, 280, tBg.Depth + 1, 30);
            tTitle.SetColor(0x4d4d4dff);

            // NPC和对话气泡, 只有找到事件NPC时才有
            TalkOnUIMgr.inst.mNpc = null;
            TalkOnUIMgr.inst.mTalkMsg = null;
            TalkOnUIMgr.inst.mNpcTalkData = null;
            CONFIG_NPCSELLER tSellerData = GetSellerData(mEventID);
            if (tSellerData != null)
            {
                TalkOnUIMgr.inst.MoveTalkTxt(mCont, tSellerData);
            }
        }

        /// <summary>
        /// 右边的交易内容, 每次刷新重建.
        /// </summary>
        private RgContainer ResetInfoCont()
        {
            // The previous panel is destroyed and replaced, so each reply handler starts from an
            // empty panel; mPriceTxt pointed into the old panel.
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mCont, "mInfoCont", 0, 0, 2);
            mPriceTxt = null;
            if (Dt.inst.dCub != null)
            {
                // Refreshing the gold here keeps the header in step with the reply that triggered
                // the rebuild.
                mGoldTxt.Text = Dt.inst.dCub.s.ToString();
            }
            return mInfoCont;
        }

        /// <summary>
        /// 物品图标, 名字和数量
        /// </summary>
        private CONFIG_ITEM AddItem(int _itemID, int _num, float _x, float _y)
        {
            CONFIG_ITEM tItemData = TableMgr.inst.GetItemData(_itemID);
            if (tItemData == null)
            {
                Debug.Log("物品不存在, id = " + _itemID);
                return null;
            }
            // Icons come from per-group item atlases, named Item followed by the item's iconteam.
            RgSprite tIcon = RgCreator.CreateSprite(mInfoCont, "externalNGUI/Atlas/Item/Item" + tItemData.iconteam, tItemData.icon, _x, _y, 1);
            RgLabel tName = RgCreator.CreateText(tIcon.tf, MultiLanguage.inst.Format(tItemData.name), 0, -60, tIcon.Depth + 1, 20);
            tName.SetColor(0x4d4d4dff);
            // The left-pivoted count at (40, -30) sits to the lower right of the icon.
            RgLabel tNum = RgCreator.CreateText(tIcon.tf, "×" + _num, 40, -30, tIcon.Depth + 1, 20, UIWidget.Pivot.Left);
            tNum.SetColor(0x4d4d4dff);
            return tItemData;
        }

        private void AddPrice(string _title, int _price)
        {
            RgLabel tTitle = RgCreator.CreateText(mInfoCont, _title, 180, -90, 1, 22, UIWidget.Pivot.Left);
            tTitle.SetColor(0x4d4d4dff);
            RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "gold", 280, -90, 1);
            mPriceTxt = RgCreator.CreateText(mInfoCont, _price.ToString(), 305, -90, 1, 24, UIWidget.Pivot.Left);
            mPriceTxt.SetColor(0xfdc348ff);
            mPriceTxt.SetOutline(0x948058ff, 1, 1);
        }

        /// <summary>
        /// 讲价按钮(收购加价, 售卖压价)
        /// </summary>
        private void AddPriceBtn(string _spriteAtlas, string _spriteName, MDele.MCallback _callback)
        {
            RgSprite tBtn = RgCreator.CreateSprite(mInfoCont, _spriteAtlas, _spriteName, 400, -90, 2);
            tBtn.SetWH(60, 60);
            // The closure checks mCanPress at click time rather than at build time, so a panel
            // built mid-talk becomes usable once Talk re-enables the flag.
            tBtn.GetEventLis().onClick += (GameObject _go) =>
            {
                if (mCanPress)
                {
                    _callback();
                }
            };
        }

        private RgSprite AddBtn(string _txt, string _spriteName, float _x, MDele.MCallback _callback)
        {
            // All main buttons share y -205; callers place the left decline or leave button at x
            // 150 and the right button at 350.
            RgSprite tBtn = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", _spriteName, _x, -205, 2);
            tBtn.SetStyle(UIBasicSprite.Type.Sliced);
            tBtn.SetWH(170, 70);
            RgLabel tTxt = RgCreator.CreateText(tBtn.tf, _txt, 0, 0, tBtn.Depth + 1, 30);
            tTxt.SetOutline(0x4d4d4dff, 1, 1);
            tBtn.GetEventLis().onClick += (GameObject _go) =>
            {
                if (mCanPress)
                {
                    _callback();
                }
            };
            return tBtn;
        }

        private void AddOrder()
        {
            ResetInfoCont();
            DNetNpcOrder tData = Dt.inst.dNpcorder;
            if (tData == null)
            {
                return;
            }
            // 订单要的物品, 每件 m 金币
            int tTotal = 0;
            if (tData.ts != null)
            {
                for (int i = 0; i < tData.ts.Count; i++)
                {
                    // Items go three per row, 120 apart, with rows 130 apart: i = 4 lands at x 230
                    // + 1*120 = 350, y 150 - 1*130 = 20.
                    CONFIG_ITEM tItem = AddItem(tData.ts[i].i, tData.ts[i].n, 230 + (i % 3) * 120, 150 - (i / 3) * 130);
                    if (i == 0)
                    {
                        // mItemData keeps only the first item's table row.
                        mItemData = tItem;
                    }
                    // The reward sums count times unit price over all items: 2 at 50 plus 1 at 30
                    // gives 130.
                    tTotal += tData.ts[i].n * tData.ts[i].m;
                }
            }
            AddPrice("报酬", tTotal);
            AddBtn("拒绝", "blueBtn_bg", 150, () =>
            {
                mCanPress = false;
                // This only sends the request; UpdateOrder, run on the reply, closes the window.
                RgNetwork.SendHttp(mRt, "action", "&key=m5&a=" + mEventID, 0);
            });
            AddBtn("接受", "redBtn_bg", 350, () =>
            {
                mCanPress = false;
                RgNetwork.SendHttp(mRt, "action", "&key=m6&a=" + mEventID, 0);
            });
        }

        private void AddFund()
        {
            ResetInfoCont();
            DNetNpcFund tData = Dt.inst.dNpcfund;
            if (tData == null)
            {
                return;
            }
            // 注资要付出的物品
            if (tData.ts != null)
            {
                for (int i = 0; i < tData.ts.Count; i++)
                {
                    CONFIG_ITEM tItem = AddItem(tData.ts[i].i, tData.ts[i].n, 230 + (i % 3) * 120, 150 - (i / 3) * 130);
                    if (i == 0)
                    {
                        mItemData = tItem;
                    }
                }
            }
            AddBtn("拒绝", "blueBtn_bg", 150, () =>
            {
                mCanPress = false;
                RgNetwork.SendHttp(mRt, "action", "&key=m7&a=" + mEventID, 0);
                // 拒绝不等回复, 直接离开
                CloseWin();
            });
            AddBtn("注资", "redBtn_bg", 350, () =>
            {
                mCanPress = false;
                // Accepting keeps the window open until the reply reaches UpdateFund, which shows
                // the prompt and closes it.
                RgNetwork.SendHttp(mRt, "action", "&key=m8&a=" + mEventID, 0);
            });
        }

        #endregion

        #region --------------------操作----------------------

        /// <summary>
        /// 讲价: 收购时请NPC加价
        /// </summary>
        public void UpPrice()
        {
            mCanPress = false;
            // Only the Buy and Sell panels attach this method to a button, so the switch covers
            // just those two; b=1 asks to bargain.
            switch (mNpcType)
            {
                case NpcExchangeType.Buy:
                    RgNetwork.SendHttp(mRt, "action", "&key=m1&a=" + mEventID + "&b=1", 0);
                    break;
                case NpcExchangeType.Sell:
                    RgNetwork.SendHttp(mRt, "action", "&key=m2&a=" + mEventID + "&b=1", 0);
                    break;
            }
        }

        /// <summary>
        /// 按当前价格成交; 需求时购买需求卡片
        /// </summary>
        public void SureToBuy()
        {
            switch (mNpcType)
            {
                case NpcExchangeType.Buy:
                    mCanPress = false;
                    RgNetwork.SendHttp(mRt, "action", "&key=m1&a=" + mEventID + "&b=2", 0);
                    break;
                case NpcExchangeType.Sell:
                    // Sell and Need check gold locally before sending: with 80 gold and a price of
                    // 100 the prompt shows and the buttons stay usable. Buy needs no check because
                    // the player is the one receiving gold.
                    if (Dt.inst.dNpcsell != null && Dt.inst.dCub.s < Dt.inst.dNpcsell.p)
                    {
                        UWinTool.ShowTextPrompt(mRt, "金币不足");
                        return;
                    }
                    mCanPress = false;
                    RgNetwork.SendHttp(mRt, "action", "&key=m2&a=" + mEventID + "&b=2", 0);
                    break;
                case NpcExchangeType.Need:
                    if (Dt.inst.dNpcneed != null && Dt.inst.dCub.s < Dt.inst.dNpcneed.p)
                    {
                        UWinTool.ShowTextPrompt(mRt, "金币不足");
                        return;
                    }
                    mCanPress = false;
                    // Buying the need card is key m3 with b=1.
                    RgNetwork.SendHttp(mRt, "action", "&key=m3&a=" + mEventID + "&b=1", 0);
                    break;
            }
        }

        #endregion

        #region --------------------回复----------------------

        /// <summary>
        /// 收购数据变化. dNpcbuy 为空表示已成交或NPC离开, 说完回话后关闭.
        /// </summary>
        public void UpdateBuy()
        {
            if (Dt.inst.dNpcbuy == null)
            {
                // The pending reply text is taken and cleared before talking, so a later update
                // does not replay it. The window closes after the NPC finishes, or at once when
                // Talk finds nothing to say.
                string tRs = Dt.inst.npcPricers;
                Dt.inst.npcPricers = null;
                Talk(tRs, () => { CloseWin(); });
                return;
            }
            DNetNpcBuy tData = Dt.inst.dNpcbuy;
            // The panel is rebuilt before Talk, so the new price is visible while the NPC speaks.
            ResetInfoCont();
            mItemData = AddItem(tData.iid, tData.n, 350, 120);
            AddPrice("收购价", tData.p);
            AddPriceBtn("internalNGUI/Atlas/Base/Base", "num_add", UpPrice);
            AddBtn("卖出", "redBtn_bg", 350, SureToBuy);
            Talk(Dt.inst.npcPricers);
            Dt.inst.npcPricers = null;
        }

        /// <summary>
        /// 售卖数据变化. dNpcsell 为空表示已成交或NPC离开, 说完回话后关闭.
        /// </summary>
        public void UpdateSell()
        {
            if (Dt.inst.dNpcsell == null)
            {
                string tRs = Dt.inst.npcPricers;
                Dt.inst.npcPricers = null;
                Talk(tRs, () => { CloseWin(); });
                return;
            }
            DNetNpcSell tData = Dt.inst.dNpcsell;
            ResetInfoCont();
            mItemData = AddItem(tData.iid, tData.n, 350, 120);
            AddPrice("售价", tData.p);
            // Both bargain buttons call UpPrice; only the sprite and, inside UpPrice, the request
            // key differ.
            AddPriceBtn("internalNGUI/Atlas/Base2/Base2", "jian", UpPrice);
            AddBtn("买入", "redBtn_bg", 350, SureToBuy);
            Talk(Dt.inst.npcPricers);
            Dt.inst.npcPricers = null;
        }

        /// <summary>
        /// 需求. _isBuy 为 true 时已买下需求卡片, 回复带来的收购数据转到收购界面; 否则刷新需求内容.
        /// </summary>
        public void UpdateNeed(bool _isBuy)
        {
            if (_isBuy)
            {
                // After the card is bought, UMain switches the window to the Buy view instead of
                // this method refreshing it here.
                mRt.UpdateWinProductExchange(NpcExchangeType.Buy);
                return;
            }
            ResetInfoCont();
            DNetNpcNeed tData = Dt.inst.dNpcneed;
            if (tData != null)
            {
                // 需求的物品
                if (tData.ts != null)
                {
                    for (int i = 0; i < tData.ts.Count; i++)
                    {
                        CONFIG_ITEM tItem = AddItem(tData.ts[i].i, tData.ts[i].n, 230 + (i % 3) * 120, 150 - (i / 3) * 130);
                        if (i == 0)
                        {
                            mItemData = tItem;
                        }
                    }
                }
                // Need shows the card price in the price row, and SureToBuy compares that same p
                // against the player's gold.
                AddPrice("需求卡片", tData.p);
                AddBtn("离开", "blueBtn_bg", 150, () => { CloseWin(); });
                AddBtn("购买", "redBtn_bg", 350, SureToBuy);
            }
            // Talk runs even when dNpcneed is null, so the reply text still plays and Talk decides
            // when the buttons unlock.
            Talk(Dt.inst.needrs);
            Dt.inst.needrs = null;
        }

        /// <summary>
        /// 订单. _isCommit 为 true 时已接受订单, 否则已拒绝; 都关闭窗口.
        /// </summary>
        public void UpdateOrder(bool _isCommit)
        {
            if (_isCommit)
            {
                UWinTool.ShowTextPrompt(mRt, "已接受订单");
            }
            // Both outcomes close the window, and CloseWin also asks UMain to drop it.
            CloseWin();
        }

        /// <summary>
        /// 注资. _isAccept 为 true 时已注资, 否则已拒绝; 都关闭窗口.
        /// </summary>
        public void UpdateFund(bool _isAccept)
        {
            if (_isAccept)
            {
                UWinTool.ShowTextPrompt(mRt, "注资成功");
            }
            CloseWin();
        }

        #endregion

        #region --------------------对话----------------------

        private void Tick()
        {
            // Drives TalkOnUIMgr each frame while this window is registered; Dispose unregisters
            // it.
            TalkOnUIMgr.inst.Tick();
        }

        /// <summary>
        /// NPC说一句回话(CONFIG_BUSSINESS 的 id, 台词为 npc1..npc26), 说完后可以再按. 没有这句话或没有NPC时直接回调.
        /// </summary>
        private void Talk(string _businessID, MDele.MCallback _dele = null)
        {
            CONFIG_BUSSINESS tData = GetBusinessData(_businessID);
            // The NPC speaks only if the row exists, its talk starts with npc, and AddStatic found
            // a board NPC to fill the manager's fields. Otherwise the buttons unlock and the
            // callback runs at once, which is how UpdateBuy closes immediately when no NPC is
            // shown.
            if (tData == null || string.IsNullOrEmpty(tData.talk) || !tData.talk.StartsWith("npc") || TalkOnUIMgr.inst.mNpc == null || TalkOnUIMgr.inst.mTalkMsg == null || TalkOnUIMgr.inst.mNpcTalkData == null)
            {
                mCanPress = true;
                if (_dele != null)
                {
                    _dele();
                }
                return;
            }
            mCanPress = false;
            TalkOnUIMgr.inst.UpdateTalk(tData, _dele);
        }

        private CONFIG_BUSSINESS GetBusinessData(string _id)
        {
            if (string.IsNullOrEmpty(_id))
            {
                return null;
            }
            // A linear scan returns the first row with a matching id, or null when there is none.
            foreach (CONFIG_BUSSINESS data in TableMgr.inst.BusinessArray.items)
            {
                if (data.id == _id)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// 开场白: 第一句用这个台词(npc1..npc26)的回话
        /// </summary>
        private string GetBusinessIDByTalk(string _talk)
        {
            foreach (CONFIG_BUSSINESS data in TableMgr.inst.BusinessArray.items)
            {
                // The first row whose talk equals the key wins; a null result makes Talk skip
                // straight to unlocking the buttons.
                if (data.talk == _talk)
                {
                    return data.id;
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// 当前交易的事件id(点事件NPC时发的 a), 回复里是 id.
        /// </summary>
        private int GetEventID()
        {
            switch (mNpcType)
            {
                case NpcExchangeType.Buy: return Dt.inst.dNpcbuy != null ? Dt.inst.dNpcbuy.id : 0;
                case NpcExchangeType.Sell: return Dt.inst.dNpcsell != null ? Dt.inst.dNpcsell.id : 0;
                case NpcExchangeType.Need: return Dt.inst.dNpcneed != null ? Dt.inst.dNpcneed.id : 0;
                case NpcExchangeType.Order: return Dt.inst.dNpcorder != null ? Dt.inst.dNpcorder.id : 0;
                case NpcExchangeType.Fund: return Dt.inst.dNpcfund != null ? Dt.inst.dNpcfund.id : 0;
            }
            return 0;
        }

        /// <summary>
        /// 棋盘上这个事件的NPC的配置
        /// </summary>
        private CONFIG_NPCSELLER GetSellerData(int _eventID)
        {
            foreach (Actor tActor in ActorManager.inst.m_ActorsDic.Values)
            {
                // Only event actors whose mBid equals the event id match, and the first match is
                // used.
                if (tActor.mNpcType == ActorType.evt && tActor.mBid == _eventID)
                {
                    return tActor.mEvtNpcData;
                }
            }
            return null;
        }

        //资源销毁事件
        public override void Dispose()
        {
            UnRegisterUpdate(Tick);
            // 停掉这个窗口NPC的对话
            TalkOnUIMgr.inst.mRun = null;
            if (TalkOnUIMgr.inst.mShakeTask != null)
            {
                // Stopping through TaskManager lets the shake routine's finally blocks run.
                TaskManager.inst.StopTask(TalkOnUIMgr.inst.mShakeTask);
                TalkOnUIMgr.inst.mShakeTask = null;
            }
            base.Dispose();
        }

        //窗口关闭
        public override void CloseWin(GameObject _go = null)
        {
            base.CloseWin(_go);
            // mCont is destroyed after the base close, then UMain is told to drop its reference to
            // this window.
            mCont = UtilG.Destory(mCont);
            mRt.RemoveWinProductExchange();
        }
    }
}
