/*
 * Bundles CONFIG_GROUND records as repeated tag-1 sub-messages of one message; items has only a
 * getter, so callers add to or clear the same list instead of assigning a new one.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_GROUND_ARRAY")]
    public partial class CONFIG_GROUND_ARRAY : IExtensible
    {
        private readonly List<obdelin.CONFIG_GROUND> _items = new List<obdelin.CONFIG_GROUND>();
        
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_GROUND> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
