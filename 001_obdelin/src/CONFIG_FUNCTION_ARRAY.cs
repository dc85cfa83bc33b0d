/*
 * Wraps a list of CONFIG_FUNCTION records as one message, each written as a repeated tag-1
 * sub-message; the list has no setter, so protobuf-net fills it by adding to the existing list,
 * and an empty list writes nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_FUNCTION_ARRAY")]
    public partial class CONFIG_FUNCTION_ARRAY : IExtensible
    {
        private readonly List<obdelin.CONFIG_FUNCTION> _items = new List<obdelin.CONFIG_FUNCTION>();
        
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_FUNCTION> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
