/*
 * Container message holding CONFIG_BUBBLE rows as the repeated items field at tag 1, in list
 * order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_BUBBLE_ARRAY")]
	public class CONFIG_BUBBLE_ARRAY : global::ProtoBuf.IExtensible {
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and getter-only, so deserialization appends into this same list; reusing an
		/// instance accumulates rows.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BUBBLE>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> items {
			get { return _items; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
