/*
 * Defines protobuf-net message types for rows of several configuration tables, and pairs each row
 * type with an _ARRAY wrapper whose only member is repeated field 1 holding the rows. A serializer
 * reads a whole table as one wrapper message, adding each decoded row to the wrapper's items list,
 * and writes it back by field number. The classes hold data only, with no validation or
 * conversion. Every row type's field 1 is a required int key. Most other values are kept as text,
 * so numbers such as times or amounts stay strings. Each type also implements IExtensible, so
 * fields it does not recognise are kept in a lazily created extension object and survive a
 * read-then-write round trip.
 */
namespace obdelin
{
  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAIL")]
  public partial class CONFIG_MAIL : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields for one mail row. Each string starts empty, matching its DefaultValue
    /// attribute, so a freshly built row and a row decoded from a message that lacks the field hold
    /// the same value, and neither writes that field back out.
    /// </summary>
    private int _id;
    private string _title = "";
    private string _from = "";
    private string _ask = "";
    private string _desc = "";
    private string _bornnum = "";
    private string _money = "";
    private string _gem = "";
    private string _item = "";
    private string _manual = "";
    private string _exp = "";
    /// <summary>
    /// Holds unrecognised wire fields captured during deserialization. It stays null until
    /// protobuf-net asks for it with createIfMissing true, so rows read from messages without
    /// unknown fields allocate nothing here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Parameterless constructor that protobuf-net uses to create the row before assigning fields
    /// from the stream. Every field keeps its initializer until a matching wire field arrives.
    /// </summary>
    public CONFIG_MAIL() {}

