/*
 * Defines protobuf-net message contracts for several configuration tables. Each table has a record
 * class and a wrapper class whose repeated field 1 holds the records in the order they were read.
 * A protobuf stream is deserialized into a wrapper such as CONFIG_FIELD_ARRAY: protobuf-net
 * creates each record through its parameterless constructor and assigns properties by field
 * number, and callers then read the items list. Required int fields are always written. Optional
 * fields that equal their declared default are left out, and on read they keep the value from
 * their field initializer. Every class keeps its own extension object, so fields with undeclared
 * numbers survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace obdelin
{
	/// <summary>
	/// One row of the entrust table. Each property is identified on the wire only by its
	/// ProtoMember number, so renumbering a member makes existing encoded data land in a different
	/// property, or be kept as an unknown field.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_ENTRUST")]
	[Serializable]
	public class CONFIG_ENTRUST : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net calls this public parameterless constructor to create an instance before
		/// assigning fields. If it is removed, or only constructors with parameters remain, this
		/// type can no longer be deserialized.
		/// </summary>
		public CONFIG_ENTRUST() {}
		
		private int _id;
		/// <summary>
		/// Required, so tag 1 is written even when id is 0. TwosComplement means a plain varint:
		/// 300 takes two bytes, but a negative value such as -1 is sign-extended to 64 bits and
		/// takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The initializer matches [DefaultValue("")] on the property. An empty name is not
		/// written, and when tag 2 is absent on read the property keeps this empty string instead
		/// of being null.
		/// </summary>
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private int _lvl;
		/// <summary>
		/// Required like id, so lvl is always present in the output, including a value of 0.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name=@"lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lvl
		{
			get { return _lvl; }
			set { _lvl = value; }
		}
		private string _type = "";
		[ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _star = "";
		[ProtoMember(6, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string star
		{
			get { return _star; }
			set { _star = value; }
		}
		/// <summary>
		/// Required field 7, written for every row whatever its value.
		/// </summary>
		private int _random;
		[ProtoMember(7, IsRequired = true, Name=@"random", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int random
		{
			get { return _random; }
			set { _random = value; }
		}
		/// <summary>
		/// Required field 8. Together with id, lvl and random, this is one of the four int fields
		/// always written for this record.
		/// </summary>
		private int _repeat;
		[ProtoMember(8, IsRequired = true, Name=@"repeat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int repeat
		{
			get { return _repeat; }
			set { _repeat = value; }
		}
		private string _monster = "";
		[ProtoMember(9, IsRequired = false, Name=@"monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string monster
		{
			get { return _monster; }
			set { _monster = value; }
		}
		/// <summary>
		/// Optional int with default 0. A zero value is omitted from the output, so a reader cannot
		/// tell an explicit 0 from a missing field; both decode to 0.
		/// </summary>
		private int _silver = default(int);
		[ProtoMember(10, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int silver
		{
			get { return _silver; }
			set { _silver = value; }
		}
		private int _gold = default(int);
		/// <summary>
		/// Same rule as silver: gold is written only when it is non-zero.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private string _item = "";
		[ProtoMember(12, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string item
		{
			get { return _item; }
			set { _item = value; }
		}
		private string _resource = "";
		[ProtoMember(13, IsRequired = false, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string resource
		{
			get { return _resource; }
			set { _resource = value; }
		}
		private int _manual = default(int);
		/// <summary>
		/// Optional int under tag 14. A non-zero value such as 5 is written as tag byte 0x70
		/// followed by varint 0x05.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"manual", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int manual
		{
			get { return _manual; }
			set { _manual = value; }
		}
		private int _exp = default(int);
		/// <summary>
		/// This exp is an int under tag 15. CONFIG_FRIENDSHOME.exp is a string under tag 8, so
		/// values cannot move between the two records without conversion.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private string _elseitem = "";
		/// <summary>
		/// Optional string under tag 16. It is stored as length-prefixed UTF-8, and any parsing of
		/// its contents is left to the code that reads it.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"elseitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string elseitem
		{
			get { return _elseitem; }
			set { _elseitem = value; }
		}
		private int _elsechance = default(int);
		/// <summary>
		/// Optional int. Like the other default-0 ints here, a 0 is not written.
		/// </summary>
		[ProtoMember(17, IsRequired = false, Name=@"elsechance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int elsechance
		{
			get { return _elsechance; }
			set { _elsechance = value; }
		}
		private string _unlock = "";
		[ProtoMember(18, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string unlock
		{
			get { return _unlock; }
			set { _unlock = value; }
		}
		private string _talk = "";
		[ProtoMember(19, IsRequired = false, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string talk
		{
			get { return _talk; }
			set { _talk = value; }
		}
		private string _difficulty = "";
		[ProtoMember(20, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}
		private string _cost = "";
		/// <summary>
		/// Last declared field of this record. Data that carries tags above 21 goes into the
		/// extension object instead of being dropped.
		/// </summary>
		[ProtoMember(21, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		/// <summary>
		/// Holds fields read with numbers this class does not declare. protobuf-net writes them
		/// back out when the instance is serialized again, so they are preserved through a round
		/// trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Creates the extension store lazily. With createIfMissing false it returns the current
		/// value, which is null until some unknown field has been read or added.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Wrapper for the whole entrust table. Tag 1 is repeated, and each element is encoded as a
	/// length-prefixed CONFIG_ENTRUST message.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_ENTRUST_ARRAY")]
	[Serializable]
	public class CONFIG_ENTRUST_ARRAY : global::ProtoBuf.IExtensible
	{
		public CONFIG_ENTRUST_ARRAY() {}
		
		/// <summary>
		/// The list is readonly and the property has no setter, so protobuf-net fills this same
		/// list with Add. Deserializing into a wrapper that already holds rows appends the new ones
		/// rather than replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<CONFIG_ENTRUST> _items = new System.Collections.Generic.List<CONFIG_ENTRUST>();
		/// <summary>
		/// Has no IsRequired. An empty list writes nothing, and reading a stream with no tag 1
		/// leaves the list empty, never null.
		/// </summary>
		[ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CONFIG_ENTRUST> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unknown wrapper-level fields separately from those kept by each CONFIG_ENTRUST
		/// element.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One row of the event table. Unlike the other records in this namespace, it has no required
	/// fields, so an instance with all defaults encodes to zero bytes.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_EVENT")]
	[Serializable]
	public class CONFIG_EVENT : global::ProtoBuf.IExtensible
	{
		public CONFIG_EVENT() {}
		
		private string _id = "";
		/// <summary>
		/// The key is an optional string, not a required int. An empty id is not written, and a row
		/// decoded without tag 1 has id "".
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _eventtype = "";
		[ProtoMember(4, IsRequired = false, Name=@"eventtype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string eventtype
		{
			get { return _eventtype; }
			set { _eventtype = value; }
		}
		private string _items = "";
		/// <summary>
		/// A single string under tag 5. It is distinct from the list-valued items property that the
		/// wrapper classes expose under their own tag 1.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string items
		{
			get { return _items; }
			set { _items = value; }
		}
		private string _more = "";
		[ProtoMember(6, IsRequired = false, Name=@"more", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string more
		{
			get { return _more; }
			set { _more = value; }
		}
		private int _pricechange = default(int);
		/// <summary>
		/// Optional int encoded as TwosComplement. A negative change such as -10 is legal but costs
		/// ten bytes on the wire, and a 0 is omitted.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"pricechange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pricechange
		{
			get { return _pricechange; }
			set { _pricechange = value; }
		}
		private int _start = default(int);
		/// <summary>
		/// start and end are ints here. CONFIG_FIELD declares start and end as strings, so the two
		/// records do not share a format.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int start
		{
			get { return _start; }
			set { _start = value; }
		}
		private int _end = default(int);
		[ProtoMember(9, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int end
		{
			get { return _end; }
			set { _end = value; }
		}
		private int _open = default(int);
		/// <summary>
		/// Optional int. Because 0 is the default and is not written, a value of 0 and an absent
		/// value decode the same way.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int open
		{
			get { return _open; }
			set { _open = value; }
		}
		private int _last = default(int);
		/// <summary>
		/// Last declared field of the event record. Anything with a higher tag is kept in the
		/// extension object.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int last
		{
			get { return _last; }
			set { _last = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same lazy extension lookup as the other records. It returns null when nothing unknown
		/// has been read and createIfMissing is false.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Collects event rows under repeated tag 1, in stream order.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_EVENT_ARRAY")]
	[Serializable]
	public class CONFIG_EVENT_ARRAY : global::ProtoBuf.IExtensible
	{
		public CONFIG_EVENT_ARRAY() {}
		
		/// <summary>
		/// No setter exists, so code that refills this wrapper must clear the list itself, or the
		/// earlier rows stay in it.
		/// </summary>
		private readonly System.Collections.Generic.List<CONFIG_EVENT> _items = new System.Collections.Generic.List<CONFIG_EVENT>();
		[ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CONFIG_EVENT> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One row of the exchange table: a required int key plus three optional strings.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_EXCHANGE")]
	[Serializable]
	public class CONFIG_EXCHANGE : global::ProtoBuf.IExtensible
	{
		public CONFIG_EXCHANGE() {}
		
		private int _ID;
		/// <summary>
		/// The uppercase ID and the Name "ID" only affect naming. On the wire the field is just
		/// number 1, so renaming the property keeps old data readable as long as the tag stays 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private string _time = "";
		/// <summary>
		/// time is kept as text. No parsing or format check happens in this class.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string time
		{
			get { return _time; }
			set { _time = value; }
		}
		private string _cost = "";
		[ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private string _add = "";
		/// <summary>
		/// Optional string under tag 4. Empty values are skipped when writing.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"add", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string add
		{
			get { return _add; }
			set { _add = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields of an exchange row are kept here between read and write.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Table wrapper for exchange rows. A stream with no rows yields an empty list.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_EXCHANGE_ARRAY")]
	[Serializable]
	public class CONFIG_EXCHANGE_ARRAY : global::ProtoBuf.IExtensible
	{
		public CONFIG_EXCHANGE_ARRAY() {}
		
		private readonly System.Collections.Generic.List<CONFIG_EXCHANGE> _items = new System.Collections.Generic.List<CONFIG_EXCHANGE>();
		/// <summary>
		/// Each element is read as a separate sub-message, so one malformed element makes the whole
		/// deserialization call fail rather than skipping that row.
		/// </summary>
		[ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CONFIG_EXCHANGE> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Smallest record here: one required int key and one optional string.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_FAVOR")]
	[Serializable]
	public class CONFIG_FAVOR : global::ProtoBuf.IExtensible
	{
		public CONFIG_FAVOR() {}
		
		private int _id;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _num = "";
		/// <summary>
		/// num is a string, not a number type. Converting it is up to the reader, and an absent
		/// value arrives as "".
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string num
		{
			get { return _num; }
			set { _num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extension storage for favor rows, created only on demand.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Wrapper for the favor table under repeated tag 1.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_FAVOR_ARRAY")]
	[Serializable]
	public class CONFIG_FAVOR_ARRAY : global::ProtoBuf.IExtensible
	{
		public CONFIG_FAVOR_ARRAY() {}
		
		/// <summary>
		/// The readonly list is shared with callers through the getter, so changes made through
		/// items change what this wrapper serializes.
		/// </summary>
		private readonly System.Collections.Generic.List<CONFIG_FAVOR> _items = new System.Collections.Generic.List<CONFIG_FAVOR>();
		[ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CONFIG_FAVOR> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One row of the field table: a required int id followed by twenty-one optional strings under
	/// tags 2 to 22.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_FIELD")]
	[Serializable]
	public class CONFIG_FIELD : global::ProtoBuf.IExtensible
	{
		public CONFIG_FIELD() {}
		
		private int _id;
		/// <summary>
		/// The only required and only numeric member of this record. Every other property defaults
		/// to "" and is written only when non-empty.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name = "";
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _num = "";
		/// <summary>
		/// Another count-like value carried as text, as in CONFIG_FAVOR.num, but under tag 4
		/// instead of 2.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string num
		{
			get { return _num; }
			set { _num = value; }
		}
		private string _mapname = "";
		[ProtoMember(5, IsRequired = false, Name=@"mapname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mapname
		{
			get { return _mapname; }
			set { _mapname = value; }
		}
		private string _build = "";
		[ProtoMember(6, IsRequired = false, Name=@"build", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string build
		{
			get { return _build; }
			set { _build = value; }
		}
		private string _unlock = "";
		[ProtoMember(7, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string unlock
		{
			get { return _unlock; }
			set { _unlock = value; }
		}
		private string _size = "";
		[ProtoMember(8, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string size
		{
			get { return _size; }
			set { _size = value; }
		}
		private string _map = "";
		[ProtoMember(9, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string map
		{
			get { return _map; }
			set { _map = value; }
		}
		private string _mapmain = "";
		[ProtoMember(10, IsRequired = false, Name=@"mapmain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string mapmain
		{
			get { return _mapmain; }
			set { _mapmain = value; }
		}
		private string _start = "";
		/// <summary>
		/// Unlike CONFIG_EVENT.start, which is an int, this start is a string, so values cannot be
		/// copied between the two without conversion.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string start
		{
			get { return _start; }
			set { _start = value; }
		}
		private string _end = "";
		[ProtoMember(12, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string end
		{
			get { return _end; }
			set { _end = value; }
		}
		private string _unlockText = "";
		/// <summary>
		/// The camelCase Name matches the property name exactly. Only the number 13 matters when
		/// decoding.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name=@"unlockText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string unlockText
		{
			get { return _unlockText; }
			set { _unlockText = value; }
		}
		private string _gifttype = "";
		/// <summary>
		/// gifttype and gift are independent strings. Nothing in this class checks that they agree
		/// with each other.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"gifttype", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string gifttype
		{
			get { return _gifttype; }
			set { _gifttype = value; }
		}
		private string _gift = "";
		[ProtoMember(15, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string gift
		{
			get { return _gift; }
			set { _gift = value; }
		}
		private string _sfight = "";
		[ProtoMember(16, IsRequired = false, Name=@"sfight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string sfight
		{
			get { return _sfight; }
			set { _sfight = value; }
		}
		private string _boss = "";
		[ProtoMember(17, IsRequired = false, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string boss
		{
			get { return _boss; }
			set { _boss = value; }
		}
		private string _illustration = "";
		[ProtoMember(18, IsRequired = false, Name=@"illustration", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string illustration
		{
			get { return _illustration; }
			set { _illustration = value; }
		}
		private string _fog = "";
		[ProtoMember(19, IsRequired = false, Name=@"fog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string fog
		{
			get { return _fog; }
			set { _fog = value; }
		}
		private string _pics = "";
		[ProtoMember(20, IsRequired = false, Name=@"pics", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string pics
		{
			get { return _pics; }
			set { _pics = value; }
		}
		private string _picb = "";
		[ProtoMember(21, IsRequired = false, Name=@"picb", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string picb
		{
			get { return _picb; }
			set { _picb = value; }
		}
		private string _alldrop = "";
		/// <summary>
		/// Highest tag of the field record. New columns would need numbers above 22 to avoid
		/// colliding with existing data.
		/// </summary>
		[ProtoMember(22, IsRequired = false, Name=@"alldrop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string alldrop
		{
			get { return _alldrop; }
			set { _alldrop = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Preserves undeclared fields of a field row through a round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Wrapper that carries the field table as repeated tag 1.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_FIELD_ARRAY")]
	[Serializable]
	public class CONFIG_FIELD_ARRAY : global::ProtoBuf.IExtensible
	{
		public CONFIG_FIELD_ARRAY() {}
		
		/// <summary>
		/// Rows keep the order they had in the stream, and duplicate ids are stored as separate
		/// entries without any check.
		/// </summary>
		private readonly System.Collections.Generic.List<CONFIG_FIELD> _items = new System.Collections.Generic.List<CONFIG_FIELD>();
		[ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CONFIG_FIELD> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One row of the friendshome table: a required int ID and seven optional strings.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_FRIENDSHOME")]
	[Serializable]
	public class CONFIG_FRIENDSHOME : global::ProtoBuf.IExtensible
	{
		public CONFIG_FRIENDSHOME() {}
		
		private int _ID;
		/// <summary>
		/// Required, so ID is written even when it is 0. The other seven members are written only
		/// when non-empty.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		private string _type = "";
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _talk = "";
		[ProtoMember(3, IsRequired = false, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string talk
		{
			get { return _talk; }
			set { _talk = value; }
		}
		private string _box = "";
		[ProtoMember(4, IsRequired = false, Name=@"box", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string box
		{
			get { return _box; }
			set { _box = value; }
		}
		private string _seller = "";
		[ProtoMember(5, IsRequired = false, Name=@"seller", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string seller
		{
			get { return _seller; }
			set { _seller = value; }
		}
		private string _fight = "";
		[ProtoMember(6, IsRequired = false, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string fight
		{
			get { return _fight; }
			set { _fight = value; }
		}
		private string _money = "";
		/// <summary>
		/// money is stored as a string under tag 7, so its contents are not checked when it is
		/// read.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string money
		{
			get { return _money; }
			set { _money = value; }
		}
		private string _exp = "";
		/// <summary>
		/// This exp is a string under tag 8, while CONFIG_ENTRUST.exp is an int under tag 15. A
		/// reader that expects one encoding will not decode the other.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue("")]
		public string exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Lazily created store for unknown friendshome fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	}
	
	/// <summary>
	/// Wrapper for the friendshome table, following the same repeated tag 1 layout as the other
	/// array classes.
	/// </summary>
	[ProtoContract(Name=@"CONFIG_FRIENDSHOME_ARRAY")]
	[Serializable]
	public class CONFIG_FRIENDSHOME_ARRAY : global::ProtoBuf.IExtensible
	{
		public CONFIG_FRIENDSHOME_ARRAY() {}
		
		/// <summary>
		/// Filled by Add during deserialization. Merging a second stream into the same wrapper
		/// leaves the rows from both streams in the list.
		/// </summary>
		private readonly System.Collections.Generic.List<CONFIG_FRIENDSHOME> _items = new System.Collections.Generic.List<CONFIG_FRIENDSHOME>();
		[ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<CONFIG_FRIENDSHOME> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields at the wrapper level are held here, separately from those kept by each
		/// CONFIG_FRIENDSHOME element.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
