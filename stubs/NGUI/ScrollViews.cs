// Stand-in for NGUI (the Unity UI kit; global namespace like NGUI itself): UIScrollView (content
// moved inside a clipping panel), SpringPanel (eases a scroll view to a position), UIDragObject,
// UIDragScrollView, UICenterOnChild and UIWrapContent. They work on the numbers they hold —
// transform positions, widget bounds and the panel's clip rectangle — with no rendering and no
// real input: Press/Drag come from the OnPress/OnDrag messages (UICamera.Notify) or a test.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves its children inside the clip rectangle of the panel on the same object. Moving the
/// content by d moves the panel's transform by d and its clipOffset by -d, so the shown window
/// stays in place while the content slides.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
		Custom,
	}

	public enum DragEffect
	{
		None,
		Momentum,
		MomentumAndSpring,
	}

	public enum ShowCondition
	{
		Always,
		OnlyIfNeeded,
		WhenDragging,
	}

	public delegate void OnDragNotification();

	public static List<UIScrollView> list = new List<UIScrollView>();

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public bool restrictWithinPanel = true;
	/// <summary>Content that fits inside the panel cannot be dragged.</summary>
	public bool disableDragIfFits = false;
	public bool iOSDragEmulation = true;
	public float momentumAmount = 35f;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
	public Vector2 customMovement = new Vector2(1f, 0f);
	/// <summary>Which side of the content ResetPosition lines up with the panel.</summary>
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;
	public UICenterOnChild centerOnChild;

	protected UIPanel mPanel;
	protected Vector3 mMomentum = Vector3.zero;
	protected bool mPressed = false;
	protected bool mDragStarted = false;
	protected bool mMoving = false;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	public bool isDragging { get { return mPressed && mDragStarted; } }

	/// <summary>Bounds of the content (every widget below), in this object's space.</summary>
	public virtual Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

	public bool canMoveHorizontally
	{
		get
		{
			return movement == Movement.Horizontal || movement == Movement.Unrestricted
				|| (movement == Movement.Custom && customMovement.x != 0f);
		}
	}

	public bool canMoveVertically
	{
		get
		{
			return movement == Movement.Vertical || movement == Movement.Unrestricted
				|| (movement == Movement.Custom && customMovement.y != 0f);
		}
	}

	/// <summary>The content is wider than the panel.</summary>
	public virtual bool shouldMoveHorizontally
	{
		get
		{
			float size = bounds.size.x;
			if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f;
			return Mathf.RoundToInt(size - panel.GetViewSize().x) > 0;
		}
	}

	/// <summary>The content is taller than the panel.</summary>
	public virtual bool shouldMoveVertically
	{
		get
		{
			float size = bounds.size.y;
			if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f;
			return Mathf.RoundToInt(size - panel.GetViewSize().y) > 0;
		}
	}

	protected virtual bool shouldMove
	{
		get
		{
			if (!disableDragIfFits) return true;
			return (canMoveHorizontally && shouldMoveHorizontally) || (canMoveVertically && shouldMoveVertically);
		}
	}

	public Vector3 currentMomentum
	{
		get { return mMomentum; }
		set
		{
			mMomentum = value;
			mMoving = true;
		}
	}

	protected virtual void Awake()
	{
		mPanel = GetComponent<UIPanel>();
		if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
		if (mPanel.clipping == UIDrawCall.Clipping.None) mPanel.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
	}

	protected virtual void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
	}

	protected virtual void OnDisable()
	{
		list.Remove(this);
	}

	/// <summary>Nothing is cached: bounds are measured on every read.</summary>
	public void InvalidateBounds() { }

	/// <summary>Moves the content back inside the panel, at once or by a SpringPanel.</summary>
	public bool RestrictWithinBounds(bool instant)
	{
		return RestrictWithinBounds(instant, true, true);
	}

	public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
	{
		if (panel == null) return false;
		Bounds b = bounds;
		Vector3 constraint = mPanel.CalculateConstrainOffset(b.min, b.max);
		if (!horizontal) constraint.x = 0f;
		if (!vertical) constraint.y = 0f;

		if (constraint.sqrMagnitude > 0.1f)
		{
			if (!instant && dragEffect == DragEffect.MomentumAndSpring)
			{
				Vector3 pos = transform.localPosition + constraint;
				pos.x = Mathf.Round(pos.x);
				pos.y = Mathf.Round(pos.y);
				SpringPanel.Begin(mPanel.gameObject, pos, 8f);
			}
			else
			{
				MoveRelative(constraint);
				if (Mathf.Abs(constraint.x) > 0.01f) mMomentum.x = 0f;
				if (Mathf.Abs(constraint.y) > 0.01f) mMomentum.y = 0f;
				if (Mathf.Abs(constraint.z) > 0.01f) mMomentum.z = 0f;
			}
			return true;
		}
		return false;
	}

	/// <summary>Stops a SpringPanel that is moving the content.</summary>
	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	public void UpdateScrollbars() { UpdateScrollbars(true); }

	/// <summary>
	/// Scroll bar value: 0 when the content's left (top) edge is at the panel's, 1 at the other
	/// end; bar size: the part of the content that shows.
	/// </summary>
	public virtual void UpdateScrollbars(bool recalculateBounds)
	{
		if (panel == null || (horizontalScrollBar == null && verticalScrollBar == null)) return;
		Bounds b = bounds;
		Vector4 view = ViewRect();

		if (horizontalScrollBar != null && b.size.x > 0f)
		{
			float viewSize = view.z - view.x;
			float scrollable = b.size.x - viewSize;
			horizontalScrollBar.value = scrollable > 0f ? Mathf.Clamp01((view.x - b.min.x) / scrollable) : 0f;
			UIScrollBar sb = horizontalScrollBar as UIScrollBar;
			if (sb != null) sb.barSize = Mathf.Clamp01(viewSize / b.size.x);
		}
		if (verticalScrollBar != null && b.size.y > 0f)
		{
			float viewSize = view.w - view.y;
			float scrollable = b.size.y - viewSize;
			verticalScrollBar.value = scrollable > 0f ? Mathf.Clamp01((b.max.y - view.w) / scrollable) : 0f;
			UIScrollBar sb = verticalScrollBar as UIScrollBar;
			if (sb != null) sb.barSize = Mathf.Clamp01(viewSize / b.size.y);
		}
	}

	/// <summary>Shown area (left, bottom, right, top) in this object's space, inside the soft edge.</summary>
	Vector4 ViewRect()
	{
		Vector4 clip = mPanel.finalClipRegion;
		float hx = clip.z * 0.5f;
		float hy = clip.w * 0.5f;
		Vector4 view = new Vector4(clip.x - hx, clip.y - hy, clip.x + hx, clip.y + hy);
		if (mPanel.clipping == UIDrawCall.Clipping.SoftClip)
		{
			view.x += mPanel.clipSoftness.x;
			view.z -= mPanel.clipSoftness.x;
			view.y += mPanel.clipSoftness.y;
			view.w -= mPanel.clipSoftness.y;
		}
		return view;
	}

	/// <summary>
	/// Scrolls so that x (0 left edge .. 1 right edge) and y (0 top edge .. 1 bottom edge) of the
	/// content line up with the panel, on the axes the view moves along.
	/// </summary>
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		if (panel == null) return;
		DisableSpring();

		Bounds b = bounds;
		if (b.min.x == b.max.x || b.min.y == b.max.y) return;
		Vector4 view = ViewRect();
		Vector3 viewMove = Vector3.zero;

		if (canMoveHorizontally)
		{
			float scrollable = b.size.x - (view.z - view.x);
			viewMove.x = (b.min.x + x * scrollable) - view.x;
		}
		if (canMoveVertically)
		{
			float scrollable = b.size.y - (view.w - view.y);
			viewMove.y = (b.max.y - y * scrollable) - view.w;
		}
		// Moving the shown window by v is moving the content by -v.
		MoveRelative(-viewMove);
		if (updateScrollbars) UpdateScrollbars(false);
	}

	/// <summary>Lines the content up with the panel on contentPivot's side.</summary>
	public void ResetPosition()
	{
		if (!enabled || !gameObject.activeInHierarchy) return;
		Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
		SetDragAmount(pv.x, 1f - pv.y, true);
	}

	/// <summary>Moves the content by this much in local space.</summary>
	public virtual void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		Vector2 co = panel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		mPanel.clipOffset = co;
		UpdateScrollbars(false);
	}

	/// <summary>Moves the content by this much in world space.</summary>
	public void MoveAbsolute(Vector3 absolute)
	{
		Vector3 a = transform.InverseTransformPoint(absolute);
		Vector3 b = transform.InverseTransformPoint(Vector3.zero);
		MoveRelative(a - b);
	}

	/// <summary>A press starts a drag; the release lets the content glide and spring back inside.</summary>
	public void Press(bool pressed)
	{
		if (pressed)
		{
			if (!enabled || !gameObject.activeInHierarchy) return;
			mMomentum = Vector3.zero;
			mPressed = true;
			mDragStarted = false;
			DisableSpring();
		}
		else if (mPressed)
		{
			mPressed = false;
			if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None)
			{
				RestrictWithinBounds(dragEffect == DragEffect.None, canMoveHorizontally, canMoveVertically);
			}
			if (mDragStarted)
			{
				mDragStarted = false;
				if (onDragFinished != null) onDragFinished();
			}
		}
	}

	/// <summary>Drags the content by a screen delta (pixels), along the allowed axes.</summary>
	public void Drag(Vector2 delta)
	{
		if (!mPressed || !enabled || !gameObject.activeInHierarchy || !shouldMove) return;
		if (!mDragStarted)
		{
			mDragStarted = true;
			if (onDragStarted != null) onDragStarted();
		}

		float adjust = UIRoot.GetPixelSizeAdjustment(gameObject);
		Vector3 offset = new Vector3(delta.x * adjust, delta.y * adjust, 0f);
		if (movement == Movement.Horizontal) offset.y = 0f;
		else if (movement == Movement.Vertical) offset.x = 0f;
		else if (movement == Movement.Custom)
		{
			offset.x *= customMovement.x;
			offset.y *= customMovement.y;
		}

		if (dragEffect != DragEffect.None)
		{
			mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
		}

		// Past the edge a spring-back view follows the finger at half speed.
		if (iOSDragEmulation && dragEffect == DragEffect.MomentumAndSpring)
		{
			Bounds b = bounds;
			if (panel.CalculateConstrainOffset(b.min, b.max).magnitude > 1f) offset *= 0.5f;
		}
		MoveRelative(offset);

		if (restrictWithinPanel && mPanel.clipping != UIDrawCall.Clipping.None && dragEffect != DragEffect.MomentumAndSpring)
		{
			RestrictWithinBounds(true, canMoveHorizontally, canMoveVertically);
		}
	}

	/// <summary>After release the content glides the rest of its momentum, then settles.</summary>
	protected virtual void LateUpdate()
	{
		if (mPressed || panel == null) return;
		if (mMomentum.magnitude > 0.01f)
		{
			mMoving = true;
			MoveRelative(NGUIMath.SpringDampen(ref mMomentum, 9f, RealTime.deltaTime));
			if (restrictWithinPanel && mPanel.clipping != UIDrawCall.Clipping.None)
			{
				if (centerOnChild == null || !centerOnChild.enabled)
				{
					RestrictWithinBounds(false, canMoveHorizontally, canMoveVertically);
				}
			}
			if (onMomentumMove != null) onMomentumMove();
		}
		else
		{
			mMomentum = Vector3.zero;
			SpringPanel sp = GetComponent<SpringPanel>();
			if (mMoving && (sp == null || !sp.enabled))
			{
				mMoving = false;
				if (onStoppedMoving != null) onStoppedMoving();
			}
		}
	}

	/// <summary>Message from UIDragScrollView.</summary>
	protected virtual void OnPress(bool pressed) { Press(pressed); }
	protected virtual void OnDrag(Vector2 delta) { Drag(delta); }
}

