/*
 * Converts several configuration record types and their list wrappers to and from the protobuf
 * wire format, using protobuf-net's ProtoReader and ProtoWriter directly. Each record type has a
 * Write and a Read overload in this partial TypeModel, and each list wrapper's pair calls the
 * element pair once per item inside a length-delimited sub-message under field 1. Every Write
 * first checks the exact runtime type, then emits fields in ascending number order, and ends with
 * any stored extension data. Every Read creates its target lazily, sends unknown fields to
 * extension data, and never returns null. GetKeyImpl maps a type to the key the model uses for it.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;


// 自动生成的根据proto文件，请勿修改!

namespace com.rg
{
    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
	{
        /// <summary>
        /// Rebuilds a CONFIG_TALKTEAM_ARRAY from the reader's current message; the caller may pass
        /// an existing instance or null, and null makes the method build a new one.
        /// </summary>
        private static obdelin.CONFIG_TALKTEAM_ARRAY Read(obdelin.CONFIG_TALKTEAM_ARRAY instance, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-message, so this
            // loop stops at the sub-item boundary set by a caller's StartSubItem and never reads
            // past it.
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        // The object is created only once a field actually arrives, and NoteObject
                        // registers it with the reader as soon as it exists, before any nested
                        // reads.
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKTEAM_ARRAY(), source); }
                        List<obdelin.CONFIG_TALKTEAM> __list = instance.items;
                        // An existing list on the instance is reused, so items read here come
                        // after any that were already present.
                        if (__list == null) { __list = new List<obdelin.CONFIG_TALKTEAM>(); }
                        // The field number is remembered so the loop below can consume a run of
                        // repeated entries that carry the same number.
                        int __num = source.FieldNumber;
                        do {
                            // StartSubItem limits the reader to this element's length prefix, so
                            // the element Read below stops at the element's end; EndSubItem checks
                            // that limit and lifts it again.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null cast chooses the CONFIG_TALKTEAM overload of Read, and null
                            // makes that overload build a fresh element.
                            obdelin.CONFIG_TALKTEAM item = Read((obdelin.CONFIG_TALKTEAM)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __list.Add(item);
                        } while(source.TryReadFieldHeader(__num));
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKTEAM_ARRAY(), source); }
                        // Unknown field numbers are kept on the instance as extension data instead
                        // of being dropped, and the matching Write method puts them back with
                        // AppendExtensionData.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message produces no fields and so no object inside the loop; this line
            // still creates one, so the caller never gets null back.
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKTEAM_ARRAY(), source); }
            return instance;
        }

        /// <summary>
        /// Serializes one CONFIG_TALKUNIT as fields 1 to 12, in ascending order, followed by any
        /// extension data kept from an earlier read.
        /// </summary>
        private static void Write(obdelin.CONFIG_TALKUNIT instance, ProtoBuf.ProtoWriter dest)
        {
            Type expected = typeof(obdelin.CONFIG_TALKUNIT);
            // The check compares exact types, so a subclass instance throws here instead of being
            // written with only the base fields.
            if(instance.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TALKUNIT), instance.GetType());
            // ID is written even when it is 0: header byte 8 (field 1 shifted left by 3, wire type
            // 0 for varint), then byte 0, so the value is always on the wire.
            int num = instance.ID;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            num = instance.acter;
            // acter and shake are optional on the wire; a value of 0 writes no bytes at all, so
            // after a read the field keeps whatever value the new object started with.
            switch(num)
            {
                case 0: break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                break;
            }
            string str = instance.desc;
            // For each string field, null and "" both write nothing, so a round trip does not keep
            // the difference between the two; any other value writes a length-prefixed UTF-8
            // string, for example header byte 26 for field 3.
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.feel;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.feelicon;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.direction;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.action;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.effect;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.brow;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            num = instance.shake;
            // shake follows the same rule as acter: a nonzero value gets header byte 80 (field 10,
            // varint) and then its value.
            switch(num)
            {
                case 0: break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                break;
            }
            str = instance.voice;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.specialname;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            // Extension data goes last, after all known fields, and holds whatever unknown fields
            // the matching Read stored on this instance.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Fills a CONFIG_TALKUNIT field by field until its message ends; the case numbers mirror
        /// the field numbers used by the Write overload above.
        /// </summary>
        private static obdelin.CONFIG_TALKUNIT Read(obdelin.CONFIG_TALKUNIT instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                // str and tmp are scratch locals reused by every case, so no value carries over
                // from one iteration to the next.
                string str;
                int tmp;
                switch(num)
                {
                    case 1:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        // Integer fields are assigned whatever they decode to, so an explicit 0 on
                        // the wire overwrites an earlier value; if the same field appears twice,
                        // the later one wins.
                        tmp = source.ReadInt32(); instance.ID = tmp;
                        break;
                    case 2:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        tmp = source.ReadInt32(); instance.acter = tmp;
                        break;
                    case 3:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        // A string is stored only when ReadString returns non-null, so a null
                        // result leaves the existing value untouched.
                        if(str != null) instance.desc = str;
                        break;
                    case 4:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.feel = str;
                        break;
                    case 5:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.feelicon = str;
                        break;
                    case 6:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.direction = str;
                        break;
                    case 7:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.action = str;
                        break;
                    case 8:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.effect = str;
                        break;
                    case 9:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.brow = str;
                        break;
                    case 10:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        tmp = source.ReadInt32(); instance.shake = tmp;
                        break;
                    case 11:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.voice = str;
                        break;
                    case 12:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.specialname = str;
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
                        // Fields outside 1 to 12 are kept as extension data, so a message from a
                        // newer schema can be read and then written back without losing those
                        // fields.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // Even with zero fields in the message, a new CONFIG_TALKUNIT is returned, never null.
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT(), source); }
            return instance;
        }

        /// <summary>
        /// Writes each list element as a repeated field 1 holding a nested CONFIG_TALKUNIT message.
        /// </summary>
        private static void Write(obdelin.CONFIG_TALKUNIT_ARRAY instance, ProtoBuf.ProtoWriter dest)
        {
            Type expected = typeof(obdelin.CONFIG_TALKUNIT_ARRAY);
            if(instance.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TALKUNIT_ARRAY), instance.GetType());
            List<obdelin.CONFIG_TALKUNIT> objs;
            objs = instance.items;
            // A null list writes no element records, which a reader cannot tell apart from an
            // empty list.
            if(objs != null) {
                foreach (var obj in objs) {
                    // WireType.String is protobuf's length-delimited type, used here for a nested
                    // message and not for text; the header byte is 10 (field 1, wire type 2).
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix, the element Write fills in
                    // the body, and EndSubItem then fixes the length, so the three calls must stay
                    // paired and in this order.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Unknown fields kept on the wrapper itself are written after all the element records.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a CONFIG_TALKUNIT_ARRAY the same way as the talk-team wrapper, decoding each
        /// field-1 record as one CONFIG_TALKUNIT through its own Read overload.
        /// </summary>
        private static obdelin.CONFIG_TALKUNIT_ARRAY Read(obdelin.CONFIG_TALKUNIT_ARRAY instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT_ARRAY(), source); }
                        List<obdelin.CONFIG_TALKUNIT> __list = instance.items;
                        if (__list == null) { __list = new List<obdelin.CONFIG_TALKUNIT>(); }
                        // The field number used to group the run is taken from the reader, not
                        // hard-coded, so the loop always matches the header that was just read.
                        int __num = source.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            obdelin.CONFIG_TALKUNIT item = Read((obdelin.CONFIG_TALKUNIT)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __list.Add(item);
                        } while(source.TryReadFieldHeader(__num));
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT_ARRAY(), source); }
                        // Any field other than 1 on the wrapper becomes extension data on the
                        // wrapper, not on the elements.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TALKUNIT_ARRAY(), source); }
            return instance;
        }

        /// <summary>
        /// Serializes a CONFIG_TEXTUNIT's four string fields, plus any extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_TEXTUNIT instance, ProtoBuf.ProtoWriter dest)
        {
            Type expected = typeof(obdelin.CONFIG_TEXTUNIT);
            if(instance.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TEXTUNIT), instance.GetType());
            string str = instance.id;
            // Unlike the other strings, id is skipped only when null, so "" is written as header
            // byte 10 followed by length 0, and a reader then assigns "" back.
            switch(str)
            {
                case null: break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.info;
            // info, desc and id1 are left out when null or empty, so only id keeps an empty value
            // across a round trip.
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.desc;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            str = instance.id1;
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            // Extension data is appended after field 4, the last known field, in the same position
            // as in every other Write here.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the four string fields of a CONFIG_TEXTUNIT; any field that is missing keeps the
        /// value the new object started with.
        /// </summary>
        private static obdelin.CONFIG_TEXTUNIT Read(obdelin.CONFIG_TEXTUNIT instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                string str;
                switch(num)
                {
                    case 1:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT(), source); }
                        str = source.ReadString();
                        // If id arrives as "", it is stored as "", since only a null result is
                        // skipped here.
                        if(str != null) instance.id = str;
                        break;
                    case 2:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.info = str;
                        break;
                    case 3:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.desc = str;
                        break;
                    case 4:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT(), source); }
                        str = source.ReadString();
                        if(str != null) instance.id1 = str;
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT(), source); }
                        // Any field number other than 1 to 4 is kept as extension data on the
                        // record.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT(), source); }
            return instance;
        }

        /// <summary>
        /// Writes every CONFIG_TEXTUNIT in the list as a length-delimited field 1, using the same
        /// StartSubItem and EndSubItem pairing as the other list wrappers.
        /// </summary>
        private static void Write(obdelin.CONFIG_TEXTUNIT_ARRAY instance, ProtoBuf.ProtoWriter dest)
        {
            Type expected = typeof(obdelin.CONFIG_TEXTUNIT_ARRAY);
            if(instance.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TEXTUNIT_ARRAY), instance.GetType());
            List<obdelin.CONFIG_TEXTUNIT> objs;
            objs = instance.items;
            if(objs != null) {
                foreach (var obj in objs) {
                    // Each element gets its own header, so the elements are written as separate
                    // records and not as one packed block.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the CONFIG_TEXTUNIT_ARRAY wrapper, decoding one element per field-1 record and
        /// keeping other fields as extension data.
        /// </summary>
        private static obdelin.CONFIG_TEXTUNIT_ARRAY Read(obdelin.CONFIG_TEXTUNIT_ARRAY instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT_ARRAY(), source); }
                        List<obdelin.CONFIG_TEXTUNIT> __list = instance.items;
                        if (__list == null) { __list = new List<obdelin.CONFIG_TEXTUNIT>(); }
                        int __num = source.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The element read starts from null, so each list entry is a separate
                            // new CONFIG_TEXTUNIT.
                            obdelin.CONFIG_TEXTUNIT item = Read((obdelin.CONFIG_TEXTUNIT)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __list.Add(item);
                        } while(source.TryReadFieldHeader(__num));
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT_ARRAY(), source); }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TEXTUNIT_ARRAY(), source); }
            return instance;
        }

        /// <summary>
        /// Serializes one CONFIG_TREES as an always-written integer field 1 and an optional string
        /// field 2.
        /// </summary>
        private static void Write(obdelin.CONFIG_TREES instance, ProtoBuf.ProtoWriter dest)
        {
            Type expected = typeof(obdelin.CONFIG_TREES);
            if(instance.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TREES), instance.GetType());
            // id is written even when it is 0, the same way CONFIG_TALKUNIT writes ID, so a reader
            // always sees field 1.
            int num = instance.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            string str = instance.tree;
            // tree is left out when null or empty, so a reader keeps the tree value the new object
            // started with.
            switch(str)
            {
                case null:
                case "": break;
                default:
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str, dest);
                break;
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the two fields of a CONFIG_TREES, and stores any other field number as extension
        /// data.
        /// </summary>
        private static obdelin.CONFIG_TREES Read(obdelin.CONFIG_TREES instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                string str;
                int tmp;
                switch(num)
                {
                    case 1:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES(), source); }
                        // The decoded id is assigned directly, so if field 1 appears more than
                        // once, the last value wins.
                        tmp = source.ReadInt32(); instance.id = tmp;
                        break;
                    case 2:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES(), source); }
                        str = source.ReadString();
                        if(str != null) instance.tree = str;
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES(), source); }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES(), source); }
            return instance;
        }

        /// <summary>
        /// Writes the CONFIG_TREES list as repeated length-delimited field 1, followed by the
        /// wrapper's own extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_TREES_ARRAY instance, ProtoBuf.ProtoWriter dest)
        {
            Type expected = typeof(obdelin.CONFIG_TREES_ARRAY);
            if(instance.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TREES_ARRAY), instance.GetType());
            List<obdelin.CONFIG_TREES> objs;
            objs = instance.items;
            if(objs != null) {
                foreach (var obj in objs) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a CONFIG_TREES_ARRAY, grouping adjacent field-1 records into one loop and decoding
        /// each record through the CONFIG_TREES Read overload.
        /// </summary>
        private static obdelin.CONFIG_TREES_ARRAY Read(obdelin.CONFIG_TREES_ARRAY instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES_ARRAY(), source); }
                        List<obdelin.CONFIG_TREES> __list = instance.items;
                        if (__list == null) { __list = new List<obdelin.CONFIG_TREES>(); }
                        int __num = source.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The cast to CONFIG_TREES chooses the element overload; the nested
                            // read is bounded by the StartSubItem call just before it.
                            obdelin.CONFIG_TREES item = Read((obdelin.CONFIG_TREES)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __list.Add(item);
                        } while(source.TryReadFieldHeader(__num));
                        break;
                    default:
                        if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES_ARRAY(), source); }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // A wrapper message with no fields still comes back as a new, empty
            // CONFIG_TREES_ARRAY.
            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new obdelin.CONFIG_TREES_ARRAY(), source); }
            return instance;
        }

        /// <summary>
        /// Returns the key registered for a type in knownTypes, which the model uses to refer to
        /// that type.
        /// </summary>
        protected override int GetKeyImpl(System.Type type)
        {
            int num;
            if(knownTypes.TryGetValue(type, out num)) return num;
            // Types that are not in knownTypes get -1, meaning this model has no key for them.
            return -1;
        }
	}

}
