/*
 * Shows one line of dialogue and types it out a character at a time. The constructor finds the
 * line's table row by ID and parses its face, face icon, action and effect strings into maps keyed
 * by percentage. Run builds the UI under a new container and stores the DoRun coroutine in mRun.
 * Tick must then be called every frame: it advances that coroutine, and it handles left clicks. A
 * click during typing shows the full text at once, and a click after typing marks input as
 * finished. While text appears, the share of characters shown picks the face and face icon to
 * display.
 */
using obdelin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class Talk
    {
        /// <summary>
        /// 自己的ID.
        /// </summary>
        int mID;
        /// <summary>
        /// 说话人ID.
        /// </summary>
        public int mTalkerID;
        /// <summary>
        /// 本句话的文字内容.
        /// </summary>
        string mMsg;
        /// <summary>
        /// 说话人的人物数据.
        /// </summary>
        public CONFIG_ACTER mTalkerData;
        /// <summary>
        /// 换表情信息.
        /// </summary>
        Dictionary<int, int> mFeels;
        /// <summary>
        /// 换表情图标信息.
        /// </summary>
        Dictionary<int, int> mFeelIcons;
        /// <summary>
        /// 说话人方向.
        /// </summary>
        public TalkDirection mDirection;
        /// <summary>
        /// 动作信息.
        /// </summary>
        Dictionary<int, TalkAction> mTalkActions;
        /// <summary>
        /// 特效信息.
        /// </summary>
        Dictionary<int, TalkEffect> mTalkEffects;
        /// <summary>
        /// 震动.
        /// </summary>
        TalkShake mShake;
        /// <summary>
        /// 当前的运行器.
        /// </summary>
        IEnumerator mRun;
        /// <summary>
        /// 当前的字符串.
        /// </summary>
        string mStr;
        /// <summary>
        /// mMsg转化过来的字符.
        /// </summary>
        char[] mChar;
        /// <summary>
        /// 计数器.
        /// </summary>
        int mIndex;
        /// <summary>
        /// 输入已经结束.
        /// </summary>
        bool m_isInputFinish;
        /// <summary>
        /// 文字.
        /// </summary>
        RgLabel mTxt;
        /// <summary>
        /// 等待输入标志.
        /// </summary>
        RgSprite mTalkStar;
        /// <summary>
        /// 对话根节点.
        /// </summary>
        RgContainer mTalkRoot;
        /// <summary>
        /// 角色容器.
        /// </summary>
        RgContainer mCont;
        /// <summary>
        /// 此对话拥有一个选择.
        /// </summary>
        public bool mHasSelection;
        /// <summary>
        /// 对话数据.
        /// </summary>
        public CONFIG_TALKUNIT mData;
        /// <summary>
        /// 细节数据.
        /// </summary>
        public CONFIG_BROW mBrowData;
        /// <summary>
        /// 人物数据.
        /// </summary>
        public CONFIG_ACTER mActorData;
        /// <summary>
        /// NPC类型的角色.
        /// </summary>
        public TalkNpc mNpc;
        /// <summary>
        /// 脸1.
        /// </summary>
        public RgSprite mFace1;
        /// <summary>
        /// 脸2.
        /// </summary>
        public RgSprite mFace2;
        /// <summary>
        /// 头像背景.
        /// </summary>
        public RgSprite mFaceIconBg;
        /// <summary>
        /// 当前的表情.
        /// </summary>
        int mCurFeelID;
        /// <summary>
        /// 当前的表情图标.
        /// </summary>
        int mCurFeelIconID;
        /// <summary>
        /// 眨眼协程.
        /// </summary>
        public ITask[] mWinkTasks;
        /// <summary>
        /// 震动.
        /// </summary>
        public ITask mShakeTask;
        /// <summary>
        /// 跳过按钮.
        /// </summary>
        public RgSprite mSkipBtn;

        /// <summary>
        /// 构造函数.
        /// </summary>
        /// <param name="id">唯一ID.</param>
        public Talk(int id)
        {
            // These maps are created before AddSpeciall runs, and AddSpeciall either fills them or
            // sets them to null; null later means "no changes of this kind" and is checked by
            // DoRun and the GetXByPercent methods.
            mFeels = new Dictionary<int, int>();
            mFeelIcons = new Dictionary<int, int>();
            mTalkActions = new Dictionary<int, TalkAction>();
            mTalkEffects = new Dictionary<int, TalkEffect>();
            mStr = string.Empty;
            // -1 means no face has been applied yet, so the first matched face always differs from
            // it and gets applied.
            mCurFeelID = -1;
            mCurFeelIconID = -1;
            mID = id;
            // If no row has this ID, every field assigned inside the loop keeps its default value.
            foreach (CONFIG_TALKUNIT a in TableMgr.inst.TalkUnitArray.items)
            {
                if (a.ID == mID)
                {
                    mData = a;
                    mTalkerID = mData.acter;
                    mActorData = TableMgr.inst.GetActorData(mTalkerID);
                    mMsg = MultiLanguage.inst.Format(mData.desc);
                    AddSpeciall(mData.feel, TalkSpeciallState.Feel);
                    AddSpeciall(mData.feelicon, TalkSpeciallState.FeelIcon);
                    // Direction is stored as text in the table and parsed here; a non-numeric
                    // value makes int.Parse throw FormatException.
                    mDirection = (TalkDirection)int.Parse(mData.direction);
                    AddSpeciall(mData.action, TalkSpeciallState.Action);
                    AddSpeciall(mData.effect, TalkSpeciallState.Effect);
                    mShake = (TalkShake)mData.shake;
                    // mStr starts with the first character while mIndex is still 0; DoRun
                    // increments mIndex before appending, so character 0 is not added twice.
                    mChar = mMsg.ToArray<char>();
                    if (mChar.Length <= 0)
                    {
                        mStr = string.Empty;
                    }
                    else {
                        mStr = mChar[mIndex].ToString();
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 当前的对话是否执行完成.
        /// </summary>
        public bool isFinish
        {
            // True only once the typing coroutine has ended and a click has come after that.
            get { return mRun == null && m_isInputFinish; }
        }
        /// <summary>
        /// 添加特殊信息.
        /// </summary>
        /// <param name="str">信息数据.</param>
        /// <param name="state">特殊类型.</param>
        void AddSpeciall(string str, TalkSpeciallState state)
        {
            // A value with no comma counts as having no entries, and the whole map is set to null
            // rather than left empty.
            if (string.IsNullOrEmpty(str) || !str.Contains(','))
            {
                if (state == TalkSpeciallState.FeelIcon)
                {
                    mFeelIcons = null;
                }
                else if (state == TalkSpeciallState.Feel)
                {
                    mFeels = null;
                }
                else if (state == TalkSpeciallState.Action)
                {
                    mTalkActions = null;
                }
                else if (state == TalkSpeciallState.Effect)
                {
                    mTalkEffects = null;
                }
                return;
            }
            // Entries are separated by ';' and each is "value,percent": dices[0] is the value and
            // dices[1] the key. For example, "3,0;5,50" gives {0:3, 50:5}: face 3 from the start
            // and face 5 once half the text is shown. A repeated percentage makes Dictionary.Add
            // throw ArgumentException, and an entry without a comma throws
            // IndexOutOfRangeException.
            string[] strs = str.Split(';');
            foreach (string s in strs)
            {
                string[] dices = s.Split(',');
                if (state == TalkSpeciallState.FeelIcon)
                {
                    mFeelIcons.Add(int.Parse(dices[1]), int.Parse(dices[0]));
                }
                else if (state == TalkSpeciallState.Feel)
                {
                    mFeels.Add(int.Parse(dices[1]), int.Parse(dices[0]));
                }
                else if (state == TalkSpeciallState.Action)
                {
                    mTalkActions.Add(int.Parse(dices[1]), (TalkAction)int.Parse(dices[0]));
                }
                else if (state == TalkSpeciallState.Effect)
                {
                    mTalkEffects.Add(int.Parse(dices[1]), (TalkEffect)int.Parse(dices[0]));
                }
            }
        }
        /// <summary>
        /// 运行, 每桢更新.
        /// </summary>
        public void Tick()
        {
            // The coroutine moves one step per frame; clearing mRun when it ends is also what
            // tells the click handler below that typing is over.
            if (mRun != null)
            {
                if (!mRun.MoveNext())
                {
                    mRun = null;
                }
            }
            // GetMouseButtonUp(0) is true only in the frame the left button is released, so a
            // single click acts once.
            if (UnityEngine.Input.GetMouseButtonUp(0))
            {
                if (mRun != null)
                {
                    // Dropping the coroutine stops typing at once; mIndex is not reset, and faces
                    // stay as last applied.
                    mRun = null;
                    mStr = mMsg;
                    if (mTxt != null)
                    {
                        mTxt.Text = mStr;
                        if (mTalkStar == null)
                        {
                            // This is the same waiting star DoRun creates at the end of typing,
                            // but it bobs with a 0.5 s tween instead of 0.3 s.
                            mTalkStar = RgCreator.CreateSprite(mTalkRoot, "internalNGUI/Atlas/Base/Base", "talk_star", 370f, -265f, 4);
                            mTalkStar.SetTweenPos(0f, 10f, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                        }
                    }
                }
                else {
                    //只有在不具有选择时才去掉
                    if (!mHasSelection)
                    {
                        // The result of Destory is stored back into the field, the same pattern
                        // used for every destroy in this class.
                        mCont = UtilG.Destory<RgContainer>(mCont);
                    }
                    // This is set whether or not the container was destroyed; with a selection,
                    // the UI stays until SelectionFinish is called.
                    m_isInputFinish = true;
                    //这里一定要把tween删除到
                    if (mTalkStar != null)
                    {
                        mTalkStar = UtilG.Destory<RgSprite>(mTalkStar);
                        mTalkStar = null;
                    }
                }
            }
        }
        /// <summary>
        /// 选择已经结束了.
        /// </summary>
        public void SelectionFinish()
        {
            // Removes the UI that Tick kept alive because mHasSelection was true.
            mCont = UtilG.Destory<RgContainer>(mCont);
        }
        /// <summary>
        /// 开始运行.
        /// </summary>
        public void Run(bool isHasSkip = false)
        {
            // Everything this line draws hangs under mCont, so destroying mCont in Tick or
            // SelectionFinish removes the whole line's UI.
            mCont = RgCreator.CreateContainer(UMain.mr, "Talk", 0, 0, 0);
            mTalkRoot = UtilUI.CreateMask(mCont, new Vector3(0, 0, 0), new Vector4(0, 0, 1136, 640), 310, UIDrawCall.Clipping.SoftClip);

            RgTexture infoBg = null;
            // The hero's name is the fallback when there is neither talker data nor a special
            // name.
            string talkName = Dt.inst.dHeroName;
            if (mTalkerData != null)
            {
                talkName = mTalkerData.name;
                // The FIRSTPLAY_KEY preference picks the internal first-play copy of talkbg_3 when
                // it is 0 or absent, and the external copy otherwise.
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
                {
                    infoBg = RgCreator.CreateTexture(mTalkRoot, "internalNGUI/Textures/FirstPlay/talkbg_3", "talkbg_3", -50, -212, 3, UIWidget.Pivot.Center, false);
                }
                else
                {
                    infoBg = RgCreator.CreateTexture(mTalkRoot, "externalNGUI/Textures/talkbg_3", "talkbg_3", -50, -212, 3, UIWidget.Pivot.Center, false);
                }
            }
            else if (!string.IsNullOrEmpty(mData.specialname))
            {
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
                {
                    infoBg = RgCreator.CreateTexture(mTalkRoot, "internalNGUI/Textures/FirstPlay/talkbg_3", "talkbg_3", -50, -212, 3, UIWidget.Pivot.Center, false);
                }
                else
                {
                    infoBg = RgCreator.CreateTexture(mTalkRoot, "externalNGUI/Textures/talkbg_3", "talkbg_3", -50, -212, 3, UIWidget.Pivot.Center, false);
                }
                talkName = mData.specialname;
            }
            else {
                // A line with no speaker name uses the talkbg_2 background.
                infoBg = RgCreator.CreateTexture(mTalkRoot, "externalNGUI/Textures/talkbg_2", "talkbg_2", -50, -212, 3, UIWidget.Pivot.Center, false);
            }
            // Only the first line shown while the flag is set pops in, scaling from 0 to 1 over
            // 0.2 s; clearing the flag makes later lines appear at once.
            if (TalkMgr.inst.isFirst)
            {
                TalkMgr.inst.isFirst = false;
                infoBg.SetScale(0f);
                infoBg.SetTweenTowardScale(1f, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
            }
            // For a named speaker talking left to right, both this background and the shared text
            // background are turned 180 degrees about Y so they mirror together.
            if (mDirection == TalkDirection.LeftToRight && mTalkerData != null)
            {
                infoBg.RY = 180;
                TalkMgr.inst.mTxtBg.RY = 180;
            }
            else {
                infoBg.RY = 0;
                TalkMgr.inst.mTxtBg.RY = 0;
            }
            RgLabel nameTxt = RgCreator.CreateText(mTalkRoot, talkName, -268, -107, 4, 25);
            mTxt = RgCreator.CreateText(mTalkRoot, "Text", -50, -196, 4, 25);
            // At this point mStr holds only the first character; DoRun appends the rest.
            mTxt.Text = mStr;
            mTxt.SetMaxWidth(820);
            mTxt.SetColor(0x64625fff);
            mTxt.SetAlign(UIWidget.Pivot.TopLeft);
            mTxt.SpacingY = 5;
            if (mNpc != null)
            {
                mShakeTask = TalkMgr.inst.NpcShake(mNpc.mSprite, mShake, 0);
            }
            // Blinking is started only when the speaker has no face changes, with the actor's open
            // and close frames; mFace1 is hidden first.
            if (mTalkerData != null && mFeels == null && mFace1 != null)
            {
                mFace1.active = false;
                mWinkTasks = TalkMgr.inst.StartWink(mNpc.mSprite, mTalkerData.open, mTalkerData.close, mTalkerID, 5, true);
            }
            // The coroutine is only created here; its first step happens on the next Tick.
            mRun = DoRun();
            if (!string.IsNullOrEmpty(mData.voice))
            {
                string voicePath = "internalSound/PeiYin/" + mData.voice;
                Sound.instance.PlaySoundPeiYin(voicePath);
            }
            //跳过对话状态
            if (isHasSkip)
            {
                // The skip button appears only when the battle window exists and allows skipping;
                // a click clears that permission and sets TalkMgr.inst.isSkip.
                if (UMain.mr.uWinBattle != null && UMain.mr.uWinBattle.mHasSkip)
                {
                    mSkipBtn = RgCreator.CreateSprite(mTalkRoot, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 492, -260, 3);
                    RgLabel skipTxt = RgCreator.CreateText(mSkipBtn.tf, "跳过对话", 0, 0, mSkipBtn.Depth + 1, 25);
                    mSkipBtn.GetEventLis().onClick += new UIEventListener.VoidDelegate((GameObject go) => {
                        UMain.mr.uWinBattle.mHasSkip = false;
                        TalkMgr.inst.isSkip = true;
                    });
                }
            }
        }
        /// <summary>
        /// 执行对话.
        /// </summary>
        /// <returns>协程句柄.</returns>
        IEnumerator DoRun()
        {
            while (true)
            {
                // This starts at a tenth of one frame's delta and loses a full delta per pass, so
                // it usually yields once. Each character therefore takes two Ticks. If deltaTime
                // is 0, tempTime stays at 0 and this loop yields forever, so typing pauses.
                float tempTime = Time.deltaTime / 10;
                while (tempTime >= 0)
                {
                    tempTime -= Time.deltaTime;
                    yield return null;
                }
                // When mIndex reaches the length, it resets to 0, the waiting star is shown, and
                // the coroutine ends; Tick then clears mRun. An empty message ends here on the
                // first pass, since 1 > 0.
                mIndex++;
                if (mChar.Length <= mIndex)
                {
                    mIndex = 0;
                    if (mTalkStar == null)
                    {
                        mTalkStar = RgCreator.CreateSprite(mTalkRoot, "internalNGUI/Atlas/Base/Base", "talk_star", 370f, -265f, 4);
                        mTalkStar.SetTweenPos(0f, 10f, 0.3f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                    }
                    yield break;
                }
                // This is the percentage of characters reached, from 0 up to but never 100. For
                // example, 10 characters at index 5 gives 50; a key of 100 is never met.
                float percent = ((float)mIndex / (float)mChar.Length) * 100;
                //更换人物表情
                if (mFeels != null && mNpc != null)
                {
                    ChangeFaceByPercent(percent);
                }
                //更换表情图标
                if (mFeelIcons != null && mNpc != null)
                {
                    ChangeFaceIconByPercent(percent);
                }
                mStr += mChar[mIndex].ToString();
                if (mTxt != null)
                {
                    mTxt.Text = mStr;
                }
                // This value is overwritten at the top of the loop before it is read.
                tempTime = Time.deltaTime / 10;
                yield return null;
            }
        }
        /// <summary>
        /// 根据字符串输出的百分比执行表情图标的更换.
        /// </summary>
        /// <param name="percent">字符串输出的百分比.</param>
        void ChangeFaceIconByPercent(float percent)
        {
            int faceIcon = GetFaceIconByPercent(percent);
            // -1 means no key has been reached yet; repeating the current ID is skipped, so the
            // sprite is not rebuilt for every character.
            if (faceIcon != -1 && faceIcon != mCurFeelIconID)
            {
                mCurFeelIconID = faceIcon;
                // The old icon is destroyed only when a new one is returned; if none is returned,
                // mCurFeelIconID is already updated, so this icon is not retried.
                RgSprite faceIconSp = TalkMgr.inst.GetFaceIcon(faceIcon, mNpc.mSprite, mFace1, mDirection);
                if (faceIconSp != null)
                {
                    mFaceIconBg = UtilG.Destory<RgSprite>(mFaceIconBg);
                    mFaceIconBg = faceIconSp;
                }
            }
        }
        /// <summary>
        /// 根据字符串输出的百分比执行表情的更换.
        /// </summary>
        /// <param name="percent">字符串输出的百分比.</param>
        void ChangeFaceByPercent(float percent)
        {
            int face = GetFaceByPercent(percent);
            if (face != -1 && face != mCurFeelID)
            {
                mCurFeelID = face;
                // face is a 1-based position in the actor's comma-separated feeldesc. For example,
                // face 2 with "11,12,13" gives brow ID 12.
                int faceIdx = int.Parse(mActorData.feeldesc.Split(',')[face - 1]);
                CONFIG_BROW b = TalkMgr.inst.GetBrowData(faceIdx);
                // mCurFeelID is already set, so a missing brow row is not looked up again for this
                // face.
                if (b == null)
                {
                    return;
                }
                // The face atlas path comes from the NPC's stand sprite name: "hero_stand" becomes
                // "ActorTalk/hero/hero".
                string path = mNpc.mSprite.mUISprite.spriteName.Replace("_stand", "");
                string sourceTalk = "ActorTalk/" + path + "/" + path;
                RgSprite eye = TalkMgr.inst.GetFace(mNpc.mSprite, sourceTalk, b.eye, b.flipe, b.positione);
                RgSprite mouth = TalkMgr.inst.GetFace(mNpc.mSprite, sourceTalk, b.mouth, b.flipm, b.positionm);
                if (eye != null)
                {
                    mFace1 = UtilG.Destory<RgSprite>(mFace1);
                    mFace1 = eye;
                }
                if (mouth != null)
                {
                    mFace2 = UtilG.Destory<RgSprite>(mFace2);
                    mFace2 = mouth;
                }
            }
        }
        /// <summary>
        /// 根据字符串输出的百分比获取表情的index.
        /// </summary>
        /// <param name="percent">字符串输出的百分比.</param>
        /// <returns>表情id.</returns>
        int GetFaceByPercent(float percent)
        {
            if (mFeels == null)
                return -1;
            int index = -1;
            // The result is the value of the last entry met during enumeration whose key is at or
            // below percent. With ascending keys such as {0:3, 50:5}, 20 gives 3 and 60 gives 5;
            // below every key it stays -1.
            foreach (var item in mFeels)
            {
                if (percent >= item.Key)
                {
                    index = item.Value;
                }
            }
            return index;
        }
        /// <summary>
        /// 根据字符串输出的百分比获取表情图标的Index.
        /// </summary>
        /// <param name="percent">字符串输出的百分比.</param>
        /// <returns>表情图标.</returns>
        int GetFaceIconByPercent(float percent)
        {
            if (mFeelIcons == null)
            {
                return -1;
            }
            int index = -1;
            // This works the same way as GetFaceByPercent, but over the face icon map.
            foreach (var item in mFeelIcons)
            {
                if (percent >= item.Key)
                {
                    index = item.Value;
                }
            }
            return index;
        }
    }
}
