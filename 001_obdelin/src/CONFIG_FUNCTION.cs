/*
 * Holds one record of an integer id, three text fields and an integer unlock level as a
 * protocol-buffer message under tags 1 to 5, which protobuf-net reads and writes. Each member is
 * optional, so a value equal to its declared default of 0 or "" is left out on write and is filled
 * back in from the field initializer on read. Tags the class does not declare are kept in the
 * extension object, so they are written back out on the next serialize.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_FUNCTION")]
    public partial class CONFIG_FUNCTION : IExtensible
    {
        
        private int _id;
        
        private string _name = "";
        
        private string _info = "";
        
        private string _desc = "";
        
        private int _unlocklv;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Unlike the id of CONFIG_GIRLINFO, CONFIG_GROUND and CONFIG_ITEM, this id is optional
        /// with default 0, so a record whose id is 0 writes no tag 1 at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        [ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        
        [ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        
        [ProtoMember(5, IsRequired = false, Name=@"unlocklv", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int unlocklv
        {
            get { return _unlocklv; }
            set { _unlocklv = value; }
        }
        /// <summary>
        /// Gives protobuf-net the unknown-field store, created through the ref only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
