/*
 * Hand-written protobuf-net read and write routines for two config record types and their list
 * wrappers, built on the library's `ProtoWriter` and `ProtoReader`. Each `Write` checks for an
 * exact runtime type, then emits fields in ascending field-number order and appends any stored
 * extension data. Each `Read` loops over field headers until the reader reports the end of the
 * current message, creating the target object lazily and routing unrecognised fields into
 * extension data. The array routines nest element messages: they call the element `Write` between
 * `StartSubItem` and `EndSubItem`, or call the element `Read` with a null target so that each
 * element comes back as a fresh object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace com.rg
{
  public sealed partial class ProtobufSerializer : TypeModel
  {
    /// <summary>
    /// Static, so one dictionary keyed by `Type` is shared by every instance of this serializer.
    /// </summary>
    static readonly Dictionary<Type, int> knownTypes;
    /// <summary>
    /// Serialises the record with `id` as field 1, then fields 2 to 21 for the string members, in
    /// that order.
    /// </summary>
    static void Write(obdelin.CONFIG_ACT_FIELD obj, ProtoBuf.ProtoWriter dest)
    {
      // A subclass would be written as the base type and lose its extra members, so any runtime
      // type other than the exact class is rejected through `ThrowUnexpectedSubtype`.
      if(obj.GetType() != typeof(obdelin.CONFIG_ACT_FIELD))
        ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ACT_FIELD), obj.GetType());
      int num;
      // `id` is written unconditionally, even when it is 0. For id 0 the bytes are the header 0x08
      // (field 1 shifted left 3, wire type 0) followed by the varint 0x00.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num = obj.id, dest);
      string str;
      // Null and empty strings are both skipped, so neither reaches the stream. Reading the bytes
      // back leaves such a member at whatever value a newly constructed object holds. For a
      // non-empty `name` the header byte is 0x12 (2<<3 | 2), followed by a length prefix and the
      // UTF-8 bytes.
      if((str = obj.name) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.desc) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.num) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.mapname) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.build) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.unlock) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.size) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.map) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.mapmain) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.start) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.end) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.unlockText) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.gifttype) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.gift) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      // From field 16 onward the tag no longer fits in one byte: (16<<3)|2 = 130 encodes as the
      // varint 0x82 0x01.
      if((str = obj.sfight) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.boss) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.illustration) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.fog) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.pics) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.picb) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      // Unknown fields captured when the object was read are emitted after the known ones, so data
      // from newer schemas survives a read and write round trip.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// `obj` may be null, and callers nesting this record pass null. The object is created the
    /// first time any field arrives, or at the end if none did. Fields may arrive in any order. A
    /// repeated field number overwrites the earlier value, so the last one wins.
    /// </summary>
    static obdelin.CONFIG_ACT_FIELD Read(obdelin.CONFIG_ACT_FIELD obj, ProtoBuf.ProtoReader source)
    {
      int num;
      // `ReadFieldHeader` returns 0 at the end of the stream or at the end of the current
      // sub-item, which is what stops the loop for nested elements.
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          case 1:
            // `NoteObject` registers the new instance with the reader right after construction,
            // before any member is filled. Skipping it would break protobuf-net's reference
            // tracking for this object.
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            int num2;
            // Field 1 is read as a signed 32-bit varint, matching the `WriteInt32` and `Variant`
            // wire type used by `Write`.
            obj.id = num2 = source.ReadInt32();
            break;
          case 2:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            string str;
            // A null result leaves the member unchanged rather than clearing it, so a supplied
            // `obj` keeps its earlier value in that case.
            if((str = source.ReadString()) != null)
              obj.name = str;
            break;
          case 3:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.desc = str;
            break;
          case 4:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.num = str;
            break;
          case 5:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.mapname = str;
            break;
          case 6:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.build = str;
            break;
          case 7:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.unlock = str;
            break;
          case 8:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.size = str;
            break;
          case 9:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.map = str;
            break;
          case 10:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.mapmain = str;
            break;
          case 11:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.start = str;
            break;
          case 12:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.end = str;
            break;
          case 13:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.unlockText = str;
            break;
          case 14:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.gifttype = str;
            break;
          case 15:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.gift = str;
            break;
          case 16:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.sfight = str;
            break;
          case 17:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.boss = str;
            break;
          case 18:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.illustration = str;
            break;
          case 19:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.fog = str;
            break;
          case 20:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.pics = str;
            break;
          case 21:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.picb = str;
            break;
          // Any field number outside 1 to 21 lands here. It still forces object creation so the
          // extension data has a home.
          default:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_FIELD();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            // Copies the raw field into the object's extension storage instead of discarding it.
            // The matching `Write` re-emits it through `AppendExtensionData`.
            source.AppendExtensionData(obj);
            break;
        }
      }
      // Reached when the message held no fields at all, for example a zero-length sub-item. The
      // caller gets a default instance, never null.
      if(obj==null) {
        obj = new obdelin.CONFIG_ACT_FIELD();
        ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
    /// <summary>
    /// Writes each list entry as a repeated field 1, each one its own length-delimited sub-message.
    /// A null `items` list writes no entries.
    /// </summary>
    static void Write(obdelin.CONFIG_ACT_FIELD_ARRAY obj, ProtoBuf.ProtoWriter dest)
    {
      // Same exact-type rule as the element writer. A subclass of the wrapper is refused.
      if(obj.GetType() != typeof(obdelin.CONFIG_ACT_FIELD_ARRAY))
        ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ACT_FIELD_ARRAY), obj.GetType());
      List<obdelin.CONFIG_ACT_FIELD> list;
      if((list = obj.items) != null)
      {
        List<obdelin.CONFIG_ACT_FIELD>.Enumerator enumerator = list.GetEnumerator();
        while(enumerator.MoveNext())
        {
          obdelin.CONFIG_ACT_FIELD current = enumerator.Current;
          // Wire type `String` marks a length-delimited payload. Here the header byte is 0x0A
          // (1<<3 | 2) before every element.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          // `StartSubItem` opens a length-prefixed region. The element's fields are written inside
          // it, and `EndSubItem` closes it with the same token, so calls must pair in this order.
          // The element `Write` dereferences `current` for its type check, so the list is expected
          // to hold no null entries.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Extension data of the wrapper itself comes after all elements.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads repeated field 1 entries as sub-messages, one element per occurrence. Other field
    /// numbers are kept as extension data.
    /// </summary>
    static obdelin.CONFIG_ACT_FIELD_ARRAY Read(obdelin.CONFIG_ACT_FIELD_ARRAY obj, ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          // The braces give this case its own scope for `value`, `token` and `item`.
          case 1:
          {
            if(obj==null)
            {
              obj = new obdelin.CONFIG_ACT_FIELD_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            List<obdelin.CONFIG_ACT_FIELD> value;
            // Reuses an existing list on a supplied object, otherwise starts a new one.
            if((value = obj.items) == null)
              value = new List<obdelin.CONFIG_ACT_FIELD>();
            // The current field number is captured before the loop so `TryReadFieldHeader` can
            // test whether the next header repeats it.
            int fieldNumber = source.FieldNumber;
            // Each pass reads one length-delimited element. `StartSubItem` limits the reader to
            // that element's bytes, so the element `Read` stops at its end, and `EndSubItem`
            // restores the outer limit. `TryReadFieldHeader` consumes the next header only when it
            // is field 1 again. Three back-to-back entries are therefore handled in one visit to
            // this case. A field 1 that appears after some other field returns through the outer
            // loop.
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes every element a new object rather than overwriting a shared
              // one.
              obdelin.CONFIG_ACT_FIELD item = Read((obdelin.CONFIG_ACT_FIELD) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              value.Add(item);
            } while(source.TryReadFieldHeader(fieldNumber));
            break;
          }
          // Unknown wrapper fields are preserved, the same way the element reader preserves them.
          default:
            if(obj==null)
            {
              obj = new obdelin.CONFIG_ACT_FIELD_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
            break;
        }
      }
      // An empty wrapper message still produces an instance, so the caller never receives null.
      if(obj==null)
      {
        obj = new obdelin.CONFIG_ACT_FIELD_ARRAY();
        ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
    /// <summary>
    /// Same layout as the other record writer: `id` as field 1 is always written, followed by ten
    /// optional string members as fields 2 to 11.
    /// </summary>
    static void Write(obdelin.CONFIG_ACT_SHOP obj, ProtoBuf.ProtoWriter dest)
    {
      if(obj.GetType() != typeof(obdelin.CONFIG_ACT_SHOP))
        ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ACT_SHOP), obj.GetType());
      int num;
      // With id 5 this emits 0x08 0x05. The header is written even for id 0, so a reader always
      // sees field 1.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num = obj.id, dest);
      string str;
      // Strings that are null or empty are left out, for every member below as well. Only
      // non-empty values cost bytes on the wire.
      if((str = obj.itemid) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.name) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.type) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.star) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.price) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.times) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.num) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.refresh) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.btime) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      if((str = obj.etime) != null && str != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(str, dest);
      }
      // Re-emits unrecognised fields captured by a previous `Read`, after the known fields.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 11 in any order into a lazily created object. Later duplicates overwrite
    /// earlier ones, and a null `obj` is allowed.
    /// </summary>
    static obdelin.CONFIG_ACT_SHOP Read(obdelin.CONFIG_ACT_SHOP obj, ProtoBuf.ProtoReader source)
    {
      int num;
      // The loop ends when the reader reports no further header within the current message or
      // sub-item.
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          // Each case first makes sure an object exists and is registered with `NoteObject`, then
          // assigns its member.
          case 1:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            int num2;
            obj.id = num2 = source.ReadInt32();
            break;
          case 2:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            string str;
            if((str = source.ReadString()) != null)
              obj.itemid = str;
            break;
          case 3:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.name = str;
            break;
          case 4:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.type = str;
            break;
          case 5:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.star = str;
            break;
          case 6:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.price = str;
            break;
          case 7:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.times = str;
            break;
          case 8:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.num = str;
            break;
          case 9:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.refresh = str;
            break;
          case 10:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.btime = str;
            break;
          case 11:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            if((str = source.ReadString()) != null)
              obj.etime = str;
            break;
          // Numbers above 11, or any unlisted number, go to extension storage so they can be
          // written back unchanged.
          default:
            if(obj==null) {
              obj = new obdelin.CONFIG_ACT_SHOP();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
            break;
        }
      }
      // Guarantees a non-null result even for a message with no fields.
      if(obj==null) {
        obj = new obdelin.CONFIG_ACT_SHOP();
        ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
    /// <summary>
    /// Same scheme as the other list writer: every entry is a repeated field 1 wrapped in its own
    /// length-prefixed sub-item.
    /// </summary>
    static void Write(obdelin.CONFIG_ACT_SHOP_ARRAY obj, ProtoBuf.ProtoWriter dest)
    {
      if(obj.GetType() != typeof(obdelin.CONFIG_ACT_SHOP_ARRAY))
        ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ACT_SHOP_ARRAY), obj.GetType());
      List<obdelin.CONFIG_ACT_SHOP> list;
      // A null list writes nothing for field 1. Each element must be non-null, because the element
      // writer reads its runtime type.
      if((list = obj.items) != null)
      {
        List<obdelin.CONFIG_ACT_SHOP>.Enumerator enumerator = list.GetEnumerator();
        while(enumerator.MoveNext())
        {
          obdelin.CONFIG_ACT_SHOP current = enumerator.Current;
          // Header 0x0A is written before each element. The `StartSubItem`/`EndSubItem` pair must
          // enclose exactly one element `Write`.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
          Write(current, dest);
          ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // The wrapper's own extension data is written last.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Collects consecutive field 1 sub-messages into elements and keeps other fields as extension
    /// data. A null `obj` is created on demand.
    /// </summary>
    static obdelin.CONFIG_ACT_SHOP_ARRAY Read(obdelin.CONFIG_ACT_SHOP_ARRAY obj, ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          case 1:
          {
            if(obj==null)
            {
              obj = new obdelin.CONFIG_ACT_SHOP_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            List<obdelin.CONFIG_ACT_SHOP> value;
            if((value = obj.items) == null)
              value = new List<obdelin.CONFIG_ACT_SHOP>();
            // Kept so the inner loop only continues while the very next header is the same
            // repeated field.
            int fieldNumber = source.FieldNumber;
            // One sub-item per pass. The token from `StartSubItem` must be handed back to
            // `EndSubItem` so the reader's length limit is restored before the next header is
            // tried.
            do {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // A null target yields an independent element per entry. An empty sub-item still
              // gives a default element, never null.
              obdelin.CONFIG_ACT_SHOP item = Read((obdelin.CONFIG_ACT_SHOP) null, source);
              ProtoBuf.ProtoReader.EndSubItem(token, source);
              value.Add(item);
            } while(source.TryReadFieldHeader(fieldNumber));
            break;
          }
          // Unknown fields on the wrapper are kept for a later `Write`.
          default:
            if(obj==null)
            {
              obj = new obdelin.CONFIG_ACT_SHOP_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
            break;
        }
      }
      // An input with no fields still returns a new, registered wrapper.
      if(obj==null)
      {
        obj = new obdelin.CONFIG_ACT_SHOP_ARRAY();
        ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
  }
}
