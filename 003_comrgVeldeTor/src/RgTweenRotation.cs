/*
 * Rotation tween built on NGUI's UITweener: OnUpdate blends the from and to Euler angles linearly
 * by the tween factor, and Begin takes the current angle as from and adds the offset to get to.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 旋转补间. 按欧拉角插值, 所以可以一次转多圈(例如 0 到 -1800 转五圈).
    /// </summary>
    public class RgTweenRotation : UITweener
    {
        public Vector3 from;
        public Vector3 to;

        protected override void OnUpdate(float factor, bool isFinished)
        {
            transform.localEulerAngles = from * (1f - factor) + to * factor;
        }

        /// <summary>
        /// 从当前角度转过 _offset 度.
        /// </summary>
        public static RgTweenRotation Begin(GameObject _go, float _duration, Vector3 _offset)
        {
            RgTweenRotation tComp = UITweener.Begin<RgTweenRotation>(_go, _duration);
            tComp.from = _go.transform.localEulerAngles;
            tComp.to = tComp.from + _offset;

            // A zero or negative duration jumps straight to the end angle and disables the tween.
            if (_duration <= 0f)
            {
                tComp.Sample(1f, true);
                tComp.enabled = false;
            }
            return tComp;
        }
    }
}