/// <summary>
/// Eases a panel (with its scroll view) to target, keeping its clipOffset opposite so the shown
/// window stays put; calls onFinished when there.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public static SpringPanel current;

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	protected virtual void Update()
	{
		UIPanel panel = GetComponent<UIPanel>();
		UIScrollView drag = GetComponent<UIScrollView>();
		Transform t = transform;

		Vector3 before = t.localPosition;
		Vector3 after = NGUIMath.SpringLerp(before, target, strength, RealTime.deltaTime);
		bool trigger = false;
		if ((after - target).sqrMagnitude < 0.01f)
		{
			after = target;
			enabled = false;
			trigger = true;
		}
		t.localPosition = after;

		Vector3 offset = after - before;
		if (panel != null)
		{
			Vector2 cr = panel.clipOffset;
			cr.x -= offset.x;
			cr.y -= offset.y;
			panel.clipOffset = cr;
		}
		if (drag != null) drag.UpdateScrollbars(false);

		if (trigger && onFinished != null)
		{
			current = this;
			onFinished();
			current = null;
		}
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}

/// <summary>
/// Drags target (along dragMovement) when this object is dragged; with restrictWithinPanel the
/// target is kept inside its panel.
/// </summary>
public class UIDragObject : MonoBehaviour
{
	public enum DragEffect
	{
		None,
		Momentum,
		MomentumAndSpring,
	}

