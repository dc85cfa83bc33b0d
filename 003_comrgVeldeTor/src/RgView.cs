/*
 * Wraps an NGUI widget in a GameObject and gives it parenting, asset loading, colliders, input,
 * drag, tween and layout helpers. Subclasses supply the widget through GetUIWidget and start
 * loading through LoadView; until the asset callback sets mHasView, size, alpha, color and scale
 * setters also save their values in the ds fields, and the callback applies them again once the
 * widget exists. Getters for width, height and color return the saved values before the view
 * exists and read the widget afterwards. Dispose releases the asset reference taken by a finished
 * load and destroys the GameObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public abstract class RgView : RgIView
	{
		/// <summary>
		/// Created in the constructor and used by nearly every method here without a null check.
		/// </summary>
		protected GameObject mGo = null;
		protected Transform mTf = null;
		protected UIEventListener mUIEeventListener = null;
		protected Collider mCollider = null;
		protected Rigidbody2D mRigidbody2D = null;
		protected TweenColor mTweenColor = null;
		protected TweenScale mTweenScale = null;
		protected TweenPosition mTweenPos = null;
		protected TweenWidth mTweenWidth = null;
		protected TweenHeight mTweenHeight = null;
		protected RgTweenRotation mTweenRot = null;
		protected TweenVolume mTweenVolume = null;
		protected UIDragObject mDrag = null;
		protected UIScrollView mDragView = null;
		protected UIDragScrollView mDragScrollView = null;
		protected UICenterOnChild mCenterOnChild = null;
		public UIScrollBar mUIscrollBar = null;
		/// <summary>
		/// Reference to the asset currently shown; it is swapped in LoadView and cleared in
		/// Dispose.
		/// </summary>
		protected RgAsset.Ref mAssetRef = null;
		protected RgContainer mParent = null;
		/// <summary>
		/// Becomes true only when the load callback runs, so Release is called only for a load that
		/// reached its End listener.
		/// </summary>
		protected bool mAddedRef = false;
		protected bool mHasView = false;	//! UI转化完成标签

		/// <summary>
		/// Builds the GameObject at the origin with unit scale and no rotation. The prefix comes
		/// from the runtime type, so a subclass named RgSprite gets objects named "RgSprite_"
		/// followed by the name passed to LoadView.
		/// </summary>
		public RgView()
		{
			mGo = new GameObject();
			mTf = mGo.transform;
			mTf.localPosition = Vector3.zero;
			mTf.localScale = Vector3.one;
			mTf.localRotation = Quaternion.identity;
			mNamePrefix = GetType().Name + "_";
			mGo.layer = LayerMask.NameToLayer("Layer_UI");
		}

		public abstract void Show(string _path, string _name);

		public GameObject go { get { return mGo; } }
		public Transform tf { get { return mTf; } }
		public Collider collider { get { return mCollider; } }
		public Rigidbody2D rigidbody2D { get { return mRigidbody2D; } }

		public RgContainer parent
		{
			get { return mParent; }
			set { mParent = value; }
		}
		/// <summary>
		/// Child views of this one; SetParent(RgContainer) keeps each child in its parent's list
		/// exactly once.
		/// </summary>
		public List<RgView> mChidrenList = new List<RgView>();

		/// <summary>
		/// AddView runs before the GameObject is moved. Unity keeps a transform's world position
		/// when its parent changes, so the local position, scale and rotation are reset afterwards
		/// to put the view at the parent's origin.
		/// </summary>
		public virtual void SetParent(RgContainer _parent)
		{
			_parent.AddView(this);
			if(mGo != null)
			{
				mGo.transform.parent = _parent.tf;
				mGo.layer = _parent.tf.gameObject.layer;

				mParent = _parent;
				// Removing before adding moves an existing entry to the end instead of listing it
				// twice.
				if(mParent.mChidrenList.Contains(this))
				{
					mParent.mChidrenList.Remove(this);
				}
				mParent.mChidrenList.Add(this);
			}
			mTf.localPosition = Vector3.zero;
			mTf.localScale = Vector3.one;
			mTf.localRotation = Quaternion.identity;
		}
		/// <summary>
		/// Moves the object and copies the layer only. It does not touch mParent or the children
		/// lists, and it does not reset the local transform, so the object keeps its world
		/// position.
		/// </summary>
		public virtual void SetParent(Transform _parent)
		{
			if(mGo != null)
			{
				mGo.transform.parent = _parent;
				mGo.layer = _parent.gameObject.layer;
			}
		}

		/// <summary>
		/// Clearing mAssetRef also stops a pending load callback, because that callback compares
		/// mAssetRef with the reference it was registered for.
		/// </summary>
		public virtual void Dispose()
		{
			mParent = null;
			if(mAssetRef != null)
			{
				if(mAddedRef)
				{
					mAddedRef = false;
					mAssetRef.Release();
				}
				mAssetRef = null;
			}
			if(mGo != null)
			{
				UnityEngine.Object.DestroyObject(mGo);
			}
		}

		/// <summary>
		/// Does nothing unless an asset reference exists, so it must be called after LoadView has
		/// obtained one.
		/// </summary>
		public void SetRefAutoDispose(bool _autoRg, bool _autoSys)
		{
			if(mAssetRef != null)
			{
				mAssetRef.autoRgDispose = _autoRg;
				mAssetRef.autoSysDispose = _autoSys;
			}
		}

		public void SetFunctionKindAssetFlag(RgAsset.FunctionKindFlag _flag)
		{
			if(mAssetRef != null)
			{
				mAssetRef.functionKindFlag = _flag;
			}
		}

		protected string mNamePrefix = string.Empty;

		/// <summary>
		/// The base class has no widget; every widget-based setter and getter checks for null and
		/// then does nothing or returns a default.
		/// </summary>
		protected virtual UIWidget GetUIWidget()
		{
			return null;
		}
		public void SetAlign(UIWidget.Pivot _align)
		{
			UIWidget ui = GetUIWidget();
			if(ui != null) ui.pivot = _align;
		}

		/// <summary>
		/// In each KV, key holds the value saved before the view exists and value is a bool flag
		/// that says whether it still has to be applied in the load callback.
		/// </summary>
		protected DDS.KV dsWidth = new DDS.KV(0f,false);
		protected DDS.KV dsHeight = new DDS.KV(0f,false);
		protected DDS.KV dsAlpha = new DDS.KV(0f,false);
		protected DDS.KV dsColor = new DDS.KV(Color.white,false);
		protected DDS.KV dsAlign = new DDS.KV(UIWidget.Pivot.Center,false);
		protected DDS.KV dsWHScale = new DDS.KV(0f,false);

		/// <summary>
		/// RgSprite 和 RgTexture 共用的载入: 释放旧的资源引用, 载入 _path 的 _type 资源, 完成后由 _onLoad 显示
		/// (资源不可用时它记日志并返回 false), 再补设加载前记下的宽高,透明度,颜色,对齐和缩放.
		/// </summary>
		protected void LoadView(string _path, string _name, Type _type, Func<UnityEngine.Object, bool> _onLoad)
		{
			// The name is set before the path is checked, so an empty path still renames the
			// object.
			mGo.name = mNamePrefix + _name;

			// 换资源前先释放旧的资源引用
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

			mAssetRef = RgAsset.instance.GetRef(_path, _type);
			if (mAssetRef == null)
			{
				return;
			}
			// Captured so the callback can tell whether it still belongs to the current load. A
			// later LoadView or Dispose changes mAssetRef, and the stale callback then returns
			// early.
			RgAsset.Ref tRef = mAssetRef;
			// Captured by the closure: it stays false until BeginLoad returns, so a callback that
			// runs before then never walks the parent colliders. A later callback walks them only
			// if loading had not reached End right after BeginLoad.
			bool tNeedLoad = false;
			mAssetRef.RegisterListener(RgAsset.ListenerType.End, delegate() {
				// 回调可能晚于控件销毁, 或晚于再次换资源
				if (mGo == null || mAssetRef != tRef)
				{
					return;
				}

				UnityEngine.Object tAsset = mAssetRef.GetAsset() as UnityEngine.Object;
				mAddedRef = true;
				// When _onLoad returns false, mHasView stays false and the saved values remain
				// stored for a later load.
				if (!_onLoad(tAsset))
				{
					return;
				}

				mHasView = true;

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
					// Walks every ancestor container, not only the direct parent, and rebuilds
					// only colliders that already exist.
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

		/// <summary>
		/// Before the view exists the color is saved and still applied to any widget GetUIWidget
		/// returns; afterwards it goes only to the widget.
		/// </summary>
		public virtual void SetColor(Color _color)
		{
			if(!mHasView)
			{
				dsColor.key = _color;
				dsColor.value = true;
			}
			
			UIWidget ui = GetUIWidget();
			if(ui != null) ui.color = _color;
		}
		public void SetColor(uint _color)
		{
			// NGUI reads the uint as RRGGBBAA, so 0xFF0000FF is opaque red.
			Color c = NGUIMath.HexToColor(_color);
			SetColor(c);
		}
		/// <summary>
		/// Before loading this returns the saved color, which is white by default. After loading it
		/// returns black if there is no widget.
		/// </summary>
		public virtual Color GetColor()
		{
			Color color = Color.black;
			if(!mHasView)
			{
				color = (Color)dsColor.key;
			}
			else
			{
				UIWidget ui = GetUIWidget();
				if(ui != null) color = ui.color;
			}
			return color;
		}
		/// <summary>
		/// Before loading this saves both the alpha and a color. For SetAlpha(0.5) on a default
		/// view, dsColor becomes (1,1,1,0.5), and both values are applied again in the load
		/// callback.
		/// </summary>
		public virtual void SetAlpha(float _alpha)
		{
			if(!mHasView)
			{
				dsAlpha.key = _alpha;
				dsAlpha.value = true;
			}
			Color color = GetColor();
			color.a = _alpha;
			SetColor(color);
		}

		public Collider GetCollider()
		{
			// NGUI adds or resizes a collider that fits the widget, so calling this again after a
			// size change refreshes the bounds.
			NGUITools.AddWidgetCollider(mGo);
			mCollider = mGo.GetComponent<Collider>();
			return mCollider;
		}
		/// <summary>
		/// Each of these collider helpers adds a new component on every call and does not reuse an
		/// existing one.
		/// </summary>
		public BoxCollider2D GetCollider2D()
		{
			BoxCollider2D bc2d = mGo.AddComponent<BoxCollider2D>();
			NGUITools.UpdateWidgetCollider(bc2d, true);
			bc2d.isTrigger = true;
			return bc2d;
		}
		public BoxCollider GetBoxCollider()
		{
			BoxCollider bc = mGo.AddComponent<BoxCollider>();
			NGUITools.UpdateWidgetBoxCollider(bc, true);
			return bc;
		}
		public PolygonCollider2D GetPolygonCollider(int width, int height, bool _isTrigger = true)
		{
			PolygonCollider2D pc2d = mGo.AddComponent<PolygonCollider2D>();
			NGUITools.UpdateWidgetPolygonCollider(width, height, pc2d, true);
			pc2d.isTrigger = _isTrigger;
			return pc2d;
		}

		/// <summary>
		/// The sphere collider is not stored in mCollider.
		/// </summary>
		public SphereCollider GetSphereCollider(int r, Vector3 center)
		{
			SphereCollider colli = mGo.AddComponent<SphereCollider>();
			colli.isTrigger = true;
			NGUITools.UpdateWidgetSphereCollider(r, colli, center, true);
			return colli;
		}
	
		public Rigidbody2D GetRigidbody2D()
		{
			mRigidbody2D = mGo.AddComponent<Rigidbody2D>();
			return mRigidbody2D;
		}

		/// <summary>
		/// Colliders make the object receive NGUI input. The listener is created once and reused,
		/// while the click-sound flag is overwritten on every call.
		/// </summary>
		public UIEventListener GetEventLis(bool _tween = true, bool _tweenColor = true, bool _sound = true)
		{
			NGUITools.AddWidgetCollider(mGo);
			mCollider = mGo.GetComponent<Collider>();
			mRigidbody2D = mGo.GetComponent<Rigidbody2D>();
			if(mUIEeventListener == null) 
			{
				mUIEeventListener = UIEventListener.Get(mGo);
			}
			if(_tween)
			{
				UIButtonScale buttonScale = mGo.GetComponent<UIButtonScale>();
				if(buttonScale == null)
				{
					buttonScale = mGo.AddComponent<UIButtonScale>();
				}
				buttonScale.duration = 0.1f;
				
				// Checked only when _tween is true. Hover and pressed colors are set only on a
				// newly added UIButtonColor, so colors on an existing one are kept.
				if(_tweenColor)
				{
					UIButtonColor buttonColor = mGo.GetComponent<UIButtonColor>();
					if(buttonColor == null) 
					{
						buttonColor = mGo.AddComponent<UIButtonColor>();
						buttonColor.hover = new Color(0.854902f, 0.8666667f, 0.8666667f);
						buttonColor.pressed = new Color(0.854902f, 0.8666667f, 0.8666667f);
					}
					buttonColor.duration = 0.1f;
				}
			}
			mUIEeventListener.hasClickSound = _sound;
			return mUIEeventListener;
		}

		public UIEventListener GetEventLisForSph(int r, Vector3 center)
		{
			GetSphereCollider(r, center);
			mRigidbody2D = mGo.GetComponent<Rigidbody2D>();
			if(mUIEeventListener == null) 
			{
				mUIEeventListener = UIEventListener.Get(mGo);
			}
			mUIEeventListener.hasClickSound = true;
			return mUIEeventListener;
		}

		public virtual void SetScale(Vector3 _scale)
		{
			this.tf.localScale = _scale;
		}
		/// <summary>
		/// Multiplies all three axes, so it compounds: calling SetScale(2) twice on unit scale
		/// gives 4.
		/// </summary>
		public virtual void SetScale(float _scale)
		{
			this.tf.localScale *= _scale;
		}

		/// <summary>
		/// Values are cast to int, which truncates, so 99.9 becomes 99.
		/// </summary>
		public virtual void SetWH(float _width, float _height)
		{
			if(!mHasView)
			{
				dsWidth.key = _width;
				dsWidth.value = true;
				dsHeight.key = _height;
				dsHeight.value = true;
			}

			UIWidget ui = GetUIWidget();
			if(ui != null)
			{
				ui.width = (int)_width;
				ui.height = (int)_height;
			}
		}
		/// <summary>
		/// Before loading only the factor is saved, and Width and Height getters do not include it
		/// until the callback applies it. Only the last factor saved before loading is applied.
		/// </summary>
		public virtual void SetWHScale(float _scale)
		{
			if(!mHasView)
			{
				dsWHScale.key = _scale;
				dsWHScale.value = true;
			}

			UIWidget ui = GetUIWidget();
			if(ui != null)
			{
				ui.width = (int)(ui.width * _scale);
				ui.height = (int)(ui.height * _scale);
			}
		}

		public void SetPos(Vector3 _pos, bool _world = false)
		{
			if(_world)
			{
				mTf.position = _pos;
			}
			else
			{
				mTf.localPosition = _pos;
			}
		}

		public void SetPos(float _x, float _y, float _z = 0, bool _world = false)
		{
			if(_world)
			{
				mTf.position = new Vector3(_x, _y, _z);
			}
			else
			{
				mTf.localPosition = new Vector3(_x, _y, _z);
			}
		}

		/// <summary>
		/// Always returns the local position, even when SetPos was given world coordinates.
		/// </summary>
		public Vector3 GetPos()
		{
			return mTf.localPosition;
		}

		public void SetRot(Quaternion _qua)
		{
			this.mTf.localRotation = _qua;
		}

		public Quaternion GetRot()
		{
			return this.mTf.localRotation;
		}

		/// <summary>
		/// Unity returns Euler angles in the range 0 to 360, so setting RX to -30 reads back as
		/// 330. Rebuilding from eulerAngles can also change how the other two axes are expressed.
		/// </summary>
		public float RX
		{
			get
			{
				return this.mTf.localRotation.eulerAngles.x;
			}
			set
			{
				Quaternion tmp = this.mTf.localRotation;
				Vector3 tep = tmp.eulerAngles;
				tep.x = value;
				tmp.eulerAngles=tep;
				this.mTf.localRotation = tmp;
			}
		}
		public float RY
		{
			get
			{
				return this.mTf.localRotation.eulerAngles.y;
			}
			set
			{
				Quaternion tmp = this.mTf.localRotation;
				Vector3 tep = tmp.eulerAngles;
				tep.y = value;
				tmp.eulerAngles=tep;
				this.mTf.localRotation = tmp;
			}
		}
		public float RZ
		{
			get
			{
				return this.mTf.localRotation.eulerAngles.z;
			}
			set
			{
				Quaternion tmp = this.mTf.localRotation;
				Vector3 tep = tmp.eulerAngles;
				tep.z=value;
				tmp.eulerAngles=tep;
				this.mTf.localRotation = tmp;
			}
		}
		public float X
		{
			get { return mTf.localPosition.x; }
			set { mTf.localPosition = new Vector3(value, mTf.localPosition.y, mTf.localPosition.z); }
		}
		public float Y
		{
			get { return mTf.localPosition.y; }
			set { mTf.localPosition = new Vector3(mTf.localPosition.x, value, mTf.localPosition.z); }
		}
		public float Z
		{
			get { return mTf.localPosition.z; }
			set { mTf.localPosition = new Vector3(mTf.localPosition.x, mTf.localPosition.y, value); }
		}

		public float SX
		{
			get { return mTf.localScale.x; }
			set { mTf.localScale = new Vector3(value, mTf.localScale.y, mTf.localScale.z); }
		}
		public float SY
		{
			get { return mTf.localScale.y; }
			set { mTf.localScale = new Vector3(mTf.localScale.x, value, mTf.localScale.z); }
		}

		public virtual float Width
		{
			get
			{
				float width = 0f;
				if(!mHasView)
				{
					width = (float)dsWidth.key;
				}
				else
				{
					UIWidget ui = GetUIWidget();
					if(ui != null) width = ui.width;
				}
				return width;
			}
			set
			{
				float _width = value;
				if(!mHasView)
				{
					dsWidth.key = _width;
					dsWidth.value = true;
				}

				UIWidget ui = GetUIWidget();
				if(ui != null) ui.width = (int)_width;
			}
		}
		public virtual float Height
		{
			get
			{
				float height = 0f;
				if(!mHasView)
				{
					height = (float)dsHeight.key;
				}
				else
				{
					UIWidget ui = GetUIWidget();
					if(ui != null) height = ui.height;
				}
				return height;
			}
			set
			{
				float _height = value;
				if(!mHasView)
				{
					dsHeight.key = _height;
					dsHeight.value = true;
				}

				UIWidget ui = GetUIWidget();
				if(ui != null) ui.height = (int)_height;
			}
		}

		/// <summary>
		/// Returns 0 and ignores writes when there is no widget.
		/// </summary>
		public virtual int Depth
		{
			get
			{
				UIWidget ui = GetUIWidget();
				if(ui != null) return ui.depth;
				return 0;
			}
			set
			{
				UIWidget ui = GetUIWidget();
				if(ui != null) ui.depth = value;
			}
		}
		public bool active
		{
			get { return mGo.activeSelf; }
			set { mGo.SetActive(value); }
		}

		public virtual TweenColor SetTweenTowardColor(uint toColor, float duration = 1f, UITweener.Style tweenStyle=UITweener.Style.PingPong)
		{
			mTweenColor = TweenColor.Begin(this.mGo, duration, NGUIMath.HexToColor(toColor));
			mTweenColor.style = tweenStyle;
			return mTweenColor;
		}
		public virtual TweenColor SetTweenTowardColor(Color toColor, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong)
		{
			mTweenColor = TweenColor.Begin(this.mGo, duration, toColor);
			mTweenColor.style = tweenStyle;
			return mTweenColor;
		}
		/// <summary>
		/// A duration of exactly zero destroys any TweenColor on the object so it cannot overwrite
		/// the alpha, then sets the alpha at once; in that case the return value is whatever
		/// mTweenColor already held.
		/// </summary>
		public virtual TweenColor SetTweenTowardAlpha(float _toAlpha, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong)
		{
			if(duration == 0f)
			{
				if(go.GetComponent<TweenColor>() != null) UnityEngine.Object.Destroy(go.GetComponent<TweenColor>());
				SetAlpha(_toAlpha);
			}
			else
			{
				Color color = GetColor();
				color.a = _toAlpha;
				mTweenColor = TweenColor.Begin(this.mGo, duration, color);
				mTweenColor.style = tweenStyle;
			}
			return mTweenColor;
		}

		/// <summary>
		/// With no widget no tween starts, and the previously stored tween (possibly null) is
		/// returned; the height version below works the same way.
		/// </summary>
		public TweenWidth SetTweenTowardWidth(int toWidth, float duration = 1f, UITweener.Style tweenStyle = UITweener.Style.PingPong)
		{
			UIWidget ui = GetUIWidget();
			if(ui != null)
			{
				mTweenWidth = TweenWidth.Begin(ui, duration, toWidth);
				mTweenWidth.style = tweenStyle;
			}
			return mTweenWidth;
		}
		public TweenHeight SetTweenTowardHeight(int toHeight, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong)
		{
			UIWidget ui = GetUIWidget();
			if(ui != null)
			{
				mTweenHeight = TweenHeight.Begin(ui, duration, toHeight);
				mTweenHeight.style = tweenStyle;
			}
			return mTweenHeight;
		}

		public RgTweenRotation SetTweenRot(float _offsetX, float _offsetY, float _offsetZ, float _duration=1, UITweener.Style _tweenStyle = UITweener.Style.PingPong)
		{
			this.mTweenRot = RgTweenRotation.Begin(this.mGo, _duration, new Vector3(_offsetX, _offsetY, _offsetZ));
			this.mTweenRot.style = _tweenStyle;
			return mTweenRot;
		}
		/// <summary>
		/// Turns an absolute target into an offset from the current local Euler angles. For a
		/// current z of 350 and a target of 10, the offset passed on is -340.
		/// </summary>
		public RgTweenRotation SetTweenTowardRot(float _toX, float _toY, float _toZ, float _duration=1, UITweener.Style _tweenStye = UITweener.Style.PingPong)
		{
			Vector3 toRot = new Vector3(_toX,_toY,_toZ);
			Vector3 sub = toRot - tf.localEulerAngles;
			return SetTweenRot(sub.x,sub.y,sub.z,_duration,_tweenStye);
		}

		/// <summary>
		/// Only x and y are multiplied: scale (2,2,1) with factor 1.5 tweens toward (3,3,1).
		/// </summary>
		public TweenScale SetTweenScale(float scale, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong, UITweener.Method method = UITweener.Method.EaseOut)
		{
			Vector3 toScale = mTf.localScale;
			toScale.x *= scale;
			toScale.y *= scale;

			mTweenScale = TweenScale.Begin(this.mGo, duration, toScale);
			mTweenScale.style = tweenStyle;
			mTweenScale.method = method;
			return mTweenScale;
		}
		/// <summary>
		/// x keeps its sign while y is made positive, so -1 tweens toward (-1,1,z) and mirrors the
		/// object horizontally.
		/// </summary>
		public TweenScale SetTweenTowardScale(float _toscale, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong, UITweener.Method method = UITweener.Method.EaseOut)
		{
			Vector3 toScale = mTf.localScale;
			toScale.x = _toscale;
			toScale.y = Mathf.Abs(_toscale);

			mTweenScale = TweenScale.Begin(this.mGo, duration, toScale);
			mTweenScale.style = tweenStyle;
			mTweenScale.method = method;
			return mTweenScale;
		}
		/// <summary>
		/// As above, only x may be negative; y and z are made positive.
		/// </summary>
		public TweenScale SetTweenTowardDifScale(Vector3 vec3, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong, UITweener.Method method = UITweener.Method.EaseOut)
		{
			Vector3 toScale = mTf.localScale;
			toScale.x = vec3.x;
			toScale.y = Mathf.Abs(vec3.y);
			toScale.z = Mathf.Abs(vec3.z);

			mTweenScale = TweenScale.Begin(this.mGo, duration, toScale);
			mTweenScale.style = tweenStyle;
			mTweenScale.method = method;
			return mTweenScale;
		}
		public TweenScale SetTweenTowardScale(Vector3 _toscale, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong, UITweener.Method method = UITweener.Method.EaseOut)
		{
			Vector3 toScale = mTf.localScale;
			toScale = _toscale;
			mTweenScale = TweenScale.Begin(this.mGo, duration, toScale);
			mTweenScale.style = tweenStyle;
			mTweenScale.method = method;
			return mTweenScale;
		}
		
		/// <summary>
		/// Sets all three axes and leaves the tween method as TweenScale.Begin set it.
		/// </summary>
		public TweenScale SetTweenTowardScaleXYZ(float _toscale, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong)
		{
			Vector3 toScale = mTf.localScale;
			toScale.x = _toscale;
			toScale.y = _toscale;
			toScale.z = _toscale;
			mTweenScale = TweenScale.Begin(this.mGo, duration, toScale);
			mTweenScale.style = tweenStyle;

			return mTweenScale;
		}

		/// <summary>
		/// Targets absolute x and y and keeps the current z.
		/// </summary>
		public TweenPosition SetTweenTowardPos(float _toX,float _toY, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong, UITweener.Method method = UITweener.Method.EaseOut)
		{
			Vector3 toPos = mTf.localPosition;
			toPos.x = _toX;
			toPos.y = _toY;

			mTweenPos = TweenPosition.Begin(this.mGo, duration, toPos);
			mTweenPos.style = tweenStyle;
			mTweenPos.method = method;
			return mTweenPos;
		}
		/// <summary>
		/// Offsets are relative: from (10,20), moving by (5,-5) tweens toward (15,15).
		/// </summary>
		public TweenPosition SetTweenPos(float _disX, float _disY, float duration = 1f, UITweener.Style tweenStyle= UITweener.Style.PingPong, UITweener.Method method = UITweener.Method.EaseOut)
		{
			Vector3 toPos = mTf.localPosition;
			toPos.x += _disX;
			toPos.y += _disY;

			mTweenPos = TweenPosition.Begin(this.mGo, duration, toPos);
			mTweenPos.style = tweenStyle;
			mTweenPos.method = method;
			return mTweenPos;
		}

		public static void SetTweenMethod(UITweener _tweener, UITweener.Method _method)
		{
			if(_tweener != null)
			{
				_tweener.method = _method;
			}
		}

		public static void SetTweenDelay(UITweener _tweener, float _delay)
		{
			if(_tweener != null)
			{
				_tweener.delay = _delay;
			}
		}

		/// <summary>
		/// Only Forward, Reverse and Toggle are handled; after Toggle the tweener is reset to its
		/// start.
		/// </summary>
		public static void SetTweenDirection(UITweener _tweener, AnimationOrTween.Direction _direction)
		{
			if(_tweener != null)
			{
				switch(_direction)
				{
				case AnimationOrTween.Direction.Forward:
					_tweener.PlayForward();
					break;
				case AnimationOrTween.Direction.Reverse:
					_tweener.PlayReverse();
					break;
				case AnimationOrTween.Direction.Toggle:
					_tweener.Toggle();
					_tweener.ResetToBeginning();
					break;
				}
			}
		}

		public TweenVolume SetTweenTowardVolume(float _toVolume, float _duration = 1f, UITweener.Style _tweenStyle = UITweener.Style.PingPong)
		{
			mTweenVolume = TweenVolume.Begin(this.mGo, _duration, _toVolume);
			mTweenVolume.style = _tweenStyle;
			mTweenVolume.method = UITweener.Method.EaseIn;
			return mTweenVolume;
		}

		public void RemoveDrag()
		{
			if(mDrag != null)
			{
				UnityEngine.Object.Destroy(mDrag);
			}
		}
		/// <summary>
		/// Keeps the target, movement, momentum and panel restriction but always restores the
		/// MomentumAndSpring effect. Clearing mDrag makes SetDrag add a new component.
		/// </summary>
		public void ResetDrag()
		{
			if(mDrag != null)
			{
				Transform target = mDrag.target;
				Vector3 dragDirection = mDrag.dragMovement;
				float force = mDrag.momentumAmount;
				bool isWithinP = mDrag.restrictWithinPanel;
				
				UnityEngine.Object.Destroy(mDrag);
				mDrag = null;
				SetDrag(target, dragDirection, force, isWithinP, UIDragObject.DragEffect.MomentumAndSpring);
			}
		}
		/// <summary>
		/// A collider is added so the drag receives input. An existing UIDragObject is reused and
		/// its settings are overwritten.
		/// </summary>
		public UIDragObject SetDrag(Transform targetTf, Vector3 dragDirection, float force = 5f, bool withinPanel = true, UIDragObject.DragEffect dragEffect = UIDragObject.DragEffect.MomentumAndSpring)
		{
			if(mGo != null)
			{
				NGUITools.AddWidgetCollider(mGo);

				if(mDrag == null) 
				{
					mDrag = this.mGo.AddComponent<UIDragObject>();
				}
				mDrag.target = targetTf;
				mDrag.dragMovement = dragDirection;
				mDrag.momentumAmount = force;
				mDrag.dragEffect = dragEffect;
				mDrag.restrictWithinPanel = withinPanel;
			}
			return mDrag;
		}

		public UIScrollView SetDragScrollView(UIScrollView.Movement dragDirection = UIScrollView.Movement.Vertical, UIWidget.Pivot pivot = UIWidget.Pivot.Top, float force = 5f, bool withinPanel = true, UIScrollView.DragEffect dragEffect = UIScrollView.DragEffect.MomentumAndSpring)
		{
			if(mGo != null)
			{
				NGUITools.AddWidgetCollider(mGo);
				
				if(mDragView == null) 
				{
					mDragView = this.mGo.AddComponent<UIScrollView>();
				}
				mDragView.contentPivot = pivot;
				mDragView.momentumAmount = force;
				mDragView.movement = dragDirection;
				// Drag is always disabled when the content fits inside the panel.
				mDragView.disableDragIfFits = true;
				mDragView.dragEffect = dragEffect;
				mDragView.restrictWithinPanel = withinPanel;
			}
			return mDragView;
		}

		public UICenterOnChild SetCenterOnChild(Transform target, float springStrength = 8f, float nextPageThreshold = 0f)
		{
			if(mGo != null)
			{
				if(mCenterOnChild == null)
				{
					mCenterOnChild = mGo.AddComponent<UICenterOnChild>();
				}
				mCenterOnChild.springStrength = springStrength;
				mCenterOnChild.nextPageThreshold = nextPageThreshold;
				// Centers on the target on every call, including when the component already
				// exists.
				mCenterOnChild.CenterOn(target);
			}
			return mCenterOnChild;
		}

		/// <summary>
		/// Forwards drags on this object to the given scroll view, reusing one UIDragScrollView.
		/// </summary>
		public UIDragScrollView SetDrag(UIScrollView sv)
		{
			if(mGo != null)
			{
				NGUITools.AddWidgetCollider(mGo);

				if(mDragScrollView == null) 
				{
					mDragScrollView = this.mGo.AddComponent<UIDragScrollView>();
				}
				mDragScrollView.scrollView = sv;
			}
			return mDragScrollView;
		}

		public UIScrollBar SetUIScrollBar()
		{
			if(mGo != null && mUIscrollBar == null)
			{
				mUIscrollBar = mGo.AddComponent<UIScrollBar>();
			}
			return mUIscrollBar;
		}

		public UIDragObject SetDragY()
		{
			// The target is the parent transform, so dragging this object moves its parent;
			// SetDragSelf moves the object itself on all axes.
			return SetDrag(mTf.parent, Vector3.up);
		}
		public UIDragObject SetDragX()
		{
			return SetDrag(mTf.parent, Vector3.right);
		}
		public UIDragObject SetDragSelf()
		{
			return SetDrag(mTf, Vector3.one);
		}

		public static UIEventListener GetListener(GameObject _go)
		{
			return _go.GetComponent<UIEventListener>();
		}

		/// <summary>
		/// Pushes the local position outward toward the given edge or corner by the Cf offsets.
		/// With TopLeft, (0,0) and offsets (40,20), the result is (-40,20); Center and other values
		/// leave the position unchanged.
		/// </summary>
		public void RegulateAdapter(UIWidget.Pivot _pivot)
		{
			Vector3 orig = GetPos();
			switch (_pivot)
			{
				case UIWidget.Pivot.TopLeft:
				orig.x -= Cf.screenToAppOffsetWidth;
				orig.y += Cf.screenToAppOffsetHeight;
				break;
				case UIWidget.Pivot.Left:
				orig.x -= Cf.screenToAppOffsetWidth;
				break;
				case UIWidget.Pivot.BottomLeft:
				orig.x -= Cf.screenToAppOffsetWidth;
				orig.y -= Cf.screenToAppOffsetHeight;
				break;
				case UIWidget.Pivot.Bottom:
				orig.y -= Cf.screenToAppOffsetHeight;
				break;
				case UIWidget.Pivot.BottomRight:
				orig.x += Cf.screenToAppOffsetWidth;
				orig.y -= Cf.screenToAppOffsetHeight;
				break;
				case UIWidget.Pivot.Right:
				orig.x += Cf.screenToAppOffsetWidth;
				break;
				case UIWidget.Pivot.TopRight:
				orig.x += Cf.screenToAppOffsetWidth;
				orig.y += Cf.screenToAppOffsetHeight;
				break;
				case UIWidget.Pivot.Top:
				orig.y += Cf.screenToAppOffsetHeight;
				break;
				default:
				break;
			}
			SetPos(orig);
		}
	}
}
