/*
 * Builds a screenshot-sharing window. Init prepares the share SDK and passes AddStatic to the home
 * UI as a callback; AddStatic shows a cancel button, a capture button and a watermark logo. Shoot
 * hides the buttons and starts LoadPic. LoadPic captures the screen, polls for the file, has it
 * loaded back through LoadSharePic and LoadTex (coordinated by loadEnd and loadFail), and shows
 * the picture with close, WeChat Moments, Sina Weibo and save buttons. Each failure path and the
 * close button restore input and the hidden controls; on close the file is deleted unless it was
 * saved.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using Object = UnityEngine.Object;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 分享
    /// </summary>
    public class UWinShare : UWin
    {
        public UMain mRt;

        //窗口容器
        public RgContainer mWinCont;

        //截屏容器
        public RgContainer mShootCont;

        //分享容器
        public RgContainer mShareCont;

        //分享用平台
        public cn.sharesdk.unity3d.ShareSDK ssdk;

        //截图贴图
        public RgTexture tShootTex;

        //分享容器背景
        public RgTexture tBg;

        Object mAsset;

        //分享图片用贴图
        public Texture2D tT;

        //水印
        public RgTexture tLogo;

        /// <summary>
        /// Full path under persistentDataPath, used for loading, sharing and deleting the capture.
        /// </summary>
        string filePath;//分享截图路径

        /// <summary>
        /// Set by LoadTex once the texture is ready; LoadPic waits on it.
        /// </summary>
        bool loadEnd;

        /// <summary>
        /// Set by LoadTex on a load error; LoadPic clears it before each load and restores the UI
        /// when it is set.
        /// </summary>
        bool loadFail;

        public UWinShare()
        {

        }

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            VeldeTor.instance.InitShareSdk();
            mRt = _uMain;
            UMain.mr.uHomeInfo.SetUEOut(AddStatic);
        }

        /// <summary>
        /// UI壳子
        /// </summary>
        public void AddStatic()
        {
            //若容器没有摧毁
            mWinCont = UtilG.Destory<RgContainer>(mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mShareCont");

            UtilUI.CreateCoverLayer(mWinCont, 0xff, 0.01f);

            UMain.mr.newBoard.CanInputForUI();

            mShootCont = UtilG.Destory<RgContainer>(mShootCont);
            mShootCont = RgCreator.CreateContainer(mWinCont, "mShootCont");

            RgSprite back = RgCreator.CreateSprite(mShootCont, "internalNGUI/Atlas/Base3/Base3", "share_sz", 0, 0, 1);
            back.SetTweenTowardScale(1.2f, 1, UITweener.Style.PingPong);
            //水印
            tLogo = RgCreator.CreateTexture(mWinCont, "internalNGUI/Textures/Login/logo", "logo", -400, 220, 1);
            tLogo.SetScale(0.6f);

            RgSprite bg1 = RgCreator.CreateSprite(mShootCont, "internalNGUI/Atlas/Base3/Base3", "share_black", 0, -230, 1);
            bg1.SetStyle(UIBasicSprite.Type.Sliced);

            RgSprite btn_exit = RgCreator.CreateSprite(mShootCont, "internalNGUI/Atlas/Base3/Base3", "share_qx", -100, -230, 2);
            UIEventListener li = btn_exit.GetEventLis(true, false, true);
            li.onClick += CloseWin;

            RgSprite tw = RgCreator.CreateSprite(mShootCont, "internalNGUI/Atlas/Base3/Base3", "share_bc", 100, -230, 2);
            UIEventListener li1 = tw.GetEventLis(true, false, true);
            li1.onClick += Shoot;
        }

        /// <summary>
        /// 点击截图
        /// </summary>
        void Shoot(GameObject _go)
        {
            // The controls are hidden before capturing so they don't appear in the screenshot.
            mShootCont.active = false;
            UMain.mr.newBoard.CantInputForUI();

            //存储文件名
			int year = System.DateTime.Now.Year;
			int month = System.DateTime.Now.Month;
			int day = System.DateTime.Now.Day;
			int hour = System.DateTime.Now.Hour;
			int minute = System.DateTime.Now.Minute;
			int second = System.DateTime.Now.Second;
			
			// The date parts are joined without padding, so a month of 3 is written as 3, not 03.
			string name = year+""+month+""+day+""+hour+""+minute+""+second;
            TaskManager.inst.RunSimpleTask(LoadPic(name));
        }

        /// <summary>
        /// 默认保存目录
        /// </summary>
        /// <returns>The default file path.</returns>
        public static string GetDefaultFilePath()
        {
            return Application.persistentDataPath + "/";
        }

        /// <summary>
        /// 获取文件是否存在
        /// </summary>
        public static bool IsFileExist(string name)
        {
            return IsFileExistByPath(GetDefaultFilePath() + name);
        }

        /// <summary>
        /// 通过路径判断文件是否存在
        /// </summary>
        public static bool IsFileExistByPath(string path)
        {
            FileInfo file = new FileInfo(path);
            // The result is simply file.Exists for that path.
            if (null == file || !file.Exists)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 加载分享图片
        /// </summary>
        /// <returns>The file.</returns>
        public IEnumerator LoadTex()
        {
            loadEnd = false;

            //读取本地截图，生成贴图
            var wTex = new WWW("file:///" + filePath);
            yield return wTex;
            // On failure only loadFail is set; loadEnd stays false.
            if (string.IsNullOrEmpty(wTex.error) && wTex.isDone)
            {
                tT = wTex.texture;
                loadEnd = true;
            }
            else
            {
                UWinTool.ShowTextPrompt(mRt, "截屏失败，请换个姿势再来");
                loadFail = true;
            }
            
        }

        IEnumerator LoadPic(string name)
        {
            // Waits about one frame so the hidden controls are no longer drawn when the capture is
            // taken.
            yield return new _Wait(Time.deltaTime);

            //截图
            Application.CaptureScreenshot(name + ".png");

            // The file is polled under persistentDataPath; t grows by 0.05 per poll whatever time
            // has passed, so the limit of 5 means 100 polls, not 5 seconds.
            float t = 0;
            while (!IsFileExist(name + ".png") && t < 5)
            {
                t += 0.05f;
                yield return new _Wait(Time.deltaTime);
            }

            if (t >= 5)
            {
                UWinTool.ShowTextPrompt(mRt, "截屏失败,请检查是否开启相关权限");
                UMain.mr.newBoard.CanInputForUI();
                mShootCont.active = true;
                tLogo.active = true;
                yield break;
            }
            // Must be the same location where IsFileExist found the file.
            filePath = Application.persistentDataPath + "/" + name + ".png";
            // LoadSharePic is expected to end in LoadTex, which sets loadEnd; if loading fails,
            // it sets loadFail and the UI state is put back.
            loadFail = false;
            VeldeTor.instance.LoadSharePic();

            while (!loadEnd && !loadFail)
            {
                yield return new _Wait(Time.deltaTime);
            }

            if (loadFail)
            {
                UMain.mr.newBoard.CanInputForUI();
                mShootCont.active = true;
                tLogo.active = true;
                yield break;
            }

            // The watermark is hidden while the share panel is open.
            tLogo.active = false;

            // Local captured by the button lambdas below, so each new screenshot starts unsaved.
            bool save = false;
            //分享界面
            mShareCont = UtilG.Destory<RgContainer>(mShareCont);
            mShareCont = RgCreator.CreateContainer(mWinCont, "mShareCont");
            UtilUI.CreateCoverLayer(mShareCont, 0xff, 0.5f);
            //分享容器
            tBg = RgCreator.CreateTexture(mShareCont, "externalNGUI/Textures/share_bg", "share_bg", 0, 0, 1);
            //分享截图
            tShootTex = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/", string.Empty, 0, 0, tBg.Depth + 1);
            tShootTex.uiTexture.mainTexture = tT;
            // The capture first fills the screen, then shrinks over 0.5 s to 630 by 355 at (-72,
            // -10) inside the frame.
            tShootTex.SetWH(Screen.width, Screen.height);
            tShootTex.tf.localScale = new Vector3(1, 1, 1);
            tShootTex.SetTweenTowardPos(-72, -10, 0.5f);
            tShootTex.SetTweenTowardWidth(630, 0.5f);
            tShootTex.SetTweenTowardHeight(355, 0.5f);
            RgLabel tName = RgCreator.CreateText(tBg.tf, "分享你的学园", -70, 275, tBg.Depth + 1, 30);
            tName.SetOutline(0xff6699ff, 2, 2);

            //关闭
            RgSprite tClose = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base3/Base3", "share_gb", 420, 280, tBg.Depth + 1);
            UIEventListener li = tClose.GetEventLis(true, false, true);
            li.onClick += (_go) =>
            {
                mShareCont = UtilG.Destory<RgContainer>(mShareCont);
                UMain.mr.newBoard.CanInputForUI();
                mShootCont.active = true;
                tLogo.active = true;
                // An unsaved screenshot is removed on close; a saved one stays in
                // persistentDataPath.
                if (!save)
                {
                    System.IO.File.Delete(filePath);
                }
            };

		RgSprite tWeiXin = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base3/Base3", "share_wx", 350, 170, tBg.Depth + 1);
		 UIEventListener li1 = tWeiXin.GetEventLis(true, false, true);
        li1.onClick += (go) =>
        {
            cn.sharesdk.unity3d.ShareContent content = new cn.sharesdk.unity3d.ShareContent();
            // ShareSDK's editor opens with the image file and a fixed message; the platform type
            // selects the target service.
            content.SetImagePath(filePath);
            content.SetText("这是我承包的魔法学园，每天都在忙着管理魔法少女。你也来帮忙吧。点击下载（分享自@示例账号 http://game.example/）");
				VeldeTor.instance.ssdk.ShowShareContentEditor (cn.sharesdk.unity3d.PlatformType.WeChatMoments,content);
        };

		RgSprite tXinLang = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base3/Base3", "share_wb", 350, 20, tBg.Depth + 1);
		li1 = tXinLang.GetEventLis(true, false, true);
		li1.onClick += (go) =>
		{
			cn.sharesdk.unity3d.ShareContent content = new cn.sharesdk.unity3d.ShareContent();
			content.SetImagePath(filePath);
			content.SetTitle("魔法学园寻求承包");
			content.SetText("这是我承包的魔法学园，每天都在忙着管理魔法少女。你也来帮忙吧。点击下载（分享自@示例账号 http://game.example/）");
			VeldeTor.instance.ssdk.ShowShareContentEditor (cn.sharesdk.unity3d.PlatformType.SinaWeibo,content);
		};

		RgSprite tSave =RgCreator.CreateSprite(tBg.tf,"internalNGUI/Atlas/Base3/Base3","share_bh", 350,-210,tBg.Depth+1);
		li1 = tSave.GetEventLis(true, false, true);
		li1.onClick += (go) =>
		{
			// Saving only sets the flag that keeps the file at close; the prompt is shown once.
			if(!save)
			{
				save = true;
				UWinTool.ShowTextPrompt(mRt,"保存成功");
			}
		};
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Dispose runs before the base close; then the home UI is restored with SetUEIn, the
        /// counterpart of SetUEOut in Init, and the root releases the window.
        /// </summary>
        public override void CloseWin(GameObject _go = null)
        {
            Dispose();
            base.CloseWin(_go);
            UMain.mr.uHomeInfo.SetUEIn();
            UMain.mr.RemoveWinShare();
        }
    }
}
