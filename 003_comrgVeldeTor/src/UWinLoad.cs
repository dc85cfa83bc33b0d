/*
 * Builds and drives a loading screen. Init optionally starts scene loading through SceneMgr, then
 * AddStatic lays out the background, the progress bar, two rotating tip labels, twinkling stars
 * and an animated character portrait. UpdateProgress maps SceneMgr's progress onto the bar. Five
 * actors are picked up front into mids. Each CreateActor call starts two scrolling text banners,
 * and when the first one finishes it calls UpdateActor, which slides the current actor out,
 * creates the next one and advances both tips, so the cycle repeats until Dispose stops the star
 * coroutine and the blink tasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinLoad : UWin
	{
		private UMain mRt;

		public RgContainer mWinCont;

		public RgLabel mLoading;

		public RgLabel mAdvice;

		public RgSprite tJdt;

		public RgSprite tJdtStar;

		public RgLabel tProgressPer;

		public RgSprite tName;

		public ITask CreateStar;

		public ITask[] WinkTasks;

		public RgSprite tActor;

		/// <summary>
		/// Suffix of each star sprite name; index i pairs with xArray[i] and yArray[i], so the
		/// three arrays must keep the same length.
		/// </summary>
		public int[] Stars;

		public float[] xArray;

		public float[] yArray;

		public RgTexture tNameBg;

		public RgTexture tBg;

		/// <summary>
		/// Index into mids of the actor currently shown, kept in 0 to mids.Count-1.
		/// </summary>
		public int id;

		/// <summary>
		/// Current MultiLanguage key for mLoading, cycling within 2708..2779.
		/// </summary>
		public int up;

		/// <summary>
		/// Current MultiLanguage key for mAdvice, cycling within 1472..1486.
		/// </summary>
		public int down;

		/// <summary>
		/// When set, Init skips SceneMgr.StartLoading and SetProgressShow no longer caps the
		/// percentage at 99.
		/// </summary>
		public bool mIsDownload;

		public string mRunTxts = string.Empty;

		/// <summary>
		/// Five distinct actor IDs filled once by AddStatic and then cycled through by UpdateActor.
		/// </summary>
		public List<int> mids = new List<int>();

		public UWinLoad()
		{
		}

		public override void Init(UMain _uMain)
		{
			base.Init(_uMain);
			this.mRt = _uMain;
			// Init only reads the flag, so SetDownload affects loading only if it is called before
			// Init.
			if (!this.mIsDownload)
			{
				SceneMgr.inst.StartLoading();
			}
			this.AddStatic();
		}

		public void SetDownload()
		{
			this.mIsDownload = true;
		}

		public void AddStatic()
		{
			this.mWinCont = RgCreator.CreateContainer(this, "mLoad", 0f, 0f, 0, 0f);
			// Depth 2000 draws this panel above panels of lower depth.
			this.mWinCont.SetPanel().depth = 2000;
			UtilUI.CreateCoverLayer(this.mWinCont, 255u, 0.5f, -1);
			this.Stars = new int[]
			{
				3,
				4,
				2,
				2,
				4,
				2,
				3
			};
			this.xArray = new float[]
			{
				-390f,
				-333f,
				-316f,
				-250f,
				-193f,
				-69f,
				-80f
			};
			this.yArray = new float[]
			{
				90f,
				196f,
				9f,
				220f,
				-20f,
				165f,
				92f
			};
			Effect effect = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "Loading_star", 0);
			// Reparents the star effect under the window container so it moves with the window.
			effect.Go.transform.parent = this.mWinCont.tf;
			this.tBg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/load_bg", "load_bg", 0f, 81f, 0, UIWidget.Pivot.Center, false);
			RgTexture rgTexture = RgCreator.CreateTexture(this.tBg.tf, "externalNGUI/Textures/load_round1", "load_round1", 130f, 0f, this.tBg.Depth + 1, UIWidget.Pivot.Center, false);
			rgTexture.SetTweenRot(0f, 0f, -359.9f, 4f, UITweener.Style.Loop);
			this.tNameBg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/load_namebg", "load_namebg", -220f, 80f, 5, UIWidget.Pivot.Center, false);
			this.tNameBg.SetTweenPos(0f, 40f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
			RgTexture rgTexture2 = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/load_gridbg", "load_gridbg", 0f, -240f, 4, UIWidget.Pivot.Center, false);
			RgSprite rgSprite = RgCreator.CreateSprite(rgTexture2.tf, "internalNGUI/Atlas/Base/Base", "load_jdtbg", 0f, 0f, rgTexture2.Depth + 1, UIWidget.Pivot.Center);
			rgSprite.SetStyle(UIBasicSprite.Type.Sliced);
			rgSprite.SetWH(550f, 34f);
			// Left pivot at -267 anchors the fill's left edge, so changing its width in
			// SetProgressShow grows it to the right.
			this.tJdt = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base/Base", "load_jdt", -267f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Left);
			this.tJdt.SetStyle(UIBasicSprite.Type.Sliced);
			this.tJdt.SetWH(200f, 19f);
			this.tJdtStar = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base/Base", "load_roundstar1", -66f, 0f, rgSprite.Depth + 2, UIWidget.Pivot.Center);
			this.tJdtStar.SetTweenRot(0f, 0f, -359.9f, 1f, UITweener.Style.Loop);
			// Placeholder text that stays until the first SetProgressShow call.
			this.tProgressPer = RgCreator.CreateText(rgSprite.tf, 40 + "%", 310f, 0f, rgSprite.Depth + 1, 25, UIWidget.Pivot.Center);
			this.tProgressPer.SetColor(4115228415u);
			// Integer Random.Range excludes its upper bound, so up starts in 2708..2779, the same
			// range UpdateActor wraps within.
			this.up = UnityEngine.Random.Range(2708, 2780);
			this.mLoading = RgCreator.CreateText(rgTexture2.tf, MultiLanguage.inst.Format(this.up.ToString(), null), 0f, 50f, rgTexture2.Depth + 1, 23, UIWidget.Pivot.Center);
			this.mLoading.SetColor(1431655935u);
			// Starts in 1472..1486, matching UpdateActor's wrap.
			this.down = UnityEngine.Random.Range(1472, 1487);
			this.mAdvice = RgCreator.CreateText(rgTexture2.tf, MultiLanguage.inst.Format(this.down.ToString(), null), 0f, -50f, rgTexture2.Depth + 1, 23, UIWidget.Pivot.Center);
			this.mAdvice.SetColor(1431655935u);
			// Keeps drawing until five different IDs are collected, so the table needs at least
			// five distinct rows whose ugly field is not "1"; otherwise this loop does not end.
			for (int i = 0; i < 5; )
			{
				int num;
				int item;
				do
				{
					num = UnityEngine.Random.Range(0, TableMgr.inst.ActerConfigArray.items.Count);
					item = TableMgr.inst.ActerConfigArray.items[num].ID;
				}
				while (TableMgr.inst.ActerConfigArray.items[num].ugly == "1");
				// A duplicate ID does not advance i, so the loop simply draws again.
				if (!this.mids.Contains(item))
				{
					this.mids.Add(item);
					i++;
				}
			}
			// Picks 0..4, always a valid index into the five mids.
			this.id = UnityEngine.Random.Range(0, 5);
			this.tActor = this.CreateActor(this.tBg, this.mids[this.id], 280f, -140f);
			// Handle kept so Dispose can stop the star coroutine.
			this.CreateStar = TaskManager.inst.RunSimpleTask(this.CreateStars(), 0u);
		}

		public void UpdateProgress()
		{
			// Progress is read as a value out of 8: it is clamped at 8 and divided, so 4 gives 0.5
			// and anything at or above 8 gives 1.
			float num = SceneMgr.inst.progress;
			if (num >= 8f)
			{
				num = 8f;
			}
			this.SetProgressShow(num / 8f);
		}

		public void SetProgressShow(float num)
		{
			// At num 0.5 the fill is 266.5 wide and the star sits at x 0. At num 1 the fill is 533
			// wide and the star is at 263.
			this.tJdt.SetWH(533f * num, 19f);
			this.tJdtStar.SetPos(new Vector3(-263f + num * 526f, 0f), false);
			// Truncates, so 0.999 gives 99. A full bar shows 99% unless this is a download.
			int num2 = (int)(num * 100f);
			if (num2 > 99 && !this.mIsDownload)
			{
				num2 = 99;
			}
			this.tProgressPer.Text = num2.ToString() + "%";
		}

		public RgSprite CreateActor(RgTexture parent, int actorID, float x, float y)
		{
			obdelin.CONFIG_ACTER talkActorData = TalkMgr.inst.GetTalkActorData(actorID);
			// Destroys the previous name sprite before adding the new one, so repeated calls do
			// not stack names.
			this.tName = UtilG.Destory<RgSprite>(this.tName);
			this.tName = RgCreator.CreateSprite(this.tNameBg.tf, "externalNGUI/Atlas/Names/Names", talkActorData.nameicon, 0f, 0f, this.tNameBg.Depth + 1, UIWidget.Pivot.Center);
			string route = talkActorData.route;
			string flip = talkActorData.flip;
			string feeldesc = talkActorData.feeldesc;
			char[] separator = new char[]
			{
				','
			};
			// feeldesc must hold at least three comma-separated fields; the third is the ID passed
			// to GetBrowData.
			string[] array = feeldesc.Split(separator);
			string mouthId = array[2];
			obdelin.CONFIG_BROW browData = TalkMgr.inst.GetBrowData(UtilG.ConvertToInt32(mouthId));
			// For a route "a_stand", the atlas becomes externalNGUI/Atlas/ActorTalk/a/a and the
			// sprite is named "a_stand".
			string tempStr = route.Replace("_stand", string.Empty);
			string name = "ActorTalk/" + tempStr + "/" + tempStr;
			RgSprite rgSprite = RgCreator.CreateSprite(parent.tf, "externalNGUI/Atlas/" + name, route, x, y, parent.Depth + 2, UIWidget.Pivot.Center);
			TalkMgr.inst.GetDecorations(rgSprite, name, talkActorData.decorations, talkActorData.flipf, talkActorData.position, false);
			RgSprite rgSprite2 = TalkMgr.inst.GetFace(rgSprite, name, browData.mouth, browData.flipm, browData.positionm, false);
			// A flip value of "1" mirrors the actor horizontally.
			if (flip == "1")
			{
				rgSprite.SetScale(new Vector3(-1f, 1f, 1f));
			}
			// Starts at x 900. The tween offset x-900 (-620 for x 280) equals the distance from
			// there to x.
			rgSprite.SetPos(new Vector3(900f, y), false);
			rgSprite.SetTweenPos(x - 900f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			rgSprite.SetScale(0.6f);
			// Stored so that UpdateActor and Dispose can stop this actor's blinking.
			this.WinkTasks = TalkMgr.inst.StartWink(rgSprite, talkActorData.open, talkActorData.close, actorID, 1f, false);
			rgSprite.SetTweenScale(1.1f, 5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			// X offsets and y positions of the three trailing copies that each banner carries as
			// children.
			float[] array2 = new float[]
			{
				-500f,
				-150f,
				0f
			};
			float[] array3 = new float[]
			{
				-55f,
				-100f,
				-130f
			};
			// Both banners show the same random text, from keys 2608..2707.
			string str = MultiLanguage.inst.Format(UnityEngine.Random.Range(2608, 2708).ToString(), null);
			RgLabel tTxt_V = RgCreator.CreateText(this.mWinCont, str, 1700f, -15f, 3, 45, UIWidget.Pivot.Center, true);
			tTxt_V.SetColor(4115228415u);
			tTxt_V.SetOutline(Color.white, 3f, 3f);
			for (int i = 0; i < array2.Length; i++)
			{
				// Depths are Depth+3, +2 and +1 for i 0, 1 and 2, so earlier copies draw on top.
				RgLabel rgLabel = RgCreator.CreateText(tTxt_V.tf, str, array2[i], array3[i], tTxt_V.Depth + (3 - i), 45, UIWidget.Pivot.Center);
				rgLabel.SetColor(4115228415u);
				rgLabel.SetOutline(Color.white, 3f, 3f);
			}
			TweenPosition tweenPosition = tTxt_V.SetTweenPos(-3000f, 0f, 6f, UITweener.Style.Once, UITweener.Method.EaseOut);
			tTxt_V.SetAlpha(0.7f);
			// This completion drives the actor cycle: after the 6 s scroll, UpdateActor loads the
			// next actor and the banner destroys itself, with the captured local reassigned inside
			// the closure.
			EventDelegate.Add(tweenPosition.onFinished, delegate
			{
				this.UpdateActor();
				tTxt_V = UtilG.Destory<RgLabel>(tTxt_V);
			});
			RgLabel tTxt_H = RgCreator.CreateText(this.mWinCont, str, -350f, -1700f, 1, 45, UIWidget.Pivot.Center, true);
			tTxt_H.SetColor(4115228415u);
			tTxt_H.SetOutline(Color.white, 3f, 3f);
			for (int j = 0; j < array2.Length; j++)
			{
				RgLabel rgLabel2 = RgCreator.CreateText(tTxt_H.tf, str, array2[j], array3[j], tTxt_H.Depth + (3 - j), 45, UIWidget.Pivot.Center);
				rgLabel2.SetColor(4115228415u);
				rgLabel2.SetOutline(Color.white, 3f, 3f);
			}
			// Rotated -90 degrees and scrolled upward 3000 from y -1700, across the vertical
			// direction of the first banner.
			tTxt_H.SetRot(Quaternion.Euler(0f, 0f, -90f));
			TweenPosition tweenPosition2 = tTxt_H.SetTweenPos(0f, 3000f, 6f, UITweener.Style.Once, UITweener.Method.EaseOut);
			tTxt_H.SetAlpha(0.7f);
			// Registered as one-shot. Unlike the first banner, it only removes itself and does not
			// trigger UpdateActor.
			EventDelegate.Add(tweenPosition2.onFinished, delegate
			{
				tTxt_H = UtilG.Destory<RgLabel>(tTxt_H);
			}, true);
			return rgSprite;
		}

		public void UpdateActor()
		{
			// Stops the old actor's blinking before its sprite is destroyed.
			if (this.WinkTasks != null)
			{
				TalkMgr.inst.StopWinkTask(this.WinkTasks);
				TalkMgr.inst.mWinkEyes.Remove(280);
			}
			// Slides the actor out. Only when that finishes is the next index chosen (4 wraps to
			// 0) and the new actor created, so the old sprite stays until then.
			TweenPosition tw = this.tActor.SetTweenPos(620f, 0f, 1f, UITweener.Style.Once, UITweener.Method.EaseOut);
			EventDelegate.Add(tw.onFinished, delegate
			{
				if (this.id >= this.mids.Count - 1)
				{
					this.id = 0;
				}
				else
				{
					this.id++;
				}
				this.tActor = UtilG.Destory<RgSprite>(this.tActor);
				this.tActor = this.CreateActor(this.tBg, this.mids[this.id], 280f, -140f);
			});

			// Wraps after the last key, so 2779 becomes 2708.
			if (this.up >= 2779)
			{
				this.up = 2708;
			}
			else
			{
				this.up++;
			}
			this.mLoading.Text = MultiLanguage.inst.Format(this.up.ToString(), null);
			// Wraps after the last key, so 1486 becomes 1472.
			if (this.down >= 1486)
			{
				this.down = 1472;
			}
			else
			{
				this.down++;
			}
			this.mAdvice.Text = MultiLanguage.inst.Format(this.down.ToString(), null);
		}

		private IEnumerator CreateStars()
		{
			int tNum;
			// Creates the seven stars one at a time, 0.1 s apart.
			for (tNum = 0; tNum < this.Stars.Length; tNum++)
			{
				RgSprite tStar = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "load_roundstar" + this.Stars[tNum], this.xArray[tNum], this.yArray[tNum], 6, UIWidget.Pivot.Center);
				tStar.SetTweenRot(0f, 0f, -359.9f, 3f, UITweener.Style.Loop);
				tStar.SetTweenScale(0.8f, 1f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
				yield return new _Wait(0.1f);
			}
			yield break;
		}

		public override void Dispose()
		{
			// Cleared after stopping, so a second Dispose does not stop the task again.
			if (this.CreateStar != null)
			{
				TaskManager.inst.StopTask(this.CreateStar, null);
				this.CreateStar = null;
			}
			if (this.WinkTasks != null && this.WinkTasks.Length > 0)
			{
				TalkMgr.inst.StopWinkTask(this.WinkTasks);
			}
			base.Dispose();
		}

		public override void CloseWin(GameObject _go = null)
		{
			// Disposes first so the tasks stop before the window closes, then tells UMain to
			// remove the load window.
			this.Dispose();
			base.CloseWin(_go);
			UMain.mr.RemoveWinLoad();
		}
	}
}
