/*
 * A single camera controller that Init adds to VeldeTor's object; it keeps one static instance and
 * builds the UI, scene and maze cameras on request. InitCameraUI must run first, because it
 * creates mUI and the scene camera parent that the maze and reset methods use. While the maze
 * camera exists it takes the scene camera's place: creating it deactivates the scene camera
 * object, and destroying it reactivates it. SetCamTweenTowardPos tweens any object's x and y and
 * keeps the latest tween in mTweenPos.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class Cam : MonoBehaviour
    {
        /// <summary>
        /// Set by the first Awake and cleared only by that same component's OnDestroy.
        /// </summary>
        public static Cam instance = null;
        public const float SCENE_CAMERA_VIEW_PORT_SIZE = 1.21f;
        public const float UI_CAMERA_VIEW_PORT_SIZE = 1f;
        public const int CAMERA_SCENE_MULT = 3;
        public static Vector3 Camera_Scene_Pos_Const = new Vector3(8f, 19f, 29f);
        /// <summary>
        /// Vector3 is a value type, so this starts as a copy of the constant and can change without
        /// altering it.
        /// </summary>
        public static Vector3 Camera_Scene_Pos =  Camera_Scene_Pos_Const;
        public static Vector3 Camera_Scene_Rot = new Vector3(30f, -161f, -1f);
        public const float SCALE_FACTOR = 3.5f;
        public GameObject go;
        public Transform tf;
        /// <summary>
        /// True only for the component that passed the Awake check; it stops a duplicate's
        /// OnDestroy from clearing instance.
        /// </summary>
        private bool mIsUniqueInstance;
        public Camera cameraScene;
        public UICamera uiCameraScene;
        public UICamera uiCameraMaze;
        public Camera mCameraMaze;
        public Transform cameraSceneTf;
        public GameObject cameraSceneGo;
        public Transform mCameraMazeParentTf;
        public Transform cameraSceneParentTf;
        public GameObject mCameraMazeParentGo;
        public GameObject cameraSceneParentGo;
        public Camera cameraUI;
        public UICamera uiCameraUI;
        private UI mUI;
        protected TweenPosition mTweenPos;
        /// <summary>
        /// Awake runs inside AddComponent, so if a Cam already exists, the component returned is
        /// already queued for destruction and instance still points to the first one.
        /// </summary>
        public static Cam Init(VeldeTor _veldeTor)
        {
            Cam inst = _veldeTor.go.AddComponent<Cam>();
            return inst;
        }

        private void Awake()
        {
            if (instance != null)
            {
                Debug.LogWarning("已经存在一个Camera控制器了!");
                mIsUniqueInstance = false;
                Destroy(this);
                return;
            }
            instance = this;
            go = gameObject;
            tf = transform;
            mIsUniqueInstance = true;
        }
        private void Start()
        {
            Init();
        }
        private void OnDestroy()
        {
            if (mIsUniqueInstance)
            {
                instance = null;
            }
        }
        private void Init()
        {
        }
        /// <summary>
        /// Builds two orthographic cameras under the UI root, each culling only Layer_UI, and an
        /// NGUI event camera for each. A second call destroys the previous UI camera object first.
        /// </summary>
        public void InitCameraUI(UI _ui)
        {
            if (cameraUI != null)
            {
                Destroy(cameraUI.gameObject);
            }
            mUI = _ui;
            GameObject go = new GameObject("Camera_UI");
            go.transform.parent = _ui.tf;
            cameraSceneParentGo = new GameObject("Camera_Go");
            cameraSceneParentTf = cameraSceneParentGo.transform;
            cameraSceneParentTf.parent = _ui.tf;
            cameraSceneParentTf.localPosition = Vector3.zero;
            cameraSceneParentTf.localScale = Vector3.one;
            cameraSceneParentTf.localEulerAngles = Vector3.zero;
            // The scene camera uses size 1.21 and a solid black clear, so it draws the base image.
            cameraScene = cameraSceneParentGo.AddComponent<Camera>();
            cameraScene.isOrthoGraphic = true;
            cameraScene.orthographicSize = SCENE_CAMERA_VIEW_PORT_SIZE;
            cameraScene.cullingMask = 1 << LayerMask.NameToLayer("Layer_UI");
            cameraScene.clearFlags = CameraClearFlags.SolidColor;
            // A negative near plane lets an orthographic camera render objects behind its
            // position, within 2000 units either way.
            cameraScene.nearClipPlane = -2000f;
            cameraScene.farClipPlane = 2000f;
            cameraScene.backgroundColor = Color.black;
            cameraSceneParentGo.transform.position = Vector3.zero;
            cameraSceneParentGo.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0f));
            // Shifted 10000 units along negative world x, so it sees content placed away from the
            // UI camera at the origin.
            cameraSceneParentGo.transform.position -= new Vector3(10000, 0, 0);
            cameraUI = go.AddComponent<Camera>();
            cameraUI.isOrthoGraphic = true;
            cameraUI.orthographicSize = UI_CAMERA_VIEW_PORT_SIZE;
            cameraUI.cullingMask = 1 << LayerMask.NameToLayer("Layer_UI");
            // Clearing only depth, with camera depth 1, makes the UI camera draw over the scene
            // camera's image.
            cameraUI.clearFlags = CameraClearFlags.Depth;
            cameraUI.nearClipPlane = -2000f;
            cameraUI.farClipPlane = 2000f;
            cameraUI.backgroundColor = Color.black;
            // Devices that are not pads get a fixed 1.775 aspect ratio in place of the screen's.
            if (!Cf.IS_PAD)
            {
                cameraUI.aspect = 1.775f;//ipod proper aspect.
            }
            go.transform.position = Vector3.zero;
            go.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0f));
            GUILayer gl = go.GetComponent<GUILayer>();
            if (gl == null)
            {
                gl = go.AddComponent<GUILayer>();
            }
            cameraUI.depth = 1f;
            go.AddComponent<AudioListener>();
            // NGUI UICamera components deliver touch and click events to Layer_UI objects seen by
            // each camera; 10 pixels of movement starts a drag.
            uiCameraUI = go.AddComponent<UICamera>();
            uiCameraUI.eventType = UICamera.EventType.UI_3D;
            uiCameraUI.eventReceiverMask = (1 << LayerMask.NameToLayer("Layer_UI"));
            uiCameraUI.touchDragThreshold = 10f;

            uiCameraScene = cameraSceneParentGo.AddComponent<UICamera>();
            uiCameraScene.eventType = UICamera.EventType.UI_3D;
            uiCameraScene.eventReceiverMask = (1 << LayerMask.NameToLayer("Layer_UI"));
            uiCameraScene.touchDragThreshold = 10f;
        }
        /// <summary>
        /// 地下迷宫看TreasureHuntCamera
        /// </summary>
        public void CreateMazeCamera()
        {
            // cameraSceneParentGo and mUI must already exist, so InitCameraUI has to run before
            // this.
            cameraSceneParentGo.SetActive(false);
            mCameraMazeParentGo = new GameObject("Camera_Go");
            mCameraMazeParentTf = mCameraMazeParentGo.transform;
            mCameraMazeParentTf.parent = mUI.tf;
            mCameraMazeParentTf.localPosition = Vector3.zero;
            mCameraMazeParentTf.localScale = Vector3.one;
            mCameraMazeParentTf.localEulerAngles = Vector3.zero;
            mCameraMaze = mCameraMazeParentGo.AddComponent<Camera>();
            mCameraMaze.isOrthoGraphic = true;
            mCameraMaze.orthographicSize = UI_CAMERA_VIEW_PORT_SIZE;
            mCameraMaze.cullingMask = 1 << LayerMask.NameToLayer("Layer_UI");
            mCameraMaze.clearFlags = CameraClearFlags.SolidColor;
            mCameraMaze.nearClipPlane = -2000f;
            mCameraMaze.farClipPlane = 2000f;
            mCameraMaze.backgroundColor = Color.black;
            mCameraMazeParentTf.localPosition = Vector3.zero;
            mCameraMazeParentTf.localRotation = Quaternion.Euler(new Vector3(0, 0, 0f));
            // Offset +10000 on local x, the other side from the scene camera's -10000 shift; the
            // size set above is then replaced by 1.01.
            mCameraMazeParentTf.localPosition += new Vector3(10000, 0, 0);
            mCameraMaze.orthographicSize = 1.01f;
            uiCameraMaze = mCameraMazeParentGo.AddComponent<UICamera>();
            uiCameraMaze.eventType = UICamera.EventType.UI_3D;
            uiCameraMaze.eventReceiverMask = (1 << LayerMask.NameToLayer("Layer_UI"));
            uiCameraMaze.touchDragThreshold = 10f;
        }
        /// <summary>
        /// 销毁地下迷宫的Camera，显示TreasureHuntCamera
        /// </summary>
        public void DestroyMazeCamera()
        {
            Destroy(mCameraMazeParentGo);
            // Unity destroys the object only at the end of the frame, so clearing these references
            // at once lets later code treat the maze camera as gone.
            mCameraMazeParentGo = null;
            mCameraMazeParentTf = null;
            mCameraMaze = null;

            cameraSceneParentGo.SetActive(true);
        }
        public void ResetSceneCamInfo()
        {
            // Removes position and rotation tweens from the scene camera parent and its active
            // children, so the camera stops any tweened motion.
            TweenPosition[] posArr = cameraSceneParentTf.gameObject.GetComponentsInChildren<TweenPosition>();
            if (posArr != null)
            {
                for (int i = 0; i < posArr.Length; i++)
                {
                    Destroy(posArr[i]);
                }
            }
            RgTweenRotation[] rotArr = cameraSceneParentTf.gameObject.GetComponentsInChildren<RgTweenRotation>();
            if (rotArr != null)
            {
                for (int j = 0; j < rotArr.Length; j++)
                {
                    Destroy(rotArr[j]);
                }
            }
        }
        /// <summary>
        /// Only x and y are replaced; z keeps the object's current z, world or local as isWorld says. For example, an object
        /// at (3, 4, 7) moved with _toX 0 and _toY 1 tweens toward (0, 1, 7). The default PingPong
        /// style makes it go back and forth instead of stopping.
        /// </summary>
        public TweenPosition SetCamTweenTowardPos(GameObject mGo,float _toX,float _toY,[Optional, DefaultParameterValue(1f)] float duration, [Optional, DefaultParameterValue(UITweener.Style.PingPong)] UITweener.Style tweenStyle, [Optional, DefaultParameterValue(UITweener.Method.EaseOut)] UITweener.Method method, bool isWorld = false)
        {
            // isWorld decides whether the start comes from world or local position;
            // TweenPosition.Begin then adds or reuses a TweenPosition on mGo.
            Vector3 startVec = isWorld ? mGo.transform.position : mGo.transform.localPosition;
            startVec.x = _toX;
            startVec.y = _toY;
            this.mTweenPos = TweenPosition.Begin(mGo, duration, startVec, isWorld);
            this.mTweenPos.style = tweenStyle;
            this.mTweenPos.method = method;
            return this.mTweenPos;
        }
    }

}
