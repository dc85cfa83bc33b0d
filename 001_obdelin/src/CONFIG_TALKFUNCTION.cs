/*
 * Maps one CONFIG_TALKFUNCTION row to a protobuf-net contract: an int ID at tag 1, optional
 * strings desc and info at tags 2 and 3, and required strings at tags 4 and 5. All are plain
 * pass-through properties.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_TALKFUNCTION")]
    public partial class CONFIG_TALKFUNCTION : IExtensible
    {
        
        /// <summary>
        /// Building dialogue row. talkgroup and chance are required strings with no DefaultValue, so an
        /// empty value is still written, and a fresh instance holds null in both until they are set or
        /// read.
        /// </summary>
        private int _ID;
        
        private string _desc = "";
        
        private string _info = "";
        
        /// <summary>
        /// No initializer, so if the data lacks tag 4 or 5 the field stays null; code that splits
        /// or parses talkgroup or chance must allow for that.
        /// </summary>
        private string _talkgroup;
        
        private string _chance;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Required, so 0 is still written; desc and info, by contrast, are skipped when they equal
        /// their DefaultValue of "".
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [ProtoMember(4, IsRequired = true, Name=@"talkgroup", DataFormat = DataFormat.Default)]
        public string talkgroup
        {
            get { return _talkgroup; }
            set { _talkgroup = value; }
        }

        [ProtoMember(5, IsRequired = true, Name=@"chance", DataFormat = DataFormat.Default)]
        public string chance
        {
            get { return _chance; }
            set { _chance = value; }
        }
        /// <summary>
        /// Keeps unknown tags, so reading a row and writing it again does not lose them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
