/*
 * Wraps CONFIG_TEXTUNIT rows as repeated tag 1, so the text table reads and writes as a single
 * message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_TEXTUNIT_ARRAY")]
    public partial class CONFIG_TEXTUNIT_ARRAY : IExtensible
    {
        
        /// <summary>
        /// Readonly with no setter: decoded rows are appended here rather than replacing the list.
        /// </summary>
        private readonly List<obdelin.CONFIG_TEXTUNIT> _items = new List<obdelin.CONFIG_TEXTUNIT>();
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_TEXTUNIT> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
