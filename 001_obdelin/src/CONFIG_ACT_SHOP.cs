/*
 * Holds one row of the protobuf message CONFIG_ACT_SHOP: an int id plus ten string columns, each
 * mapped by protobuf-net to a fixed tag from 1 to 11. Reading a message runs the parameterless
 * constructor first, so the field initializers give any column absent from the payload an empty
 * string rather than null. Tags this class has no property for are kept in an extension buffer, so
 * a read-then-write pass carries them through.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACT_SHOP")]
	public class CONFIG_ACT_SHOP : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Required, so it is written even when 0; with TwosComplement an id of 7 goes out as key
		/// byte 0x08 then 0x07, while any negative id takes a ten-byte varint.
		/// </summary>
		private int _id;
		/// <summary>
		/// Buffer for unrecognised tags seen while reading; it stays null until the extension
		/// accessor at the bottom is asked to create it.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Empty-string initializers match the DefaultValue("") attributes below, so an empty
		/// column is left out on write and reads back as "" rather than null.
		/// </summary>
		private string _itemid = "";
		private string _name = "";
		private string _type = "";
		private string _star = "";
		private string _price = "";
		private string _times = "";
		private string _num = "";
		private string _refresh = "";
		private string _btime = "";
		private string _etime = "";
		public CONFIG_ACT_SHOP() {}
		
		/// <summary>
		/// Tag numbers, not property order, fix the wire layout; renumbering a tag breaks reading
		/// of payloads already written with the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string itemid {
			get { return _itemid; }
			set { _itemid = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name {
			get { return _name; }
			set { _name = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string type {
			get { return _type; }
			set { _type = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string star {
			get { return _star; }
			set { _star = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string price {
			get { return _price; }
			set { _price = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string times {
			get { return _times; }
			set { _times = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string num {
			get { return _num; }
			set { _num = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string refresh {
			get { return _refresh; }
			set { _refresh = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"btime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string btime {
			get { return _btime; }
			set { _btime = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"etime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string etime {
			get { return _etime; }
			set { _etime = value; }
		}
		
		/// <summary>
		/// Called by protobuf-net; with createIfMissing true it allocates the buffer in
		/// extensionObject on first use, with false it returns whatever exists, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
