/*
 * Converts configuration records, and wrapper objects that hold lists of them, to and from the
 * protobuf wire format inside a TypeModel subclass. Each record type has a Write that emits its
 * fields in ascending field-number order and a Read that walks field headers until the current
 * message ends, merging values into a supplied instance or a newly created one. The list wrappers
 * carry their elements as repeated field 1, each element framed as a length-delimited sub-message.
 * Their Write calls the element Write between StartSubItem and EndSubItem, and their Read calls
 * the element Read between the matching reader calls. A field number that a Read does not
 * recognise is stored as extension data, and each Write here appends that data last, so unknown
 * fields survive a read-then-write round trip.
 */
namespace com.rg
{
    using System;

    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a list wrapper whose elements arrive as repeated field 1. obj may be null; an
        /// instance is then created on the first field, or at the end if there are no fields, so
        /// the result is never null.
        /// </summary>
        static obdelin.CONFIG_BROW_ARRAY Read(obdelin.CONFIG_BROW_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 once the current message has no more fields, which ends
            // the loop. When this call is nested, the end is the length limit that the caller's
            // StartSubItem set.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // The instance is created only when first needed and is registered with
                    // NoteObject at once, before any of its content is read, so the reader already
                    // knows the object being filled.
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BROW_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Decoded elements are added to the list already held in obj.items. When the
                    // caller passes a populated object, new elements therefore follow its existing
                    // ones rather than replacing them.
                    System.Collections.Generic.List<obdelin.CONFIG_BROW> items = obj.items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<obdelin.CONFIG_BROW>();
                    }
                    // The field number is captured so that the do-while keeps consuming elements
                    // while the very next header repeats it. For example, three back-to-back
                    // field-1 entries are read in one pass, but a field 1 that reappears after
                    // some other field comes back into this branch through the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_BROW> list2 = items;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // it, so the element Read stops at the element's end. EndSubItem must
                        // follow to restore the outer limit before the next header is checked.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the element Read build a fresh instance for every
                        // entry instead of merging into an earlier one.
                        obdelin.CONFIG_BROW item = Read((obdelin.CONFIG_BROW)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list2.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Any other field number does not belong to this type. AppendExtensionData
                    // stores the field's raw bytes on obj, so a later Write can emit them again
                    // instead of dropping them.
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BROW_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            // Reached when the message held no fields and no instance was passed in. An empty
            // message therefore yields a default object, not null.
            if (obj == null)
            {
                obj = new obdelin.CONFIG_BROW_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes a bubble record's known fields in order 1 to 10. The exact-type check comes first
        /// and throws for a subclass, because only the declared type's fields are written here.
        /// </summary>
        static void Write(obdelin.CONFIG_BUBBLE obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_BUBBLE))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUBBLE), obj.GetType());
            }
            // Fields 1 and 3 are written unconditionally, even when zero, so they are always on
            // the wire. For example, id 150 becomes tag byte 0x08 followed by the varint bytes
            // 0x96 0x01.
            int id = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            // A string is skipped when it is null or empty, so a reader sees no field 2 in either
            // case and leaves kuang at the value its target already had. Fields 4, 5, 8, 9 and 10
            // follow the same rule. When the string is written, its header for field 2 is the
            // single byte 0x12.
            string kuang = obj.kuang;
            if (kuang != null)
            {
                if (kuang != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(kuang, writer);
                }
            }
            int chai = obj.chai;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(chai, writer);
            string name1 = obj.name1;
            if (name1 != null)
            {
                if (name1 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(name1, writer);
                }
            }
            string name2 = obj.name2;
            if (name2 != null)
            {
                if (name2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(name2, writer);
                }
            }
            // Unlike id and chai, time and speed are omitted when zero. A zero therefore reads
            // back as the target's existing value rather than as an explicit zero.
            int time = obj.time;
            if (time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(time, writer);
            }
            int speed = obj.speed;
            if (speed != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(speed, writer);
            }
            string offset1 = obj.offset1;
            if (offset1 != null)
            {
                if (offset1 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(offset1, writer);
                }
            }
            string offset2 = obj.offset2;
            if (offset2 != null)
            {
                if (offset2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(offset2, writer);
                }
            }
            // Field 10 gets tag byte (10 << 3) | 2 = 82. That is still a single byte, as the tag
            // is for any field number up to 15.
            string info = obj.info;
            if (info != null)
            {
                if (info != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(info, writer);
                }
            }
            // Re-emits, after the known fields, any unknown fields that an earlier Read stored on
            // this object.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Decodes a bubble record by testing each field number through an if/else chain. If a
        /// field occurs twice, the later value overwrites the earlier one. Fields missing from the
        /// message keep whatever values a passed-in obj already holds.
        /// </summary>
        static obdelin.CONFIG_BUBBLE Read(obdelin.CONFIG_BUBBLE obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // Every branch repeats the lazy creation because any field may arrive first.
                    // Whichever branch runs first creates the instance and registers it with
                    // NoteObject.
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BUBBLE();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int num2 = reader.ReadInt32();
                    obj.id = num2;
                }
                else
                {
                    string str;
                    if (num == 2)
                    {
                        if (obj == null)
                        {
                            obj = new obdelin.CONFIG_BUBBLE();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // A non-null string replaces kuang. An empty string on the wire is still
                        // assigned here, even though Write never emits one.
                        str = reader.ReadString();
                        if (str != null)
                        {
                            obj.kuang = str;
                        }
                    }
                    else
                    {
                        if (num == 3)
                        {
                            if (obj == null)
                            {
                                obj = new obdelin.CONFIG_BUBBLE();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            int num3 = reader.ReadInt32();
                            obj.chai = num3;
                        }
                        else
                        {
                            if (num == 4)
                            {
                                if (obj == null)
                                {
                                    obj = new obdelin.CONFIG_BUBBLE();
                                    ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                }
                                str = reader.ReadString();
                                if (str != null)
                                {
                                    obj.name1 = str;
                                }
                            }
                            else
                            {
                                if (num == 5)
                                {
                                    if (obj == null)
                                    {
                                        obj = new obdelin.CONFIG_BUBBLE();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                    }
                                    str = reader.ReadString();
                                    if (str != null)
                                    {
                                        obj.name2 = str;
                                    }
                                }
                                else
                                {
                                    if (num == 6)
                                    {
                                        if (obj == null)
                                        {
                                            obj = new obdelin.CONFIG_BUBBLE();
                                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                        }
                                        int num4 = reader.ReadInt32();
                                        // A zero can arrive here only from a writer other than
                                        // Write above, which omits zero time and speed.
                                        obj.time = num4;
                                    }
                                    else
                                    {
                                        if (num == 7)
                                        {
                                            if (obj == null)
                                            {
                                                obj = new obdelin.CONFIG_BUBBLE();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                            }
                                            int num5 = reader.ReadInt32();
                                            obj.speed = num5;
                                        }
                                        else
                                        {
                                            if (num == 8)
                                            {
                                                if (obj == null)
                                                {
                                                    obj = new obdelin.CONFIG_BUBBLE();
                                                    ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                                }
                                                str = reader.ReadString();
                                                if (str != null)
                                                {
                                                    obj.offset1 = str;
                                                }
                                            }
                                            else
                                            {
                                                if (num == 9)
                                                {
                                                    if (obj == null)
                                                    {
                                                        obj = new obdelin.CONFIG_BUBBLE();
                                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                                    }
                                                    str = reader.ReadString();
                                                    if (str != null)
                                                    {
                                                        obj.offset2 = str;
                                                    }
                                                }
                                                else
                                                {
                                                    if (num == 10)
                                                    {
                                                        if (obj == null)
                                                        {
                                                            obj = new obdelin.CONFIG_BUBBLE();
                                                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                                        }
                                                        str = reader.ReadString();
                                                        if (str != null)
                                                        {
                                                            obj.info = str;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Any number not matched above, such as 11 or
                                                        // higher, lands here and is kept as extension data
                                                        // on obj.
                                                        if (obj == null)
                                                        {
                                                            obj = new obdelin.CONFIG_BUBBLE();
                                                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                                        }
                                                        reader.AppendExtensionData(obj);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A bubble message with no fields still produces a default instance.
            if (obj == null)
            {
                obj = new obdelin.CONFIG_BUBBLE();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes each list element as its own field-1 entry framed as a length-delimited
        /// sub-message. A null list and an empty list both produce no field-1 entries at all.
        /// </summary>
        static void Write(obdelin.CONFIG_BUBBLE_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_BUBBLE_ARRAY))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUBBLE_ARRAY), obj.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> items = obj.items;
            if (items != null)
            {
                // The list's struct enumerator is walked by hand and disposed in finally, which is
                // the same as a foreach over a List. Changing the list during the loop makes
                // MoveNext throw.
                System.Collections.Generic.List<obdelin.CONFIG_BUBBLE>.Enumerator enumerator = items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obdelin.CONFIG_BUBBLE current = enumerator.Current;
                        // The header uses WireType.String because each element is length-prefixed.
                        // StartSubItem sets the element up as a nested message and EndSubItem
                        // completes its length-delimited framing, so the two calls must stay
                        // paired around Write.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        // Overload resolution picks the CONFIG_BUBBLE Write above, which throws if
                        // an element is a subclass.
                        Write(current, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Unknown fields kept from an earlier Read are written after all the elements.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Follows the same pattern as the other list Reads. Elements come from consecutive field-1
        /// sub-messages decoded by the CONFIG_BUBBLE Read, other fields are kept as extension data,
        /// and an empty message yields a default instance.
        /// </summary>
        static obdelin.CONFIG_BUBBLE_ARRAY Read(obdelin.CONFIG_BUBBLE_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BUBBLE_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Elements are added to the list obj already holds, so reading into a
                    // populated wrapper appends after its existing bubbles.
                    System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> items = obj.items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<obdelin.CONFIG_BUBBLE>();
                    }
                    // While the next header is again field 1, the do-while keeps reading elements
                    // without going back through the outer dispatch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> list2 = items;
                        // Each element's length prefix bounds the nested Read. EndSubItem then
                        // returns the reader to the wrapper's scope.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        obdelin.CONFIG_BUBBLE item = Read((obdelin.CONFIG_BUBBLE)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list2.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Unknown fields on the wrapper are preserved rather than skipped.
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BUBBLE_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                obj = new obdelin.CONFIG_BUBBLE_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes a buff record. id (1) and type (3) are always written, time (4) only when
        /// non-zero, and name, icon, effect and target (2, 5, 6, 7) only when non-null and
        /// non-empty. For example, type 0 still emits the two bytes 0x18 0x00.
        /// </summary>
        static void Write(obdelin.CONFIG_BUFF obj, ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check throws for a subclass, whose extra members this method would
            // not write.
            if (obj.GetType() != typeof(obdelin.CONFIG_BUFF))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUFF), obj.GetType());
            }
            int id = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string name = obj.name;
            if (name != null)
            {
                if (name != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(name, writer);
                }
            }
            int type = obj.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            // A zero time is left off the wire, so reading it back leaves time at the target's
            // current value.
            int time = obj.time;
            if (time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(time, writer);
            }
            // icon, effect and target follow the same null-or-empty skip as name, and their
            // headers use wire type String.
            string icon = obj.icon;
            if (icon != null)
            {
                if (icon != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(icon, writer);
                }
            }
            string effect = obj.effect;
            if (effect != null)
            {
                if (effect != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(effect, writer);
                }
            }
            string target = obj.target;
            if (target != null)
            {
                if (target != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(target, writer);
                }
            }
            // Fields a previous Read could not map are written back after the known ones.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Decodes a buff record, dispatching on field numbers 1 to 7. A repeated field keeps its
        /// last value, and fields absent from the message leave a passed-in obj unchanged.
        /// </summary>
        static obdelin.CONFIG_BUFF Read(obdelin.CONFIG_BUFF obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // Lazy creation is repeated in each branch because the first field on the wire
                    // may be any of them.
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BUFF();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    int num2 = reader.ReadInt32();
                    obj.id = num2;
                }
                else
                {
                    string str;
                    if (num == 2)
                    {
                        if (obj == null)
                        {
                            obj = new obdelin.CONFIG_BUFF();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // An empty string on the wire still replaces name, even though Write never
                        // emits one.
                        str = reader.ReadString();
                        if (str != null)
                        {
                            obj.name = str;
                        }
                    }
                    else
                    {
                        if (num == 3)
                        {
                            if (obj == null)
                            {
                                obj = new obdelin.CONFIG_BUFF();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            int num3 = reader.ReadInt32();
                            obj.type = num3;
                        }
                        else
                        {
                            if (num == 4)
                            {
                                if (obj == null)
                                {
                                    obj = new obdelin.CONFIG_BUFF();
                                    ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                }
                                // A zero reaches this branch only from another writer, since Write
                                // omits zero time.
                                int num4 = reader.ReadInt32();
                                obj.time = num4;
                            }
                            else
                            {
                                if (num == 5)
                                {
                                    if (obj == null)
                                    {
                                        obj = new obdelin.CONFIG_BUFF();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                    }
                                    str = reader.ReadString();
                                    if (str != null)
                                    {
                                        obj.icon = str;
                                    }
                                }
                                else
                                {
                                    if (num == 6)
                                    {
                                        if (obj == null)
                                        {
                                            obj = new obdelin.CONFIG_BUFF();
                                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                        }
                                        str = reader.ReadString();
                                        if (str != null)
                                        {
                                            obj.effect = str;
                                        }
                                    }
                                    else
                                    {
                                        if (num == 7)
                                        {
                                            if (obj == null)
                                            {
                                                obj = new obdelin.CONFIG_BUFF();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                            }
                                            str = reader.ReadString();
                                            if (str != null)
                                            {
                                                obj.target = str;
                                            }
                                        }
                                        else
                                        {
                                            // Field numbers outside 1 to 7 are stored as extension
                                            // data, so they can be written back unchanged.
                                            if (obj == null)
                                            {
                                                obj = new obdelin.CONFIG_BUFF();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                            }
                                            reader.AppendExtensionData(obj);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A buff message with no fields still yields a default instance, never null.
            if (obj == null)
            {
                obj = new obdelin.CONFIG_BUFF();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes each buff in the list as a repeated, length-delimited field 1. A null or empty
        /// list writes no entries, and any stored unknown fields come last.
        /// </summary>
        static void Write(obdelin.CONFIG_BUFF_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_BUFF_ARRAY))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUFF_ARRAY), obj.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_BUFF> items = obj.items;
            if (items != null)
            {
                System.Collections.Generic.List<obdelin.CONFIG_BUFF>.Enumerator enumerator = items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obdelin.CONFIG_BUFF current = enumerator.Current;
                        // StartSubItem and EndSubItem must stay paired around the element Write so
                        // that the element's length-delimited framing is completed.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        // Calls the CONFIG_BUFF Write above, so a subclass element throws.
                        Write(current, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a buff list wrapper, decoding consecutive field-1 sub-messages through the
        /// CONFIG_BUFF Read. Other fields are kept as extension data, and an empty message still
        /// returns an instance.
        /// </summary>
        static obdelin.CONFIG_BUFF_ARRAY Read(obdelin.CONFIG_BUFF_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BUFF_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Elements are added to the list obj already holds, so a populated wrapper
                    // gets the new buffs after its current ones.
                    System.Collections.Generic.List<obdelin.CONFIG_BUFF> items = obj.items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<obdelin.CONFIG_BUFF>();
                    }
                    // Consecutive field-1 entries are consumed in this inner loop. Entries
                    // separated by another field are picked up again by the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_BUFF> list2 = items;
                        // The element's length prefix bounds the nested Read, and EndSubItem
                        // restores the wrapper's scope afterwards.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        obdelin.CONFIG_BUFF item = Read((obdelin.CONFIG_BUFF)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list2.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // Unknown wrapper fields are stored on obj for the matching Write to re-emit.
                    if (obj == null)
                    {
                        obj = new obdelin.CONFIG_BUFF_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                }
            }
            if (obj == null)
            {
                obj = new obdelin.CONFIG_BUFF_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
    }
}
