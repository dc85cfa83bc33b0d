/*
 * Holds one record of thirty-three members mapped to protobuf tags 1 to 33: integer fields encoded
 * as plain varints and text fields written as length-delimited UTF-8. Two members, id and cansell,
 * are required, so they are written on every serialize. The others are optional with defaults that
 * match their initializers, so zero numbers and empty strings are dropped from the output and come
 * back from those initializers on read. Members such as price, lvl, star and stacking are held as
 * text, so any numeric use is left to callers. Unknown tags are kept through the extension object.
 */
using System;
using ProtoBuf;
namespace obdelin
{
    [Serializable, ProtoContract(Name=@"CONFIG_ITEM")]
    public partial class CONFIG_ITEM : IExtensible
    {
        
        private int _id;
        
        private string _name = "";
        
        private string _type = "";
        
        /// <summary>
        /// The explicit default(int) equals the plain 0 that _id and _cansell start with; it
        /// matches DefaultValue(default(int)), so an unset gift is not written.
        /// </summary>
        private int _gift = default(int);
        
        private string _info = "";
        
        private string _desc = "";
        
        private string _star = "";
        
        private string _price = "";
        
        private int _cansell;
        
        private string _icon = "";
        
        private string _bosom = "";
        
        private string _lvl = "";
        
        private string _maketext = "";
        
        private string _need = "";
        
        private string _item = "";
        
        private string _typesell = "";
        
        private int _silver = default(int);
        
        private int _gold = default(int);
        
        private int _itemlv = default(int);
        
        private int _hotitem = default(int);
        
        private int _sale = default(int);
        
        private int _goodst = default(int);
        
        private int _orderexp = default(int);
        
        private int _ordergold = default(int);
        
        private int _ordernum = default(int);
        
        private int _atknum = default(int);
        
        private int _shoptype = default(int);
        
        private int _shopnum = default(int);
        
        private int _priceh = default(int);
        
        private int _coefficient = default(int);
        
        private string _drop = "";
        
        private string _stacking = "";
        
        private string _iconteam = "";
        
