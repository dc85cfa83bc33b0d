/*
 * Encodes and decodes the obdelin configuration records CONFIG_ITEMSELL, CONFIG_LV and
 * CONFIG_MAGICBOX, and their _ARRAY wrappers, in the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter. Each Read overload loops over field headers, creates the instance
 * lazily and assigns each known field by its number. The Write overloads emit fields in ascending
 * field order. Each array wrapper stores its records under field 1 as length-prefixed
 * sub-messages, so the wrapper's Write and Read delegate to the element overloads between
 * StartSubItem and EndSubItem calls. Field numbers the switches do not know are kept as extension
 * data on read and appended again on write, so they survive a round trip.
 */
using System;
using System.Collections.Generic;

using global::ProtoBuf;
using global::ProtoBuf.Meta;

namespace com.rg {
public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Decodes one CONFIG_ITEMSELL from the reader's current message, filling the passed instance or
  /// creating one when it is null. Fields 1, 4, 5 and 6 are read as varint int32 values. Every
  /// other known field, 2, 3 and 7 through 28, is read as a string, including count- and level-like
  /// members such as buynum or shiplv, so any numeric parsing of them has to happen wherever they
  /// are used.
  /// </summary>
  private static global::obdelin.CONFIG_ITEMSELL Read(global::obdelin.CONFIG_ITEMSELL instance, global::ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends the
    // loop. Fields may arrive in any order, and a repeated field number simply overwrites the
    // earlier value, so the last occurrence wins.
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        // Any field number without a case lands here, so data carrying fields this switch does not
        // know is kept rather than dropped.
        default:
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          // NoteObject registers the instance with the reader before any field is assigned. It is
          // repeated in every case because the instance may have been created in that case, and
          // nothing is allocated until the first field header arrives.
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          // Stores the raw unknown field in the instance's extension data, from which a Write
          // overload's AppendExtensionData call can emit it again.
          source.AppendExtensionData(instance);
          break;
        case 1: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          // Field 1 carries a varint. For example, bytes 08 AC 02 decode as header 8, which is
          // field 1 with wire type 0, followed by the value 0x2C + (0x02 << 7) = 300.
          instance.id = source.ReadInt32();
          break;
        }
        case 2: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          // The null check keeps any value already on the instance when no string is produced. If
          // field 2 never appears at all, name keeps whatever the constructor or the caller set.
          if (s != null) instance.name = s;
          break;
        }
        case 3: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.typesell = s;
          break;
        }
        case 4: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          // Fields 4, 5 and 6 are the only integer fields besides id, and like it they expect wire
          // type 0. A negative int32 arrives as a ten-byte varint because the value is
          // sign-extended to 64 bits before encoding.
          instance.silverbase = source.ReadInt32();
          break;
        }
        case 5: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          instance.goldbase = source.ReadInt32();
          break;
        }
        case 6: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          instance.expbase = source.ReadInt32();
          break;
        }
        case 7: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.buylv = s;
          break;
        }
        case 8: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.buynum = s;
          break;
        }
        case 9: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.goldbuy = s;
          break;
        }
        case 10: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.selllv = s;
          break;
        }
        case 11: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.sellsilver = s;
          break;
        }
        case 12: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.sellgold = s;
          break;
        }
        case 13: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.orderlv = s;
          break;
        }
        case 14: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.ordersilver = s;
          break;
        }
        case 15: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.orderexp = s;
          break;
        }
        case 16: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.minordernum = s;
          break;
        }
        case 17: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.maxordernum = s;
          break;
        }
        case 18: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.shiplv = s;
          break;
        }
        case 19: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.shipsilver = s;
          break;
        }
        case 20: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.shipexp = s;
          break;
        }
        case 21: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.minshipnum = s;
          break;
        }
        case 22: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.maxshipnum = s;
          break;
        }
        case 23: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.ordernpclv = s;
          break;
        }
        case 24: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.ordernpcsilver = s;
          break;
        }
        case 25: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.orderpcexp = s;
          break;
        }
        case 26: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.minnpcordernum = s;
          break;
        }
        case 27: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.maxnpcordernum = s;
          break;
        }
        case 28: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.shoplv = s;
          break;
        }
      }
    }
    // An empty message yields no field headers, so this fallback still returns a non-null object
    // with default field values, registered with the reader like the others.
    if (instance == null) {
      instance = new global::obdelin.CONFIG_ITEMSELL();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes the list as repeated field 1, one length-delimited sub-message per element in list
  /// order. A null list writes no field-1 entries at all, so on the wire it looks the same as an
  /// empty list.
  /// </summary>
  private static void Write(global::obdelin.CONFIG_ITEMSELL_ARRAY instance, global::ProtoBuf.ProtoWriter dest) {
    // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw,
    // because this method knows only the base type's fields.
    if (instance.GetType() != typeof(global::obdelin.CONFIG_ITEMSELL_ARRAY)) TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_ITEMSELL_ARRAY), instance.GetType());
    if (instance.items != null) {
      foreach (var item in instance.items) {
        // The header for field 1 with wire type 2 is the single byte (1 << 3) | 2 = 10. It is
        // written once per element, so three items produce three separate field-1 entries rather
        // than one packed block.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        // StartSubItem and EndSubItem bracket the element so the writer can supply its length
        // prefix. The token must be passed back unchanged, and the two calls must stay paired, or
        // the framing of everything after this element is wrong.
        SubItemToken __item_token = ProtoWriter.StartSubItem(item, dest);
        // Overload resolution picks the CONFIG_ITEMSELL Write here, not this method again.
        Write(item, dest);
        ProtoWriter.EndSubItem(__item_token, dest);
      }
    }
    // Unknown fields captured on read are emitted last, after all field-1 entries.
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes a CONFIG_ITEMSELL_ARRAY. Every element arrives under field 1 and is decoded by the
  /// CONFIG_ITEMSELL Read above.
  /// </summary>
  private static global::obdelin.CONFIG_ITEMSELL_ARRAY Read(global::obdelin.CONFIG_ITEMSELL_ARRAY instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL_ARRAY();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          source.AppendExtensionData(instance);
          break;
        case 1: {
          if (instance == null) instance = new global::obdelin.CONFIG_ITEMSELL_ARRAY();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          // Reuses the instance's existing list when it has one, so decoding into a pre-filled
          // instance adds elements after the ones already present.
          var items = instance.items ?? new List<global::obdelin.CONFIG_ITEMSELL>();
          // Remembers the current field number so the loop below continues only while the next
          // header repeats that same field.
          int num2 = source.FieldNumber;
          // The first header was already consumed by ReadFieldHeader. TryReadFieldHeader then
          // reads the next header only if it matches num2 and otherwise leaves it for the outer
          // while loop, so a run of consecutive field-1 entries is handled in one pass through
          // this case.
          do
          {
            SubItemToken __item_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing default (null) makes the element Read create a fresh object for each
            // element. The sub-item token limits that Read's header loop to the element's own
            // bytes, so it stops at the element's end instead of consuming the wrapper's remaining
            // fields.
            global::obdelin.CONFIG_ITEMSELL item = Read(default(global::obdelin.CONFIG_ITEMSELL), source);
            global::ProtoBuf.ProtoReader.EndSubItem(__item_token, source);
            items.Add(item);
          }
          while (source.TryReadFieldHeader(num2));
          break;
        }
      }
    }
    // Same empty-message fallback as for the element type: the caller always gets a non-null
    // wrapper.
    if (instance == null) {
      instance = new global::obdelin.CONFIG_ITEMSELL_ARRAY();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes CONFIG_LV as field 1 (id) followed by field 2 (num), then any extension data.
  /// </summary>
  private static void Write(global::obdelin.CONFIG_LV instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::obdelin.CONFIG_LV)) TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_LV), instance.GetType());
    // id is always written, even when 0, so a zero id still costs two bytes: 08 00.
    int num = instance.id;

    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    string s = instance.num;

    // Null and empty strings are both omitted, so a reader cannot tell them apart and gets
    // whatever a new CONFIG_LV holds by default. For example, num "5" is written as 12 01 35:
    // header (2 << 3) | 2 = 18, length 1, then the single character byte.
    if (s != null && s != "") {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes CONFIG_LV with the same lazy-creation loop as CONFIG_ITEMSELL, knowing only fields 1
  /// and 2; every other field number is kept as extension data.
  /// </summary>
  private static global::obdelin.CONFIG_LV Read(global::obdelin.CONFIG_LV instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) instance = new global::obdelin.CONFIG_LV();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          source.AppendExtensionData(instance);
          break;
        case 1: {
          if (instance == null) instance = new global::obdelin.CONFIG_LV();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          instance.id = source.ReadInt32();
          break;
        }
        case 2: {
          if (instance == null) instance = new global::obdelin.CONFIG_LV();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.num = s;
          break;
        }
      }
    }
    if (instance == null) {
      instance = new global::obdelin.CONFIG_LV();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Same framing as the CONFIG_ITEMSELL_ARRAY Write: each element becomes its own length-prefixed
  /// field-1 entry, and a null list writes nothing but the extension data.
  /// </summary>
  private static void Write(global::obdelin.CONFIG_LV_ARRAY instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::obdelin.CONFIG_LV_ARRAY)) TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_LV_ARRAY), instance.GetType());
    if (instance.items != null) {
      foreach (var item in instance.items) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken __item_token = ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        ProtoWriter.EndSubItem(__item_token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes a CONFIG_LV_ARRAY by reading each field-1 sub-message with the CONFIG_LV Read.
  /// </summary>
  private static global::obdelin.CONFIG_LV_ARRAY Read(global::obdelin.CONFIG_LV_ARRAY instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) instance = new global::obdelin.CONFIG_LV_ARRAY();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          source.AppendExtensionData(instance);
          break;
        case 1: {
          if (instance == null) instance = new global::obdelin.CONFIG_LV_ARRAY();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          // An existing list on the instance is reused, so elements decoded here come after any
          // already present.
          var items = instance.items ?? new List<global::obdelin.CONFIG_LV>();
          int num2 = source.FieldNumber;
          do
          {
            SubItemToken __item_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // The sub-item token bounds the nested Read, so its loop ends at this element's length
            // rather than at the end of the wrapper.
            global::obdelin.CONFIG_LV item = Read(default(global::obdelin.CONFIG_LV), source);
            global::ProtoBuf.ProtoReader.EndSubItem(__item_token, source);
            items.Add(item);
          }
          while (source.TryReadFieldHeader(num2));
          break;
        }
      }
    }
    if (instance == null) {
      instance = new global::obdelin.CONFIG_LV_ARRAY();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes CONFIG_MAGICBOX fields 1 through 8: id unconditionally, then each of the seven strings
  /// only when it is non-empty. These field numbers must stay in step with the case labels in the
  /// Read below, or values come back in the wrong members.
  /// </summary>
  private static void Write(global::obdelin.CONFIG_MAGICBOX instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::obdelin.CONFIG_MAGICBOX)) TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_MAGICBOX), instance.GetType());
    int num = instance.id;

    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    string s = instance.name;

    if (s != null && s != "") {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(s, dest);
    }
    // Each string field uses its own local and field number. The header bytes run from 0x1A for
    // field 3 up to (8 << 3) | 2 = 66, that is 0x42, for field 8.
    string s1 = instance.type;

    if (s1 != null && s1 != "") {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(s1, dest);
    }
    string s2 = instance.star;

    if (s2 != null && s2 != "") {
      ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
      ProtoWriter.WriteString(s2, dest);
    }
    string s3 = instance.info;

    if (s3 != null && s3 != "") {
      ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
      ProtoWriter.WriteString(s3, dest);
    }
    string s4 = instance.desc;

    if (s4 != null && s4 != "") {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      ProtoWriter.WriteString(s4, dest);
    }
    string s5 = instance.choose;

    if (s5 != null && s5 != "") {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      ProtoWriter.WriteString(s5, dest);
    }
    string s6 = instance.icon;

    if (s6 != null && s6 != "") {
      ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
      ProtoWriter.WriteString(s6, dest);
    }
    // Extension data goes out after all known fields, so unknown fields from an earlier read are
    // re-emitted at the end of the message.
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes CONFIG_MAGICBOX. Field 1 is a varint and fields 2 through 8 are strings; other numbers
  /// go to extension data.
  /// </summary>
  private static global::obdelin.CONFIG_MAGICBOX Read(global::obdelin.CONFIG_MAGICBOX instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          source.AppendExtensionData(instance);
          break;
        case 1: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          instance.id = source.ReadInt32();
          break;
        }
        case 2: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.name = s;
          break;
        }
        case 3: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.type = s;
          break;
        }
        case 4: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.star = s;
          break;
        }
        case 5: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.info = s;
          break;
        }
        case 6: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.desc = s;
          break;
        }
        case 7: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.choose = s;
          break;
        }
        case 8: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          string s = source.ReadString();

          if (s != null) instance.icon = s;
          break;
        }
      }
    }
    // An empty message still produces a registered, non-null CONFIG_MAGICBOX.
    if (instance == null) {
      instance = new global::obdelin.CONFIG_MAGICBOX();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Each CONFIG_MAGICBOX in the list is written as its own field-1 sub-message, in list order.
  /// </summary>
  private static void Write(global::obdelin.CONFIG_MAGICBOX_ARRAY instance, global::ProtoBuf.ProtoWriter dest) {
    if (instance.GetType() != typeof(global::obdelin.CONFIG_MAGICBOX_ARRAY)) TypeModel.ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_MAGICBOX_ARRAY), instance.GetType());
    // A null list and an empty list produce identical output: no field-1 entries.
    if (instance.items != null) {
      foreach (var item in instance.items) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken __item_token = ProtoWriter.StartSubItem(item, dest);
        Write(item, dest);
        ProtoWriter.EndSubItem(__item_token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Decodes a CONFIG_MAGICBOX_ARRAY. Runs of consecutive field-1 entries are consumed in one pass,
  /// and any other field number goes to extension data.
  /// </summary>
  private static global::obdelin.CONFIG_MAGICBOX_ARRAY Read(global::obdelin.CONFIG_MAGICBOX_ARRAY instance, global::ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX_ARRAY();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          source.AppendExtensionData(instance);
          break;
        case 1: {
          if (instance == null) instance = new global::obdelin.CONFIG_MAGICBOX_ARRAY();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
          // Reuses an existing list on the instance, so decoding into a pre-filled wrapper adds
          // elements after the current ones.
          var items = instance.items ?? new List<global::obdelin.CONFIG_MAGICBOX>();
          int num2 = source.FieldNumber;
          do
          {
            SubItemToken __item_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each element starts from null and is bounded by its sub-item token, so the nested
            // loop stops at the element's length prefix.
            global::obdelin.CONFIG_MAGICBOX item = Read(default(global::obdelin.CONFIG_MAGICBOX), source);
            global::ProtoBuf.ProtoReader.EndSubItem(__item_token, source);
            items.Add(item);
          }
          while (source.TryReadFieldHeader(num2));
          break;
        }
      }
    }
    // Returns a non-null wrapper even for an empty message.
    if (instance == null) {
      instance = new global::obdelin.CONFIG_MAGICBOX_ARRAY();
      global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
  }
}
}
