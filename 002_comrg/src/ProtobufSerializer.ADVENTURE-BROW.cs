/*
 * Encodes and decodes adventure and brow configuration records, and list wrappers holding them, in
 * protocol-buffer wire format through protobuf-net's ProtoWriter and ProtoReader. Each record's
 * members go out as numbered fields; ints are varints, and strings are written only when
 * non-empty. The list writers emit every element as its own length-delimited field 1 and call the
 * record overload for the body. The Read methods create their object on the first field, merge
 * into an object that is passed in, and keep unknown fields as extension data, which the Write
 * methods append after the known fields. On both sides, nested elements depend on StartSubItem and
 * EndSubItem being called in pairs, so the inner method sees only the bytes of its own element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace com.rg { 
public sealed partial class ProtobufSerializer : TypeModel {
/// <summary>
/// Serializes one adventure record as fields 1 to 28 in ascending number order, the same numbers
/// that Read's switch handles. The int id is skipped when it is 0, and every string field is
/// skipped when it is null or empty, so a field with a default value costs no bytes. On reading, an
/// absent field leaves whatever value a fresh or passed-in instance already holds. A header
/// combines number and wire type as (number &lt;&lt; 3) | type. Field 2 as a string gives (2
/// &lt;&lt; 3) | 2 = 18, one byte. Field 16 gives 130, which needs two varint bytes, as does every
/// header from 16 to 28.
/// </summary>
private static void Write(obdelin.CONFIG_ADVENTURE obj, ProtoWriter writer) {
        // The check compares exact runtime types, so a subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields. obj must be
        // non-null, because GetType is called on it first.
        if (obj.GetType() != typeof(obdelin.CONFIG_ADVENTURE)) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ADVENTURE), obj.GetType());
        int fieldValue;
        fieldValue = obj.id;
        // Zero is omitted here. The brow Write, by contrast, emits its id even when it is 0. A
        // negative id is still written, and the protobuf int32 varint rule sign-extends it to ten
        // bytes.
        if(fieldValue != 0){
            // Field 1 is a varint with header (1 << 3) | 0 = 8, followed by the value, so id 5 is
            // written as the two bytes 8 and 5.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fieldValue,writer);
        }
        string fieldValue1;
        fieldValue1 = obj.name;
        // The empty-string test makes "" and null look the same on the wire. Both are dropped here
        // and Read never assigns name, so the decoded object keeps the value its instance started
        // with.
        if(fieldValue1 != null && fieldValue1 != ""){
            // WireType.String marks a length-delimited payload. WriteString emits the UTF-8 byte
            // length as a varint and then the bytes, so name "abc" becomes header 18, length 3 and
            // three bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue1,writer);
        }
        string fieldValue2;
        fieldValue2 = obj.step1gold;
        // Every member written by this method apart from id is carried as text. Any numeric
        // meaning in these strings is left to the code that reads them; nothing is parsed or
        // range-checked here.
        if(fieldValue2 != null && fieldValue2 != ""){
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue2,writer);
        }
        string fieldValue3;
        fieldValue3 = obj.step1min;
        if(fieldValue3 != null && fieldValue3 != ""){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue3,writer);
        }
        string fieldValue4;
        fieldValue4 = obj.step1max;
        if(fieldValue4 != null && fieldValue4 != ""){
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue4,writer);
        }
        string fieldValue5;
        fieldValue5 = obj.time1need;
        if(fieldValue5 != null && fieldValue5 != ""){
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue5,writer);
        }
        string fieldValue6;
        fieldValue6 = obj.step2gold;
        if(fieldValue6 != null && fieldValue6 != ""){
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue6,writer);
        }
        string fieldValue7;
        fieldValue7 = obj.step2min;
        if(fieldValue7 != null && fieldValue7 != ""){
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue7,writer);
        }
        string fieldValue8;
        fieldValue8 = obj.step2max;
        if(fieldValue8 != null && fieldValue8 != ""){
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue8,writer);
        }
        string fieldValue9;
        fieldValue9 = obj.time2need;
        if(fieldValue9 != null && fieldValue9 != ""){
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue9,writer);
        }
        string fieldValue10;
        fieldValue10 = obj.step3gold;
        if(fieldValue10 != null && fieldValue10 != ""){
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue10,writer);
        }
        string fieldValue11;
        fieldValue11 = obj.step3min;
        if(fieldValue11 != null && fieldValue11 != ""){
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue11,writer);
        }
        string fieldValue12;
        fieldValue12 = obj.step3max;
        if(fieldValue12 != null && fieldValue12 != ""){
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue12,writer);
        }
        string fieldValue13;
        fieldValue13 = obj.time3need;
        if(fieldValue13 != null && fieldValue13 != ""){
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue13,writer);
        }
        string fieldValue14;
        fieldValue14 = obj.step4gold;
        if(fieldValue14 != null && fieldValue14 != ""){
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue14,writer);
        }
        string fieldValue15;
        fieldValue15 = obj.step4min;
        // The header for field 16 is the first one in this method that takes two bytes. A field
        // moved across the 15/16 boundary changes the encoded size but not how it decodes.
        if(fieldValue15 != null && fieldValue15 != ""){
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue15,writer);
        }
        string fieldValue16;
        fieldValue16 = obj.step4max;
        if(fieldValue16 != null && fieldValue16 != ""){
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue16,writer);
        }
        string fieldValue17;
        fieldValue17 = obj.time4need;
        if(fieldValue17 != null && fieldValue17 != ""){
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue17,writer);
        }
        string fieldValue18;
        fieldValue18 = obj.award123;
        // These numbers must match Read's cases exactly. All of these fields are length-delimited
        // strings, so if two numbers were swapped here but not there, the reader could not tell
        // them apart and would load each string into the other's field.
        if(fieldValue18 != null && fieldValue18 != ""){
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue18,writer);
        }
        string fieldValue19;
        fieldValue19 = obj.awardnum;
        if(fieldValue19 != null && fieldValue19 != ""){
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue19,writer);
        }
        string fieldValue20;
        fieldValue20 = obj.award4;
        if(fieldValue20 != null && fieldValue20 != ""){
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue20,writer);
        }
        string fieldValue21;
        fieldValue21 = obj.award4num;
        if(fieldValue21 != null && fieldValue21 != ""){
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue21,writer);
        }
        string fieldValue22;
        fieldValue22 = obj.fightpoint;
        if(fieldValue22 != null && fieldValue22 != ""){
            ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue22,writer);
        }
        string fieldValue23;
        fieldValue23 = obj.pay;
        if(fieldValue23 != null && fieldValue23 != ""){
            ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue23,writer);
        }
        string fieldValue24;
        fieldValue24 = obj.minpow;
        if(fieldValue24 != null && fieldValue24 != ""){
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue24,writer);
        }
        string fieldValue25;
        fieldValue25 = obj.maxpow;
        if(fieldValue25 != null && fieldValue25 != ""){
            ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue25,writer);
        }
        string fieldValue26;
        fieldValue26 = obj.needtime;
        if(fieldValue26 != null && fieldValue26 != ""){
            ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue26,writer);
        }
        string fieldValue27;
        fieldValue27 = obj.fiedicon;
        if(fieldValue27 != null && fieldValue27 != ""){
            // Field 28 is the highest number written. Its header (28 << 3) | 2 = 226 goes out as
            // the varint bytes 226 and 1.
            ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue27,writer);
        }
        // Writes, after the known fields, the unknown fields that Read stored with
        // AppendExtensionData, so field numbers this code does not handle survive a
        // read-then-write cycle. The cast requires obj to implement IExtensible; otherwise it
        // throws InvalidCastException.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes one adventure row. obj may be null, in which case a new instance is created on the
    /// first field.
    /// </summary>
    private static obdelin.CONFIG_ADVENTURE Read(obdelin.CONFIG_ADVENTURE obj, ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop. When obj is passed in, only fields present in the data overwrite it, so
        // this merges rather than resets. A field number that appears twice keeps its last value.
        while((num = reader.ReadFieldHeader()) > 0) {
            // Each known case ends with continue and the default case ends with break. Both return
            // to the loop condition, because break leaves only the switch.
            switch(num)
            {
            // Any field number outside 1 to 28 lands here.
            default:
                // Every branch repeats this creation on demand, so the object exists before its
                // first assignment. An obj that was passed in is used as it is.
                if (obj == null) {
                    obdelin.CONFIG_ADVENTURE objbuildertmp0 = new obdelin.CONFIG_ADVENTURE();
                    // NoteObject tells the reader which instance is being built, which
                    // protobuf-net uses for reference tracking. It is called right after
                    // construction and before any member is set.
                    ProtoReader.NoteObject(objbuildertmp0, reader);
                    obj = objbuildertmp0;
                }
                // AppendExtensionData consumes the payload of the current field, whatever its wire
                // type, and keeps those bytes on obj so that Write can emit them again.
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp1 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp1, reader);
                        obj = objbuildertmp1;
                    }
                    // ReadInt32 decodes the varint that Write produced, so the bytes 8, 5 yield id
                    // 5. Because Write omits id 0, a record with no field 1 keeps the id the
                    // instance already had.
                    obj.id = ((int)reader.ReadInt32());
                    continue;
                }
            case 2: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp2 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp2, reader);
                        obj = objbuildertmp2;
                    }
                    string newVal3 = reader.ReadString();
                    // Because of the null guard, a member is overwritten only by a value that was
                    // actually read. A zero-length payload decodes to an empty string, which is
                    // not null and so is assigned.
                    if(newVal3 != null) {
                        obj.name = newVal3;
                    }
                    continue;
                }
            case 3: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp4 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp4, reader);
                        obj = objbuildertmp4;
                    }
                    // Cases 3 to 28 follow the pattern of case 2. Each creates the object on
                    // demand, reads one length-delimited string and assigns it unless it is null.
                    string newVal5 = reader.ReadString();
                    if(newVal5 != null) {
                        obj.step1gold = newVal5;
                    }
                    continue;
                }
            case 4: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp6 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp6, reader);
                        obj = objbuildertmp6;
                    }
                    string newVal7 = reader.ReadString();
                    if(newVal7 != null) {
                        obj.step1min = newVal7;
                    }
                    continue;
                }
            case 5: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp8 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp8, reader);
                        obj = objbuildertmp8;
                    }
                    string newVal9 = reader.ReadString();
                    if(newVal9 != null) {
                        obj.step1max = newVal9;
                    }
                    continue;
                }
            case 6: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp10 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp10, reader);
                        obj = objbuildertmp10;
                    }
                    string newVal11 = reader.ReadString();
                    if(newVal11 != null) {
                        obj.time1need = newVal11;
                    }
                    continue;
                }
            case 7: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp12 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp12, reader);
                        obj = objbuildertmp12;
                    }
                    string newVal13 = reader.ReadString();
                    if(newVal13 != null) {
                        obj.step2gold = newVal13;
                    }
                    continue;
                }
            case 8: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp14 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp14, reader);
                        obj = objbuildertmp14;
                    }
                    string newVal15 = reader.ReadString();
                    if(newVal15 != null) {
                        obj.step2min = newVal15;
                    }
                    continue;
                }
            case 9: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp16 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp16, reader);
                        obj = objbuildertmp16;
                    }
                    string newVal17 = reader.ReadString();
                    if(newVal17 != null) {
                        obj.step2max = newVal17;
                    }
                    continue;
                }
            case 10: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp18 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp18, reader);
                        obj = objbuildertmp18;
                    }
                    string newVal19 = reader.ReadString();
                    if(newVal19 != null) {
                        obj.time2need = newVal19;
                    }
                    continue;
                }
            case 11: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp20 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp20, reader);
                        obj = objbuildertmp20;
                    }
                    string newVal21 = reader.ReadString();
                    if(newVal21 != null) {
                        obj.step3gold = newVal21;
                    }
                    continue;
                }
            case 12: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp22 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp22, reader);
                        obj = objbuildertmp22;
                    }
                    string newVal23 = reader.ReadString();
                    if(newVal23 != null) {
                        obj.step3min = newVal23;
                    }
                    continue;
                }
            case 13: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp24 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp24, reader);
                        obj = objbuildertmp24;
                    }
                    string newVal25 = reader.ReadString();
                    if(newVal25 != null) {
                        obj.step3max = newVal25;
                    }
                    continue;
                }
            case 14: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp26 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp26, reader);
                        obj = objbuildertmp26;
                    }
                    string newVal27 = reader.ReadString();
                    if(newVal27 != null) {
                        obj.time3need = newVal27;
                    }
                    continue;
                }
            case 15: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp28 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp28, reader);
                        obj = objbuildertmp28;
                    }
                    string newVal29 = reader.ReadString();
                    if(newVal29 != null) {
                        obj.step4gold = newVal29;
                    }
                    continue;
                }
            case 16: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp30 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp30, reader);
                        obj = objbuildertmp30;
                    }
                    string newVal31 = reader.ReadString();
                    if(newVal31 != null) {
                        obj.step4min = newVal31;
                    }
                    continue;
                }
            case 17: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp32 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp32, reader);
                        obj = objbuildertmp32;
                    }
                    string newVal33 = reader.ReadString();
                    if(newVal33 != null) {
                        obj.step4max = newVal33;
                    }
                    continue;
                }
            case 18: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp34 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp34, reader);
                        obj = objbuildertmp34;
                    }
                    string newVal35 = reader.ReadString();
                    if(newVal35 != null) {
                        obj.time4need = newVal35;
                    }
                    continue;
                }
            case 19: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp36 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp36, reader);
                        obj = objbuildertmp36;
                    }
                    string newVal37 = reader.ReadString();
                    if(newVal37 != null) {
                        // award123 is field 19 and awardnum is field 20, matching Write. The
                        // strings are stored as read and are not parsed into numbers here.
                        obj.award123 = newVal37;
                    }
                    continue;
                }
            case 20: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp38 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp38, reader);
                        obj = objbuildertmp38;
                    }
                    string newVal39 = reader.ReadString();
                    if(newVal39 != null) {
                        obj.awardnum = newVal39;
                    }
                    continue;
                }
            case 21: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp40 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp40, reader);
                        obj = objbuildertmp40;
                    }
                    string newVal41 = reader.ReadString();
                    if(newVal41 != null) {
                        obj.award4 = newVal41;
                    }
                    continue;
                }
            case 22: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp42 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp42, reader);
                        obj = objbuildertmp42;
                    }
                    string newVal43 = reader.ReadString();
                    if(newVal43 != null) {
                        obj.award4num = newVal43;
                    }
                    continue;
                }
            case 23: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp44 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp44, reader);
                        obj = objbuildertmp44;
                    }
                    string newVal45 = reader.ReadString();
                    if(newVal45 != null) {
                        obj.fightpoint = newVal45;
                    }
                    continue;
                }
            case 24: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp46 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp46, reader);
                        obj = objbuildertmp46;
                    }
                    string newVal47 = reader.ReadString();
                    if(newVal47 != null) {
                        obj.pay = newVal47;
                    }
                    continue;
                }
            case 25: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp48 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp48, reader);
                        obj = objbuildertmp48;
                    }
                    string newVal49 = reader.ReadString();
                    if(newVal49 != null) {
                        obj.minpow = newVal49;
                    }
                    continue;
                }
            case 26: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp50 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp50, reader);
                        obj = objbuildertmp50;
                    }
                    string newVal51 = reader.ReadString();
                    if(newVal51 != null) {
                        obj.maxpow = newVal51;
                    }
                    continue;
                }
            case 27: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp52 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp52, reader);
                        obj = objbuildertmp52;
                    }
                    string newVal53 = reader.ReadString();
                    if(newVal53 != null) {
                        obj.needtime = newVal53;
                    }
                    continue;
                }
            case 28: {
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE objbuildertmp54 = new obdelin.CONFIG_ADVENTURE();
                        ProtoReader.NoteObject(objbuildertmp54, reader);
                        obj = objbuildertmp54;
                    }
                    // Field 28 is the highest number handled. Anything above it goes to the
                    // default branch as extension data.
                    string newVal55 = reader.ReadString();
                    if(newVal55 != null) {
                        obj.fiedicon = newVal55;
                    }
                    continue;
                }
            }
        }
        // obj is still null here only when the message had no fields at all, such as a zero-length
        // sub-item. The result is then a fresh instance, so Read never returns null.
        if (obj == null) {
            obdelin.CONFIG_ADVENTURE objbuildertmp56 = new obdelin.CONFIG_ADVENTURE();
            ProtoReader.NoteObject(objbuildertmp56, reader);
            obj = objbuildertmp56;
        }
        // When obj was passed in non-null, this is that same reference, so a caller that merges
        // into an existing object gets its own instance back.
        return obj;
    }
/// <summary>
/// Writes the list wrapper. Each element becomes its own field 1 holding a nested message, repeated
/// once per element. A null list and an empty list both write no elements, so the two cannot be
/// told apart after encoding.
/// </summary>
private static void Write(obdelin.CONFIG_ADVENTURE_ARRAY obj, ProtoWriter writer) {
        // Same exact-type rule as the record writer: a subclass of the wrapper is rejected.
        if (obj.GetType() != typeof(obdelin.CONFIG_ADVENTURE_ARRAY)) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ADVENTURE_ARRAY), obj.GetType());
        System.Collections.Generic.List<obdelin.CONFIG_ADVENTURE> items;
        items = obj.items;
        if (items != null){
            // Elements are written in list order, and Read appends them in the order it meets
            // them, so the order survives a round trip.
            foreach(obdelin.CONFIG_ADVENTURE val1 in items) {
                // Nested messages are length-delimited, so each element is preceded by header (1
                // << 3) | 2 = 10.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // EndSubItem completes the length prefix for the bytes written since this call.
                // The token pairs the two calls, which must stay balanced around exactly one inner
                // Write.
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                // Resolves at compile time to the adventure-record overload above. That overload
                // calls GetType on its argument, so each element must be non-null.
                ProtobufSerializer.Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        // Unknown fields kept on the wrapper itself are written after all elements.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Decodes the wrapper. Elements arrive as field-1 sub-messages, and each one is read into a
    /// new record.
    /// </summary>
    private static obdelin.CONFIG_ADVENTURE_ARRAY Read(obdelin.CONFIG_ADVENTURE_ARRAY obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num)
            {
            default:
                if (obj == null) {
                    obdelin.CONFIG_ADVENTURE_ARRAY objbuildertmp0 = new obdelin.CONFIG_ADVENTURE_ARRAY();
                    ProtoReader.NoteObject(objbuildertmp0, reader);
                    obj = objbuildertmp0;
                }
                // Unknown field numbers at wrapper level are kept on the wrapper, not on any
                // element.
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                    if(obj == null) {
                        obdelin.CONFIG_ADVENTURE_ARRAY objbuildertmp1 = new obdelin.CONFIG_ADVENTURE_ARRAY();
                        ProtoReader.NoteObject(objbuildertmp1, reader);
                        obj = objbuildertmp1;
                    }
                    {
                        // When obj.items already holds a list, decoded elements are appended to it.
                        // Reading into a populated object therefore extends the list instead of
                        // replacing it.
                        List<obdelin.CONFIG_ADVENTURE> oldVal3 = obj.items;
                        List<obdelin.CONFIG_ADVENTURE> items = oldVal3 != null ? oldVal3 : new List<obdelin.CONFIG_ADVENTURE>();
                        // num2 holds the field number just read, which is 1 here. The loop below
                        // therefore keeps consuming only consecutive field-1 headers.
                        int num2 = reader.FieldNumber;
                        // A do-while is used because the outer loop has already read the header of
                        // the first element.
                        do {
                            {
                                List<obdelin.CONFIG_ADVENTURE> list = items;
                                // StartSubItem reads the element's length prefix and bounds the
                                // reader to those bytes. This is what lets the inner Read stop at
                                // the end of the element instead of running into the next element
                                // or a wrapper field.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // Passing null forces a new instance for each element, so no
                                // element shares state with another one.
                                obdelin.CONFIG_ADVENTURE item = ProtobufSerializer.Read((obdelin.CONFIG_ADVENTURE)null, reader);
                                // EndSubItem restores the bounds of the enclosing message. It must
                                // follow every StartSubItem before the next header is read.
                                ProtoReader.EndSubItem(token, reader);
                                // For example, three adjacent field-1 entries are all read in this
                                // one pass. A field-1 entry that comes after some other field
                                // reaches case 1 again through the outer loop.
                                list.Add(item);
                            }
                        }
                        while(reader.TryReadFieldHeader(num2));
                    }
                    continue;
            }
        }
        // A message with no fields at all still returns an empty wrapper rather than null.
        if (obj == null) {
            obdelin.CONFIG_ADVENTURE_ARRAY objbuildertmp13 = new obdelin.CONFIG_ADVENTURE_ARRAY();
            ProtoReader.NoteObject(objbuildertmp13, reader);
            obj = objbuildertmp13;
        }
        return obj;
    }
/// <summary>
/// Serializes one brow record as fields 1 to 8. Unlike the adventure Write, it writes id even when
/// it is 0, so every encoded brow record carries field 1; id 0 costs the two bytes 8 and 0.
/// </summary>
private static void Write(obdelin.CONFIG_BROW obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(obdelin.CONFIG_BROW)) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BROW), obj.GetType());
        int fieldValue;
        fieldValue = obj.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(fieldValue, writer);
        string fieldValue1;
        fieldValue1 = obj.desc;
        // String fields 2 to 8 are still dropped when null or empty, so id is the only field that
        // is always present.
        if(fieldValue1 != null && fieldValue1 != ""){
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue1,writer);
        }
        string fieldValue2;
        fieldValue2 = obj.eye;
        if(fieldValue2 != null && fieldValue2 != ""){
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue2,writer);
        }
        string fieldValue3;
        fieldValue3 = obj.positione;
        if(fieldValue3 != null && fieldValue3 != ""){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue3,writer);
        }
        string fieldValue4;
        fieldValue4 = obj.flipe;
        if(fieldValue4 != null && fieldValue4 != ""){
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue4,writer);
        }
        string fieldValue5;
        fieldValue5 = obj.mouth;
        if(fieldValue5 != null && fieldValue5 != ""){
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue5,writer);
        }
        string fieldValue6;
        fieldValue6 = obj.positionm;
        if(fieldValue6 != null && fieldValue6 != ""){
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue6,writer);
        }
        string fieldValue7;
        fieldValue7 = obj.flipm;
        if(fieldValue7 != null && fieldValue7 != ""){
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(fieldValue7,writer);
        }
        // Extension data kept by Read follows field 8.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Uses the same decode as the adventure Read, creating the object on demand and merging into a
    /// passed-in obj, over fields 1 to 8. Any other number goes to extension data.
    /// </summary>
    private static obdelin.CONFIG_BROW Read(obdelin.CONFIG_BROW obj, ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num)
            {
            default:
                if (obj == null) {
                    obdelin.CONFIG_BROW objbuildertmp0 = new obdelin.CONFIG_BROW();
                    ProtoReader.NoteObject(objbuildertmp0, reader);
                    obj = objbuildertmp0;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1: {
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp1 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp1, reader);
                        obj = objbuildertmp1;
                    }
                    // Write always emits field 1, so a brow record read from that output always
                    // has its id set from the data, including 0 when the source id was 0.
                    obj.id = ((int)reader.ReadInt32());
                    continue;
                }
            // From case 2 on, the creation check sits outside the braced block. This changes only
            // the layout; the behaviour matches the adventure cases.
            case 2:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp3 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp3, reader);
                        obj = objbuildertmp3;
                    }
                    {
                        string newVal2 = reader.ReadString();
                        // Write never emits an empty desc, but data from another source may carry
                        // one, and it would be assigned here.
                        if(newVal2 != null) {
                            obj.desc = newVal2;
                        }
                    }
                    continue;
            case 3:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp6 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp6, reader);
                        obj = objbuildertmp6;
                    }
                    {
                        string newVal5 = reader.ReadString();
                        if(newVal5 != null) {
                            obj.eye = newVal5;
                        }
                    }
                    continue;
            case 4:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp8 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp8, reader);
                        obj = objbuildertmp8;
                    }
                    {
                        string newVal7 = reader.ReadString();
                        if(newVal7 != null) {
                            obj.positione = newVal7;
                        }
                    }
                    continue;
            case 5:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp10 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp10, reader);
                        obj = objbuildertmp10;
                    }
                    {
                        string newVal9 = reader.ReadString();
                        if(newVal9 != null) {
                            obj.flipe = newVal9;
                        }
                    }
                    continue;
            case 6:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp12 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp12, reader);
                        obj = objbuildertmp12;
                    }
                    {
                        string newVal11 = reader.ReadString();
                        if(newVal11 != null) {
                            obj.mouth = newVal11;
                        }
                    }
                    continue;
            case 7:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp14 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp14, reader);
                        obj = objbuildertmp14;
                    }
                    {
                        string newVal13 = reader.ReadString();
                        if(newVal13 != null) {
                            obj.positionm = newVal13;
                        }
                    }
                    continue;
            case 8:
                    if(obj == null) {
                        obdelin.CONFIG_BROW objbuildertmp16 = new obdelin.CONFIG_BROW();
                        ProtoReader.NoteObject(objbuildertmp16, reader);
                        obj = objbuildertmp16;
                    }
                    {
                        string newVal15 = reader.ReadString();
                        if(newVal15 != null) {
                            obj.flipm = newVal15;
                        }
                    }
                    continue;
            }
        }
        // An empty brow message still produces an instance. Its id then keeps its initial value,
        // even though every record produced by this Write carries field 1.
        if (obj == null) {
            obdelin.CONFIG_BROW objbuildertmp17 = new obdelin.CONFIG_BROW();
            ProtoReader.NoteObject(objbuildertmp17, reader);
            obj = objbuildertmp17;
        }
        return obj;
    }
/// <summary>
/// Has the same layout as the adventure list writer: each brow record becomes a field 1 with header
/// byte 10, written in list order, and a null or empty list writes no elements.
/// </summary>
private static void Write(obdelin.CONFIG_BROW_ARRAY obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(obdelin.CONFIG_BROW_ARRAY)) TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BROW_ARRAY), obj.GetType());
        System.Collections.Generic.List<obdelin.CONFIG_BROW> items;
        items = obj.items;
        if (items != null){
            foreach(obdelin.CONFIG_BROW val1 in items) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                // The brow Write always emits id, so each element's body is at least two bytes.
                // With the header and the length byte, each element adds at least four bytes.
                ProtobufSerializer.Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }

        // Extension data at wrapper level goes after every element.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
}
}
