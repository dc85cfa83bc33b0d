/*
 * Static factory helpers that build Rg views (sprites, textures, animations, labels, inputs and
 * containers), attach them to a parent and place them. Most methods follow one sequence: construct
 * with new, SetParent, sometimes SetScale(Vector3.one), Show with a path and a name, SetAlign,
 * SetPos, and then set Depth. Most overloads that take an RgContainer parent add the parent's
 * Depth to the given offset. Most Transform overloads use the given depth as it is. Several
 * overloads are extension methods, so they can also be called as parent.CreateSprite(...) and
 * similar.
 */
using System;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public static class RgCreator
    {
        /// <summary>
        /// Generic factory for any RgView with a parameterless constructor; Show receives _path and
        /// _name, and CreateText&lt;T&gt; routes through here with a fixed font path.
        /// </summary>
        public static T Create<T>(RgContainer _parent, String _path, string _name, float _x, float _y, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center) where T : RgView, new()
        {
            T t = new T();
            t.SetParent(_parent);
            t.SetScale(Vector3.one); //T类不能缩放只能改变自身x和y的值出现缩放效果
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            // Depth is relative to the parent, so a parent at Depth 10 with _depth 3 gives the
            // child Depth 13.
            t.Depth = _parent.Depth + _depth;
            return t;
        }
        /// <summary>
        /// Animation variant whose second Show argument is _prefix; unlike the overload below, it
        /// does not call SetScale.
        /// </summary>
        public static RgAnimation CreateAnimation(RgContainer _parent, String _path, String _prefix, float _x, float _y, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgAnimation t = new RgAnimation();
            t.SetParent(_parent);
            t.Show(_path, _prefix);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            t.Depth = _parent.Depth + _depth;
            return t;
        }
        public static RgAnimation CreateAnimation(RgContainer _parent, String _path, float _x, float _y, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgAnimation t = new RgAnimation();
            t.SetParent(_parent);
            t.SetScale(Vector3.one);
            // With no prefix given, Show receives String.Empty as its second argument.
            t.Show(_path, String.Empty);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            t.Depth = _parent.Depth + _depth;
            return t;
        }
        /// <summary>
        /// Extension method on RgContainer; the position and the depth offset both default to 0.
        /// </summary>
        public static RgSprite CreateSprite(this RgContainer _parent, String _path, string _name, float _x = 0, float _y = 0, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgSprite t = new RgSprite();
            t.SetParent(_parent);
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            t.Depth = _parent.Depth + _depth;
            return t;
        }
        public static RgSprite CreateSprite(this Transform _tf, String _path, string _name, float _x = 0, float _y = 0, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgSprite t = new RgSprite();
            t.SetParent(_tf);
            t.SetScale(Vector3.one);
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            // Depth is absolute here, since a bare Transform has no Rg Depth to add to.
            t.Depth = _depth;
            return t;
        }
        //图片
        public static RgTexture CreateTexture(this RgContainer _parent, String _path, String _name, float _x = 0, float _y = 0, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center, Boolean isSetWH = false)
        {   
            RgTexture t = new RgTexture();
            t.SetParent(_parent);
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            t.Depth = _parent.Depth + _depth;
            // SetTextureWH runs only when isSetWH is true, after Show, SetAlign and SetPos.
            if (isSetWH)
            {
                t.SetTextureWH();
            }
            return t;
        }
        /// <summary>
        /// Reuses an existing RgTexture instead of creating one: it runs Show, SetAlign and SetPos
        /// on t again and leaves its parent and Depth as they were.
        /// </summary>
        public static RgTexture TestFuck(RgTexture t, String _path, String _name, float _x, float _y, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center, Boolean isSetWH = false)
        {
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            if (isSetWH)
            {
                t.SetTextureWH();
            }
            return t;
        }
        /// <summary>
        /// Builds a texture with no parent, and SetPos gets two extra arguments, 0 and true, unlike
        /// the other factories.
        /// </summary>
        public static RgTexture CreateTextureInWorld(String _path, String _name, float _x, float _y, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center, Boolean isSetWH = false)
        {
            RgTexture t = new RgTexture();
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y, 0, true);
            if (isSetWH)
            {
                t.SetTextureWH();
            }
            return t;
        }
        public static RgTexture CreateTexture(this Transform _tf, String _path, String _name, float _x = 0, float _y = 0, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center, Boolean isSetWH = false)
        {
            RgTexture t = new RgTexture();
            t.SetParent(_tf);
            t.Show(_path, _name);
            t.SetAlign(_align);
            t.SetPos(_x, _y);
            t.Depth = _depth;
            if (isSetWH)
            {
                t.SetTextureWH();
            }
            return t;
        }
        //容器
        public static T Create<T>(RgContainer _parent, String _name, float _x, float _y, int _depth = 0) where T : RgContainer, new()
        {
            // Container factory: Show gets String.Empty as the path, so only the name is passed
            // through.
            T view = new T();
            view.SetParent(_parent);
            view.SetScale(Vector3.one); //T类不能缩放只能改变自身x和y的值出现缩放效果
            view.Show(String.Empty, _name);
            view.SetPos(_x, _y);
            view.Depth = _parent.Depth + _depth;
            return view;
        }
        /// <summary>
        /// This Transform overload never sets Depth, so the container keeps the Depth it starts
        /// with.
        /// </summary>
        public static T Create<T>(Transform _parent, String _name, float _x, float _y, int _depth = 0) where T : RgContainer, new()
        {
            T view = new T();
            view.SetParent(_parent);
            view.SetScale(Vector3.one);
            view.Show("", _name);
            view.SetPos(_x, _y);
            return view;
        }
        //实现creater
        public static T Create<T>(RgContainer _parent) where T : RgContainer, new()
        {
            // Shorthand with an empty name, position 0,0 and offset 0, so Depth ends up equal to
            // the parent's Depth.
            return Create<T>(_parent, String.Empty, 0, 0, 0);
        }
        public static T Create<T>(RgContainer _parent,int _baseDepth) where T : RgContainer, new()
        {
            T container = Create<T>(_parent, String.Empty, 0, 0, 0);
            // The _baseDepth argument is kept only for NewBoard. UHomeInfo and Menu are forced to
            // 1500 and every other type to 2000, so Create<X>(parent, 300) yields 2000 unless X is
            // one of those three.
            if (container is UHomeInfo || container is Menu)
            {
                _baseDepth = 1500;
            }
            else if (container is NewBoard)
            {
                //nothing, just as Defalut
            }
            else
            {
                _baseDepth = 2000;
            }
      
            // This overwrites the parent-relative Depth set by the inner Create<T> call, so the
            // final Depth never depends on the parent's Depth.
            container.Depth = _baseDepth;
            return container;
        }
        //实现合适的容器
        public static RgContainer CreateContainer(this RgContainer _parent, String _name = "", float _x = 0, float _y = 0, int _depth = 0, float _z = 0)
        {
            // Same sequence as the container Create<T>, but it always builds a plain RgContainer.
            RgContainer view = new RgContainer();
            view.SetParent(_parent);
            view.SetScale(Vector3.one); //T类不能缩放只能改变自身x和y的值出现缩放效果
            view.Show(String.Empty, _name);
            view.SetPos(_x, _y);
            view.Depth = _parent.Depth + _depth;
            return view;
        }
        public static RgContainer CreateContainer(Transform _parent, String _name = "", float _x = 0, float _y = 0, int _depth = 0)
        {
            RgContainer view = new RgContainer();
            view.SetParent(_parent);
            view.SetScale(Vector3.one);
            view.Show("", _name);
            view.SetPos(_x, _y);
            view.Depth = _depth;
            return view;
        }
        public static T CreateText<T>(RgContainer _parent, String _name, float _x, float _y, int _depth = 0, UIWidget.Pivot _align = UIWidget.Pivot.Center) where T : RgLabel, new()
        {

            // Forwards to the generic RgView Create<T> with a fixed font path as _path, so labels
            // made here use a different font path from the CreateText overloads below.
            return Create<T>(_parent, "NGUI/Font/TestFont", _name, _x, _y, _depth, _align);
        }
        public static RgLabel CreateText(Transform _parent, String _name, float _x, float _y, int _depth = 0, int _fontSize = 25, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgLabel label = new RgLabel();
            label.SetParent(_parent);
            // In the label and input factories SetScale follows Show, whereas the other factories
            // that scale do it before Show.
            label.Show("internalNGUI/Font/weiruanyahei", _name);
            label.SetScale(Vector3.one);
            label.SetAlign(_align);
            label.SetPos(_x, _y);

            // FontSize and Depth are set after placement; the font size defaults to 25.
            label.FontSize = _fontSize;
            label.Depth = _depth;

            return label;
        }
        public static RgLabel CreateText(RgContainer _parent, String _name, float _x, float _y, int _depth = 0, int _fontSize = 25, UIWidget.Pivot _align = UIWidget.Pivot.Center,bool _isBold = true)
        {
            RgLabel label = new RgLabel();
            label.SetParent(_parent);
            label.Show("internalNGUI/Font/weiruanyahei", _name);
            label.SetScale(Vector3.one);
            label.SetAlign(_align);
            label.SetPos(_x, _y);

            label.FontSize = _fontSize;
            label.Depth = _parent.Depth + _depth;

            // Only this overload sets a colour, passing a packed 32-bit value to SetColor; the
            // Transform overload leaves the label's colour as it is.
            label.SetColor(0xEDEFF1FF);

            return label;
        }
        public static RgInput CreateInput(RgContainer _parent, String _name, float _x, float _y, int _depth = 0, float _w = 25, float _h = 25, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgInput input = new RgInput();
            input.SetParent(_parent);
            input.Show("internalNGUI/Font/weiruanyahei", _name);
            input.SetScale(Vector3.one);
            input.SetAlign(_align);

            // InitInput runs after Show and SetAlign and before SetPos, in the same order in both
            // input overloads.
            input.InitInput();
            input.SetPos(_x, _y);

            // Font size is the smaller of _w and _h, truncated: _w 30.7 and _h 40 give 30.
            input.FontSize = (int)Mathf.Min(_w, _h);
            input.Depth = _parent.Depth + _depth;

            return input;
        }


        public static RgInput CreateInput(Transform _parent, String _name, float _x, float _y, int _depth = 0, float _w = 25, float _h = 25, UIWidget.Pivot _align = UIWidget.Pivot.Center)
        {
            RgInput input = new RgInput();
            input.SetParent(_parent);
            input.Show("internalNGUI/Font/weiruanyahei", _name);
            input.SetScale(Vector3.one);
            input.SetAlign(_align);

            input.InitInput();
            input.SetPos(_x, _y);

            input.FontSize = (int)Mathf.Min(_w, _h);

            // Depth is absolute here, unlike the RgContainer overload, which adds the parent's
            // Depth.
            input.Depth = _depth;
            return input;
        }
    }

}
