/*
 * Runs a café date screen: the player picks a girl from the entries in Dt.inst.dMgCoffee, brings
 * her in as an animated NPC, pays silver to serve a dish, and then sees her fullness and bond
 * level refresh. The two bottom buttons change role with mIsDating, and the flags mHasFood,
 * mFirstTalk, mLastTalk and mCanQuiting decide which clicks are accepted while talk lines play.
 * Talk text is typed out by the DoRun iterator, which Tick advances once per frame. When a line
 * ends, DoRun can call UpdateFullness, whose tween may start a closing line that leads to DateOver
 * and, on one branch, to GotGift. mGirlIndex ties every step to the chosen entry in mGirlList.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.VeldeTor
{
    /// <summary>
    /// The screen is built once in Init. Each date then adds and removes the NPC, food, heart and
    /// picker containers under mCont.
    /// </summary>
    public class UWinCoffee:UWin
    {
        /// <summary>
        /// Holds one tile of the selection grid: values copied from one Dt.inst.dMgCoffee.fs entry,
        /// the table rows looked up for it, and the sprites built for it. UpdateFullness rewrites
        /// the numeric fields after each meal.
        /// </summary>
        public class SelectGirls
        {
            public int mClothId;
            /// <summary>
            /// Bond level, read from the entry's blvl field. Girls below 5 are refused when clicked
            /// in the picker.
            /// </summary>
            public int mQLevel;
            /// <summary>
            /// Card id. It is sent with the order request and used to look up the stat lists shown
            /// on a level-up.
            /// </summary>
            public int mCardID;
            /// <summary>
            /// Fullness. The food bar is drawn 3 width units per point.
            /// </summary>
            public int mFullNum;
            /// <summary>
            /// Progress string in a/b form, shown as-is in the heart label.
            /// </summary>
            public string mCurQ;
            /// <summary>
            /// The a part divided by the b part of mCurQ. For example, "300/1000" gives 0.3, which
            /// is used as the heart bar fill.
            /// </summary>
            public float mQPercent;
            public RgSprite mHeadBg;
            /// <summary>
            /// Highlight frame. The click handler turns it on for the selected index and off for
            /// every other tile.
            /// </summary>
            public RgSprite mSelectBg;
            public obdelin.CONFIG_CLOTHES mClothesData;
            public obdelin.CONFIG_MAGICGIRL mMagicGirlData;
        }
        UMain mRt;
        RgContainer mCont;
        RgContainer mGirlsCont;
        RgContainer mNpcCont;
        RgContainer mGiftCont;
        RgContainer mHeartCont;
        public RgContainer tWinContcw;
        /// <summary>
        /// Sorted by level before its tiles are built, so each tile's listener parameter indexes
        /// straight into this list.
        /// </summary>
        List<SelectGirls> mGirlList = new List<SelectGirls>();
        /// <summary>
        /// -1 means no girl is selected. EatState, GirlQInfo, UpdateHeart and ChangeFeels index
        /// mGirlList with it, so it must be valid while a date runs.
        /// </summary>
        int mGirlIndex = -1;
        RgTexture mCaseBg;
        RgTexture mBottomBg;
        RgSprite mNpc;
        RgTexture mGirlsBg;
        /// <summary>
        /// Wink tasks returned by UWinTool.CreatNpc and StartWink. ChangeFeels stops them before it
        /// swaps the face.
        /// </summary>
        public ITask[] mEyeTask;
        public RgSprite mNpcMouth;
        public RgSprite mNpcEye;
        public RgContainer mGirlsMask;
        public UIScrollView mGirlsScroll;
        RgLabel mDateTxt;
        RgLabel mLeaveTxt;
        /// <summary>
        /// True from CreatNpc until DateOver. It decides what the invite and leave buttons do.
        /// </summary>
        bool mIsDating = false;
        public RgSprite mHeartBg;
        public RgLabel mHeartLevel;
        public RgLabel mHeartValue;
        RgSprite mFoodBg;
        RgSprite mCurFood;
        obdelin.CONFIG_ITEM mCurFoodData;
        RgLabel mMsg;
        RgLabel mFoodState;
        RgSprite mPriceState;
        RgSprite mFoodFrontBg;
        public int mFoodValue;
        /// <summary>
        /// Task running the ChangeFeels coroutine. ChangeActorFeel stops it before starting a new
        /// one, so only one expression change runs at a time.
        /// </summary>
        public ITask mNpcTask;
        RgSprite tNpcTalkBg;
        RgLabel tTalkMsg;
        /// <summary>
        /// Typing state shared by UpdateTalk and DoRun: mIndex is the current character, mStr the
        /// prefix shown so far, mRun the iterator Tick steps and mMessageArray the full line.
        /// </summary>
        int mIndex;
        string mStr;
        IEnumerator mRun;
        char[] mMessageArray;
        /// <summary>
        /// Shake task started by CreatFood. It is stopped before a new one starts so shakes do not
        /// stack.
        /// </summary>
        public ITask mShakeTask;
        public RgLabel tGoldTxt;
        /// <summary>
        /// Set when an order request is sent. While it is true, further orders are refused and the
        /// end of a non-closing talk line calls UpdateFullness.
        /// </summary>
        bool mHasFood = false;
        /// <summary>
        /// Set when the picker opens and cleared when the NPC's intro line finishes. Ordering is
        /// blocked in between.
        /// </summary>
        bool mFirstTalk = false;
        /// <summary>
        /// Marks that the closing line is playing, so its end does not trigger UpdateFullness
        /// again.
        /// </summary>
        bool mLastTalk = false;
        /// <summary>
        /// Maps a food item id to the localization key of the line spoken after that dish is
        /// served.
        /// </summary>
        public Dictionary<int,string> mFoodTxtDic = new Dictionary<int,string>();
        /// <summary>
        /// Cleared by the first end-date click and restored by DateOver, so repeated clicks cannot
        /// start a second closing line.
        /// </summary>
        bool mCanQuiting = true;
		public UWinCoffee()
		{
		}
        /// <summary>
        /// base.Init runs first and the root is stored before AddStatic, because the button
        /// handlers built there use mRt.
        /// </summary>
        public override void Init(UMain _rt)
        {
            base.Init(_rt);
            mRt = _rt;
            AddStatic();
            // Without this registration mRun is never stepped, and typed talk lines and their
            // callbacks never run.
            RegisterUpdate(Tick);
        }
        public void AddStatic()
        {
            mCont = RgCreator.CreateContainer(this, "mToyEggMain");
            // The cover layer and depth 5 put this panel above the scene. AddGirls later raises
            // this same panel to depth 6.
            UtilUI.CreateCoverLayer(mCont);
            mCont.SetPanel().depth = 5;
            Debug.Log("咖啡馆！！！！");
            mCaseBg = RgCreator.CreateTexture(mCont,"externalNGUI/Textures/coffee01","coffee01");
            mBottomBg = RgCreator.CreateTexture(mCaseBg.tf,"externalNGUI/Textures/coffee02","coffee01",0,-220f,mCaseBg.Depth+5);
            mMsg = RgCreator.CreateText(mBottomBg.tf,"邀请一位少女来约会吧.",0f,-75f,mBottomBg.Depth+1,25,UIWidget.Pivot.Center);
            mMsg.SetColor(0xef6f70ff);
            mMsg.SetOutline(Color.white,2,2);

            RgSprite tTitleSp = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base/Base","dorm_02",420f,270f,mCaseBg.Depth+1);
            RgLabel tAddTxt = RgCreator.CreateText(tTitleSp.tf,"咖啡店",0,0,tTitleSp.Depth+1,25);
            tAddTxt.SetColor(0x027de7ff);

            RgSprite tGoldSp = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base2/Base2","NHomeBotG",430f,200f,mCaseBg.Depth+1);
            RgSprite tGoldIcon = RgCreator.CreateSprite(tGoldSp.tf,"internalNGUI/Atlas/Base/Base","gold",-75f,0f,tGoldSp.Depth+1);
            // Shows the player's current silver from Dt.inst.dCub.s. UpdateCoinNum rewrites it
            // after a purchase.
            tGoldTxt = RgCreator.CreateText(tGoldSp.tf,Dt.inst.dCub.s.ToString(),46f,0f,tGoldSp.Depth+1,20,UIWidget.Pivot.Right);
            tGoldTxt.SetColor(0xfdc348ff);
            tGoldTxt.SetOutline(0x948058ff,1,1);

            RgSprite tDateSp = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base2/Base2","binfo_09",-450f,-270f,mCaseBg.Depth+1);
            mDateTxt = RgCreator.CreateText(tDateSp.tf,"邀请",0,0,tDateSp.Depth+1,38);
            mDateTxt.SpacingX = 10;
            mDateTxt.SetOutline(0x4d4d4dff,1,1);
            // When no date is running, the click opens the picker. During a date, the first click
            // plays the localized closing line and ends the date in its callback.
            tDateSp.GetEventLis().onClick +=
                (go)=>{
                if(!mIsDating)
                {
                    Debug.Log("邀请!!!");
                    mFirstTalk = true;
                    AddGirls();
                }
                else
                {
                    if(mCanQuiting)
                    {
                        mCanQuiting = false;
                        // If there is no talk bubble, no line plays, so this click does not reach
                        // DateOver and mCanQuiting stays false.
                        if(tNpcTalkBg!=null)
                        {
                            tNpcTalkBg.active = true;
                            UpdateTalk(MultiLanguage.inst.Format("15875"),()=>{
                                DateOver();
                            });
                        } 
                     }
                 }   
            };

            RgSprite tLeaveSp = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base2/Base2","binfo_10",450f,-270f,mCaseBg.Depth+1);
            mLeaveTxt = RgCreator.CreateText(tLeaveSp.tf,"离开",0,0,tLeaveSp.Depth+1,38);
            mLeaveTxt.SpacingX = 10;
            mLeaveTxt.SetOutline(0x4d4d4dff,1,1);
            // When no date is running, the click closes the window. During a date it places an
            // order for the selected girl.
            tLeaveSp.GetEventLis().onClick +=
                (go)=>{
                    if(!mIsDating)
                    {
                        CloseWin(go);
                    }
                    else
                    {
                        // An order is accepted only when no meal is outstanding and the intro line
                        // has finished.
                        if(!mHasFood&&!mFirstTalk)
                        {
                            // For example, with 50 silver and a cost of 60, the prompt is shown
                            // and no request is sent.
                            if(Dt.inst.dCub.s>=Dt.inst.dMgCoffee.costsilver)
                            {
                                // The flag is set before the request goes out, so clicks made
                                // while the response is pending are ignored.
                                mHasFood = true;
                                // The request carries the selected girl's card id. mGirlIndex is
                                // valid here because a date can only begin from a selection.
                                RgNetwork.SendHttp(mRt,"action", "&key=n5&a=" + mGirlList[mGirlIndex].mCardID, 1);
                            }
                            else
                            {
                                UWinTool.ShowTextPrompt(mRt,"您的金钱不足,本店未开通学院长赊账功能",10);
                            }
                        }
                    }
                };
          
                // AddStatic must run only once per instance, because Dictionary.Add throws on a
                // repeated key. Dishes whose id is missing here get no line in CreatFood.
                mFoodTxtDic.Add(6076,"15862");
                mFoodTxtDic.Add(6077,"15863");
                mFoodTxtDic.Add(6078,"15864");
                mFoodTxtDic.Add(6079,"15865");
                mFoodTxtDic.Add(2001,"15866");
                mFoodTxtDic.Add(2002,"15867");
                mFoodTxtDic.Add(2003,"15868");
                mFoodTxtDic.Add(2004,"15869");
                mFoodTxtDic.Add(2005,"15870");
                mFoodTxtDic.Add(2006,"15871");
           

        }
        /// <summary>
        /// Re-reads the silver balance from Dt.inst.dCub.s into the header label.
        /// </summary>
        public void UpdateCoinNum()
        {
            tGoldTxt .Text  = Dt.inst.dCub.s.ToString();
            
        }
        /// <summary>
        /// Plays the serving sequence for mCurFoodData: the NPC shakes and smiles, and the dish
        /// icon pops in, fades and rises away. The matching talk line then starts.
        /// </summary>
        public void CreatFood()
        {
            UpdateCoinNum();
            if(mShakeTask!=null)
            {
                TaskManager.inst.StopTask(mShakeTask);
                mShakeTask = null;
            }
            mShakeTask = TalkMgr.inst.NpcShake(mNpc,TalkShake.UpDown);

            // Passing true makes ChangeFeels pick the fixed happy face instead of a random one.
            ChangeActorFeel(true);
            Debug.Log(mCurFoodData.id);
            
            // The atlas path is "externalNGUI/Atlas/Item/Item" plus the item's iconteam, and the
            // sprite name is the item's icon.
            mCurFood = RgCreator.CreateSprite(mBottomBg.tf,"externalNGUI/Atlas/Item/Item"+mCurFoodData.iconteam,mCurFoodData.icon,0,45F,mBottomBg.Depth+1);
            mCurFood .SetScale(0.1F);
            // Grows the icon from 0.1 to full scale over 0.5 s. The remaining steps run when this
            // finishes.
            TweenScale tw = mCurFood.SetTweenTowardScale(1f,0.5f,UITweener.Style.Once,UITweener.Method.EaseOut);
            EventDelegate.Add(tw.onFinished,()=>{

                mCurFood.SetTweenTowardAlpha(0.1f,1f,UITweener.Style.Once);
                 // Rises 300 units over 1 s while fading toward 0.1 alpha. The sprite is destroyed
                 // when the rise ends.
                 TweenPosition tp = mCurFood.SetTweenTowardPos(0f,300f,1f,UITweener.Style.Once,UITweener.Method.EaseOut);
                 EventDelegate.Add(tp.onFinished,()=>{
                     mCurFood = UtilG.Destory<RgSprite>(mCurFood);
                     mCurFood = null;
                     if(tNpcTalkBg!=null)
                     {
                         tNpcTalkBg.active = true;
                         // Scanning for a matching key acts as a dictionary lookup. If the id has
                         // no entry, no line starts, so the end-of-talk step that calls
                         // UpdateFullness does not run either.
                         foreach(KeyValuePair<int,string> k in mFoodTxtDic)
                         {
                             if(k.Key == mCurFoodData.id)
                             {
                                UpdateTalk(MultiLanguage.inst.Format(k.Value));
                             }
                         }
                     }
                 },true);
 

                // Runs as soon as the rise starts, a second before the talk line is chosen.
                // mCurFoodData therefore already holds whatever CreatFoodInfo reloads from Dt when
                // the loop above reads it.
                CreatFoodInfo();
            },true);
        }
        /// <summary>
        /// Rebuilds the girl picker from scratch on each open, destroying any previous one first.
        /// </summary>
        public void AddGirls()
        {
            mGirlsCont = UtilG.Destory<RgContainer>(mGirlsCont);
            mGirlsCont = RgCreator.CreateContainer(mCont,"mGirlsCont",0,0,5);
            UtilUI.CreateCoverLayer(mGirlsCont,255,0.3f);
            mCont.SetPanel().depth = 6;
            mGirlsBg = RgCreator.CreateTexture(mGirlsCont,"externalNGUI/Textures/cm_bot1","cm_bot1",0,0,mCaseBg.Depth+15);
            RgLabel tTipLevelTxt = RgCreator.CreateText(mGirlsBg.tf,"选择少女",-10,175f,mGirlsBg.Depth+1,30,UIWidget.Pivot.Center);
            tTipLevelTxt.SetColor(0x15718aff);

            RgSprite tCloseBtn = RgCreator.CreateSprite(mGirlsBg.tf,"internalNGUI/Atlas/Base4/Base4","maintip_close",315,167,mGirlsBg.Depth+1);
            tCloseBtn.GetEventLis().onClick +=
                  (c)=>{
                        // Closing the picker only destroys it. Date state is unchanged.
                        mGirlsCont = UtilG.Destory<RgContainer>(mGirlsCont);
                };

            RgSprite tMaskScrollbg = RgCreator.CreateSprite(mGirlsBg.tf,"internalNGUI/Atlas/Base2/Base2","ready_outbot",-10f,20f,mGirlsBg.Depth+1);
            tMaskScrollbg.SetWH(620,260);

            // The soft-clip mask is 610×245 and centred at (-10, 20). Tiles are parented inside it
            // and scroll vertically through mGirlsScroll.
            mGirlsMask = UtilUI.CreateMask(mGirlsCont,new Vector3(-10,20,0),new Vector4(0,0,610,245),10,UIDrawCall.Clipping.SoftClip);
            mGirlsScroll  = mGirlsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical,UIWidget.Pivot.Top,5f);
            tMaskScrollbg .SetDrag(mGirlsScroll);

            RgSprite tInviteBtn = RgCreator.CreateSprite(mGirlsBg.tf,"internalNGUI/Atlas/Base/Base","redBtn_bg",0f,-150f,mGirlsBg.Depth+1,UIWidget.Pivot.Center);
            // The invite button stays grey until a valid girl is selected.
            tInviteBtn.SetColor(Color.gray);
            RgLabel tEnterTxt = RgCreator.CreateText(tInviteBtn.tf,"邀请",0f,0,tInviteBtn.Depth+1,25);
            tEnterTxt.SpacingX = 10;
            tEnterTxt.SetOutline(0xef6f70ff,1,1);
            tInviteBtn.GetEventLis().onClick +=
                  (a) => {
                        Debug.Log("邀请!!!");
                        // Clicks do nothing until a tile with level 5 or above has been selected.
                        if(mGirlIndex!=-1)
                        {
                            mGirlsCont = UtilG.Destory<RgContainer>(mGirlsCont);
                            // The clothes row's acter field is parsed as the actor id for the NPC.
                            // A non-numeric value makes int.Parse throw.
                            CreatNpc(int.Parse(mGirlList[mGirlIndex].mClothesData.acter));
                        }

                };

            // With no entries, only a hint label is placed in the mask and no tiles are built.
            if(Dt.inst.dMgCoffee.fs.Count==0)
            {
                RgLabel tGirlsTxt = RgCreator.CreateText(mGirlsMask,"只能邀请亲密度达到5级以上的少女。",0,0,tMaskScrollbg.Depth+1,25,UIWidget.Pivot.Center,true);
                tGirlsTxt.SetColor(0x4d4d4dff);
                return;
            }
            mMsg.Text = "只能邀请亲密度达到5级以上的少女。";
            // The list is cleared so that reopening the picker does not duplicate entries.
            mGirlList.Clear();
            for (int i = 0; i < Dt.inst.dMgCoffee.fs.Count; i++) {
                SelectGirls tSg = new SelectGirls();
                mGirlList.Add(tSg);
                tSg.mClothId = Dt.inst.dMgCoffee.fs[i].id;
                tSg.mQLevel = Dt.inst.dMgCoffee.fs[i].blvl;
                tSg.mCurQ = Dt.inst.dMgCoffee.fs[i].bosom;
                tSg.mFullNum = Dt.inst.dMgCoffee.fs[i].fullness;
                tSg.mCardID = Dt.inst.dMgCoffee.fs[i].cid;
                string[] tSs = Dt.inst.dMgCoffee.fs[i].bosom.Split('/');
                // Each bosom string must contain a '/', or tSs[1] is out of range. A zero b part
                // gives infinity or NaN rather than an exception, because this is float division.
                tSg.mQPercent = float.Parse(tSs[0])/float.Parse(tSs[1]);
                tSg.mClothesData = TableMgr.inst.GetClothesData(tSg.mClothId);
                tSg.mMagicGirlData = TableMgr.inst.GetMagicGirlDataByID(tSg.mCardID);
            }
            // Sorting must happen before the tiles are created, because each tile stores its list
            // index as the listener parameter.
            SortByQin();
            for (int i = 0; i < mGirlList.Count; i++) {
                // Lays tiles out in rows of five, 115 apart horizontally and 120 apart vertically.
                // For example, i = 7 sits in column 2 of row 1, at x = 0 and y = -60.
                mGirlList[i].mHeadBg = RgCreator.CreateSprite(mGirlsMask,"internalNGUI/Atlas/Base/Base","choose_card08",-230+i%5*115,60-i/5*120,tMaskScrollbg.Depth+1,UIWidget.Pivot.Center);
                mGirlList[i].mHeadBg.SetStyle(UIBasicSprite.Type.Sliced);
                mGirlList[i].mHeadBg.SetWH(110,110);
                // Routes drags on a tile to the scroll view so the grid can be scrolled by
                // dragging a head.
                mGirlList[i].mHeadBg.SetDrag(mGirlsScroll);
                mGirlList[i].mSelectBg = RgCreator.CreateSprite(mGirlList[i].mHeadBg.tf,"internalNGUI/Atlas/Base5/Base5","mg_j4",0,0,mGirlList[i].mHeadBg.Depth+1);
                mGirlList[i].mSelectBg.SetStyle(UIBasicSprite.Type.Sliced);
                mGirlList[i].mSelectBg.SetWH(112,112);
                mGirlList[i].mSelectBg.active = false;
                RgSprite tHeadSp = RgCreator.CreateSprite(mGirlList[i].mHeadBg.tf,"externalNGUI/Atlas/Head/Head"+mGirlList[i].mClothesData.iconteam,mGirlList[i].mClothesData.smallhead,0,0,mGirlList[i].mHeadBg.Depth+1);
                tHeadSp.SetScale(0.8f);
                RgSprite tQinBg = RgCreator.CreateSprite(tHeadSp.tf,"internalNGUI/Atlas/Base4/Base4","dorm_18",50f,-60f,tHeadSp.Depth+1);
                 tQinBg.SetScale(0.8f);
                RgLabel tQinNum = RgCreator.CreateText(tQinBg.tf,mGirlList[i].mQLevel+"",0,-2f,tQinBg.Depth+1,25);
                tQinNum.FontStyle = FontStyle.Italic;
                RgSprite tClothBadge = GetClothBadge(tHeadSp.tf,mGirlList[i].mClothesData.id,20f,52f,tHeadSp.Depth+1);
                UIEventListener tUIListener = mGirlList[i].mHeadBg.GetEventLis();
                // Stores the tile's index so the shared handler below can recover which girl was
                // clicked.
                tUIListener.parameter = i;
                tUIListener.onClick +=
                  (go) => {
                        mGirlIndex = (int) RgView.GetListener(go).parameter;
                        // A girl below level 5 is refused: the selection resets to -1 and the
                        // invite button turns grey again.
                        if(mGirlList[mGirlIndex].mQLevel<5)
                        {
                            //好感度小于5
                            UWinTool.ShowTextPrompt(mRt,"少女亲密度达到5级才能被邀请哦",10);
                            mGirlIndex = -1;
                            tInviteBtn.SetColor(Color.gray);
                            return;
                        }
                        if(mGirlIndex!=-1)
                        {
                            // Only the clicked tile shows its highlight frame, so exactly one girl
                            // appears selected.
                            for (int n = 0; n < mGirlList.Count; n++) {
                                if(n == mGirlIndex)
                                {
                                    mGirlList[n].mSelectBg.active = true;
                                }
                                else
                                {
                                    mGirlList[n].mSelectBg.active = false;
                                }
                                tInviteBtn.SetColor(Color.white);
                            }
                        }
                        Debug.Log("mGirlIndex::"+mGirlIndex);

                };
              }
        }
        /// <summary>
        /// Orders girls by bond level from highest to lowest by negating the ascending comparison.
        /// List.Sort is not stable, so girls at equal levels may come out in any order.
        /// </summary>
        private void SortByQin()
        {
            if(mGirlList.Count==0)
            {
                return;
            }
            mGirlList.Sort(delegate(SelectGirls m1, SelectGirls m2) {
                int tInt = -m1.mQLevel.CompareTo(m2.mQLevel);
                return tInt;
                
            });
           
        }
        /// <summary>
        /// Builds the fullness label and bar on the first call and only resizes the fill on later
        /// calls. For example, a fullness of 40 gives a fill 120 wide inside the 300-wide track.
        /// </summary>
        private void EatState()
        {
            if(mFoodState == null)
            {
               mFoodState = RgCreator.CreateText(mBottomBg.tf,"饱腹度",-150,-75f,mBottomBg.Depth+1,25,UIWidget.Pivot.Center);
               mFoodState.SetOutline(0x4d4d4dff,1,1);
               RgSprite tFoodPBg = RgCreator.CreateSprite(mFoodState.tf,"internalNGUI/Atlas/Base5/Base5","coffee_02",200f,-2f,mFoodState.Depth+1);
               tFoodPBg.SetStyle(UIBasicSprite.Type.Sliced);
               tFoodPBg.SetWH(300,32);
               // The fill uses a left pivot, so a larger width grows rightward from the track's
               // left edge.
               mFoodFrontBg = RgCreator.CreateSprite(tFoodPBg.tf,"internalNGUI/Atlas/Base5/Base5","coffee_03",-152,1.2f,tFoodPBg.Depth+1,UIWidget.Pivot.Left);
               mFoodFrontBg.SetStyle(UIBasicSprite.Type.Sliced);
               mFoodValue = mGirlList[mGirlIndex].mFullNum;
                mFoodFrontBg.SetWH(mFoodValue*3,27);
            }
            else
            {
                mFoodValue = mGirlList[mGirlIndex].mFullNum;
                mFoodFrontBg.SetWH(mFoodValue*3,27);
            } 
        }
        /// <summary>
        /// Copies fresh bond and fullness values from Dt.inst.dMgCoffee into mGirlList, matching
        /// entries by cloth id. It then animates a level sign and decides whether the date
        /// continues.
        /// </summary>
        private void UpdateFullness()
        {
            if(Dt.inst.dMgCoffee==null)
            {
                return;
            }
            for (int i = 0; i < Dt.inst.dMgCoffee.fs.Count; i++) {
                for (int j = 0; j < mGirlList.Count; j++) {
                    // Cloth ids are assumed unique, so the inner search stops at the first match.
                    if(mGirlList[j].mClothId == Dt.inst.dMgCoffee.fs[i].id)
                    {
                        mGirlList[j].mQLevel = Dt.inst.dMgCoffee.fs[i].blvl;
                        mGirlList[j].mCurQ = Dt.inst.dMgCoffee.fs[i].bosom;
                        string[] tSs = Dt.inst.dMgCoffee.fs[i].bosom.Split('/');
                        mGirlList[j].mQPercent = float.Parse(tSs[0])/float.Parse(tSs[1]);
                        mGirlList[j].mFullNum = Dt.inst.dMgCoffee.fs[i].fullness;
                        break;
                    }
                }
            }
            
            // mFoodState exists only after EatState has run, which CreatNpc guarantees during a
            // date.
            if(mFoodState!=null)
            {
                mFoodValue = mGirlList[mGirlIndex].mFullNum;
               mFoodFrontBg.SetWH(mFoodValue*3,27);
            }
            RgSprite tLevelSign = RgCreator.CreateSprite(mNpcCont,"internalNGUI/Atlas/Base3/Base3","dorm_65",0f,-200,mNpc.Depth+10);
            // The scene effect is removed after 2 s, independent of the sign tween.
            Effect e = EffectMgr.inst.AddEffect(new Vector3(0,0,0),EffectType.SceneEffect,"Qinmidu_up_bao");
            e.RemoveEffect(2.0f);
        
            TweenPosition tp = tLevelSign.SetTweenTowardPos(0f,100f,1f,UITweener.Style.Once,UITweener.Method.EaseOut);
            // After the sign has risen 100 units, the heart display refreshes. The first
            // comma-separated field of Dt.inst.dMgCoffeers then chooses the next step: "1" leads
            // to OverFull, "2" to GoodFull, and anything else allows another order.
            EventDelegate.Add(tp.onFinished,()=>{
                tLevelSign = UtilG.Destory<RgSprite>(tLevelSign);
                UpdateHeart();
                if(Dt.inst.dMgCoffeers.Split(',')[0] =="1")
                {
                    mLastTalk = true;
                    UpdateTalk(MultiLanguage.inst.Format("15873"),OverFull);
                }
                else if(Dt.inst.dMgCoffeers.Split(',')[0]=="2")
                {
                   mLastTalk = true;
                    UpdateTalk(MultiLanguage.inst.Format("15874"),GoodFull);
                }
                else
                {
                    // Clearing mHasFood re-enables the serve button for another dish.
                    mHasFood = false;
                }
            
                },true);
        }
        /// <summary>
        /// Fades the NPC toward 0.1 alpha over 0.8 s, then ends the date and opens the gift popup.
        /// </summary>
        void GoodFull()
        {
            if(mNpc != null)
            {
                TweenColor tw = mNpc.SetTweenTowardAlpha(0.1f,0.8f,UITweener.Style.Once);
                EventDelegate.Add(tw.onFinished,()=>{
                    DateOver();
                    GotGift();
                },true);
            }
        }
        /// <summary>
        /// Same fade as GoodFull, but it only ends the date, with no gift.
        /// </summary>
        void OverFull()
        {
            if(mNpc != null)
            {
                TweenColor tw = mNpc.SetTweenTowardAlpha(0.1f,0.8f,UITweener.Style.Once);
                EventDelegate.Add(tw.onFinished,()=>{
                    DateOver();
                },true);
            }
        }
        /// <summary>
        /// Starts a date: builds the NPC and its talk bubble under mNpcCont, plays the intro line,
        /// and switches both buttons and the info panels into date mode.
        /// </summary>
        private void CreatNpc(int actorID)
        {
           mNpcCont = RgCreator.CreateContainer(mCaseBg.tf,"npcCont",0,0,3);
           mNpc = UWinTool.CreatNpc(mNpcCont,0,-50f,actorID,true,0.6f,ref mNpcMouth,ref mEyeTask,mCaseBg.Depth+1);
            // The negative x scale mirrors the NPC horizontally while keeping the 0.6 size.
            mNpc .SetScale(new Vector3(-0.6f,0.6f,0.6f));
           mNpc.SetTweenPos(0,10f,1f,UITweener.Style.PingPong,UITweener.Method.EaseOut);

           tNpcTalkBg = RgCreator.CreateSprite(mNpcCont,"internalNGUI/Atlas/Base6/Base6","coffee_08",0,-35f,mNpc.Depth+1);
           tNpcTalkBg.SetScale(0.1f);
           tNpcTalkBg.SetTweenScale(10f,0.5f,UITweener.Style.Once,UITweener.Method.EaseOut);
            if(tNpcTalkBg!=null)
            {
                // Talk text is anchored at the bubble's top-left and wraps at 420 units wide.
                tTalkMsg = RgCreator.CreateText(tNpcTalkBg.tf,string.Empty,-210,40,tNpcTalkBg.Depth+1,22,UIWidget.Pivot.TopLeft);
                tTalkMsg.SetColor(0x4e4d4bff);
                tTalkMsg.SpacingY = 10;
                tTalkMsg.SetMaxWidth(420);
                // The intro line's callback clears mFirstTalk, which is what finally allows
                // ordering.
                UpdateTalk(MultiLanguage.inst.Format("15872"),()=>{
                    mFirstTalk = false;
                });
            }
           
           mNpc.GetEventLis().onClick +=
                (c)=>{
                    // Each click on the NPC starts a new expression change, cancelling any in
                    // progress.
                    ChangeActorFeel();
                };
           mIsDating = true;
           mDateTxt.Text = "结束约会";
           mDateTxt.SpacingX = 3;
           mMsg.active = false;
           // EatState, CreatFoodInfo and GirlQInfo all read mGirlList[mGirlIndex], so they must
           // run after a valid selection.
           EatState();
           if(mPriceState!=null)
           {
               mPriceState = UtilG.Destory<RgSprite>(mPriceState);
           }
           mLeaveTxt.Text = "上菜";
           CreatFoodInfo();
           GirlQInfo();

        }
        /// <summary>
        /// Stops any running expression coroutine and starts a new ChangeFeels task. The null check
        /// that follows always passes after the stop.
        /// </summary>
        private void ChangeActorFeel(bool isHappy = false)
        {
            if(mNpcTask!=null)
            {
                TaskManager.inst.StopTask(mNpcTask);
                mNpcTask = null;
            }
            if(mNpcTask == null)
            {
            mNpcTask = TaskManager.inst.RunSimpleTask(ChangeFeels(isHappy));
            }
        }
        /// <summary>
        /// Returns the screen to its idle state. It resets all date flags and labels, destroys the
        /// NPC container (with the bubble inside it), the heart panel and the food widgets, and
        /// clears the selection.
        /// </summary>
        private void DateOver()
        {
            mIsDating = false;
            mDateTxt.Text = "邀请";
            mLeaveTxt.Text = "离开";
            mHasFood = false;
            mLastTalk = false;
            mCanQuiting = true;
            mDateTxt.SpacingX = 10;
            // Destroying mNpcCont also destroys the talk bubble, which is why DoRun checks the
            // bubble's GameObject before fading it.
            mNpcCont = UtilG.Destory<RgContainer>(mNpcCont);
            mHeartCont = UtilG.Destory<RgContainer>(mHeartCont);
            if(mFoodBg!=null)
            {
                mFoodBg= UtilG.Destory<RgSprite>(mFoodBg);
            }
            if(mCurFood!=null)
            {
                mCurFood = UtilG.Destory<RgSprite>(mCurFood);
                mCurFood = null;
            }
            if(mFoodState!=null)
            {
                mFoodState = UtilG.Destory<RgLabel>(mFoodState);
            }
            if(mPriceState!=null)
            {
                mPriceState = UtilG.Destory<RgSprite>(mPriceState);
            }
            if(mNpcTask!=null)
            {
                TaskManager.inst.StopTask(mNpcTask);
                mNpcTask = null;
            }
            mMsg.active = true;
            mMsg.Text = "邀请一位少女来约会吧.";
            mGirlIndex = -1;
        }
        /// <summary>
        /// Redraws the next-dish panel from Dt.inst.dMgCoffee. It falls back to item 2005 when the
        /// food id has no table row, and then adds the price-state stamp.
        /// </summary>
        private void CreatFoodInfo()
        {
            if(mFoodBg!=null)
            {
                mFoodBg= UtilG.Destory<RgSprite>(mFoodBg);
            }
            mCurFoodData= TableMgr.inst.GetItemData(Dt.inst.dMgCoffee.food);
            if(mCurFoodData == null)
            {
                mCurFoodData= TableMgr.inst.GetItemData(2005);
            }
            bool istrue= true;
            // Every third dish is hidden: a cnt of 3 or 6 shows the placeholder texts, while 0, 1
            // or 4 shows the name, icon and price.
            if(Dt.inst.dMgCoffee.cnt>0&&Dt.inst.dMgCoffee.cnt%3==0)
            {
                istrue=false;
            }
            mFoodBg  = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base5/Base5","coffee_04",460f,-160f,mCaseBg.Depth+1);
            if(istrue)
            {
            RgLabel tName = RgCreator.CreateText(mFoodBg.tf,MultiLanguage.inst.Format(mCurFoodData.name),-40,10f,mFoodBg.Depth+1,24,UIWidget.Pivot.Center);
            tName.SetColor(0xfe6567ffu);
            tName.SetOutline(Color.white,1,1);

            RgSprite tFoodItem = RgCreator.CreateSprite(mFoodBg.tf,"externalNGUI/Atlas/Item/Item"+mCurFoodData.iconteam,mCurFoodData.icon,60,20,mFoodBg.Depth+1);
            tFoodItem .SetScale(0.6f);

            RgSprite tPriceBg = RgCreator.CreateSprite(mFoodBg.tf,"internalNGUI/Atlas/Base/Base","dorm_24",25,-34,mFoodBg.Depth+1);
            tPriceBg.SetWH(100,25);
            RgSprite tPriceIconItem = RgCreator.CreateSprite(tPriceBg.tf,"externalNGUI/Atlas/Item/Item","silver",50,0,tPriceBg.Depth+1);
            tPriceIconItem.SetScale(0.6f);
            // The price shown is costsilver, the same value the serve button checks against the
            // player's silver.
            RgLabel tioprice = RgCreator.CreateText(tPriceBg.tf,Dt.inst.dMgCoffee.costsilver.ToString(),0,-1.5f,tPriceBg.Depth+1,18,UIWidget.Pivot.Center);
            tioprice.SetColor(0xfe6567ffu);
            tioprice.SetOutline(Color.white,1,1);
            }
            else
            {
                RgLabel tOrder = RgCreator.CreateText(mFoodBg.tf,"未知菜品",0f,15,mFoodBg.Depth+1,25,UIWidget.Pivot.Center);
                tOrder.SetColor(0x4d4d4dff);
                RgLabel tOrder2 = RgCreator.CreateText(mFoodBg.tf,"？？？",15,-35,mFoodBg.Depth+1,25,UIWidget.Pivot.Center);
                tOrder2.SetColor(0x4d4d4dff);

            }

            if(mPriceState!=null)
            {
                mPriceState = UtilG.Destory<RgSprite>(mPriceState);
            }
            // A flag of 2 or 3 selects one of two stamp sprites. Any other value leaves no stamp.
            if(Dt.inst.dMgCoffee.flag==2)
            {
                mPriceState  = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base5/Base5","coffee_05",480f,80f,mCaseBg.Depth+1);
            }
            else if(Dt.inst.dMgCoffee.flag==3)
            {
                mPriceState  = RgCreator.CreateSprite(mCaseBg.tf,"internalNGUI/Atlas/Base5/Base5","coffee_06",480f,80f,mCaseBg.Depth+1);
            }
        }
        /// <summary>
        /// Builds the bond panel for the selected girl: a horizontal fill bar set to mQPercent, the
        /// level number and the raw a/b text.
        /// </summary>
        private void GirlQInfo()
        {
            mHeartCont =UtilG.Destory<RgContainer>(mHeartCont);
            mHeartCont = RgCreator.CreateContainer(mCont,"mHeartCont");

            RgSprite tHeartIcon = RgCreator.CreateSprite(mHeartCont,"internalNGUI/Atlas/Base3/Base3","dorm_61",-380f,265f,3);
            mHeartBg = RgCreator.CreateSprite(tHeartIcon.tf,"internalNGUI/Atlas/Base3/Base3","dorm_68",8f,7f,tHeartIcon.Depth+1);
            mHeartBg.SetStyle(UIBasicSprite.Type.Filled);
            mHeartBg.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mHeartBg.SetFillAmount(mGirlList[mGirlIndex].mQPercent);

            RgSprite tHeartBottomIcon = RgCreator.CreateSprite(mHeartBg.tf,"internalNGUI/Atlas/Base3/Base3","dorm_67",-130,0f,mHeartBg.Depth+2);
            mHeartLevel = RgCreator.CreateText(tHeartBottomIcon.tf,mGirlList[mGirlIndex].mQLevel+"",0,5,tHeartBottomIcon.Depth+1,30,UIWidget.Pivot.Center);
            mHeartLevel.FontStyle = FontStyle.Italic;
            mHeartLevel.SetOutline(0xc84967ff,1,1);

            mHeartValue = RgCreator.CreateText(mHeartBg.tf,mGirlList[mGirlIndex].mCurQ,10,0,mHeartBg.Depth+2,25,UIWidget.Pivot.Center);
            mHeartValue.SetOutline(0xc84967ff,1,1);
            // At level 30 the label shows fixed text and the bar is forced full, whatever
            // mQPercent holds.
            if(mGirlList[mGirlIndex].mQLevel==30)
            {
                mHeartValue.Text = "4000/4000";
                mHeartBg.SetFillAmount(1);
            }

        }
        /// <summary>
        /// Compares the new level with the number still shown in the label. If it rose, a popup
        /// lists the stat gains before the label is overwritten.
        /// </summary>
        private void UpdateHeart()
        {
            // This comparison must run before mHeartLevel.Text is updated below, or a level-up
            // could never be detected.
            if(mGirlList[mGirlIndex].mQLevel>int.Parse(mHeartLevel.Text))
            {
                RgSprite tConfirmBg = ShowDormConfirm(UMain.mr,"亲密度提升","少女亲密度等级提升！");
                RgSprite tConfirmAddBg =  RgCreator.CreateSprite(tConfirmBg.tf,"internalNGUI/Atlas/Base5/Base5","dorm_65",0,-42f,tConfirmBg.Depth+1);
                tConfirmAddBg.SetStyle(UIBasicSprite.Type.Sliced);
                tConfirmAddBg.SetWH(580,180);
                // Builds three stat boxes at x = -190, 0 and 190, for HP, ATK and speed.
                for (int j = 0; j < 3; j++) {
                    RgSprite tConfirmItemBg =  RgCreator.CreateSprite(tConfirmAddBg.tf,"internalNGUI/Atlas/Base5/Base5","dorm_64",-190+j*190f,0,tConfirmAddBg.Depth+1);
                    tConfirmItemBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tConfirmItemBg.SetWH(180,61);
                    if(j==0)
                    {
                        // Each stat list is comma-separated and indexed by the old level. For
                        // example, a label showing 5 reads the sixth entry of the hp list.
                        RgLabel tConfirmlabel = RgCreator.CreateText(tConfirmItemBg.tf,"HP+"+mGirlList[mGirlIndex].mMagicGirlData.hp.Split(',')[int.Parse(mHeartLevel.Text)],0,0,tConfirmItemBg.Depth+1,25,UIWidget.Pivot.Center);
                        tConfirmlabel.SetColor(0x429fefffu);
                    }
                    else if(j==1)
                    {
                        RgLabel tConfirmlabel = RgCreator.CreateText(tConfirmItemBg.tf,"ATK+"+mGirlList[mGirlIndex].mMagicGirlData.atk.Split(',')[int.Parse(mHeartLevel.Text)],0,0,tConfirmItemBg.Depth+1,25,UIWidget.Pivot.Center);
                        tConfirmlabel.SetColor(0xcc626effu);
                    }
                    else if(j==2)
                    {
                        RgLabel tConfirmlabel = RgCreator.CreateText(tConfirmItemBg.tf,"SPE+"+mGirlList[mGirlIndex].mMagicGirlData.speed.Split(',')[int.Parse(mHeartLevel.Text)],0,0,tConfirmItemBg.Depth+1,25,UIWidget.Pivot.Center);
                        tConfirmlabel.SetColor(0x679d21ff);
                    }
                }
            } 
            // mQPercent is set in AddGirls and refreshed by UpdateFullness, so the bar follows
            // the latest bond ratio.
            mHeartBg.SetFillAmount(mGirlList[mGirlIndex].mQPercent);
            mHeartLevel.Text =mGirlList[mGirlIndex].mQLevel+"";
            mHeartValue.Text = mGirlList[mGirlIndex].mCurQ;
            if(mGirlList[mGirlIndex].mQLevel==30)
            {
                mHeartValue.Text = "4000/4000";
                mHeartBg.SetFillAmount(1);
            }
        }
        /// <summary>
        /// Shows a popup for the item whose id is the third comma-separated field of
        /// Dt.inst.dMgCoffeers, with a light effect that the close button removes.
        /// </summary>
        void GotGift()
        {
            mGiftCont = UtilG.Destory<RgContainer>(mGiftCont);
            mGiftCont = RgCreator.CreateContainer(this,"mGiftCont");
            UtilUI.CreateCoverLayer(mGiftCont,255,0.5f);
            mGiftCont.SetPanel().depth = 8;
            RgTexture tGiftBg = RgCreator.CreateTexture(mGiftCont,"externalNGUI/Textures/box_01","box_01",0,40f,10);
            tGiftBg.SetScale(0.1f);
            tGiftBg.SetTweenTowardScale(1f,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);
            RgSprite tCloseGiftBtn = RgCreator.CreateSprite(tGiftBg.tf,"internalNGUI/Atlas/Base4/Base4","maintip_close",229f,210,tGiftBg.Depth+3);
            RgSprite tGiftTitleBar = RgCreator.CreateSprite(tGiftBg.tf,"internalNGUI/Atlas/Base4/Base4","maintip_top",-18f,218,tGiftBg.Depth+1);
            RgLabel tGiftTitleTxt = RgCreator.CreateText(tGiftTitleBar.tf,"少女赠礼",0,0,tGiftTitleBar.Depth+1,25);
            tGiftTitleTxt.SetColor(0x15718aff);
            RgTexture tGiftContBg = RgCreator.CreateTexture(tGiftBg.tf,"externalNGUI/Textures/pro_exchange02","pro_exchange02",-13f,-13,tGiftBg.Depth+1);
            tGiftContBg.SetWH(430,360);
            RgSprite tGiftContMask = RgCreator.CreateSprite(tGiftContBg.tf,"internalNGUI/Atlas/Base5/Base5","draw_tcd",0f,0f,tGiftContBg.Depth+1);
            Effect giftEffect =EffectMgr.inst.AddEffect(new Vector3(0,0),EffectType.SceneEffect,"gift_light");
            obdelin.CONFIG_ITEM  tGiftItemData = TableMgr.inst.GetItemData(int.Parse(Dt.inst.dMgCoffeers.Split(',')[2]));
            RgSprite tGiftItemBg = RgCreator.CreateSprite(tGiftContMask.tf,"externalNGUI/Atlas/Item/Item","itembg"+tGiftItemData.lvl,0f,0f,tGiftContMask.Depth+1);
            RgLabel tGiftItemName = RgCreator.CreateText(tGiftItemBg.tf,MultiLanguage.inst.Format(tGiftItemData.name),0f,80,tGiftItemBg.Depth+1,25,UIWidget.Pivot.Center);
            tGiftItemName.SetColor(0xa5683bff);
            tGiftItemName.SetOutline(Color.white,1,1);
             RgSprite tGiftItemIcon = RgCreator.CreateSprite(tGiftItemBg.tf,"externalNGUI/Atlas/Item/Item"+tGiftItemData.iconteam,tGiftItemData.icon,0f,0f,tGiftItemBg.Depth+1);
             tGiftItemIcon.SetScale(0.8f);
             // Draws six star slots 20 units apart and lights the first star-count of them. For
             // example, a star value of "3" lights slots 0 to 2.
             for (int i = 0; i < 6; i++) {

                RgSprite tLevelBg = RgCreator.CreateSprite(tGiftItemBg.tf,"internalNGUI/Atlas/Base2/Base2","choose_card09",-50+i*20f,45f,tGiftItemBg.Depth+2);
                RgSprite tLevelIcon = RgCreator.CreateSprite(tLevelBg.tf,"internalNGUI/Atlas/Base2/Base2","choose_card07",0,0,tLevelBg.Depth+1);
                tLevelIcon.active = false;
                if( i<int.Parse(tGiftItemData.star))
                {
                    tLevelIcon.active = true;
                }
            }
            RgSprite tTitleDescripBg = RgCreator.CreateSprite(tGiftBg.tf,"internalNGUI/Atlas/Base5/Base5","coffee_07",-13f,-220,tGiftBg.Depth+5);
            RgLabel tTitleDescrip  = RgCreator.CreateText(tTitleDescripBg.tf,"开心的少女给予的回礼！",0f,-5f,tTitleDescripBg.Depth+1,30);
            
            tTitleDescrip.SpacingX = 5;
            tTitleDescrip.SetColor(0x7a3613ff);

            tCloseGiftBtn.GetEventLis().onClick +=
                  (go) => {
                    if(giftEffect!=null)
                    {
                        giftEffect.RemoveEffect(0);
                    } 
                    // The effect is removed before the container is destroyed.
                    mGiftCont = UtilG.Destory<RgContainer>(mGiftCont);
                };
        }

        /// <summary>
        /// Destroys the screen, triggers a random animation on the first built building whose data
        /// id is 200001, then asks the root to drop this window.
        /// </summary>
        public override void CloseWin(GameObject go)
        {
            base.CloseWin(go);
            mCont = UtilG.Destory<RgContainer>(mCont);
            foreach(KeyValuePair<int,Build> k in  UMain.mr.newBoard.mDicHadBuild)
            {
                if(k.Value.mData.id==200001)
                {
                    k.Value.RandomAnAnime();
                     break;
                }
            }
            mRt.RemoveWinCoffee();
        }
        /// <summary>
        /// Coroutine that swaps the NPC's mouth and eye sprites for a chosen expression, holds it
        /// for 2 s, then restarts blinking through StartEyeTask.
        /// </summary>
        public IEnumerator ChangeFeels(bool isHappy = false)
        {
            if(mEyeTask!=null)
            {
                TalkMgr.inst.StopWinkTask(mEyeTask);
            }
            
           obdelin.CONFIG_ACTER actorData= TalkMgr.inst.GetTalkActorData(int.Parse(mGirlList[mGirlIndex].mClothesData.acter));
           obdelin.CONFIG_BROW browData = null;
           string[] happyStr = null;
           // Candidates are entries 1, 2 and 4 of the actor's comma-separated feeldesc, so it must
           // have at least five entries.
           happyStr = new string[]{actorData.feeldesc.Split(',')[1],actorData.feeldesc.Split(',')[2],actorData.feeldesc.Split(',')[4]};
           int faceID;
            if (isHappy)
            {
                faceID = int.Parse(happyStr[2]);
            }
            else
            {
             // Random.Range with int bounds excludes the upper bound, so this picks index 0, 1 or
             // 2.
             faceID=int.Parse(happyStr[Random.Range(0, happyStr.Length)]);
            }

            browData = TalkMgr.inst.GetBrowData(faceID);

           if(!string.IsNullOrEmpty(actorData.vhappy))
           {
                Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vhappy);
           }

           // The face atlas is derived from the stand sprite name. For example, a sprite named
           // A_stand gives the path ActorTalk/A/A.
           string atlasName= mNpc.mUISprite.spriteName.Replace("_stand",string.Empty);
           string path="ActorTalk/"+atlasName+"/"+atlasName;
           // The mouth is replaced only when one already exists. The eye below is always created.
           if(mNpcMouth!=null)
           {
               mNpcMouth = UtilG.Destory<RgSprite>(mNpcMouth);
                RgSprite tMouth = TalkMgr.inst.GetFace(mNpc,path,browData.mouth,browData.flipm,browData.positionm,false);
                mNpcMouth = tMouth;
            }
           if(mNpcEye!=null)
           {
               mNpcEye = UtilG.Destory<RgSprite>(mNpcEye);
           }
            RgSprite tEye = TalkMgr.inst.GetFace(mNpc,path,browData.eye,browData.flipe,browData.positione,false);
                mNpcEye = tEye;
            
           // Removing the actor's wink entry keeps TalkMgr from drawing its own eyes over the
           // expression while it is held.
           if(TalkMgr.inst.mWinkEyes.ContainsKey(int.Parse(mGirlList[mGirlIndex].mClothesData.acter)))
            {
                TalkMgr.inst.mWinkEyes[int.Parse(mGirlList[mGirlIndex].mClothesData.acter)].RemoveEyeSprite();
            } 
           TalkMgr.inst.mWinkEyes.Remove(int.Parse(mGirlList[mGirlIndex].mClothesData.acter));
           yield return new _Wait(2f);
           StartEyeTask();

            yield return null;
        }

        /// <summary>
        /// Replaces the static expression eye with a blinking eye task built from the actor's open
        /// and close sprites. It does nothing if no expression eye exists.
        /// </summary>
        public void StartEyeTask()
        {
           if(mNpcEye!=null)
            {
                mNpcEye = UtilG.Destory<RgSprite>(mNpcEye);
                obdelin.CONFIG_ACTER actorData= TalkMgr.inst.GetTalkActorData(int.Parse(mGirlList[mGirlIndex].mClothesData.acter));
                mEyeTask = TalkMgr.inst.StartWink(mNpc,actorData.open,actorData.close,int.Parse(mGirlList[mGirlIndex].mClothesData.acter),0);
            } 
        }
        /// <summary>
        /// Opens a depth-30 confirm panel, replacing any previous one, and returns its inner sprite
        /// so callers can add content.
        /// </summary>
        public RgSprite ShowDormConfirm(RgContainer _parentcont, string _title, string _msg = "")
        {
			tWinContcw = UtilG.Destory<RgContainer>(tWinContcw);
			tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont");
			tWinContcw.SetPanel().depth = 30;

            UtilUI.CreateCoverLayer(tWinContcw);
            RgTexture tTip = RgCreator.CreateTexture(tWinContcw,"externalNGUI/Textures/dorm_showbg","dorm_showbg");
            RgLabel tTitle = RgCreator.CreateText(tTip.tf,_title,0,174,tTip.Depth+1,28);
            tTitle.SetColor(0xac6f6eff);
            tTitle.SpacingX = 2;
            RgSprite tCloseBtn = RgCreator.CreateSprite(tTip.tf,"internalNGUI/Atlas/Base5/Base5","dorm_61",315f,167,tTip.Depth+1);
            tCloseBtn.GetEventLis().onClick +=
                  (a) => {
                        tWinContcw = UtilG.Destory<RgContainer>(tWinContcw);
                        // The level-up talk group is queued only once, because the flag is cleared
                        // after the first close.
                        if(Dt.inst.dShowLvUpTalk)
                        {
                            TalkMgr.inst.AddTalkGroups(1858);
                            Dt.inst.dShowLvUpTalk = false;
                        }
                    };

            // The default "" is not null, so a label is still created when no message is passed.
            if(_msg!=null)
            {
                RgLabel tMsg = RgCreator.CreateText(tTip.tf,_msg,0f,80f,tTip.Depth+3,40);
                tMsg.SetColor(0xf26693ffu);
                tMsg.SetOutline(0xffffffffu,1,1);
            }
            RgSprite tContBg= RgCreator.CreateSprite(tTip.tf,"internalNGUI/Atlas/Base5/Base5","dorm_63",-10f,-15,tTip.Depth+1);
            tContBg.SetStyle(UIBasicSprite.Type.Sliced);
            tContBg.SetWH(620,300);
            RgSprite tToyContBg= RgCreator.CreateSprite(tContBg.tf,"internalNGUI/Atlas/Base5/Base5","dorm_62",0f,0f,tContBg.Depth+1);
            tToyContBg.SetStyle(UIBasicSprite.Type.Sliced);
            tToyContBg.SetWH(600,280);
			return  tToyContBg;
		}
        /// <summary>
        /// Creates a badge sprite named "clothbadge0" plus the clothes level. For example, level 3
        /// gives "clothbadge03".
        /// </summary>
        private RgSprite GetClothBadge(Transform cont, int clothID, float x, float y,int depth, bool isPivotCent = false)
        {
            obdelin.CONFIG_CLOTHES data = TableMgr.inst.GetClothesData(clothID);
            int tLvl = data.lvl;
            string spriteName = "clothbadge0" + tLvl;
            RgSprite tSprite = RgCreator.CreateSprite(cont,"internalNGUI/Atlas/Base2/Base2", spriteName,x, y,depth);

            // The only call here passes the default false, so the per-level x offsets below do not
            // apply to picker tiles.
            if (isPivotCent)
            {
                switch (tLvl)
                {
                    case 1:
                        tSprite.X -= 30;
                        break;
                    case 2:
                        tSprite.X -= 22;
                        break;
                    case 3:
                        tSprite.X -= 22;
                        break;
                    case 4:
                        tSprite.X -= 10;
                        break;
                    case 5:
                        tSprite.X -= 10;
                        break;
                }
            }

            return tSprite;
        }
        /// <summary>
        /// Reverses the Tick registration made in Init and stops any shake task.
        /// </summary>
        void Dispose()
        {
            UnRegisterUpdate(Tick);
            if(mShakeTask!=null)
            {
                TaskManager.inst.StopTask(mShakeTask);
                mShakeTask = null;
            }
        }
         /// <summary>
         /// Steps the current talk iterator once per frame and drops it when it finishes.
         /// </summary>
         public void Tick()
        {
           
			if(mRun != null)
			{
                    if(!mRun.MoveNext())
                        mRun = null;
			}
             
        }
        /// <summary>
        /// Starts typing a new line. Assigning mRun replaces any line still typing, and that line's
        /// callback never runs.
        /// </summary>
        void UpdateTalk(string msg, MDele.MCallback _dele = null)
        {
         

            // msg must hold at least one character, because the first one is read directly.
            mMessageArray = msg.ToCharArray();
            mIndex = 0;
            tTalkMsg.Text = string.Empty;
            mStr = mMessageArray[mIndex].ToString();
            mRun = DoRun(_dele);

        }
         /// <summary>
         /// Types one more character about every two frames. When all characters are shown, it
         /// fades the bubble, waits 0.5 s, runs the callback and ends.
         /// </summary>
         IEnumerator DoRun(MDele.MCallback _dele = null)
        {
            Debug.Log("talk::::::::::::::::::::::::");
            while(true)
            {
                // tempTime starts at a tenth of a frame and loses a whole frame on the first pass,
                // so this inner loop always yields exactly once.
                float tempTime = Time.deltaTime / 10;
                while (tempTime >= 0)
                {
                    tempTime -= Time.deltaTime;
                    yield return null;
                }
                // Because mIndex starts at 0 and is incremented before appending, the first
                // visible update already shows two characters.
                mIndex++;
                if (mMessageArray.Length <= mIndex)
                {
                    // A line ending while a meal is outstanding, other than the closing line,
                    // triggers the fullness refresh.
                    if(mHasFood&&!mLastTalk)
                    {
                        UpdateFullness();
                    }
                    
                    mIndex = 0;
                    // The bubble may already be destroyed with mNpcCont, so its GameObject is
                    // checked before the fade.
                    if(tNpcTalkBg!=null&&tNpcTalkBg.go!=null&&tNpcTalkBg.go.transform!=null)
                    {
                    TweenColor colorTween = tNpcTalkBg.SetTweenTowardAlpha(0.1f,0.5f,UITweener.Style.Once);
                    EventDelegate.Add(colorTween.onFinished,()=>{
                        tNpcTalkBg.active = false;
                        tNpcTalkBg.SetAlpha(255);
                    },true);
                    }
                    // The callback runs half a second after the fade starts, by which time the
                    // bubble has hidden itself.
                    yield return new _Wait(0.5f);
                    if (_dele != null)
                    {
                        _dele();
                    }
                    yield break;
                }
                float percent = (mIndex / (float)mMessageArray.Length  * 100);
                mStr += mMessageArray[mIndex];
                if (tTalkMsg != null)
                {
                    tTalkMsg .Text = mStr;
                }
                tempTime = Time.deltaTime/10;
                yield return null;
            }
        }
        
	}
} //end for namespace
