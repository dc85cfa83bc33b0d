// Stand-in for NGUI (the Unity UI kit; global namespace like NGUI itself): UIPanel (a layer of
// widgets with its own depth, alpha and clip rectangle), UIRoot (scales the UI so activeHeight
// pixels fill the screen height) and UIDrawCall (its Clipping modes). Nothing is drawn; the
// numbers are kept and the clip rectangle is used for bounds and visibility.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// How a panel clips its widgets.
/// </summary>
public class UIDrawCall : MonoBehaviour
{
	public enum Clipping
	{
		None = 0,
		TextureMask = 1,
		SoftClip = 3,
		ConstrainButDontClip = 4,
	}
}

/// <summary>
/// Holds the widgets below it: their shared alpha, draw depth, render queue and clip rectangle
/// (baseClipRegion: centre x, y and width, height in local space, moved by clipOffset).
/// </summary>
public class UIPanel : MonoBehaviour
{
	/// <summary>
	/// Automatic: queues follow panel depth from 3000. StartAt: from startingRenderQueue on.
	/// Explicit: exactly startingRenderQueue. BuildQueue: the game's own mode (set on panels that
	/// host effects whose renderers it gives queues by hand); here it is numbered in depth order
	/// like Automatic, and the game reads the result back from wocaoQueue.
	/// </summary>
	public enum RenderQueue
	{
		Automatic,
		StartAt,
		Explicit,
		BuildQueue,
	}

	public delegate void OnClippingMoved(UIPanel panel);

	/// <summary>Every enabled panel, sorted by depth.</summary>
	public static List<UIPanel> list = new List<UIPanel>();

	public OnClippingMoved onClipMove;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	public bool softBorderPadding = true;
	public bool cullWhileDragging = true;
	public bool alwaysOnScreen = false;

	static int sQueuesFrame = -1;

	float mAlpha = 1f;
	int mRenderQueue = 0;
	int mDepth = 0;
	int mSortingOrder = 0;
	UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	Vector2 mClipSoftness = new Vector2(4f, 4f);
	Vector2 mClipOffset = Vector2.zero;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform cachedTransform { get { return transform; } }

	/// <summary>One more than the highest depth of any panel.</summary>
	public static int nextUnusedDepth
	{
		get
		{
			int highest = int.MinValue;
			for (int i = 0; i < list.Count; ++i) highest = Mathf.Max(highest, list[i].depth);
			return highest == int.MinValue ? 0 : highest + 1;
		}
	}

	public float alpha
	{
		get { return mAlpha; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (mAlpha != val)
			{
				mAlpha = val;
				SetDirty();
			}
		}
	}

	/// <summary>Own alpha times that of the panels above it.</summary>
	public float finalAlpha
	{
		get
		{
			UIPanel parent = parentPanel;
			return parent != null ? mAlpha * parent.finalAlpha : mAlpha;
		}
	}

	public UIPanel parentPanel
	{
		get
		{
			Transform p = transform.parent;
			return p != null ? NGUITools.FindInParents<UIPanel>(p.gameObject) : null;
		}
	}

	public int depth
	{
		get { return mDepth; }
		set
		{
			if (mDepth != value)
			{
				mDepth = value;
				list.Sort(CompareFunc);
			}
		}
	}

	public int sortingOrder
	{
		get { return mSortingOrder; }
		set
		{
			if (mSortingOrder != value)
			{
				mSortingOrder = value;
				SetDirty();
			}
		}
	}

	public UIDrawCall.Clipping clipping
	{
		get { return mClipping; }
		set
		{
			if (mClipping != value)
			{
				mClipping = value;
				SetDirty();
			}
		}
	}

