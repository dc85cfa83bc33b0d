/*
 * Builds the account screen: a start panel whose register button opens a name and password form.
 * The form works in login or register mode and sends the entered values as an HTTP request. Init
 * must run first: it picks the starting mode from whether both saved PlayerPrefs account keys are
 * non-empty, and it builds the start panel. UpdateCont rebuilds the form under mStart when it is
 * opened or the mode is toggled, and ProcessLoginOrReg validates the inputs and calls
 * RgNetwork.SendHttp. The isLogin flag is set once a login request is sent and blocks UpdateCont
 * until BackMain clears it.
 */
using UnityEngine;

namespace com.rg.VeldeTor {
	// 登陆 注册
	public class Register : RgContainer {
		private UMain mRt;
		private RgInput mNameInput;
		private RgInput mPwdInput;
		private RgInput mPwdConfirm;
		private RgInput mMailInput;
		private RgContainer mStart;
		private RgContainer mCont;
		/// <summary>
		/// True puts the form in login mode and false in register mode; the small side button on
		/// the form flips it and rebuilds the form.
		/// </summary>
		private bool mShowLogin;
		private RgLabel mTip;

		/// <summary>
		/// PlayerPrefs keys for the saved account; they are only read here, and the values are
		/// URL-unescaped before they fill the form.
		/// </summary>
		private const string ACCOUNT_NAME = "account_name";
		private const string ACCOUNT_PWD = "account_pwd";
		/// <summary>
		/// Set when a login request is sent; while it is true UpdateCont does nothing, and only
		/// BackMain resets it.
		/// </summary>
		private bool isLogin = false;
		/// <summary>
		/// Highlight shown while a main form button is held; BtnPress destroys any old one before
		/// creating a new one, so at most one exists.
		/// </summary>
		private RgSprite tBtnLight;
        private RgSprite mStartLoginBg;
        private RgSprite mStartLoingImg;
		public Register() {
		}

		public void Init(UMain _rt) {
			mRt = _rt;
			string tName = PlayerPrefs.GetString(ACCOUNT_NAME);
			string tPwd = PlayerPrefs.GetString(ACCOUNT_PWD);
			// Login mode needs both a saved name and a saved password; if either is empty the form
			// starts in register mode.
			if (!string.IsNullOrEmpty(tName) &&
				!string.IsNullOrEmpty(tPwd)) {
				mShowLogin = true;
			}
			else {
				mShowLogin = false;
			}

			mStart = RgCreator.CreateContainer(this, "mStart", 0, 0);
            RgSprite tLoginBg = RgCreator.CreateSprite(mStart, "internalNGUI/Atlas/Base/Base", "Login_Bg", 0f, 0f, 0, UIWidget.Pivot.Center);
            RgSprite tLoginAnimal = RgCreator.CreateSprite(mStart, "internalNGUI/Atlas/Base/Base", "WBg_Register", 13, 48f, 1, UIWidget.Pivot.Center);
            RgSprite tLoginBtn = RgCreator.CreateSprite(mStart, "internalNGUI/Atlas/Base/Base", "Btn_Register", 178, -174, 2, UIWidget.Pivot.Center);
            UIEventListener tLoginBtnEvtLis = tLoginBtn.GetEventLis(true,true,true);
            // The register button opens the form, while the cancel button beside it only writes a
            // log line.
            tLoginBtnEvtLis.onClick += UpdateCont;
            RgSprite tLoginBtn2 = RgCreator.CreateSprite(mStart, "internalNGUI/Atlas/Base/Base", "Btn_Cancel_1", -178, -174, 2, UIWidget.Pivot.Center);
            UIEventListener tLoginBtnEvtLis2 = tLoginBtn2.GetEventLis(true, true, true);
            tLoginBtnEvtLis2.onClick += ClickLogin2;
		}

		public void HiddenLoginForm() {
			mCont = UtilG.Destory(mCont);
		}

		// 弹窗事件
		private void ClickLogin(GameObject _obj) {
			Debug.Log("点击登陆按钮！！！！！！！！！");
		}

