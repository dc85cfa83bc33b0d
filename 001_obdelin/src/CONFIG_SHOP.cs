/*
 * Maps one shop row to a protobuf-net contract: an int key at tag 1, two string prices at tags 2
 * and 3, and an int at tag 4. Each property passes straight through to its backing field.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_SHOP")]
    public partial class CONFIG_SHOP : IExtensible
    {
        
        /// <summary>
        /// Shop price row. ID is required; the two costs are strings such as "0" or "120", and open is
        /// an optional int that is not written when it is 0.
        /// </summary>
        private int _ID;
        
        private string _costcrystal = "";
        
        /// <summary>
        /// An absent tag reads back as this "", so an empty price and a missing one cannot be told
        /// apart.
        /// </summary>
        private string _costgold = "";
        
        private int _open = default(int);
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Required, so it is written even when 0; a negative ID takes ten bytes under
        /// TwosComplement varint encoding.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"costcrystal", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string costcrystal
        {
            get { return _costcrystal; }
            set { _costcrystal = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"costgold", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string costgold
        {
            get { return _costgold; }
            set { _costgold = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"open", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int open
        {
            get { return _open; }
            set { _open = value; }
        }
        /// <summary>
        /// Lazily creates the store for tags this contract does not declare, so those tags are kept
        /// and written back.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
