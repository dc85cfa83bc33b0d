/*
 * Defines protobuf-net message contracts for seven configuration record types (CHOOSE, CLOTHES,
 * COORDINATE, DORM, EGG, EGGCOST, ELEMENT), each paired with an _ARRAY wrapper that holds a list
 * of those records. Every record has a required integer key at tag 1 and optional string or int
 * fields whose defaults are the empty string or zero. A serializer call such as
 * Serializer.Deserialize<CONFIG_CHOOSE_ARRAY>(stream) builds the wrapper, then fills its items
 * list by creating one record per repeated entry. Each class also keeps any fields with
 * unrecognised tags in its own extension buffer, so they survive being written out again.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using ProtoBuf; using ProtoBuf.Meta;
namespace obdelin
{
/// <summary>
/// The contract Name only affects schema naming; the binary wire format identifies each field by
/// its ProtoMember tag number, so tags must never be renumbered or reused once data exists.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_CHOOSE")]
  public class CONFIG_CHOOSE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The deserializer needs this parameterless constructor; field initializers run first, so any
    /// field absent from the input keeps its initial empty or zero value.
    /// </summary>
    public CONFIG_CHOOSE() {}
    
    /// <summary>
    /// The key carries no DefaultValue and is marked IsRequired, so the serializer writes it even
    /// when it is 0; the optional fields below are skipped when they equal their default.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The initializer "" must match DefaultValue(""). A value equal to the DefaultValue is not
    /// written, and on reading the field keeps its initializer. With both at "", setting desc to ""
    /// round-trips as "". If the two ever differed, a value equal to the DefaultValue would come
    /// back as the initializer instead.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    private string _talkgroup = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"talkgroup", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string talkgroup
    {
      get { return _talkgroup; }
      set { _talkgroup = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, 300 becomes the two bytes 0xAC
    /// 0x02 after the one-byte key (4 &lt;&lt; 3 = 0x20). A negative value is sign-extended to 64
    /// bits and always costs ten bytes. Zero equals the default, so it is not written at all.
    /// </summary>
    private int _gettask = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gettask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gettask
    {
      get { return _gettask; }
      set { _gettask = value; }
    }

    private int _task1id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"task1id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int task1id
    {
      get { return _task1id; }
      set { _task1id = value; }
    }

    private int _taskend = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"taskend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int taskend
    {
      get { return _taskend; }
      set { _taskend = value; }
    }

    /// <summary>
    /// choose1 and choose2 are separate scalar tags 7 and 8, not a repeated field, so each record
    /// holds exactly one value of each.
    /// </summary>
    private int _choose1 = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"choose1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int choose1
    {
      get { return _choose1; }
      set { _choose1 = value; }
    }

    private int _choose2 = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"choose2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int choose2
    {
      get { return _choose2; }
      set { _choose2 = value; }
    }

    private int _getbattle = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"getbattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int getbattle
    {
      get { return _getbattle; }
      set { _getbattle = value; }
    }

    private int _reward = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// This field holds, in raw form, any fields read with tag numbers this class does not declare.
    /// They are written back on the next serialization, so data from a schema with extra fields is
    /// not lost on a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This delegates to protobuf-net's helper, which allocates the buffer into extensionObject
    /// only when createIfMissing is true. Otherwise it returns whatever is already stored, which
    /// may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// The wrapper has one repeated field at tag 1. Each list element is written as a length-prefixed
/// nested CONFIG_CHOOSE message, one per entry, in list order.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_CHOOSE_ARRAY")]
  public class CONFIG_CHOOSE_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_CHOOSE_ARRAY() {}
    
    /// <summary>
    /// The list is created once and exposed without a setter, so the deserializer appends into this
    /// same instance rather than replacing it. Merging more data into an existing wrapper therefore
    /// adds to the current entries and keeps duplicates with the same id. An empty list writes
    /// nothing and reads back empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
/// <summary>
/// CONFIG_CLOTHES holds 32 tagged fields. Tags 1, 3 and 26–31 are ints; tags 2, 4–25 and 32 are
/// strings. Each string is stored and returned as one opaque value that this class never splits or
/// parses.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_CLOTHES")]
  public class CONFIG_CLOTHES : global::ProtoBuf.IExtensible
  {
    public CONFIG_CLOTHES() {}
    
    /// <summary>
    /// Required key: written even when 0, unlike every other field in this record.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// girlid is string-typed even though tag 1's key is an int, so an empty string, not 0, marks
    /// it as unset.
    /// </summary>
    private string _girlid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"girlid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string girlid
    {
      get { return _girlid; }
      set { _girlid = value; }
    }

    /// <summary>
    /// lvl sits between two string tags. Its zero default is omitted on write, so 0 and "not
    /// present" cannot be told apart after reading.
    /// </summary>
    private int _lvl = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lvl
    {
      get { return _lvl; }
      set { _lvl = value; }
    }

    private string _type = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _acter = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"acter", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string acter
    {
      get { return _acter; }
      set { _acter = value; }
    }

    private string _clothname = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clothname", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string clothname
    {
      get { return _clothname; }
      set { _clothname = value; }
    }

    private string _cloth = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cloth", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string cloth
    {
      get { return _cloth; }
      set { _cloth = value; }
    }

    private string _face = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"face", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string face
    {
      get { return _face; }
      set { _face = value; }
    }

    private string _head = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string head
    {
      get { return _head; }
      set { _head = value; }
    }

    private string _talk = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string talk
    {
      get { return _talk; }
      set { _talk = value; }
    }

    private string _smallhead = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"smallhead", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string smallhead
    {
      get { return _smallhead; }
      set { _smallhead = value; }
    }

    /// <summary>
    /// names and the string fields that follow hold their content as single strings. Any structure
    /// inside them exists only in the text and is not checked here.
    /// </summary>
    private string _names = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"names", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string names
    {
      get { return _names; }
      set { _names = value; }
    }

    private string _hps = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"hps", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string hps
    {
      get { return _hps; }
      set { _hps = value; }
    }

    private string _speeds = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"speeds", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string speeds
    {
      get { return _speeds; }
      set { _speeds = value; }
    }

    private string _atks = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"atks", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string atks
    {
      get { return _atks; }
      set { _atks = value; }
    }

    /// <summary>
    /// From tag 16 upward the field key needs two bytes instead of one. For skillnames, the key is
    /// (16 &lt;&lt; 3) | 2 = 130, which encodes as 0x82 0x01. Tags 1–15 fit in one byte.
    /// </summary>
    private string _skillnames = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"skillnames", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string skillnames
    {
      get { return _skillnames; }
      set { _skillnames = value; }
    }

    private string _skills = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string skills
    {
      get { return _skills; }
      set { _skills = value; }
    }

    private string _skill1s = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"skill1s", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string skill1s
    {
      get { return _skill1s; }
      set { _skill1s = value; }
    }

    private string _skill2s = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"skill2s", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string skill2s
    {
      get { return _skill2s; }
      set { _skill2s = value; }
    }

    private string _buffs = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string buffs
    {
      get { return _buffs; }
      set { _buffs = value; }
    }

    private string _lvups = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"lvups", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string lvups
    {
      get { return _lvups; }
      set { _lvups = value; }
    }

    /// <summary>
    /// leaderid is a string, so leader-related values in tags 22–25 are all stored as text and
    /// default to "".
    /// </summary>
    private string _leaderid = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"leaderid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string leaderid
    {
      get { return _leaderid; }
      set { _leaderid = value; }
    }

    private string _leaderdes = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"leaderdes", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string leaderdes
    {
      get { return _leaderdes; }
      set { _leaderdes = value; }
    }

    private string _leadernum = "";
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"leadernum", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string leadernum
    {
      get { return _leadernum; }
      set { _leadernum = value; }
    }

    private string _leadera = "";
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"leadera", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string leadera
    {
      get { return _leadera; }
      set { _leadera = value; }
    }

    /// <summary>
    /// Tags 26–29 are independent ints that default to 0. A negative value would take the ten-byte
    /// varint form described for CONFIG_CHOOSE.
    /// </summary>
    private int _relex = default(int);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"relex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int relex
    {
      get { return _relex; }
      set { _relex = value; }
    }

    private int _sad = default(int);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"sad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sad
    {
      get { return _sad; }
      set { _sad = value; }
    }

    private int _smile = default(int);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"smile", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int smile
    {
      get { return _smile; }
      set { _smile = value; }
    }

    private int _angry = default(int);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"angry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int angry
    {
      get { return _angry; }
      set { _angry = value; }
    }

    private int _cd = default(int);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cd
    {
      get { return _cd; }
      set { _cd = value; }
    }

    /// <summary>
    /// giftchange at tag 31 is the last int field. iconteam after it returns to string type at tag
    /// 32.
    /// </summary>
    private int _giftchange = default(int);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"giftchange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int giftchange
    {
      get { return _giftchange; }
      set { _giftchange = value; }
    }

    private string _iconteam = "";
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"iconteam", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string iconteam
    {
      get { return _iconteam; }
      set { _iconteam = value; }
    }
    /// <summary>
    /// This is the same unknown-field buffer as in CONFIG_CHOOSE, kept per instance, so each
    /// clothes record preserves its own unrecognised tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// List wrapper for CONFIG_CLOTHES using the same single repeated tag 1 layout as
/// CONFIG_CHOOSE_ARRAY.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_CLOTHES_ARRAY")]
  public class CONFIG_CLOTHES_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_CLOTHES_ARRAY() {}
    
    /// <summary>
    /// This is a get-only list filled in place during deserialization; entries keep their input
    /// order and are not deduplicated by id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_CLOTHES> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_CLOTHES>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_CLOTHES> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
/// <summary>
/// The key property here is named ID and carries the contract name "ID". Only tag 1 matters on the
/// wire, so the casing difference from other records has no effect on the binary data.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_COORDINATE")]
  public class CONFIG_COORDINATE : global::ProtoBuf.IExtensible
  {
    public CONFIG_COORDINATE() {}
    
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    /// <summary>
    /// offset and sound are plain strings with empty defaults; an empty value is not written and
    /// reads back as "".
    /// </summary>
    private string _offset = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string offset
    {
      get { return _offset; }
      set { _offset = value; }
    }

    private string _sound = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sound", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string sound
    {
      get { return _sound; }
      set { _sound = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// List wrapper for CONFIG_COORDINATE, with the same append-in-place behaviour on deserialization.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_COORDINATE_ARRAY")]
  public class CONFIG_COORDINATE_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_COORDINATE_ARRAY() {}
    
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_COORDINATE> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_COORDINATE>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_COORDINATE> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
/// <summary>
/// CONFIG_DORM mirrors CONFIG_COORDINATE's shape: a required int ID at tag 1 followed by two
/// optional strings at tags 2 and 3.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_DORM")]
  public class CONFIG_DORM : global::ProtoBuf.IExtensible
  {
    public CONFIG_DORM() {}
    
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _talk = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string talk
    {
      get { return _talk; }
      set { _talk = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// List wrapper for CONFIG_DORM; an empty list produces no bytes for tag 1.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_DORM_ARRAY")]
  public class CONFIG_DORM_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_DORM_ARRAY() {}
    
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_DORM> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_DORM>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_DORM> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
/// <summary>
/// CONFIG_EGG stores cost and prob as strings, not numbers, so no numeric range is enforced by the
/// serializer.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_EGG")]
  public class CONFIG_EGG : global::ProtoBuf.IExtensible
  {
    public CONFIG_EGG() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// An empty cost is the default, so it is omitted on write and restored from the initializer on
    /// read.
    /// </summary>
    private string _cost = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    private string _prob = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prob", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string prob
    {
      get { return _prob; }
      set { _prob = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// List wrapper for CONFIG_EGG; repeated items are read back in the order they were written.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_EGG_ARRAY")]
  public class CONFIG_EGG_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_EGG_ARRAY() {}
    
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_EGG> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_EGG>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_EGG> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
/// <summary>
/// CONFIG_EGGCOST has a required int id, then type and style, then three time/num string pairs at
/// tags 4–5, 6–7 and 8–9. Each member of a pair is optional on its own, so a record can carry a
/// time without its matching num.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_EGGCOST")]
  public class CONFIG_EGGCOST : global::ProtoBuf.IExtensible
  {
    public CONFIG_EGGCOST() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    private string _type = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _style = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"style", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string style
    {
      get { return _style; }
      set { _style = value; }
    }

    /// <summary>
    /// Every time and num field is a string with default "". Reading a record that lacks tags 8 and
    /// 9 leaves time3 and num3 empty rather than failing.
    /// </summary>
    private string _time1 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string time1
    {
      get { return _time1; }
      set { _time1 = value; }
    }

    private string _num1 = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"num1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string num1
    {
      get { return _num1; }
      set { _num1 = value; }
    }

    private string _time2 = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string time2
    {
      get { return _time2; }
      set { _time2 = value; }
    }

    private string _num2 = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"num2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string num2
    {
      get { return _num2; }
      set { _num2 = value; }
    }

    private string _time3 = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"time3", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string time3
    {
      get { return _time3; }
      set { _time3 = value; }
    }

    private string _num3 = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"num3", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string num3
    {
      get { return _num3; }
      set { _num3 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// List wrapper for CONFIG_EGGCOST; the get-only list means callers must Clear or Add on the
/// existing instance rather than assign a new one.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_EGGCOST_ARRAY")]
  public class CONFIG_EGGCOST_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_EGGCOST_ARRAY() {}
    
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_EGGCOST> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_EGGCOST>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_EGGCOST> items
    {
      get { return _items; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
/// <summary>
/// CONFIG_ELEMENT has a required int id and two optional strings, g and bg, at tags 2 and 3.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_ELEMENT")]
  public class CONFIG_ELEMENT : global::ProtoBuf.IExtensible
  {
    public CONFIG_ELEMENT() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Empty-string default matching its DefaultValue, so an unset g costs no bytes on the wire.
    /// </summary>
    private string _g = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"g", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string g
    {
      get { return _g; }
      set { _g = value; }
    }

    private string _bg = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bg", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string bg
    {
      get { return _bg; }
      set { _bg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
   
/// <summary>
/// List wrapper for CONFIG_ELEMENT with the same repeated tag 1 layout as the other wrappers.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CONFIG_ELEMENT_ARRAY")]
  public class CONFIG_ELEMENT_ARRAY : global::ProtoBuf.IExtensible
  {
    public CONFIG_ELEMENT_ARRAY() {}
    
    /// <summary>
    /// Created once and never replaced. Deserializing twice into the same wrapper appends the
    /// second set of records after the first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_ELEMENT> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_ELEMENT>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_ELEMENT> items
    {
      get { return _items; }
    }
  
    /// <summary>
    /// Keeps unknown tags read into the wrapper itself, separate from the buffers inside each
    /// element.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
