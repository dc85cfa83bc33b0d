/*
 * Shows the school-policy window: AddStatic builds the dimmed background, title, frame and close
 * button, then AddPolicyMessage rebuilds the clipped, vertically scrolling list with one Policies
 * entry per item of Dt.inst.dSchoolPolicy.ts. Start sends an "e3" action request for a row.
 * ReFresh asks for confirmation first, and SureToRefresh then sends "e4". RefreshData flips one
 * row between a countdown state and a cost state and swaps its button handler to match, and
 * UpdateData rebuilds the whole list.
 */
using UnityEngine;
using System;
using com.rg.VeldeTor;

namespace com.rg.VeldeTor
{
	public class UWinSchoolPolicy : UWin {
		private UMain 					mRt;
		public  RgContainer				mWinCont; 		// 背景
		private RgContainer				mMessageCont;	// 消息框
		private RgContainer				mMessageMask;
		public UIScrollView 			scrollView;

		#region VeldeTor

		public Policies[]				mPolicies;				// 政策存放					
		/// <summary>
		/// Holds one row's widgets, its button listener and its comma-separated flags; the window
		/// reads these fields by row index.
		/// </summary>
		public class Policies{
			public  RgSprite			tStart_Btn;  			// 开始按钮
			public  RgLabel 			tStart_Txt;  			// 开始按钮
			public  RgLabel 			tState_Txt;  			// 状态开关
			public  RgLabel 			tTime_Label;  			// 政策定时

			public RgLabel				tCost_Txt;
			public RgSprite				tCost_gold;

			public UIEventListener		tStart;
			public  RgContainer			tCont;

			public RgLabel[] 			mLabels = new RgLabel[2];

			public string[] 			tFlags;					// 政策状态
			public Policies(RgContainer	mMessageMask,int i,UWinSchoolPolicy uWinSchoolPolicy)
			{
			}
		}

		/// <summary>
		/// Keeps the row index between ReFresh and SureToRefresh, because the confirmation callback
		/// takes no arguments.
		/// </summary>
		private int 					idx;

		#endregion
		public override void Init (UMain _uMain) {
			base.Init (_uMain);
			this.mRt = _uMain;
			ReFreshList();
			AddStatic();
		}
		
		public void ReFreshList()
		{
			if(mPolicies != null)
			{
				for(int i = 0; i < mPolicies.Length; i++)
				{
					// Row i reads entry i of the policy data, so the data must hold at least as
					// many entries as there are rows.
					mPolicies[i].tFlags = Dt.inst.dSchoolPolicy.ts[i].flag.Split(',');
				}
			}
			
		}
		
		public void AddStatic()
		{
			mWinCont = RgCreator.CreateContainer(this, "mSchoolPolicyMain");
			UtilUI.CreateCoverLayer (mWinCont, 0x000000FF, 0.5f);  
			Debug.Log ("学园政策");
			RgTexture im = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bg_01", "bg_01");
			RgSprite bottom = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "edu_namebot2", 0, 215, 1, UIWidget.Pivot.Center);
			RgLabel label = RgCreator.CreateText(mWinCont,MultiLanguage.inst.Format("794"), -230, 215, 2, 30);

			RgSprite 			scrollViewBar = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_09", 0, 10, 1);
			scrollViewBar.SetStyle(UIBasicSprite.Type.Sliced);
			scrollViewBar.SetWH(640, 330);

			RgSprite 			bg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 0, -200, 1, UIWidget.Pivot.Center);
			bg.SetStyle(UIBasicSprite.Type.Sliced);
			bg.SetWH(204, 77);
			RgLabel 			label_Exp = RgCreator.CreateText(mWinCont, MultiLanguage.inst.Format("487"), 0, -200, 2, 40);
			bg.GetEventLis().onClick += this.CloseWin;

