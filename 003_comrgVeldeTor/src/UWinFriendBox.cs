/*
 * Shows a modal window for opening a friend's gift box and drives it from the first click to
 * closing. AddStatic builds the panel and one of two open buttons, chosen by Dt.inst.dFhome.bn; a
 * click sends one HTTP request and then blocks further clicks. UpdateOpenBox rocks and bounces the
 * box sprite and then calls OpenBox, which reveals the item whose id is read from
 * Dt.inst.friBoxrs. OpenBox also swaps the button for one that closes the window. ClickClose tears
 * down the effect, the widgets and the window. The mCanClick flag is shared by these steps so only
 * one request goes out per open.
 */
using System.Collections;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinFriendBox : UWin
	{
		public UMain mRt;
		public RgContainer mFriendBoxCont;
		public RgTexture mCaseBg;
		public RgSprite mBox;
		/// <summary>
		/// Handle of the rocking coroutine, kept so OpenBox can stop it.
		/// </summary>
		ITask mBoxShakeTask;
		RgSprite mBtnBg;
		Effect mAirEffect;
		/// <summary>
		/// Cleared when a request is sent and set back only in OpenBox, so repeated taps send at
		/// most one request.
		/// </summary>
		bool mCanClick = true;

		public UWinFriendBox ()
		{
		}

		/// <summary>
		/// Stores the root before AddStatic, because the button handlers built there send requests
		/// through mRt.
		/// </summary>
		public void Init (UMain _rt)
		{
			base.Init (_rt);
			mRt = _rt;
			AddStatic ();
		}

		public void AddStatic ()
		{
			// Destroys any existing container first and takes the returned value back, so calling
			// AddStatic again rebuilds the UI instead of stacking a second copy.
			mFriendBoxCont = UtilG.Destory (mFriendBoxCont);
			mFriendBoxCont = RgCreator.CreateContainer (this, "mAdCont", 0, 0);
			mFriendBoxCont.SetPanel ().depth = 26;
			UtilUI.CreateCoverLayer (mFriendBoxCont, 0xff, 0.5f);
			mCaseBg = RgCreator.CreateTexture (mFriendBoxCont, "externalNGUI/Textures/box_01", "box_01", 0, 30, 10, UIWidget.Pivot.Center);
			// Each child takes its parent's depth plus one, so it draws above the widget it sits
			// on.
			RgSprite bgSprite = RgCreator.CreateSprite (mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_12", -16, 220, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel titleLabel = RgCreator.CreateText (bgSprite.tf, "礼物宝箱", 0, 0, bgSprite.Depth + 1, 30, UIWidget.Pivot.Center);
			titleLabel.SetColor (0x15718aff);
			RgSprite closeSprite = RgCreator.CreateSprite (mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4",  "maintip_close", 228, 210, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			closeSprite.GetEventLis ().onClick += ClickClose;
			RgTexture textureConetnt = RgCreator.CreateTexture (mCaseBg.tf, "externalNGUI/Textures/box_02", "box_02", -15, 40, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			RgSprite rbgSprite = RgCreator.CreateSprite (textureConetnt.tf, "internalNGUI/Atlas/Base4/Base4",  "rp_round", 0, 0, textureConetnt.Depth + 1, UIWidget.Pivot.Center);
			rbgSprite.SetScale (1.5f);
			rbgSprite.SetTweenRot (0, 0, 360, 2, UITweener.Style.Loop);
			mBox = RgCreator.CreateSprite (textureConetnt.tf,"internalNGUI/Atlas/Base2/Base2",  "choose_card04", 0, 0, textureConetnt.Depth + 2, UIWidget.Pivot.Center);

			RgTexture textureInfo = RgCreator.CreateTexture (mCaseBg.tf, "externalNGUI/Textures/box_03", "box_03", -15, -150, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel info = RgCreator.CreateText (textureInfo.tf, "好友准备的礼物,打开看看有什么东西吧。", -200, 20, textureInfo.Depth + 1, 24, UIWidget.Pivot.TopLeft);
			info.SetColor (0xa5683bff);
			info.SetMaxWidth (400);


			// When bn is 0, the button sends the request straight away. Otherwise it builds a
			// priced button that first checks Dt.inst.dCub.g and shows a prompt instead of sending
			// when the check fails.
			if (Dt.inst.dFhome.bn == 0) {
				mBtnBg = RgCreator.CreateSprite (mCaseBg.tf, "internalNGUI/Atlas/Base/Base",  "redBtn_bg", -15, -250, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
				RgLabel textLabel = RgCreator.CreateText (mBtnBg.tf, "免费", 0, 0, mBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
				textLabel.SpacingX = 10;
				mBtnBg.GetEventLis ().onClick += (GameObject a) => {
					if (mCanClick) {
						mCanClick = false;
						RgNetwork.SendHttp (mRt, "action", "&key=i14&fid=" + Dt.inst.dFhome.fid, 0);
					}

				};
			} else {
				mBtnBg = RgCreator.CreateSprite (mCaseBg.tf, "internalNGUI/Atlas/Base/Base",  "redBtn_bg", -15, -250, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
				mBtnBg.SetStyle (UIBasicSprite.Type.Sliced);
				mBtnBg.SetWH (200, 57);

				RgSprite coinSprite = RgCreator.CreateSprite (mBtnBg.tf, "internalNGUI/Atlas/Base4/Base4", "box_01", -40, 0, mBtnBg.Depth + 1, UIWidget.Pivot.Center);
				coinSprite.SetStyle (UIBasicSprite.Type.Sliced);
				coinSprite.SetWH (100, 39);

				RgSprite cSprite = RgCreator.CreateSprite (coinSprite.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", -33, 0, coinSprite.Depth + 1, UIWidget.Pivot.Center);
				cSprite.SetScale (0.8f);
				RgLabel coinLabel = RgCreator.CreateText (coinSprite.tf, "10", 20, 0, coinSprite.Depth + 1, 25, UIWidget.Pivot.Center);
				coinLabel.SetColor (Color.black);

				RgLabel textLabel = RgCreator.CreateText (mBtnBg.tf, "开启", 50, 0, mBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
				textLabel.SpacingX = 10;
				mBtnBg.GetEventLis ().onClick += (GameObject a) => {
					Debug.Log ("开启!!!");
					if (Dt.inst.dCub.g >= 3) {
						if (mCanClick) {
							mCanClick = false;
							RgNetwork.SendHttp (mRt, "action", "&key=i14&fid=" + Dt.inst.dFhome.fid, 0);
						}
					} else {
						UWinTool.ShowTextPrompt (mRt, "钻石不足", 10, 0);
					}
				};
			}
		}

		public void UpdateOpenBox ()
		{
			// Rocks the box 8 degrees each way for 2 cycles at 0.06 s per half, then runs OpenBox
			// as the finish callback.
			mBoxShakeTask = TaskManager.inst.RunSimpleTask (BoxRock (mBox, new Vector3 (0, 0, 8), 2, 0.06f, OpenBox));
		}

		/// <summary>
		/// Each cycle chains two rotation tweens through one-shot onFinished callbacks and polls
		/// isFinish once per frame until the return swing ends. With count 2 and time 0.06, that
		/// gives four tweens, about 0.24 s of rocking.
		/// </summary>
		IEnumerator BoxRock (RgSprite sprite, Vector3 dir, int count = 2, float time = 0.05f, MDele.MCallback _dele = null)
		{
			bool isFinish = false;
			while (count > 0) {
				RgTweenRotation tween = sprite.SetTweenRot (0, 0, dir.z, time);
				EventDelegate.Add (tween.onFinished, () => {
					RgTweenRotation tween1 = sprite.SetTweenRot (0, 0, -dir.z, time);
					EventDelegate.Add (tween1.onFinished, () => {
						isFinish = true;
					}, true);

				}, true);
				while (!isFinish) {
					yield return null;
				}
				// Reset before the next cycle, otherwise the inner wait would pass at once and the
				// swings would overlap.
				isFinish = false;
				count -= 1;
				yield return null;
			}
			// The coroutine ends here. The lift of 50 and drop of -30 then run only through tween
			// callbacks, and _dele fires after the second tween, roughly 0.24 s later.
			mBox.mUISprite.spriteName = "choose_card05";
			TweenPosition tweenUp = mBox.SetTweenTowardPos (0, 50, 0.12f);
			EventDelegate.Add (tweenUp.onFinished, () => {
				TweenPosition tween1 = mBox.SetTweenTowardPos (0, -30, 0.12f);
				EventDelegate.Add (tween1.onFinished, () => {
					if (_dele != null) {
						_dele ();
					}
				}, true);

			}, true);
		}

		void OpenBox ()
		{
			Sound.instance.PlaySoundOneShotSpecial ("internalSound/se_4007");

			if (mBoxShakeTask != null)
				TaskManager.inst.StopTask (mBoxShakeTask);
			// int.Parse throws if friBoxrs is null or not numeric, which stops the reveal before
			// any widget is created.
			int id = int.Parse (Dt.inst.friBoxrs);

			obdelin.CONFIG_ITEM cItem = TableMgr.inst.GetItemData (id);

			mAirEffect = EffectMgr.inst.AddEffect (new Vector3 (0, 0, 1), EffectType.SceneEffect, "chou_daoju_openbox");
			RgSprite caskSprite = RgCreator.CreateSprite (mBox.tf,  "internalNGUI/Atlas/Base2/Base2", "choose_card06", -20, 40, mBox.Depth + 1, UIWidget.Pivot.Center);
			// Parents the effect to the item frame so it moves and scales with the frame's tween.
			mAirEffect.Go.transform.parent = caskSprite.tf;
			mAirEffect.Go.transform.localPosition = Vector3.zero;

			RgSprite iSprite = RgCreator.CreateSprite (caskSprite.tf, "externalNGUI/Atlas/Item/Item" + cItem.iconteam, cItem.icon, 0, 0, caskSprite.Depth + 1, UIWidget.Pivot.Center);
			iSprite.SetScale (0.9f);
			// The frame starts shrunk and tweens its scale up over 0.5 s to animate the reveal.
			caskSprite.SetScale (0.1f);
			caskSprite.SetTweenScale (10, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			// Builds six star slots spaced 20 apart, from x -50 to 50, and lights the first
			// cItem.star of them. For example, star "3" lights slots 0 to 2 and hides 3 to 5.
			for (int i = 0; i < 6; i++) {
				RgSprite starBgSprite = RgCreator.CreateSprite (caskSprite.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09", -50 + i * 20, -50, caskSprite.Depth + 2, UIWidget.Pivot.Center);

				RgSprite starSprite = RgCreator.CreateSprite (starBgSprite.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07", 0, 0, starBgSprite.Depth + 1, UIWidget.Pivot.Center);
				starSprite.active = false;
				if (i < int.Parse (cItem.star)) {
					starSprite.active = true;
				}
			}
			RgLabel nameLabel = RgCreator.CreateText (caskSprite.tf, MultiLanguage.inst.Format (cItem.name), 0, 90, caskSprite.Depth + 1, 24, UIWidget.Pivot.Center);
			nameLabel.SetOutline (0x79caff, 2, 2);

			// Replaces the open button with a confirm button that closes the window, and only then
			// allows clicks again.
			if (mBtnBg != null) {
				mBtnBg = UtilG.Destory (mBtnBg);
				mBtnBg = RgCreator.CreateSprite (mCaseBg.tf, "internalNGUI/Atlas/Base/Base",  "redBtn_bg", -15, -250, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
				RgLabel textLabel = RgCreator.CreateText (mBtnBg.tf, "确认", 0, 0, mBtnBg.Depth + 1, 25, UIWidget.Pivot.Center);
				textLabel.SpacingX = 10;
				mBtnBg.GetEventLis ().onClick += (GameObject a) => {
					ClickClose (null);
				};
				mCanClick = true;
			}
		}


		/// <summary>
		/// The go argument is not read, so the confirm button can pass null. The effect is removed
		/// first, then the friend home's tBox and this container are destroyed, and last the root
		/// is asked to remove the window.
		/// </summary>
		public void ClickClose (GameObject go)
		{		
			if (mAirEffect != null)
				mAirEffect.RemoveEffect (true);
			
			UMain.mr.uWinFriendHome.tBox = UtilG.Destory (UMain.mr.uWinFriendHome.tBox);

			mFriendBoxCont = UtilG.Destory (mFriendBoxCont);
			mRt.RemoveWinFriendBox ();
		}
	}
}
