/*
 * Converts four configuration record types and their list wrappers to and from the protobuf wire
 * format, reading from a ProtoReader and writing to a ProtoWriter. Each Write method accepts only
 * the exact declared type, emits the known fields in ascending field-number order and then
 * re-emits any unknown fields stored on the object. Each Read method dispatches on field headers
 * until the current message ends, creating the target object on the first field or, for an empty
 * message, after the loop. The wrapper methods put each list element in a length-delimited
 * sub-message under field 1 and call the per-element Write or Read for its body, so wrapper and
 * element code must agree on field numbers and wire types. Integers travel as varints and strings
 * as length-delimited text; null or empty strings and zero gold amounts produce no bytes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
namespace com.rg{
    public sealed partial class ProtobufSerializer : TypeModel{
        /// <summary>
        /// Builds a CONFIG_MAPINFO_ARRAY from the current message. Field 1 holds repeated
        /// CONFIG_MAPINFO elements, each a length-delimited sub-message, and every other field
        /// number is kept as extension data. A caller may pass an existing instance to merge into,
        /// or null to have one created. The result is never null, because a message with no fields
        /// still reaches the creation step after the loop.
        /// </summary>
        private static global::obdelin.CONFIG_MAPINFO_ARRAY Read(global::obdelin.CONFIG_MAPINFO_ARRAY instance, ProtoReader source){
            int num;
            // ReadFieldHeader returns 0 when the current message or sub-message has no more
            // fields, which ends the loop. A positive value is the field number of the next field,
            // and the switch dispatches on it.
            while ((num = source.ReadFieldHeader())>0){
                switch (num){
                    case 1:
                        // The object is created inside the case rather than before the loop, so an
                        // instance supplied by the caller is reused and only a null one is
                        // replaced. NoteObject records the new object with the reader before any
                        // of its fields are filled.
                        if(instance==null){
                            global::obdelin.CONFIG_MAPINFO_ARRAY __newInstance = new global::obdelin.CONFIG_MAPINFO_ARRAY();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }
                        // When the wrapper already has a list, the elements read below are added
                        // to that list, so merging into an existing instance appends to the old
                        // elements rather than replacing them.
                        System.Collections.Generic.List<global::obdelin.CONFIG_MAPINFO> items0 = instance.items;
                        if (items0 == null) {
                             items0 = new System.Collections.Generic.List<global::obdelin.CONFIG_MAPINFO>();
                        }
                        {
                            // The field number is kept so the do-while below goes on consuming
                            // headers only while they repeat that same number. For three
                            // consecutive field-1 entries, the body runs three times and the outer
                            // switch is not entered between them.
                            int _fieldNumber = source.FieldNumber;
                            do {
                                System.Collections.Generic.List<global::obdelin.CONFIG_MAPINFO> subpkg620 = items0;
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes, so the nested Read sees a zero header at the
                                // end of the element. EndSubItem must follow with the same token
                                // to restore the outer limit before the next header is read.
                                SubItemToken subToken = ProtoReader.StartSubItem(source);
                                // Passing null makes the CONFIG_MAPINFO reader create a fresh
                                // object for each entry, instead of merging successive entries
                                // into one object.
                                global::obdelin.CONFIG_MAPINFO rgrp_obdelin_CONFIG_MAPINFO_f10 = Read((global::obdelin.CONFIG_MAPINFO)null, source);
                                ProtoReader.EndSubItem(subToken, source);
                                subpkg620.Add(rgrp_obdelin_CONFIG_MAPINFO_f10);
                            } while (source.TryReadFieldHeader(_fieldNumber));
                        }
                        // Inside the while loop, continue goes straight back to reading the next
                        // header. The switch never falls through into the code after the loop.
                        continue;
                    default:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPINFO_ARRAY __newInstance = new global::obdelin.CONFIG_MAPINFO_ARRAY();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }

                        // A field number other than 1 is not understood here. AppendExtensionData
                        // copies the field's raw bytes into the instance's extension storage,
                        // which is why the instance must exist before this call and is cast to
                        // IExtensible.
                        source.AppendExtensionData((IExtensible)instance);

                        continue;
                }
            }
            // Reached only when the message had no fields at all, for example a zero-length
            // sub-message, so callers get an empty wrapper rather than null.
            if(null==instance){
                global::obdelin.CONFIG_MAPINFO_ARRAY __newInstance = new global::obdelin.CONFIG_MAPINFO_ARRAY();
                ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }

        /// <summary>
        /// Writes one CONFIG_MAPMINE as fields 1 to 12 in ascending order, followed by any
        /// extension data captured when it was read. ID goes out as field 1 even when it is zero.
        /// Each of the eleven string fields, name through ground, is written only when it is
        /// neither null nor empty.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_MAPMINE instance, ProtoWriter dest){
            // Only the exact type passes. A subclass instance makes ThrowUnexpectedSubtype throw,
            // and a null instance fails already at the GetType call, so the body below always
            // works on a real CONFIG_MAPMINE.
            if(((object)instance).GetType()!=typeof(global::obdelin.CONFIG_MAPMINE)){
                TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_MAPMINE), (((object)instance).GetType()));
            }

            System.Int32 mappedIDValue = instance.ID;
            // A header combines field number and wire type as (field << 3) | type, so field 1 as a
            // varint is the single byte 8. WriteInt32 then writes the value as a varint, where any
            // negative number takes ten bytes.
            ProtoWriter.WriteFieldHeader((int)((System.Int32)1), WireType.Variant, dest);
            ProtoWriter.WriteInt32(mappedIDValue, dest);

            System.String mappedNameValue = instance.name;
            // Null and the empty string both produce no bytes. A reader therefore cannot tell them
            // apart, and it leaves the target member at whatever value it already had.
            if(mappedNameValue==null){}else
            if(mappedNameValue==((System.String)""))
            {
            }
            else{
                // Field 2 with wire type String gives the header byte (2 << 3) | 2 = 18, followed
                // by the UTF-8 byte length and then the bytes themselves.
                ProtoWriter.WriteFieldHeader((int)((System.Int32)2), WireType.String, dest);
                ProtoWriter.WriteString(mappedNameValue, dest);
            }

            System.String mappedInfoValue = instance.info;
            if(mappedInfoValue==null){}else
            if(mappedInfoValue==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)3), WireType.String, dest);
                ProtoWriter.WriteString(mappedInfoValue, dest);
            }

            System.String mappedDescValue = instance.desc;
            if(mappedDescValue==null){}else
            if(mappedDescValue==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)4), WireType.String, dest);
                ProtoWriter.WriteString(mappedDescValue, dest);
            }

            System.String mappedTimeminValue = instance.timemin;
            if(mappedTimeminValue==null){}else
            if(mappedTimeminValue==((System.String)""))
            {
            }
            else{
                // timemin and timemax are stored and sent as text like the other fields, so
                // nothing in this encoding checks that they hold numbers.
                ProtoWriter.WriteFieldHeader((int)((System.Int32)5), WireType.String, dest);
                ProtoWriter.WriteString(mappedTimeminValue, dest);
            }

            System.String mappedTimemaxValue = instance.timemax;
            if(mappedTimemaxValue==null){}else
            if(mappedTimemaxValue==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)6), WireType.String, dest);
                ProtoWriter.WriteString(mappedTimemaxValue, dest);
            }

            System.String mappedMineral1Value = instance.mineral1;
            if(mappedMineral1Value==null){}else
            if(mappedMineral1Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)7), WireType.String, dest);
                ProtoWriter.WriteString(mappedMineral1Value, dest);
            }

            System.String mappedMineral2Value = instance.mineral2;
            if(mappedMineral2Value==null){}else
            if(mappedMineral2Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)8), WireType.String, dest);
                ProtoWriter.WriteString(mappedMineral2Value, dest);
            }

            System.String mappedMineral3Value = instance.mineral3;
            if(mappedMineral3Value==null){}else
            if(mappedMineral3Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)9), WireType.String, dest);
                ProtoWriter.WriteString(mappedMineral3Value, dest);
            }

            System.String mappedDigcdValue = instance.digcd;
            if(mappedDigcdValue==null){}else
            if(mappedDigcdValue==((System.String)""))
            {
            }
            else{
                // digcd, chance and ground follow the same pattern as fields 10 to 12. Every
                // header in this method fits in one byte, since the largest is (12 << 3) | 2 = 98.
                ProtoWriter.WriteFieldHeader((int)((System.Int32)10), WireType.String, dest);
                ProtoWriter.WriteString(mappedDigcdValue, dest);
            }

            System.String mappedChanceValue = instance.chance;
            if(mappedChanceValue==null){}else
            if(mappedChanceValue==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)11), WireType.String, dest);
                ProtoWriter.WriteString(mappedChanceValue, dest);
            }

            System.String mappedGroundValue = instance.ground;
            if(mappedGroundValue==null){}else
            if(mappedGroundValue==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)12), WireType.String, dest);
                ProtoWriter.WriteString(mappedGroundValue, dest);
            }

            // Unknown fields that the CONFIG_MAPMINE reader stored through AppendExtensionData are
            // re-emitted after the known fields, so a read-then-write round trip keeps them.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a CONFIG_MAPMINE from the current message, accepting fields in any order because
        /// each header is dispatched by the switch. Field 1 is read as a varint into ID, and fields
        /// 2 to 12 as strings into name through ground. A field that appears twice ends with the
        /// later value, because each occurrence simply assigns again.
        /// </summary>
        private static global::obdelin.CONFIG_MAPMINE Read(global::obdelin.CONFIG_MAPMINE instance, ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader())>0){
                switch (num){
                    case 1:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance621 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance621, source);
                            instance = __newInstance621;
                        }
                        // ReadInt32 decodes the varint, so a ten-byte negative value written by
                        // WriteInt32 comes back as the same negative int.
                        instance.ID = (System.Int32)(source.ReadInt32());
                        continue;
                    case 2:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance622 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance622, source);
                            instance = __newInstance622;
                        }
                        System.String cfbefore622 = (System.String)(source.ReadString());
                        // The assignment happens only for a non-null result, so a null from
                        // ReadString leaves the member as it was.
                        if(cfbefore622 != null){
                        instance.name = cfbefore622;}
                        continue;
                    case 3:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance623 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance623, source);
                            instance = __newInstance623;
                        }
                        System.String cfbefore623 = (System.String)(source.ReadString());
                        if(cfbefore623 != null){
                        instance.info = cfbefore623;}
                        continue;
                    case 4:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance624 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance624, source);
                            instance = __newInstance624;
                        }
                        System.String cfbefore624 = (System.String)(source.ReadString());
                        if(cfbefore624 != null){
                        instance.desc = cfbefore624;}
                        continue;
                    case 5:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance625 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance625, source);
                            instance = __newInstance625;
                        }
                        System.String cfbefore625 = (System.String)(source.ReadString());
                        if(cfbefore625 != null){
                        instance.timemin = cfbefore625;}
                        continue;
                    case 6:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance626 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance626, source);
                            instance = __newInstance626;
                        }
                        System.String cfbefore626 = (System.String)(source.ReadString());
                        if(cfbefore626 != null){
                        instance.timemax = cfbefore626;}
                        continue;
                    case 7:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance627 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance627, source);
                            instance = __newInstance627;
                        }
                        System.String cfbefore627 = (System.String)(source.ReadString());
                        if(cfbefore627 != null){
                        // mineral1, mineral2 and mineral3 are separate string members at fields 7,
                        // 8 and 9. Nothing here links them or requires one to be present when
                        // another is.
                        instance.mineral1 = cfbefore627;}
                        continue;
                    case 8:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance628 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance628, source);
                            instance = __newInstance628;
                        }
                        System.String cfbefore628 = (System.String)(source.ReadString());
                        if(cfbefore628 != null){
                        instance.mineral2 = cfbefore628;}
                        continue;
                    case 9:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance629 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance629, source);
                            instance = __newInstance629;
                        }
                        System.String cfbefore629 = (System.String)(source.ReadString());
                        if(cfbefore629 != null){
                        instance.mineral3 = cfbefore629;}
                        continue;
                    case 10:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance630 = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance630, source);
                            instance = __newInstance630;
                        }
                        System.String cfbefore630 = (System.String)(source.ReadString());
                        if(cfbefore630 != null){
                        instance.digcd = cfbefore630;}
                        continue;
                    case 11:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }
                        System.String cfbefore = (System.String)(source.ReadString());
                        if(cfbefore != null){
                        instance.chance = cfbefore;}
                        continue;
                    case 12:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }

                        System.String mappedGroundValue = (System.String)(source.ReadString());
                        if(mappedGroundValue != null){
                        // ground is field 12, the highest number this reader knows. The writer
                        // emits it last before the extension data.
                        instance.ground = mappedGroundValue;}
                        continue;
                    default:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE __newInstance = new global::obdelin.CONFIG_MAPMINE();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }

                        // Field numbers above 12, or any other unlisted number, are kept as
                        // extension data, which the CONFIG_MAPMINE Write method appends after
                        // field 12.
                        source.AppendExtensionData((IExtensible)instance);

                        continue;
                }
            }
            // Gives an empty CONFIG_MAPMINE for a message with no fields. Its members then hold
            // whatever its constructor assigns.
            if(null==instance){
                global::obdelin.CONFIG_MAPMINE __newInstance = new global::obdelin.CONFIG_MAPMINE();
                ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }

        /// <summary>
        /// Writes each element of items as a separate field-1 entry, in list order. A null list and
        /// an empty list both write no field 1, so they produce the same bytes and read back the
        /// same way.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_MAPMINE_ARRAY instance, ProtoWriter dest){
            if(((object)instance).GetType()!=typeof(global::obdelin.CONFIG_MAPMINE_ARRAY)){
                TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_MAPMINE_ARRAY), (((object)instance).GetType()));
            }

            System.Collections.Generic.List<global::obdelin.CONFIG_MAPMINE> mappedItemsValue = instance.items;
            if(mappedItemsValue==null){}
            else {
                System.Collections.Generic.List<global::obdelin.CONFIG_MAPMINE> subwritelist_620 = mappedItemsValue;
                System.Collections.Generic.IEnumerator<global::obdelin.CONFIG_MAPMINE> subwriteenumerator_620 = subwritelist_620.GetEnumerator();
                while (subwriteenumerator_620.MoveNext()){
                    global::obdelin.CONFIG_MAPMINE rgrp_obdelin_CONFIG_MAPMINE_f10 = subwriteenumerator_620.Current;
                    // The header (1 << 3) | 2 = 10 precedes every element. Repeating the header
                    // for each element is what lets the reader's TryReadFieldHeader loop pick the
                    // elements up one by one.
                    ProtoWriter.WriteFieldHeader((int)((System.Int32)1), WireType.String, dest);
                    // StartSubItem begins a length-delimited block, and EndSubItem completes its
                    // length prefix once the element body is known. The token returned here must
                    // reach the matching EndSubItem before the next element starts.
                    SubItemToken token = ProtoWriter.StartSubItem(rgrp_obdelin_CONFIG_MAPMINE_f10, dest);
                    // Calls the CONFIG_MAPMINE overload above to write the element's own fields
                    // inside the sub-message. The exact-type check there therefore applies to
                    // every list element as well.
                    Write(rgrp_obdelin_CONFIG_MAPMINE_f10, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
                subwriteenumerator_620.Dispose();
            }

            // Unknown fields stored on the wrapper itself are written after all the elements.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Builds a CONFIG_MAPMINE_ARRAY in the same way as the CONFIG_MAPINFO_ARRAY reader, but
        /// for CONFIG_MAPMINE elements. Field-1 entries are read as sub-messages through the
        /// CONFIG_MAPMINE Read overload above, and any other field becomes extension data. The
        /// result is never null.
        /// </summary>
        private static global::obdelin.CONFIG_MAPMINE_ARRAY Read(global::obdelin.CONFIG_MAPMINE_ARRAY instance, ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader())>0){
                switch (num){
                    case 1:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE_ARRAY __newInstance631 = new global::obdelin.CONFIG_MAPMINE_ARRAY();
                            ProtoReader.NoteObject(__newInstance631, source);
                            instance = __newInstance631;
                        }
                        System.Collections.Generic.List<global::obdelin.CONFIG_MAPMINE> items0 = instance.items;
                        if (items0 == null) {
                             items0 = new System.Collections.Generic.List<global::obdelin.CONFIG_MAPMINE>();
                        }
                        {
                            // Consecutive field-1 entries, as written by the CONFIG_MAPMINE_ARRAY
                            // Write method, are consumed here in one pass. If another field number
                            // interrupts them, the outer loop handles it, and a later field-1
                            // entry enters this case again.
                            int _fieldNumber = source.FieldNumber;
                            do {
                                System.Collections.Generic.List<global::obdelin.CONFIG_MAPMINE> subpkg631 = items0;
                                SubItemToken subToken = ProtoReader.StartSubItem(source);
                                // A null instance argument gives each element its own new object.
                                // The reader is limited to the sub-message, so the element reader
                                // stops at the element's end.
                                global::obdelin.CONFIG_MAPMINE rgrp_obdelin_CONFIG_MAPMINE_f10 = Read((global::obdelin.CONFIG_MAPMINE)null, source);
                                ProtoReader.EndSubItem(subToken, source);
                                subpkg631.Add(rgrp_obdelin_CONFIG_MAPMINE_f10);
                            } while (source.TryReadFieldHeader(_fieldNumber));
                        }
                        continue;
                    default:
                        if(instance==null){
                            global::obdelin.CONFIG_MAPMINE_ARRAY __newInstance = new global::obdelin.CONFIG_MAPMINE_ARRAY();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }

                        // Field numbers other than 1 on the wrapper are kept as raw extension
                        // data, which the CONFIG_MAPMINE_ARRAY writer re-emits after the elements.
                        source.AppendExtensionData((IExtensible)instance);

                        continue;
                }
            }
            // A zero-length wrapper message ends up here and yields an empty CONFIG_MAPMINE_ARRAY
            // rather than null.
            if(null==instance){
                global::obdelin.CONFIG_MAPMINE_ARRAY __newInstance = new global::obdelin.CONFIG_MAPMINE_ARRAY();
                ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }

        /// <summary>
        /// Writes one CONFIG_MINELV: lv as field 1, desc as field 2, then ten pairs in which gold k
        /// is field 2k+1 as a varint and the matching requirement string is field 2k+2. For k = 4,
        /// gold4 goes to field 9 and lvneed4 to field 10. lv is always written, while a gold value
        /// of 0 and a null or empty string are left out.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_MINELV instance, ProtoWriter dest){
            if(((object)instance).GetType()!=typeof(global::obdelin.CONFIG_MINELV)){
                TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_MINELV), (((object)instance).GetType()));
            }

            System.Int32 mappedLvValue = instance.lv;
            // lv has no zero check, so field 1 is present in every written record, even when lv is
            // 0.
            ProtoWriter.WriteFieldHeader((int)((System.Int32)1), WireType.Variant, dest);
            ProtoWriter.WriteInt32(mappedLvValue, dest);

            System.String mappedDescValue = instance.desc;
            if(mappedDescValue==null){}else
            if(mappedDescValue==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)2), WireType.String, dest);
                ProtoWriter.WriteString(mappedDescValue, dest);
            }

            System.Int32 mappedGold1Value = instance.gold1;
            // A zero gold amount writes nothing. Reading the record back then leaves gold1 at
            // whatever value the new object starts with.
            if (mappedGold1Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)3), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold1Value, dest);
            }

            // Field 4 uses the member named lv1need1, while the later pairs use lvneed2 to
            // lvneed10. Only the number 4 appears in the bytes, so the member name has no effect
            // on the encoding.
            System.String mappedLv1need1Value = instance.lv1need1;
            if(mappedLv1need1Value==null){}else
            if(mappedLv1need1Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)4), WireType.String, dest);
                ProtoWriter.WriteString(mappedLv1need1Value, dest);
            }

            System.Int32 mappedGold2Value = instance.gold2;
            if (mappedGold2Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)5), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold2Value, dest);
            }

            System.String mappedLvneed2Value = instance.lvneed2;
            if(mappedLvneed2Value==null){}else
            if(mappedLvneed2Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)6), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed2Value, dest);
            }

            System.Int32 mappedGold3Value = instance.gold3;
            if (mappedGold3Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)7), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold3Value, dest);
            }

            System.String mappedLvneed3Value = instance.lvneed3;
            if(mappedLvneed3Value==null){}else
            if(mappedLvneed3Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)8), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed3Value, dest);
            }

            System.Int32 mappedGold4Value = instance.gold4;
            if (mappedGold4Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)9), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold4Value, dest);
            }

            System.String mappedLvneed4Value = instance.lvneed4;
            if(mappedLvneed4Value==null){}else
            if(mappedLvneed4Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)10), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed4Value, dest);
            }

            System.Int32 mappedGold5Value = instance.gold5;
            // gold5 is field 2 × 5 + 1 = 11 and lvneed5 is field 12, keeping the pair pattern.
            if (mappedGold5Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)11), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold5Value, dest);
            }

            System.String mappedLvneed5Value = instance.lvneed5;
            if(mappedLvneed5Value==null){}else
            if(mappedLvneed5Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)12), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed5Value, dest);
            }

            System.Int32 mappedGold6Value = instance.gold6;
            if (mappedGold6Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)13), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold6Value, dest);
            }

            System.String mappedLvneed6Value = instance.lvneed6;
            if(mappedLvneed6Value==null){}else
            if(mappedLvneed6Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)14), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed6Value, dest);
            }

            System.Int32 mappedGold7Value = instance.gold7;
            if (mappedGold7Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)15), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold7Value, dest);
            }

            System.String mappedLvneed7Value = instance.lvneed7;
            if(mappedLvneed7Value==null){}else
            if(mappedLvneed7Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)16), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed7Value, dest);
            }

            System.Int32 mappedGold8Value = instance.gold8;
            // From field 16 upward a header no longer fits in one byte. For gold8, (17 << 3) | 0 =
            // 136 is written as two varint bytes.
            if (mappedGold8Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)17), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold8Value, dest);
            }

            System.String mappedLvneed8Value = instance.lvneed8;
            if(mappedLvneed8Value==null){}else
            if(mappedLvneed8Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)18), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed8Value, dest);
            }

            System.Int32 mappedGold9Value = instance.gold9;
            if (mappedGold9Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)19), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold9Value, dest);
            }

            System.String mappedLvneed9Value = instance.lvneed9;
            if(mappedLvneed9Value==null){}else
            if(mappedLvneed9Value==((System.String)""))
            {
            }
            else{
                ProtoWriter.WriteFieldHeader((int)((System.Int32)20), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed9Value, dest);
            }

            System.Int32 mappedGold10Value = instance.gold10;
            if (mappedGold10Value != 0){
                ProtoWriter.WriteFieldHeader((int)((System.Int32)21), WireType.Variant, dest);
                ProtoWriter.WriteInt32(mappedGold10Value, dest);
            }

            System.String mappedLvneed10Value = instance.lvneed10;
            if(mappedLvneed10Value==null){}else
            if(mappedLvneed10Value==((System.String)""))
            {
            }
            else{
                // Field 22 gives the header (22 << 3) | 2 = 178, written as the two varint bytes
                // 0xB2 0x01. The headers for fields 16 to 22 all take two bytes.
                ProtoWriter.WriteFieldHeader((int)((System.Int32)22), WireType.String, dest);
                ProtoWriter.WriteString(mappedLvneed10Value, dest);
            }

            // Extension data captured when the record was read follows field 22, so unknown fields
            // survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fills a CONFIG_MINELV from the current message. Fields 1 and 2 are lv and desc, odd
        /// numbers from 3 to 21 are varint gold amounts, and even numbers from 4 to 22 are
        /// requirement strings. Fields may arrive in any order, and a repeated field ends with its
        /// last value.
        /// </summary>
        private static global::obdelin.CONFIG_MINELV Read(global::obdelin.CONFIG_MINELV instance, ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader())>0){
                switch (num){
                    case 1:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance632 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance632, source);
                            instance = __newInstance632;
                        }
                        // lv is read with no range check, so any int32 value, including a negative
                        // one, is stored as it arrives.
                        instance.lv = (System.Int32)(source.ReadInt32());
                        continue;
                    case 2:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance633 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance633, source);
                            instance = __newInstance633;
                        }
                        System.String cfbefore633 = (System.String)(source.ReadString());
                        if(cfbefore633 != null){
                        instance.desc = cfbefore633;}
                        continue;
                    case 3:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance634 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance634, source);
                            instance = __newInstance634;
                        }
                        // A gold field missing from the message, as happens when the writer saw 0,
                        // is never assigned here.
                        instance.gold1 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 4:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance635 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance635, source);
                            instance = __newInstance635;
                        }
                        System.String cfbefore635 = (System.String)(source.ReadString());
                        if(cfbefore635 != null){
                        // The string for field 4 goes into lv1need1, matching the member the
                        // writer reads for field 4.
                        instance.lv1need1 = cfbefore635;}
                        continue;
                    case 5:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance636 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance636, source);
                            instance = __newInstance636;
                        }
                        instance.gold2 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 6:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance637 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance637, source);
                            instance = __newInstance637;
                        }
                        System.String cfbefore637 = (System.String)(source.ReadString());
                        if(cfbefore637 != null){
                        instance.lvneed2 = cfbefore637;}
                        continue;
                    case 7:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance638 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance638, source);
                            instance = __newInstance638;
                        }
                        instance.gold3 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 8:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance639 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance639, source);
                            instance = __newInstance639;
                        }
                        System.String cfbefore639 = (System.String)(source.ReadString());
                        if(cfbefore639 != null){
                        instance.lvneed3 = cfbefore639;}
                        continue;
                    case 9:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance640 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance640, source);
                            instance = __newInstance640;
                        }
                        instance.gold4 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 10:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance641 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance641, source);
                            instance = __newInstance641;
                        }
                        System.String cfbefore641 = (System.String)(source.ReadString());
                        if(cfbefore641 != null){
                        instance.lvneed4 = cfbefore641;}
                        continue;
                    case 11:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance642 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance642, source);
                            instance = __newInstance642;
                        }
                        instance.gold5 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 12:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance643 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance643, source);
                            instance = __newInstance643;
                        }
                        System.String cfbefore643 = (System.String)(source.ReadString());
                        if(cfbefore643 != null){
                        instance.lvneed5 = cfbefore643;}
                        continue;
                    case 13:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance644 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance644, source);
                            instance = __newInstance644;
                        }
                        // Case 13 maps to gold6, continuing the rule that gold k is field 2k+1: 2
                        // × 6 + 1 = 13.
                        instance.gold6 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 14:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance645 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance645, source);
                            instance = __newInstance645;
                        }
                        System.String cfbefore645 = (System.String)(source.ReadString());
                        if(cfbefore645 != null){
                        instance.lvneed6 = cfbefore645;}
                        continue;
                    case 15:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance646 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance646, source);
                            instance = __newInstance646;
                        }
                        instance.gold7 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 16:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance647 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance647, source);
                            instance = __newInstance647;
                        }
                        System.String cfbefore647 = (System.String)(source.ReadString());
                        if(cfbefore647 != null){
                        instance.lvneed7 = cfbefore647;}
                        continue;
                    case 17:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance648 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance648, source);
                            instance = __newInstance648;
                        }
                        instance.gold8 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 18:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance649 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance649, source);
                            instance = __newInstance649;
                        }
                        System.String cfbefore649 = (System.String)(source.ReadString());
                        if(cfbefore649 != null){
                        instance.lvneed8 = cfbefore649;}
                        continue;
                    case 19:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance650 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance650, source);
                            instance = __newInstance650;
                        }
                        instance.gold9 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 20:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance651 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance651, source);
                            instance = __newInstance651;
                        }
                        System.String cfbefore651 = (System.String)(source.ReadString());
                        if(cfbefore651 != null){
                        instance.lvneed9 = cfbefore651;}
                        continue;
                    case 21:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance652 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance652, source);
                            instance = __newInstance652;
                        }
                        // gold10 at field 21 is the last varint field this reader knows.
                        instance.gold10 = (System.Int32)(source.ReadInt32());
                        continue;
                    case 22:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance653 = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance653, source);
                            instance = __newInstance653;
                        }
                        System.String cfbefore653 = (System.String)(source.ReadString());
                        if(cfbefore653 != null){
                        // lvneed10 at field 22 is the highest field number handled. Anything
                        // larger goes to the default case.
                        instance.lvneed10 = cfbefore653;}
                        continue;
                    default:
                        if(instance==null){
                            global::obdelin.CONFIG_MINELV __newInstance = new global::obdelin.CONFIG_MINELV();
                            ProtoReader.NoteObject(__newInstance, source);
                            instance = __newInstance;
                        }

                        // Unlisted field numbers on a CONFIG_MINELV are kept as extension data and
                        // written back after field 22 by the CONFIG_MINELV writer.
                        source.AppendExtensionData((IExtensible)instance);

                        continue;
                }
            }
            // A message with no fields produces an empty CONFIG_MINELV, whose members hold their
            // constructor values.
            if(null==instance){
                global::obdelin.CONFIG_MINELV __newInstance = new global::obdelin.CONFIG_MINELV();
                ProtoReader.NoteObject(__newInstance, source);
                instance = __newInstance;
            }
            return instance;
        }

        /// <summary>
        /// Writes the items list as repeated length-delimited field-1 entries, each holding one
        /// CONFIG_MINELV written by the overload above. A null list writes no field 1, and the
        /// wrapper's own extension data follows the elements.
        /// </summary>
        private static void Write(global::obdelin.CONFIG_MINELV_ARRAY instance, ProtoWriter dest){
            if(((object)instance).GetType()!=typeof(global::obdelin.CONFIG_MINELV_ARRAY)){
                TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_MINELV_ARRAY), (((object)instance).GetType()));
            }

            System.Collections.Generic.List<global::obdelin.CONFIG_MINELV> mappedItemsValue = instance.items;
            if(mappedItemsValue==null){}
            else {
                System.Collections.Generic.List<global::obdelin.CONFIG_MINELV> subwritelist_631 = mappedItemsValue;
                System.Collections.Generic.IEnumerator<global::obdelin.CONFIG_MINELV> subwriteenumerator_631 = subwritelist_631.GetEnumerator();
                while (subwriteenumerator_631.MoveNext()){
                    global::obdelin.CONFIG_MINELV rgrp_obdelin_CONFIG_MINELV_f10 = subwriteenumerator_631.Current;
                    // Each element gets its own header byte 10, which is field 1 with the
                    // length-delimited wire type.
                    ProtoWriter.WriteFieldHeader((int)((System.Int32)1), WireType.String, dest);
                    // The sub-item token ties this element's length prefix to the EndSubItem call
                    // below. The element body must be written between the two calls.
                    SubItemToken token = ProtoWriter.StartSubItem(rgrp_obdelin_CONFIG_MINELV_f10, dest);
                    // The CONFIG_MINELV writer applies its own exact-type check, so a subclass
                    // element throws here in the middle of the list.
                    Write(rgrp_obdelin_CONFIG_MINELV_f10, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
                subwriteenumerator_631.Dispose();
            }

            ProtoWriter.AppendExtensionData(instance, dest);
        }

    }
}
