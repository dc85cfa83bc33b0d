/*
 * Converts CONFIG_NPCSELLER and CONFIG_NPCTALK records, and their list wrappers, to and from the
 * protobuf wire format, as part of a TypeModel-derived serializer. Here there is a Read for
 * CONFIG_NPCSELLER, a Write and Read for CONFIG_NPCSELLER_ARRAY, a Write and Read for
 * CONFIG_NPCTALK, and a Write for CONFIG_NPCTALK_ARRAY. Each list Write emits its elements as
 * repeated length-delimited field 1 and calls the element overload of Write inside a sub-item
 * frame. The list Read brackets each element with StartSubItem and EndSubItem around the element
 * Read. Every Read creates its object lazily on the first field, registers it with the reader and
 * keeps unknown fields as extension data, which the Writes append after the known fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace com.rg
{
    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Builds or fills a CONFIG_NPCSELLER from the reader's current message, field by field,
        /// and returns it. When the caller passes null, as the list Read does, a new object is made
        /// as soon as the first field arrives. When the caller passes an existing object, fields
        /// found on the wire overwrite its values and absent fields are left as they were. Fields
        /// may come in any order, and a field that repeats is applied again, so the last occurrence
        /// wins.
        /// </summary>
        private static global::obdelin.CONFIG_NPCSELLER Read(global::obdelin.CONFIG_NPCSELLER instance, global::ProtoBuf.ProtoReader source)
        {
            // Holds the field number of the header just read; it selects which property receives
            // the value.
            int num;
            // ReadFieldHeader yields zero once the current message or sub-item has no more bytes,
            // which ends the loop; a positive number is a field to handle.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Cases 1 to 16 map field numbers to properties: 1, 13 and 14 are integers and
                // every other numbered case is a string. Any other number falls to default.
                switch (num)
                {
                    case 1:
                        // Each case repeats this lazy creation, so the object exists before its
                        // first property is set, whichever field happens to come first on the
                        // wire.
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            // Records the new object with the reader right after construction, so
                            // the reader knows the object for this message before any of its
                            // fields are stored.
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The value is read as a 32-bit integer and assigned unconditionally,
                        // replacing whatever id held. With two field-1 entries, say 4 then 9, id
                        // ends as 9.
                        instance.id = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            // The string cases read the value first and assign it only when it is
                            // not null, so a null result leaves the property holding its previous
                            // value instead of clearing it.
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.acter = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.brows = val;
                            }
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                // minbuy is a string property, so the text is stored as read, with
                                // no numeric parsing here.
                                instance.minbuy = val;
                            }
                        }
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.maxbuy = val;
                            }
                        }
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.sellprice = val;
                            }
                        }
                        continue;
                    case 7:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.minsell = val;
                            }
                        }
                        continue;
                    case 8:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.maxsell = val;
                            }
                        }
                        continue;
                    case 9:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.reward = val;
                            }
                        }
                        continue;
                    // rewardup, field 10, and reward, field 9, are separate string properties;
                    // neither case reads or changes the other.
                    case 10:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.rewardup = val;
                            }
                        }
                        continue;
                    case 11:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.atknum = val;
                            }
                        }
                        continue;
                    case 12:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.animgroup = val;
                            }
                        }
                        continue;
                    case 13:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // size and speed, fields 13 and 14, are the only integers besides id. Like
                        // id, they overwrite without a null check, since an int read always yields
                        // a value.
                        instance.size = source.ReadInt32();
                        continue;
                    case 14:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.speed = source.ReadInt32();
                        continue;
                    case 15:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            // Fields 15 and 16 return to strings and follow the same read,
                            // null-check and assign steps as fields 2 to 12.
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.offset = val;
                            }
                        }
                        continue;
                    case 16:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.frame = val;
                            }
                        }
                        continue;
                    // Any field number outside 1 to 16 lands here instead of raising an error.
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::obdelin.CONFIG_NPCSELLER();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Copies the unhandled field into the instance's extension data, so
                            // data from fields this model does not name is kept with the object
                            // rather than dropped.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // Reached when the message had no fields at all, such as an empty sub-item. An empty
            // object is still created and registered, so the method never returns null.
            if (instance == null)
            {
                instance = new global::obdelin.CONFIG_NPCSELLER();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a CONFIG_NPCSELLER_ARRAY as a run of field-1 entries, one per element of items,
        /// followed by its extension data. List order is wire order, and the list Read appends
        /// elements in the order it meets them, so a write followed by a read keeps the sequence.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_NPCSELLER_ARRAY instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact runtime type is compared rather than tested with is, so a subclass
            // instance is rejected. A null instance fails here with a NullReferenceException, so
            // callers must pass an object.
            global::System.Type type = ((object)instance).GetType();
            if (type != typeof(global::obdelin.CONFIG_NPCSELLER_ARRAY))
            {
                // ThrowUnexpectedSubtype raises an error naming both the expected and the actual
                // type, and nothing has been written to dest yet when it does.
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_NPCSELLER_ARRAY), type);
            }
            var __key_items = instance.items;
            // When items is null the loop is skipped and only extension data is written, so a null
            // list and an empty list give the same bytes.
            if (__key_items != null)
            {
                var arr = __key_items;
                // Count is read on each pass, and elements are written by index from 0 upward.
                // With three items, indexes 0, 1 and 2 give three field-1 entries in that order.
                for (int i = 0; i < arr.Count; i++)
                {
                    global::obdelin.CONFIG_NPCSELLER elem = arr[i];
                    // Field 1 with wire type String marks a length-delimited value, which is how
                    // an embedded message is framed. The reader's StartSubItem relies on that
                    // length to know where the element ends.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens the element's frame and returns a token that the matching
                    // EndSubItem must receive. The bytes written between the two calls become the
                    // frame's content.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(elem, dest);
                    // Overload resolution picks the Write that takes a CONFIG_NPCSELLER, so the
                    // element is written by its own overload inside the frame rather than by this
                    // list method recursing.
                    Write(elem, dest);
                    // Closes the frame opened above. Start and end calls must pair up in nesting
                    // order, or the length recorded for this element does not match its content.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Writes any extension data held by the list object after the known fields; that is
            // where the list Read stores unknown fields it meets on this object.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a CONFIG_NPCSELLER_ARRAY message: every field-1 entry is decoded as a nested
        /// CONFIG_NPCSELLER and added to a list, while other fields are kept as extension data.
        /// Like the element Read, it creates the object lazily and returns an empty registered
        /// object when the message has no fields.
        /// </summary>
        private static global::obdelin.CONFIG_NPCSELLER_ARRAY Read(global::obdelin.CONFIG_NPCSELLER_ARRAY instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCSELLER_ARRAY();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            // Starts from the list the object already holds, so entries read into
                            // an existing instance are added after its current items instead of
                            // replacing them.
                            global::System.Collections.Generic.List<global::obdelin.CONFIG_NPCSELLER> obj = instance.items;
                            if (obj == null)
                            {
                                obj = new global::System.Collections.Generic.List<global::obdelin.CONFIG_NPCSELLER>();
                            }
                            // Saves the field number that brought control here, so the do-while
                            // below keeps consuming elements only while the next header carries
                            // the same number.
                            int ___fieldnumber = source.FieldNumber;
                            // A do-while is used because the outer loop has already read the
                            // header for the first element. The body must run once before any
                            // further header is tried.
                            do
                            {
                                global::obdelin.CONFIG_NPCSELLER subitem;
                                // StartSubItem reads the element's length prefix and limits the
                                // reader to those bytes, so the element Read sees its own fields
                                // end at the frame boundary.
                                global::ProtoBuf.SubItemToken subject = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // The cast on null selects the CONFIG_NPCSELLER overload of Read
                                // and makes it create a fresh element for every entry, so entries
                                // never share or reuse an object.
                                subitem = Read((global::obdelin.CONFIG_NPCSELLER)null, source);
                                // Ends the element frame with the token from StartSubItem, which
                                // moves the reader to the first byte after the element.
                                global::ProtoBuf.ProtoReader.EndSubItem(subject, source);
                                // Elements are added in wire order; with three consecutive field-1
                                // entries the body runs three times and the list grows by three.
                                obj.Add(subitem);
                            }
                            while (source.TryReadFieldHeader(___fieldnumber));
                            // When the next header has another number, TryReadFieldHeader leaves
                            // it unconsumed and continue returns to the outer loop, which reads
                            // and dispatches it. For fields 1, 1, 1, 5, the do-while takes three
                            // elements and field 5 goes to default.
                            continue;
                        }
                    // Any field number other than 1 lands here without error.
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::obdelin.CONFIG_NPCSELLER_ARRAY();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Unknown fields on the list message are kept as extension data on the
                            // list object, not on any element.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // An empty message still yields a new, registered CONFIG_NPCSELLER_ARRAY, so callers
            // never get null back.
            if (instance == null)
            {
                instance = new global::obdelin.CONFIG_NPCSELLER_ARRAY();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes every non-empty string of a CONFIG_NPCTALK in field-number order, then its
        /// extension data. id is field 1, girl is field 2, and npcN is field N+2, so npc1 is 3 and
        /// npc26 is 28. This numbering must match the cases in the CONFIG_NPCTALK Read for a value
        /// to land back in the same property.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_NPCTALK instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Uses the same exact-type check as the list writers: a subclass is rejected before
            // any bytes are written, and a null instance fails at GetType.
            global::System.Type type = ((object)instance).GetType();
            if (type != typeof(global::obdelin.CONFIG_NPCTALK))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_NPCTALK), type);
            }
            {
                // Each property goes through the same block: it is read into a local and skipped
                // when null or empty; otherwise its header and text are written.
                global::System.String schema = instance.id;
                if (schema != null)
                {
                    // An empty string is treated like null and produces no bytes. With girl "a",
                    // npc1 null and npc2 empty, only field 2 is written, so after a read npc1 and
                    // npc2 keep the values a new object starts with.
                    if (schema != "")
                    {
                        // Wire type String is the length-delimited type, and WriteString follows
                        // it with the length and the string's encoded bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                // girl goes to field 2, the second of the two named fields before the numbered npc
                // run.
                global::System.String schema = instance.girl;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                // npc1 starts the run at field 3, and each following npc property takes the next
                // number.
                global::System.String schema = instance.npc1;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc2;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc3;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc4;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc5;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc6;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc7;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc8;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc9;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                // By the rule, npc10 is 10 + 2, so it is written as field 12.
                global::System.String schema = instance.npc10;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc11;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc12;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc13;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc14;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc15;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc16;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc17;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc18;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc19;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                // npc20 is 20 + 2, so it is written as field 22.
                global::System.String schema = instance.npc20;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc21;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc22;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc23;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc24;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                global::System.String schema = instance.npc25;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            {
                // npc26 closes the run at field 28, the largest number this writer uses.
                global::System.String schema = instance.npc26;
                if (schema != null)
                {
                    if (schema != "")
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.ProtoWriter.WriteString(schema, dest);
                    }
                    else
                    {
                    }
                }
            }
            // Extension data that Read collected from unknown fields is written after field 28, so
            // a record that is read and written again keeps fields this model does not name.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a CONFIG_NPCTALK from the current message. Fields 1 to 28 are all strings, mapped
        /// to id, girl, then npc1 to npc26, the inverse of the CONFIG_NPCTALK Write. Lazy creation,
        /// null-skipping, extension capture and the never-null result follow the same steps as the
        /// CONFIG_NPCSELLER Read.
        /// </summary>
        private static global::obdelin.CONFIG_NPCTALK Read(global::obdelin.CONFIG_NPCTALK instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Loops until ReadFieldHeader returns zero at the end of the message or frame. Fields
            // can arrive in any order, and a repeated one overwrites the earlier value.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Each case creates and registers the object the first time any field
                        // appears, so it exists before the first assignment.
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            // A null from ReadString leaves the property unchanged; a non-null
                            // value, including an empty string if one is on the wire, replaces it.
                            if (val != null)
                            {
                                instance.id = val;
                            }
                        }
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.girl = val;
                            }
                        }
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                // Field 3 fills npc1, the start of the numbered run in which field
                                // N+2 fills npcN.
                                instance.npc1 = val;
                            }
                        }
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc2 = val;
                            }
                        }
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc3 = val;
                            }
                        }
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc4 = val;
                            }
                        }
                        continue;
                    case 7:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc5 = val;
                            }
                        }
                        continue;
                    case 8:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc6 = val;
                            }
                        }
                        continue;
                    case 9:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc7 = val;
                            }
                        }
                        continue;
                    case 10:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc8 = val;
                            }
                        }
                        continue;
                    case 11:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc9 = val;
                            }
                        }
                        continue;
                    case 12:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc10 = val;
                            }
                        }
                        continue;
                    case 13:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc11 = val;
                            }
                        }
                        continue;
                    case 14:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc12 = val;
                            }
                        }
                        continue;
                    case 15:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc13 = val;
                            }
                        }
                        continue;
                    case 16:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc14 = val;
                            }
                        }
                        continue;
                    case 17:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc15 = val;
                            }
                        }
                        continue;
                    case 18:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc16 = val;
                            }
                        }
                        continue;
                    case 19:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc17 = val;
                            }
                        }
                        continue;
                    case 20:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc18 = val;
                            }
                        }
                        continue;
                    case 21:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc19 = val;
                            }
                        }
                        continue;
                    case 22:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc20 = val;
                            }
                        }
                        continue;
                    case 23:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc21 = val;
                            }
                        }
                        continue;
                    case 24:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc22 = val;
                            }
                        }
                        continue;
                    case 25:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc23 = val;
                            }
                        }
                        continue;
                    case 26:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc24 = val;
                            }
                        }
                        continue;
                    case 27:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                instance.npc25 = val;
                            }
                        }
                        continue;
                    case 28:
                        if (instance == null)
                        {
                            instance = new global::obdelin.CONFIG_NPCTALK();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        {
                            var val = source.ReadString();
                            if (val != null)
                            {
                                // Field 28 fills npc26, the last named field; any higher number
                                // goes to default.
                                instance.npc26 = val;
                            }
                        }
                        continue;
                    // Numbers above 28, or any other number not listed, reach here without error.
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::obdelin.CONFIG_NPCTALK();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Unknown fields are copied into the object's extension data, and the
                            // CONFIG_NPCTALK Write appends them again after its known fields.
                            source.AppendExtensionData(instance);
                            continue;
                        }
                }
            }
            // Covers a message with no fields: a new registered object is returned, so the result
            // is never null.
            if (instance == null)
            {
                instance = new global::obdelin.CONFIG_NPCTALK();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a CONFIG_NPCTALK_ARRAY as repeated field-1 entries, each a length-delimited frame
        /// holding one CONFIG_NPCTALK, then the list object's extension data. It follows the same
        /// steps as the CONFIG_NPCSELLER_ARRAY Write.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_NPCTALK_ARRAY instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check: derived types are rejected and a null instance fails at GetType,
            // both before anything is written.
            global::System.Type type = ((object)instance).GetType();
            if (type != typeof(global::obdelin.CONFIG_NPCTALK_ARRAY))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_NPCTALK_ARRAY), type);
            }
            var __key_items = instance.items;
            // A null items list writes no elements, giving the same output as an empty list.
            if (__key_items != null)
            {
                var arr = __key_items;
                // Elements are written by index in list order, one field-1 entry each, so element
                // order on the wire matches the list.
                for (int i = 0; i < arr.Count; i++)
                {
                    global::obdelin.CONFIG_NPCTALK elem = arr[i];
                    // Length-delimited framing lets a reader find where each talk record ends and
                    // the next header begins.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // Opens the frame; the returned token must be passed to EndSubItem below.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(elem, dest);
                    // Resolves to the CONFIG_NPCTALK overload of Write above, which writes the
                    // element's non-empty strings as fields 1 to 28 inside the frame.
                    Write(elem, dest);
                    // Closing the frame fixes this element's length, so start and end must pair up
                    // for every element.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // The list object's extension data follows the last element.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
