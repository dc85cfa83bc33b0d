/*
 * Runs as one scene component that hands out reference-counted asset handles and reports loading
 * to their callbacks. Init finds or adds the component and stores a callback. Awake keeps only the
 * first instance in the static field. Start then runs InitData and InitAsset, which calls that
 * callback. Update polls two tables of in-flight requests each frame, and the path table and
 * bundle cache declared here are shared with every Ref.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor {
    public partial class RgAsset : MonoBehaviour {
        public static RgAsset instance = null;

        private Transform mTf;
        private GameObject mGo;

        private MDele.MCallback mCallback;


        private Dictionary<string, Ref> mDic = new Dictionary<string, Ref>();
        public Dictionary<string, UnityEngine.Object> mBdls = new Dictionary<string, UnityEngine.Object>();

        private Dictionary<Ref, WWW> mLoadingWWWDic = new Dictionary<Ref, WWW>();
        private Dictionary<Ref, ResourceRequest> mLoadingAsyncResDic = new Dictionary<Ref, ResourceRequest>();

        private void Awake() {
            // A later instance removes only this component, not its GameObject, so instance keeps
            // pointing at the first one.
            if (RgAsset.instance != null) {
                UnityEngine.Object.Destroy(this);
                return;
            }
            RgAsset.instance = this;

            mTf = this.transform;
            mGo = this.gameObject;
        }

        private void Start() {
            InitData();
            InitAsset();
        }

        private void Update() {
            if (mLoadingWWWDic.Count > 0) {
                // Finished entries are gathered first and removed after the loop, because removing
                // from a Dictionary while enumerating it throws. Only Progress listeners are fired
                // here, never completion ones.
                List<Ref> finishList = new List<Ref>();
                foreach (KeyValuePair<Ref, WWW> kv in mLoadingWWWDic) {
                    if (kv.Value.isDone) {
                        finishList.Add(kv.Key);
                    } else {
                        kv.Key.ProcessListener(ListenerType.Progress);
                    }
                }
                foreach (Ref refer in finishList) {
                    mLoadingWWWDic.Remove(refer);
                }
                finishList.Clear();
            }
            if (mLoadingAsyncResDic.Count > 0)
            {
                List<Ref> finishList = new List<Ref>();
                foreach (KeyValuePair<Ref, ResourceRequest> kv in mLoadingAsyncResDic) {
                    if (kv.Value.isDone) {
                        finishList.Add(kv.Key);
                    } else {
                        kv.Key.ProcessListener(ListenerType.Progress);
                    }
                }
                foreach (Ref refer in finishList)
                {
                    mLoadingAsyncResDic.Remove(refer);
                }
                finishList.Clear();
            }
        }

        /// <summary>
        /// AddComponent runs Awake at once but Start only later, so the callback stored here is
        /// already set when Start reaches InitAsset.
        /// </summary>
        public static RgAsset Init(VeldeTor _scene, MDele.MCallback _callback) {
            RgAsset mRgAsset = _scene.GetComponent<RgAsset>();
            if (mRgAsset == null) {
                mRgAsset = _scene.go.AddComponent<RgAsset>();
            }
            mRgAsset.mCallback = _callback;
            return mRgAsset;
        }

        private void InitData() {
        }


        private void InitAsset() {
            Debug.Log("InitAsset_rg");
            if (mCallback != null)
            {
                mCallback();
            }
        }

        private void InitDb() {
        }
    }

}
