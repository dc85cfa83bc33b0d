/*
 * Runs the login screen: an intro eye animation, then a pulsing tap prompt on a background
 * texture, a platform SDK login or an in-game account/register form, and the version and notice
 * checks after the server answers. Every piece is built under the root container mStart, and most
 * builders first pass the old container to UtilG.Destory and keep its return before creating a new
 * one. StartShow calls LogEye, whose coroutine waits for the eye frames, adds the logo and sends a
 * "network" request. ProcessLoginOrReg then either sends the player to an APK download, shows a
 * notice, starts uncompressing, or sends "login".
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UAccount : UWin
	{
		/// <summary>
		/// Keeps the root so later requests and CloseWin can reach it, then builds the opening
		/// screen at once.
		/// </summary>
		public override void Init(UMain _rt)
		{
			this.mRt = _rt;
			this.StartShow();
		}

		/// <summary>
		/// Order matters: LogEye rebuilds mStart and sets mLogEyeEffect before ShowShineTxt puts
		/// the tap container inside mStart. Because the eye effect is then non-null, ShowShineTxt
		/// skips the logo effect and the tap pulse; CheckEyeOver adds the logo later.
		/// </summary>
		public void StartShow()
		{
			string savedName = PlayerPrefs.GetString("account_name");
			string savedPwd = PlayerPrefs.GetString("account_pwd");
			// The full-screen background; ShowShineTxt adds the tap-anywhere click handler to it,
			// and the logo effect is parented to it.
			this.tBg = RgCreator.CreateTexture(this, "internalNGUI/Textures/Login/login_bg01", "login_bg01", 0f, 0f, 0, UIWidget.Pivot.Center, false);
			if (Sound.instance != null)
			{
				Sound.instance.PlaySound("internalSound/bgm_theme_op");
			}
			this.LogEye();
			this.ShowShineTxt(false);
		}

		public void ShowWinLogin()
		{
			// Rebuilds the root from scratch. UpdateCont then adds the name and password fields
			// inside this new root, so it has to run after the root is created.
			this.mStart = UtilG.Destory<RgContainer>(this.mStart);
			this.mStart = RgCreator.CreateContainer(this, "mStart", 0f, 0f, 0, 0f);
			RgSprite bgSprite = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "bm_01", 0f, 0f, 0, UIWidget.Pivot.Center);
			RgSprite frameSprite = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "login_01", 0f, -80f, this.mStart.Depth + 1, UIWidget.Pivot.Center);
			frameSprite.SetStyle(UIBasicSprite.Type.Sliced);
			frameSprite.SetWH(560f, 300f);
			RgSprite loginBtn = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base2/Base2", "UA_DL", 150f, -275f, this.mStart.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener loginLis = loginBtn.GetEventLis(true, true, true);
			loginLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(loginLis.onClick, new UIEventListener.VoidDelegate(this.ClickLogin));
			RgSprite registerBtn = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base2/Base2", "UA_ZC", -150f, -275f, this.mStart.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener registerLis = registerBtn.GetEventLis(true, true, true);
			registerLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(registerLis.onClick, new UIEventListener.VoidDelegate(this.ClickRegister));
			// isLogin decides whether UpdateCont builds the login or the register layout.
			this.UpdateCont();
		}

		public void ShowWait()
		{
			// Placed under mStart at y -250, just below the tap prompt. CloseWait takes it away
			// again.
			this.tWait = RgCreator.CreateText(this.mStart, "通讯中……请耐心等待……", 0f, -250f, 20, 30, UIWidget.Pivot.Center, true);
			this.tWait.SetOutline(Color.black, 1f, 1f);
		}

		public void CloseWait()
		{
			this.tWait = UtilG.Destory<RgLabel>(this.tWait);
		}

		/// <summary>
		/// Builds the tap prompt, a bottom tip bar and, for players who have already played, a
		/// button that forces a local file check. isBack false also adds a click handler to the
		/// background. Delegate.Combine appends, so each call with isBack false stacks another
		/// handler; the tapIsDelet guard lets only one of them act per tap.
		/// </summary>
		public void ShowShineTxt(bool isBack = false)
		{
			this.tTapCont = UtilG.Destory<RgContainer>(this.tTapCont);
			this.tTapCont = RgCreator.CreateContainer(this.mStart, "tapCont", 0f, -230f, 1, 0f);
			this.tTap = RgCreator.CreateSprite(this.tTapCont, "internalNGUI/Atlas/Text/Text", "tap", 0f, 0f, 1, UIWidget.Pivot.Center);
			this.tTap.SetScale(1.2f);
			// Starts invisible; only the ShowTap tween chain brings it up.
			this.tTap.SetAlpha(0f);
			this.CloseWait();
			// A FIRSTPLAY_KEY of 0 (or a missing key) means first play, so the repair button is
			// shown only to returning players.
			if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) != 0)
			{
				this.tRepair = UtilG.Destory<RgSprite>(this.tRepair);
				this.tRepair = RgCreator.CreateSprite(this.tTapCont, "internalNGUI/Atlas/Base/Base", "btn_05", 440f, -62f, 1, UIWidget.Pivot.Center);
				this.tRepair.SetStyle(UIBasicSprite.Type.Sliced);
				this.tRepair.SetWH(180f, 58f);
				RgLabel repairLabel = RgCreator.CreateText(this.tRepair.tf, "检查本地文件", 0f, 0f, this.tRepair.Depth + 1, 24, UIWidget.Pivot.Center);
				repairLabel.SetOutline(460434431U, 1f, 1f);
				UIEventListener repairLis = this.tRepair.GetEventLis(true, false, true);
				repairLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(repairLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
				{
					// Setting dShouldCheck makes ProcessLoginOrReg take the UpdateWinUncompress
					// branch even when the stored and server versions match. After that it runs
					// the same teardown as a background tap.
					Dt.inst.dShouldCheck = true;
					// tapIsDelet works as a one-shot latch: the first click removes the prompt and
					// the logo, and later clicks do nothing until ShowTap clears it again.
					if (!this.tapIsDelet)
					{
						this.tTapCont = UtilG.Destory<RgContainer>(this.tTapCont);
						if (this.logoEff != null)
						{
							EffectMgr.inst.DestroyEffect(this.logoEff, 0f);
							this.logoEff = null;
						}
						this.tapIsDelet = true;
						this.ClickTap();
					}
				}));
			}
			RgSprite tipBar = RgCreator.CreateSprite(this.tTapCont, "internalNGUI/Atlas/Base3/Base3", "maze_posbot", 0f, -60f, 1, UIWidget.Pivot.Center);
			tipBar.SetStyle(UIBasicSprite.Type.Sliced);
			tipBar.SetWH(1150f, 60f);
			RgLabel healthTip = RgCreator.CreateText(tipBar.tf, "抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。", 0f, -5f, tipBar.Depth + 1, 20, UIWidget.Pivot.Center);
			healthTip.SetColor(Color.white);
			healthTip.SetOutline(1296911871U, 1f, 1f);
			healthTip.SetMaxWidth(568);
			healthTip.SpacingY = 5;
			// mLogEyeEffect is null only after CheckEyeOver has seen the eye frames finish. So the
			// logo and the pulsing prompt start here only when this is called after the intro.
			if (this.mLogEyeEffect == null)
			{
				this.logoEff = new Effect(new Vector3(0f, 0f, 0f), EffectType.SceneEffect, "logo_effect", -1, false, 15, 0f, false);
				this.logoEff.Go.transform.parent = this.tBg.tf;
				this.logoEff.Go.transform.localPosition = new Vector3(0f, -50f, 0f);
				this.ShowTap();
			}
			// Callers passing true skip adding another background handler.
			if (!isBack)
			{
				UIEventListener bgLis = this.tBg.GetEventLis(false, false, true);
				bgLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(bgLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
				{
					if (!this.tapIsDelet)
					{
						this.tTapCont = UtilG.Destory<RgContainer>(this.tTapCont);
						if (this.logoEff != null)
						{
							EffectMgr.inst.DestroyEffect(this.logoEff, 0f);
							this.logoEff = null;
						}
						this.tapIsDelet = true;
						// First-time players get the first-play window instead of the SDK login.
						if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0)
						{
							UMain.mr.UpdateWinFirstPlay();
						}
						else
						{
							this.ClickTap();
						}
					}
				}));
			}
		}

		/// <summary>
		/// Shows the waiting label and then starts the SDK's default login. The result comes back
		/// outside this class.
		/// </summary>
		public void ClickTap()
		{
			this.ShowWait();
			BSGameSdk.login();
		}

		/// <summary>
		/// Two-choice SDK login; depth 20 keeps it above the tap layer. Each button removes the
		/// panel before calling login with its index, 0 or 1.
		/// </summary>
		public void ShowTencent()
		{
			this.mTencentCont = UtilG.Destory<RgContainer>(this.mTencentCont);
			this.mTencentCont = RgCreator.CreateContainer(this.mStart, "mTencentCont", 0f, 0f, 20, 0f);
			RgSprite qqBtn = RgCreator.CreateSprite(this.mTencentCont, "internalNGUI/Atlas/Base2/Base2", "btn_qq", -160f, -260f, 1, UIWidget.Pivot.Center);
			RgSprite weixinBtn = RgCreator.CreateSprite(this.mTencentCont, "internalNGUI/Atlas/Base2/Base2", "btn_weixin", 160f, -260f, 1, UIWidget.Pivot.Center);
			UIEventListener qqLis = qqBtn.GetEventLis(true, false, true);
			qqLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(qqLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
			{
				this.mTencentCont = UtilG.Destory<RgContainer>(this.mTencentCont);
				BSGameSdk.login(0);
			}));
			UIEventListener weixinLis = weixinBtn.GetEventLis(true, false, true);
			weixinLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(weixinLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
			{
				this.mTencentCont = UtilG.Destory<RgContainer>(this.mTencentCont);
				BSGameSdk.login(1);
			}));
		}

		/// <summary>
		/// Loops through tweens: fade in over 0.3 s, hold at alpha 1 for 0.9 s, fade out over 0.3
		/// s, then call itself again, for a 1.5 s cycle. Each handler is added with NGUI's one-shot
		/// flag, so it fires only once per tween. tapIsDelet is cleared at the start of every
		/// cycle.
		/// </summary>
		public void ShowTap()
		{
			this.tapIsDelet = false;
			TweenColor fadeIn = this.tTap.SetTweenTowardAlpha(1f, 0.3f, UITweener.Style.Once);
			EventDelegate.Add(fadeIn.onFinished, delegate()
			{
				TweenColor hold = this.tTap.SetTweenTowardAlpha(1f, 0.9f, UITweener.Style.Once);
				EventDelegate.Add(hold.onFinished, delegate()
				{
					TweenColor fadeOut = this.tTap.SetTweenTowardAlpha(0f, 0.3f, UITweener.Style.Once);
					EventDelegate.Add(fadeOut.onFinished, delegate()
					{
						this.ShowTap();
					}, true);
				}, true);
			}, true);
		}

		/// <summary>
		/// Same root rebuild as ShowWinLogin, but with a taller frame (400 instead of 300) to fit
		/// three fields, and confirm/cancel buttons. ClickRegister calls UpdateCont after this to
		/// add the fields.
		/// </summary>
		private void ShowWinRegister()
		{
			this.mStart = UtilG.Destory<RgContainer>(this.mStart);
			this.mStart = RgCreator.CreateContainer(this, "mStart", 0f, 0f, 0, 0f);
			RgSprite bgSprite = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "Login_Bg", 0f, 0f, 0, UIWidget.Pivot.Center);
			RgSprite shadeSprite = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "bm_01", 0f, -30f, 1, UIWidget.Pivot.Center);
			RgSprite frameSprite = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "login_01", 0f, -30f, this.mStart.Depth + 1, UIWidget.Pivot.Center);
			frameSprite.SetStyle(UIBasicSprite.Type.Sliced);
			frameSprite.SetWH(560f, 400f);
			RgSprite confirmBtn = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base2/Base2", "UA_ZC", 160f, -275f, this.mStart.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener confirmLis = confirmBtn.GetEventLis(true, true, true);
			confirmLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(confirmLis.onClick, new UIEventListener.VoidDelegate(this.ClickConfirm));
			RgSprite cancelBtn = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base2/Base2", "UA_QX", -160f, -275f, this.mStart.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener cancelLis = cancelBtn.GetEventLis(true, true, true);
			cancelLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(cancelLis.onClick, new UIEventListener.VoidDelegate(this.ClickCancel));
		}

		/// <summary>
		/// Drops only the input container; mStart and its buttons stay.
		/// </summary>
		public void HiddenLoginForm()
		{
			this.mCont = UtilG.Destory<RgContainer>(this.mCont);
		}

		/// <summary>
		/// Checks the name and then the password, showing a prompt and stopping at the first empty
		/// one. Then it normalizes the stored version and sends the login request.
		/// </summary>
		private void ClickLogin(GameObject _obj)
		{
			if (string.IsNullOrEmpty(this.mNameInput.Value))
			{
				UWinTool.ShowTextPrompt(UMain.mr, "得输入名字哦~", 10, 0f);
				return;
			}
			if (string.IsNullOrEmpty(this.mPwdInput.Value))
			{
				UWinTool.ShowTextPrompt(UMain.mr, "得输入密码哦~", 10, 0f);
				return;
			}
			if (this.mLogEyeEffect != null)
			{
				// The effect is destroyed, but the field keeps its reference.
				EffectMgr.inst.DestroyEffect(this.mLogEyeEffect, 0f);
			}
			
			string pversion = UnityEngine.PlayerPrefs.GetString("VERSION_KEY", string.Empty);
			// Takes the major number of the literal "5.0.0", which is 5. Because that is always
			// greater than 1, the block below always runs.
			int versionInfo = UtilG.ConvertToInt32("5.0.0".Split(new char[] {
				'.'
			})[0]);
			if (versionInfo > 1)
			{
				if (!string.IsNullOrEmpty(pversion))
				{
					// Lifts any stored version with a lower major number up to "5.0.0". For
					// example, a stored "3.2.1" has major 3, 3 < 5, so it is rewritten to "5.0.0".
					// A stored "6.1.0" stays as it is, and an empty value is set to "5.0.0".
					if (UtilG.ConvertToInt32(pversion.Split(new char[]
					{
						'.'
					})[0]) < UtilG.ConvertToInt32("5.0.0".Split(new char[]
					{
				'.'
					})[0]))
					{
						UnityEngine.PlayerPrefs.SetString("VERSION_KEY", "5.0.0");
						pversion = "5.0.0";
					}
				}
				else
				{
					UnityEngine.PlayerPrefs.SetString("VERSION_KEY", "5.0.0");
					pversion = "5.0.0";
				}
			}

			// The name and password are URL-escaped so characters such as & or = cannot break the
			// query string. The version sent is the normalized one.
			RgNetwork.SendHttp(this.mRt, "server", string.Concat(new string[]
			{
				"&type=login&username=",
				WWW.EscapeURL(this.mNameInput.Value),
				"&password=",
				WWW.EscapeURL(this.mPwdInput.Value),
				"&rksdkid=1001&rkchannel=dev_andr&v=",
				pversion
			}), 0);
		}

		/// <summary>
		/// Shows a scrolling notice over everything (panel depth 25), with a cover layer behind it
		/// and an exit button. ProcessLoginOrReg checks mNoticeCont afterwards, so a shown notice
		/// stops the login from going further.
		/// </summary>
		public void AddNotice()
		{
			Debug.Log("公告！！！");
			this.mNoticeCont = UtilG.Destory<RgContainer>(this.mNoticeCont);
			this.mNoticeCont = RgCreator.CreateContainer(mStart, "mNoticeCont", 0f, 0f, 0, 0f);
			this.mNoticeCont.SetPanel().depth = 25;
			UtilUI.CreateCoverLayer(this.mNoticeCont, 255u, 0.01f, -1);
			RgTexture noticeBg = RgCreator.CreateTexture(this.mNoticeCont, "internalNGUI/Textures/Login/notice_bg", "notice_bg", 0f, 0f, this.mNoticeCont.Depth + 1, UIWidget.Pivot.Center, false);
			RgSprite exitBtn = RgCreator.CreateSprite(noticeBg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09", 0f, -260f, noticeBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel exitLabel = RgCreator.CreateText(exitBtn.tf, "退出游戏", 0f, 0f, exitBtn.Depth + 1, 32, UIWidget.Pivot.Center);
			exitLabel.SpacingX = 5;
			// A soft-clipped 780x400 window; the notice text is a child of it, so the text scrolls
			// inside it.
			RgContainer noticeMask = UtilUI.CreateMask(this.mNoticeCont, new Vector3(0f, -20f, 0f), new Vector4(0f, 0f, 780f, 400f), this.mNoticeCont.Depth + 1, UIDrawCall.Clipping.SoftClip);
			UIScrollView scrollView = noticeMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
			// An almost invisible (alpha 0.01) sprite of the same 780x400 size with a collider. It
			// catches drags over the whole window and sends them to the scroll view.
			RgSprite dragArea = RgCreator.CreateSprite(this.mNoticeCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, -20f, noticeMask.Depth + 1, UIWidget.Pivot.Center);
			dragArea.SetStyle(UIBasicSprite.Type.Sliced);
			dragArea.SetWH(780f, 400f);
			dragArea.GetCollider();
			dragArea.SetAlpha(0.01f);
			dragArea.SetDrag(scrollView);
			RgTexture noticeBg2 = RgCreator.CreateTexture(this.mNoticeCont, "internalNGUI/Textures/Login/notice_bg02", "notice_bg02", 0f, -150f, this.mNoticeCont.Depth + 1, UIWidget.Pivot.Center, false);
			// The notice text is always taken from the first version entry, whichever entry
			// triggered the notice.
			RgLabel noticeText = RgCreator.CreateText(noticeMask.tf, Dt.inst.dVersion.ts[0].p, -380f, 193f, noticeMask.Depth + 2, 25, UIWidget.Pivot.TopLeft);
			noticeText.SetMaxWidth(770);
			noticeText.SetColor(1296911871U);
			noticeText.SetSpacling(3, 20);
			UIEventListener exitLis = exitBtn.GetEventLis(true, false, true);
			exitLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(exitLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
			{
				// The only button on the notice calls RgReset.StartReset.
				RgReset.StartReset();
			}));
		}

		/// <summary>
		/// Shown when the connection fails. It runs the same teardown as a tap and sets tapIsDelet,
		/// so background taps do nothing from then on. The only way out is the quit button.
		/// </summary>
		public void ShowException()
		{
			this.tTapCont = UtilG.Destory<RgContainer>(this.tTapCont);
			if (this.logoEff != null)
			{
				EffectMgr.inst.DestroyEffect(this.logoEff, 0f);
				this.logoEff = null;
			}
			this.tapIsDelet = true;
			RgSprite panel = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base2/Base2", "map_descbot", 0f, -85f, 20, UIWidget.Pivot.Center);
			panel.SetStyle(UIBasicSprite.Type.Sliced);
			panel.SetWH(550f, 200f);
			RgSprite quitBtn = RgCreator.CreateSprite(panel.tf, "internalNGUI/Atlas/Base/Base", "btn_05", 0f, -65f, panel.Depth + 1, UIWidget.Pivot.Center);
			RgLabel quitLabel = RgCreator.CreateText(quitBtn.tf, "退出", 0f, 0f, quitBtn.Depth + 1, 25, UIWidget.Pivot.Center);
			quitLabel.SetOutline(460434431U, 1f, 1f);
			UIEventListener quitLis = quitBtn.GetEventLis(true, false, true);
			quitLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(quitLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
			{
				Application.Quit();
			}));
			RgLabel titleLabel = RgCreator.CreateText(panel.tf, "连接异常", 0f, 75f, panel.Depth + 1, 24, UIWidget.Pivot.Center);
			titleLabel.SetColor(1094731263U);
			RgLabel descLabel = RgCreator.CreateText(panel.tf, "连接不上学园服务器，请检查您的网络是否通畅", 0f, 15f, panel.Depth + 1, 20, UIWidget.Pivot.Center);
			descLabel.SetColor(2206434303U);
			panel.SetAlpha(0.9f);
			descLabel.SetMaxWidth(500);
		}

		/// <summary>
		/// Rebuilds the root and plays the eye frame animation at a depth 11 above the root, scaled
		/// to 1.05. A coroutine watches for it to finish.
		/// </summary>
		private void LogEye()
		{
			this.mStart = UtilG.Destory<RgContainer>(this.mStart);
			this.mStart = RgCreator.CreateContainer(this, "mStart", 0f, 0f, 0, 0f);
			this.mLogEyeEffect = new Effect(new Vector3(0f, 0f, 0f), EffectType.EyeFrame, "LogEye1", 30, false, 15, 0f, false);
			this.mLogEyeEffect.Go.transform.parent = this.mStart.tf;
			this.mLogEyeEffect.Go.transform.localPosition = Vector3.zero;
			this.mLogEyeEffect.Go.transform.localScale = new Vector3(1.05f, 1.05f, 1.05f);
			this.mLogEyeEffect.sprite.depth = this.mStart.Depth + 11;
			TaskManager.inst.RunSimpleTask(this.CheckEyeOver(), 0u);
		}

		/// <summary>
		/// Polls once per frame until the effect reports its frames are done. It must then clear
		/// mLogEyeEffect, because ShowShineTxt and ClickLogin test that field.
		/// </summary>
		private IEnumerator CheckEyeOver()
		{
			while (!this.mLogEyeEffect.mFrameIsFinished)
			{
				yield return null;
			}

			this.mLogEyeEffect = null;
			this.logoEff = new Effect(new Vector3(0f, 0f, 0f), EffectType.SceneEffect, "logo_effect", -1, false, 15, 0f, false);
			this.logoEff.Go.transform.parent = this.tBg.tf;
			this.logoEff.Go.transform.localPosition = new Vector3(0f, -50f, 0f);

			// The "network" request is sent only after the intro ends, and the waiting label
			// covers the time until the reply.
			RgNetwork.SendHttp(UMain.mr, "network", string.Empty, 0);
			this.ShowWait();

			RgTexture tName = RgCreator.CreateTexture(tBg.tf, "internalNGUI/Textures/Login/logo", "logo", 0f, -50f, tBg.Depth + 1, UIWidget.Pivot.Center, false);
			UtilUI.WinScaleEffect2(null, tName, null);
		}

		/// <summary>
		/// Switches to the register layout: isLogin must be false before UpdateCont runs, or the
		/// login fields would be built.
		/// </summary>
		private void ClickRegister(GameObject _obj)
		{
			this.isLogin = false;
			this.ShowWinRegister();
			this.UpdateCont();
		}

		/// <summary>
		/// Checks the fields in order and stops at the first failure: name not empty, password not
		/// empty, password at least 6 characters, third field at least 5 characters, agreement
		/// ticked. For example, a 5-character password gets past the empty check but stops at the
		/// length check.
		/// </summary>
		private void ClickConfirm(GameObject _obj)
		{
			Debug.Log("点击确定注册按钮！！！！！！！！！");
			if (string.IsNullOrEmpty(this.mNameInput.Value))
			{
				UWinTool.ShowTextPrompt(UMain.mr, "得输入名字哦~", 10, 0f);
				return;
			}
			if (string.IsNullOrEmpty(this.mPwdInput.Value))
			{
				UWinTool.ShowTextPrompt(UMain.mr, "得输入密码哦~", 10, 0f);
				return;
			}
			if (this.mPwdInput.Value.Length < 6)
			{
				UWinTool.ShowTextPrompt(UMain.mr, "密码不能小于6位！", 10, 0f);
				return;
			}
			if (this.mMailInput.Value.Length < 5)
			{
				UWinTool.ShowTextPrompt(UMain.mr, "邮箱不能小于5位！", 10, 0f);
				return;
			}
			if (!this.tAgreementIcon.active)
			{
				UWinTool.ShowTextPrompt(UMain.mr, "请你同意协定~", 10, 0f);
				return;
			}
			// Unlike ClickLogin, the stored version is sent as it is, which is an empty string if
			// it was never saved.
			string version = PlayerPrefs.GetString("VERSION_KEY", string.Empty);
			RgNetwork.SendHttp(this.mRt, "server", string.Concat(new string[]
			{
				"&type=register&username=",
				WWW.EscapeURL(this.mNameInput.Value),
				"&password=",
				WWW.EscapeURL(this.mPwdInput.Value),
				"&qq=",
				WWW.EscapeURL(this.mMailInput.Value),
				"&rksdkid=1001&rkchannel=dev_andr&v=",
				version
			}), 0);
		}

		/// <summary>
		/// Back to the login form; ShowWinLogin rebuilds the root and calls UpdateCont with isLogin
		/// true.
		/// </summary>
		private void ClickCancel(GameObject _obj)
		{
			this.isLogin = true;
			this.ShowWinLogin();
		}

		/// <summary>
		/// Rebuilds the input container under the current mStart (panel depth 4) and fills it for
		/// either login or register. The input fields are reassigned on every call, so the click
		/// handlers always read the latest ones.
		/// </summary>
		private void UpdateCont()
		{
			this.mCont = UtilG.Destory<RgContainer>(this.mCont);
			this.mCont = RgCreator.CreateContainer(this.mStart, "mCont", 0f, 0f, 0, 0f);
			this.mCont.SetPanel().depth = 4;
			if (this.isLogin)
			{
				RgSprite nameBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_02", 0f, 0f, 2, UIWidget.Pivot.Center);
				nameBg.SetStyle(UIBasicSprite.Type.Sliced);
				nameBg.SetWH(500f, 88f);
				this.mNameInput = RgCreator.CreateInput(this.mCont, string.Empty, -220f, 0f, 3, 25f, 25f, UIWidget.Pivot.Left);
				this.mNameInput.SetDefalutInput("请输入您的账号");
				this.mNameInput.SetOutline(Color.black, 1f, 1f);
				this.mNameInput.go.GetComponent<UIInput>().caretColor = Color.black;
				this.mNameInput.SetHotRect(360f, 70f);
				this.mNameInput.mUIInput.label.maxLineCount = 1;
				RgSprite pwdBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_02", 0f, -100f, 2, UIWidget.Pivot.Center);
				pwdBg.SetStyle(UIBasicSprite.Type.Sliced);
				pwdBg.SetWH(500f, 88f);
				this.mPwdInput = RgCreator.CreateInput(this.mCont, string.Empty, -220f, -100f, 3, 25f, 25f, UIWidget.Pivot.Left);
				this.mPwdInput.Password = true;
				this.mPwdInput.SetDefalutInput("请输入您的密码");
				this.mPwdInput.SetOutline(Color.black, 1f, 1f);
				this.mPwdInput.go.GetComponent<UIInput>().caretColor = Color.black;
				this.mPwdInput.SetHotRect(360f, 70f);
				this.mPwdInput.mUIInput.label.maxLineCount = 1;
				RgSprite checkBox = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_04", -210f, -185f, 2, UIWidget.Pivot.Center);
				this.mCheck = RgCreator.CreateSprite(checkBox.tf, "internalNGUI/Atlas/Base/Base", "login_03", 0f, 0f, checkBox.Depth + 1, UIWidget.Pivot.Center);
				RgLabel checkLabel = RgCreator.CreateText(this.mCont, "记住登录密码", -170f, -195f, 2, 25, UIWidget.Pivot.Left, true);
				UIEventListener checkLis = checkBox.GetEventLis(true, false, true);
				checkLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(checkLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
				{
					// Ticking "remember" only shows or hides the mark; ProcessLoginOrReg and
					// ClickLogin do not save anything here.
					this.mCheck.active = !this.mCheck.active;
				}));
				string savedName = PlayerPrefs.GetString("account_name");
				savedName = WWW.UnEscapeURL(savedName);
				string savedPwd = PlayerPrefs.GetString("account_pwd");
				savedPwd = WWW.UnEscapeURL(savedPwd);
				// The stored values are URL-unescaped before use. bool.Parse accepts
				// "True"/"False" in any case and throws on other text; an empty value leaves the
				// mark as created.
				string remember = PlayerPrefs.GetString("remember_key");
				remember = WWW.UnEscapeURL(remember);
				if (!string.IsNullOrEmpty(remember))
				{
					this.mCheck.active = bool.Parse(remember);
				}
				if (!string.IsNullOrEmpty(savedName))
				{
					this.mNameInput.Value = savedName;
				}
				// The saved password is filled in only when the remember mark ends up active,
				// while the saved name is always restored.
				if (!string.IsNullOrEmpty(savedPwd) && this.mCheck.active)
				{
					this.mPwdInput.Value = savedPwd;
				}
			}
			else
			{
				RgSprite nameBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_02", 0f, 110f, 2, UIWidget.Pivot.Center);
				nameBg.SetStyle(UIBasicSprite.Type.Sliced);
				nameBg.SetWH(500f, 88f);
				this.mNameInput = RgCreator.CreateInput(this.mCont, string.Empty, -220f, 110f, 3, 25f, 25f, UIWidget.Pivot.Left);
				this.mNameInput.SetDefalutInput("请输入您的账号");
				this.mNameInput.SetOutline(Color.black, 1f, 1f);
				this.mNameInput.go.GetComponent<UIInput>().caretColor = Color.black;
				this.mNameInput.SetHotRect(380f, 53f);
				this.mNameInput.mUIInput.label.maxLineCount = 1;
				RgSprite pwdBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_02", 0f, -90f, 2, UIWidget.Pivot.Center);
				pwdBg.SetStyle(UIBasicSprite.Type.Sliced);
				pwdBg.SetWH(500f, 88f);
				this.mPwdInput = RgCreator.CreateInput(this.mCont, string.Empty, -220f, -90f, 3, 25f, 25f, UIWidget.Pivot.Left);
				this.mPwdInput.Password = true;
				this.mPwdInput.SetDefalutInput("请输入您的密码");
				this.mPwdInput.SetOutline(Color.black, 1f, 1f);
				this.mPwdInput.go.GetComponent<UIInput>().caretColor = Color.black;
				this.mPwdInput.SetHotRect(380f, 53f);
				this.mPwdInput.mUIInput.label.maxLineCount = 1;
				RgSprite agreeBox = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_04", -210f, -185f, 2, UIWidget.Pivot.Center);
				this.tAgreementIcon = RgCreator.CreateSprite(agreeBox.tf, "internalNGUI/Atlas/Base/Base", "login_03", 0f, 0f, agreeBox.Depth + 1, UIWidget.Pivot.Center);
				// Starts unticked, so ClickConfirm rejects a registration until the box is
				// clicked.
				this.tAgreementIcon.active = false;
				RgLabel agreeLabel = RgCreator.CreateText(this.mCont, "已阅读并同意", -170f, -195f, 2, 25, UIWidget.Pivot.Left, true);
				RgLabel agreementLabel = RgCreator.CreateText(this.mCont, "《会员注册协议》", 50f, -195f, 2, 25, UIWidget.Pivot.Left, true);
				agreementLabel.SetColor(Color.yellow);
				UIEventListener agreeLis = agreeBox.GetEventLis(true, false, true);
				agreeLis.onClick = (UIEventListener.VoidDelegate)Delegate.Combine(agreeLis.onClick, new UIEventListener.VoidDelegate(delegate(GameObject _go)
				{
					if (this.tAgreementIcon.active)
					{
						this.tAgreementIcon.active = false;
						return;
					}
					this.tAgreementIcon.active = true;
				}));
				RgSprite mailBg = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base/Base", "login_02", 0f, 10f, 2, UIWidget.Pivot.Center);
				mailBg.SetStyle(UIBasicSprite.Type.Sliced);
				mailBg.SetWH(500f, 88f);
				this.mMailInput = RgCreator.CreateInput(this.mCont, string.Empty, -220f, 10f, 3, 25f, 25f, UIWidget.Pivot.Left);
				this.mMailInput.SetDefalutInput("请输入您的QQ号码");
				this.mMailInput.SetOutline(Color.black, 1f, 1f);
				this.mMailInput.go.GetComponent<UIInput>().caretColor = Color.black;
				this.mMailInput.SetHotRect(380f, 53f);
				this.mMailInput.mUIInput.label.maxLineCount = 1;
			}
		}

		/// <summary>
		/// The press listener's parameter must be the button's container; the highlight is
		/// destroyed on release and rebuilt on press, so at most one exists at a time.
		/// </summary>
		private void BtnPress(GameObject _obj, bool _pressed)
		{
			RgContainer btnCont = (RgContainer)RgView.GetListener(_obj).parameter;
			if (!_pressed)
			{
				this.tBtnLight = UtilG.Destory<RgSprite>(this.tBtnLight);
				return;
			}
			this.tBtnLight = UtilG.Destory<RgSprite>(this.tBtnLight);
			this.tBtnLight = RgCreator.CreateSprite(btnCont, "internalNGUI/Atlas/Base/Base", "btn_3", 0f, -140f, 4, UIWidget.Pivot.Center);
		}

		/// <summary>
		/// Replaces the form with a start button whose color ping-pongs every 0.5 s; isLogin is set
		/// false.
		/// </summary>
		private void BackMain(GameObject _obj)
		{
			this.isLogin = false;
			this.mCont = UtilG.Destory<RgContainer>(this.mCont);
			this.mStartLoginBg = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "bg_41", 0f, -136f, 5, UIWidget.Pivot.Center);
			this.mStartLoingImg = RgCreator.CreateSprite(this.mStart, "internalNGUI/Atlas/Base/Base", "start_game", 0f, -136f, 6, UIWidget.Pivot.Center);
			this.mStartLoingImg.SetTweenTowardColor(4294967142U, 0.5f, UITweener.Style.PingPong);
		}

		/// <summary>
		/// Handles the server's answer to login or register. On failure it only shows _tip over
		/// mStart. On success it compares major versions: a different major number opens the
		/// download link from the first version entry and stops. With no stored version, any server
		/// major other than "1" does the same. If there is no notice, a full version mismatch or a
		/// pending file check starts uncompressing, and otherwise a "login" request is sent.
		/// </summary>
		public void ProcessLoginOrReg(bool _sucess, string _tip = "")
		{
			if (_sucess)
			{
				string version = PlayerPrefs.GetString("VERSION_KEY", string.Empty);
				if (!string.IsNullOrEmpty(version))
				{
					// For example, stored "5.0.0" and server "6.0.0" give majors 5 and 6, so the
					// APK link opens. Stored "5.0.0" and server "5.1.2" pass here, then differ
					// below and go to UpdateWinUncompress.
					if (version.Split(new char[]
					{
						'.'
					})[0] != Dt.inst.dVersion.v.Split(new char[]
					{
						'.'
					})[0])
					{
						UWinTool.ShowTextPrompt(UMain.mr, "版本更新，开始下载Apk！", 10, 0f);
						Application.OpenURL(Dt.inst.dVersion.ts[0].u);
						return;
					}
				}
				else if (Dt.inst.dVersion.v.Split(new char[]
				{
					'.'
				})[0] != "1")
				{
					UWinTool.ShowTextPrompt(UMain.mr, "版本更新，开始下载Apk！", 10, 0f);
					Application.OpenURL(Dt.inst.dVersion.ts[0].u);
					return;
				}
				// A notice is shown if any entry has f "4" or o "2", but only when the first entry
				// has notice text. The loop stops after showing it once.
				for (int i = 0; i < Dt.inst.dVersion.ts.Length; i++)
				{
					if (Dt.inst.dVersion.ts[i].f == "4" || Dt.inst.dVersion.ts[i].o == "2")
					{
						if (!string.IsNullOrEmpty(Dt.inst.dVersion.ts[0].p))
						{
							this.AddNotice();
							break;
						}
					}
				}
				// mNoticeCont stays non-null once a notice is built, so after a notice no further
				// step is taken here.
				if (this.mNoticeCont == null)
				{
					if (version != Dt.inst.dVersion.v || Dt.inst.dShouldCheck)
					{
						this.mCont = UtilG.Destory<RgContainer>(this.mCont);
						UMain.mr.UpdateWinUncompress();
					}
					else
					{
						RgNetwork.SendHttp(this.mRt, "login", string.Empty, 0);
					}
				}
				return;
			}
			UWinTool.ShowTextPrompt(this.mStart, _tip, 10, 0f);
		}

		/// <summary>
		/// Lets the root drop its account window after the base close.
		/// </summary>
		public override void CloseWin(GameObject _go)
		{
			base.CloseWin(_go);
			this.mRt.RemoveAccount();
		}

		/// <summary>
		/// Asks the server for the "home" data through the same request path.
		/// </summary>
		public void GetHome()
		{
			RgNetwork.SendHttp(this.mRt, "home", string.Empty, 0);
		}

		/// <summary>
		/// PlayerPrefs key names; the methods above use the same literal strings directly.
		/// </summary>
		private const string ACCOUNT_NAME = "account_name";

		private const string ACCOUNT_PWD = "account_pwd";

		private const string REMEBER_KEY = "remember_key";

		private UMain mRt;

		private RgInput mNameInput;

		private RgInput mPwdInput;

		private RgInput mPwdConfirm;

		private RgSprite mCheck;

		private RgInput mMailInput;

		/// <summary>
		/// Root of every screen part; ShowWinLogin, ShowWinRegister and LogEye replace it, and the
		/// waiting label, notice and Tencent panel are placed under it.
		/// </summary>
		public RgContainer mStart;

		public RgContainer tTapCont;

		private RgContainer mCont;

		private RgContainer mNoticeCont;

		private RgContainer mTencentCont;

		/// <summary>
		/// Chooses the layout UpdateCont builds: true means login, false means register.
		/// </summary>
		private bool isLogin = true;

		private bool mShowLogin;

		private GameObject mVedioGo;

		private RgSprite tBtnLight;

		private RgSprite mStartLoginBg;

		private RgSprite mStartLoingImg;

		private RgSprite tAgreementIcon;

		/// <summary>
		/// Non-null while the intro eye animation plays; CheckEyeOver sets it to null when the
		/// frames end.
		/// </summary>
		private Effect mLogEyeEffect;

		private RgSprite tTap;

		private RgTexture tBg;

		/// <summary>
		/// Starts true, so background taps are ignored until ShowTap first clears it.
		/// </summary>
		public bool tapIsDelet = true;

		/// <summary>
		/// The looping logo effect on the background; it is destroyed and set to null whenever the
		/// tap prompt is torn down.
		/// </summary>
		private Effect logoEff;

		private RgLabel tWait;

		private RgSprite tRepair;

		[DllImport("__Internal", EntryPoint = "Test")]
		private static extern void Test();
	}
}
