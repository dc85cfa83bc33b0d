/*
 * Declares the protobuf-net message contracts for five configuration tables: CONFIG_ITEMSELL,
 * CONFIG_LV, CONFIG_MAGICBOX, CONFIG_MAGICBUILD and CONFIG_MAGICGIRL. Each record class is paired
 * with an _ARRAY class whose only field, number 1, is a list of those records, so a whole table
 * travels as one message. Decoding goes through the wrapper: protobuf-net builds it, then builds
 * each record with its parameterless constructor and copies wire values into properties by field
 * number. Every record has an int at field 1 that is always written, and most other columns are
 * optional strings left out of the output when empty. Instances share no state; each object keeps
 * its own store of unknown fields through IExtensible.
 */
namespace obdelin {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ITEMSELL")]
	public partial class CONFIG_ITEMSELL : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net calls this empty constructor when it decodes a record, so the field
		/// initializers below run first and set the values that an absent optional field keeps. Of
		/// the 28 fields, only 1 (id) and 4 (silverbase) are required. The optional ints are 5 and
		/// 6, and every other field is a string.
		/// </summary>
		public CONFIG_ITEMSELL() {}
		
		/// <summary>
		/// Has no initializer, so it is 0 until assigned. Because the field is required, 0 is still
		/// written: key byte 0x08 followed by value byte 0x00, two bytes in all.
		/// </summary>
		private int _id;
		/// <summary>
		/// With TwosComplement the int is written as a plain varint. For example, 300 becomes 0xAC
		/// 0x02, and any negative id sign-extends to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The "" initializer and DefaultValue("") go together. When name equals "", the serializer
		/// skips field 2, and a message without field 2 leaves the initializer's "" in place. So an
		/// empty name and a missing name cannot be told apart after a round trip.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Kept as raw text. Neither the setter nor the serializer checks its format, so any
		/// parsing of this or the other text columns happens wherever the value is read.
		/// </summary>
		private string _typesell = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"typesell", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string typesell
		{
			get { return _typesell; }
			set { _typesell = value; }
		}
		/// <summary>
		/// Required like id, so a silverbase of 0 is still put on the wire. Compare goldbase below,
		/// where 0 is dropped.
		/// </summary>
		private int _silverbase;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"silverbase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int silverbase
		{
			get { return _silverbase; }
			set { _silverbase = value; }
		}
		/// <summary>
		/// Because default(int) is both the initializer and the DefaultValue, a goldbase of 0 is
		/// omitted when written. Decoding a message that lacks field 5 gives 0 again, so zero and
		/// absent mean the same thing.
		/// </summary>
		private int _goldbase = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goldbase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int goldbase
		{
			get { return _goldbase; }
			set { _goldbase = value; }
		}
		/// <summary>
		/// Follows the same omit-when-zero rule as goldbase, here for field 6.
		/// </summary>
		private int _expbase = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expbase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int expbase
		{
			get { return _expbase; }
			set { _expbase = value; }
		}
		/// <summary>
		/// Although the name suggests a number, the value is held as a string. From here through
		/// field 28, every column is optional text that is skipped when it equals "".
		/// </summary>
		private string _buylv = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"buylv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buylv
		{
			get { return _buylv; }
			set { _buylv = value; }
		}
		/// <summary>
		/// Another text column. The setter accepts any string without trimming or checking it.
		/// </summary>
		private string _buynum = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buynum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string buynum
		{
			get { return _buynum; }
			set { _buynum = value; }
		}
		private string _goldbuy = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"goldbuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string goldbuy
		{
			get { return _goldbuy; }
			set { _goldbuy = value; }
		}
		private string _selllv = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"selllv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string selllv
		{
			get { return _selllv; }
			set { _selllv = value; }
		}
		private string _sellsilver = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sellsilver", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string sellsilver
		{
			get { return _sellsilver; }
			set { _sellsilver = value; }
		}
		private string _sellgold = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sellgold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string sellgold
		{
			get { return _sellgold; }
			set { _sellgold = value; }
		}
		private string _orderlv = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"orderlv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string orderlv
		{
			get { return _orderlv; }
			set { _orderlv = value; }
		}
		private string _ordersilver = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ordersilver", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string ordersilver
		{
			get { return _ordersilver; }
			set { _ordersilver = value; }
		}
		private string _orderexp = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"orderexp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string orderexp
		{
			get { return _orderexp; }
			set { _orderexp = value; }
		}
		/// <summary>
		/// Fields numbered 16 and up need a two-byte key. Field 16 as a length-delimited string has
		/// key (16&lt;&lt;3)|2 = 130, written as 0x82 0x01, while fields 1 to 15 fit in one byte.
		/// </summary>
		private string _minordernum = "";
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"minordernum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string minordernum
		{
			get { return _minordernum; }
			set { _minordernum = value; }
		}
		/// <summary>
		/// Stored as text, just like its counterpart minordernum. The code does not compare the two
		/// or enforce any order between them.
		/// </summary>
		private string _maxordernum = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"maxordernum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string maxordernum
		{
			get { return _maxordernum; }
			set { _maxordernum = value; }
		}
		private string _shiplv = "";
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"shiplv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string shiplv
		{
			get { return _shiplv; }
			set { _shiplv = value; }
		}
		private string _shipsilver = "";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"shipsilver", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string shipsilver
		{
			get { return _shipsilver; }
			set { _shipsilver = value; }
		}
		private string _shipexp = "";
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"shipexp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string shipexp
		{
			get { return _shipexp; }
			set { _shipexp = value; }
		}
		/// <summary>
		/// Stored as a text pair with maxshipnum below. Neither value is checked against the other.
		/// </summary>
		private string _minshipnum = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"minshipnum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string minshipnum
		{
			get { return _minshipnum; }
			set { _minshipnum = value; }
		}
		private string _maxshipnum = "";
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"maxshipnum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string maxshipnum
		{
			get { return _maxshipnum; }
			set { _maxshipnum = value; }
		}
		private string _ordernpclv = "";
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"ordernpclv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string ordernpclv
		{
			get { return _ordernpclv; }
			set { _ordernpclv = value; }
		}
		private string _ordernpcsilver = "";
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ordernpcsilver", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string ordernpcsilver
		{
			get { return _ordernpcsilver; }
			set { _ordernpcsilver = value; }
		}
		/// <summary>
		/// The name is used exactly as it stands. Only field number 25 reaches the wire, so
		/// renaming the property or its Name string does not change the encoded bytes.
		/// </summary>
		private string _orderpcexp = "";
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"orderpcexp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string orderpcexp
		{
			get { return _orderpcexp; }
			set { _orderpcexp = value; }
		}
		private string _minnpcordernum = "";
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"minnpcordernum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string minnpcordernum
		{
			get { return _minnpcordernum; }
			set { _minnpcordernum = value; }
		}
		private string _maxnpcordernum = "";
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"maxnpcordernum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string maxnpcordernum
		{
			get { return _maxnpcordernum; }
			set { _maxnpcordernum = value; }
		}
		/// <summary>
		/// Field 28 is the highest number in this record. Its key (28&lt;&lt;3)|2 = 226 is encoded
		/// as 0xE2 0x01. Any new column should take an unused number; reusing or renumbering an
		/// existing one makes previously encoded data decode into the wrong property.
		/// </summary>
		private string _shoplv = "";
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"shoplv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string shoplv
		{
			get { return _shoplv; }
			set { _shoplv = value; }
		}
		/// <summary>
		/// Holds fields read off the wire whose numbers match no property here, so serializing the
		/// object again can write them back out. It stays null until something asks for the store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Passes the field by ref to Extensible.GetExtensionObject, which can create the store and
		/// assign it when createIfMissing is true. When createIfMissing is false, the helper
		/// returns whatever is already there.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ITEMSELL_ARRAY")]
	public partial class CONFIG_ITEMSELL_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This wrapper represents a whole CONFIG_ITEMSELL table as a single message, with every
		/// record under field 1.
		/// </summary>
		public CONFIG_ITEMSELL_ARRAY() {}
		
