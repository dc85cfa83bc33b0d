/*
 * Decodes CONFIG_ITEM records from protobuf wire data, writes and reads CONFIG_ITEM_ARRAY wrappers
 * whose elements travel as repeated field 1 sub-messages, and writes CONFIG_ITEMSELL records, all
 * as static members of a partial TypeModel subclass built on protobuf-net's ProtoReader and
 * ProtoWriter. Each Read pulls field headers until the reader reports 0, branches on the field
 * number, creates its target lazily and registers it with NoteObject, and sends numbers it does
 * not know into the instance's extension data. The array reader and writer hand every element to
 * the CONFIG_ITEM overloads between StartSubItem and EndSubItem, which bound each element by its
 * length prefix. Both writers reject runtime subtypes, emit known fields in ascending number order
 * and append stored extension data last.
 */
namespace com.rg
{
    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes one CONFIG_ITEM by merging wire fields into instance, which may be null. The
        /// object is created on the first field seen, or after the loop if no field arrived, so the
        /// result is never null. Fields 1 to 33 map to fixed members, any other number is kept as
        /// extension data, and a field that appears twice leaves its later value in place. The
        /// CONFIG_ITEM_ARRAY reader passes null and brackets each call with StartSubItem and
        /// EndSubItem, which stops this loop at the end of one element's bytes.
        /// </summary>
        private static obdelin.CONFIG_ITEM Read(obdelin.CONFIG_ITEM instance, ProtoBuf.ProtoReader reader)
        {
            // Holds only the field number; the wire type that came with the same header stays
            // inside the reader, and ReadString or ReadInt32 consult it when decoding the payload.
            int field;
            // ReadFieldHeader yields 0 once the current sub-item or the whole input has no bytes
            // left, which ends the loop; inside a sub-item that limit comes from the length prefix
            // consumed by StartSubItem.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Shared by every int32 branch below; each branch assigns it and copies it into a
                // member straight away, so no value carries over from one field to the next.
                int intValue;
                // The chain tests numbers 1 through 33 in order, and the else branch of each test,
                // placed further down, handles that number. A header for field 17, for example,
                // passes the tests for 1 to 16, fails the test for 17 and runs the silver branch;
                // any number above 33 falls through every test into the innermost block.
                if (field != 1)
                {
                    // Fields 2 and 3 are both strings; the int32 run that starts at field 17 is
                    // the largest block of same-typed members in this record.
                    if (field != 2)
                    {
                        if (field != 3)
                        {
                            if (field != 4)
                            {
                                if (field != 5)
                                {
                                    // Fields 5 through 8 are all strings, so their branches differ
                                    // only in the member they fill.
                                    if (field != 6)
                                    {
                                        if (field != 7)
                                        {
                                            if (field != 8)
                                            {
                                                if (field != 9)
                                                {
                                                    // Fields 10 through 16 are another unbroken run of
                                                    // string members, each guarded against a null read
                                                    // in the same way.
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
                                                                                // Fields 17 through 30 form one run of int32
                                                                                // members, each read with ReadInt32 and stored
                                                                                // without any check on the value, so zero and
                                                                                // negative numbers are kept as they arrive.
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
                                                                                                    if (field != 22)
                                                                                                    {
                                                                                                        if (field != 23)
                                                                                                        {
                                                                                                            if (field != 24)
                                                                                                            {
                                                                                                                if (field != 25)
                                                                                                                {
                                                                                                                    if (field != 26)
                                                                                                                    {
                                                                                                                        if (field != 27)
                                                                                                                        {
                                                                                                                            if (field != 28)
                                                                                                                            {
                                                                                                                                if (field != 29)
                                                                                                                                {
                                                                                                                                    if (field != 30)
                                                                                                                                    {
                                                                                                                                        // Fields 31 to 33 return to string members after the
                                                                                                                                        // int32 run ends at field 30.
                                                                                                                                        if (field != 31)
                                                                                                                                        {
                                                                                                                                            if (field != 32)
                                                                                                                                            {
                                                                                                                                                // Field 33 is the highest number this reader knows;
                                                                                                                                                // every number greater than it reaches the extension
                                                                                                                                                // block below.
                                                                                                                                                if (field != 33)
                                                                                                                                                {
                                                                                                                                                    // Unknown fields still need an object to hold them,
                                                                                                                                                    // so even a message made only of unknown numbers
                                                                                                                                                    // produces a created and registered instance.
                                                                                                                                                    if (instance == null)
                                                                                                                                                    {
                                                                                                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                                        // NoteObject registers the new object with the
                                                                                                                                                        // reader as soon as it exists and before any member
                                                                                                                                                        // is set; the same create-register-assign sequence
                                                                                                                                                        // sits in every branch so that whichever field comes
                                                                                                                                                        // first triggers it exactly once.
                                                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                        instance = created;
                                                                                                                                                    }
                                                                                                                                                    // AppendExtensionData copies the unread field,
                                                                                                                                                    // header and payload, into the instance's extension
                                                                                                                                                    // store, which requires CONFIG_ITEM to be an
                                                                                                                                                    // IExtensible; ProtoWriter.AppendExtensionData can
                                                                                                                                                    // later emit it again, so a field 40 read here is
                                                                                                                                                    // not lost on a later write.
                                                                                                                                                    reader.AppendExtensionData(instance);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    // Field 33 fills iconteam; as a length-delimited
                                                                                                                                                    // field its header is the two-byte varint 0x8A 0x02,
                                                                                                                                                    // since (33 << 3) | 2 is 266.
                                                                                                                                                    if (instance == null)
                                                                                                                                                    {
                                                                                                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                        instance = created;
                                                                                                                                                    }
                                                                                                                                                    // A string read leaves the text in memory as a new
                                                                                                                                                    // .NET string; the wire length prefix decides how
                                                                                                                                                    // many bytes belong to it.
                                                                                                                                                    string stringValue = reader.ReadString();
                                                                                                                                                    // A null result is skipped so the member keeps its
                                                                                                                                                    // earlier value, whether that came from construction
                                                                                                                                                    // or from a previous occurrence of the same field;
                                                                                                                                                    // every string branch in this method follows this
                                                                                                                                                    // rule.
                                                                                                                                                    if (stringValue != null)
                                                                                                                                                    {
                                                                                                                                                        instance.iconteam = stringValue;
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                // Field 32 fills stacking; its header is 0x82 0x02
                                                                                                                                                // because (32 << 3) | 2 is 258, which needs two
                                                                                                                                                // varint bytes.
                                                                                                                                                if (instance == null)
                                                                                                                                                {
                                                                                                                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                    instance = created;
                                                                                                                                                }
                                                                                                                                                string stringValue = reader.ReadString();
                                                                                                                                                if (stringValue != null)
                                                                                                                                                {
                                                                                                                                                    instance.stacking = stringValue;
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            // Field 31 fills drop, the first string after the
                                                                                                                                            // int32 run; header (31 << 3) | 2 is 250, written as
                                                                                                                                            // 0xFA 0x01.
                                                                                                                                            if (instance == null)
                                                                                                                                            {
                                                                                                                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                                instance = created;
                                                                                                                                            }
                                                                                                                                            string stringValue = reader.ReadString();
                                                                                                                                            if (stringValue != null)
                                                                                                                                            {
                                                                                                                                                instance.drop = stringValue;
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        // Field 30 sets coefficient, the last int32 member;
                                                                                                                                        // as a varint its header is 0xF0 0x01, from (30 <<
                                                                                                                                        // 3) | 0 = 240.
                                                                                                                                        if (instance == null)
                                                                                                                                        {
                                                                                                                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                            instance = created;
                                                                                                                                        }
                                                                                                                                        // ReadInt32 decodes according to the wire type in
                                                                                                                                        // the header; a varint 150, for instance, arrives as
                                                                                                                                        // the bytes 0x96 0x01 and leaves 150 here.
                                                                                                                                        intValue = reader.ReadInt32();
                                                                                                                                        instance.coefficient = intValue;
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    // Field 29 sets priceh as an int32, while field 8
                                                                                                                                    // carries price as a string, so the two members
                                                                                                                                    // never share a wire format; varint header 0xE8
                                                                                                                                    // 0x01.
                                                                                                                                    if (instance == null)
                                                                                                                                    {
                                                                                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                        instance = created;
                                                                                                                                    }
                                                                                                                                    intValue = reader.ReadInt32();
                                                                                                                                    instance.priceh = intValue;
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // Field 28 sets shopnum; the CONFIG_ITEMSELL writer
                                                                                                                                // below uses number 28 for shoplv as a string, so
                                                                                                                                // field numbers apply per type and are not shared
                                                                                                                                // between records.
                                                                                                                                if (instance == null)
                                                                                                                                {
                                                                                                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                    instance = created;
                                                                                                                                }
                                                                                                                                intValue = reader.ReadInt32();
                                                                                                                                instance.shopnum = intValue;
                                                                                                                            }
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            // Field 27 sets shoptype; varint header (27 << 3) =
                                                                                                                            // 216, written as 0xD8 0x01.
                                                                                                                            if (instance == null)
                                                                                                                            {
                                                                                                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                                instance = created;
                                                                                                                            }
                                                                                                                            intValue = reader.ReadInt32();
                                                                                                                            instance.shoptype = intValue;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // Field 26 sets atknum; a second field 26 in the
                                                                                                                        // same message overwrites the first, since the
                                                                                                                        // branch assigns rather than accumulates.
                                                                                                                        if (instance == null)
                                                                                                                        {
                                                                                                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                            instance = created;
                                                                                                                        }
                                                                                                                        intValue = reader.ReadInt32();
                                                                                                                        instance.atknum = intValue;
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // Field 25 sets ordernum; varint header 200, written
                                                                                                                    // as 0xC8 0x01.
                                                                                                                    if (instance == null)
                                                                                                                    {
                                                                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                        instance = created;
                                                                                                                    }
                                                                                                                    intValue = reader.ReadInt32();
                                                                                                                    instance.ordernum = intValue;
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Field 24 sets ordergold; varint header 192,
                                                                                                                // written as 0xC0 0x01.
                                                                                                                if (instance == null)
                                                                                                                {
                                                                                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                    instance = created;
                                                                                                                }
                                                                                                                intValue = reader.ReadInt32();
                                                                                                                instance.ordergold = intValue;
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Field 23 sets orderexp as an int32;
                                                                                                            // CONFIG_ITEMSELL has an orderexp too, but its
                                                                                                            // writer emits it as a string at field 15, so data
                                                                                                            // for one type cannot be read as the other.
                                                                                                            if (instance == null)
                                                                                                            {
                                                                                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                                instance = created;
                                                                                                            }
                                                                                                            intValue = reader.ReadInt32();
                                                                                                            instance.orderexp = intValue;
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Field 22 sets goodst; varint header 176, written
                                                                                                        // as 0xB0 0x01.
                                                                                                        if (instance == null)
                                                                                                        {
                                                                                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                            instance = created;
                                                                                                        }
                                                                                                        intValue = reader.ReadInt32();
                                                                                                        instance.goodst = intValue;
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Field 21 sets sale; varint header 168, written as
                                                                                                    // 0xA8 0x01.
                                                                                                    if (instance == null)
                                                                                                    {
                                                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                        instance = created;
                                                                                                    }
                                                                                                    intValue = reader.ReadInt32();
                                                                                                    instance.sale = intValue;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Field 20 sets hotitem; varint header 160, written
                                                                                                // as 0xA0 0x01.
                                                                                                if (instance == null)
                                                                                                {
                                                                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                    instance = created;
                                                                                                }
                                                                                                intValue = reader.ReadInt32();
                                                                                                instance.hotitem = intValue;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Field 19 sets itemlv as an int32, unlike field 12,
                                                                                            // where lvl is read as a string.
                                                                                            if (instance == null)
                                                                                            {
                                                                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                                instance = created;
                                                                                            }
                                                                                            intValue = reader.ReadInt32();
                                                                                            instance.itemlv = intValue;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Field 18 sets gold; varint header 144, written as
                                                                                        // 0x90 0x01.
                                                                                        if (instance == null)
                                                                                        {
                                                                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                            instance = created;
                                                                                        }
                                                                                        intValue = reader.ReadInt32();
                                                                                        instance.gold = intValue;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Field 17 sets silver and opens the int32 run; its
                                                                                    // varint header needs two bytes, 0x88 0x01, because
                                                                                    // (17 << 3) is 136 and exceeds 127.
                                                                                    if (instance == null)
                                                                                    {
                                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                        instance = created;
                                                                                    }
                                                                                    intValue = reader.ReadInt32();
                                                                                    instance.silver = intValue;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Field 16 fills typesell with header 0x82 0x01 ((16
                                                                                // << 3) | 2 = 130); the CONFIG_ITEMSELL writer
                                                                                // places its own typesell at field 3 instead.
                                                                                if (instance == null)
                                                                                {
                                                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                    instance = created;
                                                                                }
                                                                                string stringValue = reader.ReadString();
                                                                                if (stringValue != null)
                                                                                {
                                                                                    instance.typesell = stringValue;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Field 15 fills item; its header 0x7A ((15 << 3) |
                                                                            // 2 = 122) is the last single-byte header, since
                                                                            // every field from 16 upward needs two header bytes.
                                                                            if (instance == null)
                                                                            {
                                                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                                instance = created;
                                                                            }
                                                                            string stringValue = reader.ReadString();
                                                                            if (stringValue != null)
                                                                            {
                                                                                instance.item = stringValue;
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Field 14 fills need; header byte 0x72, from (14 <<
                                                                        // 3) | 2 = 114.
                                                                        if (instance == null)
                                                                        {
                                                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                            instance = created;
                                                                        }
                                                                        string stringValue = reader.ReadString();
                                                                        if (stringValue != null)
                                                                        {
                                                                            instance.need = stringValue;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Field 13 fills maketext; header byte 0x6A, from
                                                                    // (13 << 3) | 2 = 106.
                                                                    if (instance == null)
                                                                    {
                                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                        instance = created;
                                                                    }
                                                                    string stringValue = reader.ReadString();
                                                                    if (stringValue != null)
                                                                    {
                                                                        instance.maketext = stringValue;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Field 12 fills lvl as text; header byte 0x62, from
                                                                // (12 << 3) | 2 = 98.
                                                                if (instance == null)
                                                                {
                                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                    instance = created;
                                                                }
                                                                string stringValue = reader.ReadString();
                                                                if (stringValue != null)
                                                                {
                                                                    instance.lvl = stringValue;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Field 11 fills bosom; header byte 0x5A, from (11
                                                            // << 3) | 2 = 90.
                                                            if (instance == null)
                                                            {
                                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                                instance = created;
                                                            }
                                                            string stringValue = reader.ReadString();
                                                            if (stringValue != null)
                                                            {
                                                                instance.bosom = stringValue;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Field 10 fills icon, a different member from
                                                        // iconteam at field 33; header byte 0x52, from (10
                                                        // << 3) | 2 = 82.
                                                        if (instance == null)
                                                        {
                                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                            instance = created;
                                                        }
                                                        string stringValue = reader.ReadString();
                                                        if (stringValue != null)
                                                        {
                                                            instance.icon = stringValue;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Field 9 sets cansell, the only int32 between
                                                    // fields 5 and 16; as a varint its header byte is
                                                    // 0x48, from (9 << 3) | 0 = 72.
                                                    if (instance == null)
                                                    {
                                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                        instance = created;
                                                    }
                                                    intValue = reader.ReadInt32();
                                                    instance.cansell = intValue;
                                                }
                                            }
                                            else
                                            {
                                                // Field 8 fills price as text; header byte 0x42,
                                                // from (8 << 3) | 2 = 66.
                                                if (instance == null)
                                                {
                                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                    instance = created;
                                                }
                                                string stringValue = reader.ReadString();
                                                if (stringValue != null)
                                                {
                                                    instance.price = stringValue;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Field 7 fills star as text; header byte 0x3A, from
                                            // (7 << 3) | 2 = 58.
                                            if (instance == null)
                                            {
                                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                                instance = created;
                                            }
                                            string stringValue = reader.ReadString();
                                            if (stringValue != null)
                                            {
                                                instance.star = stringValue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Field 6 fills desc; header byte 0x32, from (6 << 3) | 2
                                        // = 50.
                                        if (instance == null)
                                        {
                                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                                            instance = created;
                                        }
                                        string stringValue = reader.ReadString();
                                        if (stringValue != null)
                                        {
                                            instance.desc = stringValue;
                                        }
                                    }
                                }
                                else
                                {
                                    // Field 5 fills info and opens the first run of string fields;
                                    // header byte 0x2A, from (5 << 3) | 2 = 42.
                                    if (instance == null)
                                    {
                                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        instance = created;
                                    }
                                    string stringValue = reader.ReadString();
                                    if (stringValue != null)
                                    {
                                        instance.info = stringValue;
                                    }
                                }
                            }
                            else
                            {
                                // Field 4 sets gift, the one int32 between the text fields 2 and 3
                                // and the text run from 5 to 8; varint header byte 0x20.
                                if (instance == null)
                                {
                                    obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    instance = created;
                                }
                                intValue = reader.ReadInt32();
                                instance.gift = intValue;
                            }
                        }
                        else
                        {
                            // Field 3 fills type; header byte 0x1A, from (3 << 3) | 2 = 26.
                            if (instance == null)
                            {
                                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                instance = created;
                            }
                            string stringValue = reader.ReadString();
                            if (stringValue != null)
                            {
                                instance.type = stringValue;
                            }
                        }
                    }
                    else
                    {
                        // Field 2 fills name; a length-delimited field has header byte 0x12 ((2 <<
                        // 3) | 2), then a varint byte count, then the UTF-8 text.
                        if (instance == null)
                        {
                            obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            instance = created;
                        }
                        string stringValue = reader.ReadString();
                        if (stringValue != null)
                        {
                            instance.name = stringValue;
                        }
                    }
                }
                else
                {
                    // Field 1 sets id; as a varint its header is the single byte 0x08, from (1 <<
                    // 3) | 0, and a repeated field 1 simply overwrites the earlier id.
                    if (instance == null)
                    {
                        obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    intValue = reader.ReadInt32();
                    instance.id = intValue;
                }
            }
            // An empty message, such as a zero-length CONFIG_ITEM sub-item, never enters the loop,
            // so the object is made here holding only its constructed values.
            if (instance == null)
            {
                obdelin.CONFIG_ITEM created = new obdelin.CONFIG_ITEM();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            // When the caller passed an instance, that same reference comes back with the decoded
            // fields merged in; otherwise the object created in one of the branches or just above
            // is returned.
            return instance;
        }

        /// <summary>
        /// Encodes a CONFIG_ITEM_ARRAY as one length-delimited field 1 per element, in list order,
        /// followed by any stored extension data. Each element's own fields come from the
        /// CONFIG_ITEM overload of Write, called between StartSubItem and EndSubItem so the
        /// element's byte length can precede its content.
        /// </summary>
        private static void Write(obdelin.CONFIG_ITEM_ARRAY instance, ProtoBuf.ProtoWriter writer)
        {
            // The check compares exact types, so a subclass instance makes ThrowUnexpectedSubtype
            // throw before any byte is written; the instance must be non-null, since GetType is
            // called on it first.
            if (instance.GetType() != typeof(obdelin.CONFIG_ITEM_ARRAY))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ITEM_ARRAY), instance.GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_ITEM> items = instance.items;
            // A null list writes no field 1 at all, and so does an empty list, so a reader sees
            // the same bytes for both cases.
            if (items != null)
            {
                // The List enumerator checks the list's version on each MoveNext, so changing
                // items while this loop runs throws InvalidOperationException.
                System.Collections.Generic.List<obdelin.CONFIG_ITEM>.Enumerator enumerator = items.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_ITEM current = enumerator.Current;
                    // Each element gets its own header 0x0A, from (1 << 3) | 2, which is why the
                    // reader below sees a run of field 1 entries, one per element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem begins the element's length-prefixed block and returns a token;
                    // EndSubItem with that token settles the length once the element's size is
                    // known, so the two calls must stay paired and in this order.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    // The element is written by the CONFIG_ITEM overload inside the sub-item, so
                    // its fields are counted in the length prefix that EndSubItem completes.
                    ProtobufSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension data held by the array object goes out after all elements, which lets
            // unknown fields captured by the reader below reappear in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Decodes a CONFIG_ITEM_ARRAY by collecting every field 1 sub-message through the
        /// CONFIG_ITEM reader and keeping all other numbers as extension data. Like the element
        /// reader, it creates the object on first use or after the loop, so it never returns null.
        /// </summary>
        private static obdelin.CONFIG_ITEM_ARRAY Read(obdelin.CONFIG_ITEM_ARRAY instance, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Any number other than 1 is not an element; it is kept as extension data on the
                // array object rather than skipped.
                if (field != 1)
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_ITEM_ARRAY created = new obdelin.CONFIG_ITEM_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    reader.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        obdelin.CONFIG_ITEM_ARRAY created = new obdelin.CONFIG_ITEM_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        instance = created;
                    }
                    // Decoded elements are appended to the list already held in items, so entries
                    // present before the read stay ahead of the new ones.
                    System.Collections.Generic.List<obdelin.CONFIG_ITEM> list = instance.items;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<obdelin.CONFIG_ITEM>();
                    }
                    // The number of the field just read, 1 here, is captured so the inner loop
                    // keeps consuming elements only while the next header repeats it.
                    int fieldNumber = reader.FieldNumber;
                    // Consecutive elements are read in this inner loop without returning to the
                    // outer one. For fields arriving as 1, 1, 1, 5, 1, the first three elements
                    // are read here, field 5 goes to extension data through the outer loop, and
                    // the last element reenters this branch.
                    do
                    {
                        System.Collections.Generic.List<obdelin.CONFIG_ITEM> target = list;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, which is what makes the element reader's loop stop at
                        // the element's end.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes every element a fresh object; because the CONFIG_ITEM
                        // reader always returns an instance, no null entry is added to the list.
                        obdelin.CONFIG_ITEM item = ProtobufSerializer.Read((obdelin.CONFIG_ITEM)null, reader);
                        // EndSubItem restores the outer limit and must run after the element is
                        // read and before the next header, or the reader's position and limits
                        // would no longer match.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Elements are added in the order they appear on the wire, matching the
                        // order the writer above emits them.
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            // A message with no fields at all, such as a zero-length array sub-item, still yields
            // a new empty CONFIG_ITEM_ARRAY rather than null.
            if (instance == null)
            {
                obdelin.CONFIG_ITEM_ARRAY created = new obdelin.CONFIG_ITEM_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                instance = created;
            }
            // A caller-supplied instance comes back as the same reference, with new elements
            // appended and extension data added.
            return instance;
        }

        /// <summary>
        /// Encodes a CONFIG_ITEMSELL as fields 1 to 28 in ascending order, followed by any stored
        /// extension data. Only id and silverbase are always written; goldbase and expbase are
        /// written only when non-zero, and every string member only when it is neither null nor
        /// empty, so a reader sees those fields missing and keeps its own defaults.
        /// </summary>
        private static void Write(obdelin.CONFIG_ITEMSELL instance, ProtoBuf.ProtoWriter writer)
        {
            // The same exact-type rule as the array writer applies: a subclass makes
            // ThrowUnexpectedSubtype throw before any output, and a null instance fails at
            // GetType.
            if (instance.GetType() != typeof(obdelin.CONFIG_ITEMSELL))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ITEMSELL), instance.GetType());
            }
            // id goes out even when it is 0, as the bytes 0x08 0x00; a negative id, written as a
            // varint int32, is sign-extended and takes ten bytes after the header.
            int id = instance.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            string name = instance.name;
            // This null-then-empty test is the rule for every string member in this method: both
            // null and empty text are left out of the output.
            if (name != null)
            {
                if (!name.Equals(""))
                {
                    // Header byte 0x12 is followed by the UTF-8 byte count and the text, so a
                    // five-character ASCII name takes 7 bytes in total.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(name, writer);
                }
            }
            // typesell uses field 3 here, while the CONFIG_ITEM reader above expects its typesell
            // at field 16.
            string typesell = instance.typesell;
            if (typesell != null)
            {
                if (!typesell.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(typesell, writer);
                }
            }
            // silverbase is written unconditionally under header byte 0x20, so a value of 0 still
            // costs the two bytes 0x20 0x00, unlike goldbase and expbase.
            int silverbase = instance.silverbase;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(silverbase, writer);
            int goldbase = instance.goldbase;
            // A goldbase of 0 is omitted entirely; a value of 25, for example, goes out as 0x28
            // 0x19.
            if (goldbase != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(goldbase, writer);
            }
            int expbase = instance.expbase;
            // expbase follows the same zero-skip rule as goldbase; when written, its header byte
            // is 0x30, from (6 << 3) | 0.
            if (expbase != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(expbase, writer);
            }
            // buylv and every later member up to shoplv are strings, each written only when
            // non-empty, under field numbers 7 to 28 in order; field 7's header byte is 0x3A.
            string buylv = instance.buylv;
            if (buylv != null)
            {
                if (!buylv.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(buylv, writer);
                }
            }
            // buynum is field 8 with header byte 0x42, from (8 << 3) | 2 = 66.
            string buynum = instance.buynum;
            if (buynum != null)
            {
                if (!buynum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(buynum, writer);
                }
            }
            // goldbuy is field 9 with header byte 0x4A, from (9 << 3) | 2 = 74.
            string goldbuy = instance.goldbuy;
            if (goldbuy != null)
            {
                if (!goldbuy.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(goldbuy, writer);
                }
            }
            // selllv is field 10 with header byte 0x52, from (10 << 3) | 2 = 82.
            string selllv = instance.selllv;
            if (selllv != null)
            {
                if (!selllv.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(selllv, writer);
                }
            }
            // sellsilver is field 11 with header byte 0x5A, from (11 << 3) | 2 = 90.
            string sellsilver = instance.sellsilver;
            if (sellsilver != null)
            {
                if (!sellsilver.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sellsilver, writer);
                }
            }
            // sellgold is field 12 with header byte 0x62, from (12 << 3) | 2 = 98.
            string sellgold = instance.sellgold;
            if (sellgold != null)
            {
                if (!sellgold.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(sellgold, writer);
                }
            }
            // orderlv is field 13 with header byte 0x6A, from (13 << 3) | 2 = 106.
            string orderlv = instance.orderlv;
            if (orderlv != null)
            {
                if (!orderlv.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(orderlv, writer);
                }
            }
            // ordersilver is field 14 with header byte 0x72, from (14 << 3) | 2 = 114.
            string ordersilver = instance.ordersilver;
            if (ordersilver != null)
            {
                if (!ordersilver.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(ordersilver, writer);
                }
            }
            // orderexp is a string at field 15 here, header byte 0x7A, while the CONFIG_ITEM
            // reader above decodes its orderexp as an int32 at field 23.
            string orderexp = instance.orderexp;
            if (orderexp != null)
            {
                if (!orderexp.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(orderexp, writer);
                }
            }
            // minordernum at field 16 is the first member whose header needs two bytes: (16 << 3)
            // | 2 is 130, written as 0x82 0x01.
            string minordernum = instance.minordernum;
            if (minordernum != null)
            {
                if (!minordernum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(minordernum, writer);
                }
            }
            // maxordernum is field 17; header 138, written as 0x8A 0x01.
            string maxordernum = instance.maxordernum;
            if (maxordernum != null)
            {
                if (!maxordernum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(maxordernum, writer);
                }
            }
            // shiplv is field 18; header 146, written as 0x92 0x01.
            string shiplv = instance.shiplv;
            if (shiplv != null)
            {
                if (!shiplv.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(shiplv, writer);
                }
            }
            // shipsilver is field 19; header 154, written as 0x9A 0x01.
            string shipsilver = instance.shipsilver;
            if (shipsilver != null)
            {
                if (!shipsilver.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(shipsilver, writer);
                }
            }
            // shipexp is field 20; header 162, written as 0xA2 0x01.
            string shipexp = instance.shipexp;
            if (shipexp != null)
            {
                if (!shipexp.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(shipexp, writer);
                }
            }
            // minshipnum is field 21; header 170, written as 0xAA 0x01.
            string minshipnum = instance.minshipnum;
            if (minshipnum != null)
            {
                if (!minshipnum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(minshipnum, writer);
                }
            }
            // maxshipnum is field 22; header 178, written as 0xB2 0x01.
            string maxshipnum = instance.maxshipnum;
            if (maxshipnum != null)
            {
                if (!maxshipnum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(maxshipnum, writer);
                }
            }
            // ordernpclv is field 23; header 186, written as 0xBA 0x01.
            string ordernpclv = instance.ordernpclv;
            if (ordernpclv != null)
            {
                if (!ordernpclv.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(ordernpclv, writer);
                }
            }
            // ordernpcsilver is field 24; header 194, written as 0xC2 0x01.
            string ordernpcsilver = instance.ordernpcsilver;
            if (ordernpcsilver != null)
            {
                if (!ordernpcsilver.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(ordernpcsilver, writer);
                }
            }
            // orderpcexp is field 25; header 202, written as 0xCA 0x01.
            string orderpcexp = instance.orderpcexp;
            if (orderpcexp != null)
            {
                if (!orderpcexp.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(orderpcexp, writer);
                }
            }
            // minnpcordernum is field 26; header 210, written as 0xD2 0x01.
            string minnpcordernum = instance.minnpcordernum;
            if (minnpcordernum != null)
            {
                if (!minnpcordernum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(minnpcordernum, writer);
                }
            }
            // maxnpcordernum is field 27; header 218, written as 0xDA 0x01.
            string maxnpcordernum = instance.maxnpcordernum;
            if (maxnpcordernum != null)
            {
                if (!maxnpcordernum.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(maxnpcordernum, writer);
                }
            }
            // shoplv is the last known field, 28, with header 226 written as 0xE2 0x01; the
            // CONFIG_ITEM reader uses number 28 for shopnum as an int32.
            string shoplv = instance.shoplv;
            if (shoplv != null)
            {
                if (!shoplv.Equals(""))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(shoplv, writer);
                }
            }
            // Extension data stored on the instance is written after field 28, so unknown fields
            // kept from an earlier read come after all known ones in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
    }
}
