/*
 * Runs a prize wheel window: prize icons spaced 30 degrees apart on a rotating disc, blinking
 * border lights, and a start button whose caption shows the cost from Dt.inst.dDial.g. AddStatic
 * builds the widgets, fills the items map from Dt.inst.dDial.ts and starts the Shine coroutine. A
 * start click checks the balance in Dt.inst.dCub.g and the isRunning flag, then sends a "c13"
 * action. RefreshMessage reads the result from Dt.inst.dDial.a and spins the disc with
 * Start(float); the spin's finish callback shows the prize, clears isRunning and may open a
 * one-time talk. CloseWin does nothing while isRunning is set.
 */
using com.rg.VeldeTor;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.VeldeTor {
public class UWinRoundPan : UWin {
	
	UMain mRt;
	public RgContainer mWinCont;
	RgTexture tColors;
	RgTexture tKuang;
	RgSprite tStartBtn;
	ITask tRoundTask;
	List<RgSprite> yellowLights = new List<RgSprite>();
	List<RgSprite> redLights = new List<RgSprite>();
	List<RgSprite> tRed = new List<RgSprite>();
	List<RgSprite> tYellow = new List<RgSprite>();
	List<RgSprite> tPerple = new List<RgSprite>();
	/// <summary>
	/// Seconds between light toggles in Shine: 1 when idle, 0.2 while the disc spins.
	/// </summary>
	float shineTime = 1f;
	bool redIsOn = true;
	/// <summary>
	/// Set by the start click and cleared in the spin's finish callback. The start click and
	/// CloseWin both return early while it is true.
	/// </summary>
	public bool isRunning = false;
	ITask tShineTask;
	float speed;
	float downSpd;
	TalkGroup mLessonTalk; 
	RgContainer tShow;
	Items mCurGetItem;
	
	public RgContainer mBtnTxtCont;
	
	/// <summary>
	/// Maps each dial entry's b value to its Items. RefreshMessage looks up the result by
	/// Dt.inst.dDial.a, so a must be one of these keys; Dictionary.Add throws on a repeated b.
	/// </summary>
	Dictionary<int, Items> items = new Dictionary<int, Items>();

	public override void Init(UMain _uMain)
	{
		base.Init(_uMain);
		mRt = _uMain;
		AddStatic();
		LessonMgr.inst.LessonContinue(9, 38);
	}

	public void AddStatic() 								// 添加静态内容基础面板和背景
	{
		mWinCont = UtilG.Destory<RgContainer>(mWinCont);
		mWinCont = RgCreator.CreateContainer (this, "mRoundPanCont", 
		                                      0, 0 );
		UtilUI.CreateCoverLayer( mWinCont, 0x000000FF, 0.5f, -1 );
		
		
		UnityEngine.Debug.Log("转盘");
		RgTexture bg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/round_bg", "round_bg", 0, 0, 1);
		
		RgSprite closeBtn = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base4/Base4", "rp_gb", 505, 230, bg.Depth + 1);
		UIEventListener closeBtnLis = closeBtn.GetEventLis(true, false, true);
		closeBtnLis.onClick += CloseWin;
		
		tStartBtn = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base2/Base2", "battle2_startbtn", 305, -250, bg.Depth + 1);
		
		UIEventListener startBtnLis = tStartBtn.GetEventLis(true, false, true);
		startBtnLis.onClick += delegate(GameObject _go) {
			// The balance is checked before the running flag, so a short balance shows the prompt
			// even during a spin.
			if (Dt.inst.dCub.g < Dt.inst.dDial.g) {
				UWinTool.ShowTextPrompt(mRt, "钻石不足", 10, 0);
				return;
			}
			if(isRunning)
				return;
			isRunning = true;
			Start();
		};
		RefreshBtn();
		tColors = RgCreator.CreateTexture(bg.tf, "externalNGUI/Textures/roundpan_colors", "roundpan_colors", -230, -15, bg.Depth + 1);
		Vector2[] vecs = new Vector2[12];
		
		// Items are created after tColors because each constructor places its icon on tColors.
		for (int i = 0; i < Dt.inst.dDial.ts.Count; i++) {
			items.Add(Dt.inst.dDial.ts[i].b, new Items(i, Dt.inst.dDial.ts[i], this));
		}
		tKuang = RgCreator.CreateTexture(bg.tf, "externalNGUI/Textures/roundpan_kuang", "roundpan_kuang", -230, -15, tColors.Depth + 2);
		RgSprite zp = RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Text/Text", "xyzp", 0, -260, tKuang.Depth + 1);
		RgSprite xx = RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_xx", 3, 130, tKuang.Depth - 1);
		// Lights sit on a circle of radius 250 in 30-degree steps clockwise from the top (sin
		// gives x, cos gives y). Index 0, the top slot, is skipped, which leaves six red lights at
		// odd indexes and five yellow ones at even indexes; for example, i = 3 gives (250, 5).
		for (int i = 0; i < 12; i++) {
			if(i==0)
				continue;
			if (i % 2 == 1) {
				RgSprite light = RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_hd2_1", 250 * Mathf.Sin(i * Mathf.PI / 6), 250 * Mathf.Cos(i * Mathf.PI / 6) + 5, tKuang.Depth + 1);
				redLights.Add(light);
			} else {
				RgSprite light = RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_hd_2", 250 * Mathf.Sin(i * Mathf.PI / 6), 250 * Mathf.Cos(i * Mathf.PI / 6) + 5, tKuang.Depth + 1);
				yellowLights.Add(light);
			}
		}
		tShineTask = TaskManager.inst.RunSimpleTask(Shine(), 0);
		tRed.Add(RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_h_1", -246, 147, tKuang.Depth - 1));
		tRed.Add(RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_h_1", 246, 147, tKuang.Depth - 1));
		// Each decoration pair is a left sprite plus a copy at the matching positive x, mirrored
		// with x scale -1. Shine swaps the sprites at indexes 0 and 1 of each list.
		tRed[1].SetScale(new Vector3(-1, 1, 1));
		tYellow.Add(RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_h2_1", -184, 221, tKuang.Depth - 1));
		tYellow.Add(RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_h2_1", 184, 221, tKuang.Depth - 1));
		tYellow[1].SetScale(new Vector3(-1, 1, 1));
		tPerple.Add(RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_h3_1", -107, 265, tKuang.Depth - 1));
		tPerple.Add(RgCreator.CreateSprite(tKuang.tf, "internalNGUI/Atlas/Base4/Base4", "rp_h3_1", 107, 265, tKuang.Depth - 1));
		tPerple[1].SetScale(new Vector3(-1, 1, 1));
	}

	public void Start() {
		RgNetwork.SendHttp(mRt, "action", "&key=c13", 0);
	}
	
	/// <summary>
	/// Input is locked, the sound plays, and the won item is saved for the finish callback. The
	/// disc then spins to the item's slot index, and the caption is rebuilt from the current
	/// dDial.g.
	/// </summary>
	public void RefreshMessage() {
		UMain.mr.newBoard.CantInputForUI();
		Sound.instance.PlaySoundOneShot("internalSound/zhuanpan_sound");
		mCurGetItem = items[Dt.inst.dDial.a];
		Start(items[Dt.inst.dDial.a].id);
		RefreshBtn();
	}
	
	public void RefreshBtn()
	{
		
		mBtnTxtCont = UtilG.Destory<RgContainer>(mBtnTxtCont);
		mBtnTxtCont = 
			RgCreator.CreateContainer(tStartBtn.tf,
			                          "btnCont",
			                          0, 
			                          -3, 
			                          tStartBtn.Depth + 1
			                          );
		RgLabel demand = null;
		// A zero cost shows a centred free caption. Otherwise a left-pivot cost label is followed
		// by a gold icon, and the pair is centred on the button.
		if (Dt.inst.dDial.g == 0) {
			demand = RgCreator.CreateText(mBtnTxtCont, "本次免费", 0, 0, 1, 35, UIWidget.Pivot.Center, true);
			demand.SetOutline(0xAC4451FF, 2, 2);
			demand.SpacingX = 5;
		} else {
			demand = RgCreator.CreateText(mBtnTxtCont, "消耗"+Dt.inst.dDial.g, 0, 0, 1, 35, UIWidget.Pivot.Left, true);
			demand.SetOutline(0xAC4451FF, 2, 2);
			demand.SpacingX = 5;
			// Width plus (Length - 1) * 5 allows for the SpacingX of 5 between characters. For
			// example, a label 100 wide with 3 characters and an icon 40 wide puts the icon at x
			// 110 and moves the label to -(100 + 40 + 10) / 2 = -75.
			RgSprite gold = RgCreator.CreateSprite(demand.tf, "externalNGUI/Atlas/Item/Item", "gold", demand.Width + (demand.Text.Length-1) * 5, 0, demand.Depth + 1, UIWidget.Pivot.Left);
			demand.SetPos(-(demand.Width+gold.Width+(demand.Text.Length-1)*5)/2, 0, 0);
		}
	}
	
	/// <summary>
	/// Each pass swaps every light and decoration between its two sprite names, flips redIsOn, then
	/// waits shineTime. shineTime is read on each pass, so a change takes effect on the next cycle.
	/// </summary>
	IEnumerator Shine() {
		while (true) {
			if (redIsOn) {
				for (int i = 0; i < redLights.Count; i ++) {
					redLights[i].mUISprite.spriteName = "rp_hd2_1";
				}
				for (int i = 0; i < yellowLights.Count; i ++) {
					yellowLights[i].mUISprite.spriteName = "rp_hd";
				}
				tRed[0].mUISprite.spriteName = "rp_h_1";
				tRed[1].mUISprite.spriteName = "rp_h_1";
				tYellow[0].mUISprite.spriteName = "rp_h2_2";
				tYellow[1].mUISprite.spriteName = "rp_h2_2";
				tPerple[0].mUISprite.spriteName = "rp_h3_1";
				tPerple[1].mUISprite.spriteName = "rp_h3_1";
				redIsOn = false;
			} else {
				for (int i = 0; i < redLights.Count; i ++) {
					redLights[i].mUISprite.spriteName = "rp_hd2";
				}
				for (int i = 0; i < yellowLights.Count; i ++) {
					yellowLights[i].mUISprite.spriteName = "rp_hd_2";
				}
				tRed[0].mUISprite.spriteName = "rp_h_2";
				tRed[1].mUISprite.spriteName = "rp_h_2";
				tYellow[0].mUISprite.spriteName = "rp_h2_1";
				tYellow[1].mUISprite.spriteName = "rp_h2_1";
				tPerple[0].mUISprite.spriteName = "rp_h3_2";
				tPerple[1].mUISprite.spriteName = "rp_h3_2";
				redIsOn = true;
			}
			yield return new _Wait(shineTime);
		}
	}
	
	/// <summary>
	/// num is the slot index. The target is -1800 - num * -30 = -1800 + 30 * num: five full turns
	/// plus 30 * num degrees, which brings slot num (placed 30 * num degrees clockwise from the
	/// top) back to the top. For example, slot 2 ends at -1740. The tween starts from the current
	/// z, so each spin continues from where the last one stopped.
	/// </summary>
	public void Start(float num) {
		// Removes the previous prize display before the new spin starts.
		tShow = UtilG.Destory<RgContainer>(tShow);
		shineTime = 0.2f;
		float cha = num * (-30);
		TimeEffectConfig config = VeldeTor.instance.gameObject.GetComponent<TimeEffectConfig>();
		RgTweenRotation rotation = tColors.SetTweenRot(0, 0, 0, 5, UITweener.Style.Once);
		rotation.from = new Vector3(0, 0, tColors.tf.localEulerAngles.z);
		rotation.to = new Vector3(0, 0, -1800-cha);
		rotation.animationCurve = config.mRoundPanCurve;
		rotation.Play(true);
		// On finish, the callback restores the slow blink and shows the won item over a looping
		// rotating backdrop. It then shows Dt.inst.dToolTip and clears isRunning. Only while
		// dShowPlayTalk is set does it open talk group 1818, and it clears that flag so the talk
		// opens once.
		EventDelegate.Add(rotation.onFinished, delegate() {
			shineTime = 1f;
			tShow = RgCreator.CreateContainer(tKuang.tf, "showCont", 0, 10, tKuang.Depth + 1);
			RgSprite roundBg = RgCreator.CreateSprite(tShow, "internalNGUI/Atlas/Base4/Base4", "rp_round", 0, 0, 1);
			roundBg.SetTweenRot(0, 0, -359.9f, 3, UITweener.Style.Loop);
			RgSprite sp = RgCreator.CreateSprite(tShow, "externalNGUI/Atlas/Item/Item"+mCurGetItem.mIconTeam, mCurGetItem.mIcon, 0, 0, 2);
			UtilUI.WinScaleEffect2(null, sp, null);
			UWinTool.ShowToolTip(mRt, Dt.inst.dToolTip, 10, 0, false, 0);
			isRunning = false;
			Sound.instance.PlaySoundOneShot("internalSound/PlayGet");
	
			if(Dt.inst.dShowPlayTalk)
			{
				mLessonTalk = TalkMgr.inst.AddTalkGroups(1818,-1,false);
				TaskManager.inst.RunSimpleTask(CheckTalk(), 0);
				Dt.inst.dShowPlayTalk = false;
			}
		});
	}
	
	/// <summary>
	/// Polls once per frame until the talk finishes, then calls CantInputForUI again.
	/// </summary>
	IEnumerator CheckTalk()
	{
		while(!mLessonTalk.isFinish)
		{
			yield return null;
		}
		UMain.mr.newBoard.CantInputForUI();
	}
	
	/// <summary>
	/// Stops each held coroutine task and clears its reference, so Shine stops when the window is
	/// disposed.
	/// </summary>
	public override void Dispose()
	{
		base.Dispose();
		if (tRoundTask != null) {
			TaskManager.inst.StopTask(tRoundTask);
			tRoundTask = null;
		}
		if (tShineTask != null) {
			TaskManager.inst.StopTask(tShineTask);
			tShineTask = null;
		}
		
	}
	
	public override void CloseWin(GameObject _go = null)
	{
		// Closing is ignored while a spin is in progress.
		if(isRunning) return;
		Dispose();
		base.CloseWin(_go);
		UMain.mr.RemoveWinRoundPan();
	}
	public class Items {
		public int id;
		public int mid;
		public int mnum;
		public string mIconTeam;
		public string mIcon;
		public RDDial.Ts mNetData;
		public obdelin.CONFIG_RESOURCE mRdata;
		public obdelin.CONFIG_ITEM mIdata;
		/// <summary>
		/// Places slot i's icon on tColors at radius 180, 30 * i degrees clockwise from the top,
		/// and rotates it by -30 * i so it lines up with its slot. GetData runs first because the
		/// sprite needs mIcon and mIconTeam.
		/// </summary>
		public Items (int i, RDDial.Ts netData, UWinRoundPan uWinRoundPan) {
			mNetData = netData;
			id = i;
			mid = netData.i;
			GetData();
			RgSprite sp = RgCreator.CreateSprite(uWinRoundPan.tColors.tf, "externalNGUI/Atlas/Item/Item"+mIconTeam, mIcon, 180 * Mathf.Sin(i * Mathf.PI / 6), 180 * Mathf.Cos(i * Mathf.PI / 6), uWinRoundPan.tColors.Depth + 1);
			sp.RZ = i * -30;
			sp.SetWH(80, 80);
		}
		/// <summary>
		/// When t is 1, the resource table is searched and the icon team is left empty; any other t
		/// searches the item table. The first matching id wins, and with no match the icon and data
		/// fields stay unset.
		/// </summary>
		public void GetData() {
			if (mNetData.t == 1) {
				foreach (obdelin.CONFIG_RESOURCE bi in TableMgr.inst.ResourceArray.items) {
					if (mid == bi.id) {
						mRdata = bi;
						mIcon = bi.icon;
						mIconTeam = string.Empty;
						break;
					}
				}
			} else {
				foreach (obdelin.CONFIG_ITEM bi in TableMgr.inst.ItemArray.items) {
					if (mid == bi.id) {
						mIdata = bi;
						mIcon = bi.icon;
						mIconTeam = bi.iconteam;
						break;
					}
				}
			}
		}
	}
}

}
