/*
 * Holds a set of CONFIG_ITEM records in one message, each written as a length-delimited tag-1
 * entry; reading into an existing instance adds the new records after the ones already in the
 * list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_ITEM_ARRAY")]
    public partial class CONFIG_ITEM_ARRAY : IExtensible
    {
        
        private readonly List<obdelin.CONFIG_ITEM> _items = new List<obdelin.CONFIG_ITEM>();
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_ITEM> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
