/*
 * Defines protobuf-net message contracts for four kinds of configuration rows: CONFIG_ACTCARD,
 * CONFIG_ACTER, CONFIG_ACTIVITY and CONFIG_ACT_FIELD. Each row type is paired with an _ARRAY
 * wrapper whose only field is a repeated list of those rows under tag 1. A table is read by
 * deserializing the wrapper, which fills items in wire order, and is written the other way round.
 * The row classes keep plain fields behind get/set properties with no validation, so callers see
 * exactly what the stream carried. Each class also keeps an extension object, so fields with tags
 * it does not declare are held on to rather than dropped.
 */
namespace obdelin
{
  /// <summary>
  /// One row of the CONFIG_ACTCARD table: an integer key plus twelve optional strings. The strings
  /// are a description, three card/pic/price groups and a begin/end pair. Every string field starts
  /// as "", so a row built in code and a row read from a stream that omitted a field look the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACTCARD")]
  public class CONFIG_ACTCARD : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Backing field for the key, defaulting to 0. Because the member is required, 0 is still
    /// written, encoded as tag byte 0x08 followed by 0x00.
    /// </summary>
    private int _id;
    /// <summary>
    /// Each string backing field is initialized to "", matching its DefaultValue attribute.
    /// protobuf-net omits a field whose value equals that default, so an empty desc costs no bytes
    /// on the wire and reads back as "" again.
    /// </summary>
    private string _desc = "";
    private string _card1 = "";
    private string _pic1 = "";
    private string _price1 = "";
    private string _card2 = "";
    private string _pic2 = "";
    private string _price2 = "";
    private string _card3 = "";
    private string _pic3 = "";
    private string _price3 = "";
    private string _begin = "";
    private string _end = "";
    /// <summary>
    /// Holds fields from the stream whose tags this class does not declare. It stays null until
    /// protobuf-net or a caller asks GetExtensionObject to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 1, required, varint encoding. For example, id = 5 is written as 0x08 0x05, while a
    /// negative id such as -1 is sign-extended to 64 bits and takes ten bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"card1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card1
    {
      get { return _card1; }
      set { _card1 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pic1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pic1
    {
      get { return _pic1; }
      set { _pic1 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string price1
    {
      get { return _price1; }
      set { _price1 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"card2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card2
    {
      get { return _card2; }
      set { _card2 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pic2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pic2
    {
      get { return _pic2; }
      set { _pic2 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"price2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string price2
    {
      get { return _price2; }
      set { _price2 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"card3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card3
    {
      get { return _card3; }
      set { _card3 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pic3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pic3
    {
      get { return _pic3; }
      set { _pic3 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"price3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string price3
    {
      get { return _price3; }
      set { _price3 = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string begin
    {
      get { return _begin; }
      set { _begin = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end
    {
      get { return _end; }
      set { _end = value; }
    }
    /// <summary>
    /// Explicit IExtensible implementation, reachable only through the interface. It defers to
    /// protobuf-net's Extensible helper and passes the field by ref, so the helper can create and
    /// store a buffer on first request when createIfMissing is true. With false it returns whatever
    /// is stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper message for a whole CONFIG_ACTCARD table. On the wire it is just repeated occurrences
  /// of tag 1, each holding a length-delimited CONFIG_ACTCARD.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACTCARD_ARRAY")]
  public class CONFIG_ACTCARD_ARRAY : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The list is created once and the field is readonly, so items never returns null and
    /// deserialization adds rows to this same instance. There is no setter, so callers replace
    /// contents with Clear and Add rather than by assignment. Reading into a wrapper that already
    /// holds rows appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_ACTCARD> _items = new global::System.Collections.Generic.List<CONFIG_ACTCARD>();
    /// <summary>
    /// Repeated message field with no IsRequired or default, so an empty list writes nothing. Rows
    /// keep their stream order, meaning items[0] is the first row read. Duplicate ids are not
    /// detected here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_ACTCARD> items
    {
      get { return _items; }
    }
  
    /// <summary>
    /// The same unknown-field store as in the row classes, here for any wrapper-level tags other
    /// than 1.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One row of the CONFIG_ACTER table: an int ID under tag 1, four optional ints and fifteen
  /// optional strings, for twenty tags in all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACTER")]
  public class CONFIG_ACTER : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The key is ID in capitals, both in C# and in the contract Name, unlike the lower-case id of
    /// the other three row classes.
    /// </summary>
    private int _ID;
    private string _name = "";
    private string _desc = "";
    private string _feeldesc = "";
    private string _route = "";
    private string _flip = "";
    /// <summary>
    /// These four int fields have no initializer and so default to 0, matching
    /// DefaultValue(default(int)) on their properties.
    /// </summary>
    private int _close;
    private int _open;
    private int _angry;
    private int _happy;
    private string _nameicon = "";
    private string _vangry = "";
    private string _vnormal = "";
    private string _vrelax = "";
    private string _vsad = "";
    private string _vhappy = "";
    private string _decorations = "";
    private string _position = "";
    private string _flipf = "";
    private string _ugly = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 1, required, so ID is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"feeldesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string feeldesc
    {
      get { return _feeldesc; }
      set { _feeldesc = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string route
    {
      get { return _route; }
      set { _route = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"flip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string flip
    {
      get { return _flip; }
      set { _flip = value; }
    }
    /// <summary>
    /// Optional int with default 0, so protobuf-net writes close only when it is non-zero. A stored
    /// 0 and an absent field therefore read back identically. For example, close = 3 is written as
    /// 0x38 0x03, where 0x38 is (7 &lt;&lt; 3) | 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"close", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int close
    {
      get { return _close; }
      set { _close = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int open
    {
      get { return _open; }
      set { _open = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"angry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int angry
    {
      get { return _angry; }
      set { _angry = value; }
    }
    /// <summary>
    /// happy at tag 10 is the last of the int group; tags 7 to 10 are the only varint fields in
    /// this class besides ID.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"happy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int happy
    {
      get { return _happy; }
      set { _happy = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nameicon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nameicon
    {
      get { return _nameicon; }
      set { _nameicon = value; }
    }
    /// <summary>
    /// Tags 12 through 16 hold the five v-prefixed strings. The run ends at 16, the first tag that
    /// no longer fits in one byte.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vangry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vangry
    {
      get { return _vangry; }
      set { _vangry = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"vnormal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vnormal
    {
      get { return _vnormal; }
      set { _vnormal = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"vrelax", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vrelax
    {
      get { return _vrelax; }
      set { _vrelax = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"vsad", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vsad
    {
      get { return _vsad; }
      set { _vsad = value; }
    }
    /// <summary>
    /// vhappy at tag 16 needs a two-byte tag. (16 &lt;&lt; 3) | 2 = 130, written as the varint 0x82
    /// 0x01, so each set value costs one byte more than fields 1 to 15 do.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"vhappy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string vhappy
    {
      get { return _vhappy; }
      set { _vhappy = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"decorations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorations
    {
      get { return _decorations; }
      set { _decorations = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string position
    {
      get { return _position; }
      set { _position = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"flipf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string flipf
    {
      get { return _flipf; }
      set { _flipf = value; }
    }
    /// <summary>
    /// ugly at tag 20 is the highest tag in CONFIG_ACTER. Reusing any existing number for a new
    /// field would make old streams decode into the wrong property.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ugly", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ugly
    {
      get { return _ugly; }
      set { _ugly = value; }
    }
    /// <summary>
    /// The same lazy unknown-field accessor as in CONFIG_ACTCARD.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper for the CONFIG_ACTER table, the same shape as CONFIG_ACTCARD_ARRAY: one repeated
  /// message field at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACTER_ARRAY")]
  public class CONFIG_ACTER_ARRAY : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Readonly list that is never null and is appended to in stream order by deserialization. No
    /// lookup by ID is kept here, so finding a row by ID means scanning items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_ACTER> _items = new global::System.Collections.Generic.List<CONFIG_ACTER>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_ACTER> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One row of the CONFIG_ACTIVITY table: id plus two required strings, type and event, followed
  /// by twenty optional strings from tag 4 to tag 23.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACTIVITY")]
  public class CONFIG_ACTIVITY : global::ProtoBuf.IExtensible
  {
    
    private int _id;
    /// <summary>
    /// _type and _event have no initializer, so a freshly constructed CONFIG_ACTIVITY holds null in
    /// both until they are set or read from a stream. Every other string field in this class starts
    /// as "".
    /// </summary>
    private string _type;
    private string _event;
    private string _info = "";
    private string _button = "";
    private string _buttonicon = "";
    private string _notice = "";
    private string _noticeui = "";
    private string _exchange = "";
    private string _drop = "";
    private string _dropitem = "";
    private string _begin = "";
    private string _end = "";
    private string _dungeon = "";
    private string _map = "";
    private string _fieldid = "";
    private string _cardzero = "";
    private string _cardzeros = "";
    private string _pricezero = "";
    private string _cardon = "";
    private string _cardact = "";
    private string _cardsact = "";
    private string _priceact = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Required string at tag 2 with no DefaultValue, so an empty value is still written as 0x12
    /// 0x00 rather than skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string @event
    {
      get { return _event; }
      set { _event = value; }
    }
    /// <summary>
    /// From tag 4 on, every field is an optional string defaulting to "" and is skipped on write
    /// when empty.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"button", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string button
    {
      get { return _button; }
      set { _button = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buttonicon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buttonicon
    {
      get { return _buttonicon; }
      set { _buttonicon = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"noticeui", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string noticeui
    {
      get { return _noticeui; }
      set { _noticeui = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"exchange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string exchange
    {
      get { return _exchange; }
      set { _exchange = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"drop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string drop
    {
      get { return _drop; }
      set { _drop = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dropitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dropitem
    {
      get { return _dropitem; }
      set { _dropitem = value; }
    }
    /// <summary>
    /// begin and end sit at tags 12 and 13, the same numbers CONFIG_ACTCARD uses for its begin and
    /// end. The two messages are still separate types and share nothing at run time.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string begin
    {
      get { return _begin; }
      set { _begin = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end
    {
      get { return _end; }
      set { _end = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dungeon
    {
      get { return _dungeon; }
      set { _dungeon = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string map
    {
      get { return _map; }
      set { _map = value; }
    }
    /// <summary>
    /// fieldid at tag 16 is the first field here with a two-byte tag, 0x82 0x01, as with vhappy in
    /// CONFIG_ACTER.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"fieldid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string fieldid
    {
      get { return _fieldid; }
      set { _fieldid = value; }
    }
    /// <summary>
    /// Tags 17 to 23 are seven further card and price strings. Like price1 in CONFIG_ACTCARD, they
    /// are carried as text, with no numeric checks here.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"cardzero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardzero
    {
      get { return _cardzero; }
      set { _cardzero = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"cardzeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardzeros
    {
      get { return _cardzeros; }
      set { _cardzeros = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"pricezero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pricezero
    {
      get { return _pricezero; }
      set { _pricezero = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"cardon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardon
    {
      get { return _cardon; }
      set { _cardon = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"cardact", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardact
    {
      get { return _cardact; }
      set { _cardact = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"cardsact", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardsact
    {
      get { return _cardsact; }
      set { _cardsact = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"priceact", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string priceact
    {
      get { return _priceact; }
      set { _priceact = value; }
    }
    /// <summary>
    /// The unknown-field accessor, as in the other row classes.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper for the CONFIG_ACTIVITY table: repeated CONFIG_ACTIVITY messages at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACTIVITY_ARRAY")]
  public class CONFIG_ACTIVITY_ARRAY : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Never null, and rows are added in stream order. Two rows with the same id both stay in the
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_ACTIVITY> _items = new global::System.Collections.Generic.List<CONFIG_ACTIVITY>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_ACTIVITY> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One row of the CONFIG_ACT_FIELD table: an int id and twenty optional strings at tags 2 through
  /// 21.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACT_FIELD")]
  public class CONFIG_ACT_FIELD : global::ProtoBuf.IExtensible
  {
    
    private int _id;
    private string _name = "";
    private string _desc = "";
    /// <summary>
    /// num and size are carried as text like the other strings; this class does no parsing of them,
    /// so an empty or malformed value passes through unchanged.
    /// </summary>
    private string _num = "";
    private string _mapname = "";
    private string _build = "";
    private string _unlock = "";
    private string _size = "";
    private string _map = "";
    private string _mapmain = "";
    private string _start = "";
    private string _end = "";
    private string _unlockText = "";
    private string _gifttype = "";
    private string _gift = "";
    private string _sfight = "";
    private string _boss = "";
    private string _illustration = "";
    private string _fog = "";
    private string _pics = "";
    private string _picb = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 1, required, varint. For example, id 300 is written as 0x08 0xAC 0x02: the low seven
    /// bits 0x2C gain the continuation bit to give 0xAC, and 300 &gt;&gt; 7 = 2 follows.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string num
    {
      get { return _num; }
      set { _num = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mapname
    {
      get { return _mapname; }
      set { _mapname = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"build", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string build
    {
      get { return _build; }
      set { _build = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unlock
    {
      get { return _unlock; }
      set { _unlock = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string size
    {
      get { return _size; }
      set { _size = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string map
    {
      get { return _map; }
      set { _map = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mapmain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mapmain
    {
      get { return _mapmain; }
      set { _mapmain = value; }
    }
    /// <summary>
    /// start and end at tags 11 and 12 form this table's pair, while the other tables name theirs
    /// begin and end. Code that reads such a pair across classes cannot rely on one property name.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string start
    {
      get { return _start; }
      set { _start = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string end
    {
      get { return _end; }
      set { _end = value; }
    }
    /// <summary>
    /// unlockText is the only mixed-case name in these contracts, and its Name string keeps that
    /// casing on the wire.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"unlockText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unlockText
    {
      get { return _unlockText; }
      set { _unlockText = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gifttype", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gifttype
    {
      get { return _gifttype; }
      set { _gifttype = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gift
    {
      get { return _gift; }
      set { _gift = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"sfight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sfight
    {
      get { return _sfight; }
      set { _sfight = value; }
    }
    /// <summary>
    /// boss at tag 17, like every field from sfight at 16 to picb at 21, carries a two-byte tag.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string boss
    {
      get { return _boss; }
      set { _boss = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"illustration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string illustration
    {
      get { return _illustration; }
      set { _illustration = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"fog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string fog
    {
      get { return _fog; }
      set { _fog = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string pics
    {
      get { return _pics; }
      set { _pics = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"picb", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string picb
    {
      get { return _picb; }
      set { _picb = value; }
    }
    /// <summary>
    /// The same unknown-field accessor as in the other row classes.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper for CONFIG_ACT_FIELD rows: one repeated message field at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_ACT_FIELD_ARRAY")]
  public class CONFIG_ACT_FIELD_ARRAY : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Readonly and never null, with rows in the order they were read; duplicates by id are kept
    /// as-is.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CONFIG_ACT_FIELD> _items = new global::System.Collections.Generic.List<CONFIG_ACT_FIELD>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CONFIG_ACT_FIELD> items
    {
      get { return _items; }
    }
  
    /// <summary>
    /// Unknown-field store for the wrapper, created lazily through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
