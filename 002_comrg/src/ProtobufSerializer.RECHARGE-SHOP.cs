/*
 * Converts three configuration record types and their list wrappers to and from the protobuf wire
 * format, using protobuf-net's ProtoWriter and ProtoReader directly. Each list wrapper carries its
 * records as repeated field 1. Its Write and Read call the record overloads for each element and
 * bracket every element with StartSubItem/EndSubItem, so the nested record travels as a
 * length-prefixed message. Each Read loops over field headers until the reader returns 0 and
 * creates its instance lazily. It hands unrecognised field numbers to extension data, which the
 * matching Write emits again after the known fields. The field numbers and wire types used in a
 * Write must match the switch cases of the paired Read, or values land in the wrong members or end
 * up in extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace com.rg
{
    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Builds or fills a recharge record from the current message. When the caller passes null,
        /// as the list reader does, a new instance is created on the first field seen. When an
        /// existing instance is passed, only the fields present in the stream are overwritten and
        /// the rest keep their values.
        /// </summary>
        private static obdelin.CONFIG_RECHARGE Read(obdelin.CONFIG_RECHARGE obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Fields may arrive in any order, and a field repeated in the stream
            // overwrites the earlier value.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The instance is created only once a field actually arrives, and
                        // NoteObject registers it with the reader before any member is assigned.
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                        // Field 1 is read as a varint into the integer id, so the writer must have
                        // used the Variant wire type for it.
                        obj.id = reader.ReadInt32();
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            // A null from ReadString leaves the member's current value in place
                            // instead of clearing it.
                            if (x != null)
                                obj.rmb = x;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.num = x;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.send = x;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.icon = x;
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.sendtext = x;
                            continue;
                        }
                    case 7:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.times = x;
                            continue;
                        }
                    case 8:
                        {
							if (obj == null)
                    			ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.platform = x;
                            continue;
                        }
                    // Field numbers with no case here are not skipped. AppendExtensionData stores
                    // them on the instance, so a later Write can emit them unchanged.
                    default:
						if (obj == null)
                    		ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message never enters the loop, so the instance is created here. The method
            // therefore never returns null, even for zero bytes of input.
            if (obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the wrapper's list as repeated field 1. Each record is written through its own
        /// Write overload inside a sub-item.
        /// </summary>
        private static void Write(obdelin.CONFIG_RECHARGE_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact wrapper type is accepted. A derived instance makes
            // ThrowUnexpectedSubtype raise an exception before anything is written.
            if (obj.GetType() != typeof(obdelin.CONFIG_RECHARGE_ARRAY))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_RECHARGE_ARRAY), obj.GetType());
            {
                List<obdelin.CONFIG_RECHARGE> items = obj.items;
                // A null list writes nothing for field 1. An empty list does the same, so the
                // reader cannot tell the two cases apart.
                if (items != null)
                {
                    foreach (obdelin.CONFIG_RECHARGE item in items)
                    {
                        // The String wire type marks a length-delimited value. That is how
                        // protobuf encodes an embedded message.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        // StartSubItem opens the nested message and EndSubItem closes it with the
                        // token it returned, which lets the writer fill in the element's length.
                        // The two calls must stay paired around the record's Write.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Unknown fields captured by an earlier Read are written after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a recharge list wrapper. Every field-1 entry is decoded as a nested recharge
        /// record, and any other field number goes to extension data.
        /// </summary>
        private static obdelin.CONFIG_RECHARGE_ARRAY Read(obdelin.CONFIG_RECHARGE_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE_ARRAY(), reader);
                        {
                            List<obdelin.CONFIG_RECHARGE> items = obj.items;
                            // When the wrapper has no list yet, a new local list is used to
                            // collect the records.
                            if (items == null)
                                items = new List<obdelin.CONFIG_RECHARGE>();
                            // The first record is read before the loop test, because its header
                            // was already consumed by ReadFieldHeader. TryReadFieldHeader then
                            // consumes the next header only if it is also field 1. For example,
                            // three consecutive field-1 entries are all read in this loop, and a
                            // following field 2 header is left for the outer switch.
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes the record reader build a fresh instance for
                                // each element rather than reuse one.
                                obdelin.CONFIG_RECHARGE y0 = Read((obdelin.CONFIG_RECHARGE)null, reader);
                                // EndSubItem checks that the record reader stopped exactly at the
                                // end of the sub-item's length before the element is added.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(y0);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
						if (obj == null)
                    		ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE_ARRAY(), reader);
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // With no fields at all, an empty wrapper is still created and returned.
            if (obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RECHARGE_ARRAY(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a resource record's sixteen known fields in field-number order, then appends any
        /// preserved extension data. Only the exact record type is accepted, as in the wrapper
        /// writers.
        /// </summary>
        private static void Write(obdelin.CONFIG_RESOURCE obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_RESOURCE))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_RESOURCE), obj.GetType());
            {
                // The id in field 1 is written unconditionally, so a zero id is still encoded on
                // the wire.
                int x0 = obj.id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(x0, writer);
            }
            {
                string x0 = obj.name;
                // Null and empty strings are both left out entirely. On read, the member then
                // keeps whatever value the new instance already holds, so an empty string does not
                // survive a round trip as an explicit value.
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.type;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                // Field 4 is written only when gift is nonzero. With gift = 0 nothing is emitted,
                // and the reader leaves gift at the instance's initial value.
                int x0 = obj.gift;
                if (x0 != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    // Int32 values go out as varints. A negative value is sign-extended and always
                    // takes ten bytes on the wire.
                    ProtoBuf.ProtoWriter.WriteInt32(x0, writer);
                }
            }
            {
                string x0 = obj.info;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.desc;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.star;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.price;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                // Unlike gift, cansell in field 9 is written even when it is zero.
                int x0 = obj.cansell;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(x0, writer);
            }
            {
                string x0 = obj.gold;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.icon;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.bosom;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.score;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.classify;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.funlock;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.getway;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            // Extension data goes last, after all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the resource writer. Fields 1, 4 and 9 are read as varint integers, and the
        /// other thirteen known fields are read as strings.
        /// </summary>
        private static obdelin.CONFIG_RESOURCE Read(obdelin.CONFIG_RESOURCE obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                        obj.id = reader.ReadInt32();
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.name = x;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.type = x;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            // Field 4 is present only if the writer found a nonzero gift. When it
                            // is absent, this assignment never runs.
                            obj.gift = reader.ReadInt32();
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.info = x;
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.desc = x;
                            continue;
                        }
                    case 7:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.star = x;
                            continue;
                        }
                    case 8:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.price = x;
                            continue;
                        }
                    case 9:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            // Field 9 is read into cansell whenever it appears, and the writer
                            // above always emits it.
                            obj.cansell = reader.ReadInt32();
                            continue;
                        }
                    case 10:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.gold = x;
                            continue;
                        }
                    case 11:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.icon = x;
                            continue;
                        }
                    case 12:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.bosom = x;
                            continue;
                        }
                    case 13:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.score = x;
                            continue;
                        }
                    case 14:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.classify = x;
                            continue;
                        }
                    case 15:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.funlock = x;
                            continue;
                        }
                    case 16:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.getway = x;
                            continue;
                        }
                    // Unrecognised field numbers are kept as extension data instead of failing the
                    // read.
                    default:
						if (obj == null)
                    		ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty resource message still yields a new, non-null record.
            if (obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the resource list as repeated length-delimited field 1, with one sub-item per
        /// record, followed by extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_RESOURCE_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_RESOURCE_ARRAY))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_RESOURCE_ARRAY), obj.GetType());
            {
                // A null list produces no field-1 entries at all.
                List<obdelin.CONFIG_RESOURCE> items = obj.items;
                if (items != null)
                {
                    foreach (obdelin.CONFIG_RESOURCE item in items)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the resource list wrapper. Runs of consecutive field-1 entries are collected by
        /// the inner do-while, and each entry is decoded as a fresh record.
        /// </summary>
        private static obdelin.CONFIG_RESOURCE_ARRAY Read(obdelin.CONFIG_RESOURCE_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE_ARRAY(), reader);
                        {
                            List<obdelin.CONFIG_RESOURCE> items = obj.items;
                            if (items == null)
                                items = new List<obdelin.CONFIG_RESOURCE>();
                            // The already-consumed header belongs to the first element.
                            // TryReadFieldHeader consumes only further field-1 headers and leaves
                            // any other header for the outer switch.
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A null argument tells the record reader to create a new instance
                                // for this element.
                                obdelin.CONFIG_RESOURCE y0 = Read((obdelin.CONFIG_RESOURCE)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(y0);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
						if (obj == null)
                    		ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE_ARRAY(), reader);
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // With no fields present, an empty wrapper is returned rather than null.
            if (obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_RESOURCE_ARRAY(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a shop record as four known fields and then its extension data. A derived type is
        /// rejected before anything is written.
        /// </summary>
        private static void Write(obdelin.CONFIG_SHOP obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_SHOP))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_SHOP), obj.GetType());
            {
                // ID in field 1 is always written, including when it is 0.
                int x0 = obj.ID;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(x0, writer);
            }
            {
                string x0 = obj.costcrystal;
                // A null or empty cost string is omitted, so the reader leaves that member
                // untouched.
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                string x0 = obj.costgold;
                if (x0 != null && (!String.IsNullOrEmpty(x0)))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(x0, writer);
                }
            }
            {
                // Field 4 is emitted only for a nonzero value. A record with open = 0 therefore
                // carries no field 4 at all.
                int x0 = obj.open;
                if (x0 != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(x0, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a shop record. Fields 1 and 4 are decoded as varint integers and fields 2 and 3 as
        /// strings; any other number is preserved as extension data.
        /// </summary>
        private static obdelin.CONFIG_SHOP Read(obdelin.CONFIG_SHOP obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP(), reader);
                        obj.ID = reader.ReadInt32();
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP(), reader);
                            string x = reader.ReadString();
                            // A null string from the reader does not overwrite the current value.
                            if (x != null)
                                obj.costcrystal = x;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP(), reader);
                            string x = reader.ReadString();
                            if (x != null)
                                obj.costgold = x;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP(), reader);
                            // When field 4 is absent, as it is for a zero value written above,
                            // open keeps the instance's initial value.
                            obj.open = reader.ReadInt32();
                            continue;
                        }
                    default:
						if (obj == null)
                    		ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP(), reader);
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty shop message still produces a new record, so callers never get null back.
            if (obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the shop list as repeated field 1. Each record is wrapped in a sub-item so its
        /// length precedes its fields.
        /// </summary>
        private static void Write(obdelin.CONFIG_SHOP_ARRAY obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(obdelin.CONFIG_SHOP_ARRAY))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_SHOP_ARRAY), obj.GetType());
            {
                // Both a null list and an empty list write no field-1 entries.
                List<obdelin.CONFIG_SHOP> items = obj.items;
                if (items != null)
                {
                    foreach (obdelin.CONFIG_SHOP item in items)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the shop list wrapper, collecting consecutive field-1 entries as nested shop
        /// records. Other field numbers go to extension data.
        /// </summary>
        private static obdelin.CONFIG_SHOP_ARRAY Read(obdelin.CONFIG_SHOP_ARRAY obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                            ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP_ARRAY(), reader);
                        {
                            List<obdelin.CONFIG_SHOP> items = obj.items;
                            if (items == null)
                                items = new List<obdelin.CONFIG_SHOP>();
                            // The loop runs at least once for the header already read, then
                            // continues while the next header is also field 1.
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is read with a null target, so it gets a new
                                // instance. EndSubItem must follow to leave the reader at the end
                                // of that element.
                                obdelin.CONFIG_SHOP y0 = Read((obdelin.CONFIG_SHOP)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                items.Add(y0);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
						if (obj == null)
                    		ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP_ARRAY(), reader);
                        reader.AppendExtensionData(obj);
                        continue;
                }
            }
            // An input with no fields still returns a new, empty wrapper.
            if (obj == null)
                ProtoBuf.ProtoReader.NoteObject(obj = new obdelin.CONFIG_SHOP_ARRAY(), reader);
            return obj;
        }
    }
}
