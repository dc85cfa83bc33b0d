/*
 * Drives an NPC's typed speech bubble in the product exchange window, with the NPC's expression
 * and a shake effect following the text. MoveTalkTxt must run first: it loads the actor's tables,
 * creates the NPC, bubble background and label, and fills mBrowStr. UpdateTalk then picks a line
 * through TalkMsg, loads the brow and bubble thresholds, starts a shake and stores the DoRun
 * coroutine in mRun. Tick steps that coroutine, which appends one character at a time and calls
 * ChangeFaceByPercent to swap face sprites and the face bubble as the typed fraction crosses each
 * threshold. When the text ends it stops the shake, re-enables input, runs the callback and
 * restarts eye winking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class TalkOnUIMgr
	{
		/// <summary>
		/// Lazily created shared instance behind inst; the setter can replace or clear it, and the
		/// next get then builds a fresh one.
		/// </summary>
		private static TalkOnUIMgr mInstance;

		/// <summary>
		/// Text typed so far; DoRun copies it into mTalkMsg after each new character.
		/// </summary>
		public string mStr = string.Empty;
		private RgSprite mMouth;

		public RgSprite mEye;

		/// <summary>
		/// Wink tasks returned by CreatNpc and replaced by StartEyeTask.
		/// </summary>
		private ITask[] mEyeTask;
		/// <summary>
		/// Brow thresholds for the current line: key is a typed percentage, value is a 1-based
		/// index into mBrowStr. MoveTalkTxt and UpdateTalk clear it, so it holds at most one entry
		/// per line.
		/// </summary>
		public Dictionary<int, int> mFleesDic = new Dictionary<int, int>();
		/// <summary>
		/// Face bubble thresholds for the current line: key is a typed percentage, value is the
		/// bubble ID passed to GetFaceIcon.
		/// </summary>
		public Dictionary<int, int> mFacePaoDic = new Dictionary<int, int>();
		public RgSprite mNpc;

		public RgLabel mTalkMsg;

		public char[] mMessageArray;

		/// <summary>
		/// Position in mMessageArray of the last character appended to mStr.
		/// </summary>
		private int mIndex;

		/// <summary>
		/// Running typewriter coroutine; Tick advances it and nulls it once it finishes.
		/// </summary>
		public IEnumerator mRun;
		private int mActorID;

		/// <summary>
		/// Brow ID currently shown; starts at -1 so the first matching brow is always applied.
		/// </summary>
		private int mCurFeelID = -1;

		/// <summary>
		/// Brow IDs from the seller's comma-separated brows column, indexed by the values in
		/// mFleesDic.
		/// </summary>
		private string[] mBrowStr;

		private CONFIG_BUBBLE mBubbleData;

		/// <summary>
		/// True when the actor's flip column is 0; passed to CreatNpc and used to mirror the
		/// bubble.
		/// </summary>
		public bool mIsRoot;

		public string mOffsetStr;

		public RgSprite mFaceBg;
		/// <summary>
		/// The single shake task kept; NpcShake and the end of DoRun stop it before dropping the
		/// reference.
		/// </summary>
		public ITask mShakeTask;
		public CONFIG_NPCTALK mNpcTalkData;
		public RgSprite tTalkBg;
		/// <summary>
		/// Face bubble ID now shown, compared in ChangeFaceByPercent so the bubble is rebuilt only
		/// on change.
		/// </summary>
		public int mFaceId;
		public static TalkOnUIMgr inst
		{
			get
			{
				if (mInstance == null)
				{
					mInstance = new TalkOnUIMgr();
				}

				return mInstance;
			}
			set { mInstance = value; }
		}

		public static TalkOnUIMgr Init()
		{
			return inst;
		}

		/// <summary>
		/// Steps mRun once per call; DoRun's waits use Time.deltaTime, so this is meant to run once
		/// per frame.
		/// </summary>
		public void Tick()
		{
			if (mRun != null && !mRun.MoveNext())
			{
				mRun = null;
			}
		}

		public void AddNpc()
		{
		}

		/// <summary>
		/// Builds the talking NPC for a seller entry and stores the actor's talk table that TalkMsg
		/// reads later. Nothing is built when npcSellerData is null.
		/// </summary>
		public void MoveTalkTxt(RgContainer cont, CONFIG_NPCSELLER npcSellerData)
		{
			mIsRoot = false;
			mFleesDic.Clear();
			mFacePaoDic.Clear();
			if (npcSellerData != null)
			{
				// The acter column holds the actor ID as text; int.Parse throws if it is not an
				// integer.
				mActorID = int.Parse(npcSellerData.acter);
				mNpcTalkData = TableMgr.inst.GetNpcTalkData(mActorID);
				CONFIG_ACTER actorData = TableMgr.inst.GetActorData(mActorID);
				mOffsetStr = TableMgr.inst.GetBrowData(actorData.close).positione;
				if (int.Parse(actorData.flip) == 0)
				{
					mIsRoot = true;
				}
				mNpc = UWinTool.CreatNpc(cont, -250, -100, mActorID, mIsRoot, 1.0f, ref mMouth, ref mEyeTask);
				mNpc.SetScale(0.6f);
				mBrowStr = npcSellerData.brows.Split(',');

				// Created as a child of the NPC with the NPC's depth plus 10, so the bubble draws
				// above the NPC.
				tTalkBg = RgCreator.CreateSprite(mNpc.tf, "internalNGUI/Atlas/Base4/Base4", "pro_15",
					130, -170, mNpc.Depth + 10, global::UIWidget.Pivot.Center);
				tTalkBg.SetWH(520, 170);
				tTalkBg.SetScale(1.7f);

				mTalkMsg = RgCreator.CreateText(tTalkBg.tf, string.Empty,
					-216, 40, tTalkBg.Depth + 1, 20, global::UIWidget.Pivot.TopLeft);
				mTalkMsg.SetMaxWidth(432);
				mTalkMsg.SetColor(0x4d4d4dff);
				// When mIsRoot is set, the bubble's X offset and horizontal scale are negated,
				// mirroring it.
				if (mIsRoot)
				{
					tTalkBg.X = tTalkBg.X * -1;
					tTalkBg.SX = tTalkBg.SX * -1;
				}
				// Reparented into the exchange window's container and then given a fixed local
				// position; the negated horizontal scale stays, while the earlier X offset is
				// replaced.
				tTalkBg.SetParent(UMain.mr.uWinProductExchange.mCont);
				tTalkBg.go.transform.localPosition = new Vector3(-250, -220);
			}
		}

		/// <summary>
		/// Starts a new line of speech; MoveTalkTxt must have run so mNpcTalkData, mNpc, mTalkMsg
		/// and mBrowStr exist. Both threshold maps are cleared so the previous line's thresholds
		/// don't carry over.
		/// </summary>
		public void UpdateTalk(CONFIG_BUSSINESS businessData, MDele.MCallback _dele = null)
		{
			mFleesDic.Clear();
			mFacePaoDic.Clear();
			string browKey = null;
			string bubbleKey = null;
			if (businessData != null)
			{
				bubbleKey = businessData.bubble;
				browKey = businessData.brows;
			}

			mMessageArray = TalkMsg(businessData.talk);
			// brows reads as "percent,index": "30,2" adds 30 -> 2, so from 30 percent typed the
			// second ID in mBrowStr is shown. Only the first two fields are read.
			if (browKey != null && browKey.Contains(","))
			{
				string[] browstr = browKey.Split(',');
				if (browstr != null)
				{
					mFleesDic.Add(int.Parse(browstr[0]), int.Parse(browstr[1]));
				}
			}
			// bubble fields come in the other order, "bubbleID,percent": "7,50" adds 50 -> 7.
			if (bubbleKey != null && bubbleKey.Contains(","))
			{
				string[] bubblestr = bubbleKey.Split(',');
				if (bubblestr != null)
				{
					mFacePaoDic.Add(int.Parse(bubblestr[1]), int.Parse(bubblestr[0]));
				}
			}
			NpcShake(businessData);
			// The first character goes into mStr now, but the label stays empty until DoRun
			// appends the second character and copies mStr.
			mIndex = 0;
			mTalkMsg.Text = string.Empty;
			mStr = mMessageArray[mIndex].ToString();
			mRun = DoRun(_dele);
		}

		/// <summary>
		/// Maps a talk key "npc1" to "npc26" to the matching column of mNpcTalkData, picks one
		/// comma-separated entry at random (Random.Range's integer upper bound is exclusive, so
		/// every entry can be picked) and formats it through MultiLanguage. Any other key returns
		/// null.
		/// </summary>
		private char[] TalkMsg(string str)
		{
			char[] c;
			switch (str)
			{
				case "npc1":
					// npc1 and npc7 pass the exchange window's item name, itself formatted through
					// MultiLanguage, as a format argument.
					string npc1 = mNpcTalkData.npc1.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc1.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc1,
						MultiLanguage.inst.Format(UMain.mr.uWinProductExchange.mItemData.name)).ToCharArray();
					break;
				case "npc2":
					string npc2 = mNpcTalkData.npc2.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc2.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc2).ToCharArray();
					break;
				case "npc3":
					string npc3 = mNpcTalkData.npc3.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc3.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc3).ToCharArray();
					break;
				case "npc4":
					string npc4 = mNpcTalkData.npc4.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc4.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc4).ToCharArray();
					break;
				case "npc5":
					string npc5 = mNpcTalkData.npc5.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc5.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc5).ToCharArray();
					break;
				case "npc6":
					string npc6 = mNpcTalkData.npc6.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc6.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc6).ToCharArray();
					break;
				case "npc7":
					string npc7 = mNpcTalkData.npc7.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc7.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc7,
						MultiLanguage.inst.Format(UMain.mr.uWinProductExchange.mItemData.name)).ToCharArray();
					break;
				case "npc8":
					string npc8 = mNpcTalkData.npc8.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc8.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc8).ToCharArray();
					break;
				case "npc9":
					string npc9 = mNpcTalkData.npc9.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc9.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc9).ToCharArray();
					break;
				case "npc10":
					string npc10 = mNpcTalkData.npc10.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc10.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc10).ToCharArray();
					break;
				case "npc11":
					string npc11 = mNpcTalkData.npc11.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc11.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc11).ToCharArray();
					break;
				case "npc12":
					string npc12 = mNpcTalkData.npc12.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc12.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc12).ToCharArray();
					break;
				case "npc13":
					string npc13 = mNpcTalkData.npc13.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc13.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc13).ToCharArray();
					break;
				case "npc14":
					string npc14 = mNpcTalkData.npc14.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc14.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc14).ToCharArray();
					break;
				case "npc15":
					string npc15 = mNpcTalkData.npc15.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc15.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc15).ToCharArray();
					break;
				case "npc16":
					string npc16 = mNpcTalkData.npc16.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc16.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc16).ToCharArray();
					break;
				case "npc17":
					string npc17 = mNpcTalkData.npc17.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc17.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc17).ToCharArray();
					break;
				case "npc18":
					string npc18 = mNpcTalkData.npc18.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc18.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc18).ToCharArray();
					break;
				case "npc19":
					string npc19 = mNpcTalkData.npc19.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc19.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc19).ToCharArray();
					break;
				case "npc20":
					string npc20 = mNpcTalkData.npc20.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc20.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc20).ToCharArray();
					break;
				case "npc21":
					string npc21 = mNpcTalkData.npc21.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc21.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc21).ToCharArray();
					break;
				case "npc22":
					// Takes two values from Dt.inst.dNpcfund, adds a fixed offset to each and
					// formats the resulting numbers as text; a chapter of 2 becomes "13777".
					int chapter = Dt.inst.dNpcfund.b;
					int level = Dt.inst.dNpcfund.t;

					string npc22 = mNpcTalkData.npc22.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc22.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc22, MultiLanguage.inst.Format((chapter + 13775) + string.Empty), MultiLanguage.inst.Format((level + 13787) + string.Empty)).ToCharArray();
					break;
				case "npc23":
					string npc23 = mNpcTalkData.npc23.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc23.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc23).ToCharArray();
					break;
				case "npc24":
					string npc24 = mNpcTalkData.npc24.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc24.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc24).ToCharArray();
					break;
				case "npc25":
					string npc25 = mNpcTalkData.npc25.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc25.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc25).ToCharArray();
					break;
				case "npc26":
					string npc26 = mNpcTalkData.npc26.Split(',')[UnityEngine.Random.Range(0, mNpcTalkData.npc26.Split(',').Length)];
					c = MultiLanguage.inst.Format(npc26).ToCharArray();
					break;
				default:
					c = null;
					break;
			}

			return c;
		}

		/// <summary>
		/// 对话打印机
		/// </summary>
		private IEnumerator DoRun(MDele.MCallback _dele = null)
		{
			Debug.Log("talk::::::::::::::::::::::::");
			// Each pass waits about one frame, appends the next character, updates the face for
			// the typed fraction and yields again, so with steady frame times a character appears
			// every two frames. The wait starts at a tenth of deltaTime and subtracts a full
			// deltaTime per frame, so it usually ends after one yield.
			while (true)
			{
				float tempTime = Time.deltaTime / 10;
				while (tempTime >= 0)
				{
					tempTime -= Time.deltaTime;
					yield return null;
				}
				mIndex++;
				// Past the last character: index reset, shake stopped, window input re-enabled,
				// the caller's callback run and winking restarted before the coroutine ends.
				if (mMessageArray.Length <= mIndex)
				{
					mIndex = 0;
					if (mShakeTask != null)
					{
						TaskManager.inst.StopTask(mShakeTask);
						mShakeTask = null;
					}
					if (UMain.mr.uWinProductExchange.mCanPress == false)
					{
						UMain.mr.uWinProductExchange.mCanPress = true;
					}
					if (_dele != null)
					{
						_dele();
					}
					if (UMain.mr.uWinProductExchange != null )
					{
						StartEyeTask();
					}
					yield break;
				}
				// Index 10 of a 40-character line gives 25, which ChangeFaceByPercent compares
				// against the threshold keys.
				float percent = ((float)mIndex / (float)mMessageArray.Length) * 100;
				ChangeFaceByPercent(percent);
				mStr += mMessageArray[mIndex].ToString();
				if (mTalkMsg != null)
				{
					mTalkMsg.Text = mStr;
				}
				tempTime = Time.deltaTime / 10;
				yield return null;
			}
		}

		/// <summary>
		/// Stops any running shake first so only one shake task is held, then starts a left-right
		/// shake for up "1", an up-down one for "2", and none otherwise.
		/// </summary>
		private void NpcShake(CONFIG_BUSSINESS businessData)
		{
			if (mShakeTask != null)
			{
				TaskManager.inst.StopTask(mShakeTask);
				mShakeTask = null;
			}
			if (businessData.up == "1")
			{
				mShakeTask = TalkMgr.inst.NpcShake(mNpc, TalkShake.LeftRight);
			}
			else if (businessData.up == "2")
			{
				mShakeTask = TalkMgr.inst.NpcShake(mNpc, TalkShake.UpDown);
			}
		}

		/// <summary>
		/// Plays a one-off tween chain chosen by the up column and then leaves the NPC on a looping
		/// ping-pong bob. Each step registers its successor on onFinished with oneShot true, so
		/// each callback fires once.
		/// </summary>
		public void NpcMove(CONFIG_BUSSINESS businessData)
		{
			Debug.LogError(businessData.up);
			if (businessData.up == "1")
			{
				// "1": eight short horizontal steps (20, 5, -20, -5, twice) before the bob.
				TweenPosition moveNpc = mNpc.SetTweenPos(20, 0, 0.06f, UITweener.Style.Once, UITweener.Method.Spring);
				EventDelegate.Add(moveNpc.onFinished, delegate
				{
					TweenPosition moveNpc1 = mNpc.SetTweenPos(5, 0, 0.04f, UITweener.Style.Once, UITweener.Method.Spring);
					EventDelegate.Add(moveNpc1.onFinished, delegate
					{
						TweenPosition moveNpc2 = mNpc.SetTweenPos(-20, 0, 0.06f, UITweener.Style.Once, UITweener.Method.Spring);
						EventDelegate.Add(moveNpc2.onFinished, delegate
						{
							TweenPosition moveNpc3 = mNpc.SetTweenPos(-5, 0, 0.04f, UITweener.Style.Once, UITweener.Method.Spring);
							EventDelegate.Add(moveNpc3.onFinished, delegate
							{
								TweenPosition moveNpc4 = mNpc.SetTweenPos(20, 0, 0.06f, UITweener.Style.Once, UITweener.Method.Spring);
								EventDelegate.Add(moveNpc4.onFinished, delegate
								{
									TweenPosition moveNpc5 = mNpc.SetTweenPos(5, 0, 0.04f, UITweener.Style.Once, UITweener.Method.Spring);
									EventDelegate.Add(moveNpc5.onFinished, delegate
									{
										TweenPosition moveNpc6 = mNpc.SetTweenPos(-20, 0, 0.06f, UITweener.Style.Once, UITweener.Method.Spring);
										EventDelegate.Add(moveNpc6.onFinished, delegate
										{
											TweenPosition moveNpc7 = mNpc.SetTweenPos(-5, 0, 0.04f, UITweener.Style.Once, UITweener.Method.Spring);
											EventDelegate.Add(moveNpc7.onFinished, delegate
											{
												mNpc.SetTweenPos(0, 5, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
											}, true);
										}, true);
									}, true);
								}, true);
							}, true);
						}, true);
					}, true);
				}, true);
			}
			else if (businessData.up == "2")
			{
				// "2": three short vertical steps (-10, 25, -15) before the bob.
				TweenPosition moveNpc = mNpc.SetTweenPos(0, -10, 0.1f, UITweener.Style.Once, UITweener.Method.Spring);
				EventDelegate.Add(moveNpc.onFinished, delegate
				{
					TweenPosition moveNpc1 = mNpc.SetTweenPos(0, 25, 0.1f, UITweener.Style.Once, UITweener.Method.Spring);
					EventDelegate.Add(moveNpc1.onFinished, delegate
					{
						TweenPosition moveNpc2 = mNpc.SetTweenPos(0, -15, 0.05f, UITweener.Style.Once, UITweener.Method.Spring);
						EventDelegate.Add(moveNpc2.onFinished, delegate
						{
							mNpc.SetTweenPos(0, 5, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
						}, true);
					}, true);
				}, true);
			}
		}

		/// <summary>
		/// Runs only while an expression eye sprite exists: it is destroyed and TalkMgr restarts
		/// blinking with the actor's open and close eye data.
		/// </summary>
		public void StartEyeTask()
		{
			if (mEye != null)
			{
				mEye = UtilG.Destory(mEye);
				CONFIG_ACTER data = TalkMgr.inst.GetTalkActorData(mActorID);
				mEyeTask = TalkMgr.inst.StartWink(mNpc, data.open, data.close, mActorID);
			}
		}

		/// <summary>
		/// Applies the face bubble and brow chosen for the typed percentage, rebuilding sprites
		/// only when the chosen ID differs from the one shown; -1 means no threshold reached and
		/// leaves that part unchanged.
		/// </summary>
		private void ChangeFaceByPercent(float percent)
		{
			int face = GetFaceByPercent(percent);
			int paoID = GetFacePaoPercent(percent);
			if (paoID != mFaceId && paoID != -1)
			{
				mFaceId = paoID;
				mFaceBg = UtilG.Destory(mFaceBg);
				mFaceBg = TalkMgr.inst.GetFaceIcon(paoID, mNpc, mMouth, TalkDirection.Left, true);
			}
			if (face != -1 && face != mCurFeelID)
			{
				mCurFeelID = face;
				CONFIG_BROW data = TalkMgr.inst.GetBrowData(face);
				// A body sprite named "abc_stand" gives the folder "ActorTalk/abc/abc".
				string actorName = mNpc.mUISprite.spriteName.Replace("_stand", string.Empty);
				string path = "ActorTalk/" + actorName + "/" + actorName;
				if (mEye != null)
				{
					mEye = UtilG.Destory(mEye);
				}
				// An existing mouth is replaced only when the brow row names a mouth, otherwise
				// the old mouth stays; a missing mouth is always created.
				if (mMouth != null && !string.IsNullOrEmpty(data.mouth))
				{
					mMouth = UtilG.Destory(mMouth);
					RgSprite mouth = TalkMgr.inst.GetFace(mNpc, path, data.mouth, data.flipm, data.positionm);
					mMouth = mouth;
				}
				else if (mMouth == null)
				{
					RgSprite mouth = TalkMgr.inst.GetFace(mNpc, path, data.mouth, data.flipm, data.positionm);
					mMouth = mouth;
				}
				RgSprite eye = TalkMgr.inst.GetFace(mNpc, path, data.eye, data.flipe, data.positione);
				mEye = eye;
				// Drops the actor's entry from TalkMgr's wink map, removing its eye sprite first;
				// StartEyeTask at the end of DoRun sets winking up again.
				if (TalkMgr.inst.mWinkEyes.ContainsKey(mActorID))
				{
					TalkMgr.inst.mWinkEyes[mActorID].RemoveEyeSprite();
				}
				TalkMgr.inst.mWinkEyes.Remove(mActorID);
			}
		}

		/// <summary>
		/// 获取到对应百分比的表情ID
		/// </summary>
		/// <param name="percent"></param>
		/// <returns></returns>
		private int GetFaceByPercent(float percent)
		{
			if (mFleesDic == null)
			{
				return -1;
			}
			// The last entry whose percentage is at or below percent wins, and its 1-based value
			// selects the ID from mBrowStr; -1 when none qualifies.
			int number = -1;
			foreach(KeyValuePair<int, int> kv in mFleesDic)
			{
				if (percent >= kv.Key)
				{
					number = int.Parse(mBrowStr[kv.Value - 1]);
				}
			}
			return number;
		}

		/// <summary>
		/// Same rule as GetFaceByPercent, but the stored bubble ID is returned directly; -1 before
		/// any threshold is reached.
		/// </summary>
		private int GetFacePaoPercent(float percent)
		{
			if (mFacePaoDic == null)
			{
				return -1;
			}
			int paoID = -1;
			foreach (KeyValuePair<int, int> kv in mFacePaoDic)
			{
				if (percent >= kv.Key)
				{
					paoID =kv.Value;
				}
			}
			return paoID;
		}

		/// <summary>
		/// Linear search of the talk actor table, returning the first row with a matching ID, or
		/// null.
		/// </summary>
		public CONFIG_ACTER GetTalkActorData(int id)
		{
			foreach(CONFIG_ACTER data in TableMgr.inst.TalkActorArray.items)
			{
				if (data.ID == id)
				{
					return data;
				}
			}
			return null;
		}

		/// <summary>
		/// Linear search of the brow table by id, returning the first match, or null.
		/// </summary>
		public CONFIG_BROW GetBrowData(int id)
		{
			foreach(CONFIG_BROW data in TableMgr.inst.BrowArray.items)
			{
				if (data.id == id)
				{
					return data;
				}
			}
			return null;
		}
	}
}
