/*
 * Builds one row of the school-action list inside the given mask container and sets it up from
 * Dt.inst.dSchoolAction.ts[i].flag. Any value other than "0" shows the running state and a
 * countdown with the start button hidden. "0" shows the idle state with the timer and running
 * label hidden.
 */
using UnityEngine;
using com.rg.VeldeTor;

namespace com.rg.VeldeTor
{
	public class Actives {
		public  RgLabel			mState;				// 状态
		public  RgLabel			mTimeLabel;			// 定时器
		public  RgSprite		mStartBtn;			// 开始按钮
		public  RgContainer		tCont;
		public  RgLabel 		tIsStarted;
		public string[]			items;
		public string 			flag;
		/// <summary>
		/// Rows step down 100 units from y = 110, so row 0 sits at 110 and row 2 at -90.
		/// </summary>
		public Actives (RgContainer	mMessageMask,int i,UWinSchoolAction uWinSchoolAction)
		{
			// The row's widgets: state, countdown, the start button (its parameter is the row index)
			// and the running label in the button's place.
			tCont = RgCreator.CreateContainer(mMessageMask, "tCont", 0, 110 - i * 100, 2);
			mState = RgCreator.CreateText(tCont, string.Empty, -200, 0, 3, 25);
			mTimeLabel = RgCreator.CreateText(tCont, string.Empty, 20, 0, 3, 25);
			mStartBtn = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 220, 0, 3);
			RgCreator.CreateText(mStartBtn.tf, "开始", 0, 0, 4, 30);
			UIEventListener tStartLis = mStartBtn.GetEventLis(true, false, true);
			tStartLis.parameter = i;
			tStartLis.onClick += uWinSchoolAction.Start;
			tIsStarted = RgCreator.CreateText(tCont, MultiLanguage.inst.Format("480"), 220, 0, 3, 25);
			// The flag doubles as the countdown's integer start value; the row index is passed
			// along with uWinSchoolAction.UpdateData as the callback.
			if(Dt.inst.dSchoolAction.ts[i].flag != "0"){
				mState.Text = MultiLanguage.inst.Format("480");
				mState.SetColor(0xFF992DFF);
				mStartBtn.active = false;
				UtilUI.CountDownWithInt(tCont , UtilG.ConvertToInt32(Dt.inst.dSchoolAction.ts[i].flag),mTimeLabel ,uWinSchoolAction.UpdateData, null,i);
			}else{
				mState.Text = MultiLanguage.inst.Format("481");
				mState.SetColor(0x555555FF);
				mTimeLabel.active = false;
				tIsStarted.active = false;
			}
		}
	}
}
