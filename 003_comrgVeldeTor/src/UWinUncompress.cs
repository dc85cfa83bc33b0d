/*
 * Shows the resource screen: it fetches an asset list, checks local asset bundles against it,
 * downloads the ones that differ, decompresses them and then sends the login request. Init starts
 * Download as a coroutine and Uncompress as a task, and the two run side by side.
 * CheckNeedDownLoad queues destination paths in mDs, Download appends fetched bytes to mBs, and
 * Uncompress consumes both from the front until mDownloadIsEnd is set and mBs is empty. Failed
 * requests rotate through the server or CDN lists of Dt.inst.dlist[0]. With its default title,
 * ShowException halts both jobs, while UpdateProgress and ChangeTxt drive the bar and the animated
 * status line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.rg.VeldeTor;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinUncompress : UWin
    {
        public UMain mRt;
        public RgContainer mUncompressCont;
        private RgSprite mCaseBg;
        private RgSprite mRedBot; //下载进度条
        private RgSprite mLoadStar; //下载等待转动的星星
        private RgLabel mProgressTxt; //下载进度
        private RgLabel mDescTxt; //描述文本

        /// <summary>
        /// Set by Download after its last bundle request; Uncompress keeps looping until this is
        /// true and mBs is empty.
        /// </summary>
        private bool mDownloadIsEnd = false;
        /// <summary>
        /// Counts finished bundles: ones whose local CRC already matched and ones Uncompress has
        /// decompressed. It is divided by mMacUnComNum for the unpack progress.
        /// </summary>
        private int mCurUnComNum = 0;
        /// <summary>
        /// Total crc#path entries that passed the path check in CheckNeedDownLoad, including the
        /// ones that already match.
        /// </summary>
        private int mMacUnComNum = 0;
        /// <summary>
        /// mMaxCheckNum is the number of '|'-separated list entries; mCurCheckNum rises by one per
        /// entry, whether or not that entry was checked.
        /// </summary>
        private int mCurCheckNum = 0;
        private int mMaxCheckNum = 0;
        private string tempTxt;

        private RgSprite mNpcEye; //眨眼睛
        private RgSprite mNpcFace; //变脸
        private int mIndex;
        /// <summary>
        /// Parallel queues of downloaded bundle bytes and destination paths; Uncompress pairs them
        /// by position, so index 0 of each belongs to the same asset.
        /// </summary>
        private List<byte[]> mBs = new List<byte[]>();
        private List<string> mDs = new List<string>();

        /// <summary>
        /// Filled by CheckNeedDownLoad in the same order as mDs: the relative asset path and
        /// version folder of each bundle to fetch.
        /// </summary>
        private List<string> mNeedUpdateNames = new List<string>();
        private List<string> mNeedUpdateVers = new List<string>();
        /// <summary>
        /// Asset list text read back from disk by WWWLoadAssetTXT; it stays empty until a list
        /// download succeeds.
        /// </summary>
        private string assetTxt = string.Empty;
        #region 资源下载 put on public

        /// <summary>
        /// Current positions in the CDN and server lists of Dt.inst.dlist[0].
        /// </summary>
        private int mCdnIndex = 0;
        private int mSerIndex = 0;

        /// <summary>
        /// Index of the last CDN or server that answered; the fallback coroutines give up once
        /// their rotation comes back to it.
        /// </summary>
        private int mEndCdnIndex = 0;
        private int mEndSerIndex = 0;

        /// <summary>
        /// Base URLs in use for assets (cdn) and for the asset list (ser).
        /// </summary>
        private string cdn;
        private string ser;

        #endregion

        #region task list

        public ITask mShakeTask;
        private ITask mTxtTask;
        private Coroutine mDownLoad;
        private ITask mUncompress;

        #endregion

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);

            mRt = _uMain;
            // The UI is built first because ChangeTxt and UpdateProgress, reached from both jobs
            // started below, use the labels and sprites it creates.
            AddStatic();
            // Queues and counters are reset so a reused window starts from zero.
            mBs.Clear();
            mDs.Clear();
            mNeedUpdateNames.Clear();
            mNeedUpdateVers.Clear();
            mCurUnComNum = 0;
            mMacUnComNum = 0;
            mCurCheckNum = 0;
            mMaxCheckNum = 0;
            PlayerPrefs.SetInt("DISK_IS_FULL",0);
            // Download runs on the RgNetwork object's coroutine scheduler and Uncompress as a
            // TaskManager task; both start now and share mBs and mDs.
            mDownLoad = RgNetwork.instance.StartCoroutine(Download());
            mUncompress = TaskManager.inst.RunSimpleTask(Uncompress());
        }

        #region --------------------------------------------- UI --------------------------------------------------

        public void AddStatic()
        {
            // Any earlier container is destroyed first, so repeated calls do not stack screens.
            mUncompressCont = UtilG.Destory(mUncompressCont);
            mUncompressCont = RgCreator.CreateContainer(this, "mUncompressCont");
            UtilUI.CreateCoverLayer(mUncompressCont, 255, 0.5f);
            Sound.instance.PlaySound("internalNGUI/Loading/bgm_novel_lowtempo");
            mCaseBg = RgCreator.CreateSprite(mUncompressCont, "internalNGUI/Atlas/Uncompress/Uncompress", "uncompress01",
                0, 0, mUncompressCont.Depth + 1);
            //logo
            RgTexture tLogo = RgCreator.CreateTexture(mCaseBg.tf, "internalNGUI/Textures/Login/logo",
                "logo", 320, 225, mCaseBg.Depth + 2, UIWidget.Pivot.Center, false);
            tLogo.SetScale(0.6f);

            RgSprite tTxt = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                "uncompress02", 270, 0, mCaseBg.Depth + 1);
            RgLabel tTitle = RgCreator.CreateText(tTxt.tf, "温馨提示：", -200, 90, tTxt.Depth + 1, 25,UIWidget.Pivot.Left);
            tTitle.SetColor(0X555555FF);
            tTitle.SetMaxWidth(440);
            RgLabel tInfo1 = RgCreator.CreateText(tTxt.tf, "①请在wifi环境下下载建筑材料", -200, 40, tTxt.Depth + 1, 25,UIWidget.Pivot.Left);
            tInfo1.SetColor(0X555555FF);
            tInfo1.SetMaxWidth(440);
            RgLabel tInfo2 = RgCreator.CreateText(tTxt.tf, "②大约需要下载200M的建材", -200, 5, tTxt.Depth + 1, 25,UIWidget.Pivot.Left);
            tInfo2.SetColor(0X555555FF);
            tInfo2.SetMaxWidth(440);
            RgLabel tTitle2 =RgCreator.CreateText(tTxt.tf, "③请预留1.5G的学园建造空间", -200, -30, tTxt.Depth + 1, 25,UIWidget.Pivot.Left);
            tTitle2.SetColor(0X555555FF);
            tTitle2.SetMaxWidth(440);
            RgLabel tTitle3 =RgCreator.CreateText(tTxt.tf, "④下载材料建造学园期间请勿退出", -200, -65, tTxt.Depth + 1, 25,
                UIWidget.Pivot.Left);
            tTitle3.SetColor(0X555555FF);
            tTitle3.SetMaxWidth(440);
            
            RgSprite mBot = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                "uncompress06", 0, -255, mCaseBg.Depth + 2);
            RgSprite mBg = RgCreator.CreateSprite(mBot.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                "uncompress03", 0, 0, mBot.Depth + 1);
            mBg.SetStyle(UIBasicSprite.Type.Sliced);
            mBg.SetWH(550, 34);
            // The fill is left-pivoted at -267 with zero width, so UpdateProgress can grow it
            // rightward up to 535 pixels.
            mRedBot = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                "uncompress04", -267, 0, mBg.Depth + 1, UIWidget.Pivot.Left);
            mRedBot.SetStyle(UIBasicSprite.Type.Sliced);
            mRedBot.SetWH(0, 19);
            // Starts at -270, the X that UpdateProgress gives for zero progress.
            mLoadStar = RgCreator.CreateSprite(mBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                "uncompress05", -270, 0, mBg.Depth + 2); //星星
            mLoadStar.SetTweenRot(0, 0, -359.9f, 1, UITweener.Style.Loop);

            mProgressTxt = RgCreator.CreateText(mBg.tf, "0%", 310, 0, mBg.Depth + 1, 25);
            mProgressTxt.SetColor(0XF54966FF);
            mDescTxt = RgCreator.CreateText(mBot.tf, string.Empty, 0, -40, mBot.Depth + 1, 20,UIWidget.Pivot.Left);
            mDescTxt.SetColor(0X555555FF);
            // Goes through ChangeTxt so the first status line also gets its dot animation.
            ChangeTxt("正在校验本地文件");

            CreatActor();
        }

        private void CreatActor()
        {
            RgSprite tActor = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                "100028_1_stand", -300, -70, mCaseBg.Depth + 1);
            tActor.SetScale(.7f);

            // Voice clips line up with faceStr by index, so one mIndex picks a matching voice and
            // expression.
            string[] soundStr =
            {
                "100018_angry", "100018_normal", "100018_relax", "100018_sad", "100018_smile"
            };
            // Each entry holds a face sprite name and an eye sprite name separated by a comma.
            string[] faceStr =
            {
                "100028_1_angry,100028_1_angry_eye", "100028_1_normal,100028_1_normal_eye",
                "100028_1_relax,100028_1_relax_eye", "100028_1_sad,100028_1_sad_eye",
                "100028_1_smile,100028_1_smile_eye"
            };

            mIndex = UnityEngine.Random.Range(0, faceStr.Length);
            string tStr = faceStr[mIndex];

            mNpcFace = RgCreator.CreateSprite(tActor.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                tStr.Split(',')[0], 35, 345, tActor.Depth + 1);
            mNpcEye = RgCreator.CreateSprite(tActor.tf, "internalNGUI/Atlas/Uncompress/Uncompress",
                tStr.Split(',')[1], 35, 345, tActor.Depth + 2);

            Sound.instance.PlaySoundPeiYin("internalNGUI/Loading/" + soundStr[mIndex]);
            // Each click picks an expression different from the current one; with five entries the
            // reroll loop always ends.
            tActor.GetEventLis().onClick += (GameObject go) =>
            {
                int mTIndex;
                do
                {
                    mTIndex = UnityEngine.Random.Range(0, faceStr.Length);
                } while (mTIndex == mIndex); //随机不到同一张表情则随机  

                mIndex = mTIndex;
                string sStr = faceStr[mIndex];
                if (mNpcEye != null)
                    mNpcEye.mUISprite.spriteName = sStr.Split(',')[1];
                if (mNpcFace != null)
                    mNpcFace.mUISprite.spriteName = sStr.Split(',')[0];
                // A new shake and voice line start only when the previous shake is over, and any
                // stored shake task is stopped first.
                if (TalkMgr.inst.isShakeOver)
                {
                    if (mShakeTask != null)
                    {
                        TaskManager.inst.StopTask(mShakeTask);
                        mShakeTask = null;
                    }

                    Sound.instance.PlaySoundPeiYin("internalNGUI/Loading/" + soundStr[mIndex]);
                    TalkMgr.inst.isShakeOver = false;
                    mShakeTask = TalkMgr.inst.NpcShake(tActor, TalkShake.UpDown); //摇晃
                }
            };
        }

        #endregion

        #region ----------------- 解压 ------------------

        /// <summary>
        /// Takes the oldest downloaded bundle, waits for LZMA decompression into its paired path,
        /// then drops both from the front and updates progress. With nothing queued it waits one
        /// frame, and it ends only after Download has finished and the queue is empty.
        /// </summary>
        private IEnumerator Uncompress()
        {
            while (!mDownloadIsEnd || mBs.Count > 0)
            {
                if (mBs.Count > 0)
                {
                    yield return new _WaitTask(LZMA.DecompressLzmaBundleAsync(mBs[0], mDs[0]));
                    mBs.RemoveAt(0);
                    mDs.RemoveAt(0);
                    mCurUnComNum++;
                    // Example: with 10 entries of which 4 already matched, mCurUnComNum starts at
                    // 4, so the first finished bundle shows 5/10 = 50%.
                    UMain.mr.uWinUncompress.UpdateProgress(mCurUnComNum / (float) mMacUnComNum, false);
                }
                else
                {
                    yield return null;
                }
            }

            Debug.Log("UnComOver");
            // Storing the data version lets Download check only entries newer than it on later
            // runs.
            PlayerPrefs.SetString("VERSION_KEY", Dt.inst.dVersion.v);
            // In repair mode the flag is cleared and the player must confirm before login;
            // otherwise login is sent at once.
            if (Dt.inst.dShouldCheck)
            {
                Dt.inst.dShouldCheck=false;
                ShowException("本地文件检查完成", "检查完成", "进入", () =>
                {
                    RgNetwork.SendHttp(mRt, "login",string.Empty,0);
                });
            }
            else
            {
                RgNetwork.SendHttp(mRt, "login",string.Empty,0);
            }
        }

        #endregion

        #region ------------- 下载资源 -------------

        /// <summary>
        /// Fetches the list from the current server, checks its entries and queues downloads, then
        /// fetches every queued bundle from the CDN before setting mDownloadIsEnd.
        /// </summary>
        private IEnumerator Download()
        {
            mDownloadIsEnd = false;
            
            string platformFolder = "elriro5/";
            cdn = Dt.inst.dlist[0].cdn[mCdnIndex];
            ser = Dt.inst.dlist[0].ser[mSerIndex];
            string txtPath = ser + "data/data_elriro.txt";

            WWW txtWWW = new WWW(txtPath);
            yield return txtWWW;
            if (string.IsNullOrEmpty(txtWWW.error))
            {
                mEndCdnIndex = mCdnIndex;
                mEndSerIndex = mSerIndex;
                WWWLoadAssetTXT(txtWWW, "data_elriro.txt");
            }
            else
            {
                //这里尝试一下所有的服务器
                yield return RgNetwork.instance.StartCoroutine(TryNewTextCDNUrl(txtWWW));
            }

            // The last character of the list text is dropped before splitting on '|'. An empty
            // list splits into one empty entry, so mMaxCheckNum becomes 1.
            if (!string.IsNullOrEmpty(assetTxt))
            {
                assetTxt = assetTxt.Substring(0, assetTxt.Length - 1);
            }

            string[] assetNames = assetTxt.Split('|');

            string nowV = PlayerPrefs.GetString("VERSION_KEY", string.Empty);

            mMaxCheckNum = assetNames.Length;
            // With no stored version, or when a repair is requested, every entry is checked;
            // otherwise only entries newer than the stored version are checked.
            if (string.IsNullOrEmpty(nowV) || Dt.inst.dShouldCheck)
            {
                if (Dt.inst.dShouldCheck)
                {
                    Debug.Log("开始修复");
                }

                for (int i = 0; i < assetNames.Length; i++)
                {
                    if (!string.IsNullOrEmpty(assetNames[i]))
                    {
                        // Each entry is name@version. Entries without '@' are skipped but still
                        // count toward the check progress.
                        string[] msg = assetNames[i].Split('@');
                        if (msg.Length > 1)
                        {
                            yield return RgNetwork.instance.StartCoroutine(CheckNeedDownLoad(msg[0], msg[1]));
                        }
                    }

                    mCurCheckNum++;
                    UMain.mr.uWinUncompress.UpdateProgress(mCurCheckNum / (float) mMaxCheckNum, true);
                }
            }
            else
            {
                // Major, minor and patch are compared in turn. Example with stored 1.2.3: 2.0.0
                // and 1.3.0 are checked, 1.2.5 is checked on the patch number, and 1.1.9 and 1.2.3
                // are skipped.
                string[] nowVers = nowV.Split('.');
                for (int i = 0; i < assetNames.Length; i++)
                {
                    string[] msg = assetNames[i].Split('@');
                    if (msg.Length > 1)
                    {
                        string[] vers = msg[1].Split('.');
                        // Versions with fewer than three parts are skipped.
                        if (vers.Length > 2)
                        {
                            if (msg[1] != nowV)
                            {
                                if (UtilG.ConvertToInt32(vers[0]) > UtilG.ConvertToInt32(nowVers[0]))
                                {
                                    yield return RgNetwork.instance.StartCoroutine(CheckNeedDownLoad(msg[0], msg[1]));
                                }
                                else if (UtilG.ConvertToInt32(vers[0]) == UtilG.ConvertToInt32(nowVers[0]))
                                {
                                    if (UtilG.ConvertToInt32(vers[1]) > UtilG.ConvertToInt32(nowVers[1]))
                                    {
                                        yield return RgNetwork.instance.StartCoroutine(
                                            CheckNeedDownLoad(msg[0], msg[1]));
                                    }
                                    else if (UtilG.ConvertToInt32(vers[1]) == UtilG.ConvertToInt32(nowVers[1]) &&
                                             UtilG.ConvertToInt32(vers[2]) > UtilG.ConvertToInt32(nowVers[2]))
                                    {
                                        yield return RgNetwork.instance.StartCoroutine(
                                            CheckNeedDownLoad(msg[0], msg[1]));
                                    }
                                }
                            }
                        }
                    }

                    mCurCheckNum++;
                    UMain.mr.uWinUncompress.UpdateProgress(mCurCheckNum / (float) mMaxCheckNum, true);
                }
            }

            Debug.Log("CheckOver");

            // Resets the bar to 0 and leaves check mode, so the staged unpack texts take over.
            UMain.mr.uWinUncompress.UpdateProgress(0, false);

            // Each URL is cdn + platform folder + version + /Assets/ + name. A success appends the
            // bytes to mBs, and a failure tries the other CDNs for the same index.
            for (int i = 0; i < mNeedUpdateNames.Count; i++)
            {
                string webPath = cdn + platformFolder + mNeedUpdateVers[i] + "/Assets/" +
                                 mNeedUpdateNames[i];
                WWW www = new WWW(webPath);
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    mEndCdnIndex = mCdnIndex;
                    mEndSerIndex = mSerIndex;
                    // Bytes are appended in mNeedUpdateNames order, which is the order of mDs.
                    mBs.Add(www.bytes);
                }
                else
                {
                    //这里尝试一下所有的服务器
                    yield return RgNetwork.instance.StartCoroutine(TryNewAssetCDNUrl(platformFolder, www, i));
                }
            }

            mDownloadIsEnd = true;
            Debug.Log("DownloadOver");
        }

        /// <summary>
        /// 尝试更新下一个备用CDN地址
        /// </summary>
        private IEnumerator TryNewAssetCDNUrl(string platformFolder, WWW www, int assetIndex)
        {
            // Moves to the next CDN and wraps to 0. Example with three CDNs and the last success
            // at 0: it tries 1, then 2, then reaches 0 again and shows the prompt and error
            // dialog.
            mCdnIndex++;
            if (mCdnIndex >= Dt.inst.dlist[0].cdn.Length)
            {
                mCdnIndex = 0;
            }

            if (mCdnIndex == mEndCdnIndex)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "CDN Disconnect!", 10);
                // The message names the failing asset when assetIndex is within both lists.
                if (mNeedUpdateVers.Count > assetIndex && mNeedUpdateNames.Count > assetIndex)
                {
                    ShowException("连接更新库失败" + mNeedUpdateVers[assetIndex] + ";" + mNeedUpdateNames[assetIndex]);
                }
                else
                {
                    ShowException("连接更新库失败");
                }

                yield break;
            }

            cdn = Dt.inst.dlist[0].cdn[mCdnIndex];
            string webPath = cdn + platformFolder + mNeedUpdateVers[assetIndex] + "/Assets/" +
                             mNeedUpdateNames[assetIndex];
            www = new WWW(webPath);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                mEndCdnIndex = mCdnIndex;
                mBs.Add(www.bytes);
            }
            else
            {
                // Another failure recurses with the same asset, one CDN further along.
                yield return RgNetwork.instance.StartCoroutine(TryNewAssetCDNUrl(platformFolder, www, assetIndex));
            }
        }

        private IEnumerator TryNewTextCDNUrl(WWW txtWWW)
        {
            // Same rotation as TryNewAssetCDNUrl, but over the server list and for the asset list
            // file. A success records the server and loads the list, and returning to the last
            // working server shows the error dialog.
            mSerIndex++;
            if (mSerIndex>= Dt.inst.dlist[0].ser.Length)
            {
                mSerIndex = 0;
            }

            if (mSerIndex == mEndSerIndex)
            {
                UWinTool.ShowTextPrompt(UMain.mr, "下载配置文件失败", 10);
                Debug.Log("下载配置文件失败");
                ShowException("下载配置文件失败");
                yield break;
            }

            ser = Dt.inst.dlist[0].ser[mSerIndex];
            string txtPath = ser + "data/data_elriro.txt";

            txtWWW = new WWW(txtPath);
            yield return txtWWW;
            if (string.IsNullOrEmpty(txtWWW.error))
            {
                mEndSerIndex = mSerIndex;
                WWWLoadAssetTXT(txtWWW, "data_elriro.txt");
                yield break;
            }

            yield return RgNetwork.instance.StartCoroutine(TryNewTextCDNUrl(txtWWW));
        }

        #endregion
        
        #region ---------------- 异常 -------------------

        /// <summary>
        /// Builds a dialog over the screen. With the default title it first stops the download
        /// coroutine and the uncompress task and appends a restart request to the message. The
        /// button runs call, or RgReset.StartReset() when call is null.
        /// </summary>
        public void ShowException(string msg, string title = "更新异常", string btn = "退出", MDele.MCallback call = null)
        {
            if (title == "更新异常")
            {
                if (mDownLoad != null)
                {
                    RgNetwork.instance.StopCoroutine(mDownLoad);
                }

                if (mUncompress != null)
                {
                    TaskManager.inst.StopTask(mUncompress);
                    mUncompress = null;
                }
            }

            RgSprite tClose = RgCreator.CreateSprite(mUncompressCont, "internalNGUI/Atlas/Base2/Base2",
                "map_descbot", 0, 0, mCaseBg.Depth + 5);
            tClose.SetStyle(UIBasicSprite.Type.Sliced);
            tClose.SetWH(550, 200);
            RgSprite mBtn = RgCreator.CreateSprite(tClose.tf, "internalNGUI/Atlas/Base/Base", "btn_05", 0, -65,
                tClose.Depth + 1);
            RgLabel mBtnTxt = RgCreator.CreateText(mBtn.tf, btn, 0, 0, mBtn.Depth + 1, 25);
            mBtnTxt.SetOutline(0X1B71ABFF, 1, 1);
            mBtn.GetEventLis(true).onClick += (GameObject _go) =>
            {
                if (call == null)
                {
                    RgReset.StartReset();
                }
                else
                {
                    call();
                }
            };

            RgLabel tTitle = RgCreator.CreateText(tClose.tf, title, 0, 75, tClose.Depth + 1, 24);
            tTitle.SetColor(0X414045FF);

            string sTemp = msg;
            if (title == "更新异常")
            {
                sTemp = msg + ",请重新启动客户端";
            }

            RgLabel tTxt = RgCreator.CreateText(tClose.tf, sTemp
                , 0, 15, tClose.Depth + 1, 20);
            tTxt.SetColor(0X838383FF);

            tClose.SetAlpha(0.9f);
            tTxt.SetMaxWidth(500);
        }

        #endregion

        #region --------------- 通用方法 ---------------

        /// <summary>
        /// Saves the list under persistentDataPath with '.txt' appended to name, replacing any old
        /// copy, then reads it back as UTF-8 into assetTxt.
        /// </summary>
        private void WWWLoadAssetTXT(WWW www, string name)
        {
            string mSerTxtPath = Application.persistentDataPath + "/" + name + ".txt";
            FileInfo tFileInfo = new FileInfo(mSerTxtPath);
            if (tFileInfo.Exists)
            {
                tFileInfo.Delete();
            }

            //创建文件
            Stream tStream = tFileInfo.Create();

            try
            {
                tStream.Write(www.bytes, 0, www.bytes.Length);
            }
            catch (IOException e)
            {
                // A write failure shows the disk-full dialog and rethrows.
                ShowException("手机内存已满");
                throw e;
            }

            tStream.Close();
            tStream.Dispose();
            assetTxt = File.ReadAllText(mSerTxtPath, Encoding.UTF8);
        }

        /// <summary>
        /// Both paths are resolved to absolute form, and path must start with the data folder plus
        /// a separator, so '..' segments cannot lead outside it. The comparison is ordinal, so case
        /// must match.
        /// </summary>
        private static bool IsInsideDataPath(string path)
        {
            string root = Path.GetFullPath(Application.persistentDataPath).TrimEnd('/', '\\') +
                          Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        //先对比本地asset和web上的asset
        private IEnumerator CheckNeedDownLoad(string name, string ver)
        {
            // Only names of the form crc#path are handled; other names are ignored without being
            // counted.
            if (name.Contains("#"))
            {
                string[] msgs = name.Split('#');
                // Example: '123#ui/main.prefab' gives CRC 123, file 'ui/main.assetbundle' and
                // folder 'ui'.
                uint crcCode = uint.Parse(msgs[0]);

                string fileName = Path.ChangeExtension(msgs[1], ".assetbundle");
                int slashIndex = fileName.LastIndexOf('/');
                string outPutDirPath = fileName.Substring(0, slashIndex);

                string des = Application.persistentDataPath + "/" + fileName;
                string wwwPath = "file://" + des;
                string dirPath = Application.persistentDataPath + "/" + outPutDirPath;
                // Paths that resolve outside persistentDataPath are dropped before anything is
                // counted or queued.
                if (!IsInsideDataPath(des))
                {
                    yield break;
                }

                mMacUnComNum++;
                WWW localFileWWW = new WWW(wwwPath);


                yield return localFileWWW;
                // A readable local file is kept when its CRC32 matches and counts as already
                // unpacked; a mismatch deletes it and queues a download.
                if (string.IsNullOrEmpty(localFileWWW.error))
                {
                    uint curCode = Crc32.Compute(localFileWWW.bytes);
                    if (curCode != crcCode)
                    {
                        File.Delete(des);
                        mNeedUpdateNames.Add(msgs[1]);
                        mNeedUpdateVers.Add(ver);
                        mDs.Add(des);
                    }
                    else
                    {
                        mCurUnComNum++;
                    }
                }
                else
                {
                    // A missing file gets its folder created so decompression can write there, and
                    // is then queued.
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }

                    mNeedUpdateNames.Add(msgs[1]);
                    mNeedUpdateVers.Add(ver);
                    mDs.Add(des);
                }
            }
        }

        #endregion

        #region --------------- 嘴巴动画 -----------------
        public override void Dispose()
        {
            base.Dispose();
            // After base cleanup, the dot animation task is stopped.
            if (mTxtTask != null)
            {
                TaskManager.inst.StopTask(mTxtTask);
                mTxtTask = null;
            }
        }

        public override void CloseWin(GameObject _go = null)
        {
            // The queues are emptied before closing, and the container is destroyed after
            // base.CloseWin.
            mBs.Clear();
            mDs.Clear();
            base.CloseWin(_go);
            mUncompressCont = UtilG.Destory(mUncompressCont);
        }

        /// <summary>
        /// Appends dots to the text captured at start, adding one each second: 1, 2, up to 6, then
        /// back to 1. It runs until ChangeTxt or Dispose stops it.
        /// </summary>
        IEnumerator TxtRun()
        {
            int idx = 0;
            string tTxt = mDescTxt.Text;
            while (true)
            {
                string s = tTxt;
                if (idx > 5)
                    idx = 1;
                else
                    idx++;
                for (int i = 0; i < idx; i++)
                {
                    s = s + ".";
                }

                mDescTxt.Text = s;
                yield return new _Wait(1);
            }
        }

        #endregion

        #region ------------------ 进度 -------------------

        /// <summary>
        /// v is a fraction from 0 to 1. Example v = 0.5: bar width 267.5, star X 0, label 50%, and
        /// in unpack mode the 50–59 stage text. Check mode only moves the bar and label.
        /// </summary>
        public void UpdateProgress(float v, bool isCheck)
        {
            mRedBot.SetWH(535f * v, 19);
            mLoadStar.X = 540 * v - 270;
            int iPer = (int) (v * 100);
            mProgressTxt.Text = iPer + "%";

            if (isCheck) return;

            if (iPer < 10)
                ChangeTxt("购买学园装修材料");
            else if (iPer < 20)
                ChangeTxt("包装学园装修材料");
            else if (iPer < 30)
                ChangeTxt("开启传送门");
            else if (iPer < 40)
                ChangeTxt("定位学园地址");
            else if (iPer < 50)
                ChangeTxt("使用传送魔法发送包裹");
            else if (iPer < 60)
                ChangeTxt("正在打开包裹");
            else if (iPer < 70)
                ChangeTxt("正在开始装修");
            else if (iPer < 80)
                ChangeTxt("粉刷墙壁，栽种树木");
            else if (iPer < 90)
                ChangeTxt("净化空气中");
            else
                ChangeTxt("准备开启学园大门");
        }

        public void ChangeTxt(string txt)
        {
            // Repeated calls with the same text from UpdateProgress are ignored, so the dots are
            // not restarted. A new text is centred by shifting the label left by half its width,
            // and TxtRun restarts on it.
            if (tempTxt != txt)
            {
                tempTxt = txt;
                mDescTxt.Text = txt;
                mDescTxt.SetPos(-mDescTxt.Width / 2f, -40, 0, false);
                if (mTxtTask != null)
                {
                    TaskManager.inst.StopTask(mTxtTask);
                    mTxtTask = null;
                }

                mTxtTask = TaskManager.inst.RunSimpleTask(TxtRun());
            }
        }

        #endregion
    }
}
