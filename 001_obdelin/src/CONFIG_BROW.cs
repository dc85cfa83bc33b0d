/*
 * Maps the protobuf message CONFIG_BROW: a required int id and seven optional string columns on
 * tags 2 to 8. After a desc column come two parallel groups of three, a value column, a position
 * column and a flip column, one group suffixed e and one suffixed m. All seven are plain strings,
 * so the class parses no coordinates or flags, and unknown tags are kept in the extension buffer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_BROW")]
	public class CONFIG_BROW : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Required: written on every serialize even when 0, as key byte 0x08 followed by the
		/// varint value.
		/// </summary>
		private int _id;
		/// <summary>
		/// Stays null until protobuf-net asks the accessor below to create it while storing
		/// unrecognised tags.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// "" initializers match DefaultValue(""), so an empty column is omitted on write; an
		/// explicit empty string and a missing tag therefore read back the same.
		/// </summary>
		private string _desc = "";
		private string _eye = "";
		/// <summary>
		/// positione and flipe are free text with no format enforced; an unparseable value passes
		/// through serialization unchanged.
		/// </summary>
		private string _positione = "";
		private string _flipe = "";
		private string _mouth = "";
		private string _positionm = "";
		private string _flipm = "";
		public CONFIG_BROW() {}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc {
			get { return _desc; }
			set { _desc = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eye", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eye {
			get { return _eye; }
			set { _eye = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"positione", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string positione {
			get { return _positione; }
			set { _positione = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flipe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string flipe {
			get { return _flipe; }
			set { _flipe = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mouth", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mouth {
			get { return _mouth; }
			set { _mouth = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"positionm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string positionm {
			get { return _positionm; }
			set { _positionm = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"flipm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string flipm {
			get { return _flipm; }
			set { _flipm = value; }
		}
		
		/// <summary>
		/// Explicit protobuf-net hook; createIfMissing true allocates the extension buffer on first
		/// use, false may return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
