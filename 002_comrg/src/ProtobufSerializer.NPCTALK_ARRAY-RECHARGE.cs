/*
 * Converts several configuration record types, and the array wrappers that hold lists of them, to
 * and from the protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each type
 * has a static Read and Write, and C# overload resolution on the parameter type picks the right
 * one. The array readers and writers call the element overloads for each entry, wrapping each one
 * in a length-delimited sub-message. The reader or writer passed in is the only shared state, so
 * every StartSubItem must be matched by its EndSubItem before the caller goes on. Fields a method
 * does not recognise are kept as extension data and written back after the known fields.
 */
namespace com.rg {
    sealed public partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Rebuilds a CONFIG_NPCTALK_ARRAY from the reader's current message. A non-null obj has
        /// fields merged into it, and a null obj causes a new instance to be created. Field 1 holds
        /// the repeated CONFIG_NPCTALK entries, and every other field number goes to extension
        /// data.
        /// </summary>
        static obdelin.CONFIG_NPCTALK_ARRAY Read(obdelin.CONFIG_NPCTALK_ARRAY obj, ProtoBuf.ProtoReader reader) {
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item's
            // length, which ends the loop. Each non-zero result is a field number that picks one
            // case.
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            // The instance is created only once some field arrives, and NoteObject
                            // registers it with the reader before nested content is read, so any
                            // reference tracking sees it first.
                            if ((object)obj == null) { obj = new obdelin.CONFIG_NPCTALK_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            System.Collections.Generic.List<obdelin.CONFIG_NPCTALK> tmp19 = obj.items;
                            if (tmp19 == null) tmp19 = new System.Collections.Generic.List<obdelin.CONFIG_NPCTALK>();
                            // Saving the field number lets the do-while drain a run of consecutive
                            // field-1 records in one pass. TryReadFieldHeader only consumes the
                            // next header when it has this number, and otherwise leaves it for the
                            // outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do {
                                System.Collections.Generic.List<obdelin.CONFIG_NPCTALK> tmp19_26 = tmp19;
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes. The returned token must go back to EndSubItem,
                                // which checks that the element was fully consumed and restores
                                // the outer limit.
                                ProtoBuf.SubItemToken tmp21_19 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Casting null picks the CONFIG_NPCTALK overload and makes it
                                // build a new element instead of merging into an existing one.
                                obdelin.CONFIG_NPCTALK tmp21_21 = Read((obdelin.CONFIG_NPCTALK)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(tmp21_19, reader);
                                // Example: three back-to-back field-1 records give three Adds in a
                                // single visit to this case. A field-1 record that comes after
                                // some other field number starts a new visit to case 1.
                                tmp19_26.Add(tmp21_21);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_NPCTALK_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // An unrecognised field is stored on obj rather than dropped, so
                            // writing the object again can reproduce it.
                            reader.AppendExtensionData(obj); break;
                        }
                }
            // Input with no fields, such as a zero-length sub-item, still yields a new empty
            // object, so the result is never null.
            if ((object)obj == null) { obj = new obdelin.CONFIG_NPCTALK_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes a CONFIG_ONEDRAW's known fields 1 to 10 in ascending order, followed by any
        /// stored extension data.
        /// </summary>
        static void Write(obdelin.CONFIG_ONEDRAW obj, ProtoBuf.ProtoWriter writer) {
            // Only the exact type is accepted. A subclass throws here because this method writes
            // only CONFIG_ONEDRAW's own fields and would silently lose the rest.
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_ONEDRAW)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ONEDRAW), obj.GetType());
            int tmp2 = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The int field is written on every call, even when it is 0, as a varint after tag
            // byte 0x08 (field 1 shifted left 3, OR wire type 0). A negative value takes the full
            // ten-byte varint form.
            ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
            string tmp8 = obj.begin;
            // begin and end are only checked for null, so an empty string is still sent as a
            // zero-length field.
            if (tmp8 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp8, writer);
            }
            string tmp14 = obj.end;
            if (tmp14 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp14, writer);
            }
            string tmp20 = obj.wallstand;
            // From wallstand on, both null and empty strings are skipped. A reader then leaves the
            // property at whatever the constructor set, so null and empty are not told apart after
            // a round trip.
            if (tmp20 != null && tmp20 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp20, writer);
            }
            string tmp26 = obj.forwardsmall;
            if (tmp26 != null && tmp26 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp26, writer);
            }
            string tmp32 = obj.forwardbig;
            if (tmp32 != null && tmp32 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp32, writer);
            }
            string tmp38 = obj.walluse;
            if (tmp38 != null && tmp38 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp38, writer);
            }
            string tmp44 = obj.background;
            if (tmp44 != null && tmp44 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp44, writer);
            }
            string tmp50 = obj.ground1;
            if (tmp50 != null && tmp50 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp50, writer);
            }
            string tmp56 = obj.ground2;
            if (tmp56 != null && tmp56 != "") {
                // Field 10 with wire type String gives tag (10 << 3) | 2 = 82, which still fits in
                // a single varint byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp56, writer);
            }
            // Extension data collected by Read is written after the known fields, so unknown
            // fields keep their values on a round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a CONFIG_ONEDRAW field by field, in whatever order the fields arrive. A field that
        /// appears more than once overwrites the earlier value, and a field that is absent keeps
        /// the value the instance already had.
        /// </summary>
        static obdelin.CONFIG_ONEDRAW Read(obdelin.CONFIG_ONEDRAW obj, ProtoBuf.ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // ReadInt32 decodes the varint that Write produced. The ten-byte form
                            // of a negative value comes back as the same negative int.
                            obj.id = reader.ReadInt32();
                            break;
                        }
                    case 2: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // The value is assigned only when ReadString returns non-null, so a
                            // null result leaves the current value in place.
                            string tmp8 = reader.ReadString(); if (tmp8 != null) obj.begin = tmp8;
                            break;
                        }
                    case 3: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp12 = reader.ReadString(); if (tmp12 != null) obj.end = tmp12;
                            break;
                        }
                    case 4: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp16 = reader.ReadString(); if (tmp16 != null) obj.wallstand = tmp16;
                            break;
                        }
                    case 5: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp20 = reader.ReadString(); if (tmp20 != null) obj.forwardsmall = tmp20;
                            break;
                        }
                    case 6: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp24 = reader.ReadString(); if (tmp24 != null) obj.forwardbig = tmp24;
                            break;
                        }
                    case 7: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp28 = reader.ReadString(); if (tmp28 != null) obj.walluse = tmp28;
                            break;
                        }
                    case 8: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp32 = reader.ReadString(); if (tmp32 != null) obj.background = tmp32;
                            break;
                        }
                    case 9: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp36 = reader.ReadString(); if (tmp36 != null) obj.ground1 = tmp36;
                            break;
                        }
                    case 10: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp40 = reader.ReadString(); if (tmp40 != null) obj.ground2 = tmp40;
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // Any field number from 11 up, or 0 values already excluded by the
                            // loop, is kept as extension data on the instance.
                            reader.AppendExtensionData(obj); break;
                        }
                }
            // Creates an empty CONFIG_ONEDRAW when the message had no fields at all, matching the
            // other Read methods.
            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes each CONFIG_ONEDRAW in items as its own field-1 sub-message. This is the
        /// counterpart of the Read below.
        /// </summary>
        static void Write(obdelin.CONFIG_ONEDRAW_ARRAY obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_ONEDRAW_ARRAY)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ONEDRAW_ARRAY), obj.GetType());
            System.Collections.Generic.List<obdelin.CONFIG_ONEDRAW> tmp2 = obj.items;
            // A null list and an empty list both produce no field-1 records, so a reader cannot
            // tell them apart.
            if (tmp2 != null) {
                System.Collections.Generic.List<obdelin.CONFIG_ONEDRAW> tmp2_items = tmp2;
                foreach(obdelin.CONFIG_ONEDRAW tmp2_items_i in tmp2_items) {
                    // WireType.String means length-delimited, the form protobuf uses for nested
                    // messages as well as text. The tag byte is 0x0A, and each element repeats it.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem sets aside room for the element's length, and EndSubItem fills
                    // it in once the element's bytes are written. The two calls must stay paired
                    // around the inner Write.
                    ProtoBuf.SubItemToken tmp9 = ProtoBuf.ProtoWriter.StartSubItem(tmp2_items_i, writer);
                    // Overload resolution sends this call to the CONFIG_ONEDRAW writer, which also
                    // runs that type's exact-type check on each element.
                    Write(tmp2_items_i, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tmp9, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Follows the same pattern as the CONFIG_NPCTALK_ARRAY reader. Runs of field-1
        /// sub-messages become CONFIG_ONEDRAW instances, and any other field becomes extension
        /// data.
        /// </summary>
        static obdelin.CONFIG_ONEDRAW_ARRAY Read(obdelin.CONFIG_ONEDRAW_ARRAY obj, ProtoBuf.ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            System.Collections.Generic.List<obdelin.CONFIG_ONEDRAW> tmp19 = obj.items;
                            if (tmp19 == null) tmp19 = new System.Collections.Generic.List<obdelin.CONFIG_ONEDRAW>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                System.Collections.Generic.List<obdelin.CONFIG_ONEDRAW> tmp19_26 = tmp19;
                                // Bounds the reader to one element's length prefix, so the inner
                                // Read stops at that element's end rather than the outer
                                // message's.
                                ProtoBuf.SubItemToken tmp21_19 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is built from scratch by the CONFIG_ONEDRAW reader,
                                // with no merging into earlier entries.
                                obdelin.CONFIG_ONEDRAW tmp21_21 = Read((obdelin.CONFIG_ONEDRAW)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(tmp21_19, reader);
                                tmp19_26.Add(tmp21_21);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.AppendExtensionData(obj); break;
                        }
                }
            if ((object)obj == null) { obj = new obdelin.CONFIG_ONEDRAW_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes a CONFIG_PLAYERLV. The four int fields are always written, and rewarditem is
        /// written only when it holds text.
        /// </summary>
        static void Write(obdelin.CONFIG_PLAYERLV obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_PLAYERLV)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_PLAYERLV), obj.GetType());
            int tmp2 = obj.playerlv;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
            int tmp8 = obj.needexp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Example: needexp = 300 is written as tag 0x10 followed by the varint bytes 0xAC
            // 0x02. Its low seven bits come first with the continuation bit set, then the
            // remaining 2.
            ProtoBuf.ProtoWriter.WriteInt32(tmp8, writer);
            int tmp14 = obj.rewardmoney;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmp14, writer);
            int tmp20 = obj.rewardgem;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmp20, writer);
            string tmp26 = obj.rewarditem;
            // The string field is skipped when null or empty, like the optional strings of the
            // other record types.
            if (tmp26 != null && tmp26 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp26, writer);
            }
            // Unknown fields that were read earlier are written after field 5.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a CONFIG_PLAYERLV. Fields 1 to 4 are varint ints and field 5 is a string, and
        /// other numbers are kept as extension data.
        /// </summary>
        static obdelin.CONFIG_PLAYERLV Read(obdelin.CONFIG_PLAYERLV obj, ProtoBuf.ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            obj.playerlv = reader.ReadInt32();
                            break;
                        }
                    case 2: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // If the same field number arrives twice, the later value replaces the
                            // earlier one.
                            obj.needexp = reader.ReadInt32();
                            break;
                        }
                    case 3: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            obj.rewardmoney = reader.ReadInt32();
                            break;
                        }
                    case 4: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            obj.rewardgem = reader.ReadInt32();
                            break;
                        }
                    case 5: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // A null string result leaves rewarditem as it was.
                            string tmp32 = reader.ReadString(); if (tmp32 != null) obj.rewarditem = tmp32;
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.AppendExtensionData(obj); break;
                        }
                }
            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes each CONFIG_PLAYERLV entry as a length-delimited field-1 sub-message, in list
        /// order.
        /// </summary>
        static void Write(obdelin.CONFIG_PLAYERLV_ARRAY obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_PLAYERLV_ARRAY)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_PLAYERLV_ARRAY), obj.GetType());
            System.Collections.Generic.List<obdelin.CONFIG_PLAYERLV> tmp2 = obj.items;
            if (tmp2 != null) {
                System.Collections.Generic.List<obdelin.CONFIG_PLAYERLV> tmp2_items = tmp2;
                foreach(obdelin.CONFIG_PLAYERLV tmp2_items_i in tmp2_items) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken tmp9 = ProtoBuf.ProtoWriter.StartSubItem(tmp2_items_i, writer);
                    // Calls the CONFIG_PLAYERLV writer inside the bounds opened by StartSubItem on
                    // the line above.
                    Write(tmp2_items_i, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tmp9, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads runs of field-1 sub-messages as CONFIG_PLAYERLV entries, using the same loop and
        /// sub-item bracketing as the other array readers.
        /// </summary>
        static obdelin.CONFIG_PLAYERLV_ARRAY Read(obdelin.CONFIG_PLAYERLV_ARRAY obj, ProtoBuf.ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            System.Collections.Generic.List<obdelin.CONFIG_PLAYERLV> tmp19 = obj.items;
                            if (tmp19 == null) tmp19 = new System.Collections.Generic.List<obdelin.CONFIG_PLAYERLV>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                System.Collections.Generic.List<obdelin.CONFIG_PLAYERLV> tmp19_26 = tmp19;
                                ProtoBuf.SubItemToken tmp21_19 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Casting null picks the CONFIG_PLAYERLV reader and makes each
                                // entry a new instance.
                                obdelin.CONFIG_PLAYERLV tmp21_21 = Read((obdelin.CONFIG_PLAYERLV)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(tmp21_19, reader);
                                tmp19_26.Add(tmp21_21);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.AppendExtensionData(obj); break;
                        }
                }
            if ((object)obj == null) { obj = new obdelin.CONFIG_PLAYERLV_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes a CONFIG_RANK. The int id is always written, and each of the four strings is
        /// written only when non-null and non-empty.
        /// </summary>
        static void Write(obdelin.CONFIG_RANK obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_RANK)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_RANK), obj.GetType());
            int tmp2 = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
            string tmp8 = obj.g;
            // Example: g = "" and numg = "5" write only the field-3 record, so a reader leaves g
            // at its default.
            if (tmp8 != null && tmp8 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp8, writer);
            }
            string tmp14 = obj.numg;
            if (tmp14 != null && tmp14 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp14, writer);
            }
            string tmp20 = obj.bg;
            if (tmp20 != null && tmp20 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp20, writer);
            }
            string tmp26 = obj.numbg;
            if (tmp26 != null && tmp26 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp26, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a CONFIG_RANK. Field 1 is a varint id, fields 2 to 5 are strings, and other field
        /// numbers go to extension data.
        /// </summary>
        static obdelin.CONFIG_RANK Read(obdelin.CONFIG_RANK obj, ProtoBuf.ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            obj.id = reader.ReadInt32();
                            break;
                        }
                    case 2: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // A string is assigned only when ReadString returns non-null, which
                            // keeps any earlier value otherwise.
                            string tmp8 = reader.ReadString(); if (tmp8 != null) obj.g = tmp8;
                            break;
                        }
                    case 3: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp12 = reader.ReadString(); if (tmp12 != null) obj.numg = tmp12;
                            break;
                        }
                    case 4: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp16 = reader.ReadString(); if (tmp16 != null) obj.bg = tmp16;
                            break;
                        }
                    case 5: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            string tmp20 = reader.ReadString(); if (tmp20 != null) obj.numbg = tmp20;
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.AppendExtensionData(obj); break;
                        }
                }
            // Returns an empty CONFIG_RANK when no field was present, so callers always get an
            // instance.
            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes every CONFIG_RANK in items as a length-delimited field-1 sub-message, then the
        /// wrapper's own extension data.
        /// </summary>
        static void Write(obdelin.CONFIG_RANK_ARRAY obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_RANK_ARRAY)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_RANK_ARRAY), obj.GetType());
            System.Collections.Generic.List<obdelin.CONFIG_RANK> tmp2 = obj.items;
            if (tmp2 != null) {
                System.Collections.Generic.List<obdelin.CONFIG_RANK> tmp2_items = tmp2;
                foreach(obdelin.CONFIG_RANK tmp2_items_i in tmp2_items) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // The element's length is known only after its bytes are written, so
                    // EndSubItem fills in the prefix that StartSubItem reserved.
                    ProtoBuf.SubItemToken tmp9 = ProtoBuf.ProtoWriter.StartSubItem(tmp2_items_i, writer);
                    Write(tmp2_items_i, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tmp9, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Rebuilds a CONFIG_RANK_ARRAY from runs of field-1 sub-messages, with any other field
        /// kept as extension data.
        /// </summary>
        static obdelin.CONFIG_RANK_ARRAY Read(obdelin.CONFIG_RANK_ARRAY obj, ProtoBuf.ProtoReader reader) {
            int num;
            while((num = reader.ReadFieldHeader()) > 0) switch (num) {
                    case 1: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            System.Collections.Generic.List<obdelin.CONFIG_RANK> tmp19 = obj.items;
                            if (tmp19 == null) tmp19 = new System.Collections.Generic.List<obdelin.CONFIG_RANK>();
                            int fieldNumber = reader.FieldNumber;
                            do {
                                System.Collections.Generic.List<obdelin.CONFIG_RANK> tmp19_26 = tmp19;
                                ProtoBuf.SubItemToken tmp21_19 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each field-1 payload is handed to the CONFIG_RANK reader with a
                                // null target, giving one new instance per record.
                                obdelin.CONFIG_RANK tmp21_21 = Read((obdelin.CONFIG_RANK)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(tmp21_19, reader);
                                tmp19_26.Add(tmp21_21);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    default: {
                            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.AppendExtensionData(obj); break;
                        }
                }
            if ((object)obj == null) { obj = new obdelin.CONFIG_RANK_ARRAY(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }
        /// <summary>
        /// Writes a CONFIG_RECHARGE. The int id is always written, and the six string fields are
        /// written only when they hold text.
        /// </summary>
        static void Write(obdelin.CONFIG_RECHARGE obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != (object)typeof(obdelin.CONFIG_RECHARGE)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_RECHARGE), obj.GetType());
            int tmp2 = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
            string tmp8 = obj.rmb;
            // rmb and num are strings on this type, so they are written as length-delimited text
            // rather than varints, and a reader must expect wire type String for fields 2 and 3.
            if (tmp8 != null && tmp8 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp8, writer);
            }
            string tmp14 = obj.num;
            if (tmp14 != null && tmp14 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp14, writer);
            }
            string tmp20 = obj.send;
            if (tmp20 != null && tmp20 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp20, writer);
            }
            string tmp26 = obj.icon;
            if (tmp26 != null && tmp26 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp26, writer);
            }
            string tmp32 = obj.sendtext;
            if (tmp32 != null && tmp32 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp32, writer);
            }
            string tmp38 = obj.times;
            // times is also a string field and is skipped when null or empty, like the other
            // optional strings.
            if (tmp38 != null && tmp38 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp38, writer);
            }
            string tmp44 = obj.platform;
            if (tmp44 != null && tmp44 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(tmp44, writer);
            }
            // Extension data goes last, after field 8, as in every other writer here.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
