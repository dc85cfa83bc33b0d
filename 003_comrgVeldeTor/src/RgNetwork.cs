namespace com.rg.VeldeTor
{
	using UnityEngine;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;

	public class RgNetwork : MonoBehaviour
	{
        public enum RequestKind
        {
            ForMember = 1,      //注册用户数据
            ForLogin = 2,        //注册登录
            ForLogic = 3
        }

         public enum NetworkInterfaceType  
         {
            None = -1,  
            Other = NetworkInterfaceType.MobileCDMA,  
            MobileCDMA = 1,  
            MobileGSM = 2,  
            WIFI = 3,  
            Ethernet = 4,  
         }  

        public enum CSErrorCode
        {
            Error_301 = 301,//返回301错误
        }


		public delegate void MCallback ();

		public const string REQUEST_AC      = "ac";
		public const string REQUEST_KEY     = "key";
		public const string REQUEST_PARAM   = "param";
		public const string REQUEST_DATA    = "data";
		public const string REQUEST_KIND    = "requestKind";
		public const string REQUEST_UMAIN   = "UI";
		public const string REQUEST_ERROR   = "error";
		public const string REQUEST_ACTTION_CODE   = "actionCode";
		public const string REQUEST_COVER   = "cover";
		public const string REQUEST_URL     = "url";
		public const string RESPONSE_STATUS = "STATUS";
		public const string RESPONSE        = "response";

        //属性
        //=================================================
		private Transform mTf;
		private GameObject mGo;
        private UMain mRt;
        public Dictionary <Dictionary<object,object>, NetworkTimer> mNetworkDic = new Dictionary<Dictionary<object,object>, NetworkTimer>();//保存请求队列
        private string mTestStr = String.Empty;//
		private MCallback mInitCallback = null;
        private float mConnTimer = 0f;
        private bool mTestFixedUpdte = false;
        private  static int mSerIndex = 0;            // 0:必须常量
        private  static int mEndSerIndex = 0;         // 0:必须常量
        private  static int mNSerIndex = 0;            // 0:必须常量
        private  static int mEndNSerIndex = 0;        // 0:必须常量
        private  static string[] mNetworkServer;

        private string tResultURL = null;
        private WWW tWWW = null;
        private bool mRequesting = false;

        public class NetworkTimer
        {
            private bool mTimed = false;
            public float mDeltaTime = 0f;
            public float mTimeOut = 5f;

            public bool timed { get { return mTimed; } set { mTimed = value; } }

            public static NetworkTimer Create (bool _timed)
            {
                var ret = new NetworkTimer ();
                ret.mTimed = _timed;


                return ret;
            }
        }
        //sigleton reference to game unit instance
        public static RgNetwork instance = null;
 
		void Awake ()
		{
            if (instance != null)
            {//已经存在一个    
                Destroy (this);
                return;
            }
			//同步初始化
            instance = this;
			mTf    = transform;
			mGo    = gameObject;
		}

		void Start ()
		{
            if (UI.instance != null && UI.instance.uMain != null)
            {
                mRt = UI.instance.uMain;
            }

		}

        // Update is called once per frame
        void Update ()
        {
            //循环每一个计时器
            foreach(KeyValuePair<Dictionary<object,object>, NetworkTimer> pair in mNetworkDic)
            {
                if (pair.Value.timed)
                {//如果启动,则计时器自动累加
                    pair.Value.mDeltaTime += Time.deltaTime;

                    //检查是否超时
                    if (pair.Value.mDeltaTime >= pair.Value.mTimeOut)
                    {
                        pair.Value.timed = false;
                        if (mRt != null)
                        {
                        }
                    }
                }
            }
        }

        void OnDisable ()
        {
            mRequesting = false;
        }

        public void GetRelatedWithUMain(UMain _uMain)
        {
            mRt = _uMain;
        }


        //外部调用
		public static RgNetwork Init (VeldeTor _scene, MCallback _callback)
		{
            var ret = _scene.GetComponent <RgNetwork> ();

			if (ret == null)
				ret = _scene.go.AddComponent <RgNetwork> ();

			ret.mInitCallback = _callback;
			ret.CheckNetwork ();



			return ret;
		}

		void CheckNetwork ()
		{
            NetworkReachability mNRNetwork = NetworkReachability.NotReachable;

			mNRNetwork = Application.internetReachability;

			switch (mNRNetwork)
			{
				case NetworkReachability.NotReachable:
                    UMain tUI = UI.instance != null ? UI.instance.uMain : null;
                    if (tUI != null)
                    {
                        Debug.Log ("当前未连接网络");
                    }
					break;
				
				case NetworkReachability.ReachableViaLocalAreaNetwork:
				case NetworkReachability.ReachableViaCarrierDataNetwork:
                    if (mInitCallback != null)
                    {
                        mInitCallback ();
                        mInitCallback = null;
                    }
					break;

				default:
					break;

			}
		}
            public static void SendHttp (UMain _uMain, string _ac, string _param = "", int _actionCode = 0)
            {
                 var tRequest = new Dictionary <object, object> ();
                tRequest.Add (REQUEST_AC,    _ac);
                tRequest.Add (REQUEST_PARAM, _param);
                tRequest.Add (REQUEST_UMAIN, _uMain);
                tRequest.Add (REQUEST_ACTTION_CODE, _actionCode);
                

                
                var nowTime = System.DateTime.Now;
                var time = nowTime.Ticks;
                string tTime = time.ToString ();

                tTime = tTime.Substring (tTime.Length - 5);

                string tURL = String.Empty;

                bool cover = true;

                if (Dt.inst.dVersion != null)
                {
                    Dt.inst.dServerURL = Dt.inst.dVersion.ts[0].w;
                }


                if (_ac == "server")
                {
                     if (_actionCode == 0)
                     {
                        tURL = Dt.inst.dlist [0].ser [mSerIndex] + "member/member.php?from=android";
                        var tURL1 = tURL;
                        tURL = tURL1 + "&t=" + tTime + _param + "&tishen=mfxy";

                     }
                 }
                else if (_ac == "login")
                {
                    tURL = Dt.inst.dlist[0].ser[mSerIndex] + Dt.inst.dServerURL + "login.php?";
                    var tURL2 = tURL;
                    tURL = tURL2 + "t=" + tTime + "&type=login&rgsid=" + Dt.inst.dSid + "&rguid="+Dt.inst.dUid+"&rgusk="+Dt.inst.dSgUsk+"&tishen=mfxy";
                }
                else if (_ac == "network")
                {//联网地址的接口
                    mNetworkServer = new string[] {
                        "http://line1.s1.config.example/network/network_config_5.0.0.json",
                        "http://line1.s1.config.example/network/network_config_5.0.0.json",
                        "http://line1.s1.config.example/network/network_config_5.0.0.json"
                    };

                    long unixTime = (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000;//保证服务器请求结果是最新的
                    tURL = mNetworkServer[mNSerIndex] + "?" + unixTime;
                }
                else
                {
                    _uMain.UpdateWinWait();//开启等待框
                    tURL = Dt.inst.dlist[0].ser[mSerIndex] + Dt.inst.dServerURL + "ac.php?";
                    var tURL3 = tURL;
                    tURL = tURL3 + "t=" + tTime + "&rgsid=" + Dt.inst.dSid + "&uid=" + Dt.inst.dSgUid + "&usk=" + Dt.inst.dSgUsk + "&type=" + _ac + "&tishen=mfxy" + _param;
                }
                    var turlString = tURL;
                tRequest.Add (REQUEST_URL, turlString);


                instance.mNetworkDic.Add(tRequest, NetworkTimer.Create(false));
                if (cover)
                {
                    tRequest.Add (REQUEST_COVER, cover);
                }
                instance.StartCoroutine (instance.SendHttpWWW (tRequest));    
        }
           
        IEnumerator SendHttpWWW (Dictionary <object, object> _request)
        {
            var tRgNetwork = instance;
            var tUMain = (UMain) _request [REQUEST_UMAIN];
            while (mRequesting)
            {
                yield return null;
            }
            mRequesting = true;
            tResultURL = _request [REQUEST_URL].ToString ();
            string _ac = _request [REQUEST_AC].ToString ();
            Debug.Log ("请求:" + tResultURL.Split ('?')[0]);
                       

            //请求开始才真正开始计时,从此才真正有请求发送给服务器
            tRgNetwork.mNetworkDic[_request].timed = true;

            tWWW = new WWW (tResultURL);
            yield return (tWWW);

            if (!String.IsNullOrEmpty (tWWW.error))
            {//联网错误
                if (_ac == "network")
                {
                    yield return instance.StartCoroutine (TryNewNetwork ());
                }
                else if (Dt.inst.dlist != null && Dt.inst.dlist.Length > 0 && Dt.inst.dlist[0].ser != null && Dt.inst.dlist[0].ser.Length > 0)
                {
                        yield return instance.StartCoroutine (TryNewURL () );
                }
            }
            else
            {
                // 连接服务器成功。主要是找到第一个能成功连接的服务器

                mEndSerIndex = mSerIndex;
            }


            //已经请求一个,移除请求记录
            if (tRgNetwork.mNetworkDic.ContainsKey(_request))
            {
                tRgNetwork.mNetworkDic.Remove(_request);
            }

            if (_request.ContainsKey(REQUEST_COVER))
            {
                bool tCovered = (bool)_request [REQUEST_COVER];

                if (tCovered)
                {
                }
            }

            Dictionary <object, object> tResponse = new Dictionary<object, object> (_request);




            if (String.IsNullOrEmpty (tWWW.error))
            {
                //将字符串数据添加到字典链表
                tResponse.Add (REQUEST_DATA, tWWW.text);
            }
            else
            {
                tResponse.Add (REQUEST_ERROR, tWWW.error);
            }

            tResponse.Add (RESPONSE, tWWW.responseHeaders);
            mRequesting = false;

            RgDataDecode.DecodeHttp (tUMain, tResponse);


        }


        public IEnumerator TryNewNetwork ()
        {
            mNSerIndex++;

            if (mNSerIndex >= mNetworkServer.Length)
            {
                mNSerIndex = 0;
            } 

            if (mNSerIndex == mEndNSerIndex)
            {//如果已经是最后一个index , 则退出连接

                UWinTool.ShowTextPrompt (
                        UMain.mr, 
                        "Network Disconnect", 
                    10, 0);

                if (UMain.mr.uAccount != null)
                {//登录界面弹出联网异常
                    UMain.mr.uAccount.ShowException ();
                }  

                //退出此Coroutine
                yield break;
            }


            //替换上一个地址
            tResultURL = tResultURL.Replace (mNetworkServer [mNSerIndex  - 1 ], mNetworkServer [mNSerIndex]); 

            tWWW = new WWW (tResultURL);
            yield return (tWWW);

            if (!String.IsNullOrEmpty (tWWW.error))
            {//联网错误
                yield return instance.StartCoroutine (TryNewNetwork ());
            }
            else
            { // 连接服务器成功。主要是找到第一个能成功连接的服务器

                mEndSerIndex = mSerIndex;

                yield break;
            }

        }
        
        

        public IEnumerator TryNewURL ()
        {
            mSerIndex++;

            if (mSerIndex >= Dt.inst.dlist [0].ser.Length)
            {
                mSerIndex = 0;
            } 

            if (mSerIndex == mEndSerIndex)
            {//如果已经是最后一个index , 则退出连接

                    UWinTool.ShowTextPrompt (
                            UMain.mr, 
                            "Server Disconnect!", 
                        10, 0);

                if (UMain.mr.uAccount != null)
                {//登录界面弹出联网异常
                    UMain.mr.uAccount.ShowException ();
                }  

                    //退出此Coroutine
                    yield break;
                }


            //替换上一个地址
            int tPrevIndex = mSerIndex > 0 ? mSerIndex - 1 : Dt.inst.dlist [0].ser.Length - 1;
            tResultURL = tResultURL.Replace (Dt.inst.dlist [0].ser [tPrevIndex], Dt.inst.dlist [0].ser [mSerIndex]); 

            #if UNITY_EDITOR
            Debug.Log ("try:" + tResultURL.Split ('?')[0]);
            #endif

            tWWW = new WWW (tResultURL);
            yield return (tWWW);

            if (!String.IsNullOrEmpty (tWWW.error))
            {//联网错误
                yield return instance.StartCoroutine (TryNewURL ());
            }
            else
            { // 连接服务器成功。主要是找到第一个能成功连接的服务器

                mEndSerIndex = mSerIndex;

                yield break;
            }

        }
 
    }
}
