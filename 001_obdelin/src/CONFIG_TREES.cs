using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_TREES")]
    public partial class CONFIG_TREES : IExtensible
    {
        
        /// <summary>
        /// Tree row. id is required; tree is a comma-separated list of texture names, left off the wire
        /// when it is empty.
        /// </summary>
        private int _id;
        
        private string _tree = "";
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name=@"tree", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string tree
        {
            get { return _tree; }
            set { _tree = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
