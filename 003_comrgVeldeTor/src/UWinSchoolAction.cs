/*
 * Shows a scrollable list of school activities, with one Actives per entry of
 * Dt.inst.dSchoolAction.ts. Init calls ReFreshList, AddStatic and AddActionMessage in that order;
 * on the first Init mActives is still null, so ReFreshList does nothing. Start sends an "e1"
 * action for the clicked entry. UpdateDataWhenStart switches a row to its running state with a
 * countdown, and UpdateData returns it to idle.
 */
using com.rg.VeldeTor;
using UnityEngine;
using System;

namespace com.rg.VeldeTor {
public class UWinSchoolAction : UWin 
{					//活动列表面板
	
	UMain mRt;
	public RgContainer mWinCont;
	
	public UIScrollView scrollView;
	
	RgContainer mMessageCont;
	RgContainer mMessageMask;
	
	RgSprite tBg09;
	
	public Actives[] mActives;
	
	public override void Init(UMain _rt)
	{
		base.Init(_rt);
		mRt = _rt;
		ReFreshList();
		AddStatic();
		AddActionMessage();
		
	}
	
	public void ReFreshList()
	{
		if(null != mActives)
		{
			// Copies each server flag onto its row, so ts must have at least as many entries as
			// mActives.
			for(int i = 0;i < mActives.Length;i++){
				mActives[i].flag = Dt.inst.dSchoolAction.ts[i].flag;
			}
		}
	}
	
	public void AddStatic()
	{
		mWinCont = RgCreator.CreateContainer (this, "mSchoolActionMain", 
		                                      0, 0 );
		UtilUI.CreateCoverLayer( mWinCont, 0xFF, 0.5f, -1 );
		
		mMessageCont = UtilG.Destory<RgContainer>(mMessageCont);
		mMessageCont = RgCreator.CreateContainer(mWinCont, "mLabelMessage", 0, 10, 0);
		
		// The mask clips the list to 630 by 310, inside the 640 by 330 tBg09 frame created below.
		mMessageMask = UtilUI.CreateMask(mMessageCont,
		                                 new Vector3(0,0,0), 
		                                 new Vector4(0,0,630,310),
		                                 4,UIDrawCall.Clipping.SoftClip);
		RgTexture bg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bg_01", "bg_01", 0, 0, 0);
		RgSprite labelBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "edu_namebot2", 
		                                          0, 215, 1
		                                          );
		RgLabel name = RgCreator.CreateText(mWinCont, MultiLanguage.inst.Format("479"), -230, 215, 2, 30, UIWidget.Pivot.Center, true);
		tBg09 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_09",
		                                        0, 10, 1
		                                       );
		tBg09.SetStyle(UIBasicSprite.Type.Sliced);
		tBg09.SetWH(640, 330);
		RgSprite closeBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 
		                                           0, -200, 1);
		closeBtn.SetStyle(UIBasicSprite.Type.Sliced);
		closeBtn.SetWH(204, 77);
		RgLabel closeName = RgCreator.CreateText(mWinCont, MultiLanguage.inst.Format("487"), 0, -200, 2, 40, UIWidget.Pivot.Center, true);
		UIEventListener closeBtnLis = closeBtn.GetEventLis(true, false, true);
		closeBtnLis.onClick += delegate(GameObject _go) {
			CloseWin(_go);
		};
	}
	
	public override void CloseWin(GameObject _go)
	{
		base.CloseWin(_go);
		mWinCont = UtilG.Destory<RgContainer>(mWinCont);
	}
	
	public void AddActionMessage()
	{
		// Both arrays are sized to the ts count, so index i in mActives, conts and ts refers to
		// the same activity.
		mActives = new Actives[Dt.inst.dSchoolAction.ts.Count];
		RgContainer[] conts = new RgContainer[Dt.inst.dSchoolAction.ts.Count];
		for(int i = 0; i < Dt.inst.dSchoolAction.ts.Count; i ++)
		{
			mActives[i] = new Actives(mMessageMask, i, this);
			conts[i] = mActives[i].tCont;
		}
		// All rows fade in together. The scroll view is created and drag is attached only in the
		// completion callback, so the scroll view does not exist until the fade ends.
		UtilUI.SetAlphaTween(conts, 300, 4, 0.3f, 0.1f, 
		                     delegate() {
			scrollView = mMessageMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical,
			                             UIWidget.Pivot.Top,5,true,UIScrollView.DragEffect.MomentumAndSpring);
			for(int i = 0;i < mActives.Length; i++)
			{
				mActives[i].tCont.SetDrag(scrollView);
			}
			tBg09.SetDrag(scrollView);
		}, UITweener.Method.EaseOut, 0);
		
	}
	
	public void Start(GameObject _go)
	{
		
		// The listener parameter is the row index. It picks the activity id that is sent and is
		// also passed as the last SendHttp argument.
		int index = (int)RgView.GetListener(_go).parameter;

		RgNetwork.SendHttp(mRt, "action", "&key=e1&a="+Dt.inst.dSchoolAction.ts[index].i, index);
	}
	
	
	
	public void UpdateData(int i)
	{
		// Idle state: the start button is shown, the started marker and timer are hidden, and the
		// state text is grey.
		mActives[i].mStartBtn.active = true;
		mActives[i].tIsStarted.active = false;
		mActives[i].mState.Text = MultiLanguage.inst.Format("481");
		mActives[i].mState.SetColor(0x555555FF);
		mActives[i].mTimeLabel.active = false;
	}
	
	public void UpdateDataWhenStart(int idx)
	{
		mActives[idx].mStartBtn.active = false;
		mActives[idx].tIsStarted.active = true;
		mActives[idx].mState.Text = MultiLanguage.inst.Format("480");
		mActives[idx].mState.SetColor(0xFF992DFF);
		mActives[idx].mTimeLabel.Text = string.Empty;
		// The flag, converted to int, is the countdown start. UpdateData and idx are passed along
		// so the row can go back to idle through UpdateData(idx).
		UtilUI.CountDownWithInt(mActives[idx].tCont, UtilG.ConvertToInt32(Dt.inst.dSchoolAction.ts[idx].flag), mActives[idx].mTimeLabel, UpdateData, null, idx);
		mActives[idx].mTimeLabel.active = true;

	}
	
	
	
}

}
