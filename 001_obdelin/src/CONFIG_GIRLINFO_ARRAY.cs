/*
 * Collects CONFIG_GIRLINFO records into one message under repeated tag 1; the readonly list is
 * never null, and reading into an instance that already holds records appends to them rather than
 * replacing them.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_GIRLINFO_ARRAY")]
    public partial class CONFIG_GIRLINFO_ARRAY : IExtensible
    {
        private readonly List<obdelin.CONFIG_GIRLINFO> _items = new List<obdelin.CONFIG_GIRLINFO>();
        
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_GIRLINFO> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
