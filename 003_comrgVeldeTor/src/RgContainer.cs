/*
 * Container view that owns an RgMono component on its GameObject and passes callers' per-frame
 * updates, delayed callbacks, timed repeating callbacks and coroutine starts through it.
 * Constructing the container adds the mono and subscribes Dispose to its destroy event, so
 * destroying the GameObject disposes the container. Child views are attached by reparenting their
 * transforms under this one.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 容器控件
    /// </summary>
    public class RgContainer : RgView
    {
        private RgMono mRgMono;
        private int mBaseDepth = 0;
        /// <summary>
        /// Only stores a number; no widget depth is changed here.
        /// </summary>
        override public int Depth
        {
            set { mBaseDepth = value; }
            get { return mBaseDepth; }
        }
        public RgContainer() : base()
	    {
            // Created in the constructor so that every Register method can use mRgMono without a
            // null check.
            mRgMono = mGo.AddComponent<RgMono>();
            mRgMono.EventDestroy += Dispose;
        }

        override public void Show(string _path, string _name)
        {
            // Only names the GameObject; _path is ignored.
            mGo.name = mNamePrefix + _name;
        }

        public void AddView(RgView _view)
        {
            _view.tf.parent = mTf;
        }
        public void RemoveView(RgView _view)
        {
            // Disposes the view rather than detaching it; IsChildOf also accepts descendants at
            // any depth.
            if (_view != null && _view.tf.IsChildOf(mTf))
            {
                _view.Dispose();
            }
        }

        /// <summary>
        /// Reuses an existing panel, so repeated calls never add a second one.
        /// </summary>
        public UIPanel SetPanel()
        {
            UIPanel tPanel = mGo.GetComponent<UIPanel>();
            if (tPanel == null)
            {
                tPanel = mGo.AddComponent<UIPanel>();
            }
            return tPanel;
        }

        public UIWrapContent SetWrap()
        {
            UIWrapContent tWrap = mGo.GetComponent<UIWrapContent>();
            if (tWrap == null)
            {
                tWrap = mGo.AddComponent<UIWrapContent>();
            }
            return tWrap;
        }

        /// <summary>
        /// The delegate runs from the mono's Update every frame until UnRegisterUpdate removes the
        /// same delegate.
        /// </summary>
        public void RegisterUpdate(RgMono.DeleUpdate _update)
        {
            mRgMono.EventUpdate += _update;
        }
        public void UnRegisterUpdate(RgMono.DeleUpdate _update)
        {
            mRgMono.EventUpdate -= _update;
        }
        // mono延时方法
        public void RegisterDelay(MDele.MCallback _callback, float _delayTime)
        {
            mRgMono.RegisterDelay(_callback, _delayTime);
        }
        public void RegisterDelay(MDele.MCallbackParams _callback, float _delayTime, params object[] _params)
        {
            mRgMono.RegisterDelay(_callback, _delayTime, _params);
        }
        /// <summary>
        /// Registering the same callback again updates its interval instead of adding a second
        /// entry.
        /// </summary>
        public void RegisterTimedUpdate(MDele.MCallback _callback, float _roundTime, bool _immediatelyProcess = false)
        {
            mRgMono.RegisterUpdate(_callback, _roundTime, _immediatelyProcess);
        }
        public void UnRegisterTimedUpdate(MDele.MCallback _callback)
        {
            mRgMono.UnRegisterUpdate(_callback);
        }

        public void RegisterStartCoroutine(MDele.MCallback _callback)
        {
            mRgMono.StartCoroutineRg(_callback);
        }
    }
}
