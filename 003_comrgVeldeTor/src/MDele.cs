/*
 * Groups the callback delegate types used as shared signatures. They cover no arguments; one
 * object, bool, GameObject, float or int; the Rg view, sprite and label types; a by-ref float
 * whose target can change the caller's variable; and a params form taking any number of objects.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class MDele
    {
        /// <summary>
        /// 基本的回调
        /// </summary>             
        public delegate void MCallback();

        public delegate void MCallbackObj(object _obj);

        public delegate void MCallbackBoolean(bool _bool);

        public delegate void MCallbackGo(GameObject _go);

        /// <summary>
        /// 带float的回调
        /// </summary>
        /// <param name="_float"></param>
        public delegate void MCallbackFloat(float _float);

        /// <summary>
        /// Takes an int, although its parameter is named _float.
        /// </summary>
        public delegate void MCallbackInt(int _float);
        public delegate void MCallbackRefFloat(ref float _float);

        public delegate void MCallbackRgView(RgView _rgView);

        public delegate void MCallbackRgSprite(RgSprite _sprite);
        public delegate void MCallbackRgSprites(RgSprite[] _sprites);

        public delegate void MCallbackRgLabels(RgLabel[] _Labels);

        public delegate void MCallbackParams(params object[] _params);
    }
}
