/*
 * Holds one profile record of sixteen members, an integer id and fifteen text fields, mapped to
 * protobuf tags 1 to 16 for protobuf-net. The id is required, so it is written even when it is 0.
 * Each text field is optional and its empty-string default matches its initializer, so empty text
 * is skipped on write and reads back as "" rather than null. Height, weight, birth and age are
 * held as plain text, so any numeric handling belongs to callers. Tags the class does not know are
 * kept in the extension object and written back out.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_GIRLINFO")]
    public partial class CONFIG_GIRLINFO : IExtensible
    {
        
        private int _id;
        
        /// <summary>
        /// Starting from "" makes an untouched record match DefaultValue, so name is not written;
        /// every text field below pairs its initializer and its default the same way.
        /// </summary>
        private string _name = "";
        
        private string _nickname = "";
        
        private string _class = "";
        
        private string _birth = "";
        
        private string _height = "";
        
        private string _weight = "";
        
        private string _bloodtype = "";
        
        private string _bwh = "";
        
        private string _club = "";
        
        private string _likefood = "";
        
        private string _dislikefood = "";
        
        private string _interest = "";
        
        private string _stunt = "";
        
        private string _age = "";
        
        private string _desc = "";
        
        /// <summary>
        /// Holds fields from tags this class does not declare; it stays null until protobuf-net
        /// asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Because this tag is required, protobuf-net writes it on every serialize, even for id 0;
        /// with TwosComplement an id of 300 goes out as key byte 0x08 followed by the varint bytes
        /// 0xAC 0x02.
        /// </summary>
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
        
        [ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        
        /// <summary>
        /// The property needs the @ prefix because class is a C# keyword; the wire carries only tag
        /// 4, so the Name string matters for schema output, not for decoding.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"class", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string @class
        {
            get { return _class; }
            set { _class = value; }
        }
        
        [ProtoMember(5, IsRequired = false, Name=@"birth", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string birth
        {
            get { return _birth; }
            set { _birth = value; }
        }
        
        [ProtoMember(6, IsRequired = false, Name=@"height", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string height
        {
            get { return _height; }
            set { _height = value; }
        }
        
        [ProtoMember(7, IsRequired = false, Name=@"weight", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        
        [ProtoMember(8, IsRequired = false, Name=@"bloodtype", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bloodtype
        {
            get { return _bloodtype; }
            set { _bloodtype = value; }
        }
        
        [ProtoMember(9, IsRequired = false, Name=@"bwh", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bwh
        {
            get { return _bwh; }
            set { _bwh = value; }
        }
        
        [ProtoMember(10, IsRequired = false, Name=@"club", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string club
        {
            get { return _club; }
            set { _club = value; }
        }
        
        [ProtoMember(11, IsRequired = false, Name=@"likefood", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string likefood
        {
            get { return _likefood; }
            set { _likefood = value; }
        }
        
        [ProtoMember(12, IsRequired = false, Name=@"dislikefood", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string dislikefood
        {
            get { return _dislikefood; }
            set { _dislikefood = value; }
        }
        
        [ProtoMember(13, IsRequired = false, Name=@"interest", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string interest
        {
            get { return _interest; }
            set { _interest = value; }
        }
        
        [ProtoMember(14, IsRequired = false, Name=@"stunt", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string stunt
        {
            get { return _stunt; }
            set { _stunt = value; }
        }
        
        [ProtoMember(15, IsRequired = false, Name=@"age", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string age
        {
            get { return _age; }
            set { _age = value; }
        }
        
        /// <summary>
        /// Tag 16 is the first tag here above 15, so its key takes two bytes: (16 &lt;&lt; 3) | 2
        /// for a length-delimited string is 130, which encodes as the varint 0x82 0x01.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
