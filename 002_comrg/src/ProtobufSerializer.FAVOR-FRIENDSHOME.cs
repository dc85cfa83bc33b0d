#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.rg
{
    public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads one favor record from the current message or sub-message. It merges into obj when
        /// the caller passes one and creates an instance otherwise. The array reader passes
        /// default, so every element it reads starts fresh.
        /// </summary>
        private static obdelin.CONFIG_FAVOR Read(obdelin.CONFIG_FAVOR obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 once the enclosing message or sub-item is exhausted, which
            // ends the loop. Each positive value is a field number such as 1 or 2 and is
            // dispatched by the switch.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // Creation waits until the first field so that a caller-supplied obj is
                        // merged into rather than replaced. NoteObject registers the new instance
                        // with the reader before any member is filled in.
                        if (obj == null) { obj = new obdelin.CONFIG_FAVOR(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Field 1 is read as a varint int32. If the field occurs twice in the
                        // stream, the later value overwrites the earlier one.
                        obj.id = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) { obj = new obdelin.CONFIG_FAVOR(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        var __typed_val = reader.ReadString();
                        // A null result leaves num as it was, so an object being merged into keeps
                        // its prior value.
                        if (__typed_val != null)
                        {
                            obj.num = __typed_val;
                        }
                        break;
                    // Any field number other than 1 or 2, for example 5, is stored as extension
                    // data on obj instead of being discarded. A writer's AppendExtensionData call
                    // can then emit it again.
                    default:
                        if (obj == null) { obj = new obdelin.CONFIG_FAVOR(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }

            // This is reached when the message held no fields and no obj was passed in. An empty
            // payload therefore still yields a new, registered instance rather than null.
            if (obj == null) { obj = new obdelin.CONFIG_FAVOR(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes a favor array as a sequence of field 1 entries, one per element of items. A null
        /// items list writes no entries, so the message then carries only extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_FAVOR_ARRAY obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Throws when obj's runtime type is a subclass, because this routine knows only the
            // members declared on CONFIG_FAVOR_ARRAY itself.
            if(obj.GetType() != typeof(obdelin.CONFIG_FAVOR_ARRAY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FAVOR_ARRAY), obj.GetType());
            var tmp = obj.items;
            if (tmp != null) foreach (var item_inner in tmp)
                {
                    // Field 1 uses the String (length-delimited) wire type because each element is
                    // an embedded message prefixed by its byte length.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    {
                        // StartSubItem opens the length-prefixed region, the CONFIG_FAVOR overload
                        // of Write fills it, and EndSubItem closes it. The two calls must stay
                        // paired around the nested Write, with the writeState from the first
                        // passed to the second.
                        var writeState = global::ProtoBuf.ProtoWriter.StartSubItem(item_inner, writer);
                        Write(item_inner, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(writeState, writer);
                    }
                }
            // Unknown fields captured during an earlier Read are written after the known ones. A
            // read-then-write therefore keeps field numbers that this code does not handle.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a favor array. Every field 1 entry becomes one CONFIG_FAVOR element, and other
        /// fields go to extension data.
        /// </summary>
        private static obdelin.CONFIG_FAVOR_ARRAY Read(obdelin.CONFIG_FAVOR_ARRAY obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new obdelin.CONFIG_FAVOR_ARRAY(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Uses obj.items when it is already set, so merging into an existing array
                        // adds to its current elements instead of discarding them.
                        var __block_items_outer = obj.items;
                        var __typed_items_ = __block_items_outer ?? new global::System.Collections.Generic.List<obdelin.CONFIG_FAVOR>();
                        // Captures the field number just read (1) so the loop below can keep
                        // consuming consecutive entries with that same number.
                        var __typed_items_outer = reader.FieldNumber;
                        do
                        {
                            var __args_items_ = __typed_items_;
                            // Each element is a length-delimited sub-message. StartSubItem limits
                            // the reader to its bytes, and Read with default builds a new
                            // CONFIG_FAVOR from them. EndSubItem then returns the reader to the
                            // outer message using the token.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __typed_obj_ = Read(default(obdelin.CONFIG_FAVOR), reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            __args_items_.Add(__typed_obj_);
                        } while (reader.TryReadFieldHeader(__typed_items_outer));
                        break;
                    default:
                        if (obj == null) { obj = new obdelin.CONFIG_FAVOR_ARRAY(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }

            // An empty array message with no field headers still returns a new, registered
            // CONFIG_FAVOR_ARRAY.
            if (obj == null) { obj = new obdelin.CONFIG_FAVOR_ARRAY(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes one field record. Field numbers 1 to 22 here must match the case labels in the
        /// CONFIG_FIELD reader below, or values land in the wrong members or in extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_FIELD obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(obdelin.CONFIG_FIELD)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FIELD), obj.GetType());
            // Because id is written unconditionally, an id of 0 still costs a header plus a
            // one-byte varint, and a reader always sees field 1.
            var tmp1 = obj.id;  // always write numbers
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
            var tmp2 = obj.name;
            // For example, name = "" and desc = "x" produce no field 2. They produce a field 3
            // header followed by a length of 1 and one byte. On reading, name is then left as the
            // fresh object holds it.
            if (tmp2 != null && tmp2 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
            }
            var tmp3 = obj.desc;
            if (tmp3 != null && tmp3 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp3, writer);
            }
            var tmp4 = obj.num;
            if (tmp4 != null && tmp4 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp4, writer);
            }
            var tmp5 = obj.mapname;
            if (tmp5 != null && tmp5 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp5, writer);
            }
            var tmp6 = obj.build;
            if (tmp6 != null && tmp6 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp6, writer);
            }
            var tmp7 = obj.unlock;
            if (tmp7 != null && tmp7 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp7, writer);
            }
            // Although the name suggests a quantity, size is written with WriteString, so it
            // travels as length-prefixed UTF-8 text like the other members after id.
            var tmp8 = obj.size;
            if (tmp8 != null && tmp8 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp8, writer);
            }
            var tmp9 = obj.map;
            if (tmp9 != null && tmp9 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp9, writer);
            }
            var tmp10 = obj.mapmain;
            if (tmp10 != null && tmp10 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp10, writer);
            }
            var tmp11 = obj.start;
            if (tmp11 != null && tmp11 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp11, writer);
            }
            // start and end are fields 11 and 12. Changing either number on the writer alone would
            // make the reader assign the value to another member or keep it as extension data.
            var tmp12 = obj.end;
            if (tmp12 != null && tmp12 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp12, writer);
            }
            var tmp13 = obj.unlockText;
            if (tmp13 != null && tmp13 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp13, writer);
            }
            var tmp14 = obj.gifttype;
            if (tmp14 != null && tmp14 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp14, writer);
            }
            var tmp15 = obj.gift;
            if (tmp15 != null && tmp15 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp15, writer);
            }
            var tmp16 = obj.sfight;
            if (tmp16 != null && tmp16 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp16, writer);
            }
            var tmp17 = obj.boss;
            if (tmp17 != null && tmp17 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp17, writer);
            }
            var tmp18 = obj.illustration;
            if (tmp18 != null && tmp18 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp18, writer);
            }
            var tmp19 = obj.fog;
            if (tmp19 != null && tmp19 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp19, writer);
            }
            var tmp20 = obj.pics;
            if (tmp20 != null && tmp20 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp20, writer);
            }
            var tmp21 = obj.picb;
            if (tmp21 != null && tmp21 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp21, writer);
            }
            var tmp22 = obj.alldrop;
            if (tmp22 != null && tmp22 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp22, writer);
            }

            // Extension data follows field 22, so every captured unknown field comes after all
            // known fields in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads one field record. The switch maps field numbers 1 to 22 to the same members the
        /// writer above emits.
        /// </summary>
        private static obdelin.CONFIG_FIELD Read(obdelin.CONFIG_FIELD obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // Every case repeats the lazy creation because any field, not only field
                        // 1, may be the first one encountered. Field order on the wire is not
                        // fixed.
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        obj.id = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // __typed_val is declared in case 2 and reused by later cases. C# switch
                        // sections share one scope, so cases 3 to 22 assign it without redeclaring
                        // it.
                        var __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.name = __typed_val;
                        }
                        break;
                    case 3:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Only a non-null string replaces desc. An absent field 3 leaves desc
                        // untouched, which matters when merging into a caller's obj.
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.desc = __typed_val;
                        }
                        break;
                    case 4:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.num = __typed_val;
                        }
                        break;
                    case 5:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.mapname = __typed_val;
                        }
                        break;
                    case 6:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.build = __typed_val;
                        }
                        break;
                    case 7:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.unlock = __typed_val;
                        }
                        break;
                    case 8:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.size = __typed_val;
                        }
                        break;
                    case 9:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.map = __typed_val;
                        }
                        break;
                    case 10:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.mapmain = __typed_val;
                        }
                        break;
                    case 11:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.start = __typed_val;
                        }
                        break;
                    case 12:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.end = __typed_val;
                        }
                        break;
                    case 13:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.unlockText = __typed_val;
                        }
                        break;
                    case 14:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.gifttype = __typed_val;
                        }
                        break;
                    case 15:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.gift = __typed_val;
                        }
                        break;
                    case 16:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.sfight = __typed_val;
                        }
                        break;
                    case 17:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.boss = __typed_val;
                        }
                        break;
                    case 18:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.illustration = __typed_val;
                        }
                        break;
                    case 19:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.fog = __typed_val;
                        }
                        break;
                    case 20:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.pics = __typed_val;
                        }
                        break;
                    case 21:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.picb = __typed_val;
                        }
                        break;
                    case 22:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.alldrop = __typed_val;
                        }
                        break;
                    // Field numbers above 22, or any other unlisted number, are kept as extension
                    // data rather than dropped.
                    default:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }

            // A message with no fields returns a new CONFIG_FIELD with no member assigned by this
            // reader.
            if (obj == null) { obj = new obdelin.CONFIG_FIELD(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Has the same layout as the favor array writer, but each element goes through the
        /// CONFIG_FIELD overload of Write.
        /// </summary>
        private static void Write(obdelin.CONFIG_FIELD_ARRAY obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(obdelin.CONFIG_FIELD_ARRAY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FIELD_ARRAY), obj.GetType());
            var tmp = obj.items;
            if (tmp != null) foreach (var item_inner in tmp)
                {
                    // Writes one header per element, so a list of n items produces n separate
                    // field 1 entries rather than a single packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    {
                        var writeState = global::ProtoBuf.ProtoWriter.StartSubItem(item_inner, writer);
                        Write(item_inner, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(writeState, writer);
                    }
                }
            // Re-emits any unknown fields captured on this array object, after all of its
            // elements.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a field array. A run of field 1 entries is consumed by the inner do-while. If
        /// field 1 entries are separated by another field, the outer loop enters case 1 again for
        /// the next run.
        /// </summary>
        private static obdelin.CONFIG_FIELD_ARRAY Read(obdelin.CONFIG_FIELD_ARRAY obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD_ARRAY(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // When obj.items is already non-null, new elements are added to that
                        // existing list.
                        var __block_items_outer = obj.items;
                        var __typed_items_ = __block_items_outer ?? new global::System.Collections.Generic.List<obdelin.CONFIG_FIELD>();
                        var __typed_items_outer = reader.FieldNumber;
                        do
                        {
                            var __args_items_ = __typed_items_;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // default(obdelin.CONFIG_FIELD) is null, so each element comes from
                            // the lazy-creation path of the CONFIG_FIELD reader.
                            var __typed_obj_ = Read(default(obdelin.CONFIG_FIELD), reader);
                            // Ending the sub-item restores the outer message's bounds, so the
                            // following TryReadFieldHeader sees the array's next header.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            __args_items_.Add(__typed_obj_);
                        } while (reader.TryReadFieldHeader(__typed_items_outer));
                        break;
                    default:
                        if (obj == null) { obj = new obdelin.CONFIG_FIELD_ARRAY(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }

            if (obj == null) { obj = new obdelin.CONFIG_FIELD_ARRAY(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes one friends-home record by the same rules as the CONFIG_FIELD writer: ID as a
        /// varint in field 1, then seven string fields numbered 2 to 8.
        /// </summary>
        private static void Write(obdelin.CONFIG_FRIENDSHOME obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(obdelin.CONFIG_FRIENDSHOME)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FRIENDSHOME), obj.GetType());
            // ID is written even when 0, so field 1 is present in every encoded record.
            var tmp1 = obj.ID;  // always write numbers
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
            var tmp2 = obj.type;
            // For example, type = null and talk = "hi" skip field 2, while field 3 carries a
            // length of 2 followed by the two bytes of the text.
            if (tmp2 != null && tmp2 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
            }
            var tmp3 = obj.talk;
            if (tmp3 != null && tmp3 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp3, writer);
            }
            var tmp4 = obj.box;
            if (tmp4 != null && tmp4 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp4, writer);
            }
            var tmp5 = obj.seller;
            if (tmp5 != null && tmp5 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp5, writer);
            }
            var tmp6 = obj.fight;
            if (tmp6 != null && tmp6 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp6, writer);
            }
            // money and exp are strings on the wire, so a value such as "100" is sent as three
            // UTF-8 bytes after a length prefix rather than as a varint.
            var tmp7 = obj.money;
            if (tmp7 != null && tmp7 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp7, writer);
            }
            var tmp8 = obj.exp;
            if (tmp8 != null && tmp8 != "")  // write string, if not null/empty
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp8, writer);
            }

            // Appends fields captured by an earlier Read whose numbers fall outside 1 to 8, after
            // field 8.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads a friends-home record. Cases 1 to 8 mirror the writer's field numbers, and
        /// anything else becomes extension data.
        /// </summary>
        private static obdelin.CONFIG_FRIENDSHOME Read(obdelin.CONFIG_FRIENDSHOME obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // A duplicate field 1 overwrites ID, so the last occurrence wins.
                        obj.ID = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // The null check means a missing or null value never clears a type already
                        // set on a merged obj.
                        var __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.type = __typed_val;
                        }
                        break;
                    case 3:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.talk = __typed_val;
                        }
                        break;
                    case 4:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.box = __typed_val;
                        }
                        break;
                    case 5:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.seller = __typed_val;
                        }
                        break;
                    case 6:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.fight = __typed_val;
                        }
                        break;
                    case 7:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.money = __typed_val;
                        }
                        break;
                    case 8:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.exp = __typed_val;
                        }
                        break;
                    default:
                        if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        // Unknown field numbers, such as 9, are preserved here so the friends-home
                        // writer can emit them again.
                        reader.AppendExtensionData(obj);
                        break;
                }

            // Guarantees a non-null result even for an empty sub-message, as used when the record
            // is an array element.
            if (obj == null) { obj = new obdelin.CONFIG_FRIENDSHOME(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes a friends-home array as repeated field 1 sub-messages, each produced by the
        /// CONFIG_FRIENDSHOME writer above.
        /// </summary>
        private static void Write(obdelin.CONFIG_FRIENDSHOME_ARRAY obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(obdelin.CONFIG_FRIENDSHOME_ARRAY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_FRIENDSHOME_ARRAY), obj.GetType());
            var tmp = obj.items;
            // A null items list is skipped entirely instead of throwing, and an empty list writes
            // no entries.
            if (tmp != null) foreach (var item_inner in tmp)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    {
                        // Each element's bytes are wrapped in a length prefix opened here and
                        // closed by EndSubItem after the nested Write.
                        var writeState = global::ProtoBuf.ProtoWriter.StartSubItem(item_inner, writer);
                        Write(item_inner, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(writeState, writer);
                    }
                }
            // Extension data for the array itself comes after every element entry.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
