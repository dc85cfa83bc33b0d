/*
 * Container message holding CONFIG_ADDMONEY rows as the repeated items field at tag 1, each row
 * written as its own length-delimited entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ADDMONEY_ARRAY")]
	public class CONFIG_ADDMONEY_ARRAY : global::ProtoBuf.IExtensible {
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The list instance is fixed at construction; deserializing appends to it, so callers
		/// needing a fresh table should read into a new CONFIG_ADDMONEY_ARRAY.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY> items {
			get { return _items; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
