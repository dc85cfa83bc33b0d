namespace com.rg.VeldeTor
{
    using UnityEngine;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class VeldeTor : MonoBehaviour
    {
        //==========================
        public GameObject go;
        public Transform tf;

        public bool mIsNotifyZone = false;
        public bool mIsLvlUp = false;//在昨日挑战中,等级提升了

        //==========================

        //实例化全局对象
        public static VeldeTor instance = null;
        private bool mIsUniqueInstance = false;

        public cn.sharesdk.unity3d.ShareSDK ssdk;
          
        void Awake ()
        {
            mIsUniqueInstance = false;
            Environment.SetEnvironmentVariable ("MONO_REFLECTION_SERIALIZER", "yes");
            
            if (instance != null)
            {//已经存在一个世界		  
                 Debug.LogWarning ("已经存在一个world!");
                    mIsUniqueInstance = false;
                Destroy (this);
                return;
            }

#if (UNITY_EDITOR_WIN || UNITY_STANDALONE_WIN)
            Application.targetFrameRate = 24;
#else
     // 设置 android手机端的刷新帧率
            Application.targetFrameRate = 48;
#endif
           Screen.sleepTimeout = SleepTimeout.NeverSleep ;			


            //同步初始化
            instance = this;
             go       = gameObject;
             tf       = transform;
             tf.position      = Vector3.zero;
             tf.localScale    = Vector3.one;
            tf.eulerAngles = Vector3.zero;
            
            mIsUniqueInstance = true;
            gameObject.name = "VeldeTor";
            
         
            Cf.APP_PERSIST = Application.persistentDataPath;
            Cf.APP_DATAPath = Application.dataPath;
            
            Application.runInBackground = true;
            DontDestroyOnLoad (gameObject);

                BuglyAgent.ConfigDebugMode(false);
                BuglyAgent.RegisterLogCallback(HandleLog);
                BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
                BuglyAgent.EnableExceptionHandler();
         }

        void HandleLog(string logString, string stackTrace, LogType type)
        {
            // app上报日志方法
            Debug.Log(logString);
            Debug.Log(stackTrace);
            Debug.Log(type);
        }

        
        void Start ()
        {

            Debug.Log ("Start()=============InitAsset()" + DateTime.Now);
            var nowTime = System.DateTime.Now;
            var time = nowTime.Ticks;
            string tTime = time.ToString ();
            string ddsid = string.Empty;

            if (tTime.Length > 16)
            {
               ddsid = tTime.Substring (2, 16);
            }

             InitAsset ();
        }

        IEnumerator delaySeconds ()
        {
            yield return new WaitForSeconds (2);
            Debug.Log ("延迟2秒运行");
            InitAsset ();
        }
        
        public void LoadSharePic ()
        {
            StartCoroutine (UMain.mr.uWinTestShare.LoadTex ());
        }  
        
        public void loginSuccessMM (string level)
        {
            Debug.Log ("dev===================loginSuccessMM===" + level);
            
             UMain.getServerLogin ();
        }

        //测试分享
 
         public void InitShareSdk ()
         {
            ssdk = gameObject.GetComponent<cn.sharesdk.unity3d.ShareSDK> ();
             ssdk.Init ();
         }


        void OnDestroy ()
        {
            if (mIsUniqueInstance)
            {
                instance = null;
            }
        }

        public void InitAsset ()
        {
            if (RgAsset.Init (this, Init) == null)
            {
                Debug.LogError ("初始化asset管理器失败");
                return;
            }
        }
        
        void Init ()
        {
            if (Cam.Init (this) == null)
            {
                Debug.LogError ("初始化cam失败.");
                return;
 }

            if (RgNetwork.Init (this, null) == null)
            {
                Debug.LogError ("初始化network失败");
                return;
            }

                if (TableMgr.Init ()== null)
             {
                 Debug.LogError ("初始化本地数据表失败");
                 return;
             }

            if (EventManager.Init () == null)
            {
                Debug.LogError ("初始化订阅监听失败");
                return;
            }
            
            if (Sound.Init (this) == null)
            {
                Debug.LogError ("初始化Sound失败");
                return;
            }
            
            if (Dt.Init () == null)
            {
                Debug.LogError ("初始化Dt失败.");
                return;
            }

            if (UI.Init (this) == null)
            {
                Debug.LogError ("初始化UI失败.");
                return;
            }


            if (MultiLanguage.Init () == null)
            {
                Debug.LogError ("初始化多语言失败");
                return;
            }

            if (ActorManager.Init () == null)
            {
                Debug.LogError ("初始化角色管理器失败");
                return;
            }


            if (TaskManager.Init () == null)
            {
                Debug.LogError ("初始化协程任务管理器失败");
                return;
            }

            if (TalkMgr.Init () == null)
            {
                Debug.LogError ("初始化剧情对话管理器失败");
                return;
            }

            if (EffectMgr.Init () == null)
            {
                Debug.LogError ("初始化特效管理器失败");
                return;
            }

            if (LessonMgr.Init () == null)
            {
                Debug.LogError ("初始化新手引导管理器失败");
                return;
            }

            if (AStarMgr.Init () == null)
            {
                Debug.LogError ("初始化寻路管理器失败");
                return;
            }


            if (BattleMgr.Init () == null)
            {
                Debug.LogError ("初始化战斗管理器失败");
                return;
            }

            if (MagicGirlsMgr.Init () == null)
            {
                Debug.LogError ("初始化魔女选择管理器失败");
                return;
            }

            if (MazeMgr.Init () == null)
            {
                Debug.LogError ("初始化迷宫管理器失败");
                return;
            }

        }
        


        // Update is called once per frame
        void Update ()
        {
            if (Application.platform == RuntimePlatform.Android ||
                Application.platform == RuntimePlatform.WP8Player)
            {
                // to handle the press of device back button.
                if (Input.GetKeyDown (KeyCode.Escape))
                {
                    Debug.Log ("打算退出应用?");
                }
                else
                {
                }
            }

            if (BattleMgr.inst != null) BattleMgr.inst.Tick();

            if (ActorManager.inst != null)
            {
                ActorManager.inst.Tick ();
            }

            if (TaskManager.inst != null)
            {
                TaskManager.inst.Tick ();
            }

            if (TalkMgr.inst != null)
            {
                TalkMgr.inst.Tick ();
            }
                
            if (EffectMgr.inst != null)
            {
                EffectMgr.inst.Tick ();
            }


            if (LessonMgr.inst != null)
            {
                LessonMgr.inst.Tick ();
            }

            if (SceneMgr.inst != null)
            {
                SceneMgr.inst.Tick ();
            }

            if (MazeMgr.inst != null)
            {
                MazeMgr.inst.Tick ();
            }
        }

        void LateUpdate ()
        {
            if (TaskManager.inst != null)
            {
              TaskManager.inst.PostTick ();
            }
        }

    }
}