	public bool hasClipping
	{
		get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.TextureMask; }
	}

	public bool clipsChildren
	{
		get { return hasClipping || mClipping == UIDrawCall.Clipping.ConstrainButDontClip; }
	}

	/// <summary>Moves the clip rectangle without moving the panel (scroll views use it).</summary>
	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (Mathf.Abs(mClipOffset.x - value.x) > 0.001f || Mathf.Abs(mClipOffset.y - value.y) > 0.001f)
			{
				mClipOffset = value;
				if (onClipMove != null) onClipMove(this);
			}
		}
	}

	/// <summary>Clip rectangle: centre x, y, then width and height.</summary>
	public Vector4 baseClipRegion
	{
		get { return mClipRange; }
		set
		{
			if (mClipRange != value)
			{
				mClipRange = value;
				SetDirty();
				if (onClipMove != null) onClipMove(this);
			}
		}
	}

	public Vector4 clipRange
	{
		get { return baseClipRegion; }
		set { baseClipRegion = value; }
	}

	public Vector2 clipSoftness
	{
		get { return mClipSoftness; }
		set
		{
			if (mClipSoftness != value)
			{
				mClipSoftness = value;
				SetDirty();
			}
		}
	}

	/// <summary>The area the panel shows: its clip rectangle moved by clipOffset, or the screen.</summary>
	public Vector4 finalClipRegion
	{
		get
		{
			if (clipsChildren)
			{
				return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
			}
			Vector2 size = GetViewSize();
			return new Vector4(mClipOffset.x, mClipOffset.y, size.x, size.y);
		}
	}

	public float width { get { return GetViewSize().x; } }
	public float height { get { return GetViewSize().y; } }

	/// <summary>Bottom-left, top-left, top-right, bottom-right of the shown area, local space.</summary>
	public Vector3[] localCorners
	{
		get
		{
			Vector4 cr = finalClipRegion;
			float x0 = cr.x - 0.5f * cr.z;
			float y0 = cr.y - 0.5f * cr.w;
			float x1 = x0 + cr.z;
			float y1 = y0 + cr.w;
			return new Vector3[]
			{
				new Vector3(x0, y0, 0f),
				new Vector3(x0, y1, 0f),
				new Vector3(x1, y1, 0f),
				new Vector3(x1, y0, 0f),
			};
		}
	}

	public Vector3[] worldCorners
	{
		get
		{
			Vector3[] corners = localCorners;
			Transform t = transform;
			for (int i = 0; i < 4; ++i) corners[i] = t.TransformPoint(corners[i]);
			return corners;
		}
	}

	/// <summary>The widgets this panel draws: those below it with no nearer panel.</summary>
	public List<UIWidget> widgets
	{
		get
		{
			List<UIWidget> result = new List<UIWidget>();
			UIWidget[] all = GetComponentsInChildren<UIWidget>(true);
			for (int i = 0; i < all.Length; ++i)
			{
				if (all[i].panel == this) result.Add(all[i]);
			}
			return result;
		}
	}

	/// <summary>
	/// The game's name for the highest render queue this panel's draw calls got at the last
	/// frame end (0 before the first): each run of widgets (by depth) sharing one material is one
	/// draw call with a queue of its own.
	/// </summary>
	public int wocaoQueue { get { return mRenderQueue; } }

	/// <summary>Number of draw calls: changes of material along the widgets sorted by depth.</summary>
	int CountDrawCalls()
	{
		List<UIWidget> ws = widgets;
		ws.RemoveAll(delegate(UIWidget w) { return !w.enabled || !w.gameObject.activeInHierarchy; });
		ws.Sort(delegate(UIWidget a, UIWidget b) { return a.depth.CompareTo(b.depth); });
		int count = 0;
		Material last = null;
		for (int i = 0; i < ws.Count; ++i)
		{
			Material m = ws[i].material;
			if (i == 0 || m != last) ++count;
			last = m;
		}
		return count;
	}

	/// <summary>Numbers the render queues of every panel, in depth order, once a frame.</summary>
	static void UpdateRenderQueues()
	{
		if (sQueuesFrame == Time.frameCount) return;
		sQueuesFrame = Time.frameCount;
		list.Sort(CompareFunc);
		int rq = 3000;
		for (int i = 0; i < list.Count; ++i)
		{
			UIPanel p = list[i];
			int calls = Mathf.Max(1, p.CountDrawCalls());
			if (p.renderQueue == RenderQueue.Explicit)
			{
				p.mRenderQueue = p.startingRenderQueue;
				continue;
			}
			if (p.renderQueue == RenderQueue.StartAt) rq = p.startingRenderQueue;
			p.mRenderQueue = rq + calls - 1;
			rq += calls;
		}
	}

	protected virtual void LateUpdate()
	{
		UpdateRenderQueues();
	}

	/// <summary>Size of the clip rectangle, or of the screen in UI units without clipping.</summary>
	public Vector2 GetViewSize()
	{
		if (clipsChildren) return new Vector2(mClipRange.z, mClipRange.w);
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		float adjust = root != null ? root.pixelSizeAdjustment : 1f;
		return new Vector2(Screen.width * adjust, Screen.height * adjust);
	}

	/// <summary>Clip rectangle centred on x, y, width × height (sizes kept even, at least 2).</summary>
	public void SetRect(float x, float y, float width, float height)
	{
		int w = Mathf.FloorToInt(width + 0.5f);
		int h = Mathf.FloorToInt(height + 0.5f);
		w = Mathf.Max(2, (w >> 1) << 1);
		h = Mathf.Max(2, (h >> 1) << 1);
		baseClipRegion = new Vector4(Mathf.Floor(x + 0.5f), Mathf.Floor(y + 0.5f), w, h);
	}

	/// <summary>Marks every widget of the panel as changed.</summary>
	public void SetDirty()
	{
		List<UIWidget> ws = widgets;
		for (int i = 0; i < ws.Count; ++i) ws[i].MarkAsChanged();
	}

	public void Refresh()
	{
		list.Sort(CompareFunc);
		SetDirty();
	}

	/// <summary>Whether a world point falls inside the shown area.</summary>
	public bool IsVisible(Vector3 worldPos)
	{
		if (mAlpha < 0.001f) return false;
		if (!clipsChildren) return true;
		Vector3 p = transform.InverseTransformPoint(worldPos);
		Vector4 cr = finalClipRegion;
		return Mathf.Abs(p.x - cr.x) <= cr.z * 0.5f && Mathf.Abs(p.y - cr.y) <= cr.w * 0.5f;
	}

	/// <summary>Whether any part of the widget falls inside the shown area.</summary>
	public bool IsVisible(UIWidget w)
	{
		if (w == null || !w.enabled || !w.gameObject.activeInHierarchy || w.alpha < 0.001f) return false;
		if (mAlpha < 0.001f) return false;
		if (!clipsChildren) return true;
		Vector3[] corners = w.worldCorners;
		Vector4 cr = finalClipRegion;
		float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
		for (int i = 0; i < 4; ++i)
		{
			Vector3 p = transform.InverseTransformPoint(corners[i]);
			minX = Mathf.Min(minX, p.x);
			minY = Mathf.Min(minY, p.y);
			maxX = Mathf.Max(maxX, p.x);
			maxY = Mathf.Max(maxY, p.y);
		}
		return maxX >= cr.x - cr.z * 0.5f && minX <= cr.x + cr.z * 0.5f
			&& maxY >= cr.y - cr.w * 0.5f && minY <= cr.y + cr.w * 0.5f;
	}

	/// <summary>
	/// How far a rectangle (min, max in the panel's local space) must move to sit inside the shown
	/// area, less the soft border.
	/// </summary>
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector4 cr = finalClipRegion;
		float offsetX = cr.z * 0.5f;
		float offsetY = cr.w * 0.5f;
		Vector2 minArea = new Vector2(cr.x - offsetX, cr.y - offsetY);
		Vector2 maxArea = new Vector2(cr.x + offsetX, cr.y + offsetY);
		if (softBorderPadding && mClipping == UIDrawCall.Clipping.SoftClip)
		{
			minArea.x += mClipSoftness.x;
			minArea.y += mClipSoftness.y;
			maxArea.x -= mClipSoftness.x;
			maxArea.y -= mClipSoftness.y;
		}
		return NGUIMath.ConstrainRect(min, max, minArea, maxArea);
	}

	/// <summary>
	/// Moves target so its bounds (in this panel's local space) sit inside the shown area: at once,
	/// or by a SpringPosition.
	/// </summary>
	public bool ConstrainTargetToBounds(Transform target, ref Bounds targetBounds, bool immediate)
	{
		Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);
		if (offset.sqrMagnitude > 0f)
		{
			Vector3 worldOffset = transform.TransformVector(offset);
			if (immediate)
			{
				target.position += worldOffset;
				targetBounds.center += offset;
			}
			else
			{
				Transform parent = target.parent;
				Vector3 localOffset = parent != null ? parent.InverseTransformVector(worldOffset) : worldOffset;
				SpringPosition sp = SpringPosition.Begin(target.gameObject, target.localPosition + localOffset, 13f);
				sp.ignoreTimeScale = true;
				sp.worldSpace = false;
			}
			return true;
		}
		return false;
	}

	public bool ConstrainTargetToBounds(Transform target, bool immediate)
	{
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform, target);
		return ConstrainTargetToBounds(target, ref bounds, immediate);
	}

	/// <summary>The nearest panel above trans, or null.</summary>
	public static UIPanel Find(Transform trans)
	{
		return trans != null ? NGUITools.FindInParents<UIPanel>(trans.gameObject) : null;
	}

	static int CompareFunc(UIPanel a, UIPanel b)
	{
		if (a == b) return 0;
		if (a.mDepth != b.mDepth) return a.mDepth < b.mDepth ? -1 : 1;
		return a.GetInstanceID() < b.GetInstanceID() ? -1 : 1;
	}

	protected virtual void OnEnable()
	{
		if (!list.Contains(this))
		{
			list.Add(this);
			list.Sort(CompareFunc);
		}
	}

	protected virtual void OnDisable()
	{
		list.Remove(this);
	}
}

