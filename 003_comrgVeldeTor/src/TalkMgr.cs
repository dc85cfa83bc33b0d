/*
 * Queues dialogue groups and builds or tears down the full-screen dialogue overlay, behind a
 * lazily created singleton. It also provides helpers for face sprites, emotion bubbles, eye
 * blinking, shaking and hit movement of talking characters. AddTalkGroups appends to mTalkGroups
 * and, when nothing is running, builds the overlay and runs the head group. Tick, called
 * repeatedly, removes a finished head group and then either runs the next one or destroys the
 * overlay and restores maze input and the home UI. Element 0 of mTalkGroups is the running group
 * while mCurTalkGroup is set, and the blink helpers share mOnceTask and mWinkEyes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using obdelin;
using UnityEngine;
namespace com.rg.VeldeTor
{
    public class TalkMgr
    {
        private static TalkMgr mInstance;
        /// <summary>
        /// The getter creates the instance on first use. The setter can replace it or set it to
        /// null, and the next get then builds a fresh manager with an empty queue.
        /// </summary>
        public static TalkMgr inst
        {
            get
            {
                if (mInstance == null) mInstance = new TalkMgr();
                return mInstance;
            }
            set
            {
                mInstance = value;
            }
        }

        /// <summary>
        /// Forces creation and returns the same object as inst.
        /// </summary>
        public static TalkMgr Init()
        {
            return inst;
        }

        /// <summary>
        /// FIFO queue of dialogue groups. Tick removes from the front, so the head is the group
        /// being run.
        /// </summary>
        private List<TalkGroup> mTalkGroups = new List<TalkGroup>();
        public TalkGroup mCurTalkGroup;
        private RgContainer mTalkRoot;
        private RgContainer mCont;
        private ITask mSoundTask;
        private ITask mOnceTask;
        public RgContainer mTxtCont;
        private bool mIsInitStart = false;
        public bool mIsFriendReward = false;

        /// <summary>
        /// Keyed by npc id and filled by Wink. A later Wink for the same id overwrites the entry,
        /// and this class does not destroy the previous sprites when it does.
        /// </summary>
        public Dictionary<int, WinkEye> mWinkEyes = new Dictionary<int, WinkEye>();
        public int mNpcID = -1;
        /// <summary>
        /// Each call overwrites mNpcID and mIsInitStart, even when the new group only waits in the
        /// queue. isFirst ends true only if this call built the overlay and started a group.
        /// </summary>
        public TalkGroup AddTalkGroups(int groupID, int npcID = -1, bool isInitStart = false)
        {
            mNpcID = npcID;
            mIsInitStart = isInitStart;
            TalkGroup talkGroup = new TalkGroup(groupID);
            isFirst = false;
            mTalkGroups.Add(talkGroup);
            // Input is blocked for the dialogue. Tick re-enables it only if the finishing group
            // asks for it and no battle has started.
            if (MazeMgr.inst.mIsMazeStart)
            {
                MazeMgr.inst.CantInput();
            }
            if (UMain.mr.uHomeInfo != null)
            {
                UMain.mr.uHomeInfo.SetUEOut();
            }
            // Only with no running group is the overlay built and the head started. Otherwise the
            // new group waits until Tick reaches it.
            if (mCurTalkGroup == null)
            {
                mCont = RgCreator.CreateContainer(UMain.mr, "TalkMgr", 0, 0, 0);

                // The root mask (depth 300) and the guard under it (depth 270) both cover the
                // whole screen in app coordinates.
                mTalkRoot = UtilUI.CreateMask(mCont, new Vector3(0f, 0f, 0f), new Vector4(0, 0, Cf.screenToAppWidth, Cf.screenToAppHeight), 300);

                RgContainer guard = UtilUI.CreateMask(mTalkRoot, new Vector3(0f, 0f, 0f), new Vector4(0, 0, Cf.screenToAppWidth, Cf.screenToAppHeight), 270);

                // The cover spans the whole screen at alpha 0.01 and gets a click handler that
                // does nothing, so a click on it has no effect.
                UtilUI.CreateCoverLayer(guard, 0xFF, 0.01f);
                guard.GetEventLis().onClick += delegate(GameObject go)
                {
                };
                mTxtCont = RgCreator.CreateContainer(mTalkRoot, "txtCont", 0, 0, 0);

                // A missing key reads as 0, which selects the internal FirstPlay resources. Any
                // other value uses the external path, and GetFace and GetDecorations make the same
                // choice.
                if(PlayerPrefs.GetInt("FIRSTPLAY_KEY",0)==0)
                {
                    mTxtBg = RgCreator.CreateTexture(mTxtCont, "internalNGUI/Textures/FirstPlay/talkbg_1", "talkbg_1", -50f, -210f, 3, UIWidget.Pivot.Center);
                }
                else
                {
                    mTxtBg = RgCreator.CreateTexture(mTxtCont, "externalNGUI/Textures/talkbg_1", "talkbg_1", -50, -210, 3, UIWidget.Pivot.Center);
                }
                // The background pops in from scale 0 to 1 over 0.2 seconds.
                mTxtBg.SetScale(0f);
                TweenScale tweenScale = mTxtBg.SetTweenTowardScale(1f, 0.2f, UITweener.Style.Once);

                RgSprite sprite = RgCreator.CreateSprite(mTxtCont, "internalNGUI/Atlas/Base/Base", "bm_03", -267, -105, 3, UIWidget.Pivot.Center);
                isFirst = true;
                // Starts the queue head, which is the group just added when the queue held nothing
                // older.
                mCurTalkGroup = mTalkGroups[0];
                mCurTalkGroup.Run();

            }
            return talkGroup;
        }

        /// <summary>
        /// When the current group reports isFinish, its entry (index 0) is removed before the next
        /// head is read. A group started here is ticked in the same call.
        /// </summary>
        public void Tick()
        {
            if (mCurTalkGroup != null && mCurTalkGroup.isFinish)
            {
                mTalkGroups.RemoveAt(0);
                if (mTalkGroups.Count <= 0)
                {
                    //隐藏对话框及其他底层ui
                    mCont = UtilG.Destory(mCont);
                    // Undoes the SetUEOut from AddTalkGroups.
                    if (UMain.mr.uHomeInfo != null)
                    {
                        UMain.mr.uHomeInfo.SetUEIn();
                    }

                    // The flag is read from the finishing group, so mCurTalkGroup must be cleared
                    // only after this check.
                    if (mCurTalkGroup.mShouldReturnMazeInput && !BattleMgr.inst.mIsStartBattle)
                    {
                        MazeMgr.inst.CanInput();
                    }
                    mCurTalkGroup = null;

                    if (mSoundTask != null)
                    {
                        TaskManager.inst.StopTask(mSoundTask);
                        mSoundTask = null;
                    }
                    // After the last group, a pending level-up (dlevelup above 1) is shown only if
                    // the board exists and the scene has finished loading.
                    if (Dt.inst.dlevelup > 1)
                    {
                        if (UMain.mr.newBoard != null && SceneMgr.inst.isFinished)
                        {
                            RgDataGet.LevelUp(UMain.mr, Dt.inst.dlevelpl);
                        }
                    }
                }
                else
                {
                    //进入下一个对话组
                    mCurTalkGroup = mTalkGroups[0];
                    mCurTalkGroup.Run();
                }
            }
            if (mCurTalkGroup != null)
            {
                mCurTalkGroup.Tick();
            }
        }
        public bool isSkip;
        /// <summary>
        /// Creates one sprite on parent at depth parent.Depth + 1. pos is "x,y" in integers and
        /// flip is an integer z rotation in degrees. For example, pos "12,-30" with isForTalk and a
        /// parent height of 200 gives position (12, 70). Returns null for a missing parent or an
        /// empty route, and int.Parse throws on non-integer text.
        /// </summary>
        public RgSprite GetFace(RgSprite parent, string path, string route, string flip, string pos, bool isForTalk = false)
        {
            if (parent == null || parent.tf == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(route))
            {
                string[] arr = pos.Split(',');
                RgSprite sp;
                if (PlayerPrefs.GetInt("FIRSTPLAY_KEY",0)==0)
                {
                    sp = RgCreator.CreateSprite(parent.tf, "internalNGUI/Atlas/" + path, route, 0, 0, parent.Depth + 1, UIWidget.Pivot.Center);
                }
                else
                {
                    sp = RgCreator.CreateSprite(parent.tf, "externalNGUI/Atlas/" + path, route, 0, 0, parent.Depth + 1, UIWidget.Pivot.Center);
                }
                if (!string.IsNullOrEmpty(flip))
                {
                    sp.SetRot(Quaternion.Euler(new Vector3(0, 0, int.Parse(flip))));
                }
                float depth = 0;
                if (isForTalk)
                {
                    // Despite its name, this holds a y offset: half the parent height, added only
                    // for talk layout.
                    depth = parent.Height / 2f;
                }
                sp.SetPos(new Vector3(int.Parse(arr[0]), int.Parse(arr[1]) + depth), false);
                return sp;
            }
            return null;
        }

        /// <summary>
        /// spriteName, pos and flip are parallel lists split on ';', and entry i uses the i-th flip
        /// and the i-th "x,y". Depth is parent.Depth + i + 2, which puts decorations above the face
        /// sprites at +1. For example, "a;b", "0,0;10,5" and ";180" give a at depth +2 unrotated
        /// and b at depth +3, rotated 180, at (10,5). pos and flip need at least as many entries as
        /// spriteName.
        /// </summary>
        public List<RgSprite> GetDecorations(RgSprite parent, string path, string spriteName, string flip, string pos, bool isForTalk = false)
        {
            if (parent == null || parent.tf == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(spriteName))
            {
                string[] spriteNames = spriteName.Split(';');
                string[] poss = pos.Split(';');
                string[] flips = flip.Split(';');
                List<RgSprite> sps = new List<RgSprite>();
                for (int i = 0; i < spriteNames.Length; i++)
                {
                    string row = spriteNames[i];
                    string flip1 = flips[i];
                    string[] positions = poss[i].Split(',');
                    RgSprite sp;
                    if(PlayerPrefs.GetInt("FIRSTPLAY_KEY",0)==0)
                    {
                        sp = RgCreator.CreateSprite(parent.tf, "internalNGUI/Atlas/" + path, row, 0, 0, parent.Depth + i + 2, UIWidget.Pivot.Center);
                    }
                    else
                    {
                        sp = RgCreator.CreateSprite(parent.tf, "externalNGUI/Atlas/" + path, row, 0, 0, parent.Depth + i + 2, UIWidget.Pivot.Center);
                    } 
                    if (!string.IsNullOrEmpty(flip1))
                    {
                        sp.SetRot(Quaternion.Euler(new Vector3(0, 0, int.Parse(flip1))));
                    }
                    float depth = 0;
                    if (isForTalk)
                    {
                        depth = parent.Height / 2f;
                    }
                    sp.SetPos(new Vector3(int.Parse(positions[0]), int.Parse(positions[1]) + depth), false);
                    sps.Add(sp);
                }
                return sps;
            }
            return null;
        }

        /// <summary>
        /// Builds an emotion bubble frame as a child of npc from the bubble config. The frame grows
        /// from scale 0 to an x scale of ±1, sits 230 units to one side of face and 180 above it,
        /// and bobs. One or two pulsing face sprites go inside it, and the frame is returned.
        /// </summary>
        public RgSprite GetFaceIcon(int id, RgSprite npc, RgSprite face, TalkDirection dir, bool isTalk = true)
        {
            if (npc == null || face == null)
            {
                return null;
            }
            CONFIG_BUBBLE bubbleData = inst.GetBubbleData(id);
            RgSprite kuang = RgCreator.CreateSprite(npc.tf, "internalNGUI/Atlas/Face/face", bubbleData.kuang, 0, 0, npc.Depth + 1, UIWidget.Pivot.Center);
            kuang.tf.localScale = Vector3.zero;
            // vector.x / |vector.x| is the sign of the npc's x scale. Left and Middle place the
            // bubble on that side and Right on the opposite side. For example, an x scale of -1
            // with Left and isTalk puts the frame at face.X - 230, face.Y + 180, with x scale -1.
            if (dir == TalkDirection.Left || dir == TalkDirection.Middle)
            {
                Vector3 vector = npc.tf.localScale;
                kuang.SetTweenTowardScale(new Vector3(vector.x / Mathf.Abs(vector.x), 1, 1), 0.2f, UITweener.Style.Once);
                if (isTalk)
                {
                    kuang.SetPos(face.X + vector.x / Mathf.Abs(vector.x) * 230, face.Y + 180, 0, false);
                }
                else
                {
                    Quaternion roy = npc.tf.localRotation;
                    // Outside talk mode, a nonzero y component of the npc's rotation quaternion
                    // swaps the side.
                    if (roy.y != 0)
                    {
                        kuang.SetPos(face.X + vector.x / -Mathf.Abs(vector.x) * 230, face.Y + 180, 0, false);
                    }
                    else
                    {
                        kuang.SetPos(face.X + vector.x / Mathf.Abs(vector.x) * 230, face.Y + 180, 0, false);
                    }
                }
            }
            else
            {
                Vector3 vector = npc.tf.localScale;
                kuang.SetTweenTowardScale(new Vector3(vector.x / -Mathf.Abs(vector.x), 1, 1), 0.2f, UITweener.Style.Once);
                if (isTalk)
                {
                    kuang.SetPos(face.X + vector.x / -Mathf.Abs(vector.x) * 230, face.Y + 180, 0, false);
                }
                else
                {
                    Quaternion roy = npc.tf.localRotation;
                    if (roy.y != 0)
                    {
                        kuang.SetPos(face.X + vector.x / Mathf.Abs(vector.x) * 230, face.Y + 180, 0, false);
                    }
                    else
                    {
                        kuang.SetPos(face.X + vector.x / -Mathf.Abs(vector.x) * 230, face.Y + 180, 0, false);
                    }
                }
            }

            kuang.SetTweenPos(0, 20, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            string[] pos = bubbleData.offset1.Split(',');
            int vx = int.Parse(pos[0]);
            int vy = int.Parse(pos[1]);
            RgSprite faces = null;
            RgSprite faces1 = null;
            // With chai equal to 1, name1 and name2 are stacked at the same offset and depth, both
            // pulsing to 0.8. Otherwise only name1 is shown.
            if (bubbleData.chai == 1)
            {
                faces = RgCreator.CreateSprite(kuang.tf, "internalNGUI/Atlas/Face/face", bubbleData.name1, vx, vy, kuang.Depth + 1, UIWidget.Pivot.Center);
                faces1 = RgCreator.CreateSprite(kuang.tf, "internalNGUI/Atlas/Face/face", bubbleData.name2, vx, vy, kuang.Depth + 1, UIWidget.Pivot.Center);
                faces.SetTweenTowardScale(0.8f, 0.25f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                faces1.SetTweenTowardScale(0.8f, 0.25f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            }
            else
            {
                faces = RgCreator.CreateSprite(kuang.tf, "internalNGUI/Atlas/Face/face", bubbleData.name1, vx, vy, kuang.Depth + 1, UIWidget.Pivot.Center);
                faces.SetTweenTowardScale(0.8f, 0.25f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
            }

            return kuang;
        }

        /// <summary>
        /// Does a linear scan of the table and returns the first matching ID, or null. GetBrowData
        /// and GetBubbleData below follow the same pattern.
        /// </summary>
        public CONFIG_ACTER GetTalkActorData(int id)
        {
            foreach (CONFIG_ACTER data in TableMgr.inst.TalkActorArray.items)
            {
                if (data.ID == id)
                {
                    return data;
                }
            }
            return null;
        }

        public CONFIG_BROW GetBrowData(int id)
        {
            foreach (CONFIG_BROW data in TableMgr.inst.BrowArray.items)
            {
                if (data.id == id)
                {
                    return data;
                }
            }
            return null;
        }

        public CONFIG_BUBBLE GetBubbleData(int id)
        {
            foreach (CONFIG_BUBBLE data in TableMgr.inst.BubbleArray.items)
            {
                if (data.id == id)
                {
                    return data;
                }
            }
            return null;
        }
        public TweenPosition tweenForward;
        public TweenPosition tweenBack;
        /// <summary>
        /// Left moves the npc 250 units along x over timeForward and, once that tween finishes, 250
        /// back over timeBack. Right mirrors this, and Middle only logs. The one-shot onFinished
        /// delegate is removed after it fires, and the two public tween fields are overwritten by
        /// every call.
        /// </summary>
        public void ScreenHit(RgSprite _npc, TalkDirection _direction, int _model)
        {
            // _model indexes the HalfScreenHitTime models on the VeldeTor object and must be in
            // range.
            float time = VeldeTor.instance.gameObject.GetComponent<HalfScreenHitTime>().models[_model].timeForward;
            float timeBack = VeldeTor.instance.gameObject.GetComponent<HalfScreenHitTime>().models[_model].timeBack;
            if (_direction == TalkDirection.Left)
            {
                tweenForward = _npc.SetTweenPos(250, 0, time, UITweener.Style.Once);
                EventDelegate.Add(tweenForward.onFinished, delegate()
                {
                    tweenBack = _npc.SetTweenPos(-250, 0, timeBack, UITweener.Style.Once);
                }, true);
            }
            else if (_direction == TalkDirection.Right)
            {
                tweenForward = _npc.SetTweenPos(-250, 0, time, UITweener.Style.Once);
                EventDelegate.Add(tweenForward.onFinished, delegate()
                {
                    tweenBack = _npc.SetTweenPos(250, 0, timeBack, UITweener.Style.Once);
                }, true);
            }
            else//_direction == TalkDirection.Middle相当于普通模式
            {
                Debug.Log("普通模式哦");
            }
        }
        public bool isFirst;
        /// <summary>
        /// Slot 0 is the newly started Wink loop. Slot 1 is whichever single blink was last stored
        /// in the shared mOnceTask by any Wink loop, or null. Pass the array to StopWinkTask to
        /// stop both.
        /// </summary>
        public ITask[] StartWink(RgSprite npc, int openID, int closeID, int npcID, float wait = 0, bool isForTalk = false)
        {
            ITask[] tasks = new ITask[2];
            ITask task = TaskManager.inst.RunSimpleTask(Wink(npc, openID, closeID, npcID, wait, isForTalk));
            tasks[0] = task;
            if (mOnceTask != null)
            {
                tasks[1] = mOnceTask;
            }
            return tasks;
        }


        /// <summary>
        /// Stops each non-null task and clears its slot in the caller's array, so a second call
        /// finds nothing to stop.
        /// </summary>
        public void StopWinkTask(ITask[] tasks)
        {
            for (int i = 0; i < tasks.Length; i++)
            {
                if (tasks[i] == null)
                {
                    continue;
                }
                TaskManager.inst.StopTask(tasks[i]);
                tasks[i] = null;
            }
        }

        /// <summary>
        /// Builds a hidden closed-eye sprite and a visible open-eye sprite from two brow configs
        /// and records the pair in mWinkEyes. After the initial wait it blinks forever, ending only
        /// when its task is stopped. It yields early if a config or the npc sprite is missing.
        /// </summary>
        public IEnumerator Wink(RgSprite npc, int openID, int closeID, int npcId, float wait = 0, bool isForTalk = false)
        {
            CONFIG_BROW closeData = GetBrowData(closeID);
            if (closeData == null || npc == null || npc.mUISprite == null || npc.mUISprite.spriteName == null)
            {
                yield break;
            }
            // For example, the sprite name "abc_stand" gives the atlas path "ActorTalk/abc/abc".
            string atlasName = npc.mUISprite.spriteName.Replace("_stand", string.Empty);
            string path = "ActorTalk/" + atlasName + "/" + atlasName;
            RgSprite closeEye = GetFace(npc, path, closeData.eye, closeData.flipe, closeData.positione, isForTalk);
            closeEye.active = false;
            CONFIG_BROW openData = GetBrowData(openID);
            if (openData == null)
            {
                yield break;
            }
            RgSprite openEye = GetFace(npc, path, openData.eye, openData.flipe, openData.positione, isForTalk);
            WinkEye eye = new WinkEye(openEye, closeEye);
            if (!mWinkEyes.ContainsKey(npcId))
            {
                mWinkEyes.Add(npcId, eye);
            }
            else
            {
                mWinkEyes[npcId] = eye;
            }
            yield return new _Wait(wait);
            int winkCount = 2;
            bool changeWinkCount = false;
            // Blinks alternate: two blinks 0.1 seconds apart, a 5 second pause, then one blink,
            // another 5 second pause, and back to two.
            while (true)
            {
                if(changeWinkCount)
                {
                    winkCount=1;
                }
                else
                {
                    winkCount=2;
                }
                while (winkCount > 0)
                {
                    // Each blink is published in mOnceTask so StartWink can hand it out, and the
                    // loop waits for that blink to finish before counting it.
                    mOnceTask = TaskManager.inst.RunSimpleTask(WinkEyeOnce(openEye, closeEye));                    
                    yield return new _WaitTask(mOnceTask);
                    winkCount--;
                    yield return new _Wait(0.1f);
                }
                yield return new _Wait(5f);
                changeWinkCount=!changeWinkCount;
            }
        }

        /// <summary>
        /// Swaps the eye visibility for 0.05 seconds and skips any sprite whose GameObject is gone.
        /// </summary>
        private IEnumerator WinkEyeOnce(RgSprite openEye, RgSprite closeEye)
        {//眨一次眼睛
            if (openEye.go != null) openEye.active = false;
            if (closeEye.go != null) closeEye.active = true;
            yield return new _Wait(0.05f);
            if (openEye.go != null) openEye.active = true;
            if (closeEye.go != null) closeEye.active = false;
        }
        /// <summary>
        /// Set to true by NpcShakeDirection once its final tween finishes.
        /// </summary>
        public bool isShakeOver = true;
        /// <summary>
        /// LeftRight shakes twice by (-5,0) at 0.1 seconds per tween, and UpDown once by (0,-10) at
        /// 0.2 seconds. Any other value starts nothing and returns null.
        /// </summary>
        public ITask NpcShake(RgSprite npc, TalkShake talkShake, int shakeCount = 0)
        {
            ITask task = null;
            switch (talkShake)
            {
                case TalkShake.LeftRight:
                    task = TaskManager.inst.RunSimpleTask(NpcShakeDirection(npc, new Vector2(-5, 0), 2, 0.1f));
                    break;
                case TalkShake.UpDown:
                    task = TaskManager.inst.RunSimpleTask(NpcShakeDirection(npc, new Vector2(0, -10), 1, 0.2f));
                    break;
            }
            return task;
        }

        /// <summary>
        /// Each cycle tweens by dir and then by -2·dir, and a final tween by dir·count follows. The
        /// offsets sum to zero: for LeftRight they are -5, +10, -5, +10, then -10.
        /// </summary>
        private IEnumerator NpcShakeDirection(RgSprite npc, Vector2 dir, int shakeCount = 2, float time = 0.1f)
        {
            bool isFinish = false;
            int count = shakeCount;
            while (shakeCount > 0)
            {
                TweenPosition tween = npc.SetTweenPos(dir.x, dir.y, time, UITweener.Style.Once);
                EventDelegate.Add(tween.onFinished, delegate()
                {
                    TweenPosition tween1 = npc.SetTweenPos(-(dir.x * 2), -(dir.y * 2), time, UITweener.Style.Once);
                    EventDelegate.Add(tween1.onFinished, delegate()
                    {
                        isFinish = true;
                    }, true);
                }, true);
                // Polls each frame until the inner one-shot delegate marks the cycle done.
                while (!isFinish)
                { yield return null; }
                isFinish = false; shakeCount--;
                yield return null;
            }
            TweenPosition lastTween = npc.SetTweenPos(dir.x * count, dir.y * count, time, UITweener.Style.Once);
            EventDelegate.Add(lastTween.onFinished, delegate()
            {
                isShakeOver = true;
            }, true);
        }
        /// <summary>
        /// Picks an expression from the actor's comma-separated feeldesc. idx -1 means a random
        /// index from 0 to length-1, so "3,7,9" with idx 1 selects brow 7. The index is stored on
        /// the dormitory window if one is open, and the blink tasks are stopped. Only the mouth and
        /// eye sprites that already exist are destroyed and rebuilt through ref, without the talk
        /// offset.
        /// </summary>
        public void ClickChangeFeels(RgSprite actor, int actorId, ITask[] eyeTask, ref RgSprite mouth, ref RgSprite eye, int idx = -1)
        {
            CONFIG_ACTER actorData = inst.GetTalkActorData(actorId);
            string[] feelsIds = actorData.feeldesc.Split(',');
            if (idx == -1)
            {
                idx = UnityEngine.Random.Range(0, feelsIds.Length);
            }
            int selectFeelsId = int.Parse(feelsIds[idx]);
            if (UMain.mr.uWinDormitory != null)
            {
                UMain.mr.uWinDormitory.mCurFaceIndex = idx;
            }
            CONFIG_BROW feelsData = inst.GetBrowData(selectFeelsId);

            if (eyeTask != null)
            {
                inst.StopWinkTask(eyeTask);
            }
            string atlasName = actor.mUISprite.spriteName.Replace("_stand", string.Empty);
            string path = "ActorTalk/" + atlasName + "/" + atlasName;
            if (mouth != null)
            {
                mouth = UtilG.Destory(mouth);
                mouth = inst.GetFace(actor, path, feelsData.mouth, feelsData.flipm, feelsData.positionm);
            }
            if (eye != null)
            {
                eye = UtilG.Destory(eye);
                eye = inst.GetFace(actor, path, feelsData.eye, feelsData.flipe, feelsData.positione);
            }
        }

        /// <summary>
        /// Assigned whenever AddTalkGroups builds the overlay.
        /// </summary>
        public RgTexture mTxtBg;
    }

    /// <summary>
    /// Holds one open/closed eye sprite pair made by Wink. RemoveEyeSprite destroys both sprites
    /// and stores what UtilG.Destory returns, as the other call sites in this class do.
    /// </summary>
    public class WinkEye
    {
        public RgSprite mOpenEye;
        public RgSprite mCloseEye;
        public WinkEye(RgSprite openEye,RgSprite closeEye)
        {
            mOpenEye=openEye;
            mCloseEye=closeEye;
        }

        public void RemoveEyeSprite()
        {
            mOpenEye = UtilG.Destory(mOpenEye);
            mCloseEye= UtilG.Destory(mCloseEye);
        }
    }
}
