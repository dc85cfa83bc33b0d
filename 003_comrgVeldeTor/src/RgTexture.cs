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
            mGo.name = mNamePrefix + _name;

            // 换图前先释放旧的资源引用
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

            mAssetRef = RgAsset.instance.GetRef(_path, typeof(Texture));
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

                Texture tTexture = mAssetRef.GetAsset() as Texture;
                mAddedRef = true;
                if (tTexture == null)
                {
                    Debug.Log("tTexture不存在, _path = " + _path + ", _name = " + _name);
                    return;
                }

                mHasView = true;

                uiTexture.mainTexture = tTexture;
                uiTexture.MakePixelPerfect();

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
            return uiTexture;
        }

        /// <summary>
        /// 宽高设为贴图原尺寸
        /// </summary>
        public void SetTextureWH()
        {
            Texture tTexture = uiTexture.mainTexture;
            if (tTexture != null)
            {
                SetWH(tTexture.width, tTexture.height);
            }
        }
    }
}
