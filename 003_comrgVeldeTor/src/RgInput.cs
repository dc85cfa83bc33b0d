/*
 * Editable text field built on the label view. The constructor adds an input component; InitInput
 * must be called afterwards to bind that input to the label widget and to turn on event listening.
 * Value, Password, placeholder, character limit and colour all act on the input component rather
 * than on the label.
 */
using UnityEngine;
namespace com.rg.VeldeTor
{
    /// <summary>
    /// 输入框.
    /// </summary>
    public class RgInput : RgLabel
    {
        public UIInput mUIInput;

        public RgInput()
            : base()
        {
            mUIInput = mGo.AddComponent<UIInput>();
        }

        override public void Show(string _path, string _name)
        {
            base.Show(_path, _name);
            // The input starts out holding the shown text, and this happens even when base.Show
            // returns early on an empty path.
            mUIInput.value = _name;
        }

        public void InitInput()
        {
            // Without this binding, the input component has no label to render into.
            mUIInput.label = mUILabel;
            GetEventLis(true, true, true);
        }

        /// <summary>
        /// 设置提示
        /// </summary>
        /// <param name="_str"></param>
        public void SetDefalutInput(string _str)
        {
            mUIInput.defaultText = _str;
        }

        /// <summary>
        /// 设置输入框范围
        /// </summary>
        /// <param name="_width">宽度</param>
        /// <param name="_height">高度</param>
        public void SetHotRect(float _width, float _height)
        {
            // ShrinkContent also turns off automatic collider resizing through the Overflow
            // setter, so the collider keeps the size given to SetWH.
            Overflow = UILabel.Overflow.ShrinkContent;
            SetWH(_width, _height);
        }

        override public void SetColor(Color _color)
        {
            // Overrides the label colour and sets only the input's active text colour.
            mUIInput.activeTextColor = _color;
        }

        /// <summary>
        /// 设置最大的输入
        /// </summary>
        /// <param name="_num">最大可输入个数</param>
        public void SetMaxLimit(int _num = 0)
        {
            mUIInput.characterLimit = _num;
        }

        /// <summary>
        /// 输入文字
        /// </summary>
        public string Value
        {
            get
            {
                string _str = string.Empty;

                // Returns an empty string when no input component is present.
                if (mUIInput != null)
                {
                    _str = mUIInput.value;
                }

                return _str;
            }
            set
            {
                if (mUIInput != null)
                {
                    mUIInput.value = value;
                }
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public bool Password
        {
            get
            {
                // Any input type other than Password reads as false.
                return mUIInput.inputType == UIInput.InputType.Password;
            }
            set
            {
                if (value)
                {
                    mUIInput.inputType = UIInput.InputType.Password;
                }
                else
                {
                    mUIInput.inputType = UIInput.InputType.Standard;
                }
            }
        }

        /// <summary>
        /// 设置最大行数
        /// </summary>
        new public void SetMaxLines(int _value)
        {
            // Hides RgLabel.SetMaxLines with the same body; a call made through an RgLabel
            // reference runs the base version.
            mUILabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            mUILabel.maxLineCount = _value;
        }
    }
}
