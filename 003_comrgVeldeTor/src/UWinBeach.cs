/*
 * Shows a beach event notice window: a white backdrop with a header image and close button, a
 * loading panel, and a native web view that loads a notice page over it. Init builds the static
 * layer, then gets or creates the UniWebView component on VeldeTor.instance's object, clears its
 * cache and loads it. OnLoadComplete either shows the page or closes the window, and it removes
 * the loading panel in both cases. Dispose hides the web view, unhooks the five handlers and
 * destroys the component, and CloseWin calls it before removing the window through mRt. First,
 * Second and Third lay out fixed event text and icons under mAwardTxtList entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
    //海滩节活动查看界面
    public class UWinBeach : UWin
    {
        /// <summary>
        /// Root kept for CloseWin, which asks it to remove this window.
        /// </summary>
        public UMain mRt;
        public RgContainer mBeachCont;
        public RgContainer mLoadCont;
        RgTexture mHeadBg, mCaseBg, mTxtBg;
        UIScrollView mScrollView;
        RgContainer mMask;
        RgSprite tTxtBg;

        //奖励文字内容
        List<RgLabel> mAwardTxtList = new List<RgLabel>();
        /// <summary>
        /// Web view component shared on VeldeTor.instance's object; set to null once it has been
        /// destroyed or has asked to close.
        /// </summary>
        UniWebView mUniWeb;
        public UWinBeach() : base()
        {
        }

        #region 外部方法

        /// <summary>
        /// Static layer first, then the web view load, then the loading panel, which is parented to
        /// mBeachCont and so needs AddStatic to have run.
        /// </summary>
        public void Init(UMain _rt)
        {
            mRt = _rt;
            // Base setup uses the shared UMain.mr, while mRt keeps the root passed in.
            base.Init(UMain.mr, true);

            AddStatic();

            // The web view component lives on the shared VeldeTor object and is reused if it already
            // exists. Handlers, options and the URL are set only when the component is first
            // created.
            mUniWeb = VeldeTor.instance.gameObject.GetComponent<UniWebView>();
            if (mUniWeb == null)
            {
                mUniWeb = VeldeTor.instance.gameObject.AddComponent<UniWebView>();
                // Each handler added here is removed again in Dispose before the component is
                // destroyed.
                mUniWeb.OnReceivedMessage += OnReceivedMessage;
                mUniWeb.OnLoadComplete += OnLoadComplete;
                mUniWeb.OnWebViewShouldClose += OnWebViewShouldClose;
                mUniWeb.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;
                mUniWeb.InsetsForScreenOreitation += InsetsForScreenOreitation;

                mUniWeb.SetShowSpinnerWhenLoading(false);
                mUniWeb.zoomEnable = true;
                String notice = string.Empty;
                // The first non-empty notice in Dt.inst.dlist is used as the page address; a null
                // list or all-empty notices leave the fixed fallback below.
                if (Dt.inst.dlist != null)
                {
                    for (int i = 0; i < Dt.inst.dlist.Length; i++)
                    {
                        if (string.IsNullOrEmpty(Dt.inst.dlist[i].notice) == false)
                        {
                            notice = Dt.inst.dlist[i].notice;
                            break;
                        }
                    }
                }

                if (string.IsNullOrEmpty(notice))
                {
                    notice = "http://notice.example/2016/1462714207.html";
                }
                mUniWeb.url = notice;
            }
            //缓存
            mUniWeb.CleanCache();
            mUniWeb.Load();
            AddLoading();
        }
        #endregion

        #region 创建界面
        //创建加载界面
        void AddLoading()
        {
            mLoadCont = mLoadCont.Destory();
            // The loading panel sits at depth 1 in mBeachCont and stays until OnLoadComplete
            // destroys it.
            mLoadCont = RgCreator.CreateContainer(mBeachCont, "mLoadCont", 0, 0, 1);

            RgSprite c = RgCreator.CreateSprite(mLoadCont, "internalNGUI/Atlas/Base/Base", "Msg_Bg", 0, 0, 0);
            c.SetStyle(UIBasicSprite.Type.Sliced);
            c.SetWH(230, 290);
            RgLabel tTxt2 = RgCreator.CreateText(c.tf, "玩命加载中…", 0, -115, c.Depth + 1, 18);
            tTxt2.SetColor(0x555555ff);

            RgSprite tSp = RgCreator.CreateSprite(c.tf, "internalNGUI/Atlas/Base/Base", "wait_star", 0, 20, c.Depth + 1);
            // The star turns -359 degrees every 5 seconds in a loop, acting as a spinner.
            tSp.SetTweenRot(0, 0, -359, 5, UITweener.Style.Loop);

            // The frame effect's object can be null; only when it exists is it reparented into the
            // panel, drawn above the star and placed 30 units up.
            Effect _e = new Effect(new Vector3(0, 0, 0), EffectType.FrameEffect, "WaitAnime", 5, true, 15);
            if (_e.Go != null)
            {
                _e.Go.transform.parent = mLoadCont.tf;
                _e.Go.GetComponent<UISprite>().depth = tSp.Depth + 1;
                _e.Go.transform.localPosition = new Vector3(0, 30, 0);
                _e.Go.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        #endregion

        #region 业务逻辑处理

        void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
        {
            Debug.Log(message.rawMessage);
        }

        /// <summary>
        /// On failure the whole window closes, which disposes the web view. On either outcome the
        /// loading panel is destroyed.
        /// </summary>
        void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
        {
            if (success)
            {
                webView.Show();
            }
            else
            {
                Debug.Log("Something wrong in webview loading: " + errorMessage);
                CloseWin();
            }
            mLoadCont = mLoadCont.Destory();
        }

        /// <summary>
        /// Allows closing only for the component this window holds. Clearing mUniWeb makes the
        /// later Dispose skip hiding and destroying it.
        /// </summary>
        bool OnWebViewShouldClose(UniWebView webView)
        {
            if (webView == mUniWeb)
            {
                mUniWeb = null;
                return true;
            }
            return false;
        }
        void OnEvalJavaScriptFinished(UniWebView webView, string result)
        {
            Debug.Log("js result: " + result);
        }

        /// <summary>
        /// Insets scale with screen height. For a height of 1000 with Cf.IS_PAD true, the first
        /// value is 230 and the third is 140; otherwise they are 140 and 0. Both orientations
        /// return the same insets.
        /// </summary>
        UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
        {
            int EdgeWidth =0;
            int EdgeHeight = 0;
            if (Cf.IS_PAD)
            {
                EdgeWidth = (int)(UniWebViewHelper.screenHeight * 0.23); EdgeHeight = (int)(UniWebViewHelper.screenHeight * 0.14);
            }
            else
            {
                EdgeWidth = (int)(UniWebViewHelper.screenHeight * 0.14); EdgeHeight = 0;
            }

            if (orientation == UniWebViewOrientation.LandScape)
            {
                return new UniWebViewEdgeInsets(EdgeWidth, 0, EdgeHeight, 0);
            }
            else
            {
                return new UniWebViewEdgeInsets(EdgeWidth, 0, EdgeHeight, 0);
            }
        }
        #endregion

        #region 创建界面

        //创建静态展示
        public void AddStatic()
        {
            // Old container destroyed before recreation, and its panel depth is set to 5 so it
            // draws above panels with lower depth.
            mBeachCont = mBeachCont.Destory();
            mBeachCont = RgCreator.CreateContainer(this, "mBeachCont");
            mBeachCont.SetPanel().depth = 5;
            UtilUI.CreateCoverLayer(mBeachCont, 0xffffffff, 1, -1);
            mHeadBg = RgCreator.CreateTexture(mBeachCont, "externalNGUI/Textures/beach_01", "beach_01", 0, 275, 1, UIWidget.Pivot.Center, false);
            RgSprite mCover = RgCreator.CreateSprite(mHeadBg.tf, "internalNGUI/Atlas/Base5/Base5", "beach_02", 0, 0, mHeadBg.Depth + 1);
            //关闭按钮
            RgSprite mClose = RgCreator.CreateSprite(mHeadBg.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_05", 520, 0, mHeadBg.Depth + 1);
            // The close button runs the CloseWin override, which tears down the web view as well.
            mClose.GetEventLis(true, false, true).onClick += CloseWin;
        }

        /// <summary>
        /// Needs mAwardTxtList to hold at least one label and tTxtBg to be set. It draws two outfit
        /// cards at x 260 and 780 (260 + i * 520), each built from a clothes config.
        /// </summary>
        void First()
        {
            RgLabel tTxt2 = RgCreator.CreateText(mAwardTxtList[0].tf, "在沙滩派对的活动中, 玩家在获胜火有几率获得道具 海洋之心 ,通过凑齐一定数量的海洋之心,"
                + " 加上活动奖励建筑 日式料理店 出产的美味大餐, 即可从魔法商店将她们带回家！", 0, -25, tTxtBg.Depth + 1, 20, UIWidget.Pivot.TopLeft);
            tTxt2.SetColor(0x679d21ff);
            tTxt2.SetMaxWidth(1020);
            tTxt2.SpacingY = 5;
            int[] tClothId = new int[]{100103, 102301};
            for (int i = 0; i < 2; i++)
            {
                obdelin.CONFIG_CLOTHES config = TableMgr.inst.GetClothesData(tClothId[i]);
                RgTexture tBg = RgCreator.CreateTexture(tTxt2.tf, "externalNGUI/Textures/Clothes/" + config.cloth, config.cloth, 260+i*520, -330, tTxtBg.Depth+1,UIWidget.Pivot.Center,false);
                RgLabel tNum = RgCreator.CreateText(tBg.tf, "兑换需要：", -100, -290, tBg.Depth +1, 20, UIWidget.Pivot.Center);
                tNum.SetColor(0x2c8adcff);
                RgSprite item = RgCreator.CreateSprite(tNum.tf, "externalNGUI/Atlas/Item/Item", "6004", 70, 0, tNum.Depth + 1);
                item.SetScale(0.3f);
                RgLabel num = RgCreator.CreateText(tNum.tf, "X20", 110, 0, tNum.Depth + 1, 20, UIWidget.Pivot.Center);
                num.SetColor(0x2c8adcff);
                RgSprite item1 = RgCreator.CreateSprite(tNum.tf, "externalNGUI/Atlas/Item/Item", "6008", 180, 0, tNum.Depth + 1);
                item1.SetScale(0.3f);
                RgLabel num1 = RgCreator.CreateText(tNum.tf, "X10", 225, 0, tNum.Depth + 1, 20, UIWidget.Pivot.Center);
                num1.SetColor(0x2c8adcff);
                // Both cards share one layout; the second then changes its first amount to X15 and
                // its second icon to "6007".
                if(i==1)
                {
                    num.Text = "X15";
                    item1.mUISprite.spriteName = "6007";
                }
            }
            // Parallel arrays of eight entries. Rows sit 31 apart from y 106, so row 7 lands at
            // -111; captions are right-aligned at x 5 and values left-aligned at x 20.
            String[] tWord = new string[] { "少女", "稀有度", "职业类型", "最高职阶", "ATK", "HP", "SPEED", "终极技能" };
            String[] tName = new string[] { "神風怜", "SSR", "肉盾", "虚无制造者", "5000", "5050", "2.6", "虚空斩杀" };
            String[] tName2 = new string[] { "椎名紫", "SR", "法师", "圣言祭祀", "5555", "4700", "1.6", "言灵·盾" };
            for (int j = 0; j < 2; j++)
            {
                RgTexture tBg2 = RgCreator.CreateTexture(tTxt2.tf, "externalNGUI/Textures/d5", "d5", 260+j*520, -780, tTxt2.Depth + 1,UIWidget.Pivot.Center,false);
                for (int i = 0; i < 8; i++)
                {
                    RgLabel tWordLab = RgCreator.CreateText(tBg2.tf, tWord[i], 5, 106 - i * 31, tBg2.Depth + 1, 20, UIWidget.Pivot.Right);
                    RgLabel tLab = RgCreator.CreateText(tBg2.tf, tName[i], 20, 106 - i * 31, tBg2.Depth + 1, 20, UIWidget.Pivot.Left);
                    tLab.SetColor(0x4d4d4dff);
                    // The second stat card reuses the labels and swaps in tName2 values.
                    if(j==1)
                    {
                        tLab.Text = tName2[i];
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least two entries in mAwardTxtList. The run of spaces in the sentence leaves
        /// room for the two item icons and counts placed at x 150 to 290 on the same line.
        /// </summary>
        void Second()
        {
            RgLabel tTxt2 = RgCreator.CreateText(mAwardTxtList[1].tf, "在战斗中集齐                                  即可兑换本次的活动建筑：日式料理店。"
                , 50, -45, tTxtBg.Depth + 1, 20, UIWidget.Pivot.Left);
            tTxt2.SetColor(0x679d21ff);

            RgSprite item = RgCreator.CreateSprite(tTxt2.tf, "externalNGUI/Atlas/Item/Item", "6001", 150, 0, tTxt2.Depth + 1);
            item.SetScale(0.3f);
            RgLabel num = RgCreator.CreateText(tTxt2.tf, "X10", 194, 0, tTxt2.Depth + 1, 20, UIWidget.Pivot.Center);
            num.SetColor(0x679d21ff);
            RgSprite item1 = RgCreator.CreateSprite(tTxt2.tf, "externalNGUI/Atlas/Item/Item", "3005", 245, 0, tTxt2.Depth + 1);
            item1.SetScale(0.3f);
            RgLabel num1 = RgCreator.CreateText(tTxt2.tf, "X10", 290, 0, tTxt2.Depth + 1, 20, UIWidget.Pivot.Center);
            num1.SetColor(0x679d21ff);

            RgLabel tTxt3 = RgCreator.CreateText(mAwardTxtList[1].tf, "超美味！日式料理店！", 470, -50, tTxt2.Depth + 1, 25, UIWidget.Pivot.Center);
            tTxt3.SetColor(0x2c8adcff);

            RgTexture l1 = RgCreator.CreateTexture(mAwardTxtList[1].tf, "externalNGUI/Textures/Build/Build_900001", "Build_900001", 500, -260, tTxtBg.Depth + 1,UIWidget.Pivot.Center,false);

            // Two upgrade buildings at x 260 and 720, which need item "6009" x10 and x20
            // respectively.
            RgTexture l2 = RgCreator.CreateTexture(mAwardTxtList[1].tf, "externalNGUI/Textures/Build/Build_910001", "Build_910001", 260, -450, tTxtBg.Depth + 1,UIWidget.Pivot.Center,false);
            RgLabel tNum = RgCreator.CreateText(l2.tf, "升级需要：", -60, -160, l2.Depth + 1, 20, UIWidget.Pivot.Center);
            tNum.SetColor(0x2c8adcff);
            item = RgCreator.CreateSprite(tNum.tf, "externalNGUI/Atlas/Item/Item", "6009", 70, 0, tNum.Depth + 1);
            item.SetScale(0.4f);
            num = RgCreator.CreateText(tNum.tf, "X10", 115, 0, tNum.Depth + 1, 20, UIWidget.Pivot.Center);
            num.SetColor(0x679d21ff);

            RgTexture l3 = RgCreator.CreateTexture(mAwardTxtList[1].tf, "externalNGUI/Textures/Build/Build_920001", "Build_920001", 720, -450, tTxtBg.Depth + 1,UIWidget.Pivot.Center,false);
            RgLabel tNum1 = RgCreator.CreateText(l3.tf, "升级需要：", -60, -160, l3.Depth + 1, 20, UIWidget.Pivot.Center);
            tNum1.SetColor(0x2c8adcff);
            item = RgCreator.CreateSprite(tNum1.tf, "externalNGUI/Atlas/Item/Item", "6009", 70, 0, tNum1.Depth + 1);
            item.SetScale(0.4f);
            num = RgCreator.CreateText(tNum1.tf, "X20", 115, 0, tNum1.Depth + 1, 20, UIWidget.Pivot.Center);
            num.SetColor(0x679d21ff);

            RgLabel tFoot = RgCreator.CreateText(mAwardTxtList[1].tf, "招牌料理", 500, -680, tTxt2.Depth + 1, 25, UIWidget.Pivot.Center);
            tFoot.SetColor(0x2c8adcff);

            String[] tIcoName = new string[] { "6005", "6006", "6007", "6008" };
            String[] tNmName = new string[] { "烤扇贝", "乌贼刺身", "鲔鱼寿司", "海鲜大餐" };
            // Four dishes spaced 200 apart from -300, giving x values of -300, -100, 100 and 300
            // under the footer title.
            for (int i = 0; i < 4; i++)
            {
                RgSprite f1 = RgCreator.CreateSprite(tFoot.tf, "externalNGUI/Atlas/Item/Item", tIcoName[i], -300 + 200 * i, -80, tFoot.Depth + 1);
                RgLabel f2 = RgCreator.CreateText(f1.tf, tNmName[i], 0, -70, f1.Depth + 1, 20, UIWidget.Pivot.Center);
                f2.SetColor(0x2c8adcff);
            }
        }

        /// <summary>
        /// Needs at least three entries in mAwardTxtList, and first moves the third one to Y 50.
        /// </summary>
        void Third()
        {
            mAwardTxtList[2].Y = 50;

            RgLabel tTxt2 = RgCreator.CreateText(mAwardTxtList[2].tf, "活动素材", 500, -40, tTxtBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tTxt2.SetColor(0x2c8adcff);
            String[] tItemIcoArr = new String[] { "6004", "6001", "6002", "6003" };
            String[] tItemNameArr = new String[] { "海洋之心", "扇贝", "乌贼", "鲔鱼" };
            String[] tItemWordArr = new String[] { "稀有的海洋宝石，能够兑换豪华礼品。", "偶尔会藏有珍珠的美味食材。", "柔软的身体带来了无与伦比的口感。", "稀有的美味食材，能够做出神之料理。" };
            // Two-column grid: i % 2 picks x -260 or 280 and i / 2 picks the row 130 apart, so i =
            // 3 lands at (280, -230).
            for (int i = 0; i < 4; i++)
            {
                //底条
                RgSprite b1 = RgCreator.CreateSprite(tTxt2.tf, "internalNGUI/Atlas/Base5/Base5", "act_01", -260 + (i % 2) * 540, -100 - (i / 2) * 130, tTxt2.Depth + 1);
                //物品背景
                RgSprite b2 = RgCreator.CreateSprite(b1.tf, "externalNGUI/Atlas/Item/Item", "itembg3", -190, 0, b1.Depth + 1);
                //物品
                RgSprite item = RgCreator.CreateSprite(b2.tf, "externalNGUI/Atlas/Item/Item", tItemIcoArr[i], 0, 0, b2.Depth + 1);
                item.SetScale(0.7f);

                //标题
                RgLabel tLab = RgCreator.CreateText(b1.tf, tItemNameArr[i], -130, 30, b1.Depth + 1, 20, UIWidget.Pivot.Left);
                //说明
                RgLabel tExp = RgCreator.CreateText(b1.tf, tItemWordArr[i], -130, -5, b1.Depth + 1, 20, UIWidget.Pivot.Left);
                tLab.SetColor(0x2c8adcff);
                tExp.SetColor(0x4d4d4dff);
            }

            RgLabel tTxt3 = RgCreator.CreateText(mAwardTxtList[2].tf, "料理可兑换列表", 500, -420, tTxtBg.Depth + 1, 25, UIWidget.Pivot.Center);
            tTxt3.SetColor(0x2c8adcff);
            RgLabel tTxt4 = RgCreator.CreateText(mAwardTxtList[2].tf, "注：魔法商店内的兑换列表会每天进行一次刷新", 500, -450, tTxtBg.Depth + 1, 20, UIWidget.Pivot.Center);
            tTxt4.SetColor(0x2c8adcff);
            String[] tItemIcoArr2 = new String[] { "6009", "5002","4002", "4001","4005", "4004","4008", "4007","4011", "4010", "5001", "2024","2018", "2012","2006", "gold" };
            String[] tItemNameArr2 = new String[] { "珊瑚石", "高级招生券", "中级水宝石", "低级水宝石", "中级火宝石", "低级火宝石", "中级风宝石", "低级风宝石", "中级土宝石", "低级土宝石", "未知招生券", "星脉矿原石", "炽热魔杯", "耀晶石冠冕", "梦幻七彩水晶果冻", "水晶" };
            String[] tItemWordArr2 = new String[] { "主要用于日式料理店铺的升级！", "招募高稀有度魔法少女的卷轴", "水系少女提升中级职阶的必要道具！", "水系少女提升低级职阶的必要道具！", "火系少女提升中级职阶的必要道具！", "火系少女提升低级职阶的必要道具！", "风系少女提升中级职阶的必要道具！", "风系少女提升低级职阶的必要道具！", "风系少女提升中级职阶的必要道具！", "风系少女提升低级职阶的必要道具！", "偶尔能招募到魔女的不稳定卷轴！", "会发光的装饰宝石。", "少女喜欢使用的保暖魔导器。", "闪光的冠冕，少女喜爱的物件！", "美味的果冻蛋糕，少女十分喜欢！", "稀有的魔法宝石，用于大宗魔法交易。" };
            // Sixteen entries in the same two-column grid, starting at y -510, so the last row
            // sits at -1420. All three arrays must keep 16 items.
            for (int i = 0; i < 16; i++)
            {
                //底条
                RgSprite b1 = RgCreator.CreateSprite(tTxt2.tf, "internalNGUI/Atlas/Base5/Base5", "act_01", -260 + (i % 2) * 540, -510 - (i / 2) * 130, tTxt2.Depth + 1);
                //物品背景
                RgSprite b2 = RgCreator.CreateSprite(b1.tf, "externalNGUI/Atlas/Item/Item", "itembg3", -190, 0, b1.Depth + 1);
                //物品
                RgSprite item = RgCreator.CreateSprite(b2.tf, "externalNGUI/Atlas/Item/Item", tItemIcoArr2[i], 0, 0, b2.Depth + 1);
                // The "gold" icon keeps its native scale; every other icon is shrunk to 0.7.
                if (tItemIcoArr2[i] != "gold")
                {
                    item.SetScale(0.7f);
                }

                //标题
                RgLabel tLab = RgCreator.CreateText(b1.tf, tItemNameArr2[i], -130, 30, b1.Depth + 1, 20, UIWidget.Pivot.Left);
                //说明
                RgLabel tExp = RgCreator.CreateText(b1.tf, tItemWordArr2[i], -130, -5, b1.Depth + 1, 20, UIWidget.Pivot.Left);
                tLab.SetColor(0x2c8adcff);
                tExp.SetColor(0x4d4d4dff);
            }
        }

        #endregion

        #region 重写方法，
        /// <summary>
        /// Nulling mUniWeb after destroying it makes a second Dispose call skip the web view
        /// teardown.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (mUniWeb != null)
            {
                mUniWeb.Hide();
                mUniWeb.OnReceivedMessage -= OnReceivedMessage;
                mUniWeb.OnLoadComplete -= OnLoadComplete;
                mUniWeb.OnWebViewShouldClose -= OnWebViewShouldClose;
                mUniWeb.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;
                mUniWeb.InsetsForScreenOreitation -= InsetsForScreenOreitation;
                GameObject.Destroy(mUniWeb);
                mUniWeb = null;
            }
        }

        public override void CloseWin(GameObject _go = null)
        {
            // The web view is torn down first, then the base close, then the container and the
            // root's removal of this window.
            Dispose();
            base.CloseWin(_go);

            mBeachCont = mBeachCont.Destory();
            mRt.RemoveWinBeach();
            // When tp15 is 2, closing this window reopens the activity window through UMain.mr.
            if(Dt.inst.dCbb.tp15 == 2)
            {
                UMain.mr.UpdateWinActivity();
            }
        }
        #endregion
    }
}
