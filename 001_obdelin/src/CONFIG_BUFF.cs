/*
 * Maps the protobuf message CONFIG_BUFF: required int id and type at tags 1 and 3, an optional int
 * time at tag 4 and four optional string columns, with unknown tags kept in an extension buffer so
 * a read-then-write keeps them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_BUFF")]
	public class CONFIG_BUFF : global::ProtoBuf.IExtensible {
		private int _id;
		/// <summary>
		/// type here is a required int, unlike the string type column of CONFIG_ACT_SHOP, and it is
		/// written even when 0.
		/// </summary>
		private int _type;
		/// <summary>
		/// time defaults to 0 and a 0 is omitted on write, so a missing tag 4 and an explicit 0
		/// read back identically.
		/// </summary>
		private int _time = default(int);
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// "" initializers match DefaultValue(""), so absent string columns read back as empty, not
		/// null.
		/// </summary>
		private string _name = "";
		private string _icon = "";
		private string _effect = "";
		private string _target = "";
		public CONFIG_BUFF() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name {
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Tag 3 as a varint gives key byte 0x18; a type of 2 is encoded as 0x18 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time {
			get { return _time; }
			set { _time = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string icon {
			get { return _icon; }
			set { _icon = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"effect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string effect {
			get { return _effect; }
			set { _effect = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string target {
			get { return _target; }
			set { _target = value; }
		}
		
		/// <summary>
		/// protobuf-net hook; createIfMissing true allocates the unknown-tag buffer on first use,
		/// false may return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
