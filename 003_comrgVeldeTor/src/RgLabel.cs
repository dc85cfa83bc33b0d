/*
 * Text view that wraps a label widget created in the constructor. Show loads a font prefab
 * synchronously from Resources, applies its bitmap font, sets the text to _name and lets the label
 * resize freely with its collider. The remaining members are thin accessors for effects, sizing,
 * overflow, spacing and style on the same label.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 文本控件
    /// </summary>
    public class RgLabel : RgView
    {
        protected UILabel mUILabel = null;

        public RgLabel() : base()
        {
            mUILabel = mGo.AddComponent<UILabel>();
        }

        override public void Show(string _path, string _name)
        {
          
            if(string.IsNullOrEmpty(_path))
            {
                return;
            }
            // 取消缓存
            GameObject _Go = (GameObject)Resources.Load(_path.Substring("internal".Length), typeof(GameObject));
            if (_Go == null)
            {
                Debug.Log("tUIFontGo不存在, _path = " + _path + ", _name = " + _name);
                return;
            }

            UIFont tUIFont = _Go.GetComponent<UIFont>();
            if (tUIFont == null)
            {
                Debug.Log("tUIFont组件不存在");
                return;
            }

            mGo.name            = mNamePrefix + _name;
            mHasView            = true;
            mAddedRef           = true;
            mUILabel.bitmapFont = tUIFont;
            mUILabel.text       = _name;
            mUILabel.autoResizeBoxCollider = true;
            mUILabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            mUILabel.MakePixelPerfect();

        }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get
            {
                return mUILabel.text;
            }
            set
            {
                // Assigns only when the text differs; Equals is called on the current text.
                if (!mUILabel.text.Equals(value))
                {
                    mUILabel.text = value;
                }
            }
        }

        /// <summary>
        /// Routes the base view's shared widget operations to the label.
        /// </summary>
        override protected UIWidget GetUIWidget()
        {
            return mUILabel;
        }

        public void SetShadow(Color _color, float _w = 1, float _h = 1)
        {
            mUILabel.effectStyle    = UILabel.Effect.Shadow;
            mUILabel.effectDistance = new Vector2(_w, _h);
            mUILabel.effectColor    = _color;
        }

        public void SetShadow(uint _color, float _w = 1, float _h = 1)
        {
            // Unpacks a 0xRRGGBBAA value into a Color before delegating to the Color overload.
            Color tColor = NGUIMath.HexToColor(_color);
            SetShadow(tColor, _w, _h);
        }

        public void SetOutline(Color _color, float _w = 1, float _h = 1)
        {
            mUILabel.effectStyle    = UILabel.Effect.Outline;
            mUILabel.effectDistance = new Vector2(_w, _h);
            mUILabel.effectColor    = _color;
        }

        public void SetOutline(uint _color, float _w = 1, float _h = 1)
        {
            Color tColor = NGUIMath.HexToColor(_color);
            SetOutline(tColor, _w, _h);
        }

        public void CancelOutline()
        {
            // Clears only an outline; a shadow effect is left in place.
            if(mUILabel.effectStyle == UILabel.Effect.Outline)
            {
                mUILabel.effectStyle = UILabel.Effect.None;
            }
        }

        /// <summary>
        /// 设置最大宽度
        /// </summary>
        public void SetMaxWidth(int _mw)
        {
		    // ResizeHeight keeps the width fixed and lets the height grow as lines wrap.
		    mUILabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		    mUILabel.width = (int)_mw;
        }
        /// <summary>
        /// 设置最大行数
        /// </summary>
        public void SetMaxLines(int _value)
        {
            mUILabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            mUILabel.maxLineCount = _value;
        }

        override public void SetWH(float _width, float _height)
        {
            base.SetWH(_width, _height);
            // Resizes the collider immediately, so it matches the new widget size.
            mUILabel.ResizeCollider();
        }
        /// <summary>
        /// Hides the base SetWHScale; a call through an RgView reference skips the collider resize.
        /// </summary>
        new virtual public void SetWHScale(float _scale)
        {
            base.SetWHScale(_scale);
            mUILabel.ResizeCollider();
        }

        /// <summary>
        /// 文字大小
        /// </summary>
        public int FontSize
        {
            get
            {
                return mUILabel.fontSize;
            }
            set
            {
                mUILabel.fontSize = value;
            }
        }
        /// <summary>
        /// 约束条件
        /// </summary>
        public UILabel.Overflow Overflow
        {
            get
            {             
                return mUILabel.overflowMethod;
            }
            set
            {
                mUILabel.overflowMethod = value;
                // ShrinkContent keeps a fixed box, so automatic collider resizing is turned off;
                // every other mode turns it on.
                switch (mUILabel.overflowMethod)
                {
                    case UILabel.Overflow.ShrinkContent:
                        mUILabel.autoResizeBoxCollider = false;
                        break;
                    default:
                        mUILabel.autoResizeBoxCollider = true;
                        break;
                }
            }
        }
        /// <summary>
        /// X 设置文本间距
        /// </summary>
        public int SpacingX
        {
            set
            {
                if(mUILabel.spacingX != value)
                {
                    mUILabel.spacingX = value;
                }
            }
            get
            {
                return mUILabel.spacingX;
            }
        }
        /// <summary>
        /// Y 设置文本间距
        /// </summary>
        public int SpacingY
        {
            set
            {
                if(mUILabel.spacingY != value)
                {
                    mUILabel.spacingY = value;
                }
            }
            get
            {
                return mUILabel.spacingY;
            }
        }

        public void SetSpacling(int _x, int _y)
        {
            // Unlike the SpacingX and SpacingY setters, this guards against a missing label and
            // writes both values unconditionally.
            if (mUILabel != null)
            {
                mUILabel.spacingX = _x;
                mUILabel.spacingY = _y;
            }
        }

        /// <summary>
        /// 字体样式
        /// </summary>
        public FontStyle FontStyle
        {
            set
            {
                if(mUILabel.fontStyle != value)
                {
                    mUILabel.fontStyle = value;
                }
            }
            get
            {
                return mUILabel.fontStyle;
            }
        }
    }
}
