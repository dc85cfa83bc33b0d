/*
 * Plays one branching dialogue node read from the choose table and then offers up to two follow-up
 * choices. The constructor finds the row whose id matches, queues its comma-separated talk group
 * as Talk objects, stores the two follow-up ids, and may send a reward request or raise
 * "Choose:End" right away. Run builds the on-screen root and starts the first talk. Tick is polled
 * every frame: it pops each finished talk and restyles the speaker portraits for the next one.
 * When the queue runs out it either shows choice buttons or tears the node down. Clicking a button
 * starts a nested Selection, which this node keeps ticking until its isFinish is true.
 */
using com.rg.VeldeTor;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class Selection
    {
        /// <summary>
        /// Row id passed to the public constructor and matched against the choose table.
        /// </summary>
        private int mID;
        /// <summary>
        /// Queue of talks still to show, with the current one at index 0. AddTalk sets it to null
        /// for an empty talk group, and Run then does nothing.
        /// </summary>
        private List<Talk> mTalks = new List<Talk>();
        /// <summary>
        /// Talk now on screen. It is cleared once this node has no more lines and no buttons are
        /// pending, which is half of the isFinish test.
        /// </summary>
        public Talk mCurTalk;
        /// <summary>
        /// Nested node created by a choice click. This node's Tick drives it and drops it once it
        /// reports isFinish.
        /// </summary>
        private Selection mCurSelection;
        /// <summary>
        /// Speakers currently on screen, keyed by talker id. CreateNpcTexture replaces an entry
        /// whenever the same talker, or a new talker on the same side, speaks.
        /// </summary>
        private Dictionary<int, Talk> mTalkers = new Dictionary<int, Talk>();
        /// <summary>
        /// Set once choice buttons are shown. From then on Tick stops popping talks and only
        /// forwards ticks.
        /// </summary>
        private bool mSelectionStarted;
        /// <summary>
        /// Follow-up choose row ids, where 0 means none. AddSelection handles each one separately,
        /// but Tick calls it only when both are non-zero.
        /// </summary>
        protected int selection1ID;
        protected int selection2ID;
        //对话显示跳过按钮(对话组用)
        protected bool mCanSkip;
        /// <summary>
        /// Top-level container made by Run. It is destroyed at teardown or when a choice is
        /// clicked.
        /// </summary>
        private RgContainer mCont;
        /// <summary>
        /// Copied from the row's gettask column in the constructor.
        /// </summary>
        private QuestType mQuestType;
        /// <summary>
        /// The matched table row, kept public so other code can read it.
        /// </summary>
        public obdelin.CONFIG_CHOOSE mChooseData;

        //子类(对话组)自己填对话和选项
        protected Selection()
        {
        }

        /// <summary>
        /// Scans the whole table and stops at the first row with this id. If no row matches, mTalks
        /// stays an empty list, so Run shows nothing, and no reward or event is sent.
        /// </summary>
        public Selection(int id)
        {
            this.mID = id;
            foreach (obdelin.CONFIG_CHOOSE chooseData in TableMgr.inst.TalkChooseArray.items)
            {
                if (chooseData.id == this.mID)
                {
                    this.mChooseData = chooseData;
                    // The talks are parsed here and appended to the list created by the field
                    // initializer.
                    AddTalk(chooseData.talkgroup);
                    this.selection1ID = (int) chooseData.choose1;
                    this.selection2ID = (int) chooseData.choose2;
                    this.mQuestType = (QuestType) chooseData.gettask;
                    // A reward of 0 means none. Otherwise it is sent only when an NPC is set
                    // (mNpcID other than -1) or friend-reward mode is on.
                    if (chooseData.reward != 0)
                    {
                        if ((TalkMgr.inst.mNpcID != -1) || TalkMgr.inst.mIsFriendReward)
                        {
                            this.AddReward(TalkMgr.inst.mNpcID, (int) chooseData.reward);
                        }
                    }
                    // A getbattle of -1 means no battle. Any other value is broadcast at
                    // construction time, before Run, so listeners react as soon as the node is
                    // created.
                    if (chooseData.getbattle != -1)
                    {
                        ChooseEndEvent e = new ChooseEndEvent {
                            mChoose = (int) chooseData.getbattle
                        };
                        EventManager.Notify("Choose:End", e);
                        // The preference defaults to 0 when missing, so the first-play window is
                        // ended until some other code stores a non-zero value.
                        if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
                        {
                            UMain.mr.uWinFirstPlay.End();
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sends questID as parameter a, with key t3 for AcceptQuest and t1 for every other type.
        /// </summary>
        private void AddQuest(int questID, QuestType type)
        {
            if (type == QuestType.AcceptQuest)
            {
                RgNetwork.SendHttp(UMain.mr, "action", "&key=t3&a=" + questID, 1);
            }
            else
            {
                RgNetwork.SendHttp(UMain.mr, "action", "&key=t1&a=" + questID, 1);
            }
        }

        /// <summary>
        /// Normal mode sends the NPC id and reward. Friend-reward mode ignores npcID and instead
        /// sends the friend's fid and the building id held by the friend-home window.
        /// </summary>
        private void AddReward(int npcID, int getReward)
        {
            if (!TalkMgr.inst.mIsFriendReward)
            {
                RgNetwork.SendHttp(UMain.mr, "action", "&key=t4&a=" + npcID + "&c=" + getReward, 1);
            }
            else
            {
                RgNetwork.SendHttp(UMain.mr, "action", "&key=i9&fid=" + Dt.inst.dFhome.fid + "&a=" + UMain.mr.uWinFriendHome.mBid + "&c=" + getReward, 1);
            }
        }

        /// <summary>
        /// Resolves both button texts in a single pass over the table; an id with no row leaves its
        /// text empty. Only the first entry of mTalkers decides the layout because of the break. A
        /// Middle speaker gets side-by-side talk_selection sprites at x -360 and 360, flipped 180
        /// degrees. Any other speaker gets stacked sliced 404x78 boxes at y 109 (0x6d) and 9. If
        /// mTalkers is empty, no button is drawn.
        /// </summary>
        private void AddSelection()
        {
            string text = string.Empty;
            string text2 = string.Empty;
            foreach (obdelin.CONFIG_CHOOSE choose in TableMgr.inst.TalkChooseArray.items)
            {
                if (choose.id == this.selection1ID)
                {
                    text = MultiLanguage.inst.Format(choose.desc, null);
                }
                if (choose.id == this.selection2ID)
                {
                    text2 = MultiLanguage.inst.Format(choose.desc, null);
                }
            }
            int[] offsetsX = new int[] { -360, 360 };
            int[] offsetsY = new int[] { 0x6d, 9 };
            // Root for the buttons, created under mTalkRoot at depth 2500 (0x9c4). The click
            // handlers destroy it.
            RgContainer selectionRoot = RgCreator.CreateContainer(this.mTalkRoot, "Selection", 0f, 0f, 0x9c4, 0f);
            if (this.selection1ID != 0)
            {
                foreach (KeyValuePair<int, Talk> pair in this.mTalkers)
                {
                    if (pair.Value.mDirection == TalkDirection.Middle)
                    {
                        RgSprite sprite = RgCreator.CreateSprite(selectionRoot, "internalNGUI/Atlas/Base5/Base5", "talk_selection", (float) offsetsX[0], 50f, 0x271d, global::UIWidget.Pivot.Center);
                        RgLabel label = RgCreator.CreateText(sprite.tf, "txt1", 0f, 0f, sprite.Depth + 1, 0x19, global::UIWidget.Pivot.Center);
                        label.Depth = sprite.Depth + 1;
                        label.Text = text;
                        label.SetColor(Color.black);
                        label.SetMaxWidth(300);
                        sprite.RY = 180f;
                        label.RY = 180f;
                        // The child Selection is built and run before this node's container is
                        // destroyed, so the child's own container exists first. Clearing mCurTalk
                        // afterwards leaves isFinish depending only on the child.
                        sprite.GetEventLis(true, false, true).onClick += delegate (GameObject go) {
                            this.mCurSelection = new Selection(this.selection1ID);
                            this.mCurSelection.Run();
                            if (this.mCurTalk != null)
                            {
                                this.mCurTalk.SelectionFinish();
                            }
                            // Destroying mCont also removes the mask and portraits beneath it.
                            // selectionRoot is the captured local and is cleared explicitly as
                            // well.
                            this.mCont = UtilG.Destory<RgContainer>(this.mCont);
                            selectionRoot = UtilG.Destory<RgContainer>(selectionRoot);
                            this.mCurTalk = null;
                        };
                    }
                    else
                    {
                        RgSprite sprite2 = RgCreator.CreateSprite(selectionRoot, "internalNGUI/Atlas/Base/Base", "talkbg_2", 0f, (float) offsetsY[0], 0x271d, global::UIWidget.Pivot.Center);
                        sprite2.SetStyle(global::UIBasicSprite.Type.Sliced);
                        sprite2.SetWH(404f, 78f);
                        RgLabel label2 = RgCreator.CreateText(sprite2.tf, "txt1", 0f, 0f, sprite2.Depth + 1, 0x19, global::UIWidget.Pivot.Center);
                        label2.Depth = sprite2.Depth + 1;
                        label2.Text = text;
                        label2.SetColor(Color.black);
                        label2.SetMaxWidth(350);
                        sprite2.GetEventLis(true, false, true).onClick += delegate (GameObject go) {
                            this.mCurSelection = new Selection(this.selection1ID);
                            this.mCurSelection.Run();
                            if (this.mCurTalk != null)
                            {
                                this.mCurTalk.SelectionFinish();
                            }
                            this.mCont = UtilG.Destory<RgContainer>(this.mCont);
                            selectionRoot = UtilG.Destory<RgContainer>(selectionRoot);
                            this.mCurTalk = null;
                        };
                    }
                    break;
                }
            }
            // Mirrors the first button, using the second id and text. Its Middle-layout sprite
            // sits at y 0 instead of 50.
            if (this.selection2ID != 0)
            {
                foreach (KeyValuePair<int, Talk> pair2 in this.mTalkers)
                {
                    if (pair2.Value.mDirection == TalkDirection.Middle)
                    {
                        RgSprite sprite3 = RgCreator.CreateSprite(selectionRoot, "internalNGUI/Atlas/Base5/Base5", "talk_selection", (float) offsetsX[1], 0f, 0x271d, global::UIWidget.Pivot.Center);
                        RgLabel label3 = RgCreator.CreateText(sprite3.tf, "txt2", 0f, 0f, sprite3.Depth + 1, 0x19, global::UIWidget.Pivot.Center);
                        label3.Depth = sprite3.Depth + 1;
                        label3.Text = text2;
                        label3.SetColor(Color.black);
                        label3.SetMaxWidth(300);
                        sprite3.GetEventLis(true, false, true).onClick += delegate (GameObject go) {
                            this.mCurSelection = new Selection(this.selection2ID);
                            this.mCurSelection.Run();
                            if (this.mCurTalk != null)
                            {
                                this.mCurTalk.SelectionFinish();
                            }
                            this.mCont = UtilG.Destory<RgContainer>(this.mCont);
                            selectionRoot = UtilG.Destory<RgContainer>(selectionRoot);
                            this.mCurTalk = null;
                        };
                    }
                    else
                    {
                        RgSprite sprite4 = RgCreator.CreateSprite(selectionRoot, "internalNGUI/Atlas/Base/Base", "talkbg_2", 0f, (float) offsetsY[1], 0x271d, global::UIWidget.Pivot.Center);
                        sprite4.SetStyle(global::UIBasicSprite.Type.Sliced);
                        sprite4.SetWH(404f, 78f);
                        RgLabel label4 = RgCreator.CreateText(sprite4.tf, "txt2", 0f, 0f, sprite4.Depth + 1, 0x19, global::UIWidget.Pivot.Center);
                        label4.Depth = sprite4.Depth + 1;
                        label4.Text = text2;
                        label4.SetColor(Color.black);
                        label4.SetMaxWidth(350);
                        sprite4.GetEventLis(true, false, true).onClick += delegate (GameObject go) {
                            this.mCurSelection = new Selection(this.selection2ID);
                            this.mCurSelection.Run();
                            if (this.mCurTalk != null)
                            {
                                this.mCurTalk.SelectionFinish();
                            }
                            this.mCont = UtilG.Destory<RgContainer>(this.mCont);
                            selectionRoot = UtilG.Destory<RgContainer>(selectionRoot);
                            this.mCurTalk = null;
                        };
                    }
                    break;
                }
            }
            // Either id alone sets the flag, so the node stops advancing even if only one button
            // was drawn.
            if ((this.selection1ID != 0) || (this.selection2ID != 0))
            {
                this.mSelectionStarted = true;
            }
        }

        /// <summary>
        /// Splits on commas and parses each piece with int.Parse, so "101,102" queues two talks in
        /// that order. An empty piece such as in "101,,102" throws FormatException. A null or empty
        /// argument nulls the whole list.
        /// </summary>
        public void AddTalk(string talkTeam)
        {
            if (string.IsNullOrEmpty(talkTeam))
            {
                this.mTalks = null;
            }
            else
            {
                string[] strArray = talkTeam.Split(new char[] { ',' });
                foreach (string str in strArray)
                {
                    Talk item = new Talk(int.Parse(str));
                    this.mTalks.Add(item);
                }
            }
        }

        /// <summary>
        /// Keeps the previous portrait sprite of the same talker and builds a new eye and mouth
        /// from the new talk's brow row. The atlas comes from the actor route with "_stand"
        /// removed, so "x_stand" gives "ActorTalk/x/x". An empty eye or mouth name leaves that face
        /// slot unset.
        /// </summary>
        private void ChangeFace(Talk preTalker, ref Talk curTalker)
        {
            curTalker.mBrowData = TalkMgr.inst.GetBrowData(int.Parse(curTalker.mData.brow));
            obdelin.CONFIG_ACTER talkActorData = TalkMgr.inst.GetTalkActorData(preTalker.mTalkerID);
            string str = talkActorData.route.Replace("_stand", string.Empty);
            string atlasPath = "ActorTalk/" + str + "/" + str;
            if (!string.IsNullOrEmpty(curTalker.mBrowData.eye))
            {
                RgSprite sprite = TalkMgr.inst.GetFace(preTalker.mNpc.mSprite, atlasPath, curTalker.mBrowData.eye, curTalker.mBrowData.flipe, curTalker.mBrowData.positione, true);
                curTalker.mFace1 = sprite;
            }
            if (!string.IsNullOrEmpty(curTalker.mBrowData.mouth))
            {
                RgSprite sprite2 = TalkMgr.inst.GetFace(preTalker.mNpc.mSprite, atlasPath, curTalker.mBrowData.mouth, curTalker.mBrowData.flipm, curTalker.mBrowData.positionm, true);
                curTalker.mFace2 = sprite2;
            }
        }

        /// <summary>
        /// Dims every on-screen speaker to half grey and shrinks it toward 0.6, then highlights the
        /// current talker. An already-present talker gets its portrait reused, new faces and a
        /// brighter scale of 0.65. A new talker replaces the speaker on its side and gets a freshly
        /// built portrait.
        /// </summary>
        private void CreateNpcTexture()
        {
            foreach (KeyValuePair<int, Talk> pair in this.mTalkers)
            {
                if (pair.Value.mNpc != null)
                {
                    pair.Value.mNpc.mSprite.SetTweenTowardColor(new Color(0.5f, 0.5f, 0.5f), 0.1f, global::UITweener.Style.Once);
                    // The target is divided by the absolute current x scale, so a portrait at 0.65
                    // gets 0.6/0.65 ≈ 0.92. Abs keeps the ratio positive for portraits mirrored
                    // with a negative x.
                    pair.Value.mNpc.mSprite.SetTweenScale((0.6f / Mathf.Abs(pair.Value.mNpc.mSprite.tf.localScale.x)), 0.2f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
                }
                if ((pair.Value.mNpc.mDecorations != null) && (pair.Value.mNpc.mDecorations.Count > 0))
                {
                    for (int i = 0; i < pair.Value.mNpc.mDecorations.Count; i++)
                    {
                        pair.Value.mNpc.mDecorations[i].SetTweenTowardColor(new Color(0.5f, 0.5f, 0.5f), 0.1f, global::UITweener.Style.Once);
                    }
                }
                if (pair.Value.mFace1 != null)
                {
                    pair.Value.mFace1.SetColor(new Color(0.5f, 0.5f, 0.5f));
                }
                if (pair.Value.mFace2 != null)
                {
                    pair.Value.mFace2.SetColor(new Color(0.5f, 0.5f, 0.5f));
                }
            }
            // ChangeFace must run before the old faces are destroyed, because it reads the
            // previous talk's portrait. The map entry is then replaced so the next dimming pass
            // reaches the new faces.
            if (this.mTalkers.ContainsKey(this.mCurTalk.mTalkerID))
            {
                Talk talker = this.mTalkers[this.mCurTalk.mTalkerID];
                this.mCurTalk.mNpc = talker.mNpc;
                this.mCurTalk.mTalkerData = talker.mTalkerData;
                this.ChangeFace(talker, ref this.mCurTalk);
                if (talker.mNpc != null)
                {
                    this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mSprite.SetTweenTowardColor(new Color(1f, 1f, 1f), 0.1f, global::UITweener.Style.Once);
                    this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mSprite.SetTweenScale((0.65f / Mathf.Abs(this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mSprite.tf.localScale.x)), 0.2f, global::UITweener.Style.Once, global::UITweener.Method.EaseOut);
                    if ((this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mDecorations != null) && (this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mDecorations.Count > 0))
                    {
                        for (int index = 0; index < this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mDecorations.Count; index++)
                        {
                            this.mTalkers[this.mCurTalk.mTalkerID].mNpc.mDecorations[index].SetTweenTowardColor(new Color(1f, 1f, 1f), 0.1f, global::UITweener.Style.Once);
                        }
                    }
                }
                if (talker.mFace1 != null)
                {
                    talker.mFace1 = UtilG.Destory<RgSprite>(talker.mFace1);
                }
                if (talker.mFace2 != null)
                {
                    talker.mFace2 = UtilG.Destory<RgSprite>(talker.mFace2);
                }
                this.mTalkers[this.mCurTalk.mTalkerID] = this.mCurTalk;
            }
            else
            {
                // Only the first speaker on the same side is removed. The break is required
                // because removing from a Dictionary while enumerating it invalidates the
                // enumerator.
                foreach (KeyValuePair<int, Talk> pair2 in this.mTalkers)
                {
                    if (pair2.Value.mDirection == this.mCurTalk.mDirection)
                    {
                        pair2.Value.mNpc.mCont = UtilG.Destory<RgContainer>(pair2.Value.mNpc.mCont);
                        this.mTalkers.Remove(pair2.Key);
                        break;
                    }
                }
                // Despite its name this is the portrait's x position: Left -365, Right 365
                // (0x16d), Middle 0.
                int rotateY = 0;
                if (this.mCurTalk.mDirection == TalkDirection.Left)
                {
                    rotateY = -365;
                }
                else if (this.mCurTalk.mDirection == TalkDirection.Right)
                {
                    rotateY = 0x16d;
                }
                else
                {
                    rotateY = 0;
                }
                obdelin.CONFIG_ACTER actor = TalkMgr.inst.GetTalkActorData(this.mCurTalk.mTalkerID);
                // An unknown actor id creates no portrait and leaves the talker out of mTalkers.
                if (actor != null)
                {
                    this.mCurTalk.mTalkerData = actor;
                    obdelin.CONFIG_BROW brow = TalkMgr.inst.GetBrowData(int.Parse(this.mCurTalk.mData.brow));
                    this.mCurTalk.mBrowData = brow;
                    string str = actor.route.Replace("_stand", string.Empty);
                    string atlasPath = "ActorTalk/" + str + "/" + str;
                    TalkNpc npc = new TalkNpc();
                    npc.mCont = RgCreator.CreateContainer(this.mTalkRoot, "npcCont", 0f, 0f, 2, 0f);
                    npc.mSprite = RgCreator.CreateSprite(this.mTalkRoot, "externalNGUI/Atlas/" + atlasPath, actor.route, (float) rotateY, -515f, 2, global::UIWidget.Pivot.Bottom);
                    npc.mDecorations = TalkMgr.inst.GetDecorations(npc.mSprite, atlasPath, actor.decorations, actor.flipf, actor.position, true);
                    // Starts transparent and fades in over 0.4 seconds.
                    npc.mSprite.SetAlpha(0f);
                    npc.mSprite.SetTweenTowardAlpha(1f, 0.4f, global::UITweener.Style.Once);
                    RgSprite eyeFace = null;
                    RgSprite mouthFace = null;
                    if (brow != null)
                    {
                        eyeFace = TalkMgr.inst.GetFace(npc.mSprite, atlasPath, brow.eye, brow.flipe, brow.positione, true);
                        mouthFace = TalkMgr.inst.GetFace(npc.mSprite, atlasPath, brow.mouth, brow.flipm, brow.positionm, true);
                    }
                    // The actor's flip column is compared with the numeric direction value, and
                    // the portrait is mirrored on x when they differ.
                    if (int.Parse(actor.flip) != ((int) this.mCurTalk.mDirection))
                    {
                        npc.mSprite.SetScale(new Vector3(-1f, 1f, 1f));
                    }
                    // Sets the same 0.65 display size that the same-talker branch tweens toward.
                    npc.mSprite.SetScale(0.65f);
                    this.mCurTalk.mNpc = npc;
                    this.mCurTalk.mFace1 = eyeFace;
                    this.mCurTalk.mFace2 = mouthFace;
                    this.mTalkers.Add(this.mCurTalk.mTalkerID, this.mCurTalk);
                }
            }
        }

        /// <summary>
        /// Does nothing for a null or empty queue. Otherwise it builds the container and a 1136x640
        /// soft-clip mask for portraits and buttons. A single talk is flagged as the last one. The
        /// portrait is set up before the talk runs.
        /// </summary>
        public void Run()
        {
            if ((this.mTalks != null) && (this.mTalks.Count > 0))
            {
                this.mCont = RgCreator.CreateContainer(UMain.mr, "Talk", 0f, 0f, 0, 0f);
                this.mTalkRoot = UtilUI.CreateMask(this.mCont, new Vector3(0f, 0f, 0f), new Vector4(0f, 0f, 1136f, 640f), 0x1d, global::UIDrawCall.Clipping.SoftClip);
                this.mCurTalk = this.mTalks[0];
                if (this.mTalks.Count == 1)
                {
                    this.mCurTalk.mHasSelection = true;
                }
                this.CreateNpcTexture();
                this.mCurTalk.Run(this.mCanSkip);
            }
        }

        /// <summary>
        /// Parent for portraits and choice buttons, created by Run.
        /// </summary>
        private RgContainer mTalkRoot;

        /// <summary>
        /// True only when there is no current talk and no child node. A parent node uses this to
        /// release its child.
        /// </summary>
        public bool isFinish
        {
            get
            {
                return ((this.mCurTalk == null) && (this.mCurSelection == null));
            }
        }

        /// <summary>
        /// Removes every talk but the last from the front and destroys their skip buttons. Five
        /// queued talks lead to four removals, leaving one. An empty list does nothing.
        /// </summary>
        public void SkipTalk()
        {
            int count = this.mTalks.Count;
            for (int i = 0; i < (count - 1); i++)
            {
                if (this.mTalks[0].mSkipBtn != null)
                {
                    this.mTalks[0].mSkipBtn = UtilG.Destory<RgSprite>(this.mTalks[0].mSkipBtn);
                }
                this.mTalks.RemoveAt(0);
            }
        }

        /// <summary>
        /// Advances only when the current talk has finished and no buttons are shown. It first
        /// tears down the finished talk's wink, shake and face-icon effects, then pops it.
        /// </summary>
        public void Tick()
        {
            if ((this.mCurTalk != null) && (this.mCurTalk.isFinish && !this.mSelectionStarted))
            {
                if ((this.mCurTalk.mWinkTasks != null) && (this.mCurTalk.mWinkTasks.Length > 0))
                {
                    // Destroys the wink overlay sprites and shows the normal eye sprite again
                    // before the talker's wink entry is removed.
                    if (TalkMgr.inst.mWinkEyes.ContainsKey(this.mCurTalk.mTalkerData.ID))
                    {
                        WinkEye eye = TalkMgr.inst.mWinkEyes[this.mCurTalk.mTalkerData.ID];
                        eye.mCloseEye = UtilG.Destory<RgSprite>(eye.mCloseEye);
                        eye.mOpenEye = UtilG.Destory<RgSprite>(eye.mOpenEye);
                        this.mCurTalk.mFace1.active = true;
                        TalkMgr.inst.mWinkEyes.Remove(this.mCurTalk.mTalkerData.ID);
                    }
                    TalkMgr.inst.StopWinkTask(this.mCurTalk.mWinkTasks);
                }
                if (this.mCurTalk.mShakeTask != null)
                {
                    TaskManager.inst.StopTask(this.mCurTalk.mShakeTask, null);
                    this.mCurTalk.mShakeTask = null;
                }
                if (this.mCurTalk.mFaceIconBg != null)
                {
                    this.mCurTalk.mFaceIconBg = UtilG.Destory<RgSprite>(this.mCurTalk.mFaceIconBg);
                }
                // Skipping reduces the queue to its last talk and ticks it once. The RemoveAt
                // below then pops that talk too, so the count reaches 0 and the node goes straight
                // to buttons or teardown.
                if (TalkMgr.inst.isSkip)
                {
                    TalkMgr.inst.isSkip = false;
                    this.SkipTalk();
                    this.mCurTalk = this.mTalks[0];
                    if (this.mCurTalk.mSkipBtn != null)
                    {
                        this.mCurTalk.mSkipBtn = UtilG.Destory<RgSprite>(this.mCurTalk.mSkipBtn);
                    }
                    if (this.mCurTalk != null)
                    {
                        this.mCurTalk.Tick();
                    }
                    if (this.mCurSelection != null)
                    {
                        this.mCurSelection.Tick();
                        if (this.mCurSelection.isFinish)
                        {
                            this.mCurSelection = null;
                        }
                    }
                }
                // Drops the talk that just finished.
                this.mTalks.RemoveAt(0);
                if (this.mTalks.Count <= 0)
                {
                    // Buttons appear only when both ids are set. Otherwise the node closes its
                    // container, tells the last talk the choice step is over and clears mCurTalk,
                    // so isFinish becomes true once no child remains.
                    if ((this.selection1ID != 0) && (this.selection2ID != 0))
                    {
                        this.AddSelection();
                    }
                    else
                    {
                        this.mCont = UtilG.Destory<RgContainer>(this.mCont);
                        this.mCurTalk.SelectionFinish();
                        this.mCurTalk = null;
                    }
                    return;
                }
                else
                {
                    this.mCurTalk = this.mTalks[0];
                    // Flags the last remaining talk, as Run does for a single talk.
                    if (this.mTalks.Count == 1)
                    {
                        this.mCurTalk.mHasSelection = true;
                    }
                    this.CreateNpcTexture();
                    this.mCurTalk.Run(this.mCanSkip);
                }
            }
            // Runs every frame, also while buttons are shown, so the current talk keeps animating.
            // A finished child is dropped, which lets a parent node see this one finish.
            if (this.mCurTalk != null)
            {
                this.mCurTalk.Tick();
            }
            if (this.mCurSelection != null)
            {
                this.mCurSelection.Tick();
                if (this.mCurSelection.isFinish)
                {
                    this.mCurSelection = null;
                }
            }
        }
    }
}
