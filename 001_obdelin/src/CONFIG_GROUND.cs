/*
 * Holds one record of seventeen members mapped to protobuf tags 1 to 17: an integer id, an integer
 * type and fifteen text fields. protobuf-net encodes each member by its tag number, not its name,
 * so renaming a property keeps stored data readable, while changing a tag number or a member's
 * type does not. Only id is required and is written even when it is 0. The other members are
 * skipped on write when they equal their declared default and take their initializer value when
 * they are absent on read. Unknown tags are kept in the extension object.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_GROUND")]
    public partial class CONFIG_GROUND : IExtensible
    {
        
        /// <summary>
        /// Written on every serialize because tag 1 is required, so an id of 0 still produces the
        /// two bytes 0x08 0x00.
        /// </summary>
        private int _id;
        
        private string _name = "";
        
        private string _desc = "";
        
        private string _icon = "";
        
        private string _function = "";
        
        private string _locked = "";
        
        private string _walk = "";
        
        private int _type;
        
        /// <summary>
        /// iconsize, buildoffset and size are carried as strings, so any numeric meaning is parsed
        /// by whoever reads them, and an empty value is not sent at all.
        /// </summary>
        private string _iconsize = "";
        
        private string _buildoffset = "";
        
        private string _iconmap = "";
        
        private string _afterwar = "";
        
        private string _builddi = "";
        
        private string _turn = "";
        
        private string _size = "";
        
        private string _click = "";
        
        private string _iconteam = "";
        
        /// <summary>
        /// Null until protobuf-net meets a tag this class lacks or asks for the store with
        /// createIfMissing true; what it holds goes back out on the next write.
        /// </summary>
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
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
        
        [ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        
        [ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        
        [ProtoMember(5, IsRequired = false, Name=@"function", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string function
        {
            get { return _function; }
            set { _function = value; }
        }
        
        [ProtoMember(6, IsRequired = false, Name=@"locked", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string locked
        {
            get { return _locked; }
            set { _locked = value; }
        }
        
        [ProtoMember(7, IsRequired = false, Name=@"walk", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string walk
        {
            get { return _walk; }
            set { _walk = value; }
        }
        
        /// <summary>
        /// type is the only integer besides id, and with IsRequired false and DefaultValue 0 a type
        /// of 0 writes nothing, so a reader sees no difference between 0 and a missing tag 8;
        /// TwosComplement writes it as a plain varint, so small non-negative values take one byte
        /// and negative ones take ten.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        
        [ProtoMember(9, IsRequired = false, Name=@"iconsize", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string iconsize
        {
            get { return _iconsize; }
            set { _iconsize = value; }
        }
        
        [ProtoMember(10, IsRequired = false, Name=@"buildoffset", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string buildoffset
        {
            get { return _buildoffset; }
            set { _buildoffset = value; }
        }
        
        [ProtoMember(11, IsRequired = false, Name=@"iconmap", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string iconmap
        {
            get { return _iconmap; }
            set { _iconmap = value; }
        }
        
        [ProtoMember(12, IsRequired = false, Name=@"afterwar", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string afterwar
        {
            get { return _afterwar; }
            set { _afterwar = value; }
        }
        
        [ProtoMember(13, IsRequired = false, Name=@"builddi", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string builddi
        {
            get { return _builddi; }
            set { _builddi = value; }
        }
        
        [ProtoMember(14, IsRequired = false, Name=@"turn", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string turn
        {
            get { return _turn; }
            set { _turn = value; }
        }
        
        [ProtoMember(15, IsRequired = false, Name=@"size", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string size
        {
            get { return _size; }
            set { _size = value; }
        }
        
        /// <summary>
        /// Tags 16 and 17 (click and iconteam) each need a two-byte key, since only field numbers
        /// up to 15 fit in the one-byte form.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"click", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string click
        {
            get { return _click; }
            set { _click = value; }
        }
        
        [ProtoMember(17, IsRequired = false, Name=@"iconteam", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string iconteam
        {
            get { return _iconteam; }
            set { _iconteam = value; }
        }
        /// <summary>
        /// This explicit interface member is reachable only through an IExtensible reference, not
        /// as a public method on CONFIG_GROUND.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
