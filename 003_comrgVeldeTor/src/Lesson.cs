/*
 * Runs one tutorial lesson as an ordered list of Steps, shown one at a time over a full-screen
 * cover layer. Init builds the mask and cover under the root UI and blocks board input. Subclasses
 * then add their steps and call RunLesson, which starts the step at mCurIndex. Tick drives the
 * current step, moves on when it finishes, and tears the overlay down after the last one. The
 * Get*Pos helpers turn scene, maze or UI object positions into UI-camera world coordinates and
 * store them in the public Vector2 fields for steps to point at.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.VeldeTor
{
	public class Lesson
	{
		/// <summary>
		/// Filled by a subclass's Init; steps run in the order they were added.
		/// </summary>
		public List<Step> mSteps = new List<Step> ();

		public Step mCurStep;

		/// <summary>
		/// Index of mCurStep in mSteps. RunLesson starts from whatever value it holds, so it is 0
		/// for a fresh lesson.
		/// </summary>
		public int mCurIndex;

		/// <summary>
		/// Set by GetPosition, in UI-camera world space, already shifted by the vertical offset
		/// computed there.
		/// </summary>
		public Vector2 ToolV2 = Vector2.zero;

		public Vector2 PlayerV2 = Vector2.zero;

		public Vector2 BoxV2 = Vector2.zero;

		public Vector2 FriendBuildV2 = Vector2.zero;

		public Vector2 vBuildVec = Vector2.zero;

		public Vector2 vClickBuildVec = Vector2.zero;

		public Vector2 vClickMazeBuildVec = Vector2.zero;

		public Vector2 ActorV2 = Vector2.zero;

		public RgContainer mRootCont;

		public RgSprite tBack;

		public bool mHasNext;

		/// <summary>
		/// Lesson id that LessonMgr compares with the per-line progress entries in Dt.inst.mguide.
		/// </summary>
		public int mid;

		public Lesson ()
		{
		}

		public virtual void Init ()
		{
			// Board input stays off while the overlay is up. LessonMgr.Tick turns it back on once
			// isFinished is true.
			if (UMain.mr.newBoard != null) {
				UMain.mr.newBoard.m_canGetInputForLesson = false;
			}
			mRootCont = RgCreator.CreateContainer (UMain.mr, "Lesson", 0f, 0f, 0, 0f);
			// The mask spans the whole app-sized screen at depth 2900, so the cover sits above the
			// normal game UI.
			RgContainer maskCont = UtilUI.CreateMask (mRootCont, new Vector3 (0f, 0f, 0f), new Vector4 (0f, 0f, Cf.screenToAppWidth, Cf.screenToAppHeight), 2900, UIDrawCall.Clipping.None);
			// The nearly transparent cover (alpha 0.01) that SetPause hides and shows.
			tBack = UtilUI.CreateCoverLayer (maskCont, 255u, 0.01f, -1);
			// Any click on the cover closes the board's new-item panel, if a board exists.
			tBack.GetEventLis (false, false, true).onClick += delegate (GameObject _go) {
				if (UMain.mr.newBoard != null) {
					UMain.mr.newBoard.CloseNewItem ();
				}
				if (this.mCurStep != null && this.mCurStep.mSprite != null && !this.mCurStep.mNext) {
					return;
				}
			};
		}

		/// <summary>
		/// When the current step finishes, advances to the next one in the same tick, so a step
		/// that waits for a reply is waiting before that reply is read. After the last step the
		/// overlay is removed and mCurStep becomes null, which isFinished reports.
		/// </summary>
		public virtual void Tick ()
		{
			if (mCurStep != null) {
				mCurStep.Tick ();
			}
			if (mCurStep != null && mCurStep.isFinished) {
				mCurIndex++;
				if (mCurIndex >= mSteps.Count) {
					if (mRootCont != null) {
						RemoveRootCont ();
					}
					mCurStep = null;
					return;
				}
				mCurStep = mSteps [mCurIndex];
				mCurStep.RunStep ();
			}
		}

		public void RemoveRootCont ()
		{
			// Called from Tick before mCurStep is cleared, so mCurStep here is still the last step
			// and its mIsFree flag can be read.
			mRootCont = UtilG.Destory<RgContainer> (mRootCont);
			if (mCurStep.mIsFree) {
				UMain.mr.newBoard.CantInputForUI ();
			}
		}

		public void GetPosition ()
		{
			// Targets the moving building's far corner cell, index plus size minus one. Example:
			// index (3,4) with size 2x2 gives cell (4,5).
			float path_x = (float)UMain.mr.newBoard.mCurMoveBuild.mIndexX + UMain.mr.newBoard.mCurMoveBuild.mWidth - 1f;
			float path_y = (float)UMain.mr.newBoard.mCurMoveBuild.mIndexY + UMain.mr.newBoard.mCurMoveBuild.mHeight - 1f;
			// 0.4 world units up, divided by the scene camera's orthographic size, so the offset
			// shrinks as the view zooms out.
			Vector3 Offset = Vector3.up * 0.4f / Cam.instance.cameraScene.orthographicSize;
			// When the building lies within 5 cells of the far edge on both axes, its origin cell
			// is used instead and the offset is flipped. mGridswidth is used as the limit for both
			// axes.
			if (UMain.mr.newBoard.mCurMoveBuild.mIndexX >= UMain.mr.newBoard.mGridswidth - 5 && UMain.mr.newBoard.mCurMoveBuild.mIndexY >= UMain.mr.newBoard.mGridswidth - 5) {
				path_x = UMain.mr.newBoard.mCurMoveBuild.mIndexX;
				path_y = UMain.mr.newBoard.mCurMoveBuild.mIndexY;
				Offset = -Offset;
			}
			Vector2 pos = new Vector2 (path_x, path_y);
			GameObject grid;
			// When no grid object exists for that cell, ToolV2 keeps its previous value.
			if (UMain.mr.newBoard.mDicGridsOffset.TryGetValue (pos, out grid)) {
				Vector3 screenV3 = Cam.instance.cameraScene.WorldToScreenPoint (grid.transform.position);
				this.ToolV2 = Cam.instance.cameraUI.ScreenToWorldPoint (screenV3) - Offset;
			}
		}

		public void GetItemBgPos (Build tBuild)
		{
			Vector3 vector = tBuild.mCollect.tf.position;
			// z is set to 0 before projecting. The result is mapped scene camera → screen → UI
			// camera, and the same pattern is used by the helpers below.
			Vector3 vec = Cam.instance.cameraScene.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.vBuildVec = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public void GetBuildPos (Build tBuild)
		{
			Vector3 vector = tBuild.mBuild.tf.position;
			Vector3 vec = Cam.instance.cameraScene.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.vClickBuildVec = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public void GetMazeBuildPos (Vector2 tPos)
		{
			Vector3 vector = MazeMgr.inst.mMazeGridDic [tPos].grid.tf.position;
			// Uses the maze camera, not the scene camera. The indexer throws if tPos is not in
			// mMazeGridDic.
			Vector3 vec = Cam.instance.mCameraMaze.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.vClickMazeBuildVec = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public void GetActorPos (Actor tActor)
		{
			Vector3 vector = tActor.mNpcClick.tf.position;
			Vector3 vec = Cam.instance.cameraScene.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.ActorV2 = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public void GetPlayerPos ()
		{
			// The first fighter's card is a UI object, so both projections go through the UI
			// camera.
			Vector3 vector = BattleMgr.inst.mFighters [0].mCard.tf.position;
			Vector3 vec = Cam.instance.cameraUI.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.PlayerV2 = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public void GetBoxPos ()
		{
			Vector3 vector = UMain.mr.uWinFriendHome.tBox.tf.position;
			Vector3 vec = Cam.instance.cameraScene.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.BoxV2 = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public void GetFriendBuildPos ()
		{
			Vector3 vector = UMain.mr.uWinFriendHome.mCurEventBuild.mBuild.tf.position;
			Vector3 vec = Cam.instance.cameraScene.WorldToScreenPoint (new Vector3 (vector.x, vector.y, 0f));
			this.FriendBuildV2 = (Vector2)Cam.instance.cameraUI.ScreenToWorldPoint (vec);
		}

		public virtual void RunLesson ()
		{
			// With no steps, mCurStep stays null and isFinished is true at once.
			if (this.mSteps == null || this.mSteps.Count == 0) {
				return;
			}
			this.mCurStep = this.mSteps [this.mCurIndex];
			this.mCurStep.RunStep ();
		}

		public void SetPause (bool pause)
		{
			// Pausing hides the cover and gives input back to the board, and resuming reverses
			// both. These flags change even when no step is current.
			if (pause) {
				if (tBack.go != null) {
					tBack.active = false;
				}
				if (UMain.mr.newBoard != null) {
					UMain.mr.newBoard.m_canGetInputForLesson = true;
				}
			} else {
				if (tBack.go != null) {
					tBack.active = true;
				}
				if (UMain.mr.newBoard != null) {
					UMain.mr.newBoard.m_canGetInputForLesson = false;
				}
			}
			if (mCurStep == null) {
				return;
			}
			mCurStep.mPause = pause;
		}

		public void SetWait (bool wait)
		{
			if (mCurStep == null) {
				return;
			}
			mCurStep.mWait = wait;
		}

		/// <summary>
		/// Also true before RunLesson has set a step, and after the last step has ended.
		/// </summary>
		public bool isFinished {
			get {
				return mCurStep == null;
			}
		}
	}
}
