/*
 * Hands out one shared Ref per lower-cased path and loads its asset from Resources, either
 * synchronously or by coroutine, or from an asset bundle file under the persistent data path. The
 * path prefix read in Ref.Init fixes the format. BeginLoad then loads, fills the owner's bundle
 * cache and fires Begin and End listeners, which are cleared afterwards. Callers pair GetAsset,
 * which counts a use, with Release, which at zero drops the Ref from the owner's table and unloads
 * or forgets the asset according to two dispose flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor {

    public partial class RgAsset : MonoBehaviour {

        /// <summary>
        /// Returns the cached Ref for the path, or creates and registers one. The key is
        /// lower-cased, so "Internal/UI" and "internal/ui" share a Ref, and the prefixes tested in
        /// Ref.Init must be lower-case. Asking for a cached path with a different type logs an
        /// error and returns null, so callers must handle null.
        /// </summary>
        public Ref GetRef(string _path, Type _type, string _name = "") {
            Ref r = null;
            _path = _path.ToLower();
            if (mDic.ContainsKey(_path)) {
                Ref refer = this.mDic[_path];
                if (refer.type == _type) {
                    r = refer;
                } else {
                    Debug.LogError("警告:::::同路径资源使用出现混乱. 请复制出一份.  _path = " + _path + ", _type =" + _type + ", srcType = " + refer.type);
                }
            } else {
                r = Ref.Create(this, _path, _type, _name);
                this.mDic.Add(_path, r);
            }
            return r;
        }

        private void StartLoadResourcesAsync(Ref _ref, AssetConfig.Item _info)
        {
            StartCoroutine(LoadResourcesAsync(_ref, _info));
        }

        /// <summary>
        /// Sets the Ref to Progress before yielding, so a BeginLoad call during the wait starts no
        /// second load; listeners registered meanwhile fire with the End listeners when this
        /// coroutine finishes.
        /// </summary>
        private IEnumerator LoadResourcesAsync(Ref _ref, AssetConfig.Item _info)
        {
                _ref.loadStep = LoadStep.Progress;
                ResourceRequest tRef = Resources.LoadAsync(_info.fullPath, _ref.type);
                // Yielding the request resumes the coroutine once Unity has finished the load; the
                // asset is null if nothing matched the path and type.
                yield return tRef;
                _ref.asset = tRef.asset;
                tRef = null;
                _ref.loadStep = LoadStep.End;
                _ref.ProcessListener(ListenerType.End);
                _ref.ClearAllListener();
        }


        /// <summary>
        /// A handle for one path: holds the requested type, the resolved load info, the loaded
        /// asset, a use counter and listeners waiting for load stages.
        /// </summary>
        public class Ref {
            private RgAsset mRgAsset;

            /// <summary>
            /// Lower-cased key under which the owner stores this Ref in mDic; Release removes it by
            /// the same key.
            /// </summary>
            public string mPath = string.Empty;
            private int mCounter;

            private string mName = string.Empty;
            private Type mType;
            private UnityEngine.Object mAsset;


            /// <summary>
            /// Both dispose flags start true. Release removes the Ref from the owner's table if
            /// either is set, and autoRgDispose also unloads textures, audio clips and atlas
            /// textures.
            /// </summary>
            private bool mAutoRgDispose = true;
            private bool mAutoSysDispose = true;
 
            private FunctionKindFlag mFunctionKindFlag;


            public ResourceRequest resRequest;

            /// <summary>
            /// Set once by Init from the path prefix; stays Undefined when no prefix matches, and
            /// BeginLoad then does nothing.
            /// </summary>
            private Format mFormat;
            /// <summary>
            /// Begin by default; only the Resources coroutine moves it to Progress and End.
            /// </summary>
            private LoadStep mLoadStep;
            /// <summary>
            /// Null when no prefix matched, a case Init logs.
            /// </summary>
            private AssetConfig.Item mInfo;

            private List<Listener> mListenerList = new List<Listener>();

            private Ref() { }

            public int counter {
                get { return mCounter; }
            }

            public Type type {
                get { return this.mType; }
            }

            public UnityEngine.Object asset {
                get { return this.mAsset; }
                set { this.mAsset = value; }
            }

            public bool autoRgDispose {
                get { return this.mAutoRgDispose; }
                set { this.mAutoRgDispose = value; }
            }

            public bool autoSysDispose
            {
                get { return this.mAutoSysDispose; }
                set { this.mAutoSysDispose = value; }
            }

            public FunctionKindFlag functionKindFlag {
                get { return this.mFunctionKindFlag; }
                set { this.mFunctionKindFlag = value; }
            }

            public LoadStep loadStep {
                get { return this.mLoadStep; }
                set { this.mLoadStep = value; }
            }

            public static Ref Create(RgAsset _rgAsset, string _path, Type _type, string _name) {
                Ref result = new Ref();
                result.mRgAsset = _rgAsset;
                result.mPath = _path;
                result.mType = _type;
                result.mName = _name;
                result.Init();
                return result;
            }


            /// <summary>
            /// Chooses format and load info from the path prefix, tested in order; the prefixes do
            /// not overlap, so at most one branch applies. For example "internalui/icon" loads
            /// Resources path "ui/icon", and "async_internalui/icon" loads the same path by
            /// coroutine.
            /// </summary>
            private void Init() {
                if(!string.IsNullOrEmpty(mPath) && mPath.StartsWith("internal")) {
                    this.mFormat = Format.Resource;
                    mInfo = new AssetConfig.Item();
                    mInfo.fullPath = mPath.Substring("internal".Length);
                } else if (!string.IsNullOrEmpty(mPath) && mPath.StartsWith("async_internal")) {
                    this.mFormat = Format.Resource_Async;
                    mInfo = new AssetConfig.Item();
                    mInfo.fullPath = mPath.Substring("async_internal".Length);
                } else if (!string.IsNullOrEmpty(mPath) && mPath.StartsWith("external")) {
                    this.mFormat = Format.WWW_AssetBundle;
                    mInfo = new AssetConfig.Item();
                    string s = Application.persistentDataPath + "/";
                    mInfo.fullPath =  s + mPath.Substring("external".Length) + ".assetbundle";
                    mInfo.name = mName;
                    if (mType == typeof(GameObject)) {
                        mInfo.type = AssetType.GameObject;
                    } else if (mType == typeof(Texture)) {
                        mInfo.type = AssetType.UITexture;
                    } else if (mType == typeof(AudioClip)) {
                        mInfo.type = AssetType.AudioClip;
                    } else if (mType == typeof(TextAsset)) {
                        mInfo.type = AssetType.TextAsset;
                    }
                } else if (!string.IsNullOrEmpty(mPath) && mPath.StartsWith("ext2")) {
                    this.mFormat = Format.AssetBundle2;
                    mInfo = new AssetConfig.Item();
                    string s = Application.persistentDataPath + "/";
                    mInfo.name = mPath.Substring(mPath.LastIndexOf('/') + 1);
                    mInfo.fullPath = s + mPath.Substring("ext2".Length) + ".assetbundle";
                    if (mType == typeof(GameObject)) {
                        mInfo.type = AssetType.GameObject;
                    } else if (mType == typeof(Texture)) {
                        mInfo.type = AssetType.UITexture;
                    } else if (mType == typeof(AudioClip)) {
                        mInfo.type = AssetType.AudioClip;
                    } else if (mType == typeof(TextAsset)) {
                        mInfo.type = AssetType.TextAsset;
                    }
                }

                if (mInfo == null) {
                    Debug.Log("未找到资源信息, mPath = " + mPath + ", type = " + this.type);
                }
            }

            /// <summary>
            /// Loads or replays according to format and load step. Begin listeners fire before the
            /// load and End listeners after it, and all listeners are then cleared, so each
            /// registration is one-shot. Nothing happens for Undefined or WWW, or while a coroutine
            /// load is in Progress.
            /// </summary>
            public void BeginLoad() {
                switch (mFormat)
                {
                    case Format.Resource:
                        // Loads synchronously without changing loadStep, so it stays Begin and
                        // every later call runs Resources.Load again.
                        if (this.mLoadStep == LoadStep.Begin) {
                            this.ProcessListener(ListenerType.Begin);
                            this.mAsset = Resources.Load(mInfo.fullPath, this.type);
                            this.ProcessListener(ListenerType.End);
                            this.ClearAllListener();
                        } else if (this.mLoadStep == LoadStep.End) {
                            this.ProcessListener(ListenerType.End);
                            this.ClearAllListener();
                        }
                        break;
                    case Format.Resource_Async:
                        if (this.mLoadStep == LoadStep.Begin)
                        {
                            this.ProcessListener(ListenerType.Begin);
                            // The coroutine fires End when done; until then loadStep is Progress
                            // and repeated calls take neither branch.
                            mRgAsset.StartLoadResourcesAsync(this, mInfo);
                        }
                        else if (this.mLoadStep == LoadStep.End)
                        {
                            this.ProcessListener(ListenerType.End);
                            this.ClearAllListener();
                        }
                        break;
                    case Format.WWW_AssetBundle:
                        if (this.mLoadStep == LoadStep.Begin) {
                            this.ProcessListener(ListenerType.Begin);
                            
                            AssetBundle bundle = null;
                            // The bundle cache key is file path plus asset name. A cached entry
                            // that now compares equal to null, as a destroyed Unity object does,
                            // is dropped and the file read again. A live entry is reused without
                            // touching the file.
                            if (this.mRgAsset.mBdls.ContainsKey(mInfo.fullPath + mInfo.name)) {
                                mAsset = this.mRgAsset.mBdls[mInfo.fullPath + mInfo.name];
                                if (this.mAsset == null) {
                                    this.mRgAsset.mBdls.Remove(mInfo.fullPath + mInfo.name);
                                    bundle = AssetBundle.CreateFromFile(mInfo.fullPath);
                                    switch (mInfo.type)
                                    {
                                        case AssetType.NULL:
                                            break;
                                        case AssetType.GameObject:
                                            mAsset = bundle.mainAsset as GameObject;
                                            break;
                                        case AssetType.UITexture:
                                            mAsset = bundle.mainAsset as Texture;
                                            break;
                                        case AssetType.AudioClip:
                                            mAsset = bundle.mainAsset as AudioClip;
                                            break;
                                        case AssetType.TextAsset:
                                            mAsset = bundle.mainAsset as TextAsset;
                                            break;
                                    }
                                    this.mRgAsset.mBdls.Add(mInfo.fullPath + mInfo.name, mAsset);
                                    // Unload(false) frees the bundle's file data but keeps the
                                    // assets already taken from it, so mAsset stays usable.
                                    bundle.Unload(false);
                                }
                            } else {
                                bundle = AssetBundle.CreateFromFile(mInfo.fullPath);
                                // If the file cannot be opened the bundle is null and nothing is
                                // cached, but End listeners still fire with mAsset unchanged.
                                if (bundle != null)
                                {
                                    switch (mInfo.type)
                                    {
                                        case AssetType.NULL:
                                            break;
                                        case AssetType.GameObject:
                                            mAsset = bundle.mainAsset as GameObject;
                                            break;
                                        case AssetType.UITexture:
                                            mAsset = bundle.mainAsset as Texture;
                                            break;
                                        case AssetType.AudioClip:
                                            mAsset = bundle.mainAsset as AudioClip;
                                            break;
                                        case AssetType.TextAsset:
                                            mAsset = bundle.mainAsset as TextAsset;
                                            break;
                                    }
                                    this.mRgAsset.mBdls.Add(mInfo.fullPath + mInfo.name, mAsset);
                                    bundle.Unload(false);

                                }
                            }

                            this.ProcessListener(ListenerType.End);
                            this.ClearAllListener();
                        } else if (this.mLoadStep == LoadStep.End) {
                            this.ProcessListener(ListenerType.End);
                            this.ClearAllListener();
                        }
                        break;
                    case Format.AssetBundle2:
                        if (this.mLoadStep == LoadStep.Begin)
                        {
                            this.ProcessListener(ListenerType.Begin);
                            // Same caching as the branch above, but the asset is loaded by name
                            // and type instead of taking the bundle's main asset.
                            if (this.mRgAsset.mBdls.ContainsKey(mInfo.fullPath + mInfo.name))
                            {
                                mAsset = this.mRgAsset.mBdls[mInfo.fullPath + mInfo.name];
                                if (this.mAsset == null)
                                {
                                    this.mRgAsset.mBdls.Remove(mInfo.fullPath + mInfo.name);
                                    AssetBundle bundle = AssetBundle.CreateFromFile(mInfo.fullPath);
                                    switch (mInfo.type) {
                                        case AssetType.NULL:
                                            break;
                                        case AssetType.GameObject:
                                            mAsset = bundle.Load(mInfo.name, typeof(GameObject)) as GameObject;
                                            break;
                                        case AssetType.UITexture:
                                            mAsset = bundle.Load(mInfo.name, typeof(Texture)) as Texture;
                                            break;
                                        case AssetType.AudioClip:
                                            mAsset = bundle.Load(mInfo.name, typeof(AudioClip)) as AudioClip;
                                            break;
                                        case AssetType.TextAsset:
                                            mAsset = bundle.Load(mInfo.name, typeof(TextAsset)) as TextAsset;
                                            break;
                                    }
                                    this.mRgAsset.mBdls.Add(mInfo.fullPath + mInfo.name, mAsset);
                                    bundle.Unload(false);
                                }
                            }
                            else
                            {
                                AssetBundle bundle = AssetBundle.CreateFromFile(mInfo.fullPath);
                                if (bundle != null)
                                {
                                switch (mInfo.type)
                                {
                                    case AssetType.NULL:
                                        break;
                                    case AssetType.GameObject:

                                        mAsset = bundle.Load(mInfo.name, typeof(GameObject)) as GameObject;
                                        break;
                                    case AssetType.UITexture:
                                        mAsset = bundle.Load(mInfo.name, typeof(Texture)) as Texture;
                                        break;
                                    case AssetType.AudioClip:
                                        mAsset = bundle.Load(mInfo.name, typeof(AudioClip)) as AudioClip;
                                        break;
                                    case AssetType.TextAsset:
                                        mAsset = bundle.Load(mInfo.name, typeof(TextAsset)) as TextAsset;
                                        break;
                                }
                                this.mRgAsset.mBdls.Add(mInfo.fullPath + mInfo.name, mAsset);
                                bundle.Unload(false);
                                }
                            }
                            this.ProcessListener(ListenerType.End);
                            this.ClearAllListener();
                        }
                        break;
                    case Format.WWW:
                        break;
                }
            }

            /// <summary>
            /// Ignores a second registration of the same stage and callback; by delegate equality
            /// the same method on the same target counts as a duplicate.
            /// </summary>
            public void RegisterListener(ListenerType _type, MDele.MCallback _callback) {
                bool isRegisted = false;
                foreach(Listener lis in this.mListenerList) {
                    if(lis.Compare(_type, _callback)) {
                        isRegisted = true;
                        break;
                    }
                }
                if (! isRegisted) {
                    Listener _lis = Listener.Create(this, _type, _callback);
                    this.mListenerList.Add(_lis);
                }
            }

            public void ClearAllListener() {
                this.mListenerList.Clear();
            }

            /// <summary>
            /// The loop walks a copy of the matching listeners, so callbacks that register or clear
            /// listeners do not disturb it. Begin and End listeners are removed just before their
            /// callback runs, which makes them one-shot, while Progress listeners stay and fire on
            /// every poll.
            /// </summary>
            public void ProcessListener(ListenerType _type) {
                List<Listener> disposeList = new List<Listener>();
                for (int i = 0; i < this.mListenerList.Count; i++ ) {
                    Listener lis = this.mListenerList[i];
                    if (lis.lisType == _type) {
                        disposeList.Add(lis);
                    }
                }
                foreach (Listener lis in disposeList) {
                    if( lis.lisType != ListenerType.Progress) {
                        this.mListenerList.Remove(lis);
                    }
                    lis.Process();
                }
            }

            /// <summary>
            /// Counts one use; every Add, including the one inside GetAsset, needs a matching
            /// Release.
            /// </summary>
            public void Add() {
                this.mCounter++;
            }


            /// <summary>
            /// At zero uses the Ref leaves the owner's table when either dispose flag is set, so
            /// the next GetRef for that path builds a fresh Ref. Either flag then drops the
            /// bundle-cache entry and the asset reference. A count already below zero still takes
            /// this path.
            /// </summary>
            public void Release() {
                this.mCounter--;
                if (this.mCounter <= 0) {
                    if (this.mAutoRgDispose || this.mAutoSysDispose) {
                        if (this.mRgAsset.mDic.ContainsKey(mPath)) {
                            this.mRgAsset.mDic.Remove(mPath);
                        }
                    }
                    if (this.mAutoRgDispose) {
                        // Resources.UnloadAsset is applied only to these types; a GameObject asset
                        // itself is not unloaded, only the texture of a UIAtlas component on it.
                        if(mType == typeof(Texture) || mType == typeof(Texture2D) || mType == typeof(AudioClip)) {
                            Resources.UnloadAsset(mAsset);
                        }

                        if (mType == typeof(GameObject)) {
                            GameObject go = mAsset as GameObject;
                            if (go != null)
                            {
                                UIAtlas altas = go.GetComponent<UIAtlas>();
                                if (altas != null)
                                {
                                    Texture t = altas.texture;
                                    if (t != null)
                                    {
                                        Resources.UnloadAsset(t);
                                    }
                                }
                            }
                        }

                        // Dictionary.Remove on a missing key just returns false, so a Ref whose
                        // asset never entered mBdls passes through here.
                        this.mRgAsset.mBdls.Remove(mInfo.fullPath + mInfo.name);
                        mAsset = null;
                    }
                    if (this.mAutoSysDispose) {
                        this.mRgAsset.mBdls.Remove(mInfo.fullPath + mInfo.name);
                        mAsset = null;
                    }
                }
            }

            /// <summary>
            /// Counts a use before returning the asset, which stays null until a load has set it.
            /// </summary>
            public UnityEngine.Object GetAsset() {
                Add();
                return mAsset;            }

            /// <summary>
            /// Forgets the asset only when no use is counted; the Ref stays in the owner's table
            /// and the object is not unloaded.
            /// </summary>
            public void TrySetAssetNull() {
                if (mCounter <= 0) {
                    mAsset = null;
                }
            }
        }

        /// <summary>
        /// Pairs a stage with a parameterless callback; Ref uses Compare to skip duplicates and
        /// Process to fire it, and a null callback is skipped.
        /// </summary>
        public class Listener {
            private Ref mMRes;
            private MDele.MCallback mCallback;
            public ListenerType lisType = ListenerType.End;

            public static Listener Create(Ref _res, ListenerType _type, MDele.MCallback _callback) {
                Listener lis = new Listener();
                lis.mMRes = _res;
                lis.lisType = _type;
                lis.mCallback = _callback;
                return lis;
            }

            public bool Compare(ListenerType _type, MDele.MCallback _callback) {
                return _type == this.lisType && _callback == this.mCallback;
            }

            public void Process() {
                if (this.mCallback != null) {
                    mCallback();
                }
            }
        }
    }

}
