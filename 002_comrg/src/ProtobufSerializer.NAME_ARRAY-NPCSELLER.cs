/*
 * Hand-written protobuf-net routines that turn several configuration record types into protobuf
 * wire data and back, as overloads of Read and Write on the shared ProtobufSerializer model. The
 * list wrappers delegate each element to the single-record overloads inside a length-prefixed
 * sub-message, so a list is written as repeated entries under field 1 and read back the same way.
 * Each Read creates its target only when the first field arrives, or at the end if none did, so it
 * never returns null. Each Write emits fields in ascending field-number order and skips some
 * defaults. Unknown fields are kept as extension data and written back out.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace com.rg
{
    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Reads a CONFIG_NAME_ARRAY from the current message, or from the current sub-message when
        /// called by an outer Read. A non-null obj is filled in place, so fields already on it stay
        /// unless the stream overwrites them. A null obj becomes a fresh instance. The loop ends
        /// when ReadFieldHeader returns zero, which happens at the end of the stream or at the end
        /// of the enclosing sub-message's length.
        /// </summary>
        private static obdelin.CONFIG_NAME_ARRAY Read(obdelin.CONFIG_NAME_ARRAY obj, ProtoReader reader)
        {
            int num;
            // Each pass handles one field header; num holds its field number, and the wire type
            // stays on the reader for the read calls that follow.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Only field 1 (the repeated elements) is known here; every other number falls out
                // of this if/else to the extension-data code below.
                if (num != 1)
                {
                }
                else
                {
                    // The instance is created only now, on the first field seen, so a caller that
                    // passed an object gets no replacement and an empty message still ends up with
                    // one object from the code after the loop.
                    if (obj == null)
                    {
                        obdelin.CONFIG_NAME_ARRAY cONFIG_NAME_ARRAYs = new obdelin.CONFIG_NAME_ARRAY();
                        // NoteObject registers the new instance with the reader before any nested
                        // data is read, so protobuf-net's reference tracking can find it while its
                        // children are still being decoded.
                        ProtoReader.NoteObject(cONFIG_NAME_ARRAYs, reader);
                        obj = cONFIG_NAME_ARRAYs;
                    }
                    // Elements are appended to the list already held in items, so reading into an
                    // existing object adds to what it holds rather than replacing it.
                    List<obdelin.CONFIG_NAME> cONFIG_NAMEs = obj.items;
                    if (cONFIG_NAMEs == null)
                    {
                        cONFIG_NAMEs = new List<obdelin.CONFIG_NAME>();
                    }
                    // The field number is kept so the do/while below can pull every consecutive
                    // entry of the same field in one go. Example: three back-to-back field-1
                    // entries are read in one pass of the outer loop, and a later field 1 after
                    // some other field starts another pass and appends again.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<obdelin.CONFIG_NAME> cONFIG_NAMEs1 = cONFIG_NAMEs;
                        // StartSubItem reads the element's length prefix and bounds the reader to
                        // it, so the nested Read sees the end of the element as the end of its
                        // fields. EndSubItem must follow with the same token to move back to the
                        // outer message.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        // The null cast picks the CONFIG_NAME overload of Read at compile time,
                        // and passing null makes that overload build a new element for each entry
                        // instead of reusing one.
                        obdelin.CONFIG_NAME cONFIG_NAME = ProtobufSerializer.Read((obdelin.CONFIG_NAME)null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        cONFIG_NAMEs1.Add(cONFIG_NAME);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    // Skips the extension-data code so a handled field is not read a second time
                    // as unknown data.
                    continue;
                }
                // Reached for any field number other than 1. The object is still created here so
                // that unknown data has somewhere to go.
                if (obj == null)
                {
                    obdelin.CONFIG_NAME_ARRAY cONFIG_NAME_ARRAYs1 = new obdelin.CONFIG_NAME_ARRAY();
                    ProtoReader.NoteObject(cONFIG_NAME_ARRAYs1, reader);
                    obj = cONFIG_NAME_ARRAYs1;
                }
                // AppendExtensionData consumes the unknown field and stores it on the object, so a
                // later Write can emit it again via ProtoWriter.AppendExtensionData.
                reader.AppendExtensionData(obj);
            }
            // An empty message (no field headers at all) still yields a new, registered instance,
            // so callers never get null back.
            if (obj == null)
            {
                obdelin.CONFIG_NAME_ARRAY cONFIG_NAME_ARRAYs2 = new obdelin.CONFIG_NAME_ARRAY();
                ProtoReader.NoteObject(cONFIG_NAME_ARRAYs2, reader);
                obj = cONFIG_NAME_ARRAYs2;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CONFIG_NATURE's fields as protobuf data: id as field 1, then the five strings
        /// as fields 2 to 6, then any stored extension data. The caller writes this record's own
        /// header and length when it is nested.
        /// </summary>
        private static void Write(obdelin.CONFIG_NATURE obj, ProtoWriter writer)
        {
            // Only an exact CONFIG_NATURE is written. A subclass would have extra state this
            // layout cannot hold, so it goes to the else branch instead of being written as its
            // base type.
            if (object.ReferenceEquals(obj.GetType(), typeof(obdelin.CONFIG_NATURE)))
            {
                int num = obj.id;
                // id is always written, even when zero. Its tag byte is (1 << 3) | 0 = 8, field
                // number shifted left three bits with the Variant wire type 0 in the low bits;
                // under protobuf varint encoding a negative int32 takes ten bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
                // Strings here are written only when non-null and non-empty, so both null and ""
                // give no field 2 on the wire, and Read then leaves info as the new instance has
                // it. The same rule holds for fields 3 to 6 below.
                string str = obj.info;
                if (str == null)
                {
                }
                else if (str != "")
                {
                    // String fields use wire type 2 (length-delimited), so this tag is (2 << 3) |
                    // 2 = 18, followed by the byte length and the string's bytes.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(str, writer);
                }
                else
                {
                }
                string str1 = obj.g;
                if (str1 == null)
                {
                }
                else if (str1 != "")
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(str1, writer);
                }
                else
                {
                }
                string str2 = obj.bg;
                if (str2 == null)
                {
                }
                else if (str2 != "")
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoWriter.WriteString(str2, writer);
                }
                else
                {
                }
                string str3 = obj.numbg;
                if (str3 == null)
                {
                }
                else if (str3 != "")
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(str3, writer);
                }
                else
                {
                }
                string str4 = obj.numg;
                if (str4 == null)
                {
                }
                else if (str4 != "")
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    ProtoWriter.WriteString(str4, writer);
                }
                else
                {
                }
                // Writes out any unknown fields captured by reader.AppendExtensionData when this
                // object was read, after the known fields, so data from newer field numbers
                // survives a read/write round trip.
                ProtoWriter.AppendExtensionData(obj, writer);
            }
            else
            {
                // A subtype of CONFIG_NATURE lands here; ThrowUnexpectedSubtype throws with both
                // the expected and the actual type, and nothing for this record is written.
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NATURE), obj.GetType());
            }
        }
        /// <summary>
        /// Reads a CONFIG_NATURE from the current message or sub-message, accepting fields in any
        /// order. A repeated field number simply overwrites the earlier value, so the last one
        /// wins. It fills a given obj in place or creates one, and returns a non-null object in
        /// every case.
        /// </summary>
        private static obdelin.CONFIG_NATURE Read(obdelin.CONFIG_NATURE obj, ProtoReader reader)
        {
            int num;
            string str;
            // Loops over field headers until ReadFieldHeader returns zero at the end of the data
            // or of the enclosing sub-message.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The nested ifs dispatch on the field number: 1 is id, 2 to 6 are the strings
                // info, g, bg, numbg and numg, and anything else reaches the innermost branch and
                // is kept as extension data.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    if (num != 6)
                                    {
                                        // Fields 7 and up, and any other unknown number, are
                                        // stored on the object as extension data instead of being
                                        // skipped, so Write can re-emit them.
                                        if (obj == null)
                                        {
                                            obdelin.CONFIG_NATURE cONFIG_NATURE = new obdelin.CONFIG_NATURE();
                                            ProtoReader.NoteObject(cONFIG_NATURE, reader);
                                            obj = cONFIG_NATURE;
                                        }
                                        reader.AppendExtensionData(obj);
                                        continue;
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            obdelin.CONFIG_NATURE cONFIG_NATURE1 = new obdelin.CONFIG_NATURE();
                                            ProtoReader.NoteObject(cONFIG_NATURE1, reader);
                                            obj = cONFIG_NATURE1;
                                        }
                                        // numg is field 6. A null result from ReadString leaves
                                        // the field as it was, and the continue moves straight on
                                        // to the next header.
                                        str = reader.ReadString();
                                        if (str == null)
                                        {
                                            continue;
                                        }
                                        obj.numg = str;
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        obdelin.CONFIG_NATURE cONFIG_NATURE2 = new obdelin.CONFIG_NATURE();
                                        ProtoReader.NoteObject(cONFIG_NATURE2, reader);
                                        obj = cONFIG_NATURE2;
                                    }
                                    // Field 5 fills numbg; like the other string cases, it creates
                                    // the object first if this is the first field seen.
                                    str = reader.ReadString();
                                    if (str == null)
                                    {
                                        continue;
                                    }
                                    obj.numbg = str;
                                    continue;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    obdelin.CONFIG_NATURE cONFIG_NATURE3 = new obdelin.CONFIG_NATURE();
                                    ProtoReader.NoteObject(cONFIG_NATURE3, reader);
                                    obj = cONFIG_NATURE3;
                                }
                                str = reader.ReadString();
                                if (str == null)
                                {
                                    continue;
                                }
                                obj.bg = str;
                                continue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                obdelin.CONFIG_NATURE cONFIG_NATURE4 = new obdelin.CONFIG_NATURE();
                                ProtoReader.NoteObject(cONFIG_NATURE4, reader);
                                obj = cONFIG_NATURE4;
                            }
                            // Field 3 fills g. If the stream carries field 3 twice, the second
                            // read overwrites the first.
                            str = reader.ReadString();
                            if (str == null)
                            {
                                continue;
                            }
                            obj.g = str;
                            continue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obdelin.CONFIG_NATURE cONFIG_NATURE5 = new obdelin.CONFIG_NATURE();
                            ProtoReader.NoteObject(cONFIG_NATURE5, reader);
                            obj = cONFIG_NATURE5;
                        }
                        // Field 2 fills info. Write never emits it when empty, so an empty info on
                        // the writer side reads back as whatever a new instance holds.
                        str = reader.ReadString();
                        if (str == null)
                        {
                            continue;
                        }
                        obj.info = str;
                        continue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NATURE cONFIG_NATURE6 = new obdelin.CONFIG_NATURE();
                        ProtoReader.NoteObject(cONFIG_NATURE6, reader);
                        obj = cONFIG_NATURE6;
                    }
                    // Field 1 is read as an int32 and stored in id. No continue is needed here
                    // because this branch is already the end of the loop body.
                    int num1 = reader.ReadInt32();
                    obj.id = num1;
                }
            }
            // No fields at all still produces a new, registered instance, so the return value is
            // never null.
            if (obj == null)
            {
                obdelin.CONFIG_NATURE cONFIG_NATURE7 = new obdelin.CONFIG_NATURE();
                ProtoReader.NoteObject(cONFIG_NATURE7, reader);
                obj = cONFIG_NATURE7;
            }
            return obj;
        }
        /// <summary>
        /// Writes the list in items as repeated field 1, one length-prefixed CONFIG_NATURE
        /// sub-message per element in list order, followed by any extension data. A null list
        /// writes no elements, so it reads back the same as an empty one.
        /// </summary>
        private static void Write(obdelin.CONFIG_NATURE_ARRAY obj, ProtoWriter writer)
        {
            // Exact-type check as in the single-record writers: a subclass of the wrapper is
            // rejected rather than written.
            if (object.ReferenceEquals(obj.GetType(), typeof(obdelin.CONFIG_NATURE_ARRAY)))
            {
                List<obdelin.CONFIG_NATURE> cONFIG_NATUREs = obj.items;
                if (cONFIG_NATUREs == null)
                {
                }
                else
                {
                    // The list is walked with its enumerator. Dispose sits in finally so the
                    // enumerator is released even if a nested write throws.
                    List<obdelin.CONFIG_NATURE>.Enumerator enumerator = cONFIG_NATUREs.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            obdelin.CONFIG_NATURE current = enumerator.Current;
                            // Every element gets its own field-1 header with wire type String,
                            // since an embedded message is length-delimited. Tag byte: (1 << 3) |
                            // 2 = 10.
                            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                            // StartSubItem opens a length-prefixed section for this element; the
                            // CONFIG_NATURE overload then writes its fields, and EndSubItem closes
                            // the section and settles the length prefix.
                            SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
                            ProtobufSerializer.Write(current, writer);
                            ProtoWriter.EndSubItem(subItemToken, writer);
                        }
                    }
                    finally
                    {
                        // Disposing the enumerator here mirrors what a foreach over the list would
                        // do.
                        enumerator.Dispose();
                    }
                }
                // Extension data of the wrapper itself comes after all elements, so any unknown
                // fields it carried are written at the end of its message.
                ProtoWriter.AppendExtensionData(obj, writer);
            }
            else
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NATURE_ARRAY), obj.GetType());
            }
        }
        /// <summary>
        /// Reads a CONFIG_NATURE_ARRAY; the same shape as the CONFIG_NAME_ARRAY reader, only with
        /// CONFIG_NATURE elements. Each field-1 entry becomes one element read by the CONFIG_NATURE
        /// overload, and other fields become extension data.
        /// </summary>
        private static obdelin.CONFIG_NATURE_ARRAY Read(obdelin.CONFIG_NATURE_ARRAY obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NATURE_ARRAY cONFIG_NATURE_ARRAYs = new obdelin.CONFIG_NATURE_ARRAY();
                        ProtoReader.NoteObject(cONFIG_NATURE_ARRAYs, reader);
                        obj = cONFIG_NATURE_ARRAYs;
                    }
                    // New elements are appended to the list already in items, so two reads into
                    // the same object add up rather than replace.
                    List<obdelin.CONFIG_NATURE> cONFIG_NATUREs = obj.items;
                    if (cONFIG_NATUREs == null)
                    {
                        cONFIG_NATUREs = new List<obdelin.CONFIG_NATURE>();
                    }
                    // Keeping the field number lets TryReadFieldHeader stop at the first header
                    // with a different number; that header then goes through the outer loop in the
                    // normal way.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<obdelin.CONFIG_NATURE> cONFIG_NATUREs1 = cONFIG_NATUREs;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        // Null tells the element reader to build a new CONFIG_NATURE for each
                        // entry, and the bounds set by StartSubItem make it stop at the end of
                        // this element.
                        obdelin.CONFIG_NATURE cONFIG_NATURE = ProtobufSerializer.Read((obdelin.CONFIG_NATURE)null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        cONFIG_NATUREs1.Add(cONFIG_NATURE);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Any field other than 1 reaches this point and is stored as extension data on the
                // wrapper.
                if (obj == null)
                {
                    obdelin.CONFIG_NATURE_ARRAY cONFIG_NATURE_ARRAYs1 = new obdelin.CONFIG_NATURE_ARRAY();
                    ProtoReader.NoteObject(cONFIG_NATURE_ARRAYs1, reader);
                    obj = cONFIG_NATURE_ARRAYs1;
                }
                reader.AppendExtensionData(obj);
            }
            // An empty message still gives back a new, registered wrapper, never null.
            if (obj == null)
            {
                obdelin.CONFIG_NATURE_ARRAY cONFIG_NATURE_ARRAYs2 = new obdelin.CONFIG_NATURE_ARRAY();
                ProtoReader.NoteObject(cONFIG_NATURE_ARRAYs2, reader);
                obj = cONFIG_NATURE_ARRAYs2;
            }
            return obj;
        }
        /// <summary>
        /// Writes a CONFIG_NPC as fields 1 to 18 in ascending order, then its extension data. The
        /// fields follow three skip rules: some are always written, some are written only when
        /// non-null, and some only when non-null and non-empty (or, for the ints, non-zero).
        /// </summary>
        private static void Write(obdelin.CONFIG_NPC obj, ProtoWriter writer)
        {
            if (object.ReferenceEquals(obj.GetType(), typeof(obdelin.CONFIG_NPC)))
            {
                int num = obj.id;
                // id (field 1) is written every time, including when zero.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
                // name is skipped only when null; an empty name is still written as field 2 with
                // length 0, so "" survives a round trip.
                string str = obj.name;
                if (str == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(str, writer);
                }
                // desc, unlike name, is skipped when empty as well as when null. So desc = ""
                // reads back as whatever a new instance holds for desc.
                string str1 = obj.desc;
                if (str1 == null)
                {
                }
                else if (str1 != "")
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(str1, writer);
                }
                else
                {
                }
                // camp (field 4) is always written, including zero, like id.
                int num1 = obj.camp;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num1, writer);
                // minlv is left out when zero. Example: minlv = 0, maxlv = 30 writes only the
                // field-6 header and 30, and Read then never touches minlv, so it keeps its
                // initial value.
                int num2 = obj.minlv;
                if (num2 == 0)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num2, writer);
                }
                // maxlv follows the same skip-on-zero rule as minlv, under field 6.
                int num3 = obj.maxlv;
                if (num3 == 0)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num3, writer);
                }
                // animgroup (field 7) is skipped only when null, so an empty string is kept on the
                // wire.
                string str2 = obj.animgroup;
                if (str2 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    ProtoWriter.WriteString(str2, writer);
                }
                // talkid (field 8) is left out when zero, the same as the two level fields.
                int num4 = obj.talkid;
                if (num4 == 0)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(num4, writer);
                }
                // frame, size, speed and offset (fields 9 to 12) are strings skipped only when
                // null, so empty values are still written.
                string str3 = obj.frame;
                if (str3 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    ProtoWriter.WriteString(str3, writer);
                }
                string str4 = obj.size;
                if (str4 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    ProtoWriter.WriteString(str4, writer);
                }
                string str5 = obj.speed;
                if (str5 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    ProtoWriter.WriteString(str5, writer);
                }
                string str6 = obj.offset;
                if (str6 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    ProtoWriter.WriteString(str6, writer);
                }
                // bornnum through exp (fields 13 to 18) are skipped when null or empty, like desc.
                string str7 = obj.bornnum;
                if (str7 == null)
                {
                }
                else if (str7 != "")
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    ProtoWriter.WriteString(str7, writer);
                }
                else
                {
                }
                string str8 = obj.money;
                if (str8 == null)
                {
                }
                else if (str8 != "")
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    ProtoWriter.WriteString(str8, writer);
                }
                else
                {
                }
                string str9 = obj.gem;
                if (str9 == null)
                {
                }
                else if (str9 != "")
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                    ProtoWriter.WriteString(str9, writer);
                }
                else
                {
                }
                string str10 = obj.item;
                if (str10 == null)
                {
                }
                else if (str10 != "")
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    ProtoWriter.WriteString(str10, writer);
                }
                else
                {
                }
                string str11 = obj.manual;
                if (str11 == null)
                {
                }
                else if (str11 != "")
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                    ProtoWriter.WriteString(str11, writer);
                }
                else
                {
                }
                string str12 = obj.exp;
                if (str12 == null)
                {
                }
                else if (str12 != "")
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    ProtoWriter.WriteString(str12, writer);
                }
                else
                {
                }
                // Captured unknown fields are written last, after field 18.
                ProtoWriter.AppendExtensionData(obj, writer);
            }
            else
            {
                // An object whose runtime type is a subclass of CONFIG_NPC is refused here, and
                // the exception is thrown before any of its fields are written.
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NPC), obj.GetType());
            }
        }

        /// <summary>
        /// Reads a CONFIG_NPC, matching the Write layout: ints in fields 1, 4, 5, 6 and 8, strings
        /// in the rest of 2 to 18. Fields may come in any order, and the last value for a number
        /// wins. A given obj is filled in place; otherwise one is created on the first field, or at
        /// the end if there are none.
        /// </summary>
        private static obdelin.CONFIG_NPC Read(obdelin.CONFIG_NPC obj, ProtoReader reader)
        {
            int num;
            string str;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The chain checks 1, 2, 3 and so on in turn, so each header goes through up to
                // eighteen comparisons. Field numbers outside 1 to 18 reach the innermost branch.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                if (num != 5)
                                {
                                    if (num != 6)
                                    {
                                        if (num != 7)
                                        {
                                            if (num != 8)
                                            {
                                                if (num != 9)
                                                {
                                                    if (num != 10)
                                                    {
                                                        if (num != 11)
                                                        {
                                                            if (num != 12)
                                                            {
                                                                if (num != 13)
                                                                {
                                                                    if (num != 14)
                                                                    {
                                                                        if (num != 15)
                                                                        {
                                                                            if (num != 16)
                                                                            {
                                                                                if (num != 17)
                                                                                {
                                                                                    if (num != 18)
                                                                                    {
                                                                                        // Any field number outside 1 to 18 is stored as
                                                                                        // extension data, which Write later appends after
                                                                                        // its known fields.
                                                                                        if (obj == null)
                                                                                        {
                                                                                            obdelin.CONFIG_NPC cONFIGNPC = new obdelin.CONFIG_NPC();
                                                                                            ProtoReader.NoteObject(cONFIGNPC, reader);
                                                                                            obj = cONFIGNPC;
                                                                                        }
                                                                                        reader.AppendExtensionData(obj);
                                                                                        continue;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (obj == null)
                                                                                        {
                                                                                            obdelin.CONFIG_NPC cONFIGNPC1 = new obdelin.CONFIG_NPC();
                                                                                            ProtoReader.NoteObject(cONFIGNPC1, reader);
                                                                                            obj = cONFIGNPC1;
                                                                                        }
                                                                                        // Field 18 fills exp. A null read result leaves the
                                                                                        // field unchanged.
                                                                                        str = reader.ReadString();
                                                                                        if (str == null)
                                                                                        {
                                                                                            continue;
                                                                                        }
                                                                                        obj.exp = str;
                                                                                        continue;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (obj == null)
                                                                                    {
                                                                                        obdelin.CONFIG_NPC cONFIGNPC2 = new obdelin.CONFIG_NPC();
                                                                                        ProtoReader.NoteObject(cONFIGNPC2, reader);
                                                                                        obj = cONFIGNPC2;
                                                                                    }
                                                                                    // Field 17 fills manual and field 16 below fills
                                                                                    // item; both follow the same create-then-read
                                                                                    // pattern.
                                                                                    str = reader.ReadString();
                                                                                    if (str == null)
                                                                                    {
                                                                                        continue;
                                                                                    }
                                                                                    obj.manual = str;
                                                                                    continue;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (obj == null)
                                                                                {
                                                                                    obdelin.CONFIG_NPC cONFIGNPC3 = new obdelin.CONFIG_NPC();
                                                                                    ProtoReader.NoteObject(cONFIGNPC3, reader);
                                                                                    obj = cONFIGNPC3;
                                                                                }
                                                                                str = reader.ReadString();
                                                                                if (str == null)
                                                                                {
                                                                                    continue;
                                                                                }
                                                                                obj.item = str;
                                                                                continue;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (obj == null)
                                                                            {
                                                                                obdelin.CONFIG_NPC cONFIGNPC4 = new obdelin.CONFIG_NPC();
                                                                                ProtoReader.NoteObject(cONFIGNPC4, reader);
                                                                                obj = cONFIGNPC4;
                                                                            }
                                                                            str = reader.ReadString();
                                                                            if (str == null)
                                                                            {
                                                                                continue;
                                                                            }
                                                                            obj.gem = str;
                                                                            continue;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (obj == null)
                                                                        {
                                                                            obdelin.CONFIG_NPC cONFIGNPC5 = new obdelin.CONFIG_NPC();
                                                                            ProtoReader.NoteObject(cONFIGNPC5, reader);
                                                                            obj = cONFIGNPC5;
                                                                        }
                                                                        str = reader.ReadString();
                                                                        if (str == null)
                                                                        {
                                                                            continue;
                                                                        }
                                                                        obj.money = str;
                                                                        continue;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (obj == null)
                                                                    {
                                                                        obdelin.CONFIG_NPC cONFIGNPC6 = new obdelin.CONFIG_NPC();
                                                                        ProtoReader.NoteObject(cONFIGNPC6, reader);
                                                                        obj = cONFIGNPC6;
                                                                    }
                                                                    // Field 13 fills bornnum. Since Write leaves out
                                                                    // empty values for this field, missing data reads as
                                                                    // the initial value.
                                                                    str = reader.ReadString();
                                                                    if (str == null)
                                                                    {
                                                                        continue;
                                                                    }
                                                                    obj.bornnum = str;
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (obj == null)
                                                                {
                                                                    obdelin.CONFIG_NPC cONFIGNPC7 = new obdelin.CONFIG_NPC();
                                                                    ProtoReader.NoteObject(cONFIGNPC7, reader);
                                                                    obj = cONFIGNPC7;
                                                                }
                                                                str = reader.ReadString();
                                                                if (str == null)
                                                                {
                                                                    continue;
                                                                }
                                                                obj.offset = str;
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (obj == null)
                                                            {
                                                                obdelin.CONFIG_NPC cONFIGNPC8 = new obdelin.CONFIG_NPC();
                                                                ProtoReader.NoteObject(cONFIGNPC8, reader);
                                                                obj = cONFIGNPC8;
                                                            }
                                                            str = reader.ReadString();
                                                            if (str == null)
                                                            {
                                                                continue;
                                                            }
                                                            obj.speed = str;
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (obj == null)
                                                        {
                                                            obdelin.CONFIG_NPC cONFIGNPC9 = new obdelin.CONFIG_NPC();
                                                            ProtoReader.NoteObject(cONFIGNPC9, reader);
                                                            obj = cONFIGNPC9;
                                                        }
                                                        // Field 10 fills size. In CONFIG_NPC size is a
                                                        // string, while CONFIG_NPCSELLER carries an int
                                                        // field of the same name.
                                                        str = reader.ReadString();
                                                        if (str == null)
                                                        {
                                                            continue;
                                                        }
                                                        obj.size = str;
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    if (obj == null)
                                                    {
                                                        obdelin.CONFIG_NPC cONFIGNPC10 = new obdelin.CONFIG_NPC();
                                                        ProtoReader.NoteObject(cONFIGNPC10, reader);
                                                        obj = cONFIGNPC10;
                                                    }
                                                    str = reader.ReadString();
                                                    if (str == null)
                                                    {
                                                        continue;
                                                    }
                                                    obj.frame = str;
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    obdelin.CONFIG_NPC cONFIGNPC11 = new obdelin.CONFIG_NPC();
                                                    ProtoReader.NoteObject(cONFIGNPC11, reader);
                                                    obj = cONFIGNPC11;
                                                }
                                                // Field 8 is read as an int32 into talkid. Write
                                                // leaves out a zero talkid, so a missing field 8
                                                // means zero on the writing side.
                                                int num1 = reader.ReadInt32();
                                                obj.talkid = num1;
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                obdelin.CONFIG_NPC cONFIGNPC12 = new obdelin.CONFIG_NPC();
                                                ProtoReader.NoteObject(cONFIGNPC12, reader);
                                                obj = cONFIGNPC12;
                                            }
                                            // Field 7 fills animgroup; an empty string written by
                                            // Write reads back here as "".
                                            str = reader.ReadString();
                                            if (str == null)
                                            {
                                                continue;
                                            }
                                            obj.animgroup = str;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            obdelin.CONFIG_NPC cONFIGNPC13 = new obdelin.CONFIG_NPC();
                                            ProtoReader.NoteObject(cONFIGNPC13, reader);
                                            obj = cONFIGNPC13;
                                        }
                                        // Field 6 is read as an int32 into maxlv.
                                        int num2 = reader.ReadInt32();
                                        obj.maxlv = num2;
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        obdelin.CONFIG_NPC cONFIGNPC14 = new obdelin.CONFIG_NPC();
                                        ProtoReader.NoteObject(cONFIGNPC14, reader);
                                        obj = cONFIGNPC14;
                                    }
                                    // Field 5 is read as an int32 into minlv.
                                    int num3 = reader.ReadInt32();
                                    obj.minlv = num3;
                                    continue;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    obdelin.CONFIG_NPC cONFIGNPC15 = new obdelin.CONFIG_NPC();
                                    ProtoReader.NoteObject(cONFIGNPC15, reader);
                                    obj = cONFIGNPC15;
                                }
                                // Field 4 is read as an int32 into camp, which Write always emits.
                                int num4 = reader.ReadInt32();
                                obj.camp = num4;
                                continue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                obdelin.CONFIG_NPC cONFIGNPC16 = new obdelin.CONFIG_NPC();
                                ProtoReader.NoteObject(cONFIGNPC16, reader);
                                obj = cONFIGNPC16;
                            }
                            str = reader.ReadString();
                            if (str == null)
                            {
                                continue;
                            }
                            obj.desc = str;
                            continue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            obdelin.CONFIG_NPC cONFIGNPC17 = new obdelin.CONFIG_NPC();
                            ProtoReader.NoteObject(cONFIGNPC17, reader);
                            obj = cONFIGNPC17;
                        }
                        // Field 2 fills name. Since Write keeps empty names, "" arrives here and
                        // is stored.
                        str = reader.ReadString();
                        if (str == null)
                        {
                            continue;
                        }
                        obj.name = str;
                        continue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NPC cONFIGNPC18 = new obdelin.CONFIG_NPC();
                        ProtoReader.NoteObject(cONFIGNPC18, reader);
                        obj = cONFIGNPC18;
                    }
                    // Field 1 is read as an int32 into id; this branch is the end of the loop
                    // body, so no continue is needed.
                    int num5 = reader.ReadInt32();
                    obj.id = num5;
                }
            }
            // A message with no fields still gives a new, registered CONFIG_NPC.
            if (obj == null)
            {
                obdelin.CONFIG_NPC cONFIGNPC19 = new obdelin.CONFIG_NPC();
                ProtoReader.NoteObject(cONFIGNPC19, reader);
                obj = cONFIGNPC19;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CONFIG_NPC_ARRAY as repeated field 1, one length-prefixed CONFIG_NPC per list
        /// element in list order, then its own extension data. A null items writes no elements.
        /// </summary>
        private static void Write(obdelin.CONFIG_NPC_ARRAY obj, ProtoWriter writer)
        {
            if (object.ReferenceEquals(obj.GetType(), typeof(obdelin.CONFIG_NPC_ARRAY)))
            {
                List<obdelin.CONFIG_NPC> cONFIGNPCs = obj.items;
                if (cONFIGNPCs == null)
                {
                }
                else
                {
                    // The enumerator is disposed in finally so that an exception from a nested
                    // write still releases it.
                    List<obdelin.CONFIG_NPC>.Enumerator enumerator = cONFIGNPCs.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            obdelin.CONFIG_NPC current = enumerator.Current;
                            // The header has wire type String because each element is an embedded,
                            // length-delimited message; the overload chosen for current is the
                            // CONFIG_NPC writer.
                            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                            // StartSubItem and EndSubItem surround the element so the reader can
                            // find where it ends from the length prefix written here.
                            SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
                            ProtobufSerializer.Write(current, writer);
                            ProtoWriter.EndSubItem(subItemToken, writer);
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                // The wrapper's own unknown fields go after every element.
                ProtoWriter.AppendExtensionData(obj, writer);
            }
            else
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NPC_ARRAY), obj.GetType());
            }
        }
        /// <summary>
        /// Reads a CONFIG_NPC_ARRAY. Each run of consecutive field-1 entries is read in the inner
        /// loop, each entry as one CONFIG_NPC. All other fields are stored as extension data.
        /// </summary>
        private static obdelin.CONFIG_NPC_ARRAY Read(obdelin.CONFIG_NPC_ARRAY obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                }
                else
                {
                    if (obj == null)
                    {
                        obdelin.CONFIG_NPC_ARRAY cONFIGNPCARRAY = new obdelin.CONFIG_NPC_ARRAY();
                        ProtoReader.NoteObject(cONFIGNPCARRAY, reader);
                        obj = cONFIGNPCARRAY;
                    }
                    // Elements go onto the list already in items, after anything it already held.
                    List<obdelin.CONFIG_NPC> cONFIGNPCs = obj.items;
                    if (cONFIGNPCs == null)
                    {
                        cONFIGNPCs = new List<obdelin.CONFIG_NPC>();
                    }
                    // The saved number lets TryReadFieldHeader take entry after entry of field 1
                    // and hand back any other header to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<obdelin.CONFIG_NPC> cONFIGNPCs1 = cONFIGNPCs;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                        // Each element is read into a new CONFIG_NPC, bounded to its own length by
                        // the StartSubItem call above.
                        obdelin.CONFIG_NPC cONFIGNPC = ProtobufSerializer.Read((obdelin.CONFIG_NPC)null, reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        cONFIGNPCs1.Add(cONFIGNPC);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Any header other than field 1 reaches this point; the wrapper is created if
                // needed and the field is kept as extension data.
                if (obj == null)
                {
                    obdelin.CONFIG_NPC_ARRAY cONFIGNPCARRAY1 = new obdelin.CONFIG_NPC_ARRAY();
                    ProtoReader.NoteObject(cONFIGNPCARRAY1, reader);
                    obj = cONFIGNPCARRAY1;
                }
                reader.AppendExtensionData(obj);
            }
            // An empty message still yields a new, registered wrapper.
            if (obj == null)
            {
                obdelin.CONFIG_NPC_ARRAY cONFIGNPCARRAY2 = new obdelin.CONFIG_NPC_ARRAY();
                ProtoReader.NoteObject(cONFIGNPCARRAY2, reader);
                obj = cONFIGNPCARRAY2;
            }
            return obj;
        }
        /// <summary>
        /// Writes a CONFIG_NPCSELLER as fields 1 to 16 in ascending order, then its extension data.
        /// id, size and speed are ints that are always written. Fields 2 to 11 are strings skipped
        /// when null or empty. animgroup, offset and frame are strings skipped only when null.
        /// </summary>
        private static void Write(obdelin.CONFIG_NPCSELLER obj, ProtoWriter writer)
        {
            if (object.ReferenceEquals(obj.GetType(), typeof(obdelin.CONFIG_NPCSELLER)))
            {
                int num = obj.id;
                // id is always emitted, including zero, with tag byte 8 (field 1, Variant).
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
                // acter is written only when it holds at least one character; null and "" both
                // give no field 2.
                string str = obj.acter;
                if (str == null)
                {
                }
                else if (str != "")
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(str, writer);
                }
                else
                {
                }
                string str1 = obj.brows;
                if (str1 == null)
                {
                }
                else if (str1 != "")
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteString(str1, writer);
                }
                else
                {
                }
                // minbuy and maxbuy (fields 4 and 5) follow the same null-or-empty skip as the
                // other strings up to field 11.
                string str2 = obj.minbuy;
                if (str2 == null)
                {
                }
                else if (str2 != "")
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoWriter.WriteString(str2, writer);
                }
                else
                {
                }
                string str3 = obj.maxbuy;
                if (str3 == null)
                {
                }
                else if (str3 != "")
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    ProtoWriter.WriteString(str3, writer);
                }
                else
                {
                }
                // sellprice, minsell and maxsell take fields 6, 7 and 8, each skipped when null or
                // empty.
                string str4 = obj.sellprice;
                if (str4 == null)
                {
                }
                else if (str4 != "")
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    ProtoWriter.WriteString(str4, writer);
                }
                else
                {
                }
                string str5 = obj.minsell;
                if (str5 == null)
                {
                }
                else if (str5 != "")
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    ProtoWriter.WriteString(str5, writer);
                }
                else
                {
                }
                string str6 = obj.maxsell;
                if (str6 == null)
                {
                }
                else if (str6 != "")
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    ProtoWriter.WriteString(str6, writer);
                }
                else
                {
                }
                // reward and rewardup are fields 9 and 10; atknum below is field 11, the last
                // string with the skip-on-empty rule.
                string str7 = obj.reward;
                if (str7 == null)
                {
                }
                else if (str7 != "")
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    ProtoWriter.WriteString(str7, writer);
                }
                else
                {
                }
                string str8 = obj.rewardup;
                if (str8 == null)
                {
                }
                else if (str8 != "")
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    ProtoWriter.WriteString(str8, writer);
                }
                else
                {
                }
                string str9 = obj.atknum;
                if (str9 == null)
                {
                }
                else if (str9 != "")
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    ProtoWriter.WriteString(str9, writer);
                }
                else
                {
                }
                // From field 12 on the rule changes: animgroup is skipped only when null, so an
                // empty string is still written.
                string str10 = obj.animgroup;
                if (str10 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    ProtoWriter.WriteString(str10, writer);
                }
                // size is an int here and is always written, even when zero. Field 13 with wire
                // type Variant gives tag (13 << 3) | 0 = 104.
                int num1 = obj.size;
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num1, writer);
                // speed (field 14) is always written as an int, like size; a value of 0 still
                // costs a header and one varint byte.
                int num2 = obj.speed;
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num2, writer);
                // offset (field 15) and frame (field 16) are written whenever they are non-null,
                // empty strings included.
                string str11 = obj.offset;
                if (str11 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                    ProtoWriter.WriteString(str11, writer);
                }
                string str12 = obj.frame;
                if (str12 == null)
                {
                }
                else
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    ProtoWriter.WriteString(str12, writer);
                }
                // Stored unknown fields are written after field 16.
                ProtoWriter.AppendExtensionData(obj, writer);
            }
            else
            {
                // A subclass instance is rejected with an exception instead of being written as a
                // plain CONFIG_NPCSELLER.
                TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_NPCSELLER), obj.GetType());
            }
        }
    }
}