		private void ClickLogin2(GameObject _obj ) {
			Debug.Log("点击返回按钮！！！！！！！！！");
		}
		// 更新界面
		private void UpdateCont(GameObject _obj) {
            if (!isLogin)
            {
                // Removes the start-game sprites that BackMain adds and any earlier form, so
                // repeated opens or mode toggles do not stack two forms.
                mStartLoginBg = UtilG.Destory(mStartLoginBg);
                mStartLoingImg = UtilG.Destory(mStartLoingImg);
                mCont = UtilG.Destory(mCont);
                mCont = RgCreator.CreateContainer(mStart, "mCont", 0, 0);
                mCont.SetPanel().depth = 2;


                // Register mode shifts the name and password rows up by 75 to make room for the QQ
                // row: name at 115, password at 40, QQ at -35. Login mode starts them at 40 and
                // -35 and moves them again later.
                float rad = mShowLogin ? 0 : 75f;
                RgTexture inputBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/login_account_bg", "login_account_bg", 0f, 0f, 1, UIWidget.Pivot.Center, false);
                RgSprite maskBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0f, 1, UIWidget.Pivot.Center);
                maskBg.SetWH(730, 450f);
                maskBg.SetAlpha(0.01f);
                maskBg.GetCollider();

                RgSprite nameBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_40", 0, 40f + rad, 2, UIWidget.Pivot.Center);
                mNameInput = RgCreator.CreateInput(mCont, string.Empty, 0, 40f + rad, 3, 25, 25, UIWidget.Pivot.Center);
                mNameInput.SetDefalutInput("名字" + (mShowLogin ? "(登陆)" : "(注册)"));
                mNameInput.SetColor(0xE8A98BFF);
                mNameInput.SetHotRect(nameBg.Width, nameBg.Height);

                mTip = RgCreator.CreateText(mCont, string.Empty, 0f, -82f, 3, 25, UIWidget.Pivot.Center, true);
                mTip.SetColor(0xFF9933FF);
                RgSprite pwdBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_40", 0, -35f + rad, 2, UIWidget.Pivot.Center);
                mPwdInput = RgCreator.CreateInput(mCont, string.Empty, 0, -35f + rad, 3, 25, 25, UIWidget.Pivot.Center);
                mPwdInput.Password = true;
                mPwdInput.SetDefalutInput("密码" + (mShowLogin ? "(登陆)" : "(注册)"));
                mPwdInput.SetColor(0xE8A98BFF);
                mPwdInput.SetHotRect(pwdBg.Width, pwdBg.Height);

                if (!mShowLogin)
                {
                    RgSprite mailBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_40", 0, -110f + rad, 2, UIWidget.Pivot.Center);
                    // mMailInput is created only in register mode, and ProcessLoginOrReg reads it
                    // only on its register branch.
                    mMailInput = RgCreator.CreateInput(mCont, string.Empty, 0, -110f + rad, 3, 25, 25, UIWidget.Pivot.Center);
                    mMailInput.SetDefalutInput("QQ(注册)");
                    mMailInput.SetColor(0xE8A98BFF);
                    mMailInput.SetHotRect(mailBg.Width, pwdBg.Height);
                }

                if (mShowLogin)
                {

                    // Saved values are URL-unescaped first; an empty value leaves the input unset,
                    // so its default prompt text stays.
                    string name = PlayerPrefs.GetString(ACCOUNT_NAME);
                    name = WWW.UnEscapeURL(name);
                    string pwd = PlayerPrefs.GetString(ACCOUNT_PWD);
                    pwd = WWW.UnEscapeURL(pwd);
                    if (!string.IsNullOrEmpty(name))
                    {
                        mNameInput.Value = name;
                    }
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        mPwdInput.Value = pwd;
                    }

                    RgSprite loginBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -140, 3, UIWidget.Pivot.Center);
                    // The listener parameter carries mCont, which BtnPress uses as the parent for
                    // the highlight.
                    loginBg.GetEventLis(true, false, true).parameter = mCont;
                    loginBg.GetEventLis(true, false, true).onPress += BtnPress;
                    loginBg.GetEventLis(true, false, true).onClick += ProcessLoginOrReg;
                    RgLabel tLoginLabel = RgCreator.CreateText(mCont, "登陆", 0f, -140, 5, 25, UIWidget.Pivot.Center, true);
                    tLoginLabel.SetOutline(0x412612FF, 1, 1);

                    RgSprite registerBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_3", 206, -140, 3, UIWidget.Pivot.Center);
                    // Switches to register mode and rebuilds the whole form.
                    registerBg.GetEventLis(true, false, true).onClick += delegate (GameObject _go) {
                        mShowLogin = false;
                        UpdateCont(null);
                    };



                    // Shrunk to 100x60 and almost invisible, so only its label shows while the
                    // area still takes clicks.
                    registerBg.SetWH(100, 60);
                    registerBg.SetAlpha(0.01f);

                    RgLabel tRegLabel = RgCreator.CreateText(mCont, "注册", 206, -140, 4, 25, UIWidget.Pivot.Center, true);
                    tRegLabel.SetOutline(0x412612FF, 1, 1);

