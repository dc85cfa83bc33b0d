/*
 * Wraps CONFIG_RESOURCE rows as repeated tag 1, so a whole table travels as one protobuf message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_RESOURCE_ARRAY")]
    public partial class CONFIG_RESOURCE_ARRAY : IExtensible
    {
        
        /// <summary>
        /// Getter-only and readonly, so protobuf-net adds decoded rows to this list, and reading
        /// into an instance that already has rows appends to them.
        /// </summary>
        private readonly List<obdelin.CONFIG_RESOURCE> _items = new List<obdelin.CONFIG_RESOURCE>();
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_RESOURCE> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
