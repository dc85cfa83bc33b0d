/*
 * Wraps an NGUI UITexture in an RgView: Show loads a Texture asset through LoadView and assigns
 * it, and GetUIWidget lets the base class's setters act on the texture widget.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 图片控件(整张贴图)
    /// </summary>
    public class RgTexture : RgView
    {
        public UITexture uiTexture = null;

        public RgTexture() : base()
        {
            uiTexture = mGo.AddComponent<UITexture>();
        }

        /// <summary>
        /// _path 为贴图路径, _name 为控件名. 贴图加载完成后按贴图原尺寸显示, 再补设加载前记下的值.
        /// </summary>
        override public void Show(string _path, string _name)
        {
            LoadView(_path, _name, typeof(Texture), delegate(UnityEngine.Object tAsset) {
                // The as cast also rejects an asset that loads but is not a Texture, so that case
                // counts as a failed load too.
                Texture tTexture = tAsset as Texture;
                if (tTexture == null)
                {
                    Debug.Log("tTexture不存在, _path = " + _path + ", _name = " + _name);
                    return false;
                }

                uiTexture.mainTexture = tTexture;
                uiTexture.MakePixelPerfect();
                return true;
            });
        }

        override protected UIWidget GetUIWidget()
        {
            return uiTexture;
        }

        /// <summary>
        /// 宽高设为贴图原尺寸
        /// </summary>
        public void SetTextureWH()
        {
            Texture tTexture = uiTexture.mainTexture;
            // Does nothing before a texture is assigned, so calling it before Show's load finishes
            // leaves the size unchanged.
            if (tTexture != null)
            {
                SetWH(tTexture.width, tTexture.height);
            }
        }
    }
}