    /// <summary>
    /// Field 1 is marked required, so protobuf-net writes it on every serialize, even when it is 0.
    /// TwosComplement encodes it as a plain varint: 300 takes two bytes, but any negative key such
    /// as -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      // Plain assignment with no range check, so duplicate or negative keys are accepted and kept
      // as given.
      set { _id = value; }
    }

    /// <summary>
    /// Optional text field 2. Because of DefaultValue(""), protobuf-net skips it on write while it
    /// is empty, so an empty title and an absent title cannot be told apart after a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      // Accepts null without a check. protobuf-net does not write a null string, so after a round
      // trip it reads back as the empty initializer.
      set { _title = value; }
    }

    /// <summary>
    /// Fields 3 to 11 follow the same optional-string pattern. The binary encoding identifies them
    /// by number, not by name, so renaming a property keeps old data readable, while renumbering
    /// one makes previously written data land in the wrong property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "from", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string from
    {
      get { return _from; }
      set { _from = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "ask", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string ask
    {
      get { return _ask; }
      set { _ask = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "bornnum", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string bornnum
    {
      get { return _bornnum; }
      set { _bornnum = value; }
    }

    /// <summary>
    /// Field 7 holds its amount as text rather than as an int, so nothing here checks that it
    /// contains a number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "money", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string money
    {
      get { return _money; }
      set { _money = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "gem", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string gem
    {
      get { return _gem; }
      set { _gem = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "item", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string item
    {
      get { return _item; }
      set { _item = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "manual", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string manual
    {
      get { return _manual; }
      set { _manual = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    /// <summary>
    /// Explicit IExtensible implementation. It passes extensionObject by ref so the Extensible
    /// helper can create and store the extension in this row on first demand with createIfMissing
    /// true, return the same object on later calls, and return null when nothing is stored and
    /// creation is not requested.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAIL_ARRAY")]
  public partial class CONFIG_MAIL_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wrapper that lets a whole mail table be read or written as a single message. Its own
    /// extension field plays the same unknown-field role as in the row type.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is readonly and created up front, and items has no setter, so protobuf-net fills
    /// this same instance by adding to it. Merging a second message into the same wrapper therefore
    /// appends: two reads of 3 rows each leave 6.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_MAIL> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_MAIL>();
    /// <summary>
    /// Repeated field with no IsRequired: an empty list writes nothing, and a message with no field
    /// 1 leaves items as an empty list rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_MAIL> items
    {
      get { return _items; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAKE")]
  public partial class CONFIG_MAKE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields for one make-table row, keyed by id. All 13 other values are strings that
    /// start empty and are omitted from output while they stay empty.
    /// </summary>
    private int _id;
    private string _name = "";
    private string _type = "";
    private string _info = "";
    private string _desc = "";
    private string _material = "";
    private string _material2 = "";
    private string _unlockbui = "";
    private string _unlocklv = "";
    private string _unlockitem = "";
    private string _change = "";
    private string _icon = "";
    private string _star = "";
    private string _iconteam = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required for protobuf-net to construct the row before reading its fields.
    /// </summary>
    public CONFIG_MAKE() {}

    /// <summary>
    /// Required key, always written, with 0 included. A negative id encodes as ten bytes because of
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2 starts a run of optional strings numbered 2 through 14. Adding a new field needs a
    /// number not already used in this contract, or it will collide with an existing one on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "material", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string material
    {
      get { return _material; }
      set { _material = value; }
    }

    /// <summary>
    /// Kept as a separate field 7 rather than folded into material (field 6); each string is stored
    /// and read independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "material2", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string material2
    {
      get { return _material2; }
      set { _material2 = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "unlockbui", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string unlockbui
    {
      get { return _unlockbui; }
      set { _unlockbui = value; }
    }

    /// <summary>
    /// A level-like value stored as text, like the other unlock fields, so comparisons on it need
    /// parsing by whoever reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "unlocklv", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string unlocklv
    {
      get { return _unlocklv; }
      set { _unlocklv = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "unlockitem", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string unlockitem
    {
      get { return _unlockitem; }
      set { _unlockitem = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "change", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string change
    {
      get { return _change; }
      set { _change = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "star", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string star
    {
      get { return _star; }
      set { _star = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "iconteam", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string iconteam
    {
      get { return _iconteam; }
      set { _iconteam = value; }
    }

    /// <summary>
    /// Same lazy extension lookup as the other row types, scoped to this row's own extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAKE_ARRAY")]
  public partial class CONFIG_MAKE_ARRAY : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Owned list that protobuf-net appends make rows to during deserialization. Replacing rows
    /// means clearing or editing this list, because the property cannot be reassigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_MAKE> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_MAKE>();
    /// <summary>
    /// Each element is written as its own length-delimited field 1 entry, so an empty list adds no
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_MAKE> items
    {
      get { return _items; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAPINFO")]
  public partial class CONFIG_MAPINFO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields for a map-info row: the int key plus four optional strings that start empty.
    /// </summary>
    private int _id;
    private string _info = "";
    private string _textteam = "";
    private string _expression = "";
    private string _bubble = "";
    private global::ProtoBuf.IExtension extensionObject;

    public CONFIG_MAPINFO() {}

    /// <summary>
    /// Required key field 1, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "textteam", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string textteam
    {
      get { return _textteam; }
      set { _textteam = value; }
    }

    /// <summary>
    /// An optional string like its neighbours. Empty values are skipped on write because of the
    /// DefaultValue attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "expression", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string expression
    {
      get { return _expression; }
      set { _expression = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "bubble", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string bubble
    {
      get { return _bubble; }
      set { _bubble = value; }
    }

    /// <summary>
    /// Lazily creates or returns the stored extension for this row.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAPINFO_ARRAY")]
  public partial class CONFIG_MAPINFO_ARRAY : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly list filled in place by protobuf-net, so merges append map-info rows instead of
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_MAPINFO> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_MAPINFO>();
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_MAPINFO> items
    {
      get { return _items; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAPMINE")]
  public partial class CONFIG_MAPMINE : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields for a map-mine row. Its key is spelled ID, in property and wire name alike,
    /// unlike the id key in the other row types; the binary form still identifies it only as field
    /// 1.
    /// </summary>
    private int _ID;
    private string _name = "";
    private string _info = "";
    private string _desc = "";
    private string _timemin = "";
    private string _timemax = "";
    private string _mineral1 = "";
    private string _mineral2 = "";
    private string _mineral3 = "";
    private string _digcd = "";
    private string _chance = "";
    private string _ground = "";
    private global::ProtoBuf.IExtension extensionObject;

    public CONFIG_MAPMINE() {}

    /// <summary>
    /// Required key, written on every serialize. The Name text only affects schema and text output,
    /// not the binary bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// The minimum and maximum times are independent strings, so nothing here enforces that timemin
    /// is not above timemax.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "timemin", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string timemin
    {
      get { return _timemin; }
      set { _timemin = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "timemax", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string timemax
    {
      get { return _timemax; }
      set { _timemax = value; }
    }

    /// <summary>
    /// Fields 7, 8 and 9 hold three separate mineral entries. An unset one stays empty and is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "mineral1", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string mineral1
    {
      get { return _mineral1; }
      set { _mineral1 = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "mineral2", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string mineral2
    {
      get { return _mineral2; }
      set { _mineral2 = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "mineral3", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string mineral3
    {
      get { return _mineral3; }
      set { _mineral3 = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "digcd", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string digcd
    {
      get { return _digcd; }
      set { _digcd = value; }
    }

    /// <summary>
    /// Kept as text like the other values, so any numeric range is not checked here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "chance", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string chance
    {
      get { return _chance; }
      set { _chance = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "ground", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string ground
    {
      get { return _ground; }
      set { _ground = value; }
    }

    /// <summary>
    /// Returns the row's extension object, creating it only when asked to.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MAPMINE_ARRAY")]
  public partial class CONFIG_MAPMINE_ARRAY : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly list of map-mine rows that protobuf-net adds to during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_MAPMINE> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_MAPMINE>();
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_MAPMINE> items
    {
      get { return _items; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MINELV")]
  public partial class CONFIG_MINELV : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Level row: field 1 lv is the key, followed by ten pairs of an int gold value and a string
    /// requirement, numbered so that pair N uses fields 2N+1 and 2N+2. For example, gold5 is field
    /// 11 and lvneed5 is field 12.
    /// </summary>
    private int _lv;
    private string _desc = "";
    /// <summary>
    /// Int fields start at 0, matching DefaultValue(default(int)), so a 0 amount is never written
    /// and an absent field reads back as 0. Zero and missing look the same to readers.
    /// </summary>
    private int _gold1 = default(int);
    /// <summary>
    /// The first requirement's property and wire name are lv1need1, spelled differently from
    /// lvneed2 through lvneed10, so code that addresses these by name must use this spelling.
    /// </summary>
    private string _lv1need1 = "";
    private int _gold2 = default(int);
    private string _lvneed2 = "";
    private int _gold3 = default(int);
    private string _lvneed3 = "";
    private int _gold4 = default(int);
    private string _lvneed4 = "";
    private int _gold5 = default(int);
    private string _lvneed5 = "";
    private int _gold6 = default(int);
    private string _lvneed6 = "";
    private int _gold7 = default(int);
    private string _lvneed7 = "";
    private int _gold8 = default(int);
    private string _lvneed8 = "";
    private int _gold9 = default(int);
    private string _lvneed9 = "";
    private int _gold10 = default(int);
    private string _lvneed10 = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Parameterless constructor used by protobuf-net; all ten gold values begin at 0 and all
    /// requirement strings begin empty.
    /// </summary>
    public CONFIG_MINELV() {}

    /// <summary>
    /// Required key field 1, always written. Negative levels would cost ten bytes each under
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lv
    {
      get { return _lv; }
      set { _lv = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "desc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// Optional int field 3. Only non-zero amounts reach the wire; as a varint, 5000 takes two
    /// bytes, while a negative amount takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "gold1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold1
    {
      get { return _gold1; }
      set { _gold1 = value; }
    }

    /// <summary>
    /// Field 4 pairs with gold1. The pairing exists only in the numbering; no code here ties the
    /// two values together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "lv1need1", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lv1need1
    {
      get { return _lv1need1; }
      set { _lv1need1 = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "gold2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold2
    {
      get { return _gold2; }
      set { _gold2 = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "lvneed2", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed2
    {
      get { return _lvneed2; }
      set { _lvneed2 = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "gold3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold3
    {
      get { return _gold3; }
      set { _gold3 = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "lvneed3", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed3
    {
      get { return _lvneed3; }
      set { _lvneed3 = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "gold4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold4
    {
      get { return _gold4; }
      set { _gold4 = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "lvneed4", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed4
    {
      get { return _lvneed4; }
      set { _lvneed4 = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "gold5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold5
    {
      get { return _gold5; }
      set { _gold5 = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "lvneed5", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed5
    {
      get { return _lvneed5; }
      set { _lvneed5 = value; }
    }

    /// <summary>
    /// Pair 6 continues the 2N+1 and 2N+2 scheme: gold6 is field 13 and lvneed6 is field 14.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "gold6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold6
    {
      get { return _gold6; }
      set { _gold6 = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "lvneed6", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed6
    {
      get { return _lvneed6; }
      set { _lvneed6 = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "gold7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold7
    {
      get { return _gold7; }
      set { _gold7 = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "lvneed7", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed7
    {
      get { return _lvneed7; }
      set { _lvneed7 = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "gold8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold8
    {
      get { return _gold8; }
      set { _gold8 = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "lvneed8", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed8
    {
      get { return _lvneed8; }
      set { _lvneed8 = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "gold9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold9
    {
      get { return _gold9; }
      set { _gold9 = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "lvneed9", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed9
    {
      get { return _lvneed9; }
      set { _lvneed9 = value; }
    }

    /// <summary>
    /// The last pair uses fields 21 and 22. Field numbers from 16 upward take a two-byte tag on the
    /// wire instead of one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "gold10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int gold10
    {
      get { return _gold10; }
      set { _gold10 = value; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = "lvneed10", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string lvneed10
    {
      get { return _lvneed10; }
      set { _lvneed10 = value; }
    }

    /// <summary>
    /// Same lazy extension access as the other rows, used by protobuf-net to keep unknown fields of
    /// a level row.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MINELV_ARRAY")]
  public partial class CONFIG_MINELV_ARRAY : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly list of level rows that protobuf-net fills by adding to it. Nothing here orders the
    /// rows or rejects duplicate lv values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_MINELV> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_MINELV>();
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_MINELV> items
    {
      get { return _items; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MONEY")]
  public partial class CONFIG_MONEY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike the other row types, these strings have no initializer, so they start null, and none
    /// of them has a DefaultValue attribute.
    /// </summary>
    private int _id;
    private string _times;
    private string _cost;
    private string _cardinal;
    private string _crit;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A row built with this constructor has null strings until each property is assigned.
    /// </summary>
    public CONFIG_MONEY() {}

    /// <summary>
    /// Required key field 1, always written, including 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2 is marked required, so protobuf-net writes any non-null value, empty included, on
    /// every serialize instead of skipping it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "times", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string times
    {
      get { return _times; }
      set { _times = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cost
    {
      get { return _cost; }
      set { _cost = value; }
    }

    /// <summary>
    /// Like times and cost, this is a required string stored as raw text, with no parsing or range
    /// check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "cardinal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cardinal
    {
      get { return _cardinal; }
      set { _cardinal = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "crit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string crit
    {
      get { return _crit; }
      set { _crit = value; }
    }

    /// <summary>
    /// Returns or lazily creates this row's extension object for unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, ProtoBuf.ProtoContract(Name="CONFIG_MONEY_ARRAY")]
  public partial class CONFIG_MONEY_ARRAY : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly list of money rows. protobuf-net appends to it, so merging into an existing wrapper
    /// adds rows rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<obdelin.CONFIG_MONEY> _items = new global::System.Collections.Generic.List<obdelin.CONFIG_MONEY>();
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<obdelin.CONFIG_MONEY> items
    {
      get { return _items; }
    }

    /// <summary>
    /// Same extension hook as the other wrappers, for unknown fields at the table level rather than
    /// the row level.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
