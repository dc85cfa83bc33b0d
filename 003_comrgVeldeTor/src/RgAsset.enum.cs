/*
 * States shared by RgAsset and its Ref handles. Ref.Init derives Format from the path prefix and
 * AssetType from the requested type, LoadStep tracks loading, and ListenerType selects callbacks.
 */
namespace com.rg.VeldeTor
{

    public partial class RgAsset
    {

        public enum Format
        {
            Undefined,
            WWW,
            WWW_AssetBundle,
            Resource,
            Resource_Async,
            AssetBundle2
        }

        public enum FunctionKindFlag
        {
            Undefined,
            ForTaskMap,
        }

        public enum AssetType
        {
            NULL = -1,
            GameObject,
            /// <summary>
            /// Value 1 is unassigned, and an Item whose type is never set reads as GameObject, 0.
            /// </summary>
            UITexture = 2,
            AudioClip,
            TextAsset,
        }

        public enum LoadStep
        {
            Begin,
            Progress,
            End
        }

        public enum ListenerType
        {
            Begin,
            Progress,
            End
        }

    }

}