        /// <summary>
        /// Stores tags above 33 and any other tag this class lacks; because it is written back out,
        /// re-serializing an item that carried such tags keeps their values.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Required tag 1, written even when 0, so every serialized item carries its id; an id of 1
        /// gives the bytes 0x08 0x01.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Starts from "" in _name, so a new item reports name as "" rather than null and leaves
        /// out tag 2 when written.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// type is text here, unlike the integer type of CONFIG_GROUND, so values cannot be copied
        /// between the two without conversion.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        
        [ProtoMember(4, IsRequired = false, Name=@"gift", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int gift
        {
            get { return _gift; }
            set { _gift = value; }
        }

        [ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        [ProtoMember(6, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [ProtoMember(7, IsRequired = false, Name=@"star", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string star
        {
            get { return _star; }
            set { _star = value; }
        }

        /// <summary>
        /// Held as text, so any arithmetic on price needs parsing first, and an empty price goes
        /// out as no tag 8 at all.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"price", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
        
        /// <summary>
        /// cansell is the only required member besides id, so a 0 here is still written as key 0x48
        /// followed by 0x00, while the optional integers around it write nothing at 0.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name=@"cansell", DataFormat = DataFormat.TwosComplement)]
        public int cansell
        {
            get { return _cansell; }
            set { _cansell = value; }
        }
        
        [ProtoMember(10, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        
        [ProtoMember(11, IsRequired = false, Name=@"bosom", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bosom
        {
            get { return _bosom; }
            set { _bosom = value; }
        }

        /// <summary>
        /// lvl is a string at tag 12 while itemlv at tag 19 is an int, so they use different wire
        /// types and cannot stand in for each other on the wire.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"lvl", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string lvl
        {
            get { return _lvl; }
            set { _lvl = value; }
        }

        [ProtoMember(13, IsRequired = false, Name=@"maketext", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string maketext
        {
            get { return _maketext; }
            set { _maketext = value; }
        }

        [ProtoMember(14, IsRequired = false, Name=@"need", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string need
        {
            get { return _need; }
            set { _need = value; }
        }

        /// <summary>
        /// item is just a string member of this record; the serializer draws no link from it to
        /// other CONFIG_ITEM records.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string item
        {
            get { return _item; }
            set { _item = value; }
        }

        [ProtoMember(16, IsRequired = false, Name=@"typesell", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string typesell
        {
            get { return _typesell; }
            set { _typesell = value; }
        }
        
        /// <summary>
        /// Tag 17 starts the block of optional integers that runs to tag 30; if silver is the only
        /// one of them that is nonzero, it is the only one written from the block, as a two-byte
        /// key (136 encodes as 0x88 0x01) plus its varint.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name=@"silver", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int silver
        {
            get { return _silver; }
            set { _silver = value; }
        }
        
        [ProtoMember(18, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        
        [ProtoMember(19, IsRequired = false, Name=@"itemlv", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int itemlv
        {
            get { return _itemlv; }
            set { _itemlv = value; }
        }
        
        [ProtoMember(20, IsRequired = false, Name=@"hotitem", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hotitem
        {
            get { return _hotitem; }
            set { _hotitem = value; }
        }
        
        [ProtoMember(21, IsRequired = false, Name=@"sale", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int sale
        {
            get { return _sale; }
            set { _sale = value; }
        }
        
        [ProtoMember(22, IsRequired = false, Name=@"goodst", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int goodst
        {
            get { return _goodst; }
            set { _goodst = value; }
        }
        
        [ProtoMember(23, IsRequired = false, Name=@"orderexp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int orderexp
        {
            get { return _orderexp; }
            set { _orderexp = value; }
        }
        
        [ProtoMember(24, IsRequired = false, Name=@"ordergold", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ordergold
        {
            get { return _ordergold; }
            set { _ordergold = value; }
        }
        
        /// <summary>
        /// orderexp, ordergold and ordernum at tags 23 to 25 are separate optional integers, so
        /// setting one to 0 removes only that tag from the output.
        /// </summary>
        [ProtoMember(25, IsRequired = false, Name=@"ordernum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ordernum
        {
            get { return _ordernum; }
            set { _ordernum = value; }
        }
        
        [ProtoMember(26, IsRequired = false, Name=@"atknum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int atknum
        {
            get { return _atknum; }
            set { _atknum = value; }
        }
        
        [ProtoMember(27, IsRequired = false, Name=@"shoptype", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int shoptype
        {
            get { return _shoptype; }
            set { _shoptype = value; }
        }
        
        [ProtoMember(28, IsRequired = false, Name=@"shopnum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int shopnum
        {
            get { return _shopnum; }
            set { _shopnum = value; }
        }
        
        [ProtoMember(29, IsRequired = false, Name=@"priceh", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int priceh
        {
            get { return _priceh; }
            set { _priceh = value; }
        }
        
        /// <summary>
        /// With TwosComplement a negative coefficient costs ten bytes, because the value is
        /// sign-extended to 64 bits before varint encoding; values from 0 to 127 cost one byte.
        /// </summary>
        [ProtoMember(30, IsRequired = false, Name=@"coefficient", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int coefficient
        {
            get { return _coefficient; }
            set { _coefficient = value; }
        }
        
        /// <summary>
        /// Tags 31 to 33 go back to text fields; their keys still take two bytes, as any tag from
        /// 16 to 2047 does.
        /// </summary>
        [ProtoMember(31, IsRequired = false, Name=@"drop", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string drop
        {
            get { return _drop; }
            set { _drop = value; }
        }
        
        /// <summary>
        /// Held as text like star and lvl; an empty stacking is left out on write and reads back as
        /// "" from _stacking.
        /// </summary>
        [ProtoMember(32, IsRequired = false, Name=@"stacking", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string stacking
        {
            get { return _stacking; }
            set { _stacking = value; }
        }
        
        [ProtoMember(33, IsRequired = false, Name=@"iconteam", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string iconteam
        {
            get { return _iconteam; }
            set { _iconteam = value; }
        }
        /// <summary>
        /// Explicit IExtensible member that passes the field by ref to
        /// Extensible.GetExtensionObject, so a newly created store is kept on this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
