using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_TEXTUNIT")]
    public partial class CONFIG_TEXTUNIT : IExtensible
    {
        
        /// <summary>
        /// Text row, looked up by its string id. id is required with no DefaultValue, so an empty id is
        /// still written and reads back as ""; a fresh instance holds null there.
        /// </summary>
        private string _id;
        
        private string _info = "";
        
        private string _desc = "";
        
        private string _id1 = "";
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"id1", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string id1
        {
            get { return _id1; }
            set { _id1 = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
