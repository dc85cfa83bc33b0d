/*
 * Builds a payment window with a half-transparent cover, a background sprite and a cancel button
 * that closes it, plus a separate item container clipped by a soft mask. CloseWin runs the base
 * close first and then asks UMain to remove the window.
 */
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor {
	public class UWinPay : UWin {
		private UMain mRt;
		public RgContainer mPayMain;
		public RgContainer mItemCont;
		public RgContainer mMask;
		public void Init(UMain _rt) {
			base.Init(_rt);
			mRt = _rt;
			AddStatic();
			AddItem();
		}		

		public void AddStatic() {
			mPayMain = RgCreator.CreateContainer(this, "mPayMain", 0, 0);
			UtilUI.CreateCoverLayer(mPayMain, 0xff, 0.5f, -1);
			
			Debug.Log("充值！！！！");
			RgSprite a = RgCreator.CreateSprite(mPayMain, "internalNGUI/Atlas/Base/Base", "WBg_Pay",  0, 0, 0);
			RgSprite btnCancle = RgCreator.CreateSprite(mPayMain, "internalNGUI/Atlas/Base/Base", "Btn_Cancel_1",  -192, -199, 2);
			UIEventListener btnClickListener = btnCancle.GetEventLis(true, true, true);
			btnClickListener.onClick += CloseWin;
		}

		private void AddItem() {
			// Any earlier item container is destroyed first, so a repeated call leaves only one.
			mItemCont = UtilG.Destory(mItemCont);
			mItemCont = RgCreator.CreateContainer(this, "mItemCont", 0, 0);		
			mMask = UtilUI.CreateMask(mItemCont, new Vector3(0, 0, 0), new Vector4(0f, 31, 643f, 310f), 2, UIDrawCall.Clipping.SoftClip);
		}

		public void CloseBtn(GameObject _go) {
			// The clicked listener's parameter must hold an RDPayratio.PList; its i is sent as
			// parameter a of the p1 request.
			RDPayratio.PList info = (RDPayratio.PList)RgView.GetListener(_go).parameter;
			Debug.Log("tItem.g=====================" + info.g);
			RgNetwork.SendHttp(mRt, "action5", "&key=p1&a=" + info.i, 1);
		}

		public override void CloseWin(GameObject _go) {
			base.CloseWin(_go);
			mRt.RemoveWinPay();
		}
	}
}