	public Transform target;
	public Vector3 dragMovement = Vector3.one;
	public bool restrictWithinPanel = false;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public float momentumAmount = 35f;

	Vector3 mMomentum = Vector3.zero;
	bool mPressed = false;
	UIPanel mPanel;

	void FindPanel()
	{
		mPanel = target != null ? UIPanel.Find(target.parent) : null;
		if (mPanel == null) restrictWithinPanel = false;
	}

	protected virtual void OnPress(bool pressed)
	{
		if (!enabled || !gameObject.activeInHierarchy || target == null) return;
		mPressed = pressed;
		if (pressed)
		{
			mMomentum = Vector3.zero;
			SpringPosition sp = target.GetComponent<SpringPosition>();
			if (sp != null) sp.enabled = false;
			FindPanel();
		}
		else if (restrictWithinPanel && mPanel != null && dragEffect == DragEffect.MomentumAndSpring)
		{
			mPanel.ConstrainTargetToBounds(target, false);
		}
	}

	/// <summary>Screen delta in pixels.</summary>
	protected virtual void OnDrag(Vector2 delta)
	{
		if (!mPressed || !enabled || target == null) return;
		float adjust = UIRoot.GetPixelSizeAdjustment(gameObject);
		Vector3 offset = Vector3.Scale(new Vector3(delta.x * adjust, delta.y * adjust, 0f), dragMovement);
		if (dragEffect != DragEffect.None)
		{
			mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
		}
		target.localPosition += offset;
		if (restrictWithinPanel && mPanel != null && dragEffect != DragEffect.MomentumAndSpring)
		{
			mPanel.ConstrainTargetToBounds(target, true);
		}
	}

