/*
 * Container message holding CONFIG_BROW rows as the repeated items field at tag 1, each row its
 * own length-delimited entry.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_BROW_ARRAY")]
	public class CONFIG_BROW_ARRAY : global::ProtoBuf.IExtensible {
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Readonly list filled by appending during deserialization; reading into a reused instance
		/// adds to its rows rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<obdelin.CONFIG_BROW> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_BROW>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<obdelin.CONFIG_BROW> items {
			get { return _items; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
