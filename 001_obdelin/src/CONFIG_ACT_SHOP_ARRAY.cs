/*
 * Container message that carries a whole CONFIG_ACT_SHOP table as the repeated items field at tag
 * 1, one length-delimited entry per row, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACT_SHOP_ARRAY")]
	public class CONFIG_ACT_SHOP_ARRAY : global::ProtoBuf.IExtensible {
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly with no setter: protobuf-net fills it by adding to this same list, so reading
		/// into an existing instance appends rows, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_ACT_SHOP> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_ACT_SHOP>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_ACT_SHOP> items {
			get { return _items; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
