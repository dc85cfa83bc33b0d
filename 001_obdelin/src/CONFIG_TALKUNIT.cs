/*
 * Maps one CONFIG_TALKUNIT row to a protobuf-net contract: an int key at tag 1, ints at tags 2 and
 * 10, and strings at tags 3 to 9, 11 and 12. Each property passes straight through to its field
 * with no checks. The field initializers run before reading, so any tag absent from the data
 * leaves "" or 0 behind.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_TALKUNIT")]
    public partial class CONFIG_TALKUNIT : IExtensible
    {
        
        /// <summary>
        /// One line of dialogue. ID is required; acter and shake are optional ints, and every string is
        /// optional and left off the wire when it is empty.
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// acter is a plain int: 0 is not written and a missing tag reads back as 0, so the two
        /// cannot be told apart.
        /// </summary>
        private int _acter = default(int);
        
        /// <summary>
        /// Starting at "" matches the DefaultValue, so a fresh instance writes none of these
        /// strings.
        /// </summary>
        private string _desc = "";
        
        private string _feel = "";
        
        private string _feelicon = "";
        
        private string _direction = "";
        
        private string _action = "";
        
        private string _effect = "";
        
        private string _brow = "";
        
        /// <summary>
        /// shake sits among the strings at tag 10; its position among the fields does not matter,
        /// only its tag.
        /// </summary>
        private int _shake = default(int);
        
        private string _voice = "";
        
        private string _specialname = "";
        
        /// <summary>
        /// Stays null until an unknown tag is read or the store is requested with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Required, so it is written even when 0; a negative ID takes ten bytes because
        /// TwosComplement is not zig-zag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Keep each tag fixed, because renumbering would send existing data into another member or
        /// into the extension store.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"acter", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int acter
        {
            get { return _acter; }
            set { _acter = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"feel", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string feel
        {
            get { return _feel; }
            set { _feel = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"feelicon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string feelicon
        {
            get { return _feelicon; }
            set { _feelicon = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"direction", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"action", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string action
        {
            get { return _action; }
            set { _action = value; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"effect", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string effect
        {
            get { return _effect; }
            set { _effect = value; }
        }

        [ProtoMember(9, IsRequired = false, Name=@"brow", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string brow
        {
            get { return _brow; }
            set { _brow = value; }
        }

        [ProtoMember(10, IsRequired = false, Name=@"shake", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int shake
        {
            get { return _shake; }
            set { _shake = value; }
        }

        /// <summary>
        /// Setting null is allowed and is not turned back into "", so code reading a set instance
        /// may get null here.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"voice", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string voice
        {
            get { return _voice; }
            set { _voice = value; }
        }

        [ProtoMember(12, IsRequired = false, Name=@"specialname", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string specialname
        {
            get { return _specialname; }
            set { _specialname = value; }
        }
        /// <summary>
        /// Explicit interface member, reached through IExtensible, that hands protobuf-net the
        /// store behind extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
