/*
 * Defines protobuf-net data contracts for several configuration tables, each as a row class paired
 * with an _ARRAY wrapper whose single repeated field, tag 1, holds the rows. A caller deserializes
 * a wrapper from bytes, and protobuf-net fills its items list with one row object per encoded
 * record. Serializing walks the same path in reverse. Every class keeps its own unknown-field
 * store through IExtensible, so tags these classes do not declare survive a read-then-write round
 * trip. The classes share no state with each other. The one rule that binds them to their data is
 * that each ProtoMember tag number must match whatever wrote the bytes.
 */
namespace obdelin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_NPCTALK")]
  public partial class CONFIG_NPCTALK : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Row of 28 optional string fields, tagged 1 through 28. Each backing field starts at "" and
    /// the property carries DefaultValue(""), so protobuf-net omits a field holding "" when
    /// writing, and a field absent from the input keeps "" on read. As a result, an empty string
    /// and a missing value look the same after a round trip. The class is partial, so members
    /// declared in another part of the same class can sit alongside these.
    /// </summary>
    private string _id = "";
    /// <summary>
    /// The wire identifies a field by the tag number in this attribute, not by the property name or
    /// its position. Renumbering a member makes existing bytes land in the wrong property or in the
    /// extension store. DataFormat.Default on a string means a length-delimited UTF-8 value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Tag 2. The numbered fields start at tag 3, so npcN always carries tag N + 2: npc1 is 3 and
    /// npc26 is 28.
    /// </summary>
    private string _girl = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"girl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string girl
    {
      get { return _girl; }
      set { _girl = value; }
    }
    private string _npc1 = "";
    /// <summary>
    /// A string's key byte is (tag &lt;&lt; 3) | 2, where 2 is the length-delimited wire type. For
    /// npc1, tag 3, that gives 26, which fits in one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc1
    {
      get { return _npc1; }
      set { _npc1 = value; }
    }
    private string _npc2 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"npc2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc2
    {
      get { return _npc2; }
      set { _npc2 = value; }
    }
    private string _npc3 = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"npc3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc3
    {
      get { return _npc3; }
      set { _npc3 = value; }
    }
    private string _npc4 = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"npc4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc4
    {
      get { return _npc4; }
      set { _npc4 = value; }
    }
    private string _npc5 = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"npc5", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc5
    {
      get { return _npc5; }
      set { _npc5 = value; }
    }
    private string _npc6 = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"npc6", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc6
    {
      get { return _npc6; }
      set { _npc6 = value; }
    }
    private string _npc7 = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"npc7", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc7
    {
      get { return _npc7; }
      set { _npc7 = value; }
    }
    private string _npc8 = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"npc8", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc8
    {
      get { return _npc8; }
      set { _npc8 = value; }
    }
    private string _npc9 = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"npc9", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc9
    {
      get { return _npc9; }
      set { _npc9 = value; }
    }
    private string _npc10 = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"npc10", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc10
    {
      get { return _npc10; }
      set { _npc10 = value; }
    }
    private string _npc11 = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"npc11", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc11
    {
      get { return _npc11; }
      set { _npc11 = value; }
    }
    private string _npc12 = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"npc12", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc12
    {
      get { return _npc12; }
      set { _npc12 = value; }
    }
    /// <summary>
    /// npc13 has tag 15, whose key is (15 &lt;&lt; 3) | 2 = 122. That is the last key in this row
    /// that fits in a single varint byte.
    /// </summary>
    private string _npc13 = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"npc13", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc13
    {
      get { return _npc13; }
      set { _npc13 = value; }
    }
    /// <summary>
    /// npc14 has tag 16, whose key is (16 &lt;&lt; 3) | 2 = 130. That exceeds 127, so the key takes
    /// two varint bytes, and every non-empty field from here on costs one extra byte over the
    /// earlier ones.
    /// </summary>
    private string _npc14 = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"npc14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc14
    {
      get { return _npc14; }
      set { _npc14 = value; }
    }
    private string _npc15 = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"npc15", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc15
    {
      get { return _npc15; }
      set { _npc15 = value; }
    }
    private string _npc16 = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"npc16", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc16
    {
      get { return _npc16; }
      set { _npc16 = value; }
    }
    private string _npc17 = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"npc17", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc17
    {
      get { return _npc17; }
      set { _npc17 = value; }
    }
    private string _npc18 = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"npc18", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc18
    {
      get { return _npc18; }
      set { _npc18 = value; }
    }
    private string _npc19 = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"npc19", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc19
    {
      get { return _npc19; }
      set { _npc19 = value; }
    }
    private string _npc20 = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"npc20", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc20
    {
      get { return _npc20; }
      set { _npc20 = value; }
    }
    private string _npc21 = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"npc21", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc21
    {
      get { return _npc21; }
      set { _npc21 = value; }
    }
    private string _npc22 = "";
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"npc22", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc22
    {
      get { return _npc22; }
      set { _npc22 = value; }
    }
    private string _npc23 = "";
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"npc23", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc23
    {
      get { return _npc23; }
      set { _npc23 = value; }
    }
    private string _npc24 = "";
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"npc24", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc24
    {
      get { return _npc24; }
      set { _npc24 = value; }
    }
    private string _npc25 = "";
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"npc25", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc25
    {
      get { return _npc25; }
      set { _npc25 = value; }
    }
    private string _npc26 = "";
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"npc26", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc26
    {
      get { return _npc26; }
      set { _npc26 = value; }
    }
    /// <summary>
    /// Holds fields read from input whose tags no property here claims, so they can be written back
    /// out unchanged. It stays null until protobuf-net requests it with createIfMissing set to
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the store is reachable only through the IExtensible interface,
    /// not the public surface of the row. Extensible.GetExtensionObject receives the field by ref
    /// so it can create the store in place on first need and return the same one afterwards.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_NPCTALK_ARRAY")]
  public partial class CONFIG_NPCTALK_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and is readonly behind a getter-only property, so protobuf-net adds
    /// decoded rows to this existing list rather than assigning a new one. Deserializing into an
    /// instance that already holds rows therefore appends to them. After reading input with no tag
    /// 1, items is an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_NPCTALK> _items = new global::System.Collections.Generic.List<CONFIG_NPCTALK>();
    /// <summary>
    /// Tag 1 is repeated: each row is written as its own length-delimited entry carrying that tag,
    /// in list order. An empty list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_NPCTALK> items
    {
      get { return _items; }
    }

    /// <summary>
    /// Separate from the rows' own stores; it keeps only unknown tags found at the wrapper level.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ONEDRAW")]
  public partial class CONFIG_ONEDRAW : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Row with three required members (id, begin and end, tags 1 to 3) followed by seven optional
    /// strings at tags 4 to 10. The optional strings follow the same "" default rule as
    /// CONFIG_NPCTALK.
    /// </summary>
    private int _id;
    /// <summary>
    /// IsRequired = true means id is written every time, even when it is 0. TwosComplement encodes
    /// it as a plain varint, so a non-negative id such as 5 takes one byte after the key, while any
    /// negative id such as -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Has no initializer, so a new instance holds null here until it is assigned or read from
    /// input. The optional strings below start as "" instead. Being required, the value is written
    /// without any default-value check.
    /// </summary>
    private string _begin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string begin
    {
      get { return _begin; }
      set { _begin = value; }
    }
    /// <summary>
    /// Like begin, end starts as null on a new instance rather than "", so code reading it from an
    /// instance built in memory must allow for null.
    /// </summary>
    private string _end;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end
    {
      get { return _end; }
      set { _end = value; }
    }
    /// <summary>
    /// Tags 4 to 10 are optional strings. A field left at "" is not written, and a field missing
    /// from the input reads back as "".
    /// </summary>
    private string _wallstand = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wallstand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string wallstand
    {
      get { return _wallstand; }
      set { _wallstand = value; }
    }
    private string _forwardsmall = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forwardsmall", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string forwardsmall
    {
      get { return _forwardsmall; }
      set { _forwardsmall = value; }
    }
    private string _forwardbig = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forwardbig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string forwardbig
    {
      get { return _forwardbig; }
      set { _forwardbig = value; }
    }
    private string _walluse = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"walluse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string walluse
    {
      get { return _walluse; }
      set { _walluse = value; }
    }
    private string _background = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"background", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string background
    {
      get { return _background; }
      set { _background = value; }
    }
    private string _ground1 = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ground1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ground1
    {
      get { return _ground1; }
      set { _ground1 = value; }
    }
    private string _ground2 = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ground2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ground2
    {
      get { return _ground2; }
      set { _ground2 = value; }
    }
    /// <summary>
    /// Unknown-tag store for this row, created lazily in the same way as the one in CONFIG_NPCTALK.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ONEDRAW_ARRAY")]
  public partial class CONFIG_ONEDRAW_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list filled in place by protobuf-net, so reading into a populated wrapper appends
    /// rows instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_ONEDRAW> _items = new global::System.Collections.Generic.List<CONFIG_ONEDRAW>();
    /// <summary>
    /// Repeated tag 1, one length-delimited entry per CONFIG_ONEDRAW row.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_ONEDRAW> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_PLAYERLV")]
  public partial class CONFIG_PLAYERLV : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Row of four required integers at tags 1 to 4 and one optional string at tag 5. The integers
    /// are always written, so a zero reward still appears on the wire.
    /// </summary>
    private int _playerlv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int playerlv
    {
      get { return _playerlv; }
      set { _playerlv = value; }
    }
    /// <summary>
    /// Because needexp is required, a value of 0 is still emitted: key byte (2 &lt;&lt; 3) | 0 =
    /// 16, then value byte 0, two bytes in all.
    /// </summary>
    private int _needexp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"needexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int needexp
    {
      get { return _needexp; }
      set { _needexp = value; }
    }
    /// <summary>
    /// TwosComplement varint encoding. For example, 300 is 0b100101100. Its low seven bits,
    /// 0101100, are sent first with the continuation bit set (0xAC), followed by the remaining bits
    /// 10 (0x02).
    /// </summary>
    private int _rewardmoney;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rewardmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rewardmoney
    {
      get { return _rewardmoney; }
      set { _rewardmoney = value; }
    }
    /// <summary>
    /// Same encoding as rewardmoney at tag 4. A negative value would take ten bytes after the key.
    /// </summary>
    private int _rewardgem;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rewardgem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rewardgem
    {
      get { return _rewardgem; }
      set { _rewardgem = value; }
    }
    /// <summary>
    /// The only optional member of this row. When empty it is omitted on write, and it reads back
    /// as "" when absent.
    /// </summary>
    private string _rewarditem = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewarditem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewarditem
    {
      get { return _rewarditem; }
      set { _rewarditem = value; }
    }
    /// <summary>
    /// Keeps unknown tags of a level row for round trips, and is created only when first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_PLAYERLV_ARRAY")]
  public partial class CONFIG_PLAYERLV_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list of CONFIG_PLAYERLV rows under repeated tag 1. Protobuf-net appends into it, so
    /// a wrapper reused for a second read accumulates rows from both.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_PLAYERLV> _items = new global::System.Collections.Generic.List<CONFIG_PLAYERLV>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_PLAYERLV> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_RANK")]
  public partial class CONFIG_RANK : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Row with a required integer id at tag 1 and four optional strings at tags 2 to 5.
    /// </summary>
    private int _id;
    /// <summary>
    /// Written every time, including 0, as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Optional string at tag 2 with the "" default. Setting it to "" removes it from the encoded
    /// output.
    /// </summary>
    private string _g = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"g", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string g
    {
      get { return _g; }
      set { _g = value; }
    }
    /// <summary>
    /// Tags 3 to 5 follow the same optional rule. The wire sees only the tag numbers, so these
    /// property names can change without affecting stored data.
    /// </summary>
    private string _numg = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"numg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string numg
    {
      get { return _numg; }
      set { _numg = value; }
    }
    private string _bg = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bg
    {
      get { return _bg; }
      set { _bg = value; }
    }
    private string _numbg = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numbg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string numbg
    {
      get { return _numbg; }
      set { _numbg = value; }
    }
    /// <summary>
    /// Store for tags not declared in this row, created lazily through the explicit IExtensible
    /// method.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_RANK_ARRAY")]
  public partial class CONFIG_RANK_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list under repeated tag 1, filled by appending. It is empty, never null, when the
    /// input has no rows.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_RANK> _items = new global::System.Collections.Generic.List<CONFIG_RANK>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_RANK> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_RECHARGE")]
  public partial class CONFIG_RECHARGE : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Row with a required integer id at tag 1 and seven optional strings at tags 2 to 8. Fields
    /// such as num and times are held as text, so a caller that needs a number must parse them and
    /// decide what "" means, since "" is also what a missing field reads as.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Optional string at tag 2. It is stored and encoded as text, not as an integer.
    /// </summary>
    private string _rmb = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rmb
    {
      get { return _rmb; }
      set { _rmb = value; }
    }
    private string _num = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string num
    {
      get { return _num; }
      set { _num = value; }
    }
    private string _send = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"send", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string send
    {
      get { return _send; }
      set { _send = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _sendtext = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sendtext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sendtext
    {
      get { return _sendtext; }
      set { _sendtext = value; }
    }
    /// <summary>
    /// Optional text at tag 7. Its value is never interpreted in this class.
    /// </summary>
    private string _times = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string times
    {
      get { return _times; }
      set { _times = value; }
    }
    /// <summary>
    /// Tag 8 is the highest tag in this row, so every key here still fits in one byte.
    /// </summary>
    private string _platform = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    /// <summary>
    /// Unknown-tag store for a recharge row, created on first request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_RECHARGE_ARRAY")]
  public partial class CONFIG_RECHARGE_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list of CONFIG_RECHARGE rows under repeated tag 1, appended to during
    /// deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_RECHARGE> _items = new global::System.Collections.Generic.List<CONFIG_RECHARGE>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_RECHARGE> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_RESOURCE")]
  public partial class CONFIG_RESOURCE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Row mixing two required integers (id at tag 1, cansell at tag 9), one optional integer (gift
    /// at tag 4) and thirteen optional strings, spread over tags 1 to 16. Required and optional
    /// members are interleaved by tag, so the tag numbers, not their grouping, decide the wire
    /// layout.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _type = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The default is default(int), that is 0, and DefaultValue says the same. A gift of 0 is
    /// therefore not written, and a missing tag 4 reads back as 0. A stored 0 and an absent value
    /// cannot be told apart.
    /// </summary>
    private int _gift = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gift
    {
      get { return _gift; }
      set { _gift = value; }
    }
    private string _info = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private string _star = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string star
    {
      get { return _star; }
      set { _star = value; }
    }
    private string _price = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// Unlike gift, cansell is required, so it is written even when 0. A reader therefore always
    /// finds tag 9 in bytes produced by this class.
    /// </summary>
    private int _cansell;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"cansell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cansell
    {
      get { return _cansell; }
      set { _cansell = value; }
    }
    /// <summary>
    /// Optional string at tag 10. Like price, it is text here, and "" stands both for empty and for
    /// missing.
    /// </summary>
    private string _gold = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _bosom = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bosom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bosom
    {
      get { return _bosom; }
      set { _bosom = value; }
    }
    private string _score = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string score
    {
      get { return _score; }
      set { _score = value; }
    }
    private string _classify = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"classify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string classify
    {
      get { return _classify; }
      set { _classify = value; }
    }
    private string _funlock = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"funlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string funlock
    {
      get { return _funlock; }
      set { _funlock = value; }
    }
    /// <summary>
    /// Tag 16 gives the key (16 &lt;&lt; 3) | 2 = 130, which needs two varint bytes. Tags 1 to 15
    /// in this row need only one.
    /// </summary>
    private string _getway = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"getway", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string getway
    {
      get { return _getway; }
      set { _getway = value; }
    }
    /// <summary>
    /// Keeps any tags above 16, or other undeclared tags, found in a resource row so they are
    /// written back out. It is null until protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