			AddPolicyMessage();
		}
		public override void CloseWin(GameObject _go)
		{
			base.CloseWin(_go);
			Debug.Log ("关闭了=================");
			mWinCont = UtilG.Destory(mWinCont);
		}
		
		public void AddPolicyMessage()
		{
			// The previous list container is destroyed first, so UpdateData can call this again
			// without stacking a second list on the first.
			mMessageCont = UtilG.Destory(mMessageCont);
			mMessageCont = RgCreator.CreateContainer(mWinCont, "mLabelMessage", 0, 10);
			mMessageMask = UtilUI.CreateMask (mMessageCont, new Vector3(0,0f,0f), new Vector4 (0, 0, 630, 310), 4, UIDrawCall.Clipping.SoftClip);
			mPolicies = new Policies[Dt.inst.dSchoolPolicy.ts.Count];

			RgContainer[] mContainer = new RgContainer[Dt.inst.dSchoolPolicy.ts.Count];
			for (int i = 0; i <  Dt.inst.dSchoolPolicy.ts.Count; i++)
			{
				mPolicies[i] = new Policies(mMessageMask, i, this);
				mContainer[i] = mPolicies[i].tCont;
			}
			// No callback is given, so the scroll view below is set up at once while the fade
			// runs.
			UtilUI.SetAlphaTween (mContainer, 300, 4, 0.3f, 0.1f, null);
			
			scrollView = mMessageMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
			
			for (int i = 0; i < mPolicies.Length; i++) {
				mPolicies[i].tCont.SetDrag(scrollView);
			}
		}

		/// <summary>
		/// 开始执行
		/// </summary>
		public void Start(GameObject _go)
		{
			// This local idx hides the field; only ReFresh stores into the field.
			int idx = (int)RgView.GetListener(_go).parameter;
			Debug.Log ("开始！");
			RgNetwork.SendHttp(mRt, "action", "&key=e3&a="+Dt.inst.dSchoolPolicy.ts[idx].i,idx);
		}

		/// <summary>
		/// 确认刷新政策
		/// </summary>
		public void ReFresh(GameObject _go)
		{
			idx = (int)RgView.GetListener(_go).parameter;
			// The confirm dialog calls SureToRefresh, which reads the idx just stored.
			UWinTool.ConfirmWin(mWinCont,MultiLanguage.inst.Format("853"),SureToRefresh);
			Debug.Log ("刷新！");
		}
		public void SureToRefresh()
		{
			RgNetwork.SendHttp(mRt, "action", "&key=e4&a="+Dt.inst.dSchoolPolicy.ts[idx].i,idx);
		}
		/// <summary>
		/// 刷新政策
		/// </summary>
		public void RefreshData(int idx)
		{
			// Whether the cost gold is showing decides the current state: shown means the row
			// switches to the countdown, hidden means it switches back to the cost display.
			if(mPolicies[idx].tCost_gold.active){
				mPolicies[idx].tCost_gold.active 	= false;
				mPolicies[idx].tCost_Txt.active  	= false;
				mPolicies[idx].tTime_Label.active 	= true;
				// The flag is read as the countdown's integer start value, and RefreshData itself
				// is passed as the callback with the same row index.
				UtilUI.CountDownWithInt(mPolicies[idx].tCont , UtilG.ConvertToInt32(Dt.inst.dSchoolPolicy.ts[idx].flag),
				                        mPolicies[idx].tTime_Label ,RefreshData,null,idx);
				mPolicies[idx].tState_Txt.Text 		= MultiLanguage.inst.Format("511");
				mPolicies[idx].tState_Txt.SetColor(Color.black);
				mPolicies[idx].tStart_Txt.Text 		= MultiLanguage.inst.Format("509");

				// Clearing onClick before adding keeps exactly one handler, so repeated toggles
				// never leave both Start and ReFresh attached.
				mPolicies[idx].tStart.onClick 		= null;
				mPolicies[idx].tStart.onClick 		+= ReFresh;
			}else{
				mPolicies[idx].tCost_gold.active 	= true;
				mPolicies[idx].tCost_Txt.active 	= true;
				mPolicies[idx].tTime_Label.active 	= false;
				mPolicies[idx].tState_Txt.Text 		= MultiLanguage.inst.Format("510");
				mPolicies[idx].tState_Txt.SetColor(0xFF992DFF);
				mPolicies[idx].tStart_Txt.Text 		= MultiLanguage.inst.Format("508");

				mPolicies[idx].tStart.onClick 		= null;
				mPolicies[idx].tStart.onClick 		+= Start;
			}
		}
		
		public void UpdateData()
		{
			Debug.Log("刷新面板");
			AddPolicyMessage();
		}
	}
}
