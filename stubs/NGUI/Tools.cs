// Stand-in for NGUI (the Unity UI kit; global namespace like NGUI itself): NGUITools (children,
// colliders sized to widgets, activation), NGUIMath (colours, pivots, widget bounds, rectangle
// constraints, springs) and RealTime (unscaled time from the Unity stand-in's Time).
using UnityEngine;

/// <summary>Helpers for objects, widgets and their colliders.</summary>
public static class NGUITools
{
	/// <summary>The first T on go or on one of its parents.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		Transform t = go.transform;
		while (t != null)
		{
			T comp = t.gameObject.GetComponent<T>();
			if (comp != null) return comp;
			t = t.parent;
		}
		return null;
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		return trans != null ? FindInParents<T>(trans.gameObject) : null;
	}

	public static bool GetActive(Behaviour mb)
	{
		return mb != null && mb.enabled && mb.gameObject != null && mb.gameObject.activeInHierarchy;
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null && go.activeSelf != state) go.SetActive(state);
	}

	/// <summary>Destroys at frame end; a GameObject leaves its parent at once.</summary>
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	/// <summary>A new empty child of parent, with an identity local transform and parent's layer.</summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	/// <summary>A copy of prefab as a child of parent, with an identity local transform and parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		Attach(parent, go);
		return go;
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (go == null || parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	/// <summary>The UICamera that sends events to this layer (the first one when none says so).</summary>
	public static UICamera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		UICamera first = null;
		for (int i = 0; i < UICamera.list.Count; ++i)
		{
			UICamera cam = UICamera.list[i];
			if (cam == null) continue;
			if ((cam.eventReceiverMask.value & mask) != 0) return cam;
			if (first == null) first = cam;
		}
		return first;
	}

	public static void AddWidgetCollider(GameObject go) { AddWidgetCollider(go, false); }

	/// <summary>
	/// Gives go a trigger collider the size of its widget (or of the widgets below it): a
	/// BoxCollider, or a BoxCollider2D when its camera works in 2D. A box it already has is resized;
	/// any other collider is left alone.
	/// </summary>
	public static void AddWidgetCollider(GameObject go, bool considerInactive)
	{
		if (go == null) return;
		Collider col = go.GetComponent<Collider>();
		BoxCollider box = col as BoxCollider;
		if (box != null)
		{
			UpdateWidgetCollider(box, considerInactive);
			return;
		}
		if (col != null) return;

		BoxCollider2D box2 = go.GetComponent<BoxCollider2D>();
		if (box2 != null)
		{
			UpdateWidgetCollider(box2, considerInactive);
			return;
		}
		if (go.GetComponent<Collider2D>() != null) return;

		UIWidget widget = go.GetComponent<UIWidget>();
		UICamera ui = FindCameraForLayer(go.layer);
		if (ui != null && (ui.eventType == UICamera.EventType.World_2D || ui.eventType == UICamera.EventType.UI_2D))
		{
			box2 = go.AddComponent<BoxCollider2D>();
			box2.isTrigger = true;
			if (widget != null) widget.autoResizeBoxCollider = true;
			UpdateWidgetCollider(box2, considerInactive);
		}
		else
		{
			box = go.AddComponent<BoxCollider>();
			box.isTrigger = true;
			if (widget != null) widget.autoResizeBoxCollider = true;
			UpdateWidgetCollider(box, considerInactive);
		}
	}

	public static void UpdateWidgetCollider(GameObject go) { UpdateWidgetCollider(go, false); }

	public static void UpdateWidgetCollider(GameObject go, bool considerInactive)
	{
		if (go == null) return;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box != null)
		{
			UpdateWidgetCollider(box, considerInactive);
			return;
		}
		BoxCollider2D box2 = go.GetComponent<BoxCollider2D>();
		if (box2 != null) UpdateWidgetCollider(box2, considerInactive);
	}

	/// <summary>Centre and size of the widget on the object, or of the widgets below it.</summary>
	static void WidgetRect(GameObject go, bool considerInactive, out Vector3 center, out Vector3 size)
	{
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null)
		{
			Vector4 dr = w.drawingDimensions;
			center = new Vector3((dr.x + dr.z) * 0.5f, (dr.y + dr.w) * 0.5f, 0f);
			size = new Vector3(dr.z - dr.x, dr.w - dr.y, 0f);
		}
		else
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, considerInactive);
			center = b.center;
			size = new Vector3(b.size.x, b.size.y, 0f);
		}
	}

	public static void UpdateWidgetCollider(BoxCollider box, bool considerInactive)
	{
		if (box == null) return;
		Vector3 center, size;
		WidgetRect(box.gameObject, considerInactive, out center, out size);
		box.center = center;
		box.size = size;
	}

	public static void UpdateWidgetCollider(BoxCollider2D box, bool considerInactive)
	{
		if (box == null) return;
		Vector3 center, size;
		WidgetRect(box.gameObject, considerInactive, out center, out size);
		box.offset = new Vector2(center.x, center.y);
		box.size = new Vector2(size.x, size.y);
	}

	/// <summary>The game's name for sizing a 3D box collider to the widget.</summary>
	public static void UpdateWidgetBoxCollider(BoxCollider box, bool considerInactive)
	{
		UpdateWidgetCollider(box, considerInactive);
	}

	/// <summary>A width × height rectangle polygon around the widget's centre.</summary>
	public static void UpdateWidgetPolygonCollider(int width, int height, PolygonCollider2D poly, bool considerInactive)
	{
		if (poly == null) return;
		Vector3 center, size;
		WidgetRect(poly.gameObject, considerInactive, out center, out size);
		float hw = width * 0.5f;
		float hh = height * 0.5f;
		poly.points = new Vector2[]
		{
			new Vector2(center.x - hw, center.y - hh),
			new Vector2(center.x - hw, center.y + hh),
			new Vector2(center.x + hw, center.y + hh),
			new Vector2(center.x + hw, center.y - hh),
		};
	}

	/// <summary>A sphere of radius r at center (local space).</summary>
	public static void UpdateWidgetSphereCollider(int r, SphereCollider sphere, Vector3 center, bool considerInactive)
	{
		if (sphere == null) return;
		sphere.radius = r;
		sphere.center = center;
	}
}

