/*
 * Shows a full-screen network cover that takes input and, if it stays up past a delay, turns
 * darker and shows a spinning wait icon. UpdateNetCover builds the cover once, raises it on every
 * call, and starts or stops a per-frame timer; DelayTime advances that timer and reveals the wait
 * state when it runs out.
 */
using UnityEngine;

namespace com.rg.VeldeTor {
	// 网络
	public class UNetwork : RgContainer {
		private UMain mRt;
		private RgContainer mCont;
		private RgLabel mTipLabel;
		private RgContainer mNetworkCover;
		private float mDeltaTime;
		private const float DEFAULT_DELAY_TIME = 3f;
		private float mDelayTime = DEFAULT_DELAY_TIME;
		private RgSprite mDelayFlag;
		private RgSprite mDelayCover;

		public UNetwork() {
		}

		public void Init(UMain _rt) {
			mRt = _rt;
		}

		public delegate void MCallback();
		public void UpdateNetwork(NetworkReachability _state,
			MCallback _callback) {
			RemoveCont();
			mCont = RgCreator.CreateContainer(this, "mCont", 0, 0);
			switch (_state) {
				case NetworkReachability.NotReachable:

					break;
			}
		}

		public void RemoveCont() {
			mCont = UtilG.Destory(mCont);
		}

		public void UpdateNetworkTimeOut() {
		}

		// 网络遮罩
		public void UpdateNetCover(bool _active, float delayTime = DEFAULT_DELAY_TIME) {
			mDelayTime = delayTime;
			if (mNetworkCover == null) {
				mNetworkCover = RgCreator.CreateContainer(this, "mNetworkCover", 0, 0);
				mDelayFlag = RgCreator.CreateSprite(mNetworkCover, "internalNGUI/Atlas/Base/Base", "delay_logo", 0, 0, 10);
                mDelayFlag.SetWHScale(0.5f);
				mDelayFlag.SetTweenRot(0, 0, -360, 0.8f, UITweener.Style.Loop);
				mDelayFlag.active = false;
				mDelayCover = UtilUI.CreateCoverLayer(mNetworkCover, (uint)255, 0.01f, -1);
			}
			// Each call takes the next unused panel depth, so the cover draws above panels created
			// since the last call.
			mNetworkCover.SetPanel().depth = UIPanel.nextUnusedDepth;
			mNetworkCover.active = _active;

			mDeltaTime = 0;
			if (_active) {
				mDelayCover.SetAlpha(0.01f);
				mDelayFlag.active = false;
				// Unregistering first keeps a single timer when the cover is shown twice in a row.
				UnRegisterUpdate(DelayTime);
				RegisterUpdate(DelayTime);
			}
			else {
				UnRegisterUpdate(DelayTime);
			}
		}

		// 等待遮罩
		private void DelayTime() {
			mDeltaTime += Time.deltaTime;
			// Example: with the default 3 seconds at 60 fps, the wait icon appears after about 180
			// frames.
			if (mDeltaTime >= mDelayTime) {
				mDelayCover.SetAlpha(0.3f);
				mDelayFlag.active = true;
				UnRegisterUpdate(DelayTime);
			}
		}
	}
}
