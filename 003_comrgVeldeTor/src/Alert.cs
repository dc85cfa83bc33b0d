/*
 * Shows a news alert panel that switches between a one-line view and a five-line view of the
 * strings in mRt.alertarr. Init stores the UMain and then builds both layers. AddStatic draws the
 * background and toggle button, and addNews draws the text. Both branch on isOneNews, so they are
 * always rebuilt together. The toggle button carries the mode to switch to, ClickBtn applies it
 * and redraws, and replaceArr pushes a new string onto the front of alertarr without redrawing.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	public class Alert : UWin
	{
		private UMain mRt;
		public RgContainer mAlartMain;
		private RgContainer mNewsMain;
		/// <summary>
		/// Starts in the one-line view. True gives the Alert_Up layout at y -219, and false gives
		/// the Alert_Down layout at y -141.
		/// </summary>
		private bool isOneNews = true;
		private RgSprite mBg;
		private RgSprite mBtn;

		public Alert ()
		{

		}

		public void Init(UMain _rt)
		{
			mRt = _rt;
			AddStatic ();
			addNews ();
		}

		public void AddStatic()
		{
			mAlartMain = UtilG.Destory<RgContainer>(mAlartMain);
			mAlartMain = RgCreator.CreateContainer(this, "mAlartMain", 0f, 0f, 0, 0f);	
			mBg = RgCreator.CreateSprite(mAlartMain, "internalNGUI/Atlas/Base/Base", "Alert_Bg", 0f, 0f, 0, UIWidget.Pivot.Center);
			mBg.SetWH (410f, 104f);
			if (isOneNews) {
				mBtn = RgCreator.CreateSprite (mAlartMain, "internalNGUI/Atlas/Base/Base", "Alert_Up", 0f, -219f, 0, UIWidget.Pivot.Center);
				UIEventListener eventLis = mBtn.GetEventLis (true, true, true);
				// The one-line view's button carries false, so a click opens the five-line view.
				// The other branch carries true, which switches back.
				eventLis.parameter = false;
				eventLis.onClick += ClickBtn;
				mBg.X = -176f;
				mBg.Y = -277f;
			} else {
				mBtn = RgCreator.CreateSprite (mAlartMain, "internalNGUI/Atlas/Base/Base", "Alert_Down", 0f, -141f, 0, UIWidget.Pivot.Center);
				UIEventListener eventLis = mBtn.GetEventLis (true, true, true);
				eventLis.parameter = true;
				eventLis.onClick += ClickBtn;
				mBg.X = -176f;
				mBg.Y = -198f;
			}
		}

		public void addNews()
		{
			mNewsMain = UtilG.Destory<RgContainer> (mNewsMain);
			if (isOneNews) {
				mNewsMain = RgCreator.CreateContainer (this, "mNewsMain", 0f, -219f, 0, 0f);
				if (mRt.alertarr != null && mRt.alertarr.Count >= 1) {
					RgLabel txt1 = RgCreator.CreateText (mNewsMain, string.Empty, -370f, -16f, 10, 12, UIWidget.Pivot.TopLeft, true);
					txt1.SetColor (0x3366FF);
					// Only the first non-null entry is shown. If every entry is null, the label
					// keeps its empty text.
					for (int i = 0; i < mRt.alertarr.Count; i++) {
						if (mRt.alertarr [i] != null) {
							txt1.Text = mRt.alertarr [i];
							break;
						}
					}
				}
			} else {
				mNewsMain = RgCreator.CreateContainer (this, "mNewsMain", 0f, -141f, 0, 0f);
				// Reads indexes 0 to 4 directly, so a non-null alertarr needs at least five slots.
				// A null slot keeps the default label text.
				for (int i = 0; i < 5; i++) {
					RgLabel txt1 = RgCreator.CreateText (mNewsMain, "院长 驾到主持工作", -370f, -16 - i * 20, 10, 12, UIWidget.Pivot.TopLeft, true);
					txt1.SetColor (0x3366FF);
					if (mRt.alertarr != null && mRt.alertarr [i] != null) {
						txt1.Text = mRt.alertarr [i];
					}
				}
			}

		}

		private void ClickBtn(GameObject _obj)
		{
			bool tmpB = (bool)RgView.GetListener (_obj).parameter;
			isOneNews = tmpB;
			AddStatic ();
			addNews ();
		}

		public void replaceArr(string str)
		{
			// Moves each entry one slot toward the end and puts the new string at index 0. The old
			// entry at index 4 is dropped. This needs at least five slots.
			for (int i = 4; i > 0; i--) {
				mRt.alertarr [i] = mRt.alertarr [i - 1];
			}
			mRt.alertarr [0] = str;
		}


	}
}