/// <summary>Maths on colours, pivots and widget rectangles.</summary>
public static class NGUIMath
{
	/// <summary>0xRRGGBBAA to a colour.</summary>
	public static Color HexToColor(uint val)
	{
		const float inv = 1f / 255f;
		Color c = Color.black;
		c.r = inv * ((val >> 24) & 0xFF);
		c.g = inv * ((val >> 16) & 0xFF);
		c.b = inv * ((val >> 8) & 0xFF);
		c.a = inv * (val & 0xFF);
		return c;
	}

	/// <summary>A colour to 0xRRGGBBAA.</summary>
	public static int ColorToInt(Color c)
	{
		int retVal = 0;
		retVal |= Mathf.RoundToInt(c.r * 255f) << 24;
		retVal |= Mathf.RoundToInt(c.g * 255f) << 16;
		retVal |= Mathf.RoundToInt(c.b * 255f) << 8;
		retVal |= Mathf.RoundToInt(c.a * 255f);
		return retVal;
	}

	/// <summary>Where the pivot sits in a rectangle: x 0 left .. 1 right, y 0 bottom .. 1 top.</summary>
	public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
	{
		Vector2 v = Vector2.zero;
		if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
		else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;

		if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
		else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
		return v;
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans, false);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		return CalculateRelativeWidgetBounds(trans, trans, considerInactive);
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		return CalculateRelativeWidgetBounds(relativeTo, content, false);
	}

	/// <summary>
	/// Bounds of every widget on and below content (enabled and active ones unless
	/// considerInactive), in relativeTo's local space; zero size when there are none.
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
	{
		if (content == null || relativeTo == null) return new Bounds(Vector3.zero, Vector3.zero);

		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(considerInactive);
		bool isSet = false;
		Vector3 vMin = Vector3.zero;
		Vector3 vMax = Vector3.zero;
		for (int i = 0; i < widgets.Length; ++i)
		{
			UIWidget w = widgets[i];
			if (!considerInactive && !w.enabled) continue;
			Vector3[] corners = w.worldCorners;
			for (int j = 0; j < 4; ++j)
			{
				Vector3 v = relativeTo.InverseTransformPoint(corners[j]);
				if (!isSet)
				{
					isSet = true;
					vMin = v;
					vMax = v;
				}
				else
				{
					vMin = Vector3.Min(vMin, v);
					vMax = Vector3.Max(vMax, v);
				}
			}
		}
		if (!isSet) return new Bounds(Vector3.zero, Vector3.zero);
		return new Bounds((vMin + vMax) * 0.5f, vMax - vMin);
	}

	/// <summary>World-space bounds of every active widget on and below trans.</summary>
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		if (trans == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>(false);
		bool isSet = false;
		Vector3 vMin = Vector3.zero;
		Vector3 vMax = Vector3.zero;
		for (int i = 0; i < widgets.Length; ++i)
		{
			UIWidget w = widgets[i];
			if (!w.enabled) continue;
			Vector3[] corners = w.worldCorners;
			for (int j = 0; j < 4; ++j)
			{
				if (!isSet)
				{
					isSet = true;
					vMin = corners[j];
					vMax = corners[j];
				}
				else
				{
					vMin = Vector3.Min(vMin, corners[j]);
					vMax = Vector3.Max(vMax, corners[j]);
				}
			}
		}
		if (!isSet) return new Bounds(trans.position, Vector3.zero);
		return new Bounds((vMin + vMax) * 0.5f, vMax - vMin);
	}

	/// <summary>
	/// How far the rectangle min..max must move to sit inside the area minArea..maxArea; one
	/// larger than the area must cover it instead.
	/// </summary>
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float contentX = maxRect.x - minRect.x;
		float contentY = maxRect.y - minRect.y;
		float areaX = maxArea.x - minArea.x;
		float areaY = maxArea.y - minArea.y;

		if (contentX > areaX)
		{
			float diff = contentX - areaX;
			minArea.x -= diff;
			maxArea.x += diff;
		}
		if (contentY > areaY)
		{
			float diff = contentY - areaY;
			minArea.y -= diff;
			maxArea.y += diff;
		}

		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}

	/// <summary>Moves from toward to, closing 1 - e^(-strength·dt) of the gap (at most a second).</summary>
	public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		return Vector3.Lerp(from, to, 1f - Mathf.Exp(-strength * deltaTime));
	}

	public static float SpringLerp(float from, float to, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		return Mathf.Lerp(from, to, 1f - Mathf.Exp(-strength * deltaTime));
	}

	/// <summary>
	/// velocity is the distance still to glide: returns this frame's share of it (the same
	/// 1 - e^(-strength·dt) fraction) and takes that share off.
	/// </summary>
	public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		Vector3 step = velocity * (1f - Mathf.Exp(-strength * deltaTime));
		velocity -= step;
		return step;
	}
}

/// <summary>Time that ignores Time.timeScale.</summary>
public class RealTime : MonoBehaviour
{
	public static float time { get { return Time.unscaledTime; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
