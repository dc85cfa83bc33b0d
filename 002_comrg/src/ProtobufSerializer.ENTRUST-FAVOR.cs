/*
 * Serializes a set of config record types and their list wrappers with protobuf-net, by hand, one
 * Write or Read overload per type. Each Read loops over field headers until the reader reports 0,
 * sends each known field number to its member, and lazily creates and registers the target with
 * NoteObject. Fields it does not know go to the object's extension data, and each Write replays
 * them at its end. The wrapper types hold their records as repeated sub-messages in field 1; their
 * Read and Write call the matching single-record overload between StartSubItem and EndSubItem.
 * Most Write methods skip empty strings and zero integers, so such values never appear on the
 * wire.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;


namespace com.rg
{
	public sealed partial class ProtobufSerializer : TypeModel
	{
    /// <summary>
    /// Decodes one CONFIG_ENTRUST message. If obj is given, the data merges into it; if obj is
    /// null, a new instance is built. Fields 1, 4, 7, 8, 10, 11, 14, 15 and 17 are read as Int32,
    /// and fields 2, 3, 5, 6, 9, 12, 13, 16 and 18–21 as strings. Members whose field is absent
    /// keep the value obj already had. When a field number appears twice, the later value
    /// overwrites the earlier one.
    /// </summary>
    private static global::obdelin.CONFIG_ENTRUST Read(global::obdelin.CONFIG_ENTRUST obj, global::ProtoBuf.ProtoReader reader)
    {
    // ReadFieldHeader returns 0 at the end of the current message or sub-item. Valid protobuf
    // field numbers start at 1, so the `> 0` test ends the loop exactly there.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // The nested `!=` tests each rule out one field number, and the match runs in the `else`
        // paired with its test. For example, a header for field 3 passes the tests for 1 and 2,
        // then fails `field != 3` and takes the branch that sets desc.
        if (field != 1)
        {
            // Shared scratch variable for every Int32-valued branch below. Each of those branches
            // assigns it before use, so no value carries over between iterations.
            int number;
            if (field != 2)
            {
                if (field != 3)
                {
                    if (field != 4)
                    {
                        if (field != 5)
                        {
                            if (field != 6)
                            {
                                if (field != 7)
                                {
                                    if (field != 8)
                                    {
                                        if (field != 9)
                                        {
                                            if (field != 10)
                                            {
                                                if (field != 11)
                                                {
                                                    if (field != 12)
                                                    {
                                                        if (field != 13)
                                                        {
                                                            if (field != 14)
                                                            {
                                                                if (field != 15)
                                                                {
                                                                    if (field != 16)
                                                                    {
                                                                        if (field != 17)
                                                                        {
                                                                            if (field != 18)
                                                                            {
                                                                                if (field != 19)
                                                                                {
                                                                                    if (field != 20)
                                                                                    {
                                                                                        if (field != 21)
                                                                                        {
                                                                                            // Reached only when the number is none of 1 through
                                                                                            // 21, for example a header for field 22 or 40.
                                                                                            if (obj == null)
                                                                                            {
                                                                                                // Every branch repeats this lazy creation, so obj
                                                                                                // exists no matter which field comes first.
                                                                                                // NoteObject registers the fresh instance with the
                                                                                                // reader before any member is set.
                                                                                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                                            }
                                                                                            // The unrecognized field is captured in obj's
                                                                                            // extension data rather than dropped. A later Write
                                                                                            // of this object emits it again through
                                                                                            // ProtoWriter.AppendExtensionData.
                                                                                            reader.AppendExtensionData(obj);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Field 21 is the highest number handled here. Its
                                                                                            // key, 21 shifted left by 3 with wire type 2, is
                                                                                            // 170, which exceeds 127 and so takes two varint
                                                                                            // bytes, 0xAA 0x01.
                                                                                            if (obj == null)
                                                                                            {
                                                                                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                                            }
                                                                                            // ReadString expects a length-delimited field. The
                                                                                            // field must arrive with that wire type for this
                                                                                            // read to succeed.
                                                                                            string value = reader.ReadString();
                                                                                            // Only a non-null result replaces the member, so the
                                                                                            // existing value is kept otherwise. The same guard
                                                                                            // appears on every string branch in this file.
                                                                                            if (value != null)
                                                                                            {
                                                                                                obj.cost = value;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (obj == null)
                                                                                        {
                                                                                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                                        }
                                                                                        // Field 20 sets difficulty.
                                                                                        string value = reader.ReadString();
                                                                                        if (value != null)
                                                                                        {
                                                                                            obj.difficulty = value;
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (obj == null)
                                                                                    {
                                                                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                                    }
                                                                                    // Field 19 sets talk.
                                                                                    string value = reader.ReadString();
                                                                                    if (value != null)
                                                                                    {
                                                                                        obj.talk = value;
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (obj == null)
                                                                                {
                                                                                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                                }
                                                                                // Field 18 sets unlock.
                                                                                string value = reader.ReadString();
                                                                                if (value != null)
                                                                                {
                                                                                    obj.unlock = value;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (obj == null)
                                                                            {
                                                                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                            }
                                                                            // Field 17, elsechance, is read as a varint Int32.
                                                                            // It is stored unconditionally, so a transmitted 0
                                                                            // overwrites a previous non-zero value.
                                                                            number = reader.ReadInt32();
                                                                            obj.elsechance = number;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (obj == null)
                                                                        {
                                                                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                        }
                                                                        // Field 16 sets elseitem. Like every field from 16
                                                                        // upward, its header needs two bytes: 16 shifted
                                                                        // left by 3, plus wire type 2, is 130.
                                                                        string value = reader.ReadString();
                                                                        if (value != null)
                                                                        {
                                                                            obj.elseitem = value;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (obj == null)
                                                                    {
                                                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                    }
                                                                    // Field 15 sets exp.
                                                                    number = reader.ReadInt32();
                                                                    obj.exp = number;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (obj == null)
                                                                {
                                                                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                                }
                                                                // Field 14 sets manual.
                                                                number = reader.ReadInt32();
                                                                obj.manual = number;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (obj == null)
                                                            {
                                                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                            }
                                                            // Field 13 sets resource.
                                                            string value = reader.ReadString();
                                                            if (value != null)
                                                            {
                                                                obj.resource = value;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (obj == null)
                                                        {
                                                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                        }
                                                        // Field 12 sets item.
                                                        string value = reader.ReadString();
                                                        if (value != null)
                                                        {
                                                            obj.item = value;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (obj == null)
                                                    {
                                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                    }
                                                    // Field 11 sets gold. Its header is the single byte
                                                    // 0x58, which is 11 shifted left by 3 with wire type
                                                    // 0.
                                                    number = reader.ReadInt32();
                                                    obj.gold = number;
                                                }
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                                }
                                                // Field 10 sets silver.
                                                number = reader.ReadInt32();
                                                obj.silver = number;
                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                            }
                                            // Field 9 sets monster.
                                            string value = reader.ReadString();
                                            if (value != null)
                                            {
                                                obj.monster = value;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                        }
                                        // Field 8 sets repeat.
                                        number = reader.ReadInt32();
                                        obj.repeat = number;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                    }
                                    // Field 7 sets random.
                                    number = reader.ReadInt32();
                                    obj.random = number;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                                }
                                // Field 6 sets star, held as a string, not a number.
                                string value = reader.ReadString();
                                if (value != null)
                                {
                                    obj.star = value;
                                }
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                            }
                            // Field 5 sets type.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                obj.type = value;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                        }
                        // Field 4 sets lvl.
                        number = reader.ReadInt32();
                        obj.lvl = number;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                    }
                    // Field 3 sets desc.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        obj.desc = value;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
                }
                // Field 2 sets name.
                string value = reader.ReadString();
                if (value != null)
                {
                    obj.name = value;
                }
            }
        }
        else
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
            }
            // Field 1 is the integer id. For a message with id 5, the bytes 0x08 0x05 lead here:
            // the header 0x08 means field 1 with varint wire type, and the value is 5.
            int id = reader.ReadInt32();
            obj.id = id;
        }
    }
    // A message with no fields, such as a zero-length sub-item, never enters the loop body.
    // Creating the instance here means the caller never gets null back.
    if (obj == null)
    {
        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST(), reader);
    }
    // The caller's instance comes back when one was passed; otherwise the instance created above
    // is returned.
    return obj;
    }
    /// <summary>
    /// Encodes the CONFIG_ENTRUST_ARRAY wrapper. Each element of items is written as a separate
    /// occurrence of field 1, which is how protobuf represents a repeated message field.
    /// </summary>
    private static void Write(global::obdelin.CONFIG_ENTRUST_ARRAY obj, global::ProtoBuf.ProtoWriter writer)
    {
    // This writer only knows the fields of the exact type. A subclass instance is rejected here by
    // ThrowUnexpectedSubtype instead of being written partially.
    if (obj.GetType() != typeof(global::obdelin.CONFIG_ENTRUST_ARRAY))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_ENTRUST_ARRAY), obj.GetType());
    }
    global::System.Collections.Generic.List<global::obdelin.CONFIG_ENTRUST> list = obj.items;
    // A null list and an empty list both produce no field-1 entries, so on the wire they cannot be
    // told apart.
    if (list != null)
    {
        foreach (global::obdelin.CONFIG_ENTRUST entrust in list)
        {
        // WireType.String marks a length-delimited payload. For field 1 the header byte is 0x0A.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // StartSubItem opens the nested message for this element and returns a token. The header
        // must already be written, and the token must be passed to the EndSubItem call that closes
        // the same element.
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(entrust, writer);
        // Overload resolution on the static type CONFIG_ENTRUST selects the single-record Write,
        // which writes the element's own fields inside the open sub-item.
        global::com.rg.ProtobufSerializer.Write(entrust, writer);
        // Closing the sub-item completes the length prefix for this element. An unmatched
        // StartSubItem would leave the writer nested inside the element.
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Unknown fields captured when this wrapper was read are written after all the field-1
    // entries.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a CONFIG_ENTRUST_ARRAY. The loop collects each run of consecutive field-1
    /// sub-messages; any other field number is kept as extension data.
    /// </summary>
    private static global::obdelin.CONFIG_ENTRUST_ARRAY Read(global::obdelin.CONFIG_ENTRUST_ARRAY obj, global::ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // Only field 1 carries data this wrapper understands.
        if (field != 1)
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST_ARRAY(), reader);
            }
            // Fields other than 1 are saved into the wrapper's extension data.
            reader.AppendExtensionData(obj);
        }
        else
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST_ARRAY(), reader);
            }
            // When obj.items already exists, new records are appended after the entries it already
            // holds.
            global::System.Collections.Generic.List<global::obdelin.CONFIG_ENTRUST> list = obj.items ?? (new global::System.Collections.Generic.List<global::obdelin.CONFIG_ENTRUST>());
            // FieldNumber still holds the number of the header just consumed, which here is 1. It
            // is captured so that TryReadFieldHeader below consumes only further headers with that
            // same number.
            int fieldNumber = reader.FieldNumber;
            // The first header was already read by the outer loop, so a do-while decodes at least
            // one record before asking for the next header.
            do
            {
            // StartSubItem reads the element's length prefix and limits reading to that many
            // bytes. The nested Read therefore sees end-of-message at the element boundary, not at
            // the end of the stream.
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing the default, null, makes the single-record Read build a fresh CONFIG_ENTRUST
            // for every element instead of merging elements into one object.
            global::obdelin.CONFIG_ENTRUST entrust = global::com.rg.ProtobufSerializer.Read(default(global::obdelin.CONFIG_ENTRUST), reader);
            // EndSubItem closes the bounded region opened by this iteration's token and resumes
            // reading the enclosing message.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // Each decoded record is added in stream order.
            list.Add(entrust);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
        }
    }
    // For a stream with no fields at all, an empty wrapper is created so that null is never
    // returned.
    if (obj == null)
    {
        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_ENTRUST_ARRAY(), reader);
    }
    return obj;
    }
    /// <summary>
    /// Encodes one CONFIG_EVENT. String fields 1–6 are written only when non-null and non-empty,
    /// and Int32 fields 7–11 only when non-zero. Fields are written in ascending number order,
    /// followed by extension data.
    /// </summary>
    private static void Write(global::obdelin.CONFIG_EVENT obj, global::ProtoBuf.ProtoWriter writer)
    {
    // Only the exact CONFIG_EVENT type is accepted, because the field list below is fixed for that
    // type.
    if (obj.GetType() != typeof(global::obdelin.CONFIG_EVENT))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_EVENT), obj.GetType());
    }
    // Here field 1, id, is a string, whereas the entrust record's field 1 is an Int32. Each record
    // type keeps its own field map.
    string id = obj.id;
    if (id != null)
    {
        // Empty strings are skipped like null ones, so a reader sees neither and leaves the member
        // at whatever value it already had.
        if (id != "")
        {
        // The key byte 0x0A comes from field 1 shifted left by 3, ORed with wire type 2 for
        // length-delimited.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
    }
    string name = obj.name;
    if (name != null)
    {
        if (name != "")
        {
        // Field 2 carries name.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
    }
    string desc = obj.desc;
    if (desc != null)
    {
        if (desc != "")
        {
        // Field 3 carries desc.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(desc, writer);
        }
    }
    string eventType = obj.eventtype;
    if (eventType != null)
    {
        if (eventType != "")
        {
        // Field 4 carries eventtype.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(eventType, writer);
        }
    }
    string items = obj.items;
    if (items != null)
    {
        if (items != "")
        {
        // Field 5 carries items, which on this type is a single string, not a list.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(items, writer);
        }
    }
    string more = obj.more;
    if (more != null)
    {
        if (more != "")
        {
        // Field 6 carries more.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(more, writer);
        }
    }
    // Zero is treated as the default and omitted. A record with pricechange 0 and one that never
    // set it encode identically.
    int priceChange = obj.pricechange;
    if (priceChange != 0)
    {
        // The header for field 7 with varint wire type is 7 shifted left by 3, which is 56 (0x38).
        // A value of 3 follows as the single byte 0x03.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        // WriteInt32 sign-extends negative values to 64 bits, so -1 costs ten varint bytes, while
        // small positive numbers take one.
        global::ProtoBuf.ProtoWriter.WriteInt32(priceChange, writer);
    }
    int start = obj.start;
    if (start != 0)
    {
        // Field 8 carries start, written only when non-zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(start, writer);
    }
    int end = obj.end;
    if (end != 0)
    {
        // Field 9 carries end, written only when non-zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(end, writer);
    }
    int open = obj.open;
    if (open != 0)
    {
        // Field 10 carries open, written only when non-zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(open, writer);
    }
    int last = obj.last;
    if (last != 0)
    {
        // Field 11 carries last, written only when non-zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(last, writer);
    }
    // Unknown fields saved by the CONFIG_EVENT Read are emitted after field 11.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes one CONFIG_EVENT, either merging into obj or creating it. Fields 1–6 are strings
    /// (id, name, desc, eventtype, items, more) and fields 7–11 are Int32 (pricechange, start, end,
    /// open, last). Any other number becomes extension data.
    /// </summary>
    private static global::obdelin.CONFIG_EVENT Read(global::obdelin.CONFIG_EVENT obj, global::ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // As in the other readers, each failed `!=` test moves one level deeper, and the innermost
        // block handles numbers outside 1–11.
        if (field != 1)
        {
            // Scratch for the Int32 branches for fields 7 to 11.
            int number;
            if (field != 2)
            {
                if (field != 3)
                {
                    if (field != 4)
                    {
                        if (field != 5)
                        {
                            if (field != 6)
                            {
                                if (field != 7)
                                {
                                    if (field != 8)
                                    {
                                        if (field != 9)
                                        {
                                            if (field != 10)
                                            {
                                                if (field != 11)
                                                {
                                                    // A header such as field 12 reaches this point.
                                                    if (obj == null)
                                                    {
                                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                                    }
                                                    // The unknown field is kept so that the CONFIG_EVENT
                                                    // Write can reproduce it.
                                                    reader.AppendExtensionData(obj);
                                                }
                                                else
                                                {
                                                    if (obj == null)
                                                    {
                                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                                    }
                                                    // Field 11 sets last. Any transmitted value,
                                                    // including 0, overwrites the member.
                                                    number = reader.ReadInt32();
                                                    obj.last = number;
                                                }
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                                }
                                                // Field 10 sets open.
                                                number = reader.ReadInt32();
                                                obj.open = number;
                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                            }
                                            // Field 9 sets end.
                                            number = reader.ReadInt32();
                                            obj.end = number;
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                        }
                                        // Field 8 sets start.
                                        number = reader.ReadInt32();
                                        obj.start = number;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                    }
                                    // Field 7 sets pricechange.
                                    number = reader.ReadInt32();
                                    obj.pricechange = number;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                                }
                                // Field 6 sets more.
                                string value = reader.ReadString();
                                if (value != null)
                                {
                                    obj.more = value;
                                }
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                            }
                            // Field 5 sets items.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                obj.items = value;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                        }
                        // Field 4 sets eventtype.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.eventtype = value;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                    }
                    // Field 3 sets desc.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        obj.desc = value;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
                }
                // Field 2 sets name.
                string value = reader.ReadString();
                if (value != null)
                {
                    obj.name = value;
                }
            }
        }
        else
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
            }
            // Field 1 is read as a string here. A message whose field 1 was encoded as a varint
            // does not have the wire type this call expects.
            string value = reader.ReadString();
            if (value != null)
            {
                obj.id = value;
            }
        }
    }
    // An empty CONFIG_EVENT message still yields a new instance.
    if (obj == null)
    {
        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT(), reader);
    }
    return obj;
    }
    /// <summary>
    /// Writes the event list as repeated field 1. The steps match the entrust wrapper: a header, a
    /// sub-item per element, then extension data.
    /// </summary>
    private static void Write(global::obdelin.CONFIG_EVENT_ARRAY obj, global::ProtoBuf.ProtoWriter writer)
    {
    if (obj.GetType() != typeof(global::obdelin.CONFIG_EVENT_ARRAY))
    {
        // Exact-type check, done before any bytes are written for this object.
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_EVENT_ARRAY), obj.GetType());
    }
    global::System.Collections.Generic.List<global::obdelin.CONFIG_EVENT> list = obj.items;
    // When items is null, only extension data is written.
    if (list != null)
    {
        foreach (global::obdelin.CONFIG_EVENT configEvent in list)
        {
        // Each element gets its own field-1 header, so a list of three events produces three
        // separate 0x0A-keyed entries.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // The token from StartSubItem ties this element's start to the EndSubItem call two lines
        // below.
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(configEvent, writer);
        // The CONFIG_EVENT overload writes the element's fields between the sub-item boundaries.
        global::com.rg.ProtobufSerializer.Write(configEvent, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Wrapper-level unknown fields come last.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the CONFIG_EVENT_ARRAY wrapper, decoding each consecutive run of field-1 sub-messages
    /// into CONFIG_EVENT records.
    /// </summary>
    private static global::obdelin.CONFIG_EVENT_ARRAY Read(global::obdelin.CONFIG_EVENT_ARRAY obj, global::ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        if (field != 1)
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT_ARRAY(), reader);
            }
            // Non-list fields are retained in extension data.
            reader.AppendExtensionData(obj);
        }
        else
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT_ARRAY(), reader);
            }
            // An existing items list is appended to rather than replaced.
            global::System.Collections.Generic.List<global::obdelin.CONFIG_EVENT> list = obj.items ?? (new global::System.Collections.Generic.List<global::obdelin.CONFIG_EVENT>());
            // Captured so that only immediately following field-1 headers continue the run. If the
            // data has fields 1, 1, 4, this loop reads two events, TryReadFieldHeader(1) then sees
            // 4 and returns false without consuming it, and the outer loop picks up field 4.
            int fieldNumber = reader.FieldNumber;
            do
            {
            // Bounds the nested read to this element's length prefix.
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // A null seed gives each element its own new CONFIG_EVENT.
            global::obdelin.CONFIG_EVENT configEvent = global::com.rg.ProtobufSerializer.Read(default(global::obdelin.CONFIG_EVENT), reader);
            // Must pair with the StartSubItem token of this same iteration before the next header
            // is read.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(configEvent);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
        }
    }
    // An empty wrapper is returned for input with no fields.
    if (obj == null)
    {
        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EVENT_ARRAY(), reader);
    }
    return obj;
    }
    /// <summary>
    /// Encodes one CONFIG_EXCHANGE. Unlike the event record, field 1 (ID) is written
    /// unconditionally, while string fields 2–4 are skipped when null or empty.
    /// </summary>
    private static void Write(global::obdelin.CONFIG_EXCHANGE obj, global::ProtoBuf.ProtoWriter writer)
    {
    if (obj.GetType() != typeof(global::obdelin.CONFIG_EXCHANGE))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_EXCHANGE), obj.GetType());
    }
    int id = obj.ID;
    // ID is written even when it is 0, producing the two bytes 0x08 0x00. A reader therefore
    // always receives an explicit ID for this type.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    // Field 2, time, is a string and follows the skip-if-empty rule.
    string time = obj.time;
    if (time != null)
    {
        if (time != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(time, writer);
        }
    }
    string cost = obj.cost;
    if (cost != null)
    {
        if (cost != "")
        {
        // Field 3 carries cost.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(cost, writer);
        }
    }
    string add = obj.add;
    if (add != null)
    {
        if (add != "")
        {
        // Field 4 carries add.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(add, writer);
        }
    }
    // Extension data follows the four known fields.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes one CONFIG_EXCHANGE: field 1 as the Int32 ID, fields 2–4 as the strings time, cost
    /// and add. Other numbers become extension data.
    /// </summary>
    private static global::obdelin.CONFIG_EXCHANGE Read(global::obdelin.CONFIG_EXCHANGE obj, global::ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        // Nested tests select among fields 1 to 4; the innermost block handles everything else.
        if (field != 1)
        {
            if (field != 2)
            {
                if (field != 3)
                {
                    if (field != 4)
                    {
                        // Reached for any field number above 4.
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE(), reader);
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE(), reader);
                        }
                        // Field 4 sets add, guarded against null like every string here.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.add = value;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE(), reader);
                    }
                    // Field 3 sets cost.
                    string value = reader.ReadString();
                    if (value != null)
                    {
                        obj.cost = value;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE(), reader);
                }
                // Field 2 sets time.
                string value = reader.ReadString();
                if (value != null)
                {
                    obj.time = value;
                }
            }
        }
        else
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE(), reader);
            }
            // Field 1 is read as a varint and assigned directly, so a transmitted 0 resets ID.
            int id = reader.ReadInt32();
            obj.ID = id;
        }
    }
    // A message with no fields still returns a constructed CONFIG_EXCHANGE.
    if (obj == null)
    {
        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE(), reader);
    }
    return obj;
    }
    /// <summary>
    /// Writes every CONFIG_EXCHANGE in items as a length-delimited field-1 entry, then the
    /// wrapper's extension data.
    /// </summary>
    private static void Write(global::obdelin.CONFIG_EXCHANGE_ARRAY obj, global::ProtoBuf.ProtoWriter writer)
    {
    if (obj.GetType() != typeof(global::obdelin.CONFIG_EXCHANGE_ARRAY))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_EXCHANGE_ARRAY), obj.GetType());
    }
    global::System.Collections.Generic.List<global::obdelin.CONFIG_EXCHANGE> list = obj.items;
    // A null or empty list writes nothing for field 1.
    if (list != null)
    {
        foreach (global::obdelin.CONFIG_EXCHANGE exchange in list)
        {
        // Each record needs its own header, because repeated message fields are never packed.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // Opens a nested message for this record; the returned token closes it below.
        SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(exchange, writer);
        // Delegates to the CONFIG_EXCHANGE overload, which always includes the record's ID.
        global::com.rg.ProtobufSerializer.Write(exchange, writer);
        // Finishes the element so the writer returns to the wrapper level before the next header.
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Unknown wrapper fields are written after the list.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the CONFIG_EXCHANGE_ARRAY wrapper, collecting field-1 sub-messages as CONFIG_EXCHANGE
    /// records.
    /// </summary>
    private static global::obdelin.CONFIG_EXCHANGE_ARRAY Read(global::obdelin.CONFIG_EXCHANGE_ARRAY obj, global::ProtoBuf.ProtoReader reader)
    {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
        if (field != 1)
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE_ARRAY(), reader);
            }
            // Unknown wrapper fields are preserved for a later write.
            reader.AppendExtensionData(obj);
        }
        else
        {
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE_ARRAY(), reader);
            }
            // When items is already set, new records follow its existing entries.
            global::System.Collections.Generic.List<global::obdelin.CONFIG_EXCHANGE> list = obj.items ?? (new global::System.Collections.Generic.List<global::obdelin.CONFIG_EXCHANGE>());
            // Limits the inner loop to headers repeating the current field number, 1. Any other
            // header stays unread for the outer loop.
            int fieldNumber = reader.FieldNumber;
            do
            {
            // Restricts the nested read to this record's declared length.
            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each record starts from null and is built fresh by the CONFIG_EXCHANGE Read.
            global::obdelin.CONFIG_EXCHANGE exchange = global::com.rg.ProtobufSerializer.Read(default(global::obdelin.CONFIG_EXCHANGE), reader);
            // Releases the length limit for the record just read.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            list.Add(exchange);
            }
            while (reader.TryReadFieldHeader(fieldNumber));
        }
    }
    // Ensures a non-null wrapper even for empty input.
    if (obj == null)
    {
        global::ProtoBuf.ProtoReader.NoteObject(obj = new global::obdelin.CONFIG_EXCHANGE_ARRAY(), reader);
    }
    return obj;
    }
    /// <summary>
    /// Encodes one CONFIG_FAVOR: id is always written as field 1, and num is written as field 2
    /// only when it is non-null and non-empty.
    /// </summary>
    private static void Write(global::obdelin.CONFIG_FAVOR obj, global::ProtoBuf.ProtoWriter writer)
    {
    if (obj.GetType() != typeof(global::obdelin.CONFIG_FAVOR))
    {
        // Subclasses are rejected, because only these two fields and extension data are known.
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_FAVOR), obj.GetType());
    }
    int id = obj.id;
    // Written even when id is 0, which yields 0x08 0x00 on the wire.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    // num is a string, not an integer, and is omitted when empty.
    string num = obj.num;
    if (num != null)
    {
        if (num != "")
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(num, writer);
        }
    }
    // Replays any unknown fields captured on an earlier read of this object.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
}
