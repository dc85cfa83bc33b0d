/*
 * Holds the game's fixed settings in one static class: object and layer names, resource paths,
 * shader names, storage key names, version text and the 1136x640 design resolution, plus a few
 * static flags that can change at runtime. The static constructor sets IS_PAD once, from the
 * platform and the screen size. The screenToApp getters convert the real screen into design units
 * on first read: they keep the design height or the design width, depending on which aspect is
 * wider, cache the pair, and derive centring offsets from it. The prefix methods return fixed
 * strings.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	/** 配置信息类
     */
    public static class Cf
    {
        public const string NAME_ROOT = "VeldeTor";
        public const string NAME_SCENE = "Scene";
        public const string NAME_UI = "UI";
        public const string NAME_CAMERA_SCENE = "Camera_Scene";
        public const string NAME_CAMERA_UI = "Camera_UI";
        public const string ANAME_CAMERA_PARTICLE = "Camera_Particle";
        public const string NAME_UI_MAIN = "UMain";
        public const string NAME_SCENE_UI = "Scene_In_UI";
        public const string LAYER_UI = "Layer_UI";

        /// <summary>
        /// Plain statics rather than consts, so other code may change them at runtime and every
        /// reader sees the new value.
        /// </summary>
        public static bool IS_SET_NEWBUILD = false;
        public static bool IS_SET_BUILD = false;
        public static bool MINE_OR_FRIEND = true;
        /// <summary>
        /// Static, not const, because C# allows no Vector3 constant. The enemy position below is
        /// stored as comma-separated text, so its reader must split it and parse three numbers.
        /// </summary>
        public static Vector3 JJC_WE_BITRH_POS = new Vector3(16f, 4f, 39f);

        public const string JJC_ENEMY_BIRTH_POS = "-4,4,33";

        /// <summary>
        /// Not readonly, so an assignment elsewhere changes it for every later reader. Each read
        /// returns a copy, since Vector3 is a struct.
        /// </summary>
        public static Vector3 VECTOR3_UNREACHABLE = new Vector3(-10000f, -10000f, -10000f);

        /// <summary>
        /// A const, so branches on it are fixed at compile time and changing it needs a rebuild.
        /// </summary>
        public const bool BOOL_ASSETBUNDLE_TEST = true;

        public static int MAP_ID_DEFAULT = 1000;

        public const int GRID_DEPTH = 400;
        public const int HAVE_BUILD_DEPTH = 490;
        public const int NEW_BUILD_DEPTH = 10000;

        public const int UI_MENU = 1500;
        public const int UI_WINDOW = 2000;
        public const int UI_LESSON = 2500;

        /// <summary>
        /// Evaluated once, when Cf is first touched, so Application.persistentDataPath is
        /// read at that moment and never refreshed.
        /// </summary>
        public static string CLIENT_ASSET_DIR = Application.persistentDataPath + "/RgAssets/";

        public const string FONT_BASE = "NGUI/Font/TestFont";
        public const string FONT_FANG_ZHENG_LAN_TING_ZHONG_HEI = "NGUI/Font/fangzhenglantingzhonghei";
        public const string FONT_ARIAL_BLACK = "NGUI/Font/ArialBlack";
        public const string FONT_WEI_RUAN_YA_HEI = "internalNGUI/Font/weiruanyahei";

        /// <summary>
        /// Most atlas paths name a folder and then an asset of the same name inside it, as in
        /// Base/Base. The _DIR constants end in a slash so a file name can be appended.
        /// </summary>
        public const string ATLAS_UNCOMPRESS = "internalNGUI/Atlas/Uncompress/Uncompress";
        public const string SOUND_UNCOMPRESS = "internalNGUI/Loading/";

        public const string SCENE_EFFECT_DIR = "internalParticle/Prefab/Scenes_Effect/";

        public const string NPC_DIR = "externalNPCs/NPCPrefabs/";

        public const string UIANIMATION_DIR = "externalUIAnimations/";
        public const string FIRSTPLAY_UIANIMATION_DIR = "internalUIAnimations/";

        public const string SOUND_DIR = "internalSound/";
        /// <summary>
        /// Holds the same text as SCENE_EFFECT_DIR. Consts are copied into the code that uses them
        /// at compile time, so editing one leaves users of the other unchanged. SOUND_DIR and
        /// BUILD_SOUND_DIR, and UIANIMATION_DIR and FEITAN_ANIME, are paired the same way.
        /// </summary>
        public const string BUILD_SCENE_EFFECT = "internalParticle/Prefab/Scenes_Effect/";
        public const string EYE_EFFECT_DIR = "internalUIAnimations/EyeEffect/";
        public const string BUILD_UIEFFECT_DIR = "externalUIAnimations/BuildEffect/";

        public const string TABLES_DIR = "externalProto/";
        public const string FIRSTPLAY_TABLE_DIR = "internalProto/";

        #region new added
        public const string ATLAS_DIR = "externalNGUI/Atlas/";
        public const string ATLAS_FIRST_DIR = "internalNGUI/Atlas/";
        public const string ATLAS_BASE = "internalNGUI/Atlas/Base/Base";
        public const string ATLAS_BASE2 = "internalNGUI/Atlas/Base2/Base2";
        public const string ATLAS_BASE3 = "internalNGUI/Atlas/Base3/Base3";
        public const string ATLAS_BASE4 = "internalNGUI/Atlas/Base4/Base4";
        public const string ATLAS_BASE5 = "internalNGUI/Atlas/Base5/Base5";
        public const string ATLAS_BASE6 = "internalNGUI/Atlas/Base6/Base6";
        public const string ATLAS_FIRSTPLAY_BASE = "internalNGUI/Atlas/FirstPlayBase/FirstPlayBase";
        public const string ATLAS_BaseActivity = "externalNGUI/Atlas/BaseActivity/BaseActivity";        
        public const string ATLAS_BASEBS = "internalNGUI/Atlas/BaseBS/BaseBS";
        public const string ATLAS_GRAYBASE = "internalNGUI/Atlas/GrayBase/GrayBase";
        public const string ATLAS_TEXT = "internalNGUI/Atlas/Text/Text";
        public const string ATLAS_FACE = "internalNGUI/Atlas/Face/face";
        public const string ATLAS_MAZE = "internalNGUI/Atlas/Maze/Maze";
        public const string ATLAS_MAZEBUILD = "externalNGUI/Atlas/MazeBuild/MazeBuild";
        public const string ATLAS_NAMES = "externalNGUI/Atlas/Names/Names";

        public const string ATLAS_ANIM_DIR = "internalNGUI/Atlas/Anim/";
        public const string ATLAS_ICONBASE = "internalNGUI/Atlas/IconBase/IconBase";
        public const string ATLAS_BGROUND = "internalNGUI/Atlas/Bground/Bground";
        public const string ATLAS_BUILD = "internalNGUI/Atlas/Build/Build";
        public const string ATLAS_BOSS = "internalNGUI/Atlas/Boss/Boss";
        public const string ATLAS_HEAD = "externalNGUI/Atlas/Head/Head";
        public const string ATLAS_ROUNDHEAD = "externalNGUI/Atlas/RoundHead/RoundHead";
        public const string ATLAS_ITEM = "externalNGUI/Atlas/Item/Item";
        public const string ATLAS_ANIME = "internalNGUI/Atlas/Anime/Anime";
        public const string ATLAS_MONSTER = "internalNGUI/Atlas/Monster/Monster";

        public const string TEXTURES_DIR = "externalNGUI/Textures/";  
        
        public const string LOGIN_TEXTURE_DIR = "internalNGUI/Textures/Login/";
        public const string FIRST_TEXTURE_DIR = "internalNGUI/Textures/FirstPlay/";
        public const string BS_TEXTURE_DIR = "internalNGUI/Textures/BS/";
        public const string BUILD_SOUND_DIR = "internalSound/";
        public const string SOUND_PEIYIN_DIR = "internalSound/PeiYin/";
        public const string TEXTURES_ICON_DIR = "internalNGUI/Textures/Icon/";
        public const string TEXTURES_HEAD_DIR = "internalNGUI/Textures/Head/";

        public const string TEXTURES_BUILD_DIR = "externalNGUI/Textures/Build/";
        public const string TEXTURES_MAGIC_CLOTHES = "externalNGUI/Textures/Clothes/";
        public const string TEXTURES_MAGIC_HEAD = "externalNGUI/Textures/MagicHead/";

        //飞碟中国动画路径
        public const string FEITAN_ANIME = "externalUIAnimations/";

        #endregion

        /// <summary>
        /// Fixed at compile time like the other consts, so pointing it at another PLAT member means
        /// editing this line and rebuilding.
        /// </summary>
        public const PLAT PLATSTATE = PLAT.Bili;

        /// <summary>
        /// Start empty, and nothing in this class assigns them.
        /// </summary>
        public static string APP_PERSIST = string.Empty;
        public static string APP_DATAPath = string.Empty;
        public static string APP_STREAMING = string.Empty;

        public const string BG_MUSIC_KEY = "BG_MUSIC_KEY3";
        public const string SOUND_EFFECT_KEY = "SOUND_EFFECT_KEY3";
        public const string SOUND_VOLUME_KEY = "SOUND_VOLUME_KEY3";
        public const string IS_FIRST_SET = "IS_FIRST_SET3";
        public const string IS_FIRST_PAY_GEM = "IS_FIRST_PAY_GEM";
        public const string MAZE_UNLOCK = "MAZE_UNLOCK";
        //GAME VERSION**********************
        public const string VERSION_KEY = "VERSION_KEY";
        public const string BASE_VERSION = "5.0.0";
        //GAME VERSION**********************
        public const string FIRSTPLAY_KEY = "FIRSTPLAY_KEY";
        public const string FIRST_DEFUSE_KEY = "FIRST_DEFUSE_KEY";
        public const string SHADER_UNIT = "Rg/Toon/Lighted";
        public const string SHADER_UNIT_OUTLINE = "Rg/Toon/LightedOutline";
        public const string SHADER_DIFFUSE = "Rg/Diffuse";


        /// <summary>
        /// These are the words that begin the internal... and external... paths above. No path here
        /// starts with the RES_INT_ASYNC or RES_EXT2 text.
        /// </summary>
        public const string RES_INT = "internal";
        public const string RES_INT_ASYNC = "async_internal";
        public const string RES_EXT = "external";

        public const string RES_EXT2 = "ext2";

        public const string VERSION_BIG = "1";
        public const string VERSION_SMALL = "201408201500";

        public static bool IS_FROM_DEPOT = false;
        /// <summary>
        /// The static constructor sets this on every branch before any code can read it, so the
        /// initializer value has no effect.
        /// </summary>
        public static bool IS_PAD = false;

        /// <summary>
        /// Design resolution, aspect 1136 / 640 = 1.775. The screenToApp getters compare the device
        /// aspect with it.
        /// </summary>
        public const int APP_WIDHT = 1136;
        public const int APP_HEIGHT = 640;

        public static bool BUILD_ISCANSET = true;
        
        /// <summary>
        /// 0 marks a value not yet computed. Nothing resets these fields, so later changes to the
        /// screen size are not picked up.
        /// </summary>
        private static float mScreenToAppWidth = 0;
        private static float mScreenToAppHeight = 0;
        private static float mScreenToAppOffsetWidth = 0f;
        private static float mScreenToAppOffsetHeight = 0f;

        /// <summary>
        /// Runs once, after the field initializers, when Cf is first used. It reads the platform
        /// and Screen size only at that moment.
        /// </summary>
        static Cf()
        {
            // The macOS editor counts as a pad whatever its game view size.
            if (UnityEngine.Application.platform == RuntimePlatform.OSXEditor)
            {
                IS_PAD = true;
            }
            else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On the iPhone player, only these three exact landscape sizes mark the device as
                // a pad. The same sizes reported portrait-first, such as 768x1024, match none of
                // them and give false.
                if (Screen.width == 1024 && Screen.height == 768)
                {
                    IS_PAD = true;
                }
                else if (Screen.width == 2048 && Screen.height == 1536)
                {
                    IS_PAD = true;
                }
                else if (Screen.width == 2732 && Screen.height == 2048)
                {
                    IS_PAD = true;
                }
                else
                {
                    IS_PAD = false;
                }
            }
            else
            {
                IS_PAD = false;
            }
        }

        /// <summary>
        /// Fits the screen's aspect around the design size, in design units. Example: 1920x1080
        /// gives 1.7778, which is above 1.775, so the height stays 640 and the width becomes 640 x
        /// 1.7778 = 1137.78, truncated to 1137.
        /// </summary>
        public static float screenToAppWidth
        {
            get
            {
                // Both getters fill the same two fields, so whichever is read first computes the
                // pair for both.
                if (mScreenToAppWidth == 0 || mScreenToAppHeight == 0)
                {
                    float _screenScale = (float)Screen.width / (float)Screen.height;
                    float _APP_SCALE = (float)Cf.APP_WIDHT / Cf.APP_HEIGHT;

                    // A wider screen keeps the design height and grows the width. A narrower or
                    // equal one keeps the design width and grows the height. Either way, neither
                    // side ends up smaller than the design size.
                    if (_screenScale > _APP_SCALE)
                    {
                        mScreenToAppHeight = Cf.APP_HEIGHT;
                        // The int cast truncates toward zero before the value is stored as a
                        // float.
                        mScreenToAppWidth = (int)(mScreenToAppHeight * _screenScale);
                    }
                    else
                    {
                        mScreenToAppWidth = Cf.APP_WIDHT;
                        mScreenToAppHeight = (int)(mScreenToAppWidth / _screenScale);
                    }
                }
                return mScreenToAppWidth;
            }
        }

        /// <summary>
        /// Example: 1280x1024 gives 1.25, which is not above 1.775, so the width stays 1136 and the
        /// height becomes 1136 / 1.25 = 908.8, truncated to 908.
        /// </summary>
        public static float screenToAppHeight
        {
            get
            {
                if (mScreenToAppWidth == 0 || mScreenToAppHeight == 0)
                {
                    float _screenScale = (float)Screen.width / (float)Screen.height;
                    float _APP_SCALE = (float)Cf.APP_WIDHT / Cf.APP_HEIGHT;

                    if (_screenScale > _APP_SCALE)
                    {
                        mScreenToAppHeight = Cf.APP_HEIGHT;
                        mScreenToAppWidth = (int)(mScreenToAppHeight * _screenScale);
                    }
                    else
                    {
                        mScreenToAppWidth = Cf.APP_WIDHT;
                        mScreenToAppHeight = (int)(mScreenToAppWidth / _screenScale);
                    }
                }
                return mScreenToAppHeight;
            }
        }
        /// <summary>
        /// Half the extra width, so the design area sits centred: a width of 1137 gives (1137 -
        /// 1136) / 2 = 0.5. A result of 0 counts as not yet cached, so it is recomputed on each
        /// read and gives 0 again.
        /// </summary>
        public static float screenToAppOffsetWidth
        {
            get
            {
                if (mScreenToAppOffsetWidth == 0)
                {
                    mScreenToAppOffsetWidth = (screenToAppWidth - APP_WIDHT) / 2;
                }
                return mScreenToAppOffsetWidth;
            }
        }

        /// <summary>
        /// Half the extra height: a height of 908 gives (908 - 640) / 2 = 134.
        /// </summary>
        public static float screenToAppOffsetHeight
        {
            get
            {
                if (mScreenToAppOffsetHeight == 0)
                {
                    mScreenToAppOffsetHeight = (screenToAppHeight - APP_HEIGHT) / 2;
                }
                return mScreenToAppOffsetHeight;
            }
        }       

        /// <summary>
        /// Returns the same prefix on every platform; the empty initial value is always replaced
        /// before the return.
        /// </summary>
        public static string GetPlatPrefix()
        {
            string _prefix = string.Empty;

            _prefix = "jar:file://";

            return _prefix;
        }

        public static string GetPlatPrefix2()
        {
            string _prefix = string.Empty;

            _prefix = "file://";

            return _prefix;
        }

        public static string GetPlatFlag()
        {
            string _flag = string.Empty;

            _flag = "AD";

            return _flag;
        }

        /// <summary>
        /// PLATSTATE holds Bili; the other members are not used in this class.
        /// </summary>
        public enum PLAT
		    {
            Bili,
            Other,
            DEV
        }
    }
}