		/// <summary>
		/// The list is created together with the wrapper, is readonly and has no setter.
		/// protobuf-net therefore adds each decoded record to this same list, so the property is
		/// never null, and decoding into an existing instance appends rather than replaces.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CONFIG_ITEMSELL> _items = new global::System.Collections.Generic.List<CONFIG_ITEMSELL>();
		/// <summary>
		/// Each record is written as its own length-delimited entry with key byte 0x0A, in list
		/// order. An empty list writes nothing, so the encoded wrapper is zero bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CONFIG_ITEMSELL> items
		{
			// Returns the live list rather than a copy. Adding, removing or editing entries
			// changes what the next serialization writes.
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_LV")]
	public partial class CONFIG_LV : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The smallest record here: a required int id at field 1 and one optional text column,
		/// num, at field 2.
		/// </summary>
		public CONFIG_LV() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// num is held as text and omitted when it is "". A missing field 2 decodes back to "".
		/// </summary>
		private string _num = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string num
		{
			get { return _num; }
			set { _num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_LV_ARRAY")]
	public partial class CONFIG_LV_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Wraps a list of CONFIG_LV records under field 1, following the same append-only list
		/// rules as CONFIG_ITEMSELL_ARRAY.
		/// </summary>
		public CONFIG_LV_ARRAY() {}
		
		private readonly global::System.Collections.Generic.List<CONFIG_LV> _items = new global::System.Collections.Generic.List<CONFIG_LV>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CONFIG_LV> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_MAGICBOX")]
	public partial class CONFIG_MAGICBOX : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Has a required int id plus seven optional strings numbered 2 to 8. All of these numbers
		/// are below 16, so every field key takes one byte.
		/// </summary>
		public CONFIG_MAGICBOX() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Although it is named type, this is an ordinary string column with the same
		/// empty-means-absent rule as the others.
		/// </summary>
		private string _type = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _star = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string star
		{
			get { return _star; }
			set { _star = value; }
		}
		/// <summary>
		/// Here info is a string. In CONFIG_MAGICGIRL a field of the same name is a required int,
		/// so the two cannot be copied across directly.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _choose = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"choose", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string choose
		{
			get { return _choose; }
			set { _choose = value; }
		}
		private string _icon = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_MAGICBOX_ARRAY")]
	public partial class CONFIG_MAGICBOX_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Wraps a list of CONFIG_MAGICBOX records under field 1. Decoded records are appended to
		/// the readonly list in wire order.
		/// </summary>
		public CONFIG_MAGICBOX_ARRAY() {}
		
		private readonly global::System.Collections.Generic.List<CONFIG_MAGICBOX> _items = new global::System.Collections.Generic.List<CONFIG_MAGICBOX>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CONFIG_MAGICBOX> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_MAGICBUILD")]
	public partial class CONFIG_MAGICBUILD : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The key property here is spelled ID, whereas CONFIG_ITEMSELL, CONFIG_LV and
		/// CONFIG_MAGICBOX use id. Code that reads the key by property name must match the spelling
		/// of each class.
		/// </summary>
		public CONFIG_MAGICBUILD() {}
		
		private int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Unlike every other string in this document, it has no "" initializer. A new instance
		/// therefore holds null here, and readers cannot count on an empty string.
		/// </summary>
		private string _gname;
		/// <summary>
		/// Being required, with no DefaultValue, means the serializer writes field 3 even when the
		/// value is "", giving key 0x1A followed by length 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gname
		{
			get { return _gname; }
			set { _gname = value; }
		}
		private string _unlocklv = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unlocklv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string unlocklv
		{
			get { return _unlocklv; }
			set { _unlocklv = value; }
		}
		/// <summary>
		/// Held as text, not as a number. Any arithmetic on it depends on the reader parsing the
		/// string.
		/// </summary>
		private string _price = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string price
		{
			get { return _price; }
			set { _price = value; }
		}
		private string _size = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string size
		{
			get { return _size; }
			set { _size = value; }
		}
		private string _head = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string head
		{
			get { return _head; }
			set { _head = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_MAGICBUILD_ARRAY")]
	public partial class CONFIG_MAGICBUILD_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Wraps a list of CONFIG_MAGICBUILD records under field 1. An empty table decodes to an
		/// empty list, never null.
		/// </summary>
		public CONFIG_MAGICBUILD_ARRAY() {}
		
		private readonly global::System.Collections.Generic.List<CONFIG_MAGICBUILD> _items = new global::System.Collections.Generic.List<CONFIG_MAGICBUILD>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CONFIG_MAGICBUILD> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_MAGICGIRL")]
	public partial class CONFIG_MAGICGIRL : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The largest record here has 23 fields. Four of them are required ints: ID (1), nature
		/// (3), buildis (14) and info (15). The rest are optional strings.
		/// </summary>
		public CONFIG_MAGICGIRL() {}
		
		private int _ID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// As a required int, 0 is still written here, unlike the optional ints in CONFIG_ITEMSELL.
		/// </summary>
		private int _nature;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nature", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nature
		{
			get { return _nature; }
			set { _nature = value; }
		}
		/// <summary>
		/// fette and fettersname below are separate text columns, with no link between them
		/// enforced here.
		/// </summary>
		private string _fette = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fette", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string fette
		{
			get { return _fette; }
			set { _fette = value; }
		}
		private string _fettersname = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fettersname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string fettersname
		{
			get { return _fettersname; }
			set { _fettersname = value; }
		}
		/// <summary>
		/// material1 to material4 are four parallel text slots, fields 6 to 9. Each is omitted on
		/// its own when "", so a record can carry any subset of them.
		/// </summary>
		private string _material1 = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"material1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string material1
		{
			get { return _material1; }
			set { _material1 = value; }
		}
		private string _material2 = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"material2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string material2
		{
			get { return _material2; }
			set { _material2 = value; }
		}
		private string _material3 = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"material3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string material3
		{
			get { return _material3; }
			set { _material3 = value; }
		}
		private string _material4 = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"material4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string material4
		{
			get { return _material4; }
			set { _material4 = value; }
		}
		private string _shop = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string shop
		{
			get { return _shop; }
			set { _shop = value; }
		}
		private string _point = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string point
		{
			get { return _point; }
			set { _point = value; }
		}
		private string _makeitem = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"makeitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string makeitem
		{
			get { return _makeitem; }
			set { _makeitem = value; }
		}
		private string _likeitem = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"likeitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string likeitem
		{
			get { return _likeitem; }
			set { _likeitem = value; }
		}
		/// <summary>
		/// Required int, always written, including 0.
		/// </summary>
		private int _buildis;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"buildis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buildis
		{
			get { return _buildis; }
			set { _buildis = value; }
		}
		/// <summary>
		/// Here info is a required int, while in CONFIG_MAGICBOX it is an optional string. The
		/// shared name does not mean a shared type.
		/// </summary>
		private int _info;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// hp, speed and atk are kept as strings, and from field 16 onward each key takes two
		/// bytes.
		/// </summary>
		private string _hp = "";
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		private string _speed = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		private string _atk = "";
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"atk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string atk
		{
			get { return _atk; }
			set { _atk = value; }
		}
		private string _nameicon = "";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"nameicon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string nameicon
		{
			get { return _nameicon; }
			set { _nameicon = value; }
		}
		/// <summary>
		/// worktype, workbuff and otherbuff are plain text columns. Any structure inside the
		/// strings is up to the code that reads them.
		/// </summary>
		private string _worktype = "";
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"worktype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string worktype
		{
			get { return _worktype; }
			set { _worktype = value; }
		}
		private string _workbuff = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"workbuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string workbuff
		{
			get { return _workbuff; }
			set { _workbuff = value; }
		}
		private string _otherbuff = "";
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"otherbuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string otherbuff
		{
			get { return _otherbuff; }
			set { _otherbuff = value; }
		}
		/// <summary>
		/// Field 23 is the last number used in this record. Additions should start at 24 so that
		/// existing encoded data still maps to the same properties.
		/// </summary>
		private string _seiyuu = "";
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"seiyuu", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string seiyuu
		{
			get { return _seiyuu; }
			set { _seiyuu = value; }
		}
		/// <summary>
		/// Keeps unrecognized fields from a decoded CONFIG_MAGICGIRL so that they are written again
		/// when the record is re-encoded.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_MAGICGIRL_ARRAY")]
	public partial class CONFIG_MAGICGIRL_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Wraps a list of CONFIG_MAGICGIRL records under field 1, the same way as the other _ARRAY
		/// classes.
		/// </summary>
		public CONFIG_MAGICGIRL_ARRAY() {}
		
		/// <summary>
		/// The list is readonly and created up front. Deserializing twice into the same wrapper
		/// leaves both batches of records in it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CONFIG_MAGICGIRL> _items = new global::System.Collections.Generic.List<CONFIG_MAGICGIRL>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CONFIG_MAGICGIRL> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
