/*
 * Collects CONFIG_SHOP rows under repeated tag 1 so the shop table reads and writes as a single
 * message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace obdelin
{
    
    [Serializable, ProtoContract(Name=@"CONFIG_SHOP_ARRAY")]
    public partial class CONFIG_SHOP_ARRAY : IExtensible
    {
        
        /// <summary>
        /// No setter: each decoded row is added here, so deserializing into a used instance keeps
        /// its old rows.
        /// </summary>
        private readonly List<obdelin.CONFIG_SHOP> _items = new List<obdelin.CONFIG_SHOP>();
        private IExtension extensionObject;
        
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<obdelin.CONFIG_SHOP> items
        {
            get { return _items; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
