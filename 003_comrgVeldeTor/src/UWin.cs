/*
 * A base window that adds an RgMono to its own GameObject, so destroying that object runs Dispose,
 * and routes delayed callbacks through it. Init plays a scale effect and can hide the scene
 * camera's parent object. CloseWin shows that object again only when Init hid it, so subclasses
 * that override CloseWin must call the base.
 */
using UnityEngine;

namespace com.rg.VeldeTor {
	public abstract class UWin : RgContainer {
		RgMono mRgMono;
		/// <summary>
		/// Set by the two-argument Init so CloseWin re-shows the scene camera only if this window
		/// hid it.
		/// </summary>
		bool mCloseSceneCam = false; 
		protected const int BASE_DEPTH = 1; // 窗口底图层级, 在遮罩层之上

		public UWin() {
			mRgMono = mGo.AddComponent<RgMono>();
			mRgMono.EventDestroy += Dispose;
		}

		public virtual void Init(UMain _uMain) {
			UtilUI.WinScaleEffect2(this,this,null);
		}
		public virtual void Init(UMain _uMain, bool CloseScene) {
			UtilUI.WinScaleEffect2(this,this,null);
			mCloseSceneCam = CloseScene;
			if(CloseScene) {
				SetSceneCam(false);
			}
		}
		public virtual void CloseWin(GameObject _go = null) {
			if(mCloseSceneCam) {
				SetSceneCam(true);
			}
		}


		public void SetSceneCam(bool Open) {
			// Does nothing when the scene camera is missing or disabled.
			if(Cam.instance.cameraScene!=null && Cam.instance.cameraScene.enabled) {
				Cam.instance.cameraSceneParentGo.SetActive(Open);
			}
		}

		public void SetMazeCam(bool Open) {
			if(Cam.instance.mCameraMaze!=null && Cam.instance.mCameraMaze.enabled) {
				Cam.instance.mCameraMazeParentGo.SetActive(Open);
			}
		}

		public void RegisterDelay(MDele.MCallback _callback, float _delayTime) {
			mRgMono.RegisterDelay(_callback, _delayTime);
		}


		/// <summary>
		/// Starts at 0.8; after 0.2 s it tweens to 1.2 over 0.2 s, then after another 0.2 s it
		/// settles to 1 over 0.1 s.
		/// </summary>
		public virtual void showScale(RgContainer _container) {
			_container.SetScale(0.8f);
			RegisterDelay(() => {
				_container.SetTweenTowardScale(1.2f, 0.2f, UITweener.Style.Once, UITweener.Method.EaseOut);
				RegisterDelay(() => {
					_container.SetTweenTowardScale(1f, 0.1f, UITweener.Style.Once, UITweener.Method.EaseOut);
				}, 0.2f);
			}, 0.2f);
		}
	}
} //ns