	protected virtual void LateUpdate()
	{
		if (mPressed || target == null) return;
		if (mMomentum.magnitude > 0.01f)
		{
			target.localPosition += NGUIMath.SpringDampen(ref mMomentum, 9f, RealTime.deltaTime);
			if (restrictWithinPanel && mPanel != null && !mPanel.ConstrainTargetToBounds(target, dragEffect == DragEffect.None))
			{
				return;
			}
		}
		else
		{
			mMomentum = Vector3.zero;
		}
	}
}

/// <summary>
/// Forwards presses and drags on this object (with its collider) to a scroll view.
/// </summary>
public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	protected virtual void Start()
	{
		if (scrollView == null) scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
	}

	protected virtual void OnPress(bool pressed)
	{
		if (scrollView != null && enabled && gameObject.activeInHierarchy) scrollView.Press(pressed);
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		if (scrollView != null && enabled && gameObject.activeInHierarchy) scrollView.Drag(delta);
	}
}

/// <summary>
/// Springs the scroll view above it so the child of this object nearest the panel's centre sits
/// in the centre: at Start and after each drag.
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public float springStrength = 8f;
	/// <summary>A drag longer than this (pixels) moves to the next child at least.</summary>
	public float nextPageThreshold = 0f;
	public SpringPanel.OnFinished onFinished;
	public OnCenterCallback onCenter;

	UIScrollView mScrollView;
	GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	protected virtual void Start() { Recenter(); }

	protected virtual void OnEnable()
	{
		if (mScrollView != null)
		{
			mScrollView.centerOnChild = this;
			Recenter();
		}
	}

	protected virtual void OnDisable()
	{
		if (mScrollView != null && mScrollView.centerOnChild == this) mScrollView.centerOnChild = null;
	}

	void OnDragFinished()
	{
		if (enabled) Recenter();
	}

	/// <summary>Centres the nearest active child.</summary>
	public void Recenter()
	{
		if (mScrollView == null)
		{
			mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
			if (mScrollView == null)
			{
				Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
				enabled = false;
				return;
			}
			mScrollView.centerOnChild = this;
			mScrollView.onDragFinished += OnDragFinished;
		}
		if (mScrollView.panel == null) return;

		Transform trans = transform;
		if (trans.childCount == 0) return;

		Vector3 panelCenter = PanelCenter();
		float min = float.MaxValue;
		Transform closest = null;
		for (int i = 0; i < trans.childCount; ++i)
		{
			Transform t = trans.GetChild(i);
			if (!t.gameObject.activeInHierarchy) continue;
			float sqrDist = (t.position - panelCenter).sqrMagnitude;
			if (sqrDist < min)
			{
				min = sqrDist;
				closest = t;
			}
		}
		CenterOn(closest, panelCenter);
	}

	Vector3 PanelCenter()
	{
		Vector3[] corners = mScrollView.panel.worldCorners;
		return (corners[2] + corners[0]) * 0.5f;
	}

	void CenterOn(Transform target, Vector3 panelCenter)
	{
		if (target != null && mScrollView != null && mScrollView.panel != null)
		{
			Transform panelTrans = mScrollView.panel.transform;
			mCenteredObject = target.gameObject;

			Vector3 localOffset = panelTrans.InverseTransformPoint(target.position) - panelTrans.InverseTransformPoint(panelCenter);
			if (!mScrollView.canMoveHorizontally) localOffset.x = 0f;
			if (!mScrollView.canMoveVertically) localOffset.y = 0f;
			localOffset.z = 0f;

			SpringPanel.Begin(mScrollView.panel.gameObject, panelTrans.localPosition - localOffset, springStrength).onFinished = onFinished;
		}
		else
		{
			mCenteredObject = null;
		}
		if (onCenter != null) onCenter(mCenteredObject);
	}

	/// <summary>Centres on target (once the scroll view has been found, i.e. after Start).</summary>
	public void CenterOn(Transform target)
	{
		if (mScrollView != null && mScrollView.panel != null)
		{
			CenterOn(target, PanelCenter());
		}
	}
}

