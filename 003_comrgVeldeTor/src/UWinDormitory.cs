/*
 * Drives the dormitory window. Init stops the weather sound and starts background music, then
 * turns each server dorm record in Dt.inst.dDorm.ts into a MagicGirlItem. It draws a background
 * picked by the hour, a four-button side menu, and a randomly chosen default NPC that slides in
 * and speaks. Picking a girl (OnClickNpc, then ChooseGirl) loads her portrait and cross-fades to a
 * room view built by AddRoomMenu; room buttons slide out through SetRoomTween before their action
 * runs. TalkUpdate, registered in Init, ticks child-window timers and steps mRun every frame, and
 * CloseWin stops every task and blink loop, unregisters it and destroys the root container.
 */
using System.Collections;
using obdelin;
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.VeldeTor {

    public class UWinDormitory : UWin {
    
        #region 字段：

        //主界面
        private UMain mRt;
        /// <summary>
        /// Root container: every other widget of the window is created under it, and CloseWin
        /// destroys it last.
        /// </summary>
        public RgContainer mMainCont; //主界面容器
        /// <summary>
        /// Side menu built by AddTypeBtn; AddRoomMenu destroys it when a room opens.
        /// </summary>
        public RgContainer mTypeBtnCont; //按钮界面容器
        /// <summary>
        /// Room menu built by AddRoomMenu; SetRoomTween destroys it once its slide-out ends.
        /// </summary>
        public RgContainer mRoomBtnCont; //弹出的按钮界面容器
        private RgContainer mRoomBtnListCont;
        /// <summary>
        /// Holds the selected girl's portrait; its position tween gives the slide-in, slide-out and
        /// breathing motion.
        /// </summary>
        public RgContainer mNpcCont; //立绘容器
        /// <summary>
        /// Heart panel (CV line, intimacy bar, level, value), rebuilt on each AddRoomMenu and
        /// destroyed when leaving the room.
        /// </summary>
        public RgContainer mHeartCont;//少女相关信息容器
        /// <summary>
        /// Holds at most one popup: ShowDormConfirm destroys the previous one before creating a new
        /// one.
        /// </summary>
        public RgContainer tWinContcw; //小界面容器
        public RgSprite    tNpcActor; //角色立绘

        /// <summary>
        /// Expression overlays on tNpcActor. ChangeNpcFeels swaps them, and StartEyeTask and
        /// ChangeNpcFeels destroy the eye to hand control back to the blink loop.
        /// </summary>
        public RgSprite tFaceEye;//立绘眼部图片
        public RgSprite tFaceMouth;//立绘嘴部图片
        
        /// <summary>
        /// Default-NPC counterparts of tFaceEye/tFaceMouth; the mouth is first filled by ref from
        /// UWinTool.CreatNpc.
        /// </summary>
        public RgSprite tDefultNpcEye;//默认立绘眼部图片
        public RgSprite tDefultNpcMouth;//默认立绘嘴部图片

        /// <summary>
        /// Created only while null, so AddTypeBtn can be called again without spawning a second
        /// default NPC.
        /// </summary>
        public RgSprite mDefultNpc;//默认NPC
        /// <summary>
        /// Talk bubble of the default NPC, created once by RandomNpcTalkTxt.
        /// </summary>
        public RgSprite mDefultNpcTalkBg;//默认NPC对话气泡
        
        /// <summary>
        /// Filled horizontally with the current/maximum intimacy ratio.
        /// </summary>
        public RgSprite mHeartBg;//亲密度进度条
        /// <summary>
        /// UpdateHeartInfo parses this text back to an int to detect a level-up, so it must only
        /// ever hold the bare level number.
        /// </summary>
        public RgLabel  mHeartLevel;//亲密度等级
        public RgLabel  mHeartValue;//亲密度经验值

        /// <summary>
        /// UpdateTalkInfo greys this button and removes its room-menu click handler when the
        /// server's t value is zero.
        /// </summary>
        private RgSprite mTalkBg;//交流按钮 对话度
        private RgSprite mCoinBg;//送礼按钮 货币
        private RgSprite mMagicBg;//职阶按钮 属性
        
        public RgTexture tDormBg;//宿舍大界面背景
        public RgTexture tRoomBg;//房间背景
        //进入当前界面的魔女ID
        public int currentSwitchID;
        /// <summary>
        /// Copied from the selected record by ChooseGirl; currentSwitchID is sent as the a=
        /// parameter of every room action request.
        /// </summary>
        public int currentClothesID;
        public int currentBattleID;
        /// <summary>
        /// Index into both magicGirlList and Dt.inst.dDorm.ts; AddMagicGirlInfo appends one item
        /// per record in loop order, so one index addresses both lists.
        /// </summary>
        public int mSwitchIndex;
        /// <summary>
        /// Actor ID parsed from the clothes row of the selected girl; it keys her entry in
        /// TalkMgr.inst.mWinkEyes.
        /// </summary>
        public int mActorId;
        /// <summary>
        /// Brow row ID read by SetNpcFacePos.
        /// </summary>
        public int mFaceId;

        /// <summary>
        /// Counts portrait clicks; on the third one the voice task is stopped and the count resets
        /// to 0.
        /// </summary>
        private int clickTime;
        public List<MagicGirlItem> magicGirlList = new List<MagicGirlItem>();

        /// <summary>
        /// Stepped once per frame by TalkUpdate and set back to null as soon as MoveNext reports
        /// the end.
        /// </summary>
        public IEnumerator mRun;
        private ITask mSoundTask;
        /// <summary>
        /// Blink tasks returned by TalkMgr.StartWink; they must be stopped before an expression
        /// change and in CloseWin.
        /// </summary>
        public ITask[] mEyeTask;
        public ITask[] mDefultEyeTask;
        /// <summary>
        /// Stopped in ChooseGirl before the portrait is loaded.
        /// </summary>
        private ITask mAddListTask;
        /// <summary>
        /// Stopped on every third portrait click.
        /// </summary>
        public ITask mPeiYinTask;

        // 脚本
        public WitchGirlList mWitchGirlList;
        /// <summary>
        /// Sub-windows created by this window; CloseWin stops the blink tasks of the ones that are
        /// not null.
        /// </summary>
        public MagicAtlasList mMagicAtlasList;
        public DormGift mGiftItemList;
        public DormAlchemy mAlchemyWin;
        public DormClothes mClothesWin;//服装编辑界面
        public DormTalk mDormTalk;
        public DormInteration mDormInteration;

        //时间段及对应背景名
        public TimeType mTimeType;
        /// <summary>
        /// Last names produced by AdornRoomName and DormBgName; QuitRoom reloads the dorm
        /// background from mDormBgName.
        /// </summary>
        public string mRoomName;
        public string mDormBgName;

        /// <summary>
        /// Light effect attached to the portrait when the clothes row has lvl 8.
        /// </summary>
        public Effect mActorEffect;

        public BtnTpye mBtnType = BtnTpye.HeadList;

        //默认立绘角色配置
        public CONFIG_DORM mRandomNpcData;
        /// <summary>
        /// Row chosen at random from DormArray; its talk field is a comma-separated list of
        /// language keys used by RandomNpcTalkTxt.
        /// </summary>
        public CONFIG_ACTER mRandomActorData;
        /// <summary>
        /// Expression coroutine of the default NPC; a new click stops it before starting another.
        /// </summary>
        public ITask mDefaultNpcTask;
        /// <summary>
        /// Actor ID of the default NPC, used for its sound, expressions and blink entry.
        /// </summary>
        private int mRanId;

        //当前立绘角色配置
        public CONFIG_ACTER mCurActorData;
        /// <summary>
        /// Voice index handed to AddFeelingSound, with cases 0 to 4 matching SoundName's order.
        /// </summary>
        public int mCurFaceIndex;
        /// <summary>
        /// Expression coroutine of the portrait, restarted on each click like mDefaultNpcTask.
        /// </summary>
        public ITask mNpcTask;

        //房间按钮
        private List<RgContainer> mRoomBtnContList = new List<RgContainer>();
        #endregion
        #region 公有方法：

        /// <summary>
        /// Order matters here: the records must be parsed before any girl can be chosen, and
        /// AddStatic creates mMainCont, which AddTypeBtn uses as parent.
        /// </summary>
        public override void Init(UMain _rt)
        {
            base.Init(_rt,true);
            mRt = _rt;
            //播放背景音乐
            WeatherEffect.inst.StopSoundTask();
            // The task handle is kept so CloseWin can stop the music; the weather sound stopped
            // above is restarted there.
            mSoundTask = TaskManager.inst.RunSimpleTask(Sound.instance.PlaySoundByFadeOut(3f,
                "internalSound/bgm_novel_lowtempo"));
            //加载信息
            AddMagicGirlInfo();
            //加载界面
            AddStatic();

            // Builds the side menu and, on the first call, the default NPC.
            AddTypeBtn();

            // TalkUpdate now runs every frame until CloseWin unregisters it.
            RegisterUpdate(TalkUpdate);
            //判断是否是引导，引导居然是在对话里面结束的！！，在这里继续播引导
            if (!LessonMgr.inst.LessonContinue(2, 28))
            {
                // Guide step (4,4) is tried only when LessonContinue(2,28) returns false.
                LessonMgr.inst.LessonContinue(4, 4);
            }
        }

        #endregion
        #region 私有方法：

        /// <summary>
        /// Creates the root container with a cover layer, picks the time bucket from the weather
        /// hour and loads the matching dorm background.
        /// </summary>
        private void AddStatic()
        {
            mMainCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0);

            UtilUI.CreateCoverLayer(mMainCont);

            //根据当前时间确定时间段
            var hour = WeatherEffect.inst.nowHour;
            // Buckets: 6–14 is day, 15–17 afternoon, 18–24 and 0–5 night; for example hour 16
            // gives AFTERNOON_TIME and then "dorm_bg4".
            if (hour >= 6 && hour < 15)
            {
                mTimeType = TimeType.DAY_TIME;
            }
            else if (hour >= 15 && hour < 18)
            {
                mTimeType = TimeType.AFTERNOON_TIME;
            }
            else if ((hour >= 18 && hour <= 24) || (hour >= 0 && hour < 6))
            {
                mTimeType = TimeType.NIGHT_TIME;
            }
            // DormBgName must run after mTimeType is set, because it switches on it.
            mDormBgName = DormBgName();

            //加载房间界面
            tDormBg = RgCreator.CreateTexture(mMainCont, "externalNGUI/Textures/" + mDormBgName, mDormBgName);
            tDormBg.GetCollider();

        }

        #region //在寝室界面，按钮布局及点击事件

        public void AddTypeBtn()
        {
            // The old menu is destroyed first so that repeated calls never stack two sets of
            // buttons.
            mTypeBtnCont = UtilG.Destory(mTypeBtnCont);
            mTypeBtnCont = RgCreator.CreateContainer(mMainCont, "mTypeBtnCont", 0, 0);
            //默认寝室NPC
            if (mDefultNpc == null)
            {
                // Random.Range with ints excludes the upper bound, so the index is 0..Count-1;
                // with an empty table it returns 0 and the read of items[0] throws.
                int randomIndex = Random.Range(0, TableMgr.inst.DormArray.items.Count);
                mRandomNpcData = TableMgr.inst.DormArray.items[randomIndex];
                mRanId = mRandomNpcData.ID;
                mRandomActorData = TableMgr.inst.GetActorData(mRanId);
                // Starts off-screen at x -1000 with scale 0.6; the mouth sprite and blink tasks
                // come back through the ref arguments.
                mDefultNpc = UWinTool.CreatNpc(mMainCont, -1000, -80, mRanId, true, 0.6f, ref tDefultNpcMouth, ref mDefultEyeTask);
                //播放角色声音
                AddFeelingSound(mRandomActorData, mCurFaceIndex);
                // Slides to x -150 in 0.5 s. The one-shot finish callback then starts a 1 s
                // ping-pong bob and opens the bubble, so the NPC speaks only after it arrives.
                var t = mDefultNpc.SetTweenTowardPos(-150, -80, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(t.onFinished, () =>
                {
                    mDefultNpc.SetTweenPos(0, 10, 1, UITweener.Style.PingPong);
                    RandomNpcTalkTxt();
                }, true);
                //npc点击事件
                mDefultNpc.GetEventLis(false).onClick += a =>
                {
                    // Any running expression coroutine is stopped first, so rapid clicks restart
                    // the expression instead of overlapping two of them.
                    Debug.Log("点击NPC！！！！！！！");
                    if (mDefaultNpcTask != null)
                    {
                        TaskManager.inst.StopTask(mDefaultNpcTask);
                        mDefaultNpcTask = null;
                    }
                    if (mDefaultNpcTask == null)
                    {
                        mDefaultNpcTask = TaskManager.inst.RunSimpleTask(ChangeDeafultFeels(mDefultNpc,mRanId));
                    }
                };
                // May hide the NPC right after it is created; AddFeelingSound checks the same
                // guide condition, so no voice plays in that case.
                ChangeForLesson();

            }

            var typeBadge = RgCreator.CreateSprite(mTypeBtnCont, "internalNGUI/Atlas/Base/Base", "dorm_02", -420, 272);
            var typeTitle = RgCreator.CreateText(typeBadge.tf, MultiLanguage.inst.Format("913"), 0, 0, typeBadge.Depth + 1, 30);
            typeTitle.SetColor(0x0A92DAFFu);
            //快捷菜单
            var typeTxtArr = new[] { MultiLanguage.inst.Format("1508"), MultiLanguage.inst.Format("1510") };
            // Four buttons, each tagged with its index for ClickTypeBtn. Rows sit at y 190, 60,
            // -70, -200 and slide from x 720 to 360 over 0.1, 0.3, 0.5 and 0.7 s, which gives a
            // staggered entry.
            for (var i = 0; i < 4; i++)
            {
                var mCont = RgCreator.CreateContainer(mTypeBtnCont, "tCont", 720, 190 - i * 130);
                var mBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base4/Base4", "dorm_0" + (i + 1), 0, 0);
                var evl = mBg.GetEventLis(true, true);
                evl.parameter = i;
                evl.onClick += ClickTypeBtn;
                mCont.SetTweenTowardPos(360, 190 - i * 130, 0.1f + i * 0.2f);
            }
           
        }

        /// <summary>
        /// Hides the default NPC during certain guide steps. mguide is split on commas, so it needs
        /// at least five fields or the index throws.
        /// </summary>
        public void ChangeForLesson()
        {
            if (Dt.inst.mguide.Split(',')[3]=="33" || Dt.inst.mguide.Split(',')[4]== "3")
            {
                mDefultNpc.active = false;
            }
        }

        //延时播放角色声音
        public IEnumerator SoundIEnumerator(CONFIG_ACTER actorData, int idx)
        {
            // Waits one _Wait unit before playing the voice.
            yield return new _Wait(1);
            AddFeelingSound(actorData,idx);
            yield return null;
        }

        #region 声音方法

        //添加角色4种表情的声音
        public void AddFeelingSound(CONFIG_ACTER actorData, int idx)
        {
            // Stays silent during the same guide steps as ChangeForLesson or while the default NPC
            // is hidden; it reads mDefultNpc.active, so AddTypeBtn must have created the NPC
            // before any call.
            if (Dt.inst.mguide.Split(',')[3] == "33" || Dt.inst.mguide.Split(',')[4] == "3" || mDefultNpc.active==false)
            {
                return;
            }
            // Index 0..4 picks angry, normal, relax, sad or happy voice; other indexes and empty
            // names play nothing.
            switch (idx)
            {
                case 0:
                    if (!string.IsNullOrEmpty(actorData.vangry))
                    {
                        Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vangry);
                    }
                    break;
                case 1:
                    if (!string.IsNullOrEmpty(actorData.vnormal))
                    {
                        Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vnormal);
                    }
                    break;
                case 2:
                    if (!string.IsNullOrEmpty(actorData.vrelax))
                    {
                        Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vrelax);
                    }
                    break;
                case 3:
                    if (!string.IsNullOrEmpty(actorData.vsad))
                    {
                        Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vsad);
                    }
                    break;
                case 4:
                    if (!string.IsNullOrEmpty(actorData.vhappy))
                    {
                        Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + actorData.vhappy);
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion
        //默认NPC对话
        public void RandomNpcTalkTxt()
        {
            // Does nothing when the default NPC is missing or hidden.
            if (mDefultNpc == null || mDefultNpc.active == false)
            {
                return;
            }
            // The bubble is created once and grows in with an ease-out scale tween starting from
            // 0.1.
            if (mDefultNpcTalkBg == null && mTypeBtnCont != null)
            {
                mDefultNpcTalkBg = RgCreator.CreateSprite(mTypeBtnCont, "internalNGUI/Atlas/Base/Base", "dorm_13", -110,
                    -225, mTypeBtnCont.Depth + 2);
                mDefultNpcTalkBg.SetScale(0.1f);
                mDefultNpcTalkBg.SetTweenScale(10f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            }

            // One key is picked at random from the comma-separated talk list and localised.
            var textArr = mRandomNpcData.talk.Split(',');

            if (mDefultNpcTalkBg != null)
            {
                // Each call adds another text label to the bubble without removing earlier ones.
                var txtTalk = RgCreator.CreateText(mDefultNpcTalkBg.tf, MultiLanguage.inst.Format(textArr[Random.Range(0, textArr.Length)]), -260, 20, mDefultNpcTalkBg.Depth + 1,
                    24, UIWidget.Pivot.TopLeft);
                txtTalk.SetColor(0x4E4D4BFFu);
                txtTalk.SetMaxWidth(520);
            }
          
        }
        //将消息中的魔女信息转变成数据模型
        private void AddMagicGirlInfo()
        {
            // A null record list returns early and leaves magicGirlList empty.
            var dormArray = Dt.inst.dDorm.ts;
            if (dormArray == null)
            {
                return;
            } 
            for (var i = 0; i < dormArray.Count; i++)
            {
                // The record's i field must match a MagicGirlArray ID; a missing row gives null
                // and the ID read below throws.
                var magicGirlData = GetMagicGirlData(dormArray[i].i);
                var magicGirlItem = new MagicGirlItem();
                magicGirlItem.magicGirlID = magicGirlData.ID;
                magicGirlItem.clothesID = dormArray[i].z;
                magicGirlItem.magicGirlName = magicGirlData.name;
                magicGirlItem.magicGirlNature = magicGirlData.nature;
                magicGirlItem.magicGirlFetter = magicGirlData.fette;
                magicGirlItem.magicGirlFetterName = magicGirlData.fettersname;
                magicGirlItem.magicGirlLevel = dormArray[i].l; 
                magicGirlItem.magicGirlInfoID = magicGirlData.info;
                magicGirlItem.magicGirlMaterial1 = magicGirlData.material1;
                magicGirlItem.magicGirlMaterial2 = magicGirlData.material2;
                magicGirlItem.magicGirlMaterial3 = magicGirlData.material3;
                magicGirlItem.magicGirlMaterial4 = magicGirlData.material4;
                magicGirlItem.mData = magicGirlData;
                //是否在战斗编成里面 s为1，就在
                if (dormArray[i].s != 0)
                {
                    // Any non-zero s marks the girl as part of the battle line-up.
                    magicGirlItem.isBattle = true;
                    
                }
                else
                {
                    magicGirlItem.isBattle = false;
                }
                magicGirlItem.magicGirlDec = GetGirlInfoData(magicGirlData.info).desc;
                //计算亲密度：
                string[] _heartQArr = dormArray[i].q.Split('/');
                // q is read as "current/max". For example "150/600" gives a fill ratio of 0.25 and
                // a heartValue of 150, and b is stored as the level.
                magicGirlItem.heartLevel = dormArray[i].b;
                magicGirlItem.magicGirlQPercent= float.Parse(_heartQArr[0])/float.Parse(_heartQArr[1]);
                magicGirlItem.heartValue = int.Parse(_heartQArr[0]);
                magicGirlList.Add(magicGirlItem);

            }

        }

        /// <summary>
        /// Linear scan that returns the first row with a matching ID, or null when none matches;
        /// the three lookups below work the same way.
        /// </summary>
        public CONFIG_MAGICGIRL GetMagicGirlData(int id)
        {
            foreach (var CONFIG_MAGICGIRL in TableMgr.inst.MagicGirlArray.items)
            {
                if (CONFIG_MAGICGIRL.ID == id)
                {
                    return CONFIG_MAGICGIRL;
                }
            }
            return null;
        }
        public CONFIG_GIRLINFO GetGirlInfoData(int id)
        {
            foreach (var CONFIG_GIRLINFO in TableMgr.inst.GirlInfoArray.items)
            {
                if (CONFIG_GIRLINFO.id == id)
                {
                    return CONFIG_GIRLINFO;
                }
            }
            return null;
        }
        public CONFIG_CLOTHES GetClothesData(int id)
        {
            foreach (var CONFIG_CLOTHES in TableMgr.inst.ClothesArray.items)
            {
                if (CONFIG_CLOTHES.id == id)
                {
                    return CONFIG_CLOTHES;
                }
            }
            return null;
        }
        public CONFIG_TALKUNIT GetTalkData(int id)
        {
            foreach (var CONFIG_TALKUNIT in TableMgr.inst.TalkUnitArray.items)
            {
                if (CONFIG_TALKUNIT.ID == id)
                {
                    return CONFIG_TALKUNIT;
                }
            }
            return null;
        }

        //调用对话脚本中的update
        private void TalkUpdate()
        {
            // Countdown timers are only decremented here and never clamped, so they go negative;
            // the portrait click handler treats a value above zero as still busy.
            if (mGiftItemList != null)
                mGiftItemList.mPeiYinTime -= Time.deltaTime;
            if (mClothesWin != null)
            {
                mClothesWin.mAdvanceTime -= Time.deltaTime;
                mClothesWin.mChangeClothTime -= Time.deltaTime;
            }
            // Advances the shared coroutine by one step per frame and drops it once it ends.
            if(mRun != null && !mRun.MoveNext())
                mRun = null;
            if (mDormInteration != null)
            {
                // Gives the interaction window its per-frame tick while it exists.
                mDormInteration.Tick();
            }
        }

        //ITEM动态加载动画
        public IEnumerator CreatDynaItem(RgContainer cont,RgSprite sprite = null,RgTexture texture = null)
        {
            if (sprite != null)
            {
                for (int i =0;i<1000;i ++)
                {
                    sprite.SX += 0.05f;
                    sprite.SY += 0.05f;
                    sprite.RZ += 60;
                    if (sprite.SX >= 1)
                    {
                        break;
                    }
                    yield return null;
                }
            }
            else
            {
                for (int i = 0; i < 1000; i++)
                {
                    texture.SX += 0.05f;
                    texture.SY += 0.05f;
                    texture.RZ += 60;
                    if (texture.SX >= 1)
                    {
                        break;
                    }
                    yield return null;
                }
            }
        }

        #endregion
            #region 进入房间界面
        //房间界面点击事件

        private void OnClickRoomMenu(GameObject go)
        {
            // The parameter is the button index set in AddRoomMenu: 0 interaction request, 1
            // clothes request, 2 staff window, 3 leave the room.
            var tIndex = (int)RgView.GetListener(go).parameter;
            if (tIndex == 0)
            {
                SetRoomTween(Interation);
            }
            else if (tIndex == 1)
            {
                SetRoomTween(Clothes);
            }
            else if (tIndex == 2)
            {
                SetRoomTween(AddDormStaff);
            }
            else if(tIndex == 3)
            {
                // The portrait container slides off to x -1000; its one-shot finish callback then
                // destroys the heart panel, the container and the portrait.
                var npcTween = mNpcCont.SetTweenTowardPos(-1000, -60, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(npcTween.onFinished, () =>
                {
                    mHeartCont = UtilG.Destory(mHeartCont);
                    mNpcCont = UtilG.Destory(mNpcCont);
                    if (tNpcActor != null)
                    {
                        tNpcActor = UtilG.Destory(tNpcActor);
                    }
                }, true);

                //退出宿舍房间
                SetRoomTween(QuitRoom);
            }
        }

        /// <summary>
        /// Hands control to UMain to refresh the staff window.
        /// </summary>
        private void AddDormStaff()
        {
            mRt.UpdateWinDormStaff();
        }

        public void UpdateTalkInfo()
        {
            if (Dt.inst.dDormReceive.t == 0)
            {
                mTalkBg.SetColor(Color.gray);
                mTalkBg.GetEventLis(false).onClick -= OnClickRoomMenu;
            }
        }

        /// <summary>
        /// Must run before mHeartLevel.Text is overwritten, because the displayed text is the old
        /// level used for the level-up check and the stat lookup.
        /// </summary>
        public void UpdateHeartInfo()
        {
            //当亲密度等级提升后，显示提示界面
            string[] _heartArr = Dt.inst.dDormReceive.q.Split('/');
            // Same "current/max" parse as AddMagicGirlInfo, applied to the latest server reply.
            magicGirlList[mSwitchIndex].magicGirlQPercent = float.Parse(_heartArr[0]) / float.Parse(_heartArr[1]);
            mHeartBg.SetFillAmount(UMain.mr.uWinDormitory.magicGirlList[mSwitchIndex].magicGirlQPercent);
            // A higher server level opens the popup, and ShowDormConfirm returns the panel the
            // stat boxes are placed on.
            if (Dt.inst.dDormReceive.b > int.Parse(mHeartLevel.Text))
            {
                var tCont = ShowDormConfirm(UMain.mr, "亲密度提升", "少女亲密度等级提升！");
                var tBg = RgCreator.CreateSprite(tCont.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_65", 0, -42, tCont.Depth + 1);
                //技能背景
                tBg.SetStyle(UIBasicSprite.Type.Sliced);
                tBg.SetWH(580,180);
                // Three boxes at x -190, 0 and 190 show HP, ATK and SPE.
                for(var i =0;i<3;i++)
                {
                    //技能背景
                    var tSkillBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_64", -190 + i * 190,
                        0, tBg.Depth + 1);
                    tSkillBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tSkillBg.SetWH(180,61);
                    if (i == 0)
                    {
                        // Each stat list is comma-separated and indexed by the old level; going
                        // from level 4 to 5 reads entry [4].
                        var tXText = RgCreator.CreateText(tSkillBg.tf, "HP+" + magicGirlList[mSwitchIndex].mData.hp.Split(',')[int.Parse(mHeartLevel.Text)], 0, 0, tSkillBg.Depth + 1, 25);
                        tXText.SetColor(0x429FEFFFu);
                    }
                    else if (i == 1)
                    {
                        var tXText = RgCreator.CreateText(tSkillBg.tf, "ATK+" + magicGirlList[mSwitchIndex].mData.atk.Split(',')[int.Parse(mHeartLevel.Text)], 0, 0, tSkillBg.Depth + 1, 25);
                        tXText.SetColor(0xCC626EFFu);
                    }
                    else if (i == 2)
                    {
                        var tXText = RgCreator.CreateText(tSkillBg.tf, "SPE+" + magicGirlList[mSwitchIndex].mData.speed.Split(',')[int.Parse(mHeartLevel.Text)], 0, 0, tSkillBg.Depth + 1, 25);
                        tXText.SetColor(0x679D21FFu);
                    }
                  
                }
            }

            // Only now are the level and value labels updated to the server values.
            mHeartLevel.Text = Dt.inst.dDormReceive.b + string.Empty;
            mHeartValue.Text = Dt.inst.dDormReceive.q;
            magicGirlList[mSwitchIndex].heartValue = int.Parse(_heartArr[0]);
            if (magicGirlList[mSwitchIndex].heartLevel!=Dt.inst.dDormReceive.b)
            {
                magicGirlList[mSwitchIndex].heartLevel = Dt.inst.dDormReceive.b;
            }

            // At level 30 the value text is replaced with "4000/4000" and the bar is filled.
            if (magicGirlList[mSwitchIndex].heartLevel == 30)
            {
                mHeartValue.Text = "4000/4000";
                mHeartBg.SetFillAmount(1);
            }
        }

        /// <summary>
        /// Acts only while an expression eye overlay exists: it removes the overlay and restarts
        /// the normal blink on the portrait.
        /// </summary>
        public void StartEyeTask()
        {
            if (tFaceEye != null)
            {
                tFaceEye = UtilG.Destory(tFaceEye);
                var data = TalkMgr.inst.GetTalkActorData(mActorId);
                mEyeTask = TalkMgr.inst.StartWink(tNpcActor, data.open, data.close, mActorId);
            }
        }

        /// <summary>
        /// Starts one slide tween per room button with durations 0.1, 0.2, 0.3, 0.4 s. Only the
        /// last and longest tween carries the one-shot callback, which destroys the menu and then
        /// runs _dele; with an empty list neither happens.
        /// </summary>
        public void SetRoomTween(MDele.MCallback _dele = null)
        {
            for (var i = 0; i < mRoomBtnContList.Count; i++)
            {
                // mRoomBtnContList holds the containers added by AddRoomMenu, in creation order.
                var t = mRoomBtnContList[i].SetTweenPos(320, 0, 0.1f + i * 0.1f);
                if (i == mRoomBtnContList.Count - 1)
                {
                    EventDelegate.Add(t.onFinished, () =>
                    {
                        mRoomBtnCont = UtilG.Destory(mRoomBtnCont);                       
                        if (_dele != null)
                            _dele();
                    }, true);
                }
            }
        }

        //交互
        public void Interation()
        {           
            // Sends the same "dormgift" request as Gift.
            Debug.Log("互动");
            // The last argument handed to SendHttp is 1 in every room action request.
            RgNetwork.SendHttp(mRt, "dormgift", "&a=" + currentSwitchID, 1);
        }
        //礼物
        public void Gift()
        {
          
            RgNetwork.SendHttp(mRt, "dormgift", "&a=" + currentSwitchID, 1);
        }
        //炼金术
        public void Achelmy()
        {

            RgNetwork.SendHttp(mRt, "dormblend", "&a=" + currentSwitchID, 1);
        }
        //服装
        public void Clothes()
        {

            RgNetwork.SendHttp(mRt, "dormclothes", "&a=" + currentSwitchID, 1);
        }
        //商店
        public void Shop()
        {
            RgNetwork.SendHttp(mRt, "dormbuild", "&a=" + currentSwitchID, 1);
        }

        /// <summary>
        /// Reverses AddRoomMenu: the list tweens back, the room background fades to 0.01 alpha in
        /// 0.6 s and is destroyed, and the dorm background is rebuilt fading in over the same 0.6
        /// s.
        /// </summary>
        public void QuitRoom()
        {
            //移动NPCCONT
            mWitchGirlList.SetTween(true, null);
            //房间大背景消逝
            if (tRoomBg != null)
            {
                var tRoomquit = tRoomBg.SetTweenTowardAlpha(0.01f, 0.6f);
                EventDelegate.Add(tRoomquit.onFinished, () =>
                {
                    tRoomBg = UtilG.Destory(tRoomBg);
                }, true);
            }

            tDormBg = RgCreator.CreateTexture(mMainCont, "externalNGUI/Textures/" + mDormBgName, mDormBgName);
            tDormBg.SetAlpha(0.01f);
            var tMainInMove = tDormBg.SetTweenTowardAlpha(1, 0.6f);
        }

        #endregion
        #region 增加下侧，进入房间菜单


        /// <summary>
        /// The list is cleared first because SetRoomTween reads it, so only this menu's buttons get
        /// the slide-out.
        /// </summary>
        public void AddRoomMenu()
        {
            mRoomBtnContList.Clear();
            //创建房间菜单
            mTypeBtnCont = UtilG.Destory(mTypeBtnCont);
            // Any previous room menu is destroyed and a new one is created.
            mRoomBtnCont = UtilG.Destory(mRoomBtnCont);
            mRoomBtnCont = RgCreator.CreateContainer(mMainCont, "mRoomBtnCont", 0, 0);
            mRoomBtnListCont=RgCreator.CreateContainer(mRoomBtnCont, "mRoomBtnListCont", 0, 0);
            // Always asks for the level-1 room of the current time bucket, for example
            // "dormRoom2_night" at night.
            mRoomName = AdornRoomName(1);
            // The dorm background fades out and is destroyed as the room background fades in, so
            // both exist during the 0.6 s cross-fade.
            if (tDormBg != null)
            {
                var tMainOutMove2 = tDormBg.SetTweenTowardAlpha(0.01f, 0.6f);
                EventDelegate.Add(tMainOutMove2.onFinished, () =>
                {
                    tDormBg = UtilG.Destory(tDormBg);
                }, true);
            }
            tRoomBg = RgCreator.CreateTexture(mMainCont, "externalNGUI/Textures/" + mRoomName, mRoomName);
            tRoomBg.SetAlpha(0.01f);
            var tRoomMove = tRoomBg.SetTweenTowardAlpha(1, 0.6f);
            //少女相关信息add
            mHeartCont = UtilG.Destory(mHeartCont);
            // Heart panel built from the selected girl's item; the value label shows the raw
            // server q string.
            mHeartCont = RgCreator.CreateContainer(mMainCont, "mHeartCont", 0, 0);
            var titleBg = RgCreator.CreateSprite(mHeartCont, "internalNGUI/Atlas/Base3/Base3", "dorm_61", -380, 265); //CV标题背景
            //CV信息
            var CVInfo = RgCreator.CreateText(titleBg.tf, "CV：" + magicGirlList[mSwitchIndex].mData.seiyuu, -160, -80, titleBg.Depth + 1,24, UIWidget.Pivot.Left);
            CVInfo.SetColor(0xF16592FFu);
            CVInfo.SetOutline(Color.white, 1f, 1f);
            //亲密度进度条
            mHeartBg = RgCreator.CreateSprite(titleBg.tf, "internalNGUI/Atlas/Base3/Base3", "dorm_68", 8, 7, titleBg.Depth + 1);
            // Filled sprite so the fill amount can show the current/maximum ratio.
            mHeartBg.SetStyle(UIBasicSprite.Type.Filled);
            mHeartBg.SetFillAmountDir(UIBasicSprite.FillDirection.Horizontal);
            mHeartBg.SetFillAmount(magicGirlList[mSwitchIndex].magicGirlQPercent);            
            var heartBg = RgCreator.CreateSprite(titleBg.tf, "internalNGUI/Atlas/Base3/Base3", "dorm_67", -130, 0,titleBg.Depth + 2);
            //亲密度等级            
            mHeartLevel = RgCreator.CreateText(heartBg.tf, magicGirlList[mSwitchIndex].heartLevel + string.Empty, 0, 5, heartBg.Depth + 1,30);
            mHeartLevel.FontStyle = FontStyle.Italic;
            mHeartLevel.SetOutline(0xC84967FFu, 1f, 1f);
            //亲密度当前经验值
            mHeartValue = RgCreator.CreateText(titleBg.tf, Dt.inst.dDorm.ts[mSwitchIndex].q, 10, 5, titleBg.Depth + 2,25);
            mHeartValue.SetOutline(0xC84967FFu, 1f, 1f);

            // Same level-30 display override as in UpdateHeartInfo.
            if (magicGirlList[mSwitchIndex].heartLevel == 30)
            {
                mHeartValue.Text = "4000/4000";
                mHeartBg.SetFillAmount(1);
            }

            // Button index i becomes the listener parameter that OnClickRoomMenu switches on.
            var typeTitle = new[] { "互动", MultiLanguage.inst.Format("897"), "职阶", MultiLanguage.inst.Format("899") };
            for (var i = 0; i < typeTitle.Length; i++)
            {
                var mCont = RgCreator.CreateContainer(mRoomBtnCont, "tCont", 700, 160 - i * 120);
                var tBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base4/Base4", "dorm_12", 0, 0, mCont.Depth + 1);
                // Icon names run "dorm_64" to "dorm_67" for i 0 to 3.
                var tBgIcon = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_6" + (4 + i), -75, 0, tBg.Depth + 1);
                var evl = tBg.GetEventLis(true);
                evl.parameter = i;
                evl.onClick += OnClickRoomMenu;
                var txtBg = RgCreator.CreateText(tBg.tf, typeTitle[i], 40, 0, tBg.Depth + 1, 28);
                txtBg.SetOutline(0xB12236FFu, 2f, 2f);
                txtBg.SpacingX = 10;
                // Rows at y 160, 40, -80, -200 slide from x 700 to 410 with staggered durations of
                // 0.1 to 0.4 s.
                mCont.SetTweenTowardPos(410, 160 - i * 120, 0.1f + i * 0.1f);
                mRoomBtnContList.Add(mCont);
            }
        }

        /// <summary>
        /// At guide step "33" it hides the portrait and stops both blink loops, removing their
        /// mWinkEyes entries so nothing keeps drawing eyes on it.
        /// </summary>
        public void ChangeForLesson2()
        {
            if (Dt.inst.mguide.Split(',')[3] == "33")
            {
               if(tNpcActor != null)
                {
                    tNpcActor.active = false;
                    if (mEyeTask != null)
                    {
                        TalkMgr.inst.StopWinkTask(mEyeTask);
                        TalkMgr.inst.mWinkEyes.Remove(mActorId);
                    }
                    if (mDefultEyeTask != null)
                    {
                        TalkMgr.inst.StopWinkTask(mDefultEyeTask);
                        TalkMgr.inst.mWinkEyes.Remove(mRanId);
                    }
                }
            }
        }
      

        #endregion
        #region 进入宿舍界面
        //宿舍界面点击事件
        private void ClickTypeBtn(GameObject go)
        {
            // Side-menu index: 0 opens the girl list, 1 requests "dormbuild", 2 creates a
            // MagicAtlasList, 3 closes the window.
            var tIndex = (int)RgView.GetListener(go).parameter;
            if (tIndex == 0)
            {
                GetInDorm();
            }
            else if (tIndex == 1)
            {
                RgNetwork.SendHttp(UMain.mr, "dormbuild",string.Empty, 0);
            }
            else if (tIndex == 2)
            {
                mMagicAtlasList = new MagicAtlasList();

            }
            else if (tIndex == 3)
            {
                CloseWin(go);
            }
        }
        //获取魔女信息
        public void GetInDorm()
        {
            // A new WitchGirlList is created on each call; ChooseGirl and QuitRoom later call its
            // SetTween.
            mWitchGirlList = new WitchGirlList();
        }

      
        public void OnClickNpc(GameObject go)
        {
            // The listener parameter is an index into Dt.inst.dDorm.ts, not a girl ID.
            mSwitchIndex = (int) RgView.GetListener(go).parameter;
            // Records with n == 1 first send an "action" request carrying the record's clothes ID,
            // with the index as the last argument; other records go straight to ChooseGirl.
            if (Dt.inst.dDorm.ts[mSwitchIndex].n==1)
            {
                RgNetwork.SendHttp(UMain.mr, "action", "&key=f9&c="+Dt.inst.dDorm.ts[mSwitchIndex].z,mSwitchIndex);
            }
            else
            {
                ChooseGirl(mSwitchIndex);
            }
        }

        /// <summary>
        /// id is an index into the record list, the same as mSwitchIndex.
        /// </summary>
        public void ChooseGirl(int id)
        {
            currentSwitchID = Dt.inst.dDorm.ts[id].i;
            currentClothesID = Dt.inst.dDorm.ts[id].z;
            currentBattleID = Dt.inst.dDorm.ts[id].s;
            Debug.Log("进入ID为" + currentSwitchID + "的魔女房间,当前服装ID为：" + currentClothesID);

            //魔女立绘
            var clothesData = GetClothesData(currentClothesID);
            // The clothes row's acter field is parsed as an int; that actor ID drives voice, face
            // and blink.
            mActorId = int.Parse(clothesData.acter);
            mCurActorData = TableMgr.inst.GetActorData(mActorId);
            AddFeelingSound(mCurActorData, mCurFaceIndex);

            // Stops the list task before the portrait is added.
            TaskManager.inst.StopTask(mAddListTask);
            if (mNpcCont == null)
            {
                mNpcCont = RgCreator.CreateContainer(mMainCont, "mNpcCont", 0, 0);
                
            }
            //魔女立绘加载
            if (tNpcActor == null)
            {
                // The portrait is created only while none exists, so choosing again keeps the
                // existing sprite and its click handler.
                tNpcActor = UWinTool.CreatDefaultNpc(mNpcCont,-1000,-80,0,currentClothesID,mEyeTask,true,0.6f);
                // Container slides in over 0.5 s; when it arrives, lvl-8 clothes get a
                // "card_light" effect parented to the portrait 100 units up, then the 1 s
                // breathing bob starts.
                var npcTween = mNpcCont.SetTweenTowardPos(930, -60, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(npcTween.onFinished, () =>
                {
                    if (clothesData.lvl == 8)
                    {
                        mActorEffect = EffectMgr.inst.AddEffect(new Vector3(0, 0), EffectType.SceneEffect, "card_light");
                        mActorEffect.Go.transform.parent = tNpcActor.tf;
                        mActorEffect.Go.transform.localPosition = new Vector3(0, 100);
                    }
                    //呼吸动画
                    mNpcCont.SetTweenPos(0, 10, 1, UITweener.Style.PingPong);
                }, true);

                // Clicks are ignored while the interaction window exists; otherwise the expression
                // coroutine is restarted and the click is counted.
                tNpcActor.GetEventLis(false).onClick += a =>
                {
                    if (mDormInteration != null)
                    {
                        return;
                    }
                    Debug.Log("点击立绘！！！");
                    if (mNpcTask != null)
                    {
                        TaskManager.inst.StopTask(mNpcTask);
                        mNpcTask = null;
                    }
                    if (mNpcTask == null)
                    {
                        mNpcTask=TaskManager.inst.RunSimpleTask(ChangeNpcFeels(tNpcActor, mActorId));
                    }


                    clickTime++;
                    if (mClothesWin != null)
                    {
                        // While either clothes-window timer is above zero the handler returns
                        // here, so the count keeps growing without a reset.
                        if (mClothesWin.mAdvanceTime > 0 || mClothesWin.mChangeClothTime > 0)
                        {
                            return;
                        }
                    }
                    
                    // On the third counted click the voice task is stopped and the count starts
                    // over.
                    if (clickTime >= 3)
                    {
                        if (mPeiYinTask != null)
                        {
                            TaskManager.inst.StopTask(mPeiYinTask);
                        }
                        clickTime = 0;
                    }
                };
                // May hide the new portrait right away during the guide.
                ChangeForLesson2();
            }

            // The list tweens away and AddRoomMenu runs as its callback, so the room is built only
            // after the list has left.
            mWitchGirlList.SetTween(false, AddRoomMenu);

        }

        //设置眼睛位置
        public Vector3 SetNpcFacePos(int clothesID)
        {
            // The clothes row and the talk-actor row are read, but the result comes only from the
            // positionm field of brow mFaceId.
            var tClothesData = GetClothesData(clothesID);
            CONFIG_ACTER tTalkActorData = TalkMgr.inst.GetTalkActorData(int.Parse(tClothesData.acter));
            CONFIG_BROW tBrowData = TalkMgr.inst.GetBrowData(mFaceId);
            var tEyeArr = tBrowData.positionm.Split(',');
            // The first two comma-separated values become x and y; "120,-40" gives (120, -40, 0).
            var tEyeVector2 = new Vector2(int.Parse(tEyeArr[0]), int.Parse(tEyeArr[1]));
            return new Vector3(tEyeVector2.x, tEyeVector2.y, 0);
        }

        #endregion

        #region 工具方法

        //获取选中节点的勋章
        public RgSprite GetClothBadge(Transform cont,int clothID,float x,float y,int depth,bool isPivotCent = false,bool isLeft = false)
        {
            // The badge sprite name is "clothbadge0" plus the clothes lvl, so lvl 3 gives
            // "clothbadge03".
            var tClothesData = TableMgr.inst.GetClothesData(clothID);
            var badgeLevel = tClothesData.lvl;
            string badgeName = "clothbadge0" + badgeLevel;
            var badge = RgCreator.CreateSprite(cont, "internalNGUI/Atlas/Base2/Base2", badgeName, x, y, depth);
            //修改不同级别x位置
            if (isPivotCent)
            {
                // Centre mode shifts the badge left by 30, 22 or 10 depending on level; levels
                // outside 1–7 are not shifted.
                switch (badgeLevel)
                {
                    case 1: //bronze
                        badge.X -= 30;
                        break;
                    case 2: //silver
                        badge.X -= 22;
                        break;
                    case 3: //gold
                        badge.X -= 30;
                        break;
                    case 4: //diamond
                        badge.X -= 22;
                        break;
                    case 5: //platinum
                        badge.X -= 22;
                        break;
                    case 6: //rainbow
                        badge.X -= 10;
                        break;
                    case 7: //darkgold
                        badge.X -= 10;
                        break;
                }
               
            }
            // Left mode shifts twice as far. Both flags apply one after the other, so a gold badge
            // with both moves 90 left.
            if (isLeft)
            {
                switch (badgeLevel)
                {
                    case 1: //bronze
                        badge.X -= 60;
                        break;
                    case 2: //silver
                        badge.X -= 44;
                        break;
                    case 3: //gold
                        badge.X -= 60;
                        break;
                    case 4: //diamond
                        badge.X -= 44;
                        break;
                    case 5: //platinum
                        badge.X -= 44;
                        break;
                    case 6: //rainbow
                        badge.X -= 20;
                        break;
                    case 7: //darkgold
                        badge.X -= 20;
                        break;
                }
            }
            return badge;
        } 

        /// <summary>
        /// 装饰房间
        /// </summary>
        /// <param name="level"></param>
        public string AdornRoomName(int level)
        {

            // Levels 0..2 map to dormRoom1..3 with a _day, _noon or _night suffix; any other level
            // keeps the previous mRoomName and returns it.
            switch (mTimeType)
            {
                case TimeType.DAY_TIME:
                    if (level == 0)
                    {
                        mRoomName = "dormRoom1_day";
                    }
                    else if (level == 1)
                    {
                        mRoomName = "dormRoom2_day";
                    }
                    else if (level == 2)
                    {
                        mRoomName = "dormRoom3_day";
                    }
                    break;
                case TimeType.AFTERNOON_TIME:
                    if (level == 0)
                    {
                        mRoomName = "dormRoom1_noon";
                    }
                    else if (level == 1)
                    {
                        mRoomName = "dormRoom2_noon";
                    }
                    else if (level == 2)
                    {
                        mRoomName = "dormRoom3_noon";
                    }
                    break;
                case TimeType.NIGHT_TIME:
                    if (level == 0)
                    {
                        mRoomName = "dormRoom1_night";
                    }
                    else if (level == 1)
                    {
                        mRoomName = "dormRoom2_night";
                    }
                    else if (level == 2)
                    {
                        mRoomName = "dormRoom3_night";
                    }
                    break;
                default:
                    break;

            }
            return mRoomName;
        }

        /// <summary>
        /// Maps the time bucket to dorm_bg2, dorm_bg4 or dorm_bg3; an unmatched value returns the
        /// previous mDormBgName.
        /// </summary>
        public string DormBgName()
        {
            switch (mTimeType)
            {
                case TimeType.DAY_TIME:
                    mDormBgName = "dorm_bg2";
                    break;
                case TimeType.AFTERNOON_TIME:
                    mDormBgName = "dorm_bg4";
                    break;
                case TimeType.NIGHT_TIME:
                    mDormBgName = "dorm_bg3";
                    break;
                default:
                    break;
            }
            return mDormBgName;
        }
        
        /// <summary>
        /// Values 1 to 4 give localised texts; anything else returns null.
        /// </summary>
        public string PropertyTxt(int a)
        {
            if (a == 1)
                return MultiLanguage.inst.Format("916");
            if (a == 2)
                return MultiLanguage.inst.Format("917");
            if (a == 3)
                return MultiLanguage.inst.Format("918");
            if (a == 4)
                return MultiLanguage.inst.Format("919");

            return null;
        }
     
        //魔女属性小界面
        public RgSprite ShowDormConfirm(RgContainer _parentcont,string _title,
                                        string _msg = "")
        {
            // Any earlier popup is destroyed first.
            tWinContcw = UtilG.Destory(tWinContcw);
            tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont", 0, 0);
            // Panel depth 30 and a black cover layer at 0.1 alpha keep the popup above the window.
            tWinContcw.SetPanel().depth = 30;
            //遮罩层
            UtilUI.CreateCoverLayer(tWinContcw,0x000000ffu,0.1f);

            var tWinBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/dorm_showbg", "dorm_showbg");
            var mTitleTxt = RgCreator.CreateText(tWinBg.tf, _title, 0, 174, tWinBg.Depth + 1,28);
            mTitleTxt.SetColor(0xAC6F6EFFu);
            mTitleTxt.SpacingX = 2;
            var mCloseBg = RgCreator.CreateSprite(tWinBg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_61", 315, 167, tWinBg.Depth + 1);
            
            // The close button destroys the popup; if dShowLvUpTalk is set it queues talk group
            // 1858 and clears the flag, so that talk runs once.
            mCloseBg.GetEventLis(true).onClick += a =>
            {
                tWinContcw = UtilG.Destory(tWinContcw);
                //关闭升级获得技能对话
                if (Dt.inst.dShowLvUpTalk)
                {
                    TalkMgr.inst.AddTalkGroups(1858);
                    Dt.inst.dShowLvUpTalk = false;
                }
            };
            // The default "" is not null, so a message label is created unless null is passed.
            if (_msg != null)
            {
                var mMsgTxt = RgCreator.CreateText(tWinBg.tf, _msg, 0, 80, tWinBg.Depth + 3, 40);
                mMsgTxt.SetColor(0xF26693FFu);
                mMsgTxt.SetOutline(Color.white,1,1);
            }
            //增加属性背景
            var tPopBg = RgCreator.CreateSprite(tWinBg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_63", -10, -15, tWinBg.Depth + 1);
            tPopBg.SetStyle(UIBasicSprite.Type.Sliced);
            tPopBg.SetWH(620,300);
            var tPopBgInner = RgCreator.CreateSprite(tPopBg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_62", 0, 0, tPopBg.Depth + 1);
            tPopBgInner.SetStyle(UIBasicSprite.Type.Sliced);
            tPopBgInner.SetWH(600,280);
            // Returns the 600×280 inner panel so the caller can place its own content on it.
            return tPopBgInner;
        }

        /// <summary>
        /// 魔女亲密度升级提示
        /// </summary>
        public void HeartLevelAddition(int level)
        {
            // Level 30 or more only shows the max-level prompt.
            if (level >= 30)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "亲密度已达最大等级 ", 10, 0f);
                return;
            }
            // Each stat list is comma-separated, and entries [level] and [level-1] are compared,
            // so level must be at least 1.
            var tMagicGirlData = TableMgr.inst.GetMagicGirlDataByID(currentSwitchID);
            string[] tHpArr = tMagicGirlData.hp.Split(',');
            string[] tSpeedArr = tMagicGirlData.speed.Split(',');
            string[] tAtkArr = tMagicGirlData.atk.Split(',');
            string tProperty = string.Empty;
            string tHpString = string.Empty;
            string tSpeedString = string.Empty;
            string tAtkString = string.Empty;
            // Only stats that grew are appended. With hp "100,120,150" and level 2 the text gets
            // "血量+30".
            if (float.Parse(tHpArr[level]) > float.Parse(tHpArr[level - 1]))
            {
                tHpString = "血量+" + (float.Parse(tHpArr[level]) - float.Parse(tHpArr[level - 1]));
                tProperty += tHpString;
            }
            // Speed is parsed with the invariant culture, while HP and attack use the current
            // culture.
            if (float.Parse(tSpeedArr[level], System.Globalization.CultureInfo.InvariantCulture) > float.Parse(tSpeedArr[level - 1], System.Globalization.CultureInfo.InvariantCulture))
            {
                tSpeedString = " 速度+" + (float.Parse(tSpeedArr[level], System.Globalization.CultureInfo.InvariantCulture) - float.Parse(tSpeedArr[level - 1], System.Globalization.CultureInfo.InvariantCulture));
                tProperty += tSpeedString;
            }
            if (float.Parse(tAtkArr[level]) > float.Parse(tAtkArr[level - 1]))
            {
                tAtkString = " 攻击+" + (float.Parse(tAtkArr[level]) - float.Parse(tAtkArr[level - 1]));
                tProperty += tAtkString;
            }
            UWinTool.ShowTextPrompt(UMain.mr, "亲密度等级提升 "+tProperty, 10, 0f);

        }
//设置table表配置的声音
        private string SoundName(CONFIG_ACTER acterData, int idx)
        {
            // Maps a voice index to a file name; indexes outside 0..4 give an empty string.
            var tSoundName = string.Empty;
            //根据住宿界面显示npc的索引来确定播放的表情声音--与防卫界面相同
            switch (idx)
            {
                case 0: //生气
                    tSoundName = acterData.vangry;
                    break;
                case 1: //正常
                    tSoundName = acterData.vnormal;
                    break;
                case 2: //钦佩
                    tSoundName = acterData.vrelax;
                    break;

                case 3: //不悦、无奈
                    tSoundName = acterData.vsad;
                    break;
                case 4: //高兴
                    tSoundName = acterData.vhappy;
                    break;
                default:
                    break;
            }
            return tSoundName;
        }
        //切换立绘表情
        public IEnumerator ChangeDeafultFeels(RgSprite npc, int acterId)
        {
            // Default-NPC expression change: the blink loop stops, a random brow ID is taken from
            // feeldesc, and the voice of the same position plays through SoundName, so entry k of
            // feeldesc plays voice case k.
            if (mDefultEyeTask != null)
                TalkMgr.inst.StopWinkTask(mDefultEyeTask);
            CONFIG_ACTER actorData = TalkMgr.inst.GetTalkActorData(acterId);
            CONFIG_BROW browData = null;
            //切换表情动画
            var happyStr = actorData.feeldesc.Split(',');
            var randIdx = Random.Range(0, happyStr.Length);
            var id = int.Parse(happyStr[randIdx]);
            browData = TalkMgr.inst.GetBrowData(id);
            //播放当前表情对应的语音资源
            Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + SoundName(actorData, randIdx));
            // The atlas path comes from the sprite name with "_stand" removed; "girl01_stand"
            // gives "ActorTalk/girl01/girl01".
            var atlasName = npc.mUISprite.spriteName.Replace("_stand", string.Empty);
            var path = "ActorTalk/" + atlasName + "/" + atlasName;
            // The mouth is replaced only if one already exists, but a new eye overlay is always
            // created.
            if (tDefultNpcMouth != null)
            {
                tDefultNpcMouth = UtilG.Destory(tDefultNpcMouth);
                tDefultNpcMouth = TalkMgr.inst.GetFace(npc, path, browData.mouth, browData.flipm, browData.positionm);
            }
            if (tDefultNpcEye != null)
            {
                tDefultNpcEye = UtilG.Destory(tDefultNpcEye);
            }

            tDefultNpcEye = TalkMgr.inst.GetFace(npc, path, browData.eye, browData.flipe, browData.positione);
            //停止眨眼动画
            if (TalkMgr.inst.mWinkEyes.ContainsKey(acterId))
            {
                TalkMgr.inst.mWinkEyes[acterId].RemoveEyeSprite();
            }
            // The blink entry is removed so its eye sprite does not draw over the expression.
            TalkMgr.inst.mWinkEyes.Remove(acterId);
            // After two _Wait units the expression eye is removed and blinking restarts; the new
            // mouth stays.
            yield return new _Wait(2);
            if (tDefultNpcEye != null)
            {
                tDefultNpcEye = UtilG.Destory(tDefultNpcEye);
                mDefultEyeTask = TalkMgr.inst.StartWink(npc, actorData.open, actorData.close, acterId);
            }
            yield return null;
        }

        //切换立绘表情
        public IEnumerator ChangeNpcFeels(RgSprite npc, int acterId)
        {
            // Same steps as ChangeDeafultFeels, applied to the portrait's tFaceEye, tFaceMouth and
            // mEyeTask.
            if (mEyeTask != null)
                TalkMgr.inst.StopWinkTask(mEyeTask);
            CONFIG_ACTER actorData = TalkMgr.inst.GetTalkActorData(acterId);
            CONFIG_BROW browData = null;
            //切换表情动画
            var happyStr = actorData.feeldesc.Split(',');
            var randIdx = Random.Range(0, happyStr.Length);
            var id = int.Parse(happyStr[randIdx]);
            browData = TalkMgr.inst.GetBrowData(id);
            //播放当前表情对应的语音资源
            Sound.instance.PlaySoundPeiYin("internalSound/PeiYin/" + SoundName(actorData, randIdx));
            var atlasName = npc.mUISprite.spriteName.Replace("_stand",string.Empty);
            var path = "ActorTalk/" + atlasName + "/" + atlasName;
            if (tFaceMouth != null)
            {
                tFaceMouth = UtilG.Destory(tFaceMouth);
                tFaceMouth = TalkMgr.inst.GetFace(npc, path, browData.mouth, browData.flipm, browData.positionm);
            }
            if (tFaceEye != null)
            {
                tFaceEye = UtilG.Destory(tFaceEye);
            }

            tFaceEye = TalkMgr.inst.GetFace(npc, path, browData.eye, browData.flipe, browData.positione);
            //停止眨眼动画
            if (TalkMgr.inst.mWinkEyes.ContainsKey(acterId))
            {
                TalkMgr.inst.mWinkEyes[acterId].RemoveEyeSprite();
            }
            TalkMgr.inst.mWinkEyes.Remove(acterId);
            yield return new _Wait(2);
            if (tFaceEye != null)
            {
                tFaceEye = UtilG.Destory(tFaceEye);
                mEyeTask = TalkMgr.inst.StartWink(npc, actorData.open, actorData.close, acterId);
            }
            yield return null;
        }
        //退出关闭
        public override void CloseWin(GameObject _go = null)
        {           
            // Teardown mirrors Init: music, blink loops of this window and of the child windows,
            // and both expression coroutines are stopped.
            base.CloseWin(_go);
            if (mSoundTask != null)
            {
                TaskManager.inst.StopTask(mSoundTask);
                mSoundTask = null;
            }
            if (mEyeTask != null)
                TalkMgr.inst.StopWinkTask(mEyeTask);
            TalkMgr.inst.mWinkEyes.Remove(mActorId);
            if (mDefultEyeTask != null)
                TalkMgr.inst.StopWinkTask(mDefultEyeTask);

            if (mWitchGirlList != null)
            {
                if (mWitchGirlList.mEyeTask != null)
                {
                    TalkMgr.inst.StopWinkTask(mWitchGirlList.mEyeTask);
                    TalkMgr.inst.mWinkEyes.Remove(mWitchGirlList.mActorDefaultID);
                }
            }
            if (mMagicAtlasList != null)
            {
                if (mMagicAtlasList.mEyeTask != null)
                {
                    TalkMgr.inst.StopWinkTask(mMagicAtlasList.mEyeTask);
                    TalkMgr.inst.mWinkEyes.Remove(mMagicAtlasList.mActorDefaultID);
                }
            }
          
            if (mAlchemyWin != null)
            {
                if (mAlchemyWin.mEyeTask != null)
                {
                    TalkMgr.inst.StopWinkTask(mAlchemyWin.mEyeTask);
                }
            }
            if (mClothesWin != null)
            {
                if (mClothesWin.mEyeTask != null)
                {
                    TalkMgr.inst.StopWinkTask(mClothesWin.mEyeTask);
                }
            }
            if (mDefaultNpcTask != null)
            {
                TaskManager.inst.StopTask(mDefaultNpcTask);
                mDefaultNpcTask = null;
            }
            if (mNpcTask!=null)
            {
                TaskManager.inst.StopTask(mNpcTask);
                mNpcTask = null;
            }
            // The weather sound stopped in Init is restarted here.
            WeatherEffect.inst.StartSoundTask();
            // TalkUpdate is unregistered before the root container is destroyed and UMain removes
            // the window.
            UnRegisterUpdate(TalkUpdate);
            mMainCont = UtilG.Destory(mMainCont);
            UMain.mr.RemoveWinDormitory();
        }

        #endregion
        #endregion

        //魔女信息数据模型
        public class MagicGirlItem
        {
            /// <summary>
            /// Per-girl model filled by AddMagicGirlInfo from one server record plus its
            /// MagicGirlArray row.
            /// </summary>
            public CONFIG_MAGICGIRL mData;
            public int magicGirlID;
            public int clothesID;
            public string magicGirlName;
            public int magicGirlLevel;
            public int magicGirlNature;
            public string magicGirlFetter;
            public string magicGirlFetterName;
            /// <summary>
            /// Ratio current/max from the record's q string, used directly as the heart bar fill.
            /// </summary>
            public float magicGirlQPercent;
            public int magicGirlInfoID;//tableMgr GirlInfoArray里面的key
            public string magicGirlMaterial1;
            public string magicGirlMaterial2;
            public string magicGirlMaterial3;
            public string magicGirlMaterial4;
            public string magicGirlDec;
            /// <summary>
            /// heartLevel comes from the record's b field and heartValue from the current part of
            /// q; UpdateHeartInfo keeps both in sync with later replies.
            /// </summary>
            public int heartLevel;
            public int heartValue;
            public string heartTotalValue;
            public bool isBattle;
        }
    }
}
