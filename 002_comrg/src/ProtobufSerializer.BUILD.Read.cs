/*
 * Rebuilds one obdelin.CONFIG_BUILD record from a protobuf stream. It pulls field headers from a
 * protobuf-net ProtoReader until the reader reports that the current message has no more fields.
 * Each known field number from 1 to 108 fills exactly one member: 32 of them are read as 32-bit
 * integers and 76 as strings, and any other number is kept as extension data on the object. The
 * record is created only when first needed, and an instance supplied by the caller is filled in
 * place rather than replaced. The method is private and static, so only code inside
 * ProtobufSerializer can reach it.
 */
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 1591, 0612, 3021
namespace com.rg
{
	public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Returns the filled record. If instance is null, a new CONFIG_BUILD is built. If an
        /// existing object is passed, the stream's values are merged into it and the same reference
        /// comes back. Fields absent from the stream keep whatever value the object already had, or
        /// the member's initial value on a new object. The reader must be positioned at the first
        /// field header of this record, and reading stops where the reader reports the end of the
        /// current message.
        /// </summary>
        private static obdelin.CONFIG_BUILD Read(obdelin.CONFIG_BUILD instance, ProtoReader source)
        {
            // Holds the field number of the header just read. The reader keeps the matching wire
            // type internally, and the ReadInt32 or ReadString call in the chosen case depends on
            // that stored wire type, so no other read may come between the header and its value.
            int num;
            // ReadFieldHeader gives a positive field number while data remains and 0 when the
            // current message is exhausted. An empty message therefore runs zero iterations and
            // control goes straight to the null check after the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Dispatch uses only the field number, so fields may arrive in any order and give
                // the same result. If a number appears twice, its case runs twice and the later
                // value overwrites the earlier one. For example, field 1 carrying 5 and then 9
                // leaves id at 9.
                switch (num)
                {
                    // Field numbers are the contract with whatever wrote the data. Renumbering a
                    // case, or changing which member it fills, puts stored values into the wrong
                    // member while still parsing without error.
                    case 1:
                        {
                            // Every case and the default branch repeat this guard, so the object
                            // exists before its first value is stored, whichever field comes
                            // first. NoteObject is called right after construction and only for
                            // objects made here. A caller-supplied instance is never passed to it.
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // ReadInt32 decodes the value according to the wire type stored with
                            // the header. With the usual varint encoding, a negative number such
                            // as -1 takes ten bytes on the wire but still comes back here as -1.
                            int id = source.ReadInt32();
                            // The integer is assigned without any check, so a 0 that is present in
                            // the stream does overwrite a non-zero id already held by a
                            // caller-supplied instance.
                            instance.id = id;
                            // Each case ends with break because C# does not allow one non-empty
                            // case to fall through into the next. The while loop then reads the
                            // following header.
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // ReadString reads a length-prefixed UTF-8 string and consumes exactly
                            // the number of bytes its prefix states, which leaves the reader at
                            // the next header.
                            string name = source.ReadString();
                            // Unlike the integer cases, string cases assign only a non-null
                            // result. A null from the reader leaves name as it was on the incoming
                            // instance, or at its initial value on a new one.
                            if (name != null)
                            {
                                // The member receives the same string object the reader returned.
                                // .NET strings are immutable, so later reads cannot change the
                                // stored text.
                                instance.name = name;
                            }
                            break;
                        }
                    case 3:
                        {
                            // The guard is repeated here so that a message whose first field is 3,
                            // with 1 and 2 omitted, still has an object before desc is set.
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string desc = source.ReadString();
                            if (desc != null)
                            {
                                instance.desc = desc;
                            }
                            break;
                        }
                    // Fields 3, 4 and 5 fill desc, desk1 and desk2 respectively. The names differ
                    // by a single letter, so check the member name and not just the number when
                    // editing these neighbouring cases.
                    case 4:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string desk1 = source.ReadString();
                            if (desk1 != null)
                            {
                                instance.desk1 = desk1;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string desk2 = source.ReadString();
                            if (desk2 != null)
                            {
                                instance.desk2 = desk2;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string info = source.ReadString();
                            if (info != null)
                            {
                                instance.info = info;
                            }
                            break;
                        }
                    // Field 7 is the first integer after the run of strings on 2 to 6. Integer and
                    // string cases are interleaved throughout, so the reader call in each case
                    // must match how the writer encodes that number.
                    case 7:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int isgirl = source.ReadInt32();
                            instance.isgirl = isgirl;
                            break;
                        }
                    case 8:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int buildtype = source.ReadInt32();
                            instance.buildtype = buildtype;
                            break;
                        }
                    case 9:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Field 9 sits between two integer fields, 8 and 10, yet it is read as
                            // a string. buildmoney is therefore held as text, not as a number.
                            string buildmoney = source.ReadString();
                            if (buildmoney != null)
                            {
                                instance.buildmoney = buildmoney;
                            }
                            break;
                        }
                    case 10:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // No range or enum check is applied to integer fields. Whatever 32-bit
                            // value was written, for example 2 or -1, reaches canlvup unchanged.
                            int canlvup = source.ReadInt32();
                            instance.canlvup = canlvup;
                            break;
                        }
                    case 11:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // When field 11 is missing from the stream, hour is not touched at
                            // all, because only a matching header reaches this case.
                            int hour = source.ReadInt32();
                            instance.hour = hour;
                            break;
                        }
                    case 12:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string size = source.ReadString();
                            if (size != null)
                            {
                                instance.size = size;
                            }
                            break;
                        }
                    case 13:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // baseoffset on 13 and buildoffset on 14 are strings, like offset on
                            // 28 and iconoffset on 41. None of the offset members is parsed here;
                            // each keeps the raw text.
                            string baseoffset = source.ReadString();
                            if (baseoffset != null)
                            {
                                instance.baseoffset = baseoffset;
                            }
                            break;
                        }
                    case 14:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string buildoffset = source.ReadString();
                            if (buildoffset != null)
                            {
                                instance.buildoffset = buildoffset;
                            }
                            break;
                        }
                    case 15:
                        {
                            // Fields 15 to 18 alternate between two member families: 15 is
                            // refresh1, 16 walkfield1, 17 refresh2 and 18 walkfield2. The digit in
                            // a member name therefore does not rise by one with each field number.
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string refresh1 = source.ReadString();
                            if (refresh1 != null)
                            {
                                instance.refresh1 = refresh1;
                            }
                            break;
                        }
                    case 16:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string walkfield1 = source.ReadString();
                            if (walkfield1 != null)
                            {
                                instance.walkfield1 = walkfield1;
                            }
                            break;
                        }
                    case 17:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string refresh2 = source.ReadString();
                            if (refresh2 != null)
                            {
                                instance.refresh2 = refresh2;
                            }
                            break;
                        }
                    case 18:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string walkfield2 = source.ReadString();
                            if (walkfield2 != null)
                            {
                                instance.walkfield2 = walkfield2;
                            }
                            break;
                        }
                    case 19:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // canBack is read as a string while its neighbour, field 20, is an
                            // integer. Changing the reader call here without matching the writer
                            // would no longer match the wire format of the stored data.
                            string canBack = source.ReadString();
                            if (canBack != null)
                            {
                                instance.canBack = canBack;
                            }
                            break;
                        }
                    case 20:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Field 20 is the only integer between 11 and 43. Fields 12 to 19
                            // before it and 21 to 42 after it are all strings.
                            int road = source.ReadInt32();
                            instance.road = road;
                            break;
                        }
                    case 21:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lvlstart = source.ReadString();
                            if (lvlstart != null)
                            {
                                instance.lvlstart = lvlstart;
                            }
                            break;
                        }
                    case 22:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // type is an ordinary identifier in C# and not a keyword. The member
                            // simply holds the text from field 22 and is unrelated to the object's
                            // runtime System.Type.
                            string type = source.ReadString();
                            if (type != null)
                            {
                                instance.type = type;
                            }
                            break;
                        }
                    case 23:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string btype = source.ReadString();
                            if (btype != null)
                            {
                                instance.btype = btype;
                            }
                            break;
                        }
                    case 24:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Fields 22, 23 and 24 fill three separate members: type, btype and
                            // stype. Nothing here relates their values or checks them against each
                            // other.
                            string stype = source.ReadString();
                            if (stype != null)
                            {
                                instance.stype = stype;
                            }
                            break;
                        }
                    case 25:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Fields 25 and 26 fill members named x and y with strings, not
                            // numbers. The text is stored as received, with no parsing or
                            // trimming.
                            string x = source.ReadString();
                            if (x != null)
                            {
                                instance.x = x;
                            }
                            break;
                        }
                    case 26:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string y = source.ReadString();
                            if (y != null)
                            {
                                instance.y = y;
                            }
                            break;
                        }
                    case 27:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string location = source.ReadString();
                            if (location != null)
                            {
                                instance.location = location;
                            }
                            break;
                        }
                    case 28:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // offset on field 28 is a separate member from baseoffset, buildoffset
                            // and iconoffset. Each of these is filled only by its own field
                            // number.
                            string offset = source.ReadString();
                            if (offset != null)
                            {
                                instance.offset = offset;
                            }
                            break;
                        }
                    case 29:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string frame = source.ReadString();
                            if (frame != null)
                            {
                                instance.frame = frame;
                            }
                            break;
                        }
                    case 30:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string output = source.ReadString();
                            if (output != null)
                            {
                                instance.output = output;
                            }
                            break;
                        }
                    case 31:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // yield is a contextual keyword in C# and is valid as a local or
                            // member name outside an iterator. This method is not an iterator, so
                            // the name needs no @ escape.
                            string yield = source.ReadString();
                            if (yield != null)
                            {
                                instance.yield = yield;
                            }
                            break;
                        }
                    case 32:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string stime = source.ReadString();
                            if (stime != null)
                            {
                                instance.stime = stime;
                            }
                            break;
                        }
                    case 33:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lvupneed = source.ReadString();
                            if (lvupneed != null)
                            {
                                instance.lvupneed = lvupneed;
                            }
                            break;
                        }
                    case 34:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lvupunlock = source.ReadString();
                            if (lvupunlock != null)
                            {
                                instance.lvupunlock = lvupunlock;
                            }
                            break;
                        }
                    case 35:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lvupr = source.ReadString();
                            if (lvupr != null)
                            {
                                instance.lvupr = lvupr;
                            }
                            break;
                        }
                    case 36:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Fields 33 to 36 are all strings: lvupneed, lvupunlock, lvupr and
                            // unlock. A missing field leaves the matching member untouched, like
                            // every other string case.
                            string unlock = source.ReadString();
                            if (unlock != null)
                            {
                                instance.unlock = unlock;
                            }
                            break;
                        }
                    case 37:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string expvalue = source.ReadString();
                            if (expvalue != null)
                            {
                                instance.expvalue = expvalue;
                            }
                            break;
                        }
                    case 38:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string locktext = source.ReadString();
                            if (locktext != null)
                            {
                                instance.locktext = locktext;
                            }
                            break;
                        }
                    case 39:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string effectsc = source.ReadString();
                            if (effectsc != null)
                            {
                                instance.effectsc = effectsc;
                            }
                            break;
                        }
                    case 40:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string effectst = source.ReadString();
                            if (effectst != null)
                            {
                                instance.effectst = effectst;
                            }
                            break;
                        }
                    case 41:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string iconoffset = source.ReadString();
                            if (iconoffset != null)
                            {
                                instance.iconoffset = iconoffset;
                            }
                            break;
                        }
                    case 42:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string sound = source.ReadString();
                            if (sound != null)
                            {
                                instance.sound = sound;
                            }
                            break;
                        }
                    case 43:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // produce on field 43 is the last single integer before the repeating
                            // blocks of four fields that start at 45.
                            int produce = source.ReadInt32();
                            instance.produce = produce;
                            break;
                        }
                    case 44:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // costlock on 44 is a string and stands outside the numbered blocks.
                            // The first block begins at the next field number.
                            string costlock = source.ReadString();
                            if (costlock != null)
                            {
                                instance.costlock = costlock;
                            }
                            break;
                        }
                    case 45:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Fields 45 to 92 form twelve blocks of four, each covering a good,
                            // time, itemlock and exp member with the same number N. Slots 1 to 3
                            // use one order, where block N starts at 45 + 4*(N-1). Slot 3
                            // therefore starts at 45 + 8 = 53, which is good3 below.
                            string good1 = source.ReadString();
                            if (good1 != null)
                            {
                                instance.good1 = good1;
                            }
                            break;
                        }
                    case 46:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // In slots 1 to 3 time comes second in each block, straight after
                            // good. Time and exp are integers, so the integer fields of these
                            // slots are the even numbers 46, 48, 50, 52, 54 and 56.
                            int time1 = source.ReadInt32();
                            instance.time1 = time1;
                            break;
                        }
                    case 47:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // In slots 1 to 3 itemlock takes third place, after time. Slot 1 is
                            // laid out as 45 good1, 46 time1, 47 itemlock1, 48 exp1.
                            string itemlock1 = source.ReadString();
                            if (itemlock1 != null)
                            {
                                instance.itemlock1 = itemlock1;
                            }
                            break;
                        }
                    case 48:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // exp1 closes the first block. The next field, 49, starts slot 2 with
                            // good2, so each slot spans exactly four consecutive numbers.
                            int exp1 = source.ReadInt32();
                            instance.exp1 = exp1;
                            break;
                        }
                    case 49:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good2 = source.ReadString();
                            if (good2 != null)
                            {
                                instance.good2 = good2;
                            }
                            break;
                        }
                    case 50:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time2 = source.ReadInt32();
                            instance.time2 = time2;
                            break;
                        }
                    case 51:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock2 = source.ReadString();
                            if (itemlock2 != null)
                            {
                                instance.itemlock2 = itemlock2;
                            }
                            break;
                        }
                    case 52:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp2 = source.ReadInt32();
                            instance.exp2 = exp2;
                            break;
                        }
                    case 53:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // good3 on 53 opens the last block of the first layout. Slot 3 ends
                            // with exp3 on 56.
                            string good3 = source.ReadString();
                            if (good3 != null)
                            {
                                instance.good3 = good3;
                            }
                            break;
                        }
                    case 54:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time3 = source.ReadInt32();
                            instance.time3 = time3;
                            break;
                        }
                    case 55:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock3 = source.ReadString();
                            if (itemlock3 != null)
                            {
                                instance.itemlock3 = itemlock3;
                            }
                            break;
                        }
                    case 56:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp3 = source.ReadInt32();
                            instance.exp3 = exp3;
                            break;
                        }
                    case 57:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // good4 opens the second layout, used for slots 4 to 12, where block N
                            // starts at 57 + 4*(N-4). For slot 7 that gives 57 + 12 = 69, which is
                            // good7 below.
                            string good4 = source.ReadString();
                            if (good4 != null)
                            {
                                instance.good4 = good4;
                            }
                            break;
                        }
                    case 58:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // From slot 4 onward itemlock moves to second place, so field 58 is
                            // itemlock4, while in the first layout the second place (46) held
                            // time1. Any code that maps block positions to members must handle
                            // this switch.
                            string itemlock4 = source.ReadString();
                            if (itemlock4 != null)
                            {
                                instance.itemlock4 = itemlock4;
                            }
                            break;
                        }
                    case 59:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // In the second layout time and exp take the last two places of each
                            // block: 59 + 4*(N-4) and 60 + 4*(N-4). Slot 4 gives 59 and 60, and
                            // slot 12 gives 91 and 92, matching the cases below.
                            int time4 = source.ReadInt32();
                            instance.time4 = time4;
                            break;
                        }
                    case 60:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // exp4 on 60 ends slot 4. From here the blocks repeat good, itemlock,
                            // time, exp without change through slot 12.
                            int exp4 = source.ReadInt32();
                            instance.exp4 = exp4;
                            break;
                        }
                    case 61:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good5 = source.ReadString();
                            if (good5 != null)
                            {
                                instance.good5 = good5;
                            }
                            break;
                        }
                    case 62:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock5 = source.ReadString();
                            if (itemlock5 != null)
                            {
                                instance.itemlock5 = itemlock5;
                            }
                            break;
                        }
                    case 63:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time5 = source.ReadInt32();
                            instance.time5 = time5;
                            break;
                        }
                    case 64:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // exp5 on 64 follows time5 on 63. Both are plain integer assignments
                            // with no null guard, like the other time and exp cases.
                            int exp5 = source.ReadInt32();
                            instance.exp5 = exp5;
                            break;
                        }
                    case 65:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good6 = source.ReadString();
                            if (good6 != null)
                            {
                                instance.good6 = good6;
                            }
                            break;
                        }
                    case 66:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock6 = source.ReadString();
                            if (itemlock6 != null)
                            {
                                instance.itemlock6 = itemlock6;
                            }
                            break;
                        }
                    case 67:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time6 = source.ReadInt32();
                            instance.time6 = time6;
                            break;
                        }
                    case 68:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp6 = source.ReadInt32();
                            instance.exp6 = exp6;
                            break;
                        }
                    case 69:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good7 = source.ReadString();
                            if (good7 != null)
                            {
                                instance.good7 = good7;
                            }
                            break;
                        }
                    case 70:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock7 = source.ReadString();
                            if (itemlock7 != null)
                            {
                                instance.itemlock7 = itemlock7;
                            }
                            break;
                        }
                    case 71:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time7 = source.ReadInt32();
                            instance.time7 = time7;
                            break;
                        }
                    case 72:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp7 = source.ReadInt32();
                            instance.exp7 = exp7;
                            break;
                        }
                    case 73:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good8 = source.ReadString();
                            if (good8 != null)
                            {
                                instance.good8 = good8;
                            }
                            break;
                        }
                    case 74:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock8 = source.ReadString();
                            if (itemlock8 != null)
                            {
                                instance.itemlock8 = itemlock8;
                            }
                            break;
                        }
                    case 75:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time8 = source.ReadInt32();
                            instance.time8 = time8;
                            break;
                        }
                    case 76:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp8 = source.ReadInt32();
                            instance.exp8 = exp8;
                            break;
                        }
                    case 77:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good9 = source.ReadString();
                            if (good9 != null)
                            {
                                instance.good9 = good9;
                            }
                            break;
                        }
                    case 78:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock9 = source.ReadString();
                            if (itemlock9 != null)
                            {
                                instance.itemlock9 = itemlock9;
                            }
                            break;
                        }
                    case 79:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time9 = source.ReadInt32();
                            instance.time9 = time9;
                            break;
                        }
                    case 80:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp9 = source.ReadInt32();
                            instance.exp9 = exp9;
                            break;
                        }
                    case 81:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // good10 on 81 matches the block formula: 57 + 4*(10-4) = 81.
                            // itemlock10, time10 and exp10 follow on 82, 83 and 84.
                            string good10 = source.ReadString();
                            if (good10 != null)
                            {
                                instance.good10 = good10;
                            }
                            break;
                        }
                    case 82:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock10 = source.ReadString();
                            if (itemlock10 != null)
                            {
                                instance.itemlock10 = itemlock10;
                            }
                            break;
                        }
                    case 83:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time10 = source.ReadInt32();
                            instance.time10 = time10;
                            break;
                        }
                    case 84:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp10 = source.ReadInt32();
                            instance.exp10 = exp10;
                            break;
                        }
                    case 85:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good11 = source.ReadString();
                            if (good11 != null)
                            {
                                instance.good11 = good11;
                            }
                            break;
                        }
                    case 86:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock11 = source.ReadString();
                            if (itemlock11 != null)
                            {
                                instance.itemlock11 = itemlock11;
                            }
                            break;
                        }
                    case 87:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time11 = source.ReadInt32();
                            instance.time11 = time11;
                            break;
                        }
                    case 88:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int exp11 = source.ReadInt32();
                            instance.exp11 = exp11;
                            break;
                        }
                    case 89:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string good12 = source.ReadString();
                            if (good12 != null)
                            {
                                instance.good12 = good12;
                            }
                            break;
                        }
                    case 90:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlock12 = source.ReadString();
                            if (itemlock12 != null)
                            {
                                instance.itemlock12 = itemlock12;
                            }
                            break;
                        }
                    case 91:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int time12 = source.ReadInt32();
                            instance.time12 = time12;
                            break;
                        }
                    case 92:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // exp12 on 92 is the last member of the numbered blocks. Field 93
                            // starts a different set of members.
                            int exp12 = source.ReadInt32();
                            instance.exp12 = exp12;
                            break;
                        }
                    case 93:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Fields 93 to 95 follow the last slot: two strings, worklv and
                            // workgem, then worktype. worktype is the last integer field. Every
                            // number from 96 to 108 is read as a string.
                            string worklv = source.ReadString();
                            if (worklv != null)
                            {
                                instance.worklv = worklv;
                            }
                            break;
                        }
                    case 94:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string workgem = source.ReadString();
                            if (workgem != null)
                            {
                                instance.workgem = workgem;
                            }
                            break;
                        }
                    case 95:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            int worktype = source.ReadInt32();
                            instance.worktype = worktype;
                            break;
                        }
                    case 96:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string goodsv = source.ReadString();
                            if (goodsv != null)
                            {
                                // The local is named goodsv but the member is goods, so field 96
                                // stores into goods. A search for a local named goods will not
                                // find this case.
                                instance.goods = goodsv;
                            }
                            break;
                        }
                    case 97:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // times, itemlocks and exps on 97 to 99 are strings, unlike the
                            // integer timeN and expN members of the numbered slots. They hold text
                            // exactly as written.
                            string times = source.ReadString();
                            if (times != null)
                            {
                                instance.times = times;
                            }
                            break;
                        }
                    case 98:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string itemlocks = source.ReadString();
                            if (itemlocks != null)
                            {
                                instance.itemlocks = itemlocks;
                            }
                            break;
                        }
                    case 99:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string exps = source.ReadString();
                            if (exps != null)
                            {
                                instance.exps = exps;
                            }
                            break;
                        }
                    case 100:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Cases 1 to 108 cover every number in that range without gaps. Only a
                            // number above 108 reaches the default branch.
                            string buildskin = source.ReadString();
                            if (buildskin != null)
                            {
                                instance.buildskin = buildskin;
                            }
                            break;
                        }
                    case 101:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string iconsize = source.ReadString();
                            if (iconsize != null)
                            {
                                instance.iconsize = iconsize;
                            }
                            break;
                        }
                    case 102:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // scoredec on 102 and functiongroup on 103 are plain strings like
                            // their neighbours. A null result leaves an existing value in place.
                            string scoredec = source.ReadString();
                            if (scoredec != null)
                            {
                                instance.scoredec = scoredec;
                            }
                            break;
                        }
                    case 103:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string functiongroup = source.ReadString();
                            if (functiongroup != null)
                            {
                                instance.functiongroup = functiongroup;
                            }
                            break;
                        }
                    case 104:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string buildlvname = source.ReadString();
                            if (buildlvname != null)
                            {
                                instance.buildlvname = buildlvname;
                            }
                            break;
                        }
                    case 105:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lveffect = source.ReadString();
                            if (lveffect != null)
                            {
                                instance.lveffect = lveffect;
                            }
                            break;
                        }
                    case 106:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lvframe = source.ReadString();
                            if (lvframe != null)
                            {
                                instance.lvframe = lvframe;
                            }
                            break;
                        }
                    case 107:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            string lvbuildbot = source.ReadString();
                            if (lvbuildbot != null)
                            {
                                instance.lvbuildbot = lvbuildbot;
                            }
                            break;
                        }
                    case 108:
                        {
                            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                            // Field 108 is the highest number handled here. Adding a member needs
                            // a new case with an unused number and a reader call that matches the
                            // writer; otherwise that field's data ends up only as extension data.
                            string effectspeed = source.ReadString();
                            if (effectspeed != null)
                            {
                                instance.effectspeed = effectspeed;
                            }
                            break;
                        }
                    // Any field number not listed above, for example 109, reaches this branch. The
                    // record is still created first, so the extension data has an object to attach
                    // to.
                    default:
                        if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
                        // AppendExtensionData copies the unknown field's bytes into the object's
                        // extension store and consumes them from the reader. If the payload were
                        // not consumed, the next ReadFieldHeader would start in the middle of this
                        // field's data. Because of this call, CONFIG_BUILD has to implement
                        // protobuf-net's IExtensible.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // When the stream holds no fields and the caller passed null, this guard is the only
            // place the record is created. An empty message therefore yields a new CONFIG_BUILD
            // rather than null.
            if (instance == null) { instance = new obdelin.CONFIG_BUILD(); ProtoReader.NoteObject(instance, source); }
            // The returned reference is the caller's object when one was passed in. Exceptions
            // from the reader are not caught anywhere in this method, so on a failure the
            // exception propagates and an incoming instance keeps whatever fields were read before
            // it.
            return instance;
        }
    }
}
