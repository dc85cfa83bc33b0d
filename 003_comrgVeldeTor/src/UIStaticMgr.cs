/*
 * Collects the paths of the five base atlases and, in nested classes, sprite names from those
 * atlases, so UI code can refer to them by constant rather than by literal.
 */
namespace com.rg.VeldeTor
{
    /// <summary>
    /// 界面用到的图集路径和精灵名常量
    /// </summary>
    public static class UIStaticMgr
    {
        /// <summary>
        /// Each path repeats its folder name as the asset name; UWinProductExchange passes the same
        /// strings as literals to RgCreator.CreateSprite, so a changed path must be changed there
        /// as well.
        /// </summary>
        public const string AtlasBase      = "internalNGUI/Atlas/Base/Base";
        public const string AtlasInternal2 = "internalNGUI/Atlas/Base2/Base2";
        public const string AtlasBase3     = "internalNGUI/Atlas/Base3/Base3";
        public const string AtlasInternal4 = "internalNGUI/Atlas/Base4/Base4";
        public const string AtlasBase5     = "internalNGUI/Atlas/Base5/Base5";

        /// <summary>
        /// Base 图集(内置)
        /// </summary>
        public static class Sprite_internal
        {
            public const string bg_white = "bg_white";
        }

        /// <summary>
        /// Base 图集
        /// </summary>
        public static class Sprite_base
        {
            /// <summary>
            /// Names must match sprite names inside the atlas exactly; RgSprite.Show logs only a
            /// missing atlas, not a missing sprite name.
            /// </summary>
            public const string def_black = "def_black";
            public const string kd_02     = "kd_02";
            public const string sign_lock = "sign_lock";
        }

        /// <summary>
        /// Base2 图集
        /// </summary>
        public static class Sprite_internal2
        {
            public const string choose_card04 = "choose_card04";
            public const string clothbadge0   = "clothbadge0";   // 后接服装等级
            public const string ishop_msgbot  = "ishop_msgbot";
            public const string klq           = "klq";           // 可领取
            public const string new_sign      = "new_sign";
            public const string wyg           = "wyg";
            public const string ylq           = "ylq";           // 已领取
        }

        /// <summary>
        /// Base3 图集
        /// </summary>
        public static class Sprite_b3
        {
            /// <summary>
            /// The battle sprites live in the Base3 atlas, so they must be loaded with the
            /// AtlasBase3 path and no other.
            /// </summary>
            public const string battle_back     = "battle_back";
            public const string battle_bh       = "battle_bh";
            public const string battle_buildbot = "battle_buildbot";
            public const string battle_clear    = "battle_clear";
            public const string battle_hdbot    = "battle_hdbot";
            public const string battle_mapbot   = "battle_mapbot";
            public const string battle_oh       = "battle_oh";
            public const string battle_ph       = "battle_ph";
            public const string battle_rh       = "battle_rh";
            public const string battle_yh       = "battle_yh";
        }

        /// <summary>
        /// Base4 图集
        /// </summary>
        public static class Sprite_internal4
        {
            /// <summary>
            /// maintip_close is the close button sprite that UWinProductExchange loads from the
            /// Base4 atlas path.
            /// </summary>
            public const string dorm_18       = "dorm_18";
            public const string maintip_close = "maintip_close";
        }
    }
}
