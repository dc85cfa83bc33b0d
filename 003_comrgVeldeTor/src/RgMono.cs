/*
 * MonoBehaviour that turns Unity's Start, Update and OnDestroy calls into events and runs two
 * callback lists from Update. Delayed entries fire once and are removed; timed entries fire
 * repeatedly and reset their countdown each time. Both countdowns use unscaled delta time, so they
 * keep running when the time scale is zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// 通用物件(用于回调类系统封装)
	/// </summary>
	public class RgMono : MonoBehaviour
	{
        public delegate void DeleStart();
        public delegate void DeleUpdate();
        public delegate IEnumerator DeleCoroutine();
        public delegate void DeleDestroy();
		public delegate void DeleCallback();// 回调方法接口
		/// <summary>
		/// Holds either a plain callback or a parameterised one with its arguments, together with
		/// the remaining countdown and the repeat interval.
		/// </summary>
		public class MCallback
		{
			public MDele.MCallback mCallback;
			public MDele.MCallbackParams mParamsCallback;
			public object[] mParams;
			/// <summary>
			/// Remaining time before the callback fires; mRoundTime is the interval it is reset to
			/// for repeating entries.
			/// </summary>
			public float mDeltaTime;
			public float mRoundTime;
			public bool mImmediatelyProcess;


			public static MCallback Create(MDele.MCallback _callback,float _delay)
			{
				return new MCallback()
				{
					mCallback = _callback,
					mDeltaTime = _delay,
					mRoundTime = _delay,
				};
			}

			// 带参
			public static MCallback CreateWithParams(MDele.MCallbackParams _paramCallback, float _delay, params object[] _params)
			{
				return new MCallback()
				{
					mParamsCallback = _paramCallback,
					mDeltaTime = _delay,
					mRoundTime = _delay,
					mParams = _params
				};
			}

			public bool Compare(MDele.MCallback _callback)
			{
				return mCallback == _callback;
			}
			public bool Compare(MDele.MCallbackParams _paramCallback)
			{
				return mParamsCallback == _paramCallback;
			}
			/// <summary>
			/// Runs whichever callbacks are set; both run if both are set.
			/// </summary>
			public void Process()
			{
				if (mCallback != null)
				{
					mCallback();
				}
				if (mParamsCallback != null){
					mParamsCallback(mParams);
				}
			}
		}

		public event DeleStart      EventStart;
        public event DeleUpdate     EventUpdate;
		public event DeleCoroutine  EventCoroutine;
        public event DeleDestroy    EventDestroy;

        List<MCallback> mCallbackList = new List<MCallback>();
		List<MCallback> mUpdateCallbackList = new List<MCallback>();

        void Start()
        {
            if (EventStart != null)
            {
                EventStart();
            }
        }

		void Update()
		{
            if (EventUpdate != null)
            {
                EventUpdate();
            }
			//延时处理
			for (int i = 0; i < mCallbackList.Count; ++i)
			{
				MCallback tCallback = mCallbackList [i];
				tCallback.mDeltaTime -= Time.unscaledDeltaTime;
				// The entry is removed before it is processed, so a callback that registers a new
				// delay adds a fresh entry. A delay of zero fires on the next Update.
				if (tCallback.mDeltaTime <= 0)
				{
					mCallbackList.Remove(tCallback);
					tCallback.Process();
				}
			}
			//定时处理
			for (int i = 0; i < mUpdateCallbackList.Count; ++i)
			{
				MCallback tCallback = mUpdateCallbackList[i];
				tCallback.mDeltaTime -= Time.unscaledDeltaTime;
				if (tCallback.mDeltaTime <= 0)
				{
					// The countdown resets to the full interval, and any overshoot is discarded.
					// With a 1 s interval and 0.3 s frames, it fires after 1.2 s each time.
					tCallback.mDeltaTime = tCallback.mRoundTime;
					if (tCallback.mCallback != null)
					{
						tCallback.mCallback();
					}
				}
			}
		}

		//ie驱动回调方法
		public void StartCoroutineRg(MDele.MCallback _callback)
        {
            StartCoroutine(CoroutineRg(_callback));
        }
        /// <summary>
        /// StartCoroutine runs the body up to its first yield at once, so the callback executes
        /// during StartCoroutineRg; the coroutine then waits for the end of the frame and finishes.
        /// </summary>
        IEnumerator CoroutineRg(MDele.MCallback _callback)
        {
            if (_callback != null)
            {
                _callback();
            }
            yield return new WaitForEndOfFrame();
        }
		
		// 延时回调方法
		public void InvokeRg(string _method,float _delayTime)
		{
			// Uses MonoBehaviour.Invoke, so _method names a method on this component.
			this.Invoke(_method,_delayTime);
		}

        void OnDestroy()
        {
            if (EventDestroy != null)
            {
                EventDestroy();
            }
        }

		/// <summary>
		/// 延时处理
		/// </summary>
		/// <param name="_calllback">Calllback.</param>
		/// <param name="_delayTime">Delay time.</param>
		public void RegisterDelay(MDele.MCallback _calllback, float _delayTime)
		{
			mCallbackList.Add(MCallback.Create(_calllback, _delayTime));
		}

		// 延时回调方法(带参)
		public void RegisterDelay(MDele.MCallbackParams _paramCallback,float _delayTime,params object[] _params)
		{
			mCallbackList.Add(MCallback.CreateWithParams(_paramCallback, _delayTime,_params));
		}

		/// <summary>
		/// 定时处理
		/// </summary>
		public void RegisterUpdate(MDele.MCallback _callback, float _deltaTime, bool _immediatelyProcess = false)
		{
			// A repeat registration of the same delegate changes its interval but keeps the
			// current countdown; a new entry starts counting from the full interval. With
			// _immediatelyProcess, the callback also runs once right away.
			MCallback tCallback = null;
			bool tFind = false;
			for (int i = 0; i < mUpdateCallbackList.Count; ++i)
			{
				if (mUpdateCallbackList[i].Compare(_callback))
				{
					tCallback = mUpdateCallbackList[i];
					tCallback.mRoundTime = _deltaTime;
					tCallback.mImmediatelyProcess = _immediatelyProcess;
					tFind = true;
				}
			}

			if (!tFind)
			{
				tCallback = MCallback.Create(_callback, _deltaTime);
				tCallback.mImmediatelyProcess = _immediatelyProcess;
				mUpdateCallbackList.Add(tCallback);
			}
			if (tCallback.mImmediatelyProcess)
			{
				tCallback.mImmediatelyProcess = false;
				tCallback.mCallback();
			}
		}
		public void UnRegisterUpdate(MDele.MCallback _callback)
		{
			// Removes the entries whose plain callback equals _callback.
			for (int i = 0; i < mUpdateCallbackList.Count; ++i)
			{
				if (mUpdateCallbackList[i].Compare(_callback))
				{
					mUpdateCallbackList.RemoveAt(i);
				}
			}
		}
	}
}
