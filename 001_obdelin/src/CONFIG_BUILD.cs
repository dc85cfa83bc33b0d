/*
 * Holds one record of build configuration data as a protobuf-net contract, so the record can be
 * read from and written to the protocol buffers binary format. It has 108 public properties, each
 * backed by a private field and tagged 1 through 108 with each tag used once. Ten of them are
 * required: id, name, desc, isgirl, buildtype, size, baseoffset, buildoffset, canBack and road.
 * The rest are optional, with an empty-string or zero default. No property checks or converts its
 * value. The extension object at the end keeps any field whose tag this class does not declare, so
 * data from a wider schema survives a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace obdelin
{
    /// <summary>
    /// ProtoContract makes protobuf-net map the tagged properties below. The contract Name and each
    /// member Name matter only for schema tooling, because the binary wire format identifies fields
    /// by tag number alone. Serializable separately marks the type for .NET runtime serialization,
    /// which works on the private fields and ignores the protobuf tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CONFIG_BUILD")]
    public class CONFIG_BUILD : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net by default builds instances through this parameterless constructor. The
        /// field initializers below therefore run first, and any optional string absent from the
        /// stream keeps its empty-string value.
        /// </summary>
        public CONFIG_BUILD()
        {
        }
        
        /// <summary>
        /// Backs tag 1. As TwosComplement, the value goes on the wire as a plain varint. For
        /// example, id = 300 is written as key byte 0x08 ((1 &lt;&lt; 3) | 0) followed by 0xAC
        /// 0x02. A negative id, such as -1, takes ten varint bytes because it is sign-extended to
        /// 64 bits first.
        /// </summary>
        private int _id;
        /// <summary>
        /// IsRequired = true tells protobuf-net to write this member even when it holds its
        /// default, so an id of 0 still appears in the output instead of being skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// Required string with no initializer, so a freshly constructed instance holds null here
        /// until it is assigned or read from a stream.
        /// </summary>
        private string _name;
        /// <summary>
        /// Strings are length-delimited (wire type 2). The key for tag 2 is the single byte 0x12
        /// ((2 &lt;&lt; 3) | 2), followed by the UTF-8 byte length and the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// Like name, this required string has no initializer and starts as null on a new instance.
        /// </summary>
        private string _desc;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        
        /// <summary>
        /// Optional string that starts as "". Because DefaultValue("") matches that initializer, an
        /// instance left at "" writes nothing for tag 4, and reading it back leaves "" in place.
        /// Tags 5 and 6 below follow the same pattern.
        /// </summary>
        private string _desk1 = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desk1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string desk1
        {
            get { return _desk1; }
            set { _desk1 = value; }
        }

        private string _desk2 = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desk2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string desk2
        {
            get { return _desk2; }
            set { _desk2 = value; }
        }

        private string _info = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Required int with no initializer, so it starts at 0 and, being required, is still
        /// written as key 0x38 ((7 &lt;&lt; 3) | 0) plus the value byte 0x00.
        /// </summary>
        private int _isgirl;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isgirl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isgirl
        {
            get { return _isgirl; }
            set { _isgirl = value; }
        }
        
        /// <summary>
        /// Required int, tag 8. It behaves like isgirl: it is written even at 0, and this class
        /// places no range on it.
        /// </summary>
        private int _buildtype;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"buildtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildtype
        {
            get { return _buildtype; }
            set { _buildtype = value; }
        }

        /// <summary>
        /// Held as text, not as a number, even though neighbouring fields are ints. This class does
        /// no parsing, so any interpretation of the string lies with the code that reads it.
        /// </summary>
        private string _buildmoney = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"buildmoney", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string buildmoney
        {
            get { return _buildmoney; }
            set { _buildmoney = value; }
        }

        /// <summary>
        /// Optional int with no explicit initializer. Its implicit 0 equals DefaultValue(0), so a
        /// value of 0 is omitted on write and comes back as 0 on read.
        /// </summary>
        private int _canlvup;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"canlvup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int canlvup
        {
            get { return _canlvup; }
            set { _canlvup = value; }
        }

        /// <summary>
        /// Same optional-int rule as canlvup: 0 is not written, and a missing tag 11 reads back as
        /// 0.
        /// </summary>
        private int _hour;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int hour
        {
            get { return _hour; }
            set { _hour = value; }
        }

        /// <summary>
        /// Required string, tag 12, starting as null like name and desc. Tags 13 and 14 below are
        /// also required strings with no initializer.
        /// </summary>
        private string _size;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Tag 13 is still below 16, so its key fits in one byte: (13 &lt;&lt; 3) | 2 = 106 = 0x6A.
        /// </summary>
        private string _baseoffset;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"baseoffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string baseoffset
        {
            get { return _baseoffset; }
            set { _baseoffset = value; }
        }

        /// <summary>
        /// Tag 14 is the last of the first contiguous tag run. Tags 15 to 18 are declared further
        /// down, after tag 30.
        /// </summary>
        private string _buildoffset;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"buildoffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buildoffset
        {
            get { return _buildoffset; }
            set { _buildoffset = value; }
        }

        /// <summary>
        /// Required string at tag 19. Tag numbers 16 and above need a two-byte varint key: (19
        /// &lt;&lt; 3) | 2 = 154, encoded as 0x9A 0x01.
        /// </summary>
        private string _canBack;
        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"canBack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string canBack
        {
            get { return _canBack; }
            set { _canBack = value; }
        }
        
        /// <summary>
        /// Required int at tag 20. Its key (20 &lt;&lt; 3) | 0 = 160 encodes as 0xA0 0x01, and
        /// because it is required, a value of 0 is still written.
        /// </summary>
        private int _road;
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"road", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int road
        {
            get { return _road; }
            set { _road = value; }
        }

        /// <summary>
        /// Optional string, skipped on write while it equals "", which is also its starting value.
        /// </summary>
        private string _lvlstart = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"lvlstart", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lvlstart
        {
            get { return _lvlstart; }
            set { _lvlstart = value; }
        }

        /// <summary>
        /// type, btype and stype at tags 22 to 24 are three independent optional strings. Nothing
        /// in this class links their values.
        /// </summary>
        private string _type = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _btype = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"btype", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string btype
        {
            get { return _btype; }
            set { _btype = value; }
        }

        private string _stype = "";
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"stype", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string stype
        {
            get { return _stype; }
            set { _stype = value; }
        }

        /// <summary>
        /// Optional string at tag 25. Although named like a coordinate, it is stored as text and is
        /// not converted here. Tag 26 below has the same form.
        /// </summary>
        private string _x = "";
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string x
        {
            get { return _x; }
            set { _x = value; }
        }

        private string _y = "";
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// Optional strings at tags 27 to 30 (location, offset, frame, output). Each starts as ""
        /// and is omitted from output while it stays "".
        /// </summary>
        private string _location = "";
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string location
        {
            get { return _location; }
            set { _location = value; }
        }

        private string _offset = "";
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        private string _frame = "";
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"frame", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        private string _output = "";
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"output", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string output
        {
            get { return _output; }
            set { _output = value; }
        }

        /// <summary>
        /// Tags 15 to 18 are declared here, out of tag order. This is harmless, because
        /// protobuf-net matches wire fields to members by tag, not by declaration position. Moving
        /// these declarations does not change the format, but renumbering them would.
        /// </summary>
        private string _refresh1 = "";
        /// <summary>
        /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122 = 0x7A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"refresh1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string refresh1
        {
            get { return _refresh1; }
            set { _refresh1 = value; }
        }

        /// <summary>
        /// Tag 16 is the first tag needing a two-byte key: (16 &lt;&lt; 3) | 2 = 130, encoded as
        /// 0x82 0x01.
        /// </summary>
        private string _walkfield1 = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"walkfield1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string walkfield1
        {
            get { return _walkfield1; }
            set { _walkfield1 = value; }
        }

        /// <summary>
        /// The second refresh and walkfield pair, tags 17 and 18. It is independent of the first
        /// pair and uses the same empty-string default.
        /// </summary>
        private string _refresh2 = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"refresh2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string refresh2
        {
            get { return _refresh2; }
            set { _refresh2 = value; }
        }

        private string _walkfield2 = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"walkfield2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string walkfield2
        {
            get { return _walkfield2; }
            set { _walkfield2 = value; }
        }

        /// <summary>
        /// Tag numbering resumes at 31, continuing after output (tag 30), and runs without gaps up
        /// to 108.
        /// </summary>
        private string _yield = "";
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"yield", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string yield
        {
            get { return _yield; }
            set { _yield = value; }
        }

        /// <summary>
        /// Optional string at tag 32. It holds text only; nothing here converts it to a time or
        /// number.
        /// </summary>
        private string _stime = "";
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"stime", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string stime
        {
            get { return _stime; }
            set { _stime = value; }
        }

        /// <summary>
        /// Tags 33 to 36 are four separate optional strings. Each is written only when it differs
        /// from "".
        /// </summary>
        private string _lvupneed = "";
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"lvupneed", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lvupneed
        {
            get { return _lvupneed; }
            set { _lvupneed = value; }
        }

        private string _lvupunlock = "";
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"lvupunlock", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lvupunlock
        {
            get { return _lvupunlock; }
            set { _lvupunlock = value; }
        }

        private string _lvupr = "";
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"lvupr", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lvupr
        {
            get { return _lvupr; }
            set { _lvupr = value; }
        }

        private string _unlock = "";
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string unlock
        {
            get { return _unlock; }
            set { _unlock = value; }
        }

        /// <summary>
        /// A string field, unlike the numbered exp1 to exp12 members further down, which are ints.
        /// A value copied between them needs explicit conversion outside this class.
        /// </summary>
        private string _expvalue = "";
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"expvalue", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string expvalue
        {
            get { return _expvalue; }
            set { _expvalue = value; }
        }

        /// <summary>
        /// Optional strings at tags 38 to 42. Each keeps "" when absent from the stream and writes
        /// nothing while it is "".
        /// </summary>
        private string _locktext = "";
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"locktext", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string locktext
        {
            get { return _locktext; }
            set { _locktext = value; }
        }

        private string _effectsc = "";
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"effectsc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string effectsc
        {
            get { return _effectsc; }
            set { _effectsc = value; }
        }

        private string _effectst = "";
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"effectst", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string effectst
        {
            get { return _effectst; }
            set { _effectst = value; }
        }

        private string _iconoffset = "";
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"iconoffset", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string iconoffset
        {
            get { return _iconoffset; }
            set { _iconoffset = value; }
        }

        private string _sound = "";
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"sound", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string sound
        {
            get { return _sound; }
            set { _sound = value; }
        }

        /// <summary>
        /// Optional int whose explicit default(int) initializer is 0, the same value as
        /// DefaultValue(0), so 0 is omitted on write.
        /// </summary>
        private int _produce = default(int);
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"produce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int produce
        {
            get { return _produce; }
            set { _produce = value; }
        }

        /// <summary>
        /// Optional string at tag 44, the last single member before the twelve numbered slots
        /// begin.
        /// </summary>
        private string _costlock = "";
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"costlock", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string costlock
        {
            get { return _costlock; }
            set { _costlock = value; }
        }

        /// <summary>
        /// Starts twelve numbered slots, each of four members: good, time, itemlock, exp. In every
        /// slot n, goodN has tag 41 + 4n and expN has tag 44 + 4n. For example, n = 1 gives tags 45
        /// and 48, and n = 12 gives 89 and 92.
        /// </summary>
        private string _good1 = "";
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"good1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good1
        {
            get { return _good1; }
            set { _good1 = value; }
        }

        /// <summary>
        /// Optional int with implicit 0 matching DefaultValue(0). Tag 46 puts time1 before
        /// itemlock1 on the wire for slot 1.
        /// </summary>
        private int _time1;
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"time1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time1
        {
            get { return _time1; }
            set { _time1 = value; }
        }
  
        /// <summary>
        /// Tag 47. In slots 1 to 3, itemlockN carries the third tag of the slot, after timeN.
        /// </summary>
        private string _itemlock1 = "";
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"itemlock1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock1
        {
            get { return _itemlock1; }
            set { _itemlock1 = value; }
        }

        /// <summary>
        /// Optional int at tag 48, the last tag of slot 1. A value of 0 is not written.
        /// </summary>
        private int _exp1;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"exp1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp1
        {
            get { return _exp1; }
            set { _exp1 = value; }
        }

        /// <summary>
        /// Slot 2 spans tags 49 to 52 in the same good, time, itemlock, exp order as slot 1.
        /// </summary>
        private string _good2 = "";
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"good2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good2
        {
            get { return _good2; }
            set { _good2 = value; }
        }

        private int _time2 = default(int);
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"time2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time2
        {
            get { return _time2; }
            set { _time2 = value; }
        }

        private string _itemlock2 = "";
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"itemlock2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock2
        {
            get { return _itemlock2; }
            set { _itemlock2 = value; }
        }

        private int _exp2;
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"exp2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp2
        {
            get { return _exp2; }
            set { _exp2 = value; }
        }

        /// <summary>
        /// Slot 3 spans tags 53 to 56 and is the last slot using the good, time, itemlock, exp
        /// order.
        /// </summary>
        private string _good3 = "";
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"good3", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good3
        {
            get { return _good3; }
            set { _good3 = value; }
        }

        private int _time3 = default(int);
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"time3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time3
        {
            get { return _time3; }
            set { _time3 = value; }
        }

        private string _itemlock3 = "";
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"itemlock3", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock3
        {
            get { return _itemlock3; }
            set { _itemlock3 = value; }
        }

        private int _exp3;
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"exp3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp3
        {
            get { return _exp3; }
            set { _exp3 = value; }
        }

        /// <summary>
        /// From slot 4 on, the inner order changes to good, itemlock, time, exp. For n ≥ 4,
        /// itemlockN has tag 42 + 4n and timeN has tag 43 + 4n, the reverse of slots 1 to 3. Slot 4
        /// therefore uses 57 good4, 58 itemlock4, 59 time4, 60 exp4. Anyone adding or remapping
        /// slots must follow the tags, not the slot-1 layout.
        /// </summary>
        private string _good4 = "";
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"good4", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good4
        {
            get { return _good4; }
            set { _good4 = value; }
        }

        /// <summary>
        /// Tag 58, which is 42 + 4 × 4 under the slot-4-onward rule.
        /// </summary>
        private string _itemlock4 = "";
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"itemlock4", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock4
        {
            get { return _itemlock4; }
            set { _itemlock4 = value; }
        }

        /// <summary>
        /// Tag 59, which is 43 + 4 × 4. The explicit default(int) initializer is 0, matching
        /// DefaultValue(0).
        /// </summary>
        private int _time4 = default(int);
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"time4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time4
        {
            get { return _time4; }
            set { _time4 = value; }
        }

        /// <summary>
        /// Tag 60 closes slot 4, consistent with expN = 44 + 4n for every slot.
        /// </summary>
        private int _exp4 = default(int);
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"exp4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp4
        {
            get { return _exp4; }
            set { _exp4 = value; }
        }
 
        /// <summary>
        /// Slot 5 spans tags 61 to 64. Check: 41 + 4 × 5 = 61 for good5 and 44 + 4 × 5 = 64 for
        /// exp5.
        /// </summary>
        private string _good5 = "";
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"good5", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good5
        {
            get { return _good5; }
            set { _good5 = value; }
        }

        private string _itemlock5 = "";
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"itemlock5", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock5
        {
            get { return _itemlock5; }
            set { _itemlock5 = value; }
        }

        private int _time5 = default(int);
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"time5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time5
        {
            get { return _time5; }
            set { _time5 = value; }
        }

        private int _exp5 = default(int);
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"exp5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp5
        {
            get { return _exp5; }
            set { _exp5 = value; }
        }

        /// <summary>
        /// Slot 6 spans tags 65 to 68 in the good, itemlock, time, exp order.
        /// </summary>
        private string _good6 = "";
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"good6", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good6
        {
            get { return _good6; }
            set { _good6 = value; }
        }

        private string _itemlock6 = "";
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"itemlock6", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock6
        {
            get { return _itemlock6; }
            set { _itemlock6 = value; }
        }

        private int _time6 = default(int);
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"time6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time6
        {
            get { return _time6; }
            set { _time6 = value; }
        }

        private int _exp6 = default(int);
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"exp6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp6
        {
            get { return _exp6; }
            set { _exp6 = value; }
        }

        /// <summary>
        /// Slot 7 spans tags 69 to 72.
        /// </summary>
        private string _good7 = "";
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"good7", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good7
        {
            get { return _good7; }
            set { _good7 = value; }
        }

        private string _itemlock7 = "";
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"itemlock7", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock7
        {
            get { return _itemlock7; }
            set { _itemlock7 = value; }
        }

        private int _time7 = default(int);
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"time7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time7
        {
            get { return _time7; }
            set { _time7 = value; }
        }

        private int _exp7 = default(int);
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"exp7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp7
        {
            get { return _exp7; }
            set { _exp7 = value; }
        }

        /// <summary>
        /// Slot 8 spans tags 73 to 76.
        /// </summary>
        private string _good8 = "";
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"good8", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good8
        {
            get { return _good8; }
            set { _good8 = value; }
        }

        private string _itemlock8 = "";
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"itemlock8", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock8
        {
            get { return _itemlock8; }
            set { _itemlock8 = value; }
        }

        private int _time8 = default(int);
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"time8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time8
        {
            get { return _time8; }
            set { _time8 = value; }
        }

        private int _exp8 = default(int);
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"exp8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp8
        {
            get { return _exp8; }
            set { _exp8 = value; }
        }

        /// <summary>
        /// Slot 9 spans tags 77 to 80.
        /// </summary>
        private string _good9 = "";
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"good9", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good9
        {
            get { return _good9; }
            set { _good9 = value; }
        }

        private string _itemlock9 = "";
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"itemlock9", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock9
        {
            get { return _itemlock9; }
            set { _itemlock9 = value; }
        }

        private int _time9 = default(int);
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"time9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time9
        {
            get { return _time9; }
            set { _time9 = value; }
        }

        private int _exp9 = default(int);
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"exp9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp9
        {
            get { return _exp9; }
            set { _exp9 = value; }
        }

        /// <summary>
        /// Slot 10 spans tags 81 to 84. All four members default to "" or 0 and are skipped on
        /// write while unchanged.
        /// </summary>
        private string _good10 = "";
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"good10", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good10
        {
            get { return _good10; }
            set { _good10 = value; }
        }

        private string _itemlock10 = "";
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"itemlock10", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock10
        {
            get { return _itemlock10; }
            set { _itemlock10 = value; }
        }

        private int _time10 = default(int);
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"time10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time10
        {
            get { return _time10; }
            set { _time10 = value; }
        }

        private int _exp10 = default(int);
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"exp10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp10
        {
            get { return _exp10; }
            set { _exp10 = value; }
        }

        /// <summary>
        /// Slot 11 spans tags 85 to 88.
        /// </summary>
        private string _good11 = "";
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"good11", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good11
        {
            get { return _good11; }
            set { _good11 = value; }
        }

        private string _itemlock11 = "";
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"itemlock11", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock11
        {
            get { return _itemlock11; }
            set { _itemlock11 = value; }
        }

        private int _time11 = default(int);
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"time11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time11
        {
            get { return _time11; }
            set { _time11 = value; }
        }

        private int _exp11 = default(int);
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"exp11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp11
        {
            get { return _exp11; }
            set { _exp11 = value; }
        }

        /// <summary>
        /// Slot 12 spans tags 89 to 92. It is the last numbered slot; 41 + 4 × 12 = 89.
        /// </summary>
        private string _good12 = "";
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"good12", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string good12
        {
            get { return _good12; }
            set { _good12 = value; }
        }

        private string _itemlock12 = "";
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"itemlock12", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlock12
        {
            get { return _itemlock12; }
            set { _itemlock12 = value; }
        }

        private int _time12 = default(int);
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"time12", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int time12
        {
            get { return _time12; }
            set { _time12 = value; }
        }

        private int _exp12 = default(int);
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"exp12", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int exp12
        {
            get { return _exp12; }
            set { _exp12 = value; }
        }

        /// <summary>
        /// Tags 93 to 95 follow directly after the slots. worklv and workgem are strings, while
        /// worktype is an int that is omitted at 0.
        /// </summary>
        private string _worklv = "";
        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"worklv", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string worklv
        {
            get { return _worklv; }
            set { _worklv = value; }
        }

        private string _workgem = "";
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"workgem", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string workgem
        {
            get { return _workgem; }
            set { _workgem = value; }
        }

        /// <summary>
        /// Explicit default(int) gives 0, matching DefaultValue(0), so an unset worktype writes
        /// nothing for tag 95.
        /// </summary>
        private int _worktype = default(int);
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"worktype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int worktype
        {
            get { return _worktype; }
            set { _worktype = value; }
        }

        /// <summary>
        /// goods, times, itemlocks and exps at tags 96 to 99 are single strings separate from the
        /// twelve numbered slots. This class keeps no link between them and the slot members, so
        /// changing one never updates the other.
        /// </summary>
        private string _goods = "";
        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        private string _times = "";
        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string times
        {
            get { return _times; }
            set { _times = value; }
        }

        private string _itemlocks = "";
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"itemlocks", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string itemlocks
        {
            get { return _itemlocks; }
            set { _itemlocks = value; }
        }

        /// <summary>
        /// Note the type difference: exps is a string, whereas exp1 to exp12 are ints.
        /// </summary>
        private string _exps = "";
        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"exps", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string exps
        {
            get { return _exps; }
            set { _exps = value; }
        }

        /// <summary>
        /// Optional strings at tags 100 to 107. Each starts as "" and appears in output only when
        /// set to something else.
        /// </summary>
        private string _buildskin = "";
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"buildskin", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string buildskin
        {
            get { return _buildskin; }
            set { _buildskin = value; }
        }

        private string _iconsize = "";
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"iconsize", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string iconsize
        {
            get { return _iconsize; }
            set { _iconsize = value; }
        }

        /// <summary>
        /// Tag 102 is another optional string; its key (102 &lt;&lt; 3) | 2 = 818 needs two bytes,
        /// 0xB2 0x06.
        /// </summary>
        private string _scoredec = "";
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"scoredec", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string scoredec
        {
            get { return _scoredec; }
            set { _scoredec = value; }
        }

        private string _functiongroup = "";
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"functiongroup", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string functiongroup
        {
            get { return _functiongroup; }
            set { _functiongroup = value; }
        }

        /// <summary>
        /// Tags 104 to 107 (buildlvname, lveffect, lvframe, lvbuildbot) hold free text each. None
        /// is checked against the others.
        /// </summary>
        private string _buildlvname = "";
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"buildlvname", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string buildlvname
        {
            get { return _buildlvname; }
            set { _buildlvname = value; }
        }

        private string _lveffect = "";
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"lveffect", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lveffect
        {
            get { return _lveffect; }
            set { _lveffect = value; }
        }

        private string _lvframe = "";
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"lvframe", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lvframe
        {
            get { return _lvframe; }
            set { _lvframe = value; }
        }

        private string _lvbuildbot = "";
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"lvbuildbot", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string lvbuildbot
        {
            get { return _lvbuildbot; }
            set { _lvbuildbot = value; }
        }

        /// <summary>
        /// Tag 108 is the highest tag in the contract, and tags 1 to 108 are all taken. A new
        /// member therefore needs 109 or above, because reusing a number would make older data load
        /// into the wrong property.
        /// </summary>
        private string _effectspeed = "";
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"effectspeed", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string effectspeed
        {
            get { return _effectspeed; }
            set { _effectspeed = value; }
        }

        /// <summary>
        /// Storage for fields in the stream whose tags this contract does not declare. It stays
        /// null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it can be reached only through an IExtensible reference, not
        /// as a public member of the class. protobuf-net calls it while reading, to stash unknown
        /// fields, and while writing, to emit them again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject creates the extension object in the field only when
            // createIfMissing is true and the field is still null. Passing the field by ref lets
            // the created instance persist for later reads and writes of this same object.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
