/*
 * Converts several config record types and their list wrappers to and from the protobuf wire
 * format, using protobuf-net's ProtoReader and ProtoWriter inside a partial TypeModel. Each Write
 * first rejects any object whose runtime type is not exactly the declared one. It then emits the
 * known fields in field-number order and finishes by replaying any extension data kept on the
 * object. Each Read loops over field headers, creates its object on first use, registers it with
 * the reader through NoteObject, and sends unrecognised field numbers into the object's extension
 * data. The array wrappers store their elements as repeated length-delimited field 1 entries, and
 * each element goes through the element overload between paired StartSubItem and EndSubItem calls
 * on the shared reader or writer.
 */
namespace com.rg
{
    using System;
    using System.Collections.Generic;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;

    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Rebuilds a CONFIG_MINELV_ARRAY from the current message or sub-item. The caller may pass
        /// null, and an instance is created as soon as any field arrives, or after the loop if none
        /// did, so the method never returns null.
        /// </summary>
        private static obdelin.CONFIG_MINELV_ARRAY Read(obdelin.CONFIG_MINELV_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is
            // what stops the loop. Each positive value is a field number chosen by the branches
            // below.
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    // The object is created lazily in every branch, so whichever field appears
                    // first triggers construction exactly once.
                    if (obj == null)
                    {
                        obdelin.CONFIG_MINELV_ARRAY created = new obdelin.CONFIG_MINELV_ARRAY();
                        // The new instance is registered with the reader before any nested element
                        // is read. This keeps the reader's record of seen objects in step with the
                        // order in which they appear in the stream.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<obdelin.CONFIG_MINELV> list = obj.items;
                    if (list == null) list = new List<obdelin.CONFIG_MINELV>();
                    // The current field number is captured so that the do-while below keeps
                    // consuming elements only while the very next header repeats it. For example,
                    // three consecutive field 1 headers are read in one pass, and a different
                    // field number ends the run and returns control to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<obdelin.CONFIG_MINELV> target = list;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // those bytes. The matching EndSubItem with the same token checks that the
                        // element was consumed and restores the outer limit, so the two calls must
                        // always stay paired.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing a null target makes the element overload build a fresh
                        // CONFIG_MINELV for each entry rather than merging into an existing one.
                        obdelin.CONFIG_MINELV item = Read((obdelin.CONFIG_MINELV)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MINELV_ARRAY created = new obdelin.CONFIG_MINELV_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Any field number other than 1 is kept as extension data on the wrapper, so a
                    // later Write of the same object can emit it again unchanged.
                    reader.AppendExtensionData(obj);
                }
            // An empty message still produces a default-constructed wrapper, again registered with
            // the reader.
            if (obj == null)
            {
                obdelin.CONFIG_MINELV_ARRAY created = new obdelin.CONFIG_MINELV_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes one CONFIG_MONEY as field 1 (int) followed by fields 2 to 5 (strings), and then
        /// any extension data it carries.
        /// </summary>
        private static void Write(obdelin.CONFIG_MONEY obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A subclass would lose any members beyond these five
            // fields, so ThrowUnexpectedSubtype stops the write before anything is emitted.
            if (obj.GetType() != typeof(obdelin.CONFIG_MONEY))
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MONEY), obj.GetType());
            // The id is written unconditionally, including zero. An id of 5 becomes the header
            // byte 0x08 ((1 << 3) | 0) followed by 0x05. Under the protobuf varint rule, a
            // negative id sign-extends to ten bytes.
            int id = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string times = obj.times;
            // Only null skips a string here. An empty string is still written as a zero-length
            // field, so it reads back as an empty string rather than leaving the field untouched.
            // This differs from the CONFIG_MONSTER and CONFIG_NAME writers.
            if (times == null)
            {
            }
            else
            {
                // For field 2 with wire type String, the header byte is (2 << 3) | 2 = 18, and the
                // string follows as a length prefix plus its UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(times, writer);
            }
            string cost = obj.cost;
            if (cost == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(cost, writer);
            }
            string cardinal = obj.cardinal;
            if (cardinal == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(cardinal, writer);
            }
            string crit = obj.crit;
            if (crit == null)
            {
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(crit, writer);
            }
            // Extension data is written after the known fields, so fields that were unknown at
            // read time come back at the end of the message regardless of where they originally
            // appeared.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Rebuilds a CONFIG_MONEY, merging into obj when one is supplied. Fields 1 to 5 map to
        /// members, and every other field number goes to extension data.
        /// </summary>
        private static obdelin.CONFIG_MONEY Read(obdelin.CONFIG_MONEY obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The varint is read as an int32 and overwrites any earlier value. If field 1
                    // appears twice, the last occurrence wins.
                    int value = reader.ReadInt32();
                    obj.id = value;
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    // The null check means a read that yields no string leaves the member's
                    // existing value in place instead of clearing it.
                    if (value != null)
                        obj.times = value;
                }
                else if (field == 3)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.cost = value;
                }
                else if (field == 4)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.cardinal = value;
                }
                else if (field == 5)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.crit = value;
                }
                else
                {
                    // Branches 1 to 5 each repeat the lazy-creation block because any of them, or
                    // an unknown field, may be the first field in the stream.
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Unknown fields are stored rather than skipped, so forward-compatible data
                    // survives a read-then-write round trip through this type.
                    reader.AppendExtensionData(obj);
                }
            // With no fields at all, a default CONFIG_MONEY is still returned, so callers never
            // receive null.
            if (obj == null)
            {
                obdelin.CONFIG_MONEY created = new obdelin.CONFIG_MONEY();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CONFIG_MONEY_ARRAY as one field 1 entry per list element, followed by the
        /// wrapper's extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_MONEY_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_MONEY_ARRAY))
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MONEY_ARRAY), obj.GetType());
            List<obdelin.CONFIG_MONEY> items = obj.items;
            // A null list and an empty list produce the same bytes, since neither writes any field
            // 1. A reader cannot tell these two cases apart.
            if (items == null)
            {
            }
            else
            {
                // The loop uses List's own enumerator, which throws InvalidOperationException if
                // the list is modified while it is being written.
                List<obdelin.CONFIG_MONEY>.Enumerator enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Each element gets its own header with wire type String (length-delimited),
                    // giving the header byte (1 << 3) | 2 = 0x0A. Elements are not packed into a
                    // single field.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem prepares a length prefix for this element, and EndSubItem fills
                    // it in once the element's bytes are known. Writing the element between the
                    // two calls is what gives each entry its correct length.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
                    // This calls the CONFIG_MONEY overload, which applies its own exact-type
                    // check. A subclass element therefore throws after its header has already been
                    // written.
                    Write(enumerator.Current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Rebuilds a CONFIG_MONEY_ARRAY from a run of field 1 elements. It follows the same
        /// structure as the CONFIG_MINELV_ARRAY reader, with a non-null result in every case.
        /// </summary>
        private static obdelin.CONFIG_MONEY_ARRAY Read(obdelin.CONFIG_MONEY_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY_ARRAY created = new obdelin.CONFIG_MONEY_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<obdelin.CONFIG_MONEY> list = obj.items;
                    if (list == null) list = new List<obdelin.CONFIG_MONEY>();
                    // Consecutive field 1 headers are consumed inside the do-while. A field 1
                    // entry that reappears after some other field starts a new pass through this
                    // branch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<obdelin.CONFIG_MONEY> target = list;
                        // Each element is bounded by its own length prefix, so a malformed element
                        // cannot read past its entry into the next one.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null target means every entry yields a newly created CONFIG_MONEY from
                        // the element reader.
                        obdelin.CONFIG_MONEY item = Read((obdelin.CONFIG_MONEY)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONEY_ARRAY created = new obdelin.CONFIG_MONEY_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Fields other than 1 are preserved as the wrapper's extension data, in the
                    // same way as the element types.
                    reader.AppendExtensionData(obj);
                }
            if (obj == null)
            {
                obdelin.CONFIG_MONEY_ARRAY created = new obdelin.CONFIG_MONEY_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes one CONFIG_MONSTER across fields 1 to 20. The int fields id, type and nature are
        /// always written, girl is written only when non-zero, and each string field is skipped
        /// when it is null or empty.
        /// </summary>
        private static void Write(obdelin.CONFIG_MONSTER obj, ProtoBuf.ProtoWriter writer)
        {
            // A subclass instance throws here, before any field is written.
            if (obj.GetType() != typeof(obdelin.CONFIG_MONSTER))
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MONSTER), obj.GetType());
            int id = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string name = obj.name;
            // Unlike CONFIG_MONEY, an empty string is skipped as well as null. After a round trip,
            // such a member keeps whatever value the reading side already had or its type sets by
            // default, not necessarily an empty string.
            if (name == null)
            {
            }
            else if (!(name == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            int type = obj.type;
            // The type is emitted even when it is zero. Only girl, among the int fields, has a
            // non-zero condition.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            string hp = obj.r1hp;
            if (hp == null)
            {
            }
            else if (!(hp == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(hp, writer);
            }
            string speed = obj.r1speed;
            if (speed == null)
            {
            }
            else if (!(speed == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(speed, writer);
            }
            string atk = obj.r1atk;
            if (atk == null)
            {
            }
            else if (!(atk == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(atk, writer);
            }
            string skill = obj.r1skill;
            if (skill == null)
            {
            }
            else if (!(skill == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(skill, writer);
            }
            string skillName = obj.skill1name;
            if (skillName == null)
            {
            }
            else if (!(skillName == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(skillName, writer);
            }
            string skill1 = obj.r1skill1;
            if (skill1 == null)
            {
            }
            else if (!(skill1 == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(skill1, writer);
            }
            string skill2 = obj.r1skill2;
            if (skill2 == null)
            {
            }
            else if (!(skill2 == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(skill2, writer);
            }
            string buff = obj.r1buff;
            if (buff == null)
            {
            }
            else if (!(buff == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(buff, writer);
            }
            int nature = obj.nature;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            // Field 12 is written unconditionally. A nature of 3 becomes 0x60 ((12 << 3) | 0)
            // followed by 0x03.
            ProtoBuf.ProtoWriter.WriteInt32(nature, writer);
            string icon = obj.icon;
            if (icon == null)
            {
            }
            else if (!(icon == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(icon, writer);
            }
            string text = obj.text;
            if (text == null)
            {
            }
            else if (!(text == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            string info = obj.info;
            if (info == null)
            {
            }
            else if (!(info == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(info, writer);
            }
            string animGroup = obj.animgroup;
            if (animGroup == null)
            {
            }
            else if (!(animGroup == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(animGroup, writer);
            }
            int girl = obj.girl;
            // A girl value of zero is omitted, so on reading the member is left at its existing
            // value. Any non-zero value, including a negative one, is written.
            if (girl != 0)
            {
                // The header value for field 17 is (17 << 3) | 0 = 136, which does not fit in one
                // varint byte. It is encoded as the two bytes 0x88 0x01.
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(girl, writer);
            }
            string head = obj.head;
            if (head == null)
            {
            }
            else if (!(head == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(head, writer);
            }
            string iconName = obj.iconname;
            if (iconName == null)
            {
            }
            else if (!(iconName == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                // Field 19 is the highest field that still fits a one-byte header: (19 << 3) | 2 =
                // 154 exceeds 127, so this header also takes two bytes. Every field from 16 upward
                // does the same.
                ProtoBuf.ProtoWriter.WriteString(iconName, writer);
            }
            string iconTeam = obj.iconteam;
            if (iconTeam == null)
            {
            }
            else if (!(iconTeam == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(iconTeam, writer);
            }
            // Extension data is appended last, after field 20.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Rebuilds a CONFIG_MONSTER from fields 1 to 20. Fields 1, 3, 12 and 17 are read as int32
        /// varints, and the remaining numbered fields are read as strings. Any other field number
        /// is kept as extension data.
        /// </summary>
        private static obdelin.CONFIG_MONSTER Read(obdelin.CONFIG_MONSTER obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            // Fields may arrive in any order and are matched one at a time. A field absent from
            // the stream leaves the corresponding member untouched.
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The id is read even when the writer wrote 0, because field 1 is always
                    // emitted by the writer above.
                    int value = reader.ReadInt32();
                    obj.id = value;
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    // Because the writer skips empty strings, a name that was empty on the writing
                    // side never reaches this branch.
                    if (value != null)
                        obj.name = value;
                }
                else if (field == 3)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // The type value overwrites any earlier one, so a repeated field 3 keeps the
                    // last value.
                    obj.type = value;
                }
                else if (field == 4)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1hp = value;
                }
                else if (field == 5)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1speed = value;
                }
                else if (field == 6)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1atk = value;
                }
                else if (field == 7)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1skill = value;
                }
                else if (field == 8)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.skill1name = value;
                }
                else if (field == 9)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1skill1 = value;
                }
                else if (field == 10)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1skill2 = value;
                }
                else if (field == 11)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.r1buff = value;
                }
                else if (field == 12)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // The nature value is assigned directly, with no range check on the int.
                    obj.nature = value;
                }
                else if (field == 13)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.icon = value;
                }
                else if (field == 14)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.text = value;
                }
                else if (field == 15)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.info = value;
                }
                else if (field == 16)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.animgroup = value;
                }
                else if (field == 17)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    // Because the writer omits a zero girl, this branch runs only for non-zero
                    // values written by that writer. A supplied obj with a non-zero girl keeps
                    // that value if the stream has no field 17.
                    obj.girl = value;
                }
                else if (field == 18)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.head = value;
                }
                else if (field == 19)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.iconname = value;
                }
                else if (field == 20)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    // Field 20 is the last known field. Higher numbers go to the branch below.
                    if (value != null)
                        obj.iconteam = value;
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Extension data captures every unrecognised field, so a newer writer's extra
                    // fields survive a round trip through this reader.
                    reader.AppendExtensionData(obj);
                }
            // A zero-length CONFIG_MONSTER message yields a default instance rather than null.
            if (obj == null)
            {
                obdelin.CONFIG_MONSTER created = new obdelin.CONFIG_MONSTER();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CONFIG_MONSTER_ARRAY as repeated length-delimited field 1 entries, one per
        /// non-null list, followed by the wrapper's extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_MONSTER_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_MONSTER_ARRAY))
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MONSTER_ARRAY), obj.GetType());
            List<obdelin.CONFIG_MONSTER> items = obj.items;
            if (items == null)
            {
            }
            else
            {
                List<obdelin.CONFIG_MONSTER>.Enumerator enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // The same field number and wire type are used for every element, which lets
                    // the reader's TryReadFieldHeader loop consume them as one run.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
                    // The element is written inside the sub-item, so its varint and string fields
                    // count toward the length filled in by EndSubItem.
                    Write(enumerator.Current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // The wrapper's own extension data comes after all the elements.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Rebuilds a CONFIG_MONSTER_ARRAY, mirroring the other array readers: it creates the
        /// wrapper lazily, registers it with NoteObject, reads elements as bounded sub-items, and
        /// stores unknown fields as extension data.
        /// </summary>
        private static obdelin.CONFIG_MONSTER_ARRAY Read(obdelin.CONFIG_MONSTER_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER_ARRAY created = new obdelin.CONFIG_MONSTER_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<obdelin.CONFIG_MONSTER> list = obj.items;
                    if (list == null) list = new List<obdelin.CONFIG_MONSTER>();
                    // The captured number is always 1 here, since this branch only runs for field
                    // 1.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<obdelin.CONFIG_MONSTER> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is built fresh by the CONFIG_MONSTER reader and then
                        // appended to the local list.
                        obdelin.CONFIG_MONSTER item = Read((obdelin.CONFIG_MONSTER)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_MONSTER_ARRAY created = new obdelin.CONFIG_MONSTER_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null)
            {
                obdelin.CONFIG_MONSTER_ARRAY created = new obdelin.CONFIG_MONSTER_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes one CONFIG_NAME: id always as field 1, then fname and lname as fields 2 and 3
        /// only when non-empty, then extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_NAME obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_NAME))
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NAME), obj.GetType());
            int id = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string firstName = obj.fname;
            // Null and empty names are both skipped, so a reader cannot distinguish them from a
            // name that was never set.
            if (firstName == null)
            {
            }
            else if (!(firstName == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(firstName, writer);
            }
            string lastName = obj.lname;
            if (lastName == null)
            {
            }
            else if (!(lastName == string.Empty))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(lastName, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Rebuilds a CONFIG_NAME from fields 1 to 3, creating it lazily and registering it with
        /// the reader on the first field seen.
        /// </summary>
        private static obdelin.CONFIG_NAME Read(obdelin.CONFIG_NAME obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NAME created = new obdelin.CONFIG_NAME();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int value = reader.ReadInt32();
                    obj.id = value;
                }
                else if (field == 2)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NAME created = new obdelin.CONFIG_NAME();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The string is assigned only when the read returns non-null, so an existing
                    // fname on a supplied obj survives otherwise.
                    string value = reader.ReadString();
                    if (value != null)
                        obj.fname = value;
                }
                else if (field == 3)
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NAME created = new obdelin.CONFIG_NAME();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string value = reader.ReadString();
                    if (value != null)
                        obj.lname = value;
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NAME created = new obdelin.CONFIG_NAME();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Unknown field numbers are kept on the CONFIG_NAME's extension data, ready
                    // for the matching Write to append them again.
                    reader.AppendExtensionData(obj);
                }
            // Returns a default CONFIG_NAME when the stream held no fields, which keeps the result
            // non-null.
            if (obj == null)
            {
                obdelin.CONFIG_NAME created = new obdelin.CONFIG_NAME();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CONFIG_NAME_ARRAY as one length-delimited field 1 entry per element, followed
        /// by the wrapper's extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_NAME_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_NAME_ARRAY))
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NAME_ARRAY), obj.GetType());
            List<obdelin.CONFIG_NAME> items = obj.items;
            if (items == null)
            {
            }
            else
            {
                List<obdelin.CONFIG_NAME>.Enumerator enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Each element gets header byte 0x0A and its own length prefix, in the same
                    // layout the array readers expect.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
                    // Each element passes through the CONFIG_NAME overload between StartSubItem
                    // and EndSubItem. A subclass element throws there after its header has been
                    // written.
                    Write(enumerator.Current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data kept on the wrapper is written last, after every element.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
