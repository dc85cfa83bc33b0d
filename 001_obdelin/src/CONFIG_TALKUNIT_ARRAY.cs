/*
 * Holds CONFIG_TALKUNIT rows as repeated tag 1 so all dialogue lines serialize as one message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_TALKUNIT_ARRAY")]
    public partial class CONFIG_TALKUNIT_ARRAY : IExtensible
    {
        
        /// <summary>
        /// Filled only through its getter: protobuf-net adds each decoded row, so reading into a
        /// used instance appends to it.
        /// </summary>
        private readonly List<obdelin.CONFIG_TALKUNIT> _items = new List<obdelin.CONFIG_TALKUNIT>();
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_TALKUNIT> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
