/*
 * Builds the tax window: a fixed layout with a silver counter and a collect button, plus a
 * scrolling list of message rows. Init calls AddStatic, which lays out the window, creates the
 * mask and scroll view, and then calls RefreshMessages. RefreshMessages copies the server entries
 * in Dt.inst.dTax.ts into text-only MessagesForTax objects. AddMessage then builds at least three
 * UI rows, fills the first ones from those entries, and pads the rest with random chatter text.
 * The collect button sends an "action" request with key c10, and ChangeMoney redisplays
 * dTax.silver.
 */
using UnityEngine;


namespace com.rg.VeldeTor
{
	public class UWinTax : UWin
	{
		#region
		private UMain mRt;
		public RgContainer mWinCont;
		
		public RgContainer mMessageMask;

		public UIScrollView scrollView;

		public RgSprite tBg09;
        //服务器带回的ts
        public MessagesForTax[] mMessagesForTax;
        //显示消息UI
        public MessagesForTax[] mMessagesForTaxUI;
		/// <summary>
		/// Number of server entries copied, or 0 when dTax.ts is null. Rows at or past this index
		/// get chatter text.
		/// </summary>
		public int tTsLong;

		public RgLabel tSmallGold_Txt;
		#endregion

		public override void Init (UMain _uMain)
		{
			base.Init (_uMain); 
			mRt = _uMain;

			AddStatic();
		}

		public void AddStatic()
		{
			// Destroying the old container first lets AddStatic run again without stacking
			// windows.
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mMailMain", 0, 0, 0);

			UtilUI.CreateCoverLayer(mWinCont, 0x000000FF, 0.5f, -1);
			RgTexture mMainBg05 = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bj_02" , "bj_02", 0 ,0 , 0, UIWidget.Pivot.Center, false);
			RgSprite mBtnclose = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_close4", 497, 268, 3, UIWidget.Pivot.Center);
			UIEventListener mLisclose = mBtnclose.GetEventLis (true, false, true);
			mLisclose.onClick += CloseWin;

			//win背景
			RgTexture mMainBackground = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bg_03", "bg_03", 0, 270, 2, UIWidget.Pivot.Center, false);
			RgSprite mBg01 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_16", -455, 272, 3, UIWidget.Pivot.Center);
			RgSprite mTitle01 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "shuishouchubei", -455, 272, 4, UIWidget.Pivot.Center);
			//小背景
			RgSprite mSmallBg07 = RgCreator.CreateSprite(mMainBg05.tf, "internalNGUI/Atlas/Base/Base", "bg_29", -433, -45, mMainBg05.Depth + 1 , UIWidget.Pivot.Center);
			mSmallBg07.SetStyle(UIBasicSprite.Type.Sliced);
			mSmallBg07.SetWH(265,500);
			RgTexture mSmallBg08 = RgCreator.CreateTexture(mSmallBg07.tf, "externalNGUI/Textures/taxbot2", "taxbot2", 0, 50, mSmallBg07.Depth + 1, UIWidget.Pivot.Center, false);
			RgSprite mGold = RgCreator.CreateSprite(mSmallBg07.tf, "internalNGUI/Atlas/Base/Base", "Tax_gold" ,0 , -50, mSmallBg07.Depth + 2, UIWidget.Pivot.Center);
			RgSprite mSmallGold = RgCreator.CreateSprite(mSmallBg07.tf, "internalNGUI/Atlas/Base/Base", "gold", -90 , -165, mSmallBg07.Depth + 1, UIWidget.Pivot.Center);
			tSmallGold_Txt = RgCreator.CreateText(mSmallBg07.tf, Dt.inst.dTax.silver , 20 , -165,mSmallBg07.Depth + 1, 25, UIWidget.Pivot.Center);
			tSmallGold_Txt.SetColor(0x555555FF);
			RgSprite mBtnDoit = RgCreator.CreateSprite(mSmallBg07.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0, -215, mSmallBg07.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener mGetLis = mBtnDoit.GetEventLis (true, false, true);
			mGetLis.onClick += Get;
			RgLabel mgetDoitTxt = RgCreator.CreateText(mBtnDoit.tf, MultiLanguage.inst.Format("2360"), 0, 0, mBtnDoit.Depth + 1, 25, UIWidget.Pivot.Center); 
            //大背景
			RgSprite mBigBg08 = RgCreator.CreateSprite(mMainBg05.tf, "internalNGUI/Atlas/Base/Base", "bg_29", 133, -45, mMainBg05.Depth + 1 , UIWidget.Pivot.Center);
			mBigBg08.SetStyle(UIBasicSprite.Type.Sliced);
			mBigBg08.SetWH(865,500);
			RgSprite mBigtopbg00 = RgCreator.CreateSprite(mBigBg08.tf, "internalNGUI/Atlas/Base/Base", "bt_02", 0, 210, mBigBg08.Depth + 1, UIWidget.Pivot.Center);
			// The comma-separated parts of dTax.bhour are passed as the arguments of text "2359".
			RgLabel mDataLabel = RgCreator.CreateText(mBigtopbg00.tf, MultiLanguage.inst.Format("2359", Dt.inst.dTax.bhour.Split(','))  , -100, 0, mBigtopbg00.Depth + 1, 25, UIWidget.Pivot.Center);
			tBg09 = RgCreator.CreateSprite(mBigBg08.tf, "internalNGUI/Atlas/Base/Base", "bg_09", 0, -30, mBigBg08.Depth + 1 , UIWidget.Pivot.Center);
			tBg09.SetStyle(UIBasicSprite.Type.Sliced);
			tBg09.SetWH(830,400);

			// Rows are created under this mask, so the mask and scrollView must exist before
			// RefreshMessages runs.
			mMessageMask = UtilUI.CreateMask(mWinCont, new Vector3(133,-75,0), new Vector4(0,0,830,380), 5, UIDrawCall.Clipping.SoftClip);
			scrollView = mMessageMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true);
			//创建本地税务信息