                    // Login mode overrides the earlier Y values and spreads the two rows apart:
                    // name to about 80 and password to about -30.
                    nameBg.Y = 80f;
                    mNameInput.Y = 82f;
                    pwdBg.Y = -31f;
                    mPwdInput.Y = -29f;
                }
                else
                {

                    // Register mode mirrors the login layout: the centre button submits, and the
                    // side button at x=206 switches to login.
                    RgSprite registerBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -140, 3, UIWidget.Pivot.Center);
                    registerBg.GetEventLis(true, false, true).parameter = mCont;
                    registerBg.GetEventLis(true, false, true).onPress += BtnPress;
                    registerBg.GetEventLis(true, false, true).onClick += ProcessLoginOrReg;
                    RgLabel tRegLabel = RgCreator.CreateText(mCont, "注册", 0f, -140, 5, 25, UIWidget.Pivot.Center, true);
                    tRegLabel.SetOutline(0x412612FF, 1, 1);

                    RgSprite loginBg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "bg_3", 206, -140, 3, UIWidget.Pivot.Center);
                    loginBg.GetEventLis(true, false, true).onClick += delegate (GameObject _go) {
                        mShowLogin = true;
                        UpdateCont(null);
                    };

                    loginBg.SetWH(100, 60);
                    loginBg.SetAlpha(0.01f);
                    RgLabel tLoginLabel = RgCreator.CreateText(mCont, "登陆", 206, -140, 4, 25, UIWidget.Pivot.Center, true);
                    tLoginLabel.SetOutline(0x412612FF, 1, 1);
                }
            }
		}

		private void BtnPress(GameObject _obj, bool _pressed) {
			// The parent comes from the listener parameter set when the button was built, which is
			// mCont.
			RgContainer tParent = (RgContainer)RgView.GetListener(_obj).parameter;
			if (!_pressed) {
				tBtnLight =UtilG.Destory(tBtnLight);
				return;
			}
			tBtnLight = UtilG.Destory(tBtnLight);
            // The highlight is always placed at (0, -140), the position of the main submit button.
            tBtnLight = RgCreator.CreateSprite(tParent, "internalNGUI/Atlas/Base/Base", "btn_3", 0, -140, 4, UIWidget.Pivot.Center);
		}

		/// <summary>
		/// Returns to the start panel: it clears isLogin so UpdateCont works again, drops the form,
		/// and adds a start-game image whose colour ping-pongs every half second.
		/// </summary>
		private void BackMain(GameObject _obj) {
			isLogin = false;
            mCont = UtilG.Destory(mCont);

            mStartLoginBg = RgCreator.CreateSprite(mStart, "internalNGUI/Atlas/Base/Base", "bg_41", 0, -136, 5, UIWidget.Pivot.Center);
            mStartLoingImg = RgCreator.CreateSprite(mStart, "internalNGUI/Atlas/Base/Base", "start_game", 0, -136, 6, UIWidget.Pivot.Center);
            mStartLoingImg.SetTweenTowardColor(0xFFFFFF66, 0.5f, UITweener.Style.PingPong);
		}

		// 提交登陆信息
		private void ProcessLoginOrReg(GameObject _go) {

			string nameTxt = mNameInput.Value;
			string pwdTxt = mPwdInput.Value;
			// The tip is cleared first so only the first failing check shows a message; checks run
			// in order: name, password, then QQ for register only.
			mTip.Text = string.Empty;
			// 判断名字
			if (string.IsNullOrEmpty(nameTxt)) {
				mTip.Text = "得输入名字哦~";
				return;
			}

			// 判断密码
			if (string.IsNullOrEmpty(pwdTxt)) {
				mTip.Text = "得输入密码哦~";
				return;
			}

			// 判断是否注册
			if (mShowLogin) {
                // Name and password are URL-escaped before going into the query string; isLogin is
                // then set, so the form cannot be rebuilt until BackMain runs.
                RgNetwork.SendHttp(mRt, "server", "&type=login&username=" + WWW.EscapeURL(nameTxt) + "&password=" + WWW.EscapeURL(pwdTxt) + string.Empty);
                isLogin = true;

            }
			else {
				string mailTxt = mMailInput.Value;
				if (string.IsNullOrEmpty(mailTxt)) {
					mTip.Text = "得输入QQ号哦..";
					return;
				}
				// Register sends type=register with the escaped name and password, followed by the
				// QQ text as entered.
				RgNetwork.SendHttp(mRt, "server", "&type=register&username=" + WWW.EscapeURL(nameTxt) + "&password=" + WWW.EscapeURL(pwdTxt) + "&qq=" + mailTxt);

			}
		}

		// 回调
		public void ProcessLoginOrReg(bool _sucess, string _tip) {
		}

		public void GetHome() {
            // Requests the home endpoint with no extra parameters.
            RgNetwork.SendHttp(mRt, "home", string.Empty);
		}
	}
}
