/*
 * Load descriptions: AssetConfig groups Item records in lists under string keys, and Ref.Init
 * builds one Item per Ref, setting only fullPath, name and type for BeginLoad.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public partial class RgAsset : MonoBehaviour
    {
        public class AssetConfig {
            public int version;
            public Dictionary<string, List<Item>> dic = new Dictionary<string, List<Item>>();
            public class Item {
                public int id;
                public string name;
                public string fullPath;
                public int version;
                public AssetType type;
                public bool needUpdate;
            }
        }
    }

}
