/*
 * Maps the protobuf message CONFIG_BUBBLE, mixing four int columns with six string columns on tags
 * 1 to 10. Field declaration order here differs from tag order; only the ProtoMember tags decide
 * the wire layout, so reordering fields is harmless while changing a tag number is not. Unknown
 * tags are kept in the extension buffer for round-tripping.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_BUBBLE")]
	public class CONFIG_BUBBLE : global::ProtoBuf.IExtensible {
		/// <summary>
		/// id and chai are required, so both are written even when 0; time and speed are optional
		/// with default 0 and are skipped when they hold 0.
		/// </summary>
		private int _id;
		private int _chai;
		/// <summary>
		/// The explicit default(int) initializers agree with DefaultValue(default(int)) below, so a
		/// missing tag 6 or 7 reads back as 0, same as a written 0.
		/// </summary>
		private int _time = default(int);
		private int _speed = default(int);
		/// <summary>
		/// Created lazily through the accessor at the bottom when a read meets tags this class does
		/// not map.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Six strings start as "", matching DefaultValue(""), so empty columns are omitted on
		/// write and absent ones never read back as null.
		/// </summary>
		private string _kuang = "";
		private string _name1 = "";
		private string _name2 = "";
		private string _offset1 = "";
		private string _offset2 = "";
		private string _info = "";
		public CONFIG_BUBBLE() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kuang", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string kuang {
			get { return _kuang; }
			set { _kuang = value; }
		}
		/// <summary>
		/// Sits between two string tags; a chai of 3 is written as key 0x18, that is (3 &lt;&lt; 3)
		/// | 0, then 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"chai", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chai {
			get { return _chai; }
			set { _chai = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name1 {
			get { return _name1; }
			set { _name1 = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name2 {
			get { return _name2; }
			set { _name2 = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time {
			get { return _time; }
			set { _time = value; }
		}
		/// <summary>
		/// TwosComplement means a negative speed such as -1 is not zigzag-encoded and takes ten
		/// varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int speed {
			get { return _speed; }
			set { _speed = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"offset1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string offset1 {
			get { return _offset1; }
			set { _offset1 = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"offset2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string offset2 {
			get { return _offset2; }
			set { _offset2 = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info {
			get { return _info; }
			set { _info = value; }
		}
		
		/// <summary>
		/// protobuf-net hook; createIfMissing true allocates the unknown-tag buffer on first use,
		/// false returns it as is.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
