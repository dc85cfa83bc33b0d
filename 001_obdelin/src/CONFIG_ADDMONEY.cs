/*
 * Maps the protobuf message CONFIG_ADDMONEY: a required int id at tag 1 and two optional string
 * columns at tags 2 and 3, with unknown tags kept in an extension buffer for round-tripping.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ADDMONEY")]
	public class CONFIG_ADDMONEY : global::ProtoBuf.IExtensible {
		private int _id;
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Both strings start as "", matching their DefaultValue(""), so an empty value is skipped
		/// on write and an absent tag reads back as "" rather than null.
		/// </summary>
		private string _crystal = "";
		private string _coin = "";
		public CONFIG_ADDMONEY() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string crystal {
			get { return _crystal; }
			set { _crystal = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string coin {
			get { return _coin; }
			set { _coin = value; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
