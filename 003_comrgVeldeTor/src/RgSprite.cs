/*
 * Wraps an NGUI UISprite in an RgView. The constructor adds the sprite component to the view's
 * GameObject, and Show loads an atlas prefab through LoadView and hands it to the sprite.
 * GetUIWidget exposes the sprite, so the base class's shared setters for size, color and the like
 * act on it. Graying works only through tint color, so its look depends on the atlas material.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 图集精灵控件
    /// </summary>
    public class RgSprite : RgView
    {
        public UISprite mUISprite = null;

        public RgSprite() : base()
        {
            mUISprite = mGo.AddComponent<UISprite>();
        }

        /// <summary>
        /// _path 为图集预设路径, _name 为精灵名. 图集加载完成后补设加载前记下的宽高,透明度,颜色,对齐和缩放.
        /// </summary>
        override public void Show(string _path, string _name)
        {
            LoadView(_path, _name, typeof(GameObject), delegate(UnityEngine.Object tAtlasGo) {
                // The callback returns false when the asset is missing or is not an atlas prefab,
                // and then leaves the atlas and sprite name unset.
                if (tAtlasGo == null)
                {
                    Debug.Log("tAtlasGo不存在, _path = " + _path + ", _name = " + _name);
                    return false;
                }

                UIAtlas tAtlas = (tAtlasGo as GameObject).GetComponent<UIAtlas>();
                if (tAtlas == null)
                {
                    Debug.Log("tAtlas组件不存在, _path = " + _path);
                    return false;
                }

                mUISprite.atlas = tAtlas;
                mUISprite.spriteName = _name;
                // MakePixelPerfect resizes the widget to the chosen sprite's own pixel size.
                mUISprite.MakePixelPerfect();
                return true;
            });
        }

        override protected UIWidget GetUIWidget()
        {
            return mUISprite;
        }

        /// <summary>
        /// 精灵类型(普通,九宫格,填充...)
        /// </summary>
        public void SetStyle(UIBasicSprite.Type _type)
        {
            mUISprite.type = _type;
        }

        /// <summary>
        /// 填充比例 0~1, 用于 Filled 类型
        /// </summary>
        public void SetFillAmount(float _amount)
        {
            mUISprite.fillAmount = _amount;
        }

        /// <summary>
        /// 填充方向, 用于 Filled 类型
        /// </summary>
        public void SetFillAmountDir(UIBasicSprite.FillDirection _dir)
        {
            mUISprite.fillDirection = _dir;
        }

        /// <summary>
        /// 置灰. GrayBase 图集的材质把黑色着色的精灵画成灰度图.
        /// </summary>
        public void SetGray()
        {
            // Only the gray atlas material turns a black tint into grayscale; on an ordinary atlas
            // the same call just darkens the sprite.
            SetColor(Color.black);
        }

        /// <summary>
        /// 取消置灰
        /// </summary>
        public void SetGrayBack()
        {
            SetColor(Color.white);
        }
    }
}
