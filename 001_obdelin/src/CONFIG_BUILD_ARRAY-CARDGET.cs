/*
 * Defines the protobuf-net message contracts for several configuration tables. Each table has a
 * row type and an *_ARRAY wrapper whose only field, tag 1, is a repeated list of those rows. To
 * read a whole table, a caller deserializes the wrapper, which fills its list; to write one, it
 * serializes the wrapper. Row types are plain properties over backing fields with no logic:
 * integers use zigzag varints and most strings start as empty. Every type implements IExtensible,
 * so fields that the contract does not declare are kept when a message is read and written back
 * out when it is serialized again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin
{
	/// <summary>
	/// Wrapper for a table of CONFIG_BUILD rows, held in one repeated field so a whole table
	/// travels as a single message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILD_ARRAY")]
	public class CONFIG_BUILD_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created with the object and has no setter, so it is never null and
		/// protobuf-net adds decoded rows to this same instance. Deserializing into an instance
		/// that already holds rows appends to them rather than replacing them. An empty list writes
		/// nothing, so an empty table encodes as zero bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BUILD> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BUILD>();
		/// <summary>
		/// Each row is written as its own length-delimited entry under tag 1. The key byte is (1
		/// &lt;&lt; 3) | 2 = 10, followed by the row's byte length and then its bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BUILD> items
		{
			get { return _items; }
		}
		/// <summary>
		/// Stays null until protobuf-net needs somewhere to keep fields this contract does not
		/// declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Passes the field by reference to Extensible.GetExtensionObject, which creates the store
		/// lazily and only when createIfMissing is true. When no unknown fields were read and
		/// nothing asks to create the store, nothing is allocated. When unknown fields were read,
		/// they are kept and written back on the next serialize.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// One row of a table that pairs a level with a newunblock string.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILDBLOCK")]
	public class CONFIG_BUILDBLOCK : global::ProtoBuf.IExtensible
	{
		private int _lv;
		/// <summary>
		/// Because lv is required, it is always written, even when it is 0. ZigZag maps signed
		/// values to unsigned ones before varint encoding, so 3 becomes 6 and -1 becomes 1; any
		/// value from -64 to 63 fits in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		/// <summary>
		/// The initializer matches DefaultValue(""), so a new instance and one read from a message
		/// that lacks tag 2 both hold "".
		/// </summary>
		private string _newunblock = "";
		/// <summary>
		/// Being optional with a default of "", the field is skipped on write when empty, so
		/// setting "" and never setting it encode the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newunblock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string newunblock
		{
			get { return _newunblock; }
			set { _newunblock = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Wrapper for a table of CONFIG_BUILDBLOCK rows under repeated tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILDBLOCK_ARRAY")]
	public class CONFIG_BUILDBLOCK_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This list is readonly and filled in place, as in the other wrappers, so reading into a
		/// reused instance appends rows.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BUILDBLOCK> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BUILDBLOCK>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BUILDBLOCK> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// A level row: a required lv, a desc, and eleven numbered groups of gold, need and level
	/// values under tags 3 to 35.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILDLV")]
	public class CONFIG_BUILDLV : global::ProtoBuf.IExtensible
	{
		private int _lv;
		/// <summary>
		/// Required and zigzag-encoded like the other lv members, so a level of 0 is still present
		/// on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int lv
		{
			get { return _lv; }
			set { _lv = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// Of the gold members, only gold1 is an int. Its default is 0, so 0 is not written and a
		/// missing tag 3 reads back as 0; the code cannot tell absent from zero here, unlike the
		/// required lv.
		/// </summary>
		private int _gold1;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold1", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold1
		{
			get { return _gold1; }
			set { _gold1 = value; }
		}
		/// <summary>
		/// The groups follow a fixed tag pattern: group n uses tags 3n, 3n+1 and 3n+2. Group 1 is
		/// gold1 at 3, lv1need1 at 4 and level1 at 5; group 11 sits at 33, 34 and 35. These
		/// numbers, not the property names, are what identify the data on the wire.
		/// </summary>
		private string _lv1need1 = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lv1need1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lv1need1
		{
			get { return _lv1need1; }
			set { _lv1need1 = value; }
		}
		private string _level1 = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level1
		{
			get { return _level1; }
			set { _level1 = value; }
		}
		/// <summary>
		/// gold2 is a string, so it is length-delimited on the wire, while gold1 is a zigzag
		/// varint. Data already encoded under one type would not decode as the other, so a member's
		/// type must match the data it reads.
		/// </summary>
		private string _gold2 = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold2
		{
			get { return _gold2; }
			set { _gold2 = value; }
		}
		private string _lvneed2 = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lvneed2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed2
		{
			get { return _lvneed2; }
			set { _lvneed2 = value; }
		}
		private string _level2 = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"level2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level2
		{
			get { return _level2; }
			set { _level2 = value; }
		}
		private string _gold3 = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gold3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold3
		{
			get { return _gold3; }
			set { _gold3 = value; }
		}
		private string _lvneed3 = "";
		/// <summary>
		/// Tags up to 15 fit in a one-byte key. From tag 16 onward the key takes two bytes; tag 16
		/// with wire type 2 gives (16 &lt;&lt; 3) | 2 = 130, which is above 127.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lvneed3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed3
		{
			get { return _lvneed3; }
			set { _lvneed3 = value; }
		}
		private string _level3 = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"level3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level3
		{
			get { return _level3; }
			set { _level3 = value; }
		}
		private string _gold4 = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gold4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold4
		{
			get { return _gold4; }
			set { _gold4 = value; }
		}
		private string _lvneed4 = "";
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"lvneed4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed4
		{
			get { return _lvneed4; }
			set { _lvneed4 = value; }
		}
		private string _level4 = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"level4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level4
		{
			get { return _level4; }
			set { _level4 = value; }
		}
		private string _gold5 = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"gold5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold5
		{
			get { return _gold5; }
			set { _gold5 = value; }
		}
		private string _lvneed5 = "";
		/// <summary>
		/// lvneed5 is the first member of this row with tag 16, so it is the first whose key takes
		/// two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"lvneed5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed5
		{
			get { return _lvneed5; }
			set { _lvneed5 = value; }
		}
		private string _level5 = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"level5", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level5
		{
			get { return _level5; }
			set { _level5 = value; }
		}
		private string _gold6 = "";
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"gold6", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold6
		{
			get { return _gold6; }
			set { _gold6 = value; }
		}
		private string _lvneed6 = "";
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"lvneed6", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed6
		{
			get { return _lvneed6; }
			set { _lvneed6 = value; }
		}
		private string _level6 = "";
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"level6", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level6
		{
			get { return _level6; }
			set { _level6 = value; }
		}
		private string _gold7 = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"gold7", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold7
		{
			get { return _gold7; }
			set { _gold7 = value; }
		}
		private string _lvneed7 = "";
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"lvneed7", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed7
		{
			get { return _lvneed7; }
			set { _lvneed7 = value; }
		}
		private string _level7 = "";
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"level7", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level7
		{
			get { return _level7; }
			set { _level7 = value; }
		}
		private string _gold8 = "";
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"gold8", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold8
		{
			get { return _gold8; }
			set { _gold8 = value; }
		}
		private string _lvneed8 = "";
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"lvneed8", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed8
		{
			get { return _lvneed8; }
			set { _lvneed8 = value; }
		}
		private string _level8 = "";
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"level8", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level8
		{
			get { return _level8; }
			set { _level8 = value; }
		}
		private string _gold9 = "";
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"gold9", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold9
		{
			get { return _gold9; }
			set { _gold9 = value; }
		}
		private string _lvneed9 = "";
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"lvneed9", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed9
		{
			get { return _lvneed9; }
			set { _lvneed9 = value; }
		}
		private string _level9 = "";
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"level9", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level9
		{
			get { return _level9; }
			set { _level9 = value; }
		}
		private string _gold10 = "";
		/// <summary>
		/// Unlike CONFIG_CARDGET.gold10, which is a required int, this gold10 is an optional
		/// string; the two contracts share the name but not the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"gold10", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold10
		{
			get { return _gold10; }
			set { _gold10 = value; }
		}
		private string _lvneed10 = "";
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"lvneed10", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed10
		{
			get { return _lvneed10; }
			set { _lvneed10 = value; }
		}
		private string _level10 = "";
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"level10", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level10
		{
			get { return _level10; }
			set { _level10 = value; }
		}
		private string _gold11 = "";
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"gold11", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gold11
		{
			get { return _gold11; }
			set { _gold11 = value; }
		}
		private string _lvneed11 = "";
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"lvneed11", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lvneed11
		{
			get { return _lvneed11; }
			set { _lvneed11 = value; }
		}
		private string _level11 = "";
		/// <summary>
		/// level11 uses tag 35, the highest in this row; a field with that tag must stay a
		/// length-delimited string for existing data to decode.
		/// </summary>
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"level11", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level11
		{
			get { return _level11; }
			set { _level11 = value; }
		}
		/// <summary>
		/// Keeps undeclared fields of a level row, such as tags beyond 35 in incoming data, so they
		/// survive a read-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Wrapper for a table of CONFIG_BUILDLV rows under repeated tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILDLV_ARRAY")]
	public class CONFIG_BUILDLV_ARRAY : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BUILDLV> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BUILDLV>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BUILDLV> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// A function row. Every member is optional, so an empty message decodes to id 0 and three
	/// empty strings.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILD_FUNCTION")]
	public class CONFIG_BUILD_FUNCTION : global::ProtoBuf.IExtensible
	{
		private int _id;
		/// <summary>
		/// The id is optional with a default of 0, so id 0 is never written and a missing tag 1
		/// reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Like name and info, functiongroup is written only when it is not empty.
		/// </summary>
		private string _functiongroup = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"functiongroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string functiongroup
		{
			get { return _functiongroup; }
			set { _functiongroup = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Wrapper for a table of CONFIG_BUILD_FUNCTION rows under repeated tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUILD_FUNCTION_ARRAY")]
	public class CONFIG_BUILD_FUNCTION_ARRAY : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BUILD_FUNCTION> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BUILD_FUNCTION>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BUILD_FUNCTION> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// A row whose id is a string rather than an int, with six more optional string members; all
	/// seven default to "" and are skipped on write when empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUSSINESS")]
	public class CONFIG_BUSSINESS : global::ProtoBuf.IExtensible
	{
		private string _id = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private string _talk = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string talk
		{
			get { return _talk; }
			set { _talk = value; }
		}
		private string _brows = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"brows", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string brows
		{
			get { return _brows; }
			set { _brows = value; }
		}
		private string _bubble = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bubble", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bubble
		{
			get { return _bubble; }
			set { _bubble = value; }
		}
		private string _up = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"up", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string up
		{
			get { return _up; }
			set { _up = value; }
		}
		private string _default = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"default", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string @default
		{
			get { return _default; }
			set { _default = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Wrapper for a table of CONFIG_BUSSINESS rows under repeated tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_BUSSINESS_ARRAY")]
	public class CONFIG_BUSSINESS_ARRAY : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BUSSINESS> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BUSSINESS>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BUSSINESS> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// A row with a required int id and two need/capacity pairs. In each pair the need is optional
	/// and the capacity is required.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_CAPACITY")]
	public class CONFIG_CAPACITY : global::ProtoBuf.IExtensible
	{
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// need1 is optional and defaults to "", so it is written only when it is not empty.
		/// </summary>
		private string _need1 = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"need1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string need1
		{
			get { return _need1; }
			set { _need1 = value; }
		}
		/// <summary>
		/// Unlike need1, this field has no initializer, so a new instance holds null until it is
		/// set or read from data.
		/// </summary>
		private string _capacity1;
		/// <summary>
		/// Required, so serialization always emits tag 3 for this member instead of comparing it to
		/// a default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"capacity1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string capacity1
		{
			get { return _capacity1; }
			set { _capacity1 = value; }
		}
		private string _need2 = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"need2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string need2
		{
			get { return _need2; }
			set { _need2 = value; }
		}
		/// <summary>
		/// Also has no initializer and is required, like capacity1, but under tag 5.
		/// </summary>
		private string _capacity2;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"capacity2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string capacity2
		{
			get { return _capacity2; }
			set { _capacity2 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Wrapper for a table of CONFIG_CAPACITY rows under repeated tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_CAPACITY_ARRAY")]
	public class CONFIG_CAPACITY_ARRAY : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// A row of five required zigzag integers: id, gold, gold10, gem and gem10.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_CARDGET")]
	public class CONFIG_CARDGET : global::ProtoBuf.IExtensible
	{
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _gold;
		/// <summary>
		/// Required, so even 0 is written. For tag 2 as a varint the key byte is (2 &lt;&lt; 3) | 0
		/// = 16, followed by one byte of 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _gold10;
		/// <summary>
		/// This gold10 is a required int, unrelated to the string gold10 in CONFIG_BUILDLV, because
		/// each contract sets its own types.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gold10", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int gold10
		{
			get { return _gold10; }
			set { _gold10 = value; }
		}
		private int _gem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int gem
		{
			get { return _gem; }
			set { _gem = value; }
		}
		private int _gem10;
		/// <summary>
		/// As with the other members of this row, gem10 is written in every serialized message, so
		/// a message for this row is never empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gem10", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int gem10
		{
			get { return _gem10; }
			set { _gem10 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Wrapper for a table of CONFIG_CARDGET rows under repeated tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CONFIG_CARDGET_ARRAY")]
	public class CONFIG_CARDGET_ARRAY : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and filled in place. Each decoded row is added in the order it appears on the
		/// wire, so list order follows the encoded data.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// As in every type here, undeclared fields read from the data are kept and written back on
		/// the next serialize.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
