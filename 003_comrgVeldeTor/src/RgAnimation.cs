/*
 * Plays a frame-by-frame sprite animation taken from an atlas. Show loads the atlas
 * asynchronously, and when loading completes the callback assigns the atlas, collects the atlas
 * sprites whose names start with the prefix into a sorted list, and hooks UpdateView into the
 * parent container's per-frame update. UpdateView then steps the frame index at the configured
 * fps, counts down passes in FixedCount mode or repeats forever in Loop mode, and fires the
 * end-of-pass and frame-ratio callbacks. Play, Stop and Reset all return the index to the first
 * frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 序列帧动画。
    /// </summary>
    public class RgAnimation : RgSprite
    {
        /// <summary>
        /// FixedCount stops once mLeftCount passes over the frame list are used up; Loop repeats
        /// without end and keeps mLeftCount at -1.
        /// </summary>
        public enum WrapMode
        {
            FixedCount = 1,
            Loop = 2
        }

        /// <summary>
        /// Frames per second; UpdateView does nothing while this is zero or negative.
        /// </summary>
        private int              mFPS             = 30;
        private string           mPrefix          = string.Empty;
        private int              mCount           = 0;
        private bool             mLoop            = true;
        private bool             mActive          = true;
        /// <summary>
        /// Time accumulated but not yet consumed by a frame step; only one frame period is
        /// subtracted per step, so the surplus carries over to the next update.
        /// </summary>
        private float            mDelta           = 0f;
        /// <summary>
        /// Position in mSpriteNames of the frame being shown.
        /// </summary>
        private int              mIndex           = 0;
        private List<String>     mSpriteNames     = new List<string>();
        /// <summary>
        /// Remaining passes in FixedCount mode; -1 in Loop mode and 0 after Stop.
        /// </summary>
        private int              mLeftCount       = 1;
        private WrapMode         mWrapMode        = WrapMode.FixedCount;
        /// <summary>
        /// Local scale written to the transform on every frame change; SetScale only stores it
        /// here.
        /// </summary>
        private Vector2          mScaleRadio      = new Vector2(1, 1);
        
        public delegate void DelegateCallback(int _leftCount); //委托声明 一个委托是一种引用类型。
        /// <summary>
        /// Invoked with the remaining count each time the index wraps past the last frame, that is
        /// at the end of every pass and not only the final one.
        /// </summary>
        private event DelegateCallback eventCallback;
        private event DelegateCallback eventMiddleCallback;
        /// <summary>
        /// Maps a one-based frame number to chained callbacks; UpdateView fires the entry whose key
        /// minus one equals the new index.
        /// </summary>
        private Dictionary<int, DelegateCallback> mCallbackDic = new Dictionary<int, DelegateCallback>();
        public int frames
        {
            // Zero until the atlas has loaded and RebuildSpriteList has found matching sprites.
            get { return mSpriteNames.Count; }
        }
        public int fps
        {
            get { return mFPS; }
            set { mFPS = value; }
        }
        public string namePrefix
        {
            get { return mPrefix; }
            set
            {
                // If the atlas is not loaded yet, the rebuild leaves the list empty and the load
                // callback rebuilds it later with this prefix.
                if (mPrefix != value)
                {
                    mPrefix = value;
                    RebuildSpriteList();
                }
            }
        }
        /// <summary>
        /// 动画正在播放.
        /// </summary>
        public bool isPlaying
        {
            // Starts out true because mActive is initialised true; it turns false when the
            // FixedCount passes run out or after Stop.
            get { return mActive; }
        }

        override public void Show(string _path, string _name)
        {
            mGo.name = mPrefix + ":" + GetType().ToString();

            // The previous reference is released only after its load callback has set mAddedRef,
            // so a reference whose load never completed is not released here.
            if (mAssetRef != null && mAddedRef)
            {
                mAddedRef = false;
                mAssetRef.Release();
            }
            mAssetRef = null;

            if (string.IsNullOrEmpty(_path))
            {
                Debug.Log("路径有问题. _path = " + _path + ", _name = " + _name);
                return;
            }

            mAssetRef = RgAsset.instance.GetRef(_path, typeof(GameObject));
            // tRef pins this particular reference, so a completion that arrives after a later Show
            // has replaced mAssetRef is recognised as stale and ignored.
            var tRef = mAssetRef;
            bool tNeedLoad = false;
            mAssetRef.RegisterListener(RgAsset.ListenerType.End, delegate() {
                if(mGo==null)
                {
                    return;
                }
                if (mAssetRef == null)
                {
                    Debug.Log("mAssetRef不存在.");
                    return;
                }
                if (!ReferenceEquals(mAssetRef, tRef))
                {
                    return;
                }

                UnityEngine.Object tAtlasGo = mAssetRef.GetAsset() as UnityEngine.Object;
                // Set before the null check, so the reference is released on the next Show even
                // when the asset turns out to be missing.
                mAddedRef = true;
                if (tAtlasGo == null)
                {
                    Debug.Log("tAtlasGo不存在, _path = " + _path + ", _name = " + _name);
                    return;
                }

                GameObject tUIAtlasGo = tAtlasGo as GameObject;
                UIAtlas tAtlas = tUIAtlasGo.GetComponent<UIAtlas>();
                if (tAtlas == null)
                {
                    Debug.Log("tAtlas组件不存在");
                    // Falls back to a default atlas by calling Show again, which releases this
                    // reference and starts a new load.
                    string tDefaultPath = "internalNGUI/Atlas/Base/Base";
                    string tDefaultName = "bg_white";
                    Show(tDefaultPath, tDefaultName);
                    return;
                }
         
                mHasView            = true;

                mUISprite.atlas     = tAtlas;
                mUISprite.MakePixelPerfect();

                // build a list all sprites with matching prefixes
                RebuildSpriteList();
                mParent.RegisterUpdate(UpdateView);

                // Each ds pair holds a pending flag in value and the setting in key; the setting
                // is applied and its flag cleared.
                if ((bool)dsWidth.value)
                {
                    Width = (float)dsWidth.key;
                    dsWidth.value = false;
                }
                if ((bool)dsHeight.value)
                {
                    Height = (float)dsHeight.key;
                    dsHeight.value = false;
                }
                if ((bool)dsAlpha.value)
                {
                    SetAlpha((float)dsAlpha.key);
                    dsAlpha.value = false;
                }
                if ((bool)dsColor.value)
                {
                    SetColor((Color)dsColor.key);
                    dsColor.value = false;
                }
                if ((bool)dsAlign.value)
                {
                    SetAlign((UIWidget.Pivot)dsAlign.key);
                    dsAlign.value = false;
                }
                if ((bool)dsWHScale.value)
                {
                    SetScale((float)dsWHScale.key);
                    dsWHScale.value = false;
                }
                // True only when the load was still in progress after BeginLoad returned; every
                // ancestor container that has a collider is then asked to rebuild it.
                if (tNeedLoad)
                {
                    for (RgContainer tParent = parent; tParent != null; tParent = tParent.parent)
                    {
                        if (tParent.collider != null)
                        {
                            tParent.GetCollider();
                        }
                    }
                }
            });
            mAssetRef.BeginLoad();
            // The lambda captures tNeedLoad as a variable, so a callback that runs after BeginLoad
            // returns sees this value; if the listener fires during BeginLoad, it still sees
            // false.
            tNeedLoad = mAssetRef.loadStep == RgAsset.LoadStep.End ? false : true;
        }

        override public void Dispose()
        {
            // Stops playback, then unhooks UpdateView so the parent's update event no longer calls
            // into this view before the base class disposes it.
            Stop();
            if(mParent != null)
            {
                mParent.UnRegisterUpdate(UpdateView);
            }
            base.Dispose();
        }

        override public void SetScale(float _scale)
        {
	        // Takes effect only at the next frame change inside UpdateView, not immediately.
	        mScaleRadio = new Vector2(_scale, _scale);
        }

        public void RegisterFinished(DelegateCallback _callback)
        {
            // Receives the passes left after each pass; for example, Play(3) calls it with 2, then
            // 1, then 0.
            eventCallback += _callback;
        }

        public void Register(DelegateCallback _callback, float _ratio)
        {
            // Converts the ratio to a one-based frame using the current frame count. With 10
            // frames, 0.5 gives ceil(5) = 5, which fires when the index becomes 4; 1.0 gives 10,
            // the last frame; 0 gives key 0, which never matches. If this is registered before the
            // atlas loads, the count is 0, so every ratio maps to key 0.
            int tKey = Mathf.Min(Mathf.CeilToInt(_ratio * mSpriteNames.Count), mSpriteNames.Count);
            if (!mCallbackDic.ContainsKey(tKey))
            {
                mCallbackDic.Add(tKey, _callback);
            }
            else
            {
                // Chains the new callback onto the existing one, so all callbacks registered for
                // the same frame run.
                mCallbackDic[tKey] = (DelegateCallback)System.Delegate.Combine(mCallbackDic[tKey], _callback);
            }
        }

        /// <summary>
        /// A positive count plays that many passes, and a negative count loops. A count of zero
        /// only changes fps and leaves the rest of the playback state untouched.
        /// </summary>
        public void Play(int _count = 1, int _fps = 30)
        {
            mFPS = _fps;
            if (_count > 0)
            {
                mLeftCount = _count;
                mWrapMode = WrapMode.FixedCount;
                Reset();
            }
            else if (_count < 0)
            {
                mLeftCount = -1;
                mWrapMode = WrapMode.Loop;
                Reset();
            }
        }

        /// <summary>
        /// FixedCount plays one pass; Loop plays indefinitely. Both go through Play(int, int).
        /// </summary>
        public void Play(WrapMode _wrapMode, int _fps = 30)
        {
            mFPS = _fps;
            mWrapMode = _wrapMode;
            switch (_wrapMode)
            {
                case WrapMode.FixedCount: Play(1, _fps); break;
                case WrapMode.Loop: Play(-1, _fps); break;
            }
        }

        /// <summary>
        /// Reset sets mActive true and shows the first frame, so mActive must be cleared after it;
        /// the first frame stays visible.
        /// </summary>
        public void Stop()
        {
            mWrapMode = WrapMode.FixedCount;
            mLeftCount = 0;
            Reset();
            mActive = false;
        }

        // Update代替物 update被view边界持有的mono代替
        void UpdateView()
        {
            // A single-frame list never advances, so it stays static.
            if (mActive && mSpriteNames.Count > 1 && Application.isPlaying && mFPS > 0f)
            {
                mDelta += RealTime.deltaTime;
                float delta = 1f / mFPS;
                
                // At most one frame is stepped per update. At 30 fps the period is about 0.0333 s,
                // so a 0.05 s update advances one frame and leaves about 0.0167 s in mDelta.
                if (delta < mDelta)
                {
                    mDelta = (delta > 0f) ? mDelta - delta : 0f;

                    if (++mIndex >= mSpriteNames.Count)
                    {
                        mIndex = 0;

                        switch (mWrapMode)
                        {
                            case WrapMode.FixedCount:
                                // Clamps at zero. With Play(2), the first wrap leaves 1 and
                                // playback continues; the second wrap reaches 0 and playback
                                // stops.
                                mLeftCount = Mathf.Max(0, mLeftCount - 1);
                                if (mLeftCount == 0)
                                {
                                    mActive = false;
                                }
                                else
                                {
                                    mActive = true;
                                }
                                break;
                            case WrapMode.Loop:
                                mActive = true;
                                mLeftCount = -1;
                                break;
                        }

                        // Runs after the mode switch, so it receives the count remaining after the
                        // pass just finished.
                        if (eventCallback != null)
                        {
                            eventCallback(mLeftCount);
                        }
                    }
                    foreach (KeyValuePair<int, DelegateCallback> entry in mCallbackDic)
                    {
                        // Key 1 matches index 0, so it fires on every wrap back to the first
                        // frame; the break stops the scan at the first match.
                        if ((entry.Key - 1) == mIndex)
                        {
                            if (entry.Value != null)
                            {
                                entry.Value(mLeftCount);
                            }
                            break;
                        }
                    }
                    // When the last pass ends, mActive is already false, so the sprite keeps
                    // showing the final frame even though mIndex is back at 0.
                    if (mActive && mUISprite != null)
                    {
                        mUISprite.spriteName = mSpriteNames[mIndex];
                        mUISprite.MakePixelPerfect();
                        mTf.localScale = mScaleRadio;
                    }
                }
            }
        }

        // 重新构造精灵列表
        void RebuildSpriteList()
        {
            // Fetches the sprite component lazily from the GameObject, because this can run before
            // Show's callback has assigned it.
            if (mUISprite == null)
            {
                mUISprite = mGo.GetComponent<UISprite>();
            }
            mSpriteNames.Clear();

            if (mUISprite != null && mUISprite.atlas != null)
            {
                List<UISpriteData> tTempSprites = mUISprite.atlas.spriteList;
                for (int i = 0, imax = tTempSprites.Count; i < imax; ++i)
                {
                    UISpriteData data = tTempSprites[i];
                    // An empty prefix matches every sprite in the atlas.
                    if (string.IsNullOrEmpty(mPrefix) || data.name.StartsWith(mPrefix))
                    {
                        mSpriteNames.Add(data.name);
                    }
                }
                // Uses the default string ordering, so frames without zero padding sort as text;
                // for example, "run10" comes before "run2".
                mSpriteNames.Sort();
            }
        }

        // 重置动画
        public void Reset()
        {
            // Leaves mDelta, mLeftCount and the wrap mode alone; Play sets those before calling
            // this.
            mActive = true;
            mIndex = 0;

            if (mUISprite != null && mSpriteNames.Count > 0)
            {
                mUISprite.spriteName = mSpriteNames[mIndex];
                mUISprite.MakePixelPerfect();
            }
        }
    }
}
