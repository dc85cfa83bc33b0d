/*
 * Maps the protobuf message CONFIG_ADVENTURE: an optional int id followed by 27 string columns on
 * tags 2 to 28. Sixteen of those columns form four blocks of gold, min, max and time columns whose
 * names carry an index 1 to 4, followed by award, power, pay and icon columns. Every column is
 * kept as text, so the class does no numeric parsing and no check that a min stays at or below its
 * max. Reads start from the parameterless constructor, whose field initializers leave absent
 * columns as empty strings, and tags the class does not know are kept in the extension buffer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ADVENTURE")]
	public class CONFIG_ADVENTURE : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Unlike the required id of CONFIG_ACT_SHOP or CONFIG_BUFF, this id is optional with a
		/// default of 0: a row with id 0 writes no tag 1, and a missing tag 1 reads back as 0, so
		/// the two cases cannot be told apart after a read.
		/// </summary>
		private int _id;
		/// <summary>
		/// Holds unrecognised tags from a read so they are written back on the next serialize;
		/// created lazily through the accessor at the bottom.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// All 27 strings default to "", agreeing with each DefaultValue("") attribute, so empty
		/// columns cost no bytes on the wire and missing ones never read back as null.
		/// </summary>
		private string _name = "";
		/// <summary>
		/// Each step block is four independent strings; nothing here ties step1min to step1max or
		/// any step to another, so a block may be partly filled and still serialize.
		/// </summary>
		private string _step1gold = "";
		private string _step1min = "";
		private string _step1max = "";
		private string _time1need = "";
		private string _step2gold = "";
		private string _step2min = "";
		private string _step2max = "";
		private string _time2need = "";
		private string _step3gold = "";
		private string _step3min = "";
		private string _step3max = "";
		private string _time3need = "";
		private string _step4gold = "";
		private string _step4min = "";
		private string _step4max = "";
		private string _time4need = "";
		private string _award123 = "";
		private string _awardnum = "";
		private string _award4 = "";
		private string _award4num = "";
		private string _fightpoint = "";
		private string _pay = "";
		private string _minpow = "";
		private string _maxpow = "";
		private string _needtime = "";
		private string _fiedicon = "";
		public CONFIG_ADVENTURE() {}
		
		/// <summary>
		/// With DefaultValue(default(int)) protobuf-net treats 0 as the default and skips it; an id
		/// of 12 is written as key 0x08 and varint 0x0C, and a negative id takes ten varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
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
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"step1gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step1gold {
			get { return _step1gold; }
			set { _step1gold = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"step1min", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step1min {
			get { return _step1min; }
			set { _step1min = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"step1max", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step1max {
			get { return _step1max; }
			set { _step1max = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time1need", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time1need {
			get { return _time1need; }
			set { _time1need = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"step2gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step2gold {
			get { return _step2gold; }
			set { _step2gold = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"step2min", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step2min {
			get { return _step2min; }
			set { _step2min = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"step2max", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step2max {
			get { return _step2max; }
			set { _step2max = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"time2need", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time2need {
			get { return _time2need; }
			set { _time2need = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"step3gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step3gold {
			get { return _step3gold; }
			set { _step3gold = value; }
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"step3min", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step3min {
			get { return _step3min; }
			set { _step3min = value; }
		}
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"step3max", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step3max {
			get { return _step3max; }
			set { _step3max = value; }
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"time3need", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time3need {
			get { return _time3need; }
			set { _time3need = value; }
		}
		/// <summary>
		/// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122. From tag
		/// 16, step4min, onward, (16 &lt;&lt; 3) = 128 needs a two-byte varint key, so each
		/// nonempty column from there to fiedicon costs one extra byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"step4gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step4gold {
			get { return _step4gold; }
			set { _step4gold = value; }
		}
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"step4min", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step4min {
			get { return _step4min; }
			set { _step4min = value; }
		}
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"step4max", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string step4max {
			get { return _step4max; }
			set { _step4max = value; }
		}
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"time4need", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string time4need {
			get { return _time4need; }
			set { _time4need = value; }
		}
		/// <summary>
		/// award123 with awardnum and award4 with award4num are separate strings; nothing here
		/// checks that a reward column and its paired count column are both set or agree in length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"award123", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string award123 {
			get { return _award123; }
			set { _award123 = value; }
		}
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"awardnum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string awardnum {
			get { return _awardnum; }
			set { _awardnum = value; }
		}
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"award4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string award4 {
			get { return _award4; }
			set { _award4 = value; }
		}
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"award4num", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string award4num {
			get { return _award4num; }
			set { _award4num = value; }
		}
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"fightpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fightpoint {
			get { return _fightpoint; }
			set { _fightpoint = value; }
		}
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"pay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pay {
			get { return _pay; }
			set { _pay = value; }
		}
		/// <summary>
		/// minpow and maxpow are two free strings with no ordering check between them, like the min
		/// and max columns of each step block.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"minpow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string minpow {
			get { return _minpow; }
			set { _minpow = value; }
		}
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"maxpow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string maxpow {
			get { return _maxpow; }
			set { _maxpow = value; }
		}
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"needtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string needtime {
			get { return _needtime; }
			set { _needtime = value; }
		}
		/// <summary>
		/// The highest tag in the message: its key (28 &lt;&lt; 3) | 2 = 226 is sent as the two
		/// bytes 0xE2 0x01, then the UTF-8 length and bytes of the string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"fiedicon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fiedicon {
			get { return _fiedicon; }
			set { _fiedicon = value; }
		}
		
		/// <summary>
		/// Returns the buffer of unknown tags, creating it only when createIfMissing is true;
		/// protobuf-net calls this during reads to store columns this class has no property for,
		/// and during writes to emit them again.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
	}
	
}
