/*
 * Shows a seal panel for the id in mBid. Init stores the id and calls AddStaticMagicInfo, which
 * builds the art, three seal slots with lock overlays, three item backgrounds and a close button.
 * UpdateMagicInfo then unlocks slots by the level in Dt.inst.dMagic.l; it indexes the lists built
 * by AddStaticMagicInfo, so it must run after it. Only when all three slots are unlocked does the
 * mBm11 button turn white and send the request in SendMagic. Clicking a slot restarts DoRun, a
 * typewriter coroutine that appends mChar into mStr and tMassage one character at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinMagic : UWin
	{
		/// <summary>
		/// Sent as parameter a in the SendMagic request.
		/// </summary>
		public int mBid;

		private RgContainer mShowMagicCont;

		private RgSprite mBm11;

		private RgLabel tNameTxt;

		private RgLabel tMassage;

		private RgLabel tName;

		/// <summary>
		/// Position in mChar of the last character DoRun has shown.
		/// </summary>
		private int mIndex;

		private char[] mChar;

		private ITask mTask;

		/// <summary>
		/// Number of unlocked slots from the last UpdateMagicInfo; 3 enables mBm11.
		/// </summary>
		private int canIndex;

		public int sealLevel = 1;

		/// <summary>
		/// tLevelIcons[i] and tLockList[i] belong to the same slot i.
		/// </summary>
		private List<RgSprite> tLevelIcons = new List<RgSprite>();

		private List<RgSprite> tLockList = new List<RgSprite>();

		private List<RgSprite> tItemIconBgList = new List<RgSprite>();

		private List<RgSprite> mItemIconList = new List<RgSprite>();

		private List<RgLabel> mItemNumList = new List<RgLabel>();

		private List<RgLabel> tBmNames = new List<RgLabel>();

		private string[] mItemID;

		private string mStr = string.Empty;

		public UWinMagic()
		{
		}

		public void Init(UMain _mr, int _bid)
		{
			base.Init(_mr);
			this.mBid = _bid;
			this.AddStaticMagicInfo();
			this.UpdateMagicInfo(Dt.inst.dMagic.l);
		}

		public void AddStaticMagicInfo()
		{
			this.mShowMagicCont = RgCreator.CreateContainer(this, "ShowBuildMagicCont", 0f, 0f, 0, 0f);
			this.mShowMagicCont.SetPanel().depth = 3;
			UtilUI.CreateCoverLayer(this.mShowMagicCont, 255u, 0.5f, -1);
			RgTexture rgTexture = RgCreator.CreateTexture(this.mShowMagicCont, "externalNGUI/Textures/bm_bg01", "bg_02", -160f, 80f, 3, UIWidget.Pivot.Center, false);
			RgTexture rgTexture2 = RgCreator.CreateTexture(this.mShowMagicCont, "externalNGUI/Textures/bg_13", "bg13", 0f, 0f, 1, UIWidget.Pivot.Center, false);
			UWinTool.CreatDefaultNpc(this.mShowMagicCont, 370f, 0f, 10088, 0, null, true, 0.6f);
			RgSprite rgSprite = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_05", -240f, -20f, 4, UIWidget.Pivot.Center);
			rgSprite.SetStyle(UIBasicSprite.Type.Sliced);
			rgSprite.SetWH(560f, 120f);
			RgSprite rgSprite2 = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_04", -420f, -20.5f, 5, UIWidget.Pivot.Center);
			RgTexture rgTexture3 = RgCreator.CreateTexture(this.mShowMagicCont, "externalNGUI/Textures/talkbg_1", "talkbg_1", -80f, -210f, 3, UIWidget.Pivot.Center, false);
			rgTexture3.RY = 180f;
			RgSprite rgSprite3 = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_03", 150f, -150f, 4, UIWidget.Pivot.Center);
			RgSprite rgSprite4 = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_14", 510f, 260f, 6, UIWidget.Pivot.Center);
			this.mBm11 = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_11", 125f, -20f, 5, UIWidget.Pivot.Center);
			this.tMassage = RgCreator.CreateText(this.mShowMagicCont, string.Empty, -460f, -200f, 6, 30, UIWidget.Pivot.Left, true);
			this.tName = RgCreator.CreateText(this.mShowMagicCont, string.Empty, 150f, -154f, 6, 24, UIWidget.Pivot.Center, true);
			this.tName.SetOutline(1066454015u, 1f, 1f);
			this.tMassage.SetColor(1431655935u);
			this.tMassage.SetMaxWidth(760);
			this.tNameTxt = RgCreator.CreateText(this.mShowMagicCont, string.Empty, -420f, -20f, 6, 30, UIWidget.Pivot.Center, true);
			this.tNameTxt.SetOutline(1066454015u, 1f, 1f);
			// Two bm_10 sprites at x -285 and -45.
			for (int i = 0; i < 2; i++)
			{
				RgSprite rgSprite5 = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_10", (float)(-285 + i * 240), 180f, 4, UIWidget.Pivot.Center);
			}
			// Three slots at x -400, -160 and 80. Each lock is a child of its slot, and each name
			// label sits below the slot.
			for (int j = 0; j < 3; j++)
			{
				RgSprite rgSprite6 = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_06", (float)(-400 + j * 240), 180f, 4, UIWidget.Pivot.Center);
				RgSprite rgSprite7 = RgCreator.CreateSprite(rgSprite6.tf, "internalNGUI/Atlas/Base/Base", "sign_lock", 0f, 4f, rgSprite6.Depth + 1, UIWidget.Pivot.Center);
				this.tLevelIcons.Add(rgSprite6);
				this.tLockList.Add(rgSprite7);
				RgLabel rgLabel = RgCreator.CreateText(this.mShowMagicCont, string.Empty, (float)(-400 + j * 240), 90f, 4, 25, UIWidget.Pivot.Center, true);
				rgLabel.SetColor(4150361855u);
				rgLabel.SetOutline(4292074239u, 1f, 1f);
				this.tBmNames.Add(rgLabel);
			}
			// Three item backgrounds at x -250, -150 and -50.
			for (int k = 0; k < 3; k++)
			{
				RgSprite item = RgCreator.CreateSprite(this.mShowMagicCont, "internalNGUI/Atlas/Base/Base", "bm_13", (float)(-250 + k * 100), -20f, 5, UIWidget.Pivot.Center);
				this.tItemIconBgList.Add(item);
			}
			rgSprite4.GetEventLis(true, false, true).onClick += new UIEventListener.VoidDelegate(this.CloseWin);
		}

		public override void CloseWin(GameObject _go)
		{
			base.CloseWin(_go);
			UnityEngine.Debug.Log("关闭了 ============");
			// Runs after the base close; the field takes Destory's return value.
			this.mShowMagicCont = UtilG.Destory<RgContainer>(this.mShowMagicCont);
		}

		public void SendMagic(GameObject _go)
		{
			UnityEngine.Debug.Log("点击补魔 ============");
			// Sends key b9 with the stored id as parameter a.
			RgNetwork.SendHttp(UMain.mr, "action", "&key=b9&a=" + this.mBid, 1);
		}

		private void OnClickIcon(GameObject go)
		{
			// The parameter is the slot index 0..2 set in UpdateMagicInfo, so the log shows 1..3.
			int num = (int)RgView.GetListener(go).parameter + 1;
			UnityEngine.Debug.Log("点击了第" + num + "个封印=========");
			this.mIndex = 0;
			// Restarts the text from its first character.
			this.mStr = this.mChar[this.mIndex].ToString();
			// Stops a running typewriter so two coroutines never append to mStr at once.
			if (this.mTask != null)
			{
				TaskManager.inst.StopTask(this.mTask, null);
				this.mTask = null;
			}
			this.mTask = TaskManager.inst.RunSimpleTask(this.DoRun(), 0u);
		}

		public void UpdateMagicInfo(int level)
		{
			// Recounted on every call.
			this.canIndex = 0;
			for (int i = 0; i < 3; i++)
			{
				UIEventListener eventLis = this.tLevelIcons[i].GetEventLis(true, false, true);
				eventLis.parameter = i;
				eventLis.onClick += new UIEventListener.VoidDelegate(this.OnClickIcon);
				// With level 2, slots 0 and 1 unlock, slot 2 stays locked, canIndex is 2 and the
				// button turns gray.
				if (i < level)
				{
					this.tLockList[i].active = false;
					this.canIndex++;
				}
				else
				{
					this.tLockList[i].active = true;
				}
			}
			UnityEngine.Debug.Log("canIndex===" + this.canIndex);
			if (this.canIndex == 3)
			{
				this.mBm11.SetColor(Color.white);
				// Removing before adding keeps a single SendMagic handler when this runs
				// repeatedly.
				this.mBm11.GetEventLis(true, false, true).onClick -= new UIEventListener.VoidDelegate(this.SendMagic);
				this.mBm11.GetEventLis(true, false, true).onClick += new UIEventListener.VoidDelegate(this.SendMagic);
			}
			else
			{
				this.mBm11.SetColor(Color.gray);
				this.mBm11.GetEventLis(false, false, true).onClick -= new UIEventListener.VoidDelegate(this.SendMagic);
			}
		}

		private IEnumerator DoRun()
		{
			for (;;)
			{
				// tempTime starts at a tenth of the frame time, so one subtraction makes it
				// negative and the wait lasts one frame. With the yield at the end, each character
				// appears about every two frames.
				float tempTime = Time.deltaTime / 10f;
				while (tempTime >= 0f)
				{
					tempTime -= Time.deltaTime;
					yield return null;
				}
				this.mIndex++;
				// Stops once the index passes the last character, then resets mIndex for the next
				// run.
				if (this.mChar.Length <= this.mIndex)
				{
					break;
				}
				this.mStr += this.mChar[this.mIndex].ToString();
				if (this.tMassage != null)
				{
					this.tMassage.Text = this.mStr;
				}
				tempTime = 0.2f;
				yield return null;
			}
			this.mIndex = 0;
			yield break;
		}
	}
}
