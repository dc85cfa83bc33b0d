/*
 * Static helpers for the NGUI-based view layer, plus small utilities. Destory tears down an RgView
 * tree; when it meets a child GameObject named "UI_Mask" it turns board input back on through
 * UMain.mr.newBoard, which undoes the CantInputForUI call made in UtilUI.CreateCoverLayer. The
 * remaining members cover several jobs: text file I/O, bit-flag sets kept in an int, hiding a
 * container by moving it off screen, conversions that never throw, and collecting renderers or
 * materials under a GameObject.
 */
namespace com.rg.VeldeTor
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using UnityEngine;

	using obdelin;

	public static class UtilG
	{
		/// <summary>
		/// Works depth-first, destroying each child in mChidrenList before the container itself is
		/// disposed. Only the children are checked for the "UI_Mask" name, so a mask passed in
		/// directly as _t does not restore input. It always returns null, so callers can write x =
		/// x.Destory() to drop their reference in the same step.
		/// </summary>
		public static T Destory<T>(this T _t) where T : RgView
		{
			if (_t == null)
			{
				return null;
			}

			if (_t is RgContainer)
			{
				RgContainer _container = _t as RgContainer;
				foreach (var tc in _container.mChidrenList)
				{
					if (tc.go != null && tc.go.name=="UI_Mask")
					{
						if (UMain.mr.newBoard != null)
						{
							UMain.mr.newBoard.CanInputForUI();
						}
					}
					Destory(tc);
				}
				// The list is cleared only after the loop, so it is never changed while it is
				// being enumerated.
				_container.mChidrenList.Clear();
			}
			_t.Dispose();

			return null;
		}

		/// <summary>
		/// 设置层级 包括子物体
		/// </summary>
		public static void SetTreeLayer(Transform _tf, string _layer)
		{
			_tf.gameObject.layer = LayerMask.NameToLayer(_layer);
			for (int i = 0; i < _tf.childCount; ++i)
			{
				var _tfChild = _tf.GetChild(i);
				// Both branches set the layer, so every node in the subtree ends up on _layer.
				// Nodes that have children get theirs through the recursive call.
				if (_tfChild.childCount > 0)
				{
					SetTreeLayer(_tfChild, _layer);
				}
				else
				{
					_tfChild.gameObject.layer = LayerMask.NameToLayer(_layer);
				}
			}
		}

		public static void WriteAllText(string _path, string _cont)
		{
			// This StreamWriter constructor overwrites any existing file rather than appending to
			// it.
			StreamWriter _writer = new StreamWriter(_path);
			_writer.Write(_cont);
			_writer.Flush();
			_writer.Dispose();
		} 

		public static string ReadAllText(string _path)
		{
			using (StreamReader _reader = new StreamReader(_path))
			{
				return _reader.ReadToEnd();
			}
		}

		/// <summary>
		/// 状态是否包含
		/// </summary>
		public static bool BitContain(int _set, int _ele)
		{
			// Example: set 0b0110 contains ele 0b0010. An _ele of 0 always counts as contained.
			return (_set & _ele) == _ele;
		}

		/// <summary>
		/// 添加状态
		/// </summary>
		public static int BitAdd(int _set, int _ele)
		{
			return _set | _ele;
		}

		/// <summary>
		/// 移除状态
		/// </summary>
		public static int BitRemove(int _set, int _ele)
		{
			// Example: BitRemove(0b0110, 0b0010) gives 0b0100. Bits in _ele that are absent from
			// _set are left unchanged.
			return _set & ~_ele;
		}

		/// <summary>
		/// 容器是否显示
		/// </summary>
		public static void SetVisible(RgContainer _container, bool _visible)
		{
			// Hiding only moves X far away, and showing resets X to 0, so any other X value the
			// container had is lost.
			if (_container != null)
			{
				if (!_visible)
				{
					_container.X = Cf.VECTOR3_UNREACHABLE.x;
				}
				else
				{
					_container.X = 0;
				}
			}
		}

		/// <summary>
		/// 转换为字符串
		/// </summary>
		public static string ConvertToString(object _obj)
		{
			string _result = null;

			try
			{
				// Convert.ToString returns an empty string for null. This method returns null only
				// when the conversion throws.
				_result = Convert.ToString(_obj);
			}
			catch (Exception)
			{
				_result = null;
			}

			return _result;
		}

		/// <summary>
		/// 转换为整数
		/// </summary>
		public static int ConvertToInt32(this object _obj)
		{
			int _result = 0;

			try
			{
				// A string that cannot be parsed falls back to 0. Doubles are rounded to the
				// nearest integer with ties going to even, so 3.7 gives 4 and 2.5 gives 2.
				_result = Convert.ToInt32(_obj);
			}
			catch (Exception)
			{
				_result = 0;
			}
			return _result;
		}
		/// <summary>
		/// 转换为bool
		/// </summary>
		public static bool ConvertToBool(object _obj)
		{
			bool _result =false;
			
			try
			{
				// Strings such as "true" or "False" parse. The string "1" throws and yields false,
				// while the number 1 yields true.
				_result = Convert.ToBoolean(_obj);
			}
			catch (Exception)
			{
				_result = false;
			}

			return _result;
		}

		/// <summary>
		/// 转换为浮点数
		/// </summary>
		public static float ConvertToFloat(this object _obj)
		{
			float _result = 0.0f;

			try
			{
				// The invariant culture makes "1.5" parse the same way on every device locale.
				_result = Convert.ToSingle(_obj, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				_result = 0.0f;
			}
			return _result;
		}

		/// <summary>
		/// 获取 _go的特定标签的 渲染列表
		/// </summary>
		public static List<Renderer> GetRenderListByTag(GameObject _go, string _tag)
		{
			var _list = new List<Renderer>();
			// The result includes _go itself. Inactive children are skipped by this overload.
			Renderer[] _renderers = _go.GetComponentsInChildren<Renderer>();

			for (int i = 0; i < _renderers.Length; i++)
			{
				if (_renderers[i].CompareTag(_tag))
				{
					_list.Add(_renderers[i]);
				}
			}

			return _list;
		}


		/// <summary>
		/// 根据标签名 获取材质球
		/// </summary>
		public static List<Material> GetMatListByTag(GameObject _go, string _tag)
		{
			var _list_mats = new List<Material>();
			Renderer[] _renderers = _go.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < _renderers.Length; i++)
			{
				Material[] _mats = _renderers[i].materials;
				foreach (var tm in _mats)
				{
					// Matching is by name prefix. Contains keeps a material shared by several
					// renderers from being listed twice.
					if (tm.name.StartsWith(_tag)
					    && !_list_mats.Contains(tm))
					{
						_list_mats.Add(tm);
					}
				}
			}
			return _list_mats;
		}

		/// <summary>
		/// 获取材质球
		/// </summary>
		public static List<Material> GetMatList(GameObject _go)
		{
			var _list_mats = new List<Material>();
			Renderer[] _renderers = _go.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < _renderers.Length; i++)
			{
				// Only each renderer's first material is taken. Duplicates across renderers are
				// skipped.
				Material _mat = _renderers[i].material;
				if (!_list_mats.Contains(_mat))
				{
					_list_mats.Add(_mat);
				}
			}
			return _list_mats;
		}
	}
}