            RefreshMessages();



        }

        public void RefreshMessages()
        {

            if (Dt.inst.dTax.ts != null)
            {
                // Built with the text-only constructor, so no UI is made for these objects.
                mMessagesForTax = new MessagesForTax[Dt.inst.dTax.ts.Count];
                for (int i = 0; i < Dt.inst.dTax.ts.Count; i++)
                {
                    mMessagesForTax[i] = new MessagesForTax(Dt.inst.dTax.ts[i]);
                }
                tTsLong = Dt.inst.dTax.ts.Count;

            }
            else
            {
                tTsLong = 0;
            }
            // At least three rows are always shown. With one server entry, the UI array still has
            // length 3.
            mMessagesForTaxUI = new MessagesForTax[Mathf.Max(tTsLong,3)];
            AddMessage();
        }

		//生成本地的消息
        public void AddMessage()
		{
			for (int i = 0; i < mMessagesForTaxUI.Length; i++)
			{
				mMessagesForTaxUI[i] = new MessagesForTax(i,this);
			}

			// Lets a drag on the list background scroll the list as well.
			tBg09.SetDrag(scrollView);

            for (int i = 0; i < tTsLong; i++)
            {
                // Row i shows server entry i. Rows start at y=130 and step down by 130, so three
                // rows sit at 130, 0 and -130.
                mMessagesForTaxUI[i].tMessage.Text = mMessagesForTax[i].mMessage;
                mMessagesForTaxUI[i].tTime.Text = mMessagesForTax[i].mTime;
                mMessagesForTaxUI[i].tTitle.Text = "事故" ;
            }

            //一开始不到三个，补
			for(int i = tTsLong ; i < mMessagesForTaxUI.Length ; i ++)
			{
				// Integer Random.Range excludes its upper bound, so the text key is one of 1472 to
				// 1486.
				mMessagesForTaxUI[i].tMessage.Text = MultiLanguage.inst.Format(UnityEngine.Random.Range(1472,1487).ToString());
				mMessagesForTaxUI[i].tTime.Text = string.Empty;
				mMessagesForTaxUI[i].tTitle.Text = "闲聊";
            }

        }
		//点击征税
		public void Get(GameObject _go)
		{
            // Only sends the request; the silver label changes when ChangeMoney is called.
            RgNetwork.SendHttp(mRt, "action", "&key=c10", 0);
		}


        //更新收到的钱
        public void ChangeMoney()
		{
			// Reads silver again from the shared tax data.
			tSmallGold_Txt.Text = Dt.inst.dTax.silver;
		}
			
        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            // After the base close, the owner is told to drop this window.
            mRt.RemoveWinTax();
        }


    }

    /// <summary>
    /// Used in two ways: the (id, window) constructor builds one UI row, and the RDTax.Ts
    /// constructor only holds text, leaving the UI fields null.
    /// </summary>
    public class MessagesForTax
    {

        public RgSprite tBg;
        public RgLabel tTitle;
        public RgLabel tMessage;
        public RgLabel tTime;

        public string mTitle = string.Empty;
        public string mTime = string.Empty;
        public string mMessage = string.Empty;
		//第几行
        public MessagesForTax(int id , UWinTax uWinTax)
        {
            // The row's y is 130 - id*130, and the row is parented to the window's mask.
            tBg = RgCreator.CreateSprite(uWinTax.mMessageMask, "internalNGUI/Atlas/Base/Base", "bg_29", 0, 130 - id*130, 1, UIWidget.Pivot.Center);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH(800, 120);
            RgTexture tTexture = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/tax_top", "tax_top", 0, 32, tBg.Depth + 1, UIWidget.Pivot.Center, false);

            tTitle = RgCreator.CreateText(tTexture.tf, string.Empty, -380, 0, tTexture.Depth + 1, 25, UIWidget.Pivot.Left);

            tTime = RgCreator.CreateText(tTexture.tf, string.Empty, 350, 0, tTexture.Depth + 1, 25, UIWidget.Pivot.Right);

            tMessage = RgCreator.CreateText(tBg.tf, string.Empty, -380, -10, tBg.Depth + 1, 25, UIWidget.Pivot.Left);
            tMessage.SetColor(0x555555FF);
            tMessage.SetMaxWidth(760);

            // Registering each row with the scroll view lets drags on it scroll the list.
            tBg.SetDrag(uWinTax.scrollView);

        }

        /// <summary>
        /// 服务器下发信息赋值
        /// </summary>
        /// <param name="netData"></param>
        public MessagesForTax(RDTax.Ts netData)
        {
            mTitle = string.Empty;
            // The time is converted with UtilUI.GetTime. mTitle stays empty, because AddMessage
            // sets the shown title itself.
            mTime = UtilUI.GetTime(netData.time); ;
            mMessage = netData.info;
        }

    }
}
