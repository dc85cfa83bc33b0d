/*
 * Shows the school-magic window: AddStatic builds the dimmed background, title, clipping mask and
 * close button, then AddMagicMessage creates one MessageForSchoolMagic row per entry in
 * Dt.inst.dSchoolMagic.ts and fades them in. Row i always reads entry i of that list, so rows and
 * data share one index. Pressing a row's unlock button sends an "e2" action request for that row,
 * and ChangeState(id) switches the row to its unlocked look. ReFreshList re-reads each row's
 * comma-separated flags and sets its black cover.
 */
using UnityEngine;
using System;
using com.rg.VeldeTor;

namespace com.rg.VeldeTor
{
	public class UWinSchoolMagic : UWin {
		public UMain 					mRt;
		public RgContainer 				mWinCont; 				// 背景
		public RgContainer				mMessageCont;			// 消息框
		public RgContainer				mMessageMask;
		public UIScrollView 			scrollView;
		public MessageForSchoolMagic[] 	mMessageForSchoolMagic;
		public RgSprite 				tStart_Btn;  			// 开始按钮
		public RgLabel 					tStart_Txt;  			// 开始按钮
		public RgLabel 					tState_Txt;  			// 状态开关
		private NewBoard				mBoard;

		public override void Init (UMain _rt) {
			base.Init (_rt);
			this.mRt = _rt;
			// Runs before AddStatic; while mMessageForSchoolMagic is still null it returns without
			// doing anything.
			ReFreshList();
			AddStatic();
		}
		
		public void ReFreshList()
		{
			if(mMessageForSchoolMagic != null)
			{
				for(int i = 0; i < mMessageForSchoolMagic.Length; i++)
				{
					// Row i reads entry i, so the data list must hold at least as many entries as
					// there are rows.
					mMessageForSchoolMagic[i].flags = Dt.inst.dSchoolMagic.ts[i].flag.Split(',');
					// Each pass overwrites tBlack, so only the last flag decides: "1,0" leaves the
					// cover on, "0,1" turns it off.
					foreach(string a in mMessageForSchoolMagic[i].flags)
					{
						if(a == "0")
						{
							mMessageForSchoolMagic[i].tBlack.active = true;
						}else{
							mMessageForSchoolMagic[i].tBlack.active = false;
						}
					}
				}
			}
		}

		public void AddStatic()
		{
			mWinCont = RgCreator.CreateContainer(this, "mSchoolActionMain");
			mWinCont.SetPanel().depth = 3;
			UtilUI.CreateCoverLayer (mWinCont, 0x000000FF, 0.5f);  
			Debug.Log ("学园魔法");
			// The rows are parented to this mask, which clips them to a 630 by 300 area placed 10
			// units up.
			mMessageMask = UtilUI.CreateMask (mWinCont, new Vector3 (0, 10f), new Vector4 (0, 0, 630, 300), 4, UIDrawCall.Clipping.SoftClip);
			RgTexture im = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/bg_01", "bg_01");
			RgSprite bottom = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "edu_namebot2", 0, 215, 1, UIWidget.Pivot.Center);
			RgLabel label = RgCreator.CreateText(mWinCont,MultiLanguage.inst.Format("512"), -230, 215, 2, 30);

			RgSprite 			bg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 0, -200, 1, UIWidget.Pivot.Center);
			bg.SetStyle(UIBasicSprite.Type.Sliced);
			bg.SetWH(204, 77);
			RgLabel 			label_Exp = RgCreator.CreateText(mWinCont, MultiLanguage.inst.Format("487"), 0, -200, 2, 40);
			// The sliced button at the bottom is the close control.
			bg.GetEventLis().onClick += this.CloseWin;

