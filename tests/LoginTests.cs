using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Resource update and log in against the server stand-in.</summary>
    public class LoginTests
    {
        /// <summary>
        /// The served file tree for version 5.0.22, which is the same version the update tests wait
        /// to see stored in VERSION_KEY and find in the request paths.
        /// </summary>
        static readonly string sFiles = Path.Combine(AppContext.BaseDirectory, "files", "5.0.22");

        static GameObject Sprite(RgContainer _win, string _spriteName)
        {
            // Includes inactive children, and Single throws if no sprite or more than one sprite
            // in the window has this name.
            return _win.go.GetComponentsInChildren<UISprite>(true).Single(s => s.spriteName == _spriteName).gameObject;
        }

        /// <summary>The requests the server saw since _from (a request number), for _path.</summary>
        static List<Dictionary<string, string>> Seen(int _from, string _path)
        {
            // The test is strictly n > _from, so the request that the marker numbers is left out.
            // EndsWith lets any prefix come before _path.
            return Harness.Server.SeenRequests().Where(s => s.n > _from && s.path.EndsWith(_path)).Select(s => s.query).ToList();
        }

        /// <summary>Boots and waits for the network reply (the tap screen).</summary>
        static void BootToTap()
        {
            Harness.Boot();
            // Boot alone is not enough: the main object, its account window and Dt's list must all
            // exist before a test can click.
            Harness.RunUntil(() => UMain.mr != null && UMain.mr.uAccount != null && Dt.inst.dlist != null, "the network reply");
        }

        /// <summary>A device an earlier run left updated and past the first play.</summary>
        static void UpdatedBefore()
        {
            // Every served file is copied under the same relative path. File.Copy does not
            // overwrite, so it throws if a target already exists.
            foreach (string tFile in Directory.GetFiles(sFiles, "*", SearchOption.AllDirectories))
            {
                string tTo = Path.Combine(Application.persistentDataPath, Path.GetRelativePath(sFiles, tFile));
                Directory.CreateDirectory(Path.GetDirectoryName(tTo));
                File.Copy(tFile, tTo);
            }
            // Marks the stored version as the served one, so an SDK sign-in sends v=5.0.22 and
            // fetches no data list.
            PlayerPrefs.SetString("VERSION_KEY", "5.0.22");
            PlayerPrefs.SetInt("FIRSTPLAY_KEY", 1);
        }

        /// <summary>A click that signs in through the SDK (its stand-in answers as account _uid).</summary>
        static void SdkClick(string _uid, GameObject _go)
        {
            // The variable is set only around the click and then cleared, so only this click's
            // sign-in answers as _uid.
            Environment.SetEnvironmentVariable("BSGAMESDK_UID", _uid);
            Click(_go);
            Environment.SetEnvironmentVariable("BSGAMESDK_UID", null);
        }

        /// <summary>Taps the start screen after the first play: the SDK sign-in.</summary>
        static void Tap(string _uid)
        {
            // Set again here so that a tap on a fresh device also counts as after the first play.
            PlayerPrefs.SetInt("FIRSTPLAY_KEY", 1);
            SdkClick(_uid, UMain.mr.uAccount.go.GetComponentsInChildren<Transform>(true).First(t => t.name == "RgTexture_login_bg01").gameObject);
        }

        /// <summary>The account window's name and password form (nothing in the game opens it; see the report).</summary>
        static UIInput[] OpenNameForm()
        {
            UMain.mr.uAccount.ShowWinLogin();
            // One frame lets the window build its inputs before they are read. LogInByForm depends
            // on their order: [0] the name, [1] the password.
            EngineLoop.Frame();
            return UMain.mr.uAccount.go.GetComponentsInChildren<UIInput>(true);
        }

        [Fact]
        public void ResourceUpdateUnpacksTheFilesThenTablesAreReadFromThere()
        {
            BootToTap();
            int tFrom = LastSeen();
            Tap("812001");
            // Waits for the stored version to reach 5.0.22, which happens only after the update,
            // with 1500 as the limit.
            Harness.RunUntil(() => PlayerPrefs.GetString("VERSION_KEY") == "5.0.22", "the end of the update", 1500);

            Assert.True(HasLabel(UMain.mr.uWinUncompress, "100%"));
            string[] tServed = Directory.GetFiles(sFiles, "*", SearchOption.AllDirectories);
            // Counts one Assets request for each served file, all made after the marker.
            Assert.Equal(tServed.Length, Harness.Server.SeenRequests().Count(s => s.n > tFrom && s.path.StartsWith("/elriro5/5.0.22/Assets/")));
            foreach (string tFile in tServed)
            {
                // Each unpacked file must match its served copy byte for byte.
                Assert.Equal(File.ReadAllBytes(tFile), File.ReadAllBytes(Path.Combine(Application.persistentDataPath, Path.GetRelativePath(sFiles, tFile))));
            }
            Assert.Single(Seen(tFrom, "/login.php"));
            Harness.RunUntil(() => TableMgr.inst.BuildConfigArray != null, "the build table from externalProto");
            // Decodes the served table straight from the file and compares its ids, in order, with
            // the table the game loaded.
            obdelin.CONFIG_BUILD_ARRAY tRows = new DataTable<obdelin.CONFIG_BUILD_ARRAY>().Load(File.ReadAllBytes(sFiles + "/proto/config_build.data.assetbundle"));
            Assert.Equal(tRows.items.Select(r => r.id), TableMgr.inst.BuildConfigArray.items.Select(r => r.id));
        }

        [Fact]
        public void CheckingLocalFilesRefetchesOnlyTheOneWhoseCrcDiffers()
        {
            Harness.Boot();
            UpdatedBefore();
            // The file is overwritten after seeding and before the first reply, so its contents no
            // longer match the served copy.
            File.WriteAllText(Application.persistentDataPath + "/proto/config_build.data.assetbundle", "damaged");
            Harness.RunUntil(() => UMain.mr != null && UMain.mr.uAccount != null && Dt.inst.dlist != null, "the network reply");
            int tFrom = LastSeen();
            // The click goes to the label's parent, the button object, and signs in as a different
            // account from the other tests.
            SdkClick("812004", UMain.mr.uAccount.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "检查本地文件").transform.parent.gameObject);
            Harness.RunUntil(() => UMain.mr.uWinUncompress != null && HasLabel(UMain.mr.uWinUncompress, "本地文件检查完成"), "the check's end", 1500);

            // The only file fetched is the damaged one: a sequence holding a single path.
            Assert.Equal(new[] { "/elriro5/5.0.22/Assets/proto/config_build.data.assetbundle" },
                Harness.Server.SeenRequests().Where(s => s.n > tFrom && s.path.StartsWith("/elriro5/")).Select(s => s.path));
            Assert.Equal(File.ReadAllBytes(sFiles + "/proto/config_build.data.assetbundle"), File.ReadAllBytes(Application.persistentDataPath + "/proto/config_build.data.assetbundle"));
            // The check alone sends no login. Login starts only after the click on the window's
            // enter button.
            Assert.Empty(Seen(tFrom, "/login.php"));
            Click(UMain.mr.uWinUncompress.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "进入").transform.parent.gameObject);
            Harness.RunUntil(() => Seen(tFrom, "/login.php").Count == 1, "the login after the check");
        }

        /// <summary>Logs in through the name and password form as test, with this password.</summary>
        static void LogInByForm(string _password)
        {
            UIInput[] tInputs = OpenNameForm();
            tInputs[0].value = "test";
            tInputs[1].value = _password;
            Click(Sprite(UMain.mr.uAccount, "UA_DL"));
        }

        [Fact]
        public void LoginWithNameAndPasswordReachesHome()
        {
            BootToTap();
            UpdatedBefore();
            int tFrom = LastSeen();
            // Seeding here comes after BootToTap, unlike the check test, which seeds before the
            // reply.
            LogInByForm("123456");
            Harness.RunUntil(() => Dt.inst.dCub != null, "the home reply");

            Dictionary<string, string> tServer = Seen(tFrom, "/member/member.php").Single();
            Assert.Equal("login", tServer["type"]);
            Assert.Equal("test", tServer["username"]);
            Assert.Equal("123456", tServer["password"]);
            // The login request carries the account's uid as rguid.
            Assert.Equal(Dt.inst.dUid, Seen(tFrom, "/login.php").Single()["rguid"]);
            Dictionary<string, string> tHome = Seen(tFrom, "/ac.php").Single();
            Assert.Equal("home", tHome["type"]);
            Assert.Equal(Dt.inst.dSgUsk, tHome["usk"]);
            Assert.Equal("测试玩家", Dt.inst.dHeroName);
            Assert.Equal(Dt.inst.dUid, Dt.inst.dCub.i);
            // Reaching home closes the account window.
            Assert.Null(UMain.mr.uAccount);
        }

        /// <summary>On a fresh device the form sends version 5.0.0, so the resource update runs before the log in.</summary>
        [Fact]
        public void LoginWithNameAndPasswordOnAFreshDeviceRunsTheResourceUpdate()
        {
            BootToTap();
            int tFrom = LastSeen();
            LogInByForm("123456");
            Harness.RunUntil(() => Seen(tFrom, "/member/member.php").Count == 1, "the server reply");

            // With no version stored, the form sends 5.0.0, which leads to the update.
            Assert.Equal("5.0.0", Seen(tFrom, "/member/member.php").Single()["v"]);
            Harness.RunUntil(() => PlayerPrefs.GetString("VERSION_KEY") == "5.0.22" && UMain.mr.uWinUncompress != null, "the end of the update", 1500);
            Assert.True(HasLabel(UMain.mr.uWinUncompress, "100%"));
            Assert.NotEmpty(Harness.Server.SeenRequests().Where(s => s.n > tFrom && s.path.StartsWith("/elriro5/5.0.22/Assets/")));
        }

        [Fact]
        public void WrongPasswordShowsTheServersPrompt()
        {
            BootToTap();
            int tFrom = LastSeen();
            LogInByForm("654321");
            Harness.RunUntil(() => HasLabel(UMain.mr, "账号或密码错误"), "the prompt");

            // A wrong password gets one member.php reply, no login.php follows, and the account
            // window stays open.
            Assert.Single(Seen(tFrom, "/member/member.php"));
            Assert.Empty(Seen(tFrom, "/login.php"));
            Assert.NotNull(UMain.mr.uAccount);
        }

        [Fact]
        public void RegisterWithNameAndPasswordThenTheNewPlayerSetsAName()
        {
            BootToTap();
            UpdatedBefore();
            int tFrom = LastSeen();
            OpenNameForm();
            // UA_ZC first switches to the register form. The frame after it builds the third
            // input, [2], which is sent as qq.
            Click(Sprite(UMain.mr.uAccount, "UA_ZC"));
            EngineLoop.Frame();
            UIInput[] tInputs = UMain.mr.uAccount.go.GetComponentsInChildren<UIInput>(true);
            tInputs[0].value = "newcomer";
            tInputs[1].value = "pass1234";
            tInputs[2].value = "12345678";
            // The login_04 click comes before the second UA_ZC click, which sends the register
            // request.
            Click(Sprite(UMain.mr.uAccount, "login_04"));
            Click(Sprite(UMain.mr.uAccount, "UA_ZC"));
            Harness.RunUntil(() => UMain.mr.uWinSetName != null, "the set-name window");

            Dictionary<string, string> tServer = Seen(tFrom, "/member/member.php").Single();
            Assert.Equal("register", tServer["type"]);
            Assert.Equal("newcomer", tServer["username"]);
            Assert.Equal("pass1234", tServer["password"]);
            Assert.Equal("12345678", tServer["qq"]);

            UMain.mr.uWinSetName.go.GetComponentsInChildren<UIInput>(true)[0].value = "小花";
            Click(UMain.mr.uWinSetName.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "签署").transform.parent.gameObject);
            Harness.RunUntil(() => Dt.inst.dHeroName == "小花", "the name");
            // The name is signed through ac.php, and its last request carries key h5.
            Assert.Equal("h5", Seen(tFrom, "/ac.php").Last()["key"]);
        }

        [Fact]
        public void SdkSignInSendsItsTokenThenLogsInWithoutAnUpdate()
        {
            BootToTap();
            UpdatedBefore();
            int tFrom = LastSeen();
            Tap("812002");
            Harness.RunUntil(() => Dt.inst.dCub != null, "the home reply");

            Dictionary<string, string> tServer = Seen(tFrom, "/member/member.php").Single();
            Assert.Equal("token", tServer["type"]);
            Assert.Equal("standin-token-812002", tServer["rktoken"]);
            Assert.Equal("5.0.22", tServer["v"]);
            // The stored version matches the served one, so the data list is not fetched.
            Assert.Empty(Seen(tFrom, "/data/data_elriro.txt"));
            Assert.Equal(Dt.inst.dUid, Seen(tFrom, "/login.php").Single()["rguid"]);
            Assert.Equal("home", Seen(tFrom, "/ac.php").Single()["type"]);
            Assert.Equal(Dt.inst.dUid, Dt.inst.dCub.i);
        }

        [Fact]
        public void Reply301ShowsTheRestartDialog()
        {
            BootToTap();
            UpdatedBefore();
            Tap("812003");
            Harness.RunUntil(() => UMain.mr.uWinSetName != null, "the set-name window");

            // Sessions are ended before the name is signed, so that request's reply is the 301
            // this test expects.
            Harness.Server.EndSessions();
            UMain.mr.uWinSetName.go.GetComponentsInChildren<UIInput>(true)[0].value = "小花";
            Click(UMain.mr.uWinSetName.go.GetComponentsInChildren<UILabel>(true).First(l => l.text == "签署").transform.parent.gameObject);
            Harness.RunUntil(() => HasLabel(UMain.mr, "连接异常，请重新启动客户端"), "the 301 dialog");

            Assert.True(HasLabel(UMain.mr, "提示"));
            Assert.True(HasLabel(UMain.mr, "退出"));
            // The failed request leaves the hero name empty.
            Assert.Equal(string.Empty, Dt.inst.dHeroName);
        }
    }
}
