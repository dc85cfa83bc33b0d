/*
 * Converts several configuration record types, and the list wrappers that hold them, to and from
 * the protocol buffers wire format through protobuf-net's ProtoReader and ProtoWriter. The methods
 * are overloads on this TypeModel-derived serializer, and each one is chosen by its parameter
 * type. Each Write first checks the exact runtime type. It then emits the set fields in ascending
 * field-number order and finally appends any stored unknown fields. Each Read loops over field
 * headers until the current message ends, creates its instance lazily, and passes unknown field
 * numbers to the instance's extension data. List wrappers hold their elements under field 1 as
 * length-delimited sub-messages, so the wrapper methods wrap each element in StartSubItem and
 * EndSubItem and call the element overload between the two.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.rg
{
    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Reads a list wrapper whose field 1 repeats a nested record; every other field number
        /// goes to extension data. A non-null instance argument is filled in place. A null argument
        /// leads to a new object, so the caller receives a non-null result even for a message with
        /// no fields.
        /// </summary>
        private static obdelin.CONFIG_FRIENDSHOME_ARRAY Read(obdelin.CONFIG_FRIENDSHOME_ARRAY instance, ProtoReader source)
        {
            int num;
            // ReadFieldHeader yields the next field number, or 0 when the current message has no
            // more bytes, and that 0 ends the loop. For a nested call, that end is the length
            // limit set by the enclosing StartSubItem.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    // The object is created only when the first field arrives, and NoteObject
                    // registers it before any of its fields are read. The reader's reference
                    // tracking can then map this position to the object. Both branches carry the
                    // same create-and-note block because either branch may see the first field.
                    if (instance == null)
                    {
                        obdelin.CONFIG_FRIENDSHOME_ARRAY config_FRIENDSHOME_ARRAY = new obdelin.CONFIG_FRIENDSHOME_ARRAY();
                        ProtoReader.NoteObject(config_FRIENDSHOME_ARRAY, source);
                        instance = config_FRIENDSHOME_ARRAY;
                    }
                    // An unrecognised field is stored on the instance rather than skipped, so a
                    // Write of the same type can emit it again through AppendExtensionData.
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_FRIENDSHOME_ARRAY config_FRIENDSHOME_ARRAY2 = new obdelin.CONFIG_FRIENDSHOME_ARRAY();
                        ProtoReader.NoteObject(config_FRIENDSHOME_ARRAY2, source);
                        instance = config_FRIENDSHOME_ARRAY2;
                    }
                    // When the instance already holds a list, elements are appended to it. Reading
                    // into a pre-filled instance therefore extends its list instead of replacing
                    // it.
                    System.Collections.Generic.List<obdelin.CONFIG_FRIENDSHOME> list = instance.items;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<obdelin.CONFIG_FRIENDSHOME>();
                    }
                    int fieldNumber;
                    // The number of the header just read (1 here) is kept so the do-while can keep
                    // taking headers with the same number. Example: three consecutive field-1
                    // entries are read in one pass of the inner loop. If field 2 sits between the
                    // second and third, the inner loop stops after two and field 2 goes through
                    // the outer loop. The third entry then re-enters this branch and is appended
                    // after the first two.
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_FRIENDSHOME> list2 = list;
                        SubItemToken token;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, so the element reader sees end-of-message at the
                        // element's boundary. EndSubItem must follow to restore the outer limit,
                        // and the token pairs the two calls.
                        token = ProtoReader.StartSubItem(source);
                        obdelin.CONFIG_FRIENDSHOME item;
                        // The cast null selects the CONFIG_FRIENDSHOME overload of Read and
                        // supplies no existing object to fill.
                        item = Read((obdelin.CONFIG_FRIENDSHOME)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
            // A message with no fields at all still produces a new registered instance, which is
            // why the method does not return null.
            if (instance == null)
            {
                obdelin.CONFIG_FRIENDSHOME_ARRAY config_FRIENDSHOME_ARRAY3 = new obdelin.CONFIG_FRIENDSHOME_ARRAY();
                ProtoReader.NoteObject(config_FRIENDSHOME_ARRAY3, source);
                instance = config_FRIENDSHOME_ARRAY3;
            }
            return instance;
        }

        /// <summary>
        /// Writes a function config record as fields 1 to 5, with integers as varints and strings
        /// as length-delimited values. Each field is omitted when it holds 0, null or an empty
        /// string.
        /// </summary>
        private static void Write(obdelin.CONFIG_FUNCTION instance, ProtoWriter dest)
        {
            // Only the exact type is accepted, because only the members listed below would be
            // written. A derived instance makes ThrowUnexpectedSubtype throw before anything
            // reaches the writer.
            if (instance.GetType() != typeof(obdelin.CONFIG_FUNCTION))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FUNCTION), instance.GetType());
            }
            int id;
            id = instance.id;
            // A zero id is skipped, so the reader sees no field 1 and leaves id as the new object
            // holds it. Example: id 7 is sent as tag byte 8 (field 1 shifted left three bits, wire
            // type 0 for Variant) followed by byte 7.
            if (id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(id, dest);
            }
            string name;
            name = instance.name;
            // Null and empty strings are both omitted, so after a round trip the reader cannot
            // tell them apart. Example: name "ab" is written as tag 18 (field 2 shifted left three
            // bits, plus wire type 2 for String), then length 2, then its two UTF-8 bytes.
            if (name != null && !(name == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(name, dest);
            }
            string info;
            info = instance.info;
            if (info != null && !(info == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(info, dest);
            }
            string desc;
            desc = instance.desc;
            if (desc != null && !(desc == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(desc, dest);
            }
            int unlocklv;
            unlocklv = instance.unlocklv;
            if (unlocklv != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                // A negative unlocklv still passes the non-zero check. WriteInt32 then emits a
                // ten-byte varint, because protobuf sign-extends negative int32 values to 64 bits.
                ProtoWriter.WriteInt32(unlocklv, dest);
            }
            // Unknown fields captured by Read are appended after the known ones, so their content
            // is kept but they follow fields 1 to 5 in the output.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills or creates a function config record from the current message. Cases 1 to 5 assign
        /// the matching member, and any other number goes to extension data. A field that appears
        /// twice overwrites the earlier value, and an absent field leaves its member as it was.
        /// </summary>
        private static obdelin.CONFIG_FUNCTION Read(obdelin.CONFIG_FUNCTION instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // The default label is listed first, but a C# switch matches by value, so only
                    // numbers other than 1 to 5 reach it.
                    default:
                        if (instance == null)
                        {
                            obdelin.CONFIG_FUNCTION config_FUNCTION = new obdelin.CONFIG_FUNCTION();
                            ProtoReader.NoteObject(config_FUNCTION, source);
                            instance = config_FUNCTION;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_FUNCTION config_FUNCTION2 = new obdelin.CONFIG_FUNCTION();
                                ProtoReader.NoteObject(config_FUNCTION2, source);
                                instance = config_FUNCTION2;
                            }
                            // ReadInt32 decodes the varint, so the ten-byte sign-extended form
                            // that Write emits for a negative value comes back as the same
                            // negative int.
                            int num2 = source.ReadInt32();
                            instance.id = num2;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_FUNCTION config_FUNCTION3 = new obdelin.CONFIG_FUNCTION();
                                ProtoReader.NoteObject(config_FUNCTION3, source);
                                instance = config_FUNCTION3;
                            }
                            string text = source.ReadString();
                            // The null test means name is assigned only when a value was read. A
                            // string on the wire, even an empty one produced by another encoder,
                            // replaces the current name.
                            if (text != null)
                            {
                                instance.name = text;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_FUNCTION config_FUNCTION4 = new obdelin.CONFIG_FUNCTION();
                                ProtoReader.NoteObject(config_FUNCTION4, source);
                                instance = config_FUNCTION4;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.info = text;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_FUNCTION config_FUNCTION5 = new obdelin.CONFIG_FUNCTION();
                                ProtoReader.NoteObject(config_FUNCTION5, source);
                                instance = config_FUNCTION5;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.desc = text;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_FUNCTION config_FUNCTION6 = new obdelin.CONFIG_FUNCTION();
                                ProtoReader.NoteObject(config_FUNCTION6, source);
                                instance = config_FUNCTION6;
                            }
                            int num2 = source.ReadInt32();
                            instance.unlocklv = num2;
                            break;
                        }
                }
            }
            // Even a message with no fields yields a registered instance, so the list reader
            // further down can add the result straight to its list.
            if (instance == null)
            {
                obdelin.CONFIG_FUNCTION config_FUNCTION7 = new obdelin.CONFIG_FUNCTION();
                ProtoReader.NoteObject(config_FUNCTION7, source);
                instance = config_FUNCTION7;
            }
            return instance;
        }

        /// <summary>
        /// Writes each list element as its own field 1 entry, repeated once per element. A null or
        /// empty list adds nothing beyond any stored unknown fields.
        /// </summary>
        private static void Write(obdelin.CONFIG_FUNCTION_ARRAY instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(obdelin.CONFIG_FUNCTION_ARRAY))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FUNCTION_ARRAY), instance.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_FUNCTION> items;
            items = instance.items;
            if (items != null)
            {
                System.Collections.Generic.List<obdelin.CONFIG_FUNCTION>.Enumerator enumerator;
                // The List enumerator walks elements in index order, so the wire order matches
                // list order and the reader's appends rebuild the same sequence.
                enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_FUNCTION current;
                    current = enumerator.Current;
                    // Wire type String marks a length-delimited entry; for field 1 that makes tag
                    // byte 10.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token;
                    // StartSubItem opens a length-delimited section, and EndSubItem settles its
                    // length after the nested Write has emitted the element's fields. The two
                    // calls must pair up around that Write.
                    token = ProtoWriter.StartSubItem(current, dest);
                    // Resolves to the CONFIG_FUNCTION overload above, which throws on a subclass
                    // element before writing any of its fields.
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the function list wrapper with the same loop shape as the FRIENDSHOME_ARRAY
        /// reader. Field-1 entries are parsed as function records and appended in wire order, and
        /// other numbers go to extension data.
        /// </summary>
        private static obdelin.CONFIG_FUNCTION_ARRAY Read(obdelin.CONFIG_FUNCTION_ARRAY instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_FUNCTION_ARRAY config_FUNCTION_ARRAY = new obdelin.CONFIG_FUNCTION_ARRAY();
                        ProtoReader.NoteObject(config_FUNCTION_ARRAY, source);
                        instance = config_FUNCTION_ARRAY;
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_FUNCTION_ARRAY config_FUNCTION_ARRAY2 = new obdelin.CONFIG_FUNCTION_ARRAY();
                        ProtoReader.NoteObject(config_FUNCTION_ARRAY2, source);
                        instance = config_FUNCTION_ARRAY2;
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_FUNCTION> list = instance.items;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<obdelin.CONFIG_FUNCTION>();
                    }
                    int fieldNumber;
                    // Kept so the inner loop below takes only further field-1 headers; any other
                    // header returns control to the outer loop.
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_FUNCTION> list2 = list;
                        SubItemToken token;
                        token = ProtoReader.StartSubItem(source);
                        obdelin.CONFIG_FUNCTION item;
                        // Each entry is parsed by the CONFIG_FUNCTION Read above with a null
                        // instance. That reader creates and notes a new object, so every list
                        // entry is a distinct object even when two entries carry identical fields.
                        item = Read((obdelin.CONFIG_FUNCTION)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
            // An empty wrapper message still comes back as a new registered wrapper rather than
            // null.
            if (instance == null)
            {
                obdelin.CONFIG_FUNCTION_ARRAY config_FUNCTION_ARRAY3 = new obdelin.CONFIG_FUNCTION_ARRAY();
                ProtoReader.NoteObject(config_FUNCTION_ARRAY3, source);
                instance = config_FUNCTION_ARRAY3;
            }
            return instance;
        }

        /// <summary>
        /// Writes a character profile record as fields 1 to 16. Unlike the function record, id is
        /// emitted even when it is 0. Each of the fifteen string members is left out when null or
        /// empty.
        /// </summary>
        private static void Write(obdelin.CONFIG_GIRLINFO instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(obdelin.CONFIG_GIRLINFO))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_GIRLINFO), instance.GetType());
            }
            int id;
            id = instance.id;
            // There is no zero check here, so id 0 still costs two bytes, tag 8 and value 0, and
            // every record from this writer carries field 1.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
            string name;
            name = instance.name;
            if (name != null && !(name == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(name, dest);
            }
            string nickname;
            nickname = instance.nickname;
            if (nickname != null && !(nickname == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(nickname, dest);
            }
            // @class escapes the C# keyword so the member named class can be used; it maps to
            // field 4 like the other strings.
            string @class;
            @class = instance.@class;
            if (@class != null && !(@class == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(@class, dest);
            }
            string birth;
            birth = instance.birth;
            if (birth != null && !(birth == ""))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(birth, dest);
            }
            string height;
            height = instance.height;
            if (height != null && !(height == ""))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(height, dest);
            }
            string weight;
            weight = instance.weight;
            if (weight != null && !(weight == ""))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(weight, dest);
            }
            string bloodtype;
            bloodtype = instance.bloodtype;
            if (bloodtype != null && !(bloodtype == ""))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(bloodtype, dest);
            }
            string bwh;
            bwh = instance.bwh;
            if (bwh != null && !(bwh == ""))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(bwh, dest);
            }
            string club;
            club = instance.club;
            if (club != null && !(club == ""))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(club, dest);
            }
            string likefood;
            likefood = instance.likefood;
            if (likefood != null && !(likefood == ""))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                ProtoWriter.WriteString(likefood, dest);
            }
            string dislikefood;
            dislikefood = instance.dislikefood;
            if (dislikefood != null && !(dislikefood == ""))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                ProtoWriter.WriteString(dislikefood, dest);
            }
            string interest;
            interest = instance.interest;
            if (interest != null && !(interest == ""))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                ProtoWriter.WriteString(interest, dest);
            }
            string stunt;
            stunt = instance.stunt;
            if (stunt != null && !(stunt == ""))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                ProtoWriter.WriteString(stunt, dest);
            }
            string age;
            age = instance.age;
            if (age != null && !(age == ""))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                ProtoWriter.WriteString(age, dest);
            }
            string desc;
            desc = instance.desc;
            if (desc != null && !(desc == ""))
            {
                // Field 16 is the first whose tag needs two varint bytes. Field 16 shifted left
                // three bits, plus wire type 2, gives 130, which is written as 0x82 0x01; fields 1
                // to 15 fit in one tag byte.
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                ProtoWriter.WriteString(desc, dest);
            }
            // Any unknown fields stored by the reader below follow field 16 in the output.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a character profile record by field number: 1 is the integer id and 2 to 16 are
        /// strings, each stored only when the read gives a non-null value. Other numbers go to
        /// extension data. The numbering must stay in step with the Write above, or values land in
        /// the wrong member after a round trip.
        /// </summary>
        private static obdelin.CONFIG_GIRLINFO Read(obdelin.CONFIG_GIRLINFO instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Covers every number outside 1 to 16, so extra fields from another schema are
                    // kept in extension data instead of being dropped.
                    default:
                        if (instance == null)
                        {
                            obdelin.CONFIG_GIRLINFO config_GIRLINFO = new obdelin.CONFIG_GIRLINFO();
                            ProtoReader.NoteObject(config_GIRLINFO, source);
                            instance = config_GIRLINFO;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    case 1:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO2 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO2, source);
                                instance = config_GIRLINFO2;
                            }
                            // id is assigned whenever field 1 is present, including the 0 that the
                            // profile writer always sends.
                            int num2 = source.ReadInt32();
                            instance.id = num2;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO3 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO3, source);
                                instance = config_GIRLINFO3;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.name = text;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO4 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO4, source);
                                instance = config_GIRLINFO4;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.nickname = text;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO5 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO5, source);
                                instance = config_GIRLINFO5;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.@class = text;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO6 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO6, source);
                                instance = config_GIRLINFO6;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.birth = text;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO7 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO7, source);
                                instance = config_GIRLINFO7;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.height = text;
                            }
                            break;
                        }
                    case 7:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO8 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO8, source);
                                instance = config_GIRLINFO8;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.weight = text;
                            }
                            break;
                        }
                    case 8:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO9 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO9, source);
                                instance = config_GIRLINFO9;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.bloodtype = text;
                            }
                            break;
                        }
                    case 9:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO10 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO10, source);
                                instance = config_GIRLINFO10;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.bwh = text;
                            }
                            break;
                        }
                    case 10:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO11 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO11, source);
                                instance = config_GIRLINFO11;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.club = text;
                            }
                            break;
                        }
                    case 11:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO12 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO12, source);
                                instance = config_GIRLINFO12;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.likefood = text;
                            }
                            break;
                        }
                    case 12:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO13 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO13, source);
                                instance = config_GIRLINFO13;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.dislikefood = text;
                            }
                            break;
                        }
                    case 13:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO14 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO14, source);
                                instance = config_GIRLINFO14;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.interest = text;
                            }
                            break;
                        }
                    case 14:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO15 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO15, source);
                                instance = config_GIRLINFO15;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.stunt = text;
                            }
                            break;
                        }
                    case 15:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO16 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO16, source);
                                instance = config_GIRLINFO16;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.age = text;
                            }
                            break;
                        }
                    case 16:
                        {
                            if (instance == null)
                            {
                                obdelin.CONFIG_GIRLINFO config_GIRLINFO17 = new obdelin.CONFIG_GIRLINFO();
                                ProtoReader.NoteObject(config_GIRLINFO17, source);
                                instance = config_GIRLINFO17;
                            }
                            string text = source.ReadString();
                            if (text != null)
                            {
                                instance.desc = text;
                            }
                            break;
                        }
                }
            }
            // A message with no fields still yields a new registered profile, with every member at
            // its constructed value.
            if (instance == null)
            {
                obdelin.CONFIG_GIRLINFO config_GIRLINFO18 = new obdelin.CONFIG_GIRLINFO();
                ProtoReader.NoteObject(config_GIRLINFO18, source);
                instance = config_GIRLINFO18;
            }
            return instance;
        }

        /// <summary>
        /// Writes the profile list in the same shape as the function list: one length-delimited
        /// field 1 entry per element in list order, followed by any stored unknown fields.
        /// </summary>
        private static void Write(obdelin.CONFIG_GIRLINFO_ARRAY instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(obdelin.CONFIG_GIRLINFO_ARRAY))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_GIRLINFO_ARRAY), instance.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_GIRLINFO> items;
            items = instance.items;
            if (items != null)
            {
                System.Collections.Generic.List<obdelin.CONFIG_GIRLINFO>.Enumerator enumerator;
                enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_GIRLINFO current;
                    current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token;
                    token = ProtoWriter.StartSubItem(current, dest);
                    // Resolves to the CONFIG_GIRLINFO overload, which checks the element's exact
                    // type and throws on a subclass before any of its fields are written.
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the profile list wrapper. Field-1 entries become profile records appended in wire
        /// order, and other numbers go to extension data. The instance is created lazily and is
        /// never returned as null.
        /// </summary>
        private static obdelin.CONFIG_GIRLINFO_ARRAY Read(obdelin.CONFIG_GIRLINFO_ARRAY instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_GIRLINFO_ARRAY config_GIRLINFO_ARRAY = new obdelin.CONFIG_GIRLINFO_ARRAY();
                        ProtoReader.NoteObject(config_GIRLINFO_ARRAY, source);
                        instance = config_GIRLINFO_ARRAY;
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_GIRLINFO_ARRAY config_GIRLINFO_ARRAY2 = new obdelin.CONFIG_GIRLINFO_ARRAY();
                        ProtoReader.NoteObject(config_GIRLINFO_ARRAY2, source);
                        instance = config_GIRLINFO_ARRAY2;
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_GIRLINFO> list = instance.items;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<obdelin.CONFIG_GIRLINFO>();
                    }
                    int fieldNumber;
                    // Kept so the do-while keeps reading only consecutive field-1 entries; a
                    // different header falls back to the outer loop, which can re-enter this
                    // branch later.
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_GIRLINFO> list2 = list;
                        SubItemToken token;
                        token = ProtoReader.StartSubItem(source);
                        obdelin.CONFIG_GIRLINFO item;
                        // Parsed by the CONFIG_GIRLINFO Read above with a null instance, so each
                        // entry is a new noted object limited to its own length-delimited bytes.
                        item = Read((obdelin.CONFIG_GIRLINFO)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
            // An empty profile list message still yields a new registered wrapper.
            if (instance == null)
            {
                obdelin.CONFIG_GIRLINFO_ARRAY config_GIRLINFO_ARRAY3 = new obdelin.CONFIG_GIRLINFO_ARRAY();
                ProtoReader.NoteObject(config_GIRLINFO_ARRAY3, source);
                instance = config_GIRLINFO_ARRAY3;
            }
            return instance;
        }

        /// <summary>
        /// Writes a ground config record as fields 1 to 17. id is always written, type is written
        /// only when non-zero, and each of the fifteen strings is skipped when null or empty.
        /// </summary>
        private static void Write(obdelin.CONFIG_GROUND instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(obdelin.CONFIG_GROUND))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_GROUND), instance.GetType());
            }
            int id;
            id = instance.id;
            // id goes out unconditionally, as in the profile writer, so id 0 appears on the wire
            // as tag 8 and value 0.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
            string name;
            name = instance.name;
            if (name != null && !(name == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(name, dest);
            }
            string desc;
            desc = instance.desc;
            if (desc != null && !(desc == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(desc, dest);
            }
            string icon;
            icon = instance.icon;
            if (icon != null && !(icon == ""))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(icon, dest);
            }
            string function;
            function = instance.function;
            if (function != null && !(function == ""))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(function, dest);
            }
            string locked;
            locked = instance.locked;
            if (locked != null && !(locked == ""))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoWriter.WriteString(locked, dest);
            }
            string walk;
            walk = instance.walk;
            if (walk != null && !(walk == ""))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(walk, dest);
            }
            int type;
            type = instance.type;
            // type is the only integer in this record with a zero check, so a record with type 0
            // carries no field 8 and the reader leaves type untouched.
            if (type != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(type, dest);
            }
            string iconsize;
            iconsize = instance.iconsize;
            if (iconsize != null && !(iconsize == ""))
            {
                // Field 9 is written between the integer field 8 and the string field 10, so the
                // output stays in ascending field-number order whatever the member types are.
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(iconsize, dest);
            }
            string buildoffset;
            buildoffset = instance.buildoffset;
            if (buildoffset != null && !(buildoffset == ""))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(buildoffset, dest);
            }
            string iconmap;
            iconmap = instance.iconmap;
            if (iconmap != null && !(iconmap == ""))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                ProtoWriter.WriteString(iconmap, dest);
            }
            string afterwar;
            afterwar = instance.afterwar;
            if (afterwar != null && !(afterwar == ""))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                ProtoWriter.WriteString(afterwar, dest);
            }
            string builddi;
            builddi = instance.builddi;
            if (builddi != null && !(builddi == ""))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                ProtoWriter.WriteString(builddi, dest);
            }
            string turn;
            turn = instance.turn;
            if (turn != null && !(turn == ""))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                ProtoWriter.WriteString(turn, dest);
            }
            string size;
            size = instance.size;
            if (size != null && !(size == ""))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                ProtoWriter.WriteString(size, dest);
            }
            string click;
            click = instance.click;
            if (click != null && !(click == ""))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                // Field 16 needs a two-byte tag, 130 written as 0x82 0x01; field 17 below uses
                // 138, written as 0x8A 0x01.
                ProtoWriter.WriteString(click, dest);
            }
            string iconteam;
            iconteam = instance.iconteam;
            if (iconteam != null && !(iconteam == ""))
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                ProtoWriter.WriteString(iconteam, dest);
            }
            // Stored unknown fields follow field 17, so fields kept from another schema are
            // written out again after the known ones.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
