/*
 * Container message holding CONFIG_ADVENTURE rows as the repeated items field at tag 1, one
 * length-delimited entry per row, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ADVENTURE_ARRAY")]
	public class CONFIG_ADVENTURE_ARRAY : global::ProtoBuf.IExtensible {
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly and getter-only: deserialization adds rows to this same list, so reading twice
		/// into one instance appends the second table to the first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_ADVENTURE> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_ADVENTURE>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_ADVENTURE> items {
			get { return _items; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