			AddMagicMessage();
		}

		public override void CloseWin(GameObject _go)
		{
			base.CloseWin(_go);
			Debug.Log ("关闭了=================");
			mWinCont = UtilG.Destory(mWinCont);
		}

		public void AddMagicMessage()
		{
			// Both arrays are sized from the data count; mContainer only gathers each row's
			// container for the fade.
			mMessageForSchoolMagic = new MessageForSchoolMagic[Dt.inst.dSchoolMagic.ts.Count];
			
			RgContainer[] mContainer = new RgContainer[Dt.inst.dSchoolMagic.ts.Count];
			for (int i = 0; i <  Dt.inst.dSchoolMagic.ts.Count; i++)
			{
				mMessageForSchoolMagic[i] = new MessageForSchoolMagic(i, this);
				mContainer[i] = mMessageForSchoolMagic[i].tCont;
			}
			
			// The scroll view and its drag bar are built only after the alpha tween on the row
			// containers finishes; the rows are bound to it there.
			UtilUI.SetAlphaTween (mContainer, 300, 4, 0.3f, 0.1f, delegate() { 
				scrollView = mMessageMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
				RgSprite 			scrollViewBar = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_09", 0, 10, 1);
				scrollViewBar.SetStyle(UIBasicSprite.Type.Sliced);
				scrollViewBar.SetWH(640, 330);
				scrollViewBar.SetDrag(scrollView);
				for (int i = 0; i < mMessageForSchoolMagic.Length; i++) {
					// Each row container is bound to the scroll view so a drag that starts on a
					// row also scrolls the list.
					mMessageForSchoolMagic[i].tCont.SetDrag(scrollView);
				}
			});
		}

		public void Unlock(GameObject _go)
		{
			// The listener parameter is the row index set in the MessageForSchoolMagic
			// constructor; it picks the entry whose i value goes into the request and is also
			// passed as SendHttp's last argument.
			int idx = (int)RgView.GetListener(_go).parameter;
			RgNetwork.SendHttp(mRt, "action", "&key=e2&a="+ Dt.inst.dSchoolMagic.ts[idx].i, idx);
		}

		public void ChangeState(int id)
		{
			// The unlock button is hidden and the unlocked label shown in its place, and the state
			// text gets the same "514" string in green.
			mMessageForSchoolMagic[id].tUnlocked.active = false;
			mMessageForSchoolMagic[id].tIsUnlocked.active = true;

			mMessageForSchoolMagic[id].tState.Text = MultiLanguage.inst.Format("514");
			mMessageForSchoolMagic[id].tState.SetColor(Color.green);

			// The constructor leaves tItem empty, so this loop hides nothing unless the array is
			// replaced.
			for (int i = 0; i < mMessageForSchoolMagic[id].tItem.Length; i++) {
				mMessageForSchoolMagic[id].tItem[i].active = false;
			}
		}
		
		public void ShowDesc (GameObject _go)
		{
			int idx = (int)RgView.GetListener(_go).parameter;
			
		}
	}
	/// <summary>
	/// Holds one row's widgets and its split flags; the window reaches tCont, tBlack, tState and
	/// the unlock widgets by row index.
	/// </summary>
	public class MessageForSchoolMagic
	{
		public RgSprite[] 	tItem;		// 描述文本
		public RgSprite 	tItemIcon;  // 道具图标
		public RgLabel 		tName;   	// 道具名
		public RgLabel 		tState;		// 状态
		public RgLabel 		tIsUnlocked;// 已解锁
		public RgSprite 	tUnlocked;  // 解锁
		public RgContainer 	tCont;		// 容器
		public string[] 	flags;
		public RgSprite		tBlack;

		
		public MessageForSchoolMagic(int i, UWinSchoolMagic uWinSchoolMagic){
			// The row's widgets: state, the unlock button (its parameter is the row index), the
			// unlocked label in the button's place and the black cover, which follows the last flag
			// as ReFreshList does. The row has no cost items.
			tCont = RgCreator.CreateContainer(uWinSchoolMagic.mMessageMask, "tCont", 0, 110 - i * 100, 2);
			tState = RgCreator.CreateText(tCont, string.Empty, -200, 0, 3, 25);
			tUnlocked = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 220, 0, 3);
			RgCreator.CreateText(tUnlocked.tf, "解锁", 0, 0, 4, 30);
			UIEventListener tUnlockLis = tUnlocked.GetEventLis(true, false, true);
			tUnlockLis.parameter = i;
			tUnlockLis.onClick += uWinSchoolMagic.Unlock;
			tIsUnlocked = RgCreator.CreateText(tCont, MultiLanguage.inst.Format("514"), 220, 0, 3, 25);
			tIsUnlocked.active = false;
			tItem = new RgSprite[0];
			flags = Dt.inst.dSchoolMagic.ts[i].flag.Split(',');
			tBlack = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "def_black", 0, 0, 5);
			// Split always yields at least one element, so the last index is valid even for a flag
			// with no commas.
			tBlack.active = flags[flags.Length - 1] == "0";
		}
	}
}
