namespace com.rg
{
    using System;

    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a CONFIG_BROW_ARRAY from the current message or sub-item. Pass an existing
        /// instance to read into it, or null to get a new one. The result is never null, even when
        /// the input holds no fields.
        /// </summary>
        static obdelin.CONFIG_BROW_ARRAY Read(obdelin.CONFIG_BROW_ARRAY a, ProtoBuf.ProtoReader b)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
            // sub-item when called nested, and that ends the loop.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // The object is created lazily on the first field, so a caller-supplied
                    // instance is filled in place rather than replaced.
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BROW_ARRAY();
                        // NoteObject registers the new object with the reader right after creation
                        // and before any nested data is read, so reference tracking sees it from
                        // the start.
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_BROW> items = a.items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<obdelin.CONFIG_BROW>();
                    }
                    int fieldNumber = b.FieldNumber;
                    // Each repeated item arrives as its own length-prefixed sub-message under its
                    // own field-1 header. TryReadFieldHeader consumes the next header only if it
                    // is also field 1, so a run of items is read in one pass. Any other header is
                    // left for the outer loop, and field-1 entries that come after other fields
                    // return through it.
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_BROW> list2 = items;
                        // StartSubItem reads the length prefix and limits the reader to it. This
                        // makes the nested Read stop at the end of the element instead of running
                        // into the next field.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        // The null argument makes each element a new object. The cast only picks
                        // the element overload.
                        obdelin.CONFIG_BROW item = Read((obdelin.CONFIG_BROW)null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list2.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BROW_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    // Unknown field numbers are copied into the object's extension data instead of
                    // being skipped, so Write can emit them again.
                    b.AppendExtensionData(a);
                }
            }
            // Empty input still yields an instance, never null.
            if (a == null)
            {
                a = new obdelin.CONFIG_BROW_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes one CONFIG_BUBBLE as fields 1 to 10, then any unknown fields kept from reading.
        /// Each header byte is (field &lt;&lt; 3) | wire type: field 1 as varint is 0x08, field 2
        /// as string is 0x12, and field 10 as string is 0x52.
        /// </summary>
        static void Write(obdelin.CONFIG_BUBBLE a, ProtoBuf.ProtoWriter b)
        {
            // The field layout covers only this exact type, and a subclass would lose its own
            // members, so a subclass is rejected with an exception.
            if (a.GetType() != typeof(obdelin.CONFIG_BUBBLE))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUBBLE), a.GetType());
            }
            // id and chai are written even when 0, which costs two bytes each (08 00 for id). An
            // id of 150 encodes as 08 96 01.
            int id = a.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            // A negative value takes ten bytes on the wire, because int32 varints are
            // sign-extended to 64 bits.
            ProtoBuf.ProtoWriter.WriteInt32(id, b);
            string kuang = a.kuang;
            // Null and empty strings are both left out. After a round trip, either one reads back
            // as whatever the new object's field already holds.
            if (kuang != null)
            {
                if (kuang != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(kuang, b);
                }
            }
            int chai = a.chai;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(chai, b);
            string name1 = a.name1;
            if (name1 != null)
            {
                if (name1 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(name1, b);
                }
            }
            string name2 = a.name2;
            if (name2 != null)
            {
                if (name2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(name2, b);
                }
            }
            int time = a.time;
            // time and speed are left out when 0, so a 0 reads back as the object's own default
            // rather than being set explicitly.
            if (time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(time, b);
            }
            int speed = a.speed;
            if (speed != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(speed, b);
            }
            string offset1 = a.offset1;
            if (offset1 != null)
            {
                if (offset1 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(offset1, b);
                }
            }
            string offset2 = a.offset2;
            if (offset2 != null)
            {
                if (offset2 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(offset2, b);
                }
            }
            string info = a.info;
            if (info != null)
            {
                if (info != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(info, b);
                }
            }
            // Unknown fields are written after all known ones, so their position in the output can
            // differ from the input. Readers accept fields in any order.
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a CONFIG_BUBBLE field by field. Fields may arrive in any order, and if a field
        /// number repeats, the later value overwrites the earlier one. Fields absent from the input
        /// leave the object's member untouched, so reading into an existing instance merges into
        /// it.
        /// </summary>
        static obdelin.CONFIG_BUBBLE Read(obdelin.CONFIG_BUBBLE a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BUBBLE();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    a.id = num2;
                }
                else
                {
                    // Shared by every string branch. Each branch assigns it fresh before use.
                    string str;
                    if (num == 2)
                    {
                        if (a == null)
                        {
                            a = new obdelin.CONFIG_BUBBLE();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        str = b.ReadString();
                        if (str != null)
                        {
                            a.kuang = str;
                        }
                    }
                    else
                    {
                        if (num == 3)
                        {
                            if (a == null)
                            {
                                a = new obdelin.CONFIG_BUBBLE();
                                ProtoBuf.ProtoReader.NoteObject(a, b);
                            }
                            int num3 = b.ReadInt32();
                            a.chai = num3;
                        }
                        else
                        {
                            if (num == 4)
                            {
                                if (a == null)
                                {
                                    a = new obdelin.CONFIG_BUBBLE();
                                    ProtoBuf.ProtoReader.NoteObject(a, b);
                                }
                                str = b.ReadString();
                                if (str != null)
                                {
                                    a.name1 = str;
                                }
                            }
                            else
                            {
                                if (num == 5)
                                {
                                    if (a == null)
                                    {
                                        a = new obdelin.CONFIG_BUBBLE();
                                        ProtoBuf.ProtoReader.NoteObject(a, b);
                                    }
                                    str = b.ReadString();
                                    if (str != null)
                                    {
                                        a.name2 = str;
                                    }
                                }
                                else
                                {
                                    if (num == 6)
                                    {
                                        if (a == null)
                                        {
                                            a = new obdelin.CONFIG_BUBBLE();
                                            ProtoBuf.ProtoReader.NoteObject(a, b);
                                        }
                                        int num4 = b.ReadInt32();
                                        a.time = num4;
                                    }
                                    else
                                    {
                                        if (num == 7)
                                        {
                                            if (a == null)
                                            {
                                                a = new obdelin.CONFIG_BUBBLE();
                                                ProtoBuf.ProtoReader.NoteObject(a, b);
                                            }
                                            int num5 = b.ReadInt32();
                                            a.speed = num5;
                                        }
                                        else
                                        {
                                            if (num == 8)
                                            {
                                                if (a == null)
                                                {
                                                    a = new obdelin.CONFIG_BUBBLE();
                                                    ProtoBuf.ProtoReader.NoteObject(a, b);
                                                }
                                                str = b.ReadString();
                                                if (str != null)
                                                {
                                                    a.offset1 = str;
                                                }
                                            }
                                            else
                                            {
                                                if (num == 9)
                                                {
                                                    if (a == null)
                                                    {
                                                        a = new obdelin.CONFIG_BUBBLE();
                                                        ProtoBuf.ProtoReader.NoteObject(a, b);
                                                    }
                                                    str = b.ReadString();
                                                    if (str != null)
                                                    {
                                                        a.offset2 = str;
                                                    }
                                                }
                                                else
                                                {
                                                    if (num == 10)
                                                    {
                                                        if (a == null)
                                                        {
                                                            a = new obdelin.CONFIG_BUBBLE();
                                                            ProtoBuf.ProtoReader.NoteObject(a, b);
                                                        }
                                                        str = b.ReadString();
                                                        if (str != null)
                                                        {
                                                            a.info = str;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Any field number outside 1 to 10 is kept as
                                                        // extension data, so it survives a later Write.
                                                        if (a == null)
                                                        {
                                                            a = new obdelin.CONFIG_BUBBLE();
                                                            ProtoBuf.ProtoReader.NoteObject(a, b);
                                                        }
                                                        b.AppendExtensionData(a);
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
            // Empty input still yields an instance, never null.
            if (a == null)
            {
                a = new obdelin.CONFIG_BUBBLE();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes each list entry as a length-delimited field 1. A null list writes no entries,
        /// which gives the same bytes as an empty list.
        /// </summary>
        static void Write(obdelin.CONFIG_BUBBLE_ARRAY a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(obdelin.CONFIG_BUBBLE_ARRAY))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUBBLE_ARRAY), a.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> items = a.items;
            if (items != null)
            {
                // This enumerator loop with Dispose in finally is what foreach expands to.
                // Changing the list while it is being written makes MoveNext throw.
                System.Collections.Generic.List<obdelin.CONFIG_BUBBLE>.Enumerator enumerator = items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obdelin.CONFIG_BUBBLE current = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                        // StartSubItem reserves the length prefix and EndSubItem fills it in once
                        // the element's size is known. The pair must stay balanced around Write,
                        // or the output's framing breaks.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                        Write(current, b);
                        ProtoBuf.ProtoWriter.EndSubItem(token, b);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Same pattern as the CONFIG_BROW_ARRAY reader: consecutive field-1 headers are read as
        /// one run of CONFIG_BUBBLE elements, and other fields go to extension data.
        /// </summary>
        static obdelin.CONFIG_BUBBLE_ARRAY Read(obdelin.CONFIG_BUBBLE_ARRAY a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BUBBLE_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> items = a.items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<obdelin.CONFIG_BUBBLE>();
                    }
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_BUBBLE> list2 = items;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Passing null makes each element a fresh CONFIG_BUBBLE, never one shared
                        // between entries.
                        obdelin.CONFIG_BUBBLE item = Read((obdelin.CONFIG_BUBBLE)null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list2.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BUBBLE_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData(a);
                }
            }
            if (a == null)
            {
                a = new obdelin.CONFIG_BUBBLE_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes one CONFIG_BUFF as fields 1 to 7. id and type are always written, even when 0.
        /// time is left out when 0, and strings are left out when null or empty.
        /// </summary>
        static void Write(obdelin.CONFIG_BUFF a, ProtoBuf.ProtoWriter b)
        {
            // Subclasses are rejected because this layout would drop their extra members.
            if (a.GetType() != typeof(obdelin.CONFIG_BUFF))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUFF), a.GetType());
            }
            int id = a.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(id, b);
            string name = a.name;
            if (name != null)
            {
                if (name != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(name, b);
                }
            }
            int type = a.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(type, b);
            int time = a.time;
            if (time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(time, b);
            }
            string icon = a.icon;
            if (icon != null)
            {
                if (icon != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(icon, b);
                }
            }
            string effect = a.effect;
            if (effect != null)
            {
                if (effect != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(effect, b);
                }
            }
            string target = a.target;
            if (target != null)
            {
                if (target != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(target, b);
                }
            }
            // Unknown fields kept from reading go after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a CONFIG_BUFF. Fields may come in any order, and the last occurrence of a field
        /// wins. Members whose fields are absent keep their current values.
        /// </summary>
        static obdelin.CONFIG_BUFF Read(obdelin.CONFIG_BUFF a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BUFF();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    int num2 = b.ReadInt32();
                    a.id = num2;
                }
                else
                {
                    string str;
                    if (num == 2)
                    {
                        if (a == null)
                        {
                            a = new obdelin.CONFIG_BUFF();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        str = b.ReadString();
                        if (str != null)
                        {
                            a.name = str;
                        }
                    }
                    else
                    {
                        if (num == 3)
                        {
                            if (a == null)
                            {
                                a = new obdelin.CONFIG_BUFF();
                                ProtoBuf.ProtoReader.NoteObject(a, b);
                            }
                            int num3 = b.ReadInt32();
                            a.type = num3;
                        }
                        else
                        {
                            if (num == 4)
                            {
                                if (a == null)
                                {
                                    a = new obdelin.CONFIG_BUFF();
                                    ProtoBuf.ProtoReader.NoteObject(a, b);
                                }
                                int num4 = b.ReadInt32();
                                a.time = num4;
                            }
                            else
                            {
                                if (num == 5)
                                {
                                    if (a == null)
                                    {
                                        a = new obdelin.CONFIG_BUFF();
                                        ProtoBuf.ProtoReader.NoteObject(a, b);
                                    }
                                    str = b.ReadString();
                                    if (str != null)
                                    {
                                        a.icon = str;
                                    }
                                }
                                else
                                {
                                    if (num == 6)
                                    {
                                        if (a == null)
                                        {
                                            a = new obdelin.CONFIG_BUFF();
                                            ProtoBuf.ProtoReader.NoteObject(a, b);
                                        }
                                        str = b.ReadString();
                                        if (str != null)
                                        {
                                            a.effect = str;
                                        }
                                    }
                                    else
                                    {
                                        if (num == 7)
                                        {
                                            if (a == null)
                                            {
                                                a = new obdelin.CONFIG_BUFF();
                                                ProtoBuf.ProtoReader.NoteObject(a, b);
                                            }
                                            str = b.ReadString();
                                            if (str != null)
                                            {
                                                a.target = str;
                                            }
                                        }
                                        else
                                        {
                                            // Any field number outside 1 to 7 is kept as extension
                                            // data.
                                            if (a == null)
                                            {
                                                a = new obdelin.CONFIG_BUFF();
                                                ProtoBuf.ProtoReader.NoteObject(a, b);
                                            }
                                            b.AppendExtensionData(a);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Empty input still yields an instance, never null.
            if (a == null)
            {
                a = new obdelin.CONFIG_BUFF();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }

        /// <summary>
        /// Writes each CONFIG_BUFF entry as a length-delimited field 1, then any unknown fields. A
        /// null list writes no entries.
        /// </summary>
        static void Write(obdelin.CONFIG_BUFF_ARRAY a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(obdelin.CONFIG_BUFF_ARRAY))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUFF_ARRAY), a.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_BUFF> items = a.items;
            if (items != null)
            {
                System.Collections.Generic.List<obdelin.CONFIG_BUFF>.Enumerator enumerator = items.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        obdelin.CONFIG_BUFF current = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                        // The length prefix is filled in only at EndSubItem, once the element has
                        // been written.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                        Write(current, b);
                        ProtoBuf.ProtoWriter.EndSubItem(token, b);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads consecutive field-1 headers as one run of CONFIG_BUFF elements. Other field
        /// numbers go to extension data.
        /// </summary>
        static obdelin.CONFIG_BUFF_ARRAY Read(obdelin.CONFIG_BUFF_ARRAY a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BUFF_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_BUFF> items = a.items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<obdelin.CONFIG_BUFF>();
                    }
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_BUFF> list2 = items;
                        // The nested Read stops at the element's length limit, which is set here.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        obdelin.CONFIG_BUFF item = Read((obdelin.CONFIG_BUFF)null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list2.Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (a == null)
                    {
                        a = new obdelin.CONFIG_BUFF_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData(a);
                }
            }
            if (a == null)
            {
                a = new obdelin.CONFIG_BUFF_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
