/*
 * Handles new-player setup: a name-entry panel whose confirm button sends the name to the server,
 * followed by a four-step intro story. ShowWinCreatHero builds the panel. InputLimit trims the
 * input on each edit, and ClickHeroConfirm sends it. CheckHeroName calls LoadStory once the player
 * data holds a name. Each story step repeats a loop: a caption fades, LaterStoryHeadLine waits for
 * CreatStoryHeadline's animated banner and starts a talk group, then TalkFinish polls until that
 * talk ends, advances mTalkIndex and fades the next caption. After the last step the scene is
 * loaded; mTalkIndex and isAddIndex are the state these coroutines share.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using obdelin;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 起名
    /// </summary>
    public class UWinSetName : UWin
    {
        /// <summary>
        /// Base character limit; InputLimit subtracts one per CJK character found, so the effective
        /// limit ranges from 14 down to 7.
        /// </summary>
        private const int NAME_TEX_LIMIT = 14; //昵称长度限制
        UMain mRt;

        RgInput mHeroNameInput; //英雄姓名输入框

        RgContainer mNameCont; //起名容器

        RgLabel mTip;

        RgContainer mStoryCont; //剧情容器
        TalkGroup mCurTalk; //当前出现的对话组
        RgSprite mBlackBg; //剧情背景
        RgSprite mStoryHeadBg;  //剧情抬头背景
        RgLabel mTxt;
        ITask mTalkTask;
        RgTexture mGuideBg;

        /// <summary>
        /// Current story step, 0 to 3; it indexes mStr and mBgStr, selects guide_01 to guide_04 and
        /// talk team 207 to 210.
        /// </summary>
        int mTalkIndex = 0;
        /// <summary>
        /// Set once TalkFinish advances for the current talk group and cleared when the next group
        /// starts, so a finished talk is counted only once while polling continues every frame.
        /// </summary>
        bool isAddIndex = false;

        [System.Runtime.InteropServices.DllImport("__Internal")]
        static extern void Test2(string role, string roleID);
        /// <summary>
        /// Placeholder text; ClickHeroConfirm refuses to send a name equal to it.
        /// </summary>
        string mInputStr = "请输入昵称";
        string[] mStr = new string[] {
		 "三个月前...",
		 "一个月前...",
		 "一周前...",
		 "今天，命运之日"
    };

        /// <summary>
        /// Place captions for the headline banner, indexed by mTalkIndex, so this array needs at
        /// least as many entries as mStr.
        /// </summary>
        string[] mBgStr = new string[] {
        "校门前",
		 "教室内",
		 "更衣室",
		 "操场"
    };

        public UWinSetName()
        {
        }

        public override void Init(UMain _rt)
        {
            mRt = _rt;
            ShowWinCreatHero();
        }

        /// <summary>
        /// 起名
        /// </summary>
        public void ShowWinCreatHero()
        {
            // Destroy any earlier panel first so repeated calls don't stack copies.
            mNameCont = UtilG.Destory<RgContainer>(mNameCont);
            mNameCont = RgCreator.CreateContainer(this, "mStart");

            //背景
            RgTexture tex = RgCreator.CreateTexture(mNameCont, "externalNGUI/Textures/guide_01", "guide_01");
            RgTexture namebg = RgCreator.CreateTexture(tex.tf, "externalNGUI/Textures/login_namebg", "login_namebg", 0, 0, tex.Depth + 1);
            // Starts small and tweens back to full scale, so the name board pops in.
            namebg.SetScale(0.1f);
            namebg.SetTweenTowardScale(1, 0.2f, UITweener.Style.Once);

            mHeroNameInput = RgCreator.CreateInput(mNameCont, string.Empty, 0, 40, 3, 25, 25);
            mHeroNameInput.SetDefalutInput(mInputStr);
            mHeroNameInput.SetOutline(Color.black, 1, 1);
            mHeroNameInput.go.GetComponent<UIInput>().caretColor = Color.black;
            mHeroNameInput.SetHotRect(245, 70);
            //输入限定长度
            mHeroNameInput.mUIInput.characterLimit = NAME_TEX_LIMIT;
            //限定当行文本
            mHeroNameInput.mUIInput.label.maxLineCount = 1;
            //换名字按钮
            RgSprite spr = RgCreator.CreateSprite(namebg.tf, "internalNGUI/Atlas/Base2/Base2", "touzi", 140, 70, namebg.Depth + 3);
            spr.SetTweenPos(0, 23, 0.7f, UITweener.Style.PingPong);
            spr.GetEventLis(true, true, true).onClick += (go) =>
            {
                // Integer Random.Range excludes its upper bound, so both rows come from ids 1 to
                // 109; first and last name are drawn from two independent rows.
                mHeroNameInput.Value = TableMgr.inst.GetHeroNameData(UnityEngine.Random.Range(1, 110)).fname + TableMgr.inst.GetHeroNameData(UnityEngine.Random.Range(1, 110)).lname;
            };

            //确认按钮
            RgSprite btn = RgCreator.CreateSprite(namebg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09", 0, -200, namebg.Depth + 1);
            RgLabel txtBtn = RgCreator.CreateText(btn.tf, "签署", 0, 0, btn.Depth + 1, 35);
            txtBtn.SetSpacling(15, 0);

            //监听
            UIEventListener li = btn.GetEventLis(true, true, true);
            li.onClick += ClickHeroConfirm;
            // Re-run the length rule on every edit, since characterLimit alone cannot count CJK
            // characters twice.
            mHeroNameInput.mUIInput.onChange.Add(new EventDelegate(InputLimit));
        }

        //点击确认 
        void ClickHeroConfirm(GameObject go)
        {
            // Empty input and the untouched placeholder are both ignored without any feedback.
            if (!string.IsNullOrEmpty(mHeroNameInput.Value) && mHeroNameInput.Value != mInputStr)
            {
                string temp = mHeroNameInput.Value;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                byte[] bts = System.Text.Encoding.UTF8.GetBytes(temp);
                for (int i = 0; i < bts.Length; i++)
                {
                    // Percent-encodes each UTF-8 byte in lowercase hex, e.g. 'A' (0x41) becomes
                    // %41 and a three-byte CJK character becomes three escapes such as %e4%b8%ad.
                    sb.Append("%" + System.Convert.ToString(bts[i], 16));
                }
                RgNetwork.SendHttp(UMain.mr, "action", "&key=h5&b=" + sb.ToString());
            }
        }

        /// <summary>
        /// 判断是否有角色,然后加入起名界面
        /// </summary>
        public void CheckHeroName()
        {
            // No name in the player data means no role exists yet, so the story is not started.
            if (string.IsNullOrEmpty(Dt.inst.dCub.nn))
            {
                return;
            }
            LoadStory();
            // Reports the created role to the SDK with the stored name and the id field.
            BSGameSdk.createRole(Dt.inst.dCub.nn, Dt.inst.dCub.i);
        }

        //名字长度限制
        void InputLimit()
        {
            int chineseCha = 0;
            for (int i = 0; i < mHeroNameInput.Value.Length; i++)
            {
                string temp = mHeroNameInput.Value[i].ToString();
                // Each character is tested on its own, so this matches only when that character
                // lies in U+4E00 to U+9FA5.
                if (Regex.IsMatch(temp, @"[\u4e00-\u9fa5]+$"))
                {
                    chineseCha++;
                }
            }
            // Capped at 7 so the limit never drops below 7.
            if (chineseCha > 7)
                chineseCha = 7;
            // Example: five CJK plus five Latin characters give a limit of 9, so the ten-character
            // value is cut to its first 9.
            mHeroNameInput.mUIInput.characterLimit = NAME_TEX_LIMIT - chineseCha;
            if (mHeroNameInput.Value.Length > mHeroNameInput.mUIInput.characterLimit)
            {
                mHeroNameInput.Value = mHeroNameInput.Value.Substring(0, mHeroNameInput.mUIInput.characterLimit);
            }
        }

        //加载剧情
        public void LoadStory()
        {
            mNameCont = UtilG.Destory<RgContainer>(mNameCont);
            mStoryCont = RgCreator.CreateContainer(this, "mStoryCont");
            mStoryCont.SetPanel().depth = 25;

            mBlackBg = RgCreator.CreateSprite(mStoryCont, "internalNGUI/Atlas/Base/Base", "bg19", 0, 0, mStoryCont.Depth + 1);
            mBlackBg.SetStyle(UIBasicSprite.Type.Sliced);
            mBlackBg.SetWH(1136, 600);
            mBlackBg.SetColor(Color.black);

            mTxt = RgCreator.CreateText(mStoryCont.tf, mStr[0], 0, 0, mBlackBg.Depth + 1, 36);
            // The first caption fades to alpha 0 over 1 s; its one-shot finish callback starts the
            // first headline.
            TweenColor tween = mTxt.SetTweenTowardAlpha(0, 1, UITweener.Style.Once);
            EventDelegate.Add(tween.onFinished, () =>
            {
                TaskManager.inst.RunSimpleTask(LaterStoryHeadLine());
            }, true);

        }

        //对话完成
        IEnumerator TalkFinish()
        {
            while (true)
            {
                // Polls every frame until the talk group reports finished; isAddIndex keeps this
                // block from running twice for the same group.
                if (mCurTalk.isFinish && !isAddIndex)
                {
                    if (mGuideBg != null)
                    {
                        // Destroyed here so CreatStoryHeadline builds a new picture for the next
                        // step.
                        mGuideBg = UtilG.Destory<RgTexture>(mGuideBg);
                    }
                    isAddIndex = true;
                    mTalkIndex++;
                    // Once the index reaches mStr.Length (4), the window is removed and the scene
                    // loaded, ending the loop.
                    if (mTalkIndex >= mStr.Length)
                    {
                        UMain.mr.RemoveSetName();
                        RgDataGet.LoadScene(mRt);
                        yield break;
                    }
                    mTxt.Text = mStr[mTalkIndex];
                    // The next caption fades in over 0.5 s, then out over 0.5 s, and only then is
                    // the next headline started.
                    TweenColor tween2 = mTxt.SetTweenTowardAlpha(1, 0.5f, UITweener.Style.Once);
                    EventDelegate.Add(tween2.onFinished, () =>
                    {
                        TweenColor tween3 = mTxt.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
                        EventDelegate.Add(tween3.onFinished, () =>
                        {
                            TaskManager.inst.RunSimpleTask(LaterStoryHeadLine());
                        }, true);
                    }, true);

                }
                yield return null;
            }
        }

        //出现剧情时间线
        IEnumerator LaterStoryHeadLine()
        {
            Sound.instance.PlaySoundOneShotSpecial("internalSound/story");

            ITask task = TaskManager.inst.RunSimpleTask(CreatStoryHeadline());
            // The talk group starts only after the banner animation has finished and the banner is
            // destroyed.
            yield return new _WaitTask(task);

            // Talk team ids are 207 plus the step, e.g. step 2 uses 209; GetTalkTeamData has to
            // find that id.
            mCurTalk = TalkMgr.inst.AddTalkGroups(GetTalkTeamData(207 + mTalkIndex).ID, -1);
            isAddIndex = false;
            mTalkTask = TaskManager.inst.RunSimpleTask(TalkFinish());
        }

        //出现剧情抬头
        IEnumerator CreatStoryHeadline()
        {
            string tName = null;
            int Depth = 1;

            string tGuide = "guide_0" + (mTalkIndex + 1);
            tName = "story_0" + Depth;
            // Created only when absent; TalkFinish clears it between steps so each step gets its
            // own picture.
            if (mGuideBg == null)
            {
                mGuideBg = RgCreator.CreateTexture(mStoryCont, "externalNGUI/Textures/" + tGuide, tGuide, 0f, 0f, mStoryCont.Depth + 1);
            }

            if (mStoryHeadBg == null)
            {
                mStoryHeadBg = RgCreator.CreateSprite(mGuideBg.tf, "internalNGUI/Atlas/Base2/Base2", tName, 0, 10, mGuideBg.Depth + 1);
            }

            RgLabel tTxt = RgCreator.CreateText(mStoryHeadBg.tf, mBgStr[mTalkIndex], 0f, 0f, mStoryHeadBg.Depth + 1, 36);
            tTxt.SetColor(0x4d4d4dff);
            tTxt.SetSpacling(10, 0);

            yield return null;
            while (true)
            {
                // Each frame advances the banner sprite from story_02 to story_09 and grows the
                // label: (Depth+1)/10 goes from 0.3 at Depth 2 to 1.0 at Depth 9.
                Depth++;
                // At Depth 10 the banner holds for 0.5 s and is destroyed, which ends the task
                // LaterStoryHeadLine waits on.
                if (Depth >= 10)
                {
                    yield return new _Wait(0.5f);
                    mStoryHeadBg = UtilG.Destory<RgSprite>(mStoryHeadBg);
                    yield break;
                }
                float size = (Depth + 1) / 10f;
                tTxt.tf.localScale = new Vector3(size, size, size);
                tName = "story_0" + Depth;
                mStoryHeadBg.mUISprite.spriteName = tName;
                yield return null;
            }
        }

        //获得剧情对话信息
        public CONFIG_TALKTEAM GetTalkTeamData(int id)
        {
            // Linear search returning the first team with that ID, or null when none matches.
            foreach (CONFIG_TALKTEAM tTeam in TableMgr.inst.TalkTeamArray.items)
            {
                if (tTeam.ID == id)
                {
                    return tTeam;
                }
            }
            return null;
        }
    }
}
