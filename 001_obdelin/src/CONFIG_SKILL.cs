/*
 * Describes one skill row as a protobuf-net contract: an int key at tag 1, ints at tags 3 and 4,
 * and strings at tag 2 and tags 5 to 19. Every property is a bare pass-through to its backing
 * field, so the serializer reads and writes these fields directly with no checks. The
 * parameterless constructor runs before reading, so any tag missing from the data leaves its field
 * at "" or 0. Tags the contract does not declare are kept in the extension store and written back
 * on the next save.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_SKILL")]
    public partial class CONFIG_SKILL : IExtensible
    {
        
        /// <summary>
        /// Skill row. Only id is required and always written; type1 and type2 are optional ints, and every
        /// other member is an optional string that is left off the wire when it is empty.
        /// </summary>
        private int _id;
        
        /// <summary>
        /// The initializer and the DefaultValue are both "", so a fresh instance writes nothing for
        /// this tag.
        /// </summary>
        private string _info = "";
        
        /// <summary>
        /// 0 is skipped on write and is also what a missing tag reads back as, so readers cannot
        /// tell 0 from absent.
        /// </summary>
        private int _type1 = default(int);
        
        private int _type2 = default(int);
        
        /// <summary>
        /// desc and buff, like the strings after them, are stored as given; this class neither
        /// checks nor parses their text.
        /// </summary>
        private string _desc = "";
        
        private string _buff = "";
        
        /// <summary>
        /// Tags 7 to 17 follow these fields in order, but the tag and not the field order fixes the
        /// wire layout.
        /// </summary>
        private string _casternormal = "";
        
        private string _flynormal = "";
        
        private string _flysound = "";
        
        private string _hitnormal = "";
        
        private string _hitsound = "";
        
        private string _timenormal = "";
        
        private string _casterbig = "";
        
        private string _flybig = "";
        
        private string _bigsound = "";
        
        private string _hitbig = "";
        
        private string _bighitsound = "";
        
        /// <summary>
        /// time2 and speed are kept as text rather than numbers, so any numeric reading of them is
        /// left to the caller.
        /// </summary>
        private string _time2 = "";
        
        private string _speed = "";
        
        /// <summary>
        /// Null until protobuf-net meets an unknown tag or asks for the store with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Required varint: written even when 0, and a negative id costs ten bytes because
        /// TwosComplement does not zig-zag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Changing a tag number, here or below, moves existing data into a different member or
        /// drops it into extensionObject.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// type1 and type2 use plain varints like id, so the same ten-byte cost applies to negative
        /// values.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"type1", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type1
        {
            get { return _type1; }
            set { _type1 = value; }
        }

        [ProtoMember(4, IsRequired = false, Name=@"type2", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type2
        {
            get { return _type2; }
            set { _type2 = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"buff", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string buff
        {
            get { return _buff; }
            set { _buff = value; }
        }

        /// <summary>
        /// Setting null is accepted and nothing here turns it back into "", so readers of a set
        /// instance may see null.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"casternormal", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string casternormal
        {
            get { return _casternormal; }
            set { _casternormal = value; }
        }

        [ProtoMember(8, IsRequired = false, Name=@"flynormal", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string flynormal
        {
            get { return _flynormal; }
            set { _flynormal = value; }
        }

        [ProtoMember(9, IsRequired = false, Name=@"flysound", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string flysound
        {
            get { return _flysound; }
            set { _flysound = value; }
        }

        [ProtoMember(10, IsRequired = false, Name=@"hitnormal", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string hitnormal
        {
            get { return _hitnormal; }
            set { _hitnormal = value; }
        }

        [ProtoMember(11, IsRequired = false, Name=@"hitsound", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string hitsound
        {
            get { return _hitsound; }
            set { _hitsound = value; }
        }

        [ProtoMember(12, IsRequired = false, Name=@"timenormal", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string timenormal
        {
            get { return _timenormal; }
            set { _timenormal = value; }
        }

        [ProtoMember(13, IsRequired = false, Name=@"casterbig", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string casterbig
        {
            get { return _casterbig; }
            set { _casterbig = value; }
        }

        [ProtoMember(14, IsRequired = false, Name=@"flybig", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string flybig
        {
            get { return _flybig; }
            set { _flybig = value; }
        }

        [ProtoMember(15, IsRequired = false, Name=@"bigsound", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bigsound
        {
            get { return _bigsound; }
            set { _bigsound = value; }
        }

        [ProtoMember(16, IsRequired = false, Name=@"hitbig", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string hitbig
        {
            get { return _hitbig; }
            set { _hitbig = value; }
        }

        [ProtoMember(17, IsRequired = false, Name=@"bighitsound", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bighitsound
        {
            get { return _bighitsound; }
            set { _bighitsound = value; }
        }

        [ProtoMember(18, IsRequired = false, Name=@"time2", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string time2
        {
            get { return _time2; }
            set { _time2 = value; }
        }

        /// <summary>
        /// This is the highest declared tag; a new member needs a tag number that no member uses
        /// yet.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name=@"speed", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// Explicit implementation, reached through IExtensible, that hands protobuf-net the lazily
        /// created store behind extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
