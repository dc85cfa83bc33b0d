/*
 * Singleton that holds the tutorial content and starts, ticks and decorates lessons. InitLesson
 * builds eleven Lines, ids 0 to 10, and each Line is an ordered list of Lesson subclasses.
 * Progress lives in Dt.inst.mguide, a comma-separated string indexed by line id, where each entry
 * holds the id of a lesson on that line. LessonContinue starts a lesson only when its line's entry
 * equals the id of the lesson just before it. StartLesson positions the camera and calls the
 * lesson's Init, and Tick forwards to the current lesson. CheckLessonTips reads the same progress
 * string to add or remove "new" badges, arrows and a finger hint on the menu, board and shop.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
namespace com.rg.VeldeTor
{
	public class LessonMgr
	{
		/// <summary>
		/// Lines are added in id order 0 to 10, so mLines[line] is the Line whose mid equals line.
		/// LessonContinue depends on this.
		/// </summary>
		public List<Line> mLines = new List<Line> ();

		private static LessonMgr mInstance;

		public Line mCurLine;

		/// <summary>
		/// Not cleared when the lesson ends. A finished lesson has a null mCurStep, which lets
		/// LessonContinue start the next one.
		/// </summary>
		public Lesson mCurLesson;

		/// <summary>
		/// These flags are recomputed from scratch on every CheckLessonTips call.
		/// </summary>
		public bool lessonTipForBook;

		public bool lessonTipForBuild;

		public bool lessonTipForDorm;

		public bool lessonTipForJXL;

		public bool lessonTipForYuLe;

		public bool lessonTipForMagicShop;

		public bool lessonTipForRes;

		public bool lessonTipForFight;

		/// <summary>
		/// Created lazily on first access. The setter can replace or clear the instance.
		/// </summary>
		public static LessonMgr inst {
			get {
				if (mInstance == null) {
					mInstance = new LessonMgr ();
				}
				return mInstance;
			}
			set {
				mInstance = value;
			}
		}

		public static LessonMgr Init ()
		{
			return inst;
		}

		public void InitLesson ()
		{
			// Cleared first so that calling this again does not duplicate lines.
			mLines.Clear ();
			// The second constructor argument becomes the lesson's mHasNext.
			Line line0 = new Line (0);
			MLesson_BuildSS ls1 = new MLesson_BuildSS (1, true);
			line0.mLessons.Add (ls1);
			MLesson_GetSS ls2 = new MLesson_GetSS (2, true);
			line0.mLessons.Add (ls2);
			MLesson_GetMain ls3 = new MLesson_GetMain (3, false);
			line0.mLessons.Add (ls3);
			MLesson_BuildJXL ls42 = new MLesson_BuildJXL (6, false);
			line0.mLessons.Add (ls42);
			MLesson_MakeBook ls5 = new MLesson_MakeBook (7, true);
			line0.mLessons.Add (ls5);
			MLesson_SpeedUpBook ls6 = new MLesson_SpeedUpBook (8, true);
			line0.mLessons.Add (ls6);
			MLesson_GetBook ls7 = new MLesson_GetBook (9, true);
			line0.mLessons.Add (ls7);
			MLesson_SellBook ls8 = new MLesson_SellBook (10, false);
			line0.mLessons.Add (ls8);
			mLines.Add (line0);
			Line line1 = new Line (1);
			MLesson_BuildJXL ls9 = new MLesson_BuildJXL (6, false);
			line1.mLessons.Add (ls9);
			MLesson_MagicShop ls10 = new MLesson_MagicShop (11, true);
			line1.mLessons.Add (ls10);
			MLesson_BuyJZ ls11 = new MLesson_BuyJZ (12, true);
			line1.mLessons.Add (ls11);
			MLesson_BuildLab ls12 = new MLesson_BuildLab (13, true);
			line1.mLessons.Add (ls12);
			MLesson_MakeFlyTan ls13 = new MLesson_MakeFlyTan (14, true);
			line1.mLessons.Add (ls13);
			MLesson_Battle1 ls14 = new MLesson_Battle1 (15, true);
			line1.mLessons.Add (ls14);
			MLesson_BuildXC ls15 = new MLesson_BuildXC (16, false);
			line1.mLessons.Add (ls15);
			MLesson_MakeBread ls16 = new MLesson_MakeBread (17, true);
			line1.mLessons.Add (ls16);
			MLesson_SpeedUpBread ls17 = new MLesson_SpeedUpBread (18, true);
			line1.mLessons.Add (ls17);
			MLesson_GetBread ls18 = new MLesson_GetBread (19, false);
			line1.mLessons.Add (ls18);
			mLines.Add (line1);
			Line line2 = new Line (2);
			MLesson_BuildXC ls19 = new MLesson_BuildXC (16, false);
			line2.mLessons.Add (ls19);
			MLesson_LvUpBag ls20 = new MLesson_LvUpBag (20, true);
			line2.mLessons.Add (ls20);
			MLesson_MakeKey ls21 = new MLesson_MakeKey (21, true);
			line2.mLessons.Add (ls21);
			MLesson_GetEmpty ls22 = new MLesson_GetEmpty (22, true);
			line2.mLessons.Add (ls22);
			MLesson_Battle2 ls23 = new MLesson_Battle2 (23, true);
			line2.mLessons.Add (ls23);
			MLesson_Choose ls24 = new MLesson_Choose (24, false);
			line2.mLessons.Add (ls24);
			MLesson_LvUpFlyTan ls26 = new MLesson_LvUpFlyTan (25, true);
			line2.mLessons.Add (ls26);
			MLesson_Battle3 ls27 = new MLesson_Battle3 (26, true);
			line2.mLessons.Add (ls27);
			MLesson_MakeWuQi ls28 = new MLesson_MakeWuQi (27, true);
			line2.mLessons.Add (ls28);
			MLesson_UpStar ls29 = new MLesson_UpStar (28, false);
			line2.mLessons.Add (ls29);
			mLines.Add (line2);
			Line line3 = new Line (3);
			MLesson_Choose ls30 = new MLesson_Choose (24, false);
			line3.mLessons.Add (ls30);
			MLesson_Choose2 ls37 = new MLesson_Choose2 (33, true);
			line3.mLessons.Add (ls37);
			MLesson_GirlShop ls38 = new MLesson_GirlShop (34, false);
			line3.mLessons.Add (ls38);
			mLines.Add (line3);
			Line line4 = new Line (4);
			MLesson_GetMain ls39 = new MLesson_GetMain (3, false);
			line4.mLessons.Add (ls39);
			MLesson_Gift ls40 = new MLesson_Gift (4, true);
			line4.mLessons.Add (ls40);
			MLesson_Head ls41 = new MLesson_Head (5, false);
			line4.mLessons.Add (ls41);
			mLines.Add (line4);
			Line line5 = new Line (5);
			MLesson_GetMain ls42_ = new MLesson_GetMain (3, false);
			line5.mLessons.Add (ls42_);
			MLesson_Mail ls43 = new MLesson_Mail (29, true);
			line5.mLessons.Add (ls43);
			MLesson_Friend ls44 = new MLesson_Friend (30, true);
			line5.mLessons.Add (ls44);
			MLesson_FriendBox ls45 = new MLesson_FriendBox (31, true);
			line5.mLessons.Add (ls45);
			MLesson_FriendHome ls46 = new MLesson_FriendHome (32, false);
			line5.mLessons.Add (ls46);
			mLines.Add (line5);
			Line line6 = new Line (6);

			MLesson_GetMain ls47 = new MLesson_GetMain (3, false);
			line6.mLessons.Add (ls47);
			MLesson_Order ls48 = new MLesson_Order (35, false);
			line6.mLessons.Add (ls48);
			mLines.Add (line6);
			Line line7 = new Line (7);
			MLesson_GetMain ls49 = new MLesson_GetMain (3, false);
			line7.mLessons.Add (ls49);
			MLesson_Buy ls50 = new MLesson_Buy (36, false);
			line7.mLessons.Add (ls50);
			mLines.Add (line7);
			Line line8 = new Line (8);
			MLesson_GetMain ls51 = new MLesson_GetMain (3, false);
			line8.mLessons.Add (ls51);
			MLesson_BaiHuo ls53 = new MLesson_BaiHuo (37, false);
			line8.mLessons.Add (ls53);
			mLines.Add (line8);
			Line line9 = new Line (9);
			MLesson_GetMain ls52 = new MLesson_GetMain (3, false);
			line9.mLessons.Add (ls52);
			MLesson_Dial ls55 = new MLesson_Dial (38, false);
			line9.mLessons.Add (ls55);
			mLines.Add (line9);
			Line line10 = new Line (10);
			MLesson_GetMain ls54 = new MLesson_GetMain (3, false);
			line10.mLessons.Add (ls54);
			MLesson_Adven ls56 = new MLesson_Adven (39, false);
			line10.mLessons.Add (ls56);
			mLines.Add (line10);
		}

		public void CloseOtherWin ()
		{
			UMain.mr.RemoveWinBuildLevel ();
			UMain.mr.RemoveWinMail ();
			UMain.mr.RemoveWinTask ();
		}

		public void CheckLessonTips ()
		{
			// Resetting every flag first means a badge or arrow is removed once progress moves
			// past its stage.
			lessonTipForBook = false;
			lessonTipForBuild = false;
			lessonTipForDorm = false;
			lessonTipForJXL = false;
			lessonTipForYuLe = false;
			lessonTipForMagicShop = false;
			lessonTipForRes = false;
			lessonTipForFight = false;
			// Entries 0, 1, 2 and 4 are read, so mguide needs at least five comma-separated
			// entries. Example: "3,0,0,0,0" makes entry 0 equal "3", which sets the book and build
			// flags.
			if (Dt.inst.mguide.Split (',') [0] == 3.ToString ()) {
				lessonTipForBook = true;
				lessonTipForBuild = true;
			}
			if (Dt.inst.mguide.Split (',') [4] == 3.ToString ()) {
				lessonTipForBook = true;
				lessonTipForDorm = true;
			}
			if (Dt.inst.mguide.Split (',') [0] == 6.ToString ()) {
				lessonTipForJXL = true;
			}
			if (Dt.inst.mguide.Split (',') [1] == 6.ToString ()) {
				lessonTipForBook = true;
				lessonTipForBuild = true;
				lessonTipForYuLe = true;
				lessonTipForMagicShop = true;
			}
			if (Dt.inst.mguide.Split (',') [1] == 16.ToString ()) {
				lessonTipForRes = true;
			}
			if (Dt.inst.mguide.Split (',') [2] == 16.ToString ()) {
				lessonTipForFight = true;
			}
			if (Dt.inst.mguide.Split (',') [2] == 24.ToString ()) {
				lessonTipForFight = true;
			}
			if (UMain.mr.menu != null && UMain.mr.menu.tMenuBook != null) {
				if (lessonTipForBook) {
					// A badge is recreated only if it is missing or shows a different sprite.
					// Repeated calls therefore do not stack badges.
					if (UMain.mr.menu.mNewBookSign == null || UMain.mr.menu.mNewBookSign.mUISprite.spriteName != "new03") {
						UMain.mr.menu.mNewBookSign = UtilG.Destory (UMain.mr.menu.mNewBookSign);
						UMain.mr.menu.mNewBookSign = RgCreator.CreateSprite (UMain.mr.menu.tMenuBook.tf, "internalNGUI/Atlas/Base5/Base5", "new03", 0f, 74f, UMain.mr.menu.tMenuBook.Depth + 1, UIWidget.Pivot.Center);
					}
				} else {
					UMain.mr.menu.mNewBookSign = UtilG.Destory (UMain.mr.menu.mNewBookSign);
				}
			}
			if (UMain.mr.menu != null && UMain.mr.menu.tMenuBuild != null) {
				if (lessonTipForBuild) {
					if (UMain.mr.menu.mNewBuildSign == null || UMain.mr.menu.mNewBuildSign.mUISprite.spriteName != "new03") {
						UMain.mr.menu.mNewBuildSign = UtilG.Destory (UMain.mr.menu.mNewBuildSign);
						UMain.mr.menu.mNewBuildSign = RgCreator.CreateSprite (UMain.mr.menu.tMenuBuild.tf, "internalNGUI/Atlas/Base5/Base5", "new03", 0f, 74f, UMain.mr.menu.tMenuBuild.Depth + 1, UIWidget.Pivot.Center);
					}
				} else {
					UMain.mr.menu.mNewBuildSign = UtilG.Destory (UMain.mr.menu.mNewBuildSign);
				}
			}
			if (UMain.mr.menu != null && UMain.mr.menu.tMenuDormitory != null) {
				if (lessonTipForDorm) {
					if (UMain.mr.menu.TipForDorm == null || UMain.mr.menu.TipForDorm.mUISprite.spriteName != "new03") {
						UMain.mr.menu.TipForDorm = UtilG.Destory (UMain.mr.menu.TipForDorm);
						UMain.mr.menu.TipForDorm = RgCreator.CreateSprite (UMain.mr.menu.tMenuDormitory.tf, "internalNGUI/Atlas/Base5/Base5", "new03", 0f, 74f, UMain.mr.menu.tMenuDormitory.Depth + 1, UIWidget.Pivot.Center);
					}
				} else {
					UMain.mr.menu.TipForDorm = UtilG.Destory (UMain.mr.menu.TipForDorm);
				}
			}
			// Board arrows are skipped while visiting a friend's home. In build-setting mode the
			// else branch removes the arrow.
			if (UMain.mr.newBoard != null && UMain.mr.uHomeInfo != null && !UMain.mr.uHomeInfo.IsAskFriend) {
				if (lessonTipForJXL && !Cf.IS_SET_BUILD) {
					foreach (KeyValuePair<int, Build> kv in UMain.mr.newBoard.mDicHadBuild) {
						// Places a bobbing arrow 40 units above the building whose data id is
						// 300002. The null check creates it only once, even across repeated calls.
						if (kv.Value.mData.id == 300002 && UMain.mr.newBoard.TipForJXL == null) {
							UMain.mr.newBoard.TipForJXL = RgCreator.CreateSprite (kv.Value.mBuild.tf, "internalNGUI/Atlas/Base/Base", "lesson_arrow", 0f, UtilG.ConvertToFloat (kv.Value.mBuild.Height) + 40f, 1500, UIWidget.Pivot.Center);
							UMain.mr.newBoard.TipForJXL.SetScale (1.5f);
							UMain.mr.newBoard.TipForJXL.SetTweenPos (0f, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
						}
					}
				} else {
					UMain.mr.newBoard.TipForJXL = UtilG.Destory (UMain.mr.newBoard.TipForJXL);
				}
			}
			// Shop tips apply only when the shop shows item type 0. The magic-shop tip also needs
			// label tab 1.
			if (UMain.mr.uWinShop != null && UMain.mr.uWinShop.mItemType == 0) {
				if (lessonTipForYuLe) {
					if (UMain.mr.uWinShop.TipForYuLe == null) {
						UMain.mr.uWinShop.TipForYuLe = RgCreator.CreateSprite (UMain.mr.uWinShop.mBtns [1].tf, "internalNGUI/Atlas/Base5/Base5", "new02", 40f, 20f, UMain.mr.uWinShop.mBtns [1].Depth + 1, UIWidget.Pivot.Center);
					}
				} else {
					if (UMain.mr.uWinShop != null) {
						UMain.mr.uWinShop.TipForYuLe = UtilG.Destory (UMain.mr.uWinShop.TipForYuLe);
					}
				}
			}
			if (UMain.mr.uWinShop != null && UMain.mr.uWinShop.mItemType == 0 && UMain.mr.uWinShop.mLabelBtnIndex == 1) {
				if (lessonTipForMagicShop) {
					for (int i = 0; i < Dt.inst.dBShop.ts.Count; i++) {
						// Shop item i in dBShop.ts is assumed to have its background at
						// mItemBgs[i], so the two lists must stay in the same order.
						if (Dt.inst.dBShop.ts [i].i == 300009 && UMain.mr.uWinShop.TipForMagicShop == null) {
							UMain.mr.uWinShop.TipForMagicShop = RgCreator.CreateSprite (UMain.mr.uWinShop.mItemBgs [i].tf, "internalNGUI/Atlas/Base5/Base5", "new02", 90f, 150f, UMain.mr.uWinShop.mItemBgs [i].Depth + 1, UIWidget.Pivot.Center);
						}
					}
				} else {
					UMain.mr.uWinShop.TipForMagicShop = UtilG.Destory (UMain.mr.uWinShop.TipForMagicShop);
				}
			}
			if (UMain.mr.newBoard != null && UMain.mr.uHomeInfo != null && !UMain.mr.uHomeInfo.IsAskFriend) {
				if (lessonTipForRes && !Cf.IS_SET_BUILD) {
					foreach (KeyValuePair<int, Build> kv2 in UMain.mr.newBoard.mDicHadBuild) {
						if (kv2.Value.mData.id == 300004 && UMain.mr.newBoard.TipForRes == null) {
							UMain.mr.newBoard.TipForRes = RgCreator.CreateSprite (kv2.Value.mBuild.tf, "internalNGUI/Atlas/Base/Base", "lesson_arrow", 0f, UtilG.ConvertToFloat (kv2.Value.mBuild.Height) + 40f, 1500, UIWidget.Pivot.Center);
							UMain.mr.newBoard.TipForRes.SetScale (1.5f);
							UMain.mr.newBoard.TipForRes.SetTweenPos (0f, 23f, 0.7f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
						}
					}
				} else {
					UMain.mr.newBoard.TipForRes = UtilG.Destory (UMain.mr.newBoard.TipForRes);
				}
			}
			// The finger hint is attached to the board's attack button and only when that button
			// exists.
			if (UMain.mr.newBoard != null && UMain.mr.newBoard.tAttack != null && UMain.mr.uHomeInfo != null && !UMain.mr.uHomeInfo.IsAskFriend) {
				if (lessonTipForFight) {
					if (UMain.mr.newBoard.TipForFight == null) {
						UMain.mr.newBoard.TipForFight = RgCreator.CreateSprite (UMain.mr.newBoard.tAttack.tf, "internalNGUI/Atlas/Base2/Base2", "lesson_finger", 0f, 0f, UMain.mr.newBoard.tAttack.Depth + 1, UIWidget.Pivot.TopLeft);
						UMain.mr.newBoard.TipForFight.SetTweenPos (-20f, 20f, 0.5f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
					}
				} else {
					UMain.mr.newBoard.TipForFight = UtilG.Destory (UMain.mr.newBoard.TipForFight);
				}
			}
		}

		public bool LessonContinue (int line, int lessonid)
		{
			// Returns false while a lesson still has a running step, so two lessons never run at
			// once.
			if (this.mCurLesson != null && this.mCurLesson.mCurStep != null) {
				return false;
			}
			// Lines are built lazily, and only when scene progress is exactly 101.
			if (this.mLines.Count <= 0 && SceneMgr.inst.progress == 101f) {
				this.InitLesson ();
			}
			if (this.mLines.Count <= 0) {
				return false;
			}
			// Example: LessonContinue(1, 11) finds MagicShop at i=1. Its predecessor mLessons[0]
			// has id 6, so it starts only if mguide entry 1 is "6". Returns true only when a
			// lesson was started.
			for (int i = 0; i < this.mLines [line].mLessons.Count; i++) {
				if (this.mLines [line].mLessons [i].mid == lessonid) {
					string[] array = Dt.inst.mguide.Split (new char[]{ ',' });
					if (array [line] == this.mLines [line].mLessons [i - 1].mid.ToString ()) {
						this.StartLesson (this.mLines [line], this.mLines [line].mLessons [i]);
						return true;
					}
				}
			}
			return false;
		}

		public void StartLesson (Line curLine, Lesson curLesson)
		{
			if (UMain.mr.menu != null) {
				// Leaves building-move mode before the lesson overlay appears.
				if (Cf.IS_SET_BUILD) {
					UMain.mr.menu.QuitMove ();
				}
			}
			// Every line except 5 moves the scene camera to a fixed spot and sets zoom 1.6.
			// Certain progress values choose a different spot.
			if (Cam.instance.cameraScene != null && curLine.mid != 5) {
				Cam.instance.cameraScene.gameObject.transform.localPosition = new Vector3 (-10000f, -153f);
				if (Dt.inst.mguide.Split (',') [0] == 2.ToString ()) {
					Cam.instance.cameraScene.gameObject.transform.localPosition = new Vector3 (-10000f, 0f);
				}
				if (Dt.inst.mguide.Split (',') [1] == 14.ToString () || Dt.inst.mguide.Split (',') [2] == 20.ToString () || Dt.inst.mguide.Split (',') [2] == 21.ToString () || Dt.inst.mguide.Split (',') [2] == 22.ToString () || Dt.inst.mguide.Split (',') [2] == 25.ToString ()) {
					Cam.instance.cameraScene.gameObject.transform.localPosition = new Vector3 (-9850f, 180f);
				}
				Cam.instance.cameraScene.orthographicSize = 1.6f;
			}
			this.mCurLine = curLine;
			// Set before Init, because Init builds the steps and runs the first one immediately.
			this.mCurLesson = curLesson;
			this.mCurLesson.Init ();
		}

		public void Tick ()
		{
			if (this.mCurLesson != null) {
				this.mCurLesson.Tick ();
				// Input is re-enabled on every tick after the lesson finishes, since mCurLesson
				// stays set.
				if (this.mCurLesson != null && this.mCurLesson.isFinished) {
					UMain.mr.newBoard.m_canGetInputForLesson = true;
				}
			}
		}
	}
}
