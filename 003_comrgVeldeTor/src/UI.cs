/*
 * Creates the UI root object under the VeldeTor transform, gives it the UI component, a RgURoot, a
 * UIPanel and the UI camera, and puts it on the UI layer. Awake keeps UI.instance pointing at the
 * first component; later copies destroy themselves.
 */
#define ASSERTS_UNITY

using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UI : MonoBehaviour
	{
		public static UI instance = null;
		public GameObject go;
		public Transform tf;
		
		private bool mIsUniqueInstance;
		public UMain uMain;
		
		public UI()
		{
		}
		
		public static UI Init(VeldeTor _veldeTor)
		{
			///////////////////////////////////////////////////////////////////////////
			GameObject go = new GameObject("UI");
			go.transform.parent = _veldeTor.tf;
			
			UI j2 = go.GetComponent<UI>();
			
			if (j2 == null)
			{
				j2 = go.AddComponent<UI>();
				j2.Init();
			}
			
			// Stored statically, so each call to Init replaces the root reference.
			mURoot = go.AddComponent<RgURoot>();
			go.AddComponent<UIPanel>(); //随着框架和库的迭代升级，该panel可能会被删除而可以使用自定义的动态组件来刷新UI的深度层次，目前用此有效
			
			Cam.instance.InitCameraUI(j2);

			UtilG.SetTreeLayer(go.transform, "Layer_UI");
			return j2;
		}
		public static RgURoot mURoot;
		
		void Awake()
		{
			if (instance != null)
			{
				Debug.LogWarning("已经存在一个Res!");
				mIsUniqueInstance = false;
				
				// Only the duplicate component is destroyed, not its GameObject; OnDestroy leaves
				// instance alone because this copy was never unique.
				Destroy(this);
				
				return;
			}
			
			instance = this;
			
			go = gameObject;
			tf = gameObject.transform;
			
			mIsUniqueInstance = true;
			
			
		}
		
		void Start()
		{
		}

		void OnDestroy()
		{
			if (mIsUniqueInstance)
			{
				instance = null;
			}
		}
		
		public void Init()
		{
		}
		

		
	}
	
}