/// <summary>
/// Top of the UI: scales its transform by 2 / activeHeight, so activeHeight UI units fill the
/// height of an orthographic camera of size 1.
/// </summary>
public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		Flexible,
		Constrained,
		ConstrainedOnMobiles,
	}

	public static List<UIRoot> list = new List<UIRoot>();

	public Scaling scalingStyle = Scaling.Flexible;
	public int manualWidth = 1280;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
	public bool fitWidth = false;
	public bool fitHeight = true;

	/// <summary>UI units that fill the screen height.</summary>
	public virtual int activeHeight
	{
		get
		{
			if (scalingStyle == Scaling.Flexible)
			{
				int h = Screen.height;
				if (h < minimumHeight) return minimumHeight;
				if (h > maximumHeight) return maximumHeight;
				return h;
			}
			float aspect = Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
			float design = (float)manualWidth / manualHeight;
			if (fitWidth && fitHeight) return aspect < design ? Mathf.RoundToInt(manualWidth / aspect) : manualHeight;
			if (fitWidth) return Mathf.RoundToInt(manualWidth / aspect);
			return manualHeight;
		}
	}

	/// <summary>UI units per screen pixel.</summary>
	public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment(Screen.height); } }

	public float GetPixelSizeAdjustment(int height)
	{
		height = Mathf.Max(2, height);
		if (scalingStyle != Scaling.Flexible) return (float)activeHeight / height;
		if (height < minimumHeight) return (float)minimumHeight / height;
		if (height > maximumHeight) return (float)maximumHeight / height;
		return 1f;
	}

	public static float GetPixelSizeAdjustment(GameObject go)
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(go);
		return root != null ? root.pixelSizeAdjustment : 1f;
	}

	/// <summary>Applies the scale for the current activeHeight.</summary>
	public void UpdateScale()
	{
		int h = activeHeight;
		if (h > 0)
		{
			float size = 2f / h;
			Vector3 ls = transform.localScale;
			if (Mathf.Abs(ls.x - size) > float.Epsilon || Mathf.Abs(ls.y - size) > float.Epsilon || Mathf.Abs(ls.z - size) > float.Epsilon)
			{
				transform.localScale = new Vector3(size, size, size);
			}
		}
	}

	protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	protected virtual void OnDisable() { list.Remove(this); }
	protected virtual void Start() { UpdateScale(); }
	protected virtual void Update() { UpdateScale(); }
}
