// Stand-in for ShareSDK's Unity side (cn.sharesdk.unity3d): the ShareSDK component that
// VeldeTor.InitShareSdk looks up on its own GameObject, the ShareContent UWinShare fills and the
// PlatformType it shares to. Nothing is opened or sent: Init and ShowShareContentEditor log the
// platform and the content.
using System.Collections.Generic;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType
    {
        SinaWeibo,
        WeChatMoments
    }

    /// <summary>What to share: text, title, image file.</summary>
    public class ShareContent
    {
        readonly Dictionary<string, string> mFields = new Dictionary<string, string>();

        public void SetText(string _text) { mFields["text"] = _text; }
        public void SetTitle(string _title) { mFields["title"] = _title; }
        public void SetImagePath(string _path) { mFields["imagePath"] = _path; }

        public override string ToString()
        {
            var tParts = new List<string>();
            foreach (KeyValuePair<string, string> kv in mFields)
            {
                tParts.Add(kv.Key + "=" + kv.Value);
            }
            return "{" + string.Join(", ", tParts) + "}";
        }
    }

    public class ShareSDK : MonoBehaviour
    {
        bool mIsInit;

        public void Init()
        {
            mIsInit = true;
            Debug.Log("ShareSDK.Init on " + gameObject.name);
        }

        /// <summary>Would open the share editor for the platform; logs what would be shared.</summary>
        public void ShowShareContentEditor(PlatformType _platform, ShareContent _content)
        {
            if (!mIsInit)
            {
                Debug.LogWarning("ShareSDK.ShowShareContentEditor before Init");
            }
            Debug.Log("ShareSDK.ShowShareContentEditor " + _platform + ": " + _content + " (nothing opened)");
        }
    }
}
