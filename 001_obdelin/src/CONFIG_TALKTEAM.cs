/*
 * Maps one CONFIG_TALKTEAM row to a protobuf-net contract: a required int ID, strings info and
 * talkTeam at tags 2 and 3, and ints at tags 4 and 5. Each property is a direct pass-through to
 * its field.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_TALKTEAM")]
    public partial class CONFIG_TALKTEAM : IExtensible
    {
        
        /// <summary>
        /// Dialogue team row. ID is required; chose1desc and chose2desc are optional ints, not written
        /// when they are 0.
        /// </summary>
        private int _ID;
        
        private string _info = "";
        
        /// <summary>
        /// talkTeam is optional text: "" is both its starting value and what a missing tag 3 reads
        /// back as.
        /// </summary>
        private string _talkTeam = "";
        
        /// <summary>
        /// Because 0 is never written, a stored 0 and an absent field both read back as 0.
        /// </summary>
        private int _chose1desc = default(int);
        
        private int _chose2desc = default(int);
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Written even when 0, since it is required; a negative value costs ten bytes as a plain
        /// varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"talkTeam", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string talkTeam
        {
            get { return _talkTeam; }
            set { _talkTeam = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"chose1desc", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chose1desc
        {
            get { return _chose1desc; }
            set { _chose1desc = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"chose2desc", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chose2desc
        {
            get { return _chose2desc; }
            set { _chose2desc = value; }
        }
        /// <summary>
        /// Lazily made store for undeclared tags, so they survive a read followed by a write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