/// <summary>
/// Endless list: the children are itemSize apart along the scroll view's axis, and a child that
/// leaves the panel by more than half the row is moved to the other end and re-filled through
/// onInitializeItem (within minIndex..maxIndex when they differ).
/// </summary>
public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public bool cullContent = true;
	public int minIndex = 0;
	public int maxIndex = 0;
	public bool hideInactive = false;
	public OnInitializeItem onInitializeItem;

	protected UIPanel mPanel;
	protected UIScrollView mScroll;
	protected bool mHorizontal = false;
	protected bool mFirstTime = true;
	protected List<Transform> mChildren = new List<Transform>();

	protected virtual void Start()
	{
		SortBasedOnScrollMovement();
		WrapContent();
		if (mPanel != null) mPanel.onClipMove += OnMove;
		mFirstTime = false;
	}

	protected virtual void OnDestroy()
	{
		if (mPanel != null) mPanel.onClipMove -= OnMove;
	}

	protected virtual void OnMove(UIPanel panel) { WrapContent(); }

	/// <summary>Orders the children along the axis (left to right, top to bottom) and lays them out.</summary>
	public void SortBasedOnScrollMovement()
	{
		if (!CacheScrollView()) return;
		CollectChildren();
		if (mHorizontal) mChildren.Sort(delegate(Transform a, Transform b) { return a.localPosition.x.CompareTo(b.localPosition.x); });
		else mChildren.Sort(delegate(Transform a, Transform b) { return b.localPosition.y.CompareTo(a.localPosition.y); });
		ResetChildPositions();
	}

	/// <summary>Orders the children by name and lays them out.</summary>
	public void SortAlphabetically()
	{
		if (!CacheScrollView()) return;
		CollectChildren();
		mChildren.Sort(delegate(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });
		ResetChildPositions();
	}

	void CollectChildren()
	{
		mChildren.Clear();
		Transform trans = transform;
		for (int i = 0; i < trans.childCount; ++i)
		{
			Transform t = trans.GetChild(i);
			if (hideInactive && !t.gameObject.activeInHierarchy) continue;
			mChildren.Add(t);
		}
	}

	protected bool CacheScrollView()
	{
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
		if (mScroll == null) return false;
		mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
		return true;
	}

	protected virtual void ResetChildPositions()
	{
		for (int i = 0; i < mChildren.Count; ++i)
		{
			Transform t = mChildren[i];
			t.localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
			UpdateItem(t, i);
		}
	}

	/// <summary>Moves children that left the panel to the other end and culls those outside.</summary>
	public virtual void WrapContent()
	{
		if (mPanel == null || mScroll == null || mChildren.Count == 0) return;

		float extents = itemSize * mChildren.Count * 0.5f;
		Vector3[] corners = mPanel.worldCorners;
		for (int i = 0; i < 4; ++i) corners[i] = transform.InverseTransformPoint(corners[i]);
		Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
		bool allWithinRange = true;
		float ext2 = extents * 2f;

		for (int i = 0; i < mChildren.Count; ++i)
		{
			Transform t = mChildren[i];
			Vector3 pos = t.localPosition;
			float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;
			float shift = 0f;
			if (distance < -extents) shift = ext2;
			else if (distance > extents) shift = -ext2;

			if (shift != 0f)
			{
				if (mHorizontal) pos.x += shift;
				else pos.y += shift;
				int realIndex = RealIndex(pos);
				if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
				{
					t.localPosition = pos;
					UpdateItem(t, i);
				}
				else
				{
					allWithinRange = false;
				}
			}
			else if (mFirstTime)
			{
				UpdateItem(t, i);
			}

			if (cullContent)
			{
				Vector3 p = t.localPosition;
				bool inside = mHorizontal
					? p.x > corners[0].x - itemSize && p.x < corners[2].x + itemSize
					: p.y > corners[0].y - itemSize && p.y < corners[2].y + itemSize;
				NGUITools.SetActive(t.gameObject, inside);
			}
		}
		mScroll.restrictWithinPanel = !allWithinRange;
	}

	int RealIndex(Vector3 pos)
	{
		// Down a vertical list the index grows as y falls.
		return mHorizontal ? Mathf.RoundToInt(pos.x / itemSize) : -Mathf.RoundToInt(pos.y / itemSize);
	}

	protected virtual void UpdateItem(Transform item, int index)
	{
		if (onInitializeItem != null) onInitializeItem(item.gameObject, index, RealIndex(item.localPosition));
	}
}
