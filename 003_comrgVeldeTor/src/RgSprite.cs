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
            mGo.name = mNamePrefix + _name;

            // 换图集前先释放旧的资源引用
            if (mAssetRef != null && mAddedRef)
            {
                mAddedRef = false;
                mAssetRef.Release();
            }
            mAssetRef = null;

            if (string.IsNullOrEmpty(_path))
            {
                Debug.Log("路径有问题. _path = " + _path + ", _name = " + _name);
                return;
            }

            mAssetRef = RgAsset.instance.GetRef(_path, typeof(GameObject));
            if (mAssetRef == null)
            {
                return;
            }
            bool tNeedLoad = false;
            mAssetRef.RegisterListener(RgAsset.ListenerType.End, delegate() {
                // 回调可能晚于控件销毁
                if (mGo == null || mAssetRef == null)
                {
                    return;
                }

                UnityEngine.Object tAtlasGo = mAssetRef.GetAsset() as UnityEngine.Object;
                mAddedRef = true;
                if (tAtlasGo == null)
                {
                    Debug.Log("tAtlasGo不存在, _path = " + _path + ", _name = " + _name);
                    return;
                }

                UIAtlas tAtlas = (tAtlasGo as GameObject).GetComponent<UIAtlas>();
                if (tAtlas == null)
                {
                    Debug.Log("tAtlas组件不存在, _path = " + _path);
                    return;
                }

                mHasView = true;

                mUISprite.atlas = tAtlas;
                mUISprite.spriteName = _name;
                mUISprite.MakePixelPerfect();

                // 补设加载前记下的值
                if ((bool)dsWidth.value)
                {
                    Width = (float)dsWidth.key;
                    dsWidth.value = false;
                }
                if ((bool)dsHeight.value)
                {
                    Height = (float)dsHeight.key;
                    dsHeight.value = false;
                }
                if ((bool)dsAlpha.value)
                {
                    SetAlpha((float)dsAlpha.key);
                    dsAlpha.value = false;
                }
                if ((bool)dsColor.value)
                {
                    SetColor((Color)dsColor.key);
                    dsColor.value = false;
                }
                if ((bool)dsAlign.value)
                {
                    SetAlign((UIWidget.Pivot)dsAlign.key);
                    dsAlign.value = false;
                }
                if ((bool)dsWHScale.value)
                {
                    SetWHScale((float)dsWHScale.key);
                    dsWHScale.value = false;
                }
                // 延迟加载完成后尺寸变了, 刷新父容器的碰撞框
                if (tNeedLoad)
                {
                    for (RgContainer tParent = parent; tParent != null; tParent = tParent.parent)
                    {
                        if (tParent.collider != null)
                        {
                            tParent.GetCollider();
                        }
                    }
                }
            });
            mAssetRef.BeginLoad();
            tNeedLoad = mAssetRef.loadStep == RgAsset.LoadStep.End ? false : true;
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
