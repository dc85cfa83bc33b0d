/*
 * Serializes a set of configuration row types and their list wrappers with protobuf-net, inside a
 * TypeModel subclass, using explicit per-field code. Each Read walks field headers until the
 * reader reports the end of the current message. It creates the target object on the first field,
 * registers it with NoteObject, and copies unknown tags into the object's extension data. Each
 * Write rejects subclasses, emits known fields in tag order, then appends that stored extension
 * data so unknown fields survive a round trip. The wrapper readers and writers nest one row per
 * field-1 sub-message by calling the matching row Read or Write between StartSubItem and
 * EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.rg
{
	public sealed partial class ProtobufSerializer : TypeModel
	{
		/// <summary>
		/// Fills the passed instance when there is one, otherwise builds a new one. Because of the
		/// final null check, a message with no fields still yields a new object, so the result is
		/// never null.
		/// </summary>
		static private global::obdelin.CONFIG_BUILDLV Read(global::obdelin.CONFIG_BUILDLV instance, ProtoBuf.ProtoReader source)
		{int num;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
			// which ends the loop. A repeated tag simply overwrites the earlier value, so the last
			// occurrence wins.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				// Each case creates the object only when it is first needed, so NoteObject
				// registers it before any value is assigned. From tag 3 on, tags follow a pattern
				// for N from 1 to 11: goldN is tag 3N, the need string is 3N+1 and levelN is 3N+2.
				// For example, tag 35 is level11.
				case 1: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lv = source.ReadInt32(); break;
				case 2: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.desc = source.ReadString(); break;
				// gold1 alone is read as a varint Int32; gold2 onward (tag 6, 9, 12 and so on) are
				// read as strings.
				case 3: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold1 = source.ReadInt32(); break;
				case 4: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lv1need1 = source.ReadString(); break;
				case 5: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level1 = source.ReadString(); break;
				case 6: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold2 = source.ReadString(); break;
				case 7: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed2 = source.ReadString(); break;
				case 8: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level2 = source.ReadString(); break;
				case 9: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold3 = source.ReadString(); break;
				case 10: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed3 = source.ReadString(); break;
				case 11: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level3 = source.ReadString(); break;
				case 12: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold4 = source.ReadString(); break;
				case 13: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed4 = source.ReadString(); break;
				case 14: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level4 = source.ReadString(); break;
				case 15: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold5 = source.ReadString(); break;
				case 16: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed5 = source.ReadString(); break;
				case 17: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level5 = source.ReadString(); break;
				case 18: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold6 = source.ReadString(); break;
				case 19: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed6 = source.ReadString(); break;
				case 20: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level6 = source.ReadString(); break;
				case 21: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold7 = source.ReadString(); break;
				case 22: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed7 = source.ReadString(); break;
				case 23: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level7 = source.ReadString(); break;
				case 24: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold8 = source.ReadString(); break;
				case 25: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed8 = source.ReadString(); break;
				case 26: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level8 = source.ReadString(); break;
				case 27: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold9 = source.ReadString(); break;
				case 28: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed9 = source.ReadString(); break;
				case 29: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level9 = source.ReadString(); break;
				case 30: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold10 = source.ReadString(); break;
				case 31: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed10 = source.ReadString(); break;
				case 32: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level10 = source.ReadString(); break;
				case 33: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.gold11 = source.ReadString(); break;
				case 34: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.lvneed11 = source.ReadString(); break;
				case 35: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};instance.level11 = source.ReadString(); break;
				// Tags with no case here, including any above 35, are kept as extension data on
				// the instance rather than skipped, which is why the instance must exist first.
				default:
                  if(instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};
                  source.AppendExtensionData(instance);
                  break;
				}
			}
			// Reached when the message had no fields at all; the caller still gets an empty,
			// registered object.
			if(instance == null) {instance = new global::obdelin.CONFIG_BUILDLV();ProtoReader.NoteObject(instance, source);};
			return instance;
		}
		/// <summary>
		/// Throws through ThrowUnexpectedSubtype before anything is written when the runtime type
		/// is a subclass. A null items list writes no rows but still appends extension data.
		/// </summary>
		static private void Write(global::obdelin.CONFIG_BUILDLV_ARRAY instance, ProtoBuf.ProtoWriter dest)
		{if(instance.GetType() != typeof(global::obdelin.CONFIG_BUILDLV_ARRAY))
                  ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_BUILDLV_ARRAY), instance.GetType());
if(instance.items != null)
{
IEnumerator<global::obdelin.CONFIG_BUILDLV> en = instance.items.GetEnumerator();
// The explicit enumerator with try/finally behaves like a foreach, so the enumerator is disposed
// even if a row Write throws.
try {
   while (en.MoveNext())
   { var item = en.Current;
// Each row is a length-delimited field 1, with header byte 0x0A = (1 << 3) | 2. StartSubItem and
// EndSubItem bracket the nested Write so the writer can settle the row's length, and the token
// returned by StartSubItem must go back to the matching EndSubItem.
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);var tok = ProtoWriter.StartSubItem((global::obdelin.CONFIG_BUILDLV)item, dest); Write((global::obdelin.CONFIG_BUILDLV)item, dest); ProtoWriter.EndSubItem(tok, dest);
   }
  } finally {
    if (en != null) en.Dispose();
  }
}
             // Runs after the known fields, so unknown fields captured by Read are placed after
             // them in the output.
             ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);}
		/// <summary>
		/// Any tag other than 1 goes to extension data, and an empty message still returns a new
		/// wrapper.
		/// </summary>
		static private global::obdelin.CONFIG_BUILDLV_ARRAY Read(global::obdelin.CONFIG_BUILDLV_ARRAY instance, ProtoBuf.ProtoReader source)
		{int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
                  if(instance == null) {instance = new global::obdelin.CONFIG_BUILDLV_ARRAY();ProtoReader.NoteObject(instance, source);};
{ List<global::obdelin.CONFIG_BUILDLV> list = instance.items;
if(list == null) list = new List<global::obdelin.CONFIG_BUILDLV>();
// Records the tag that opened this run (1), so the do-while below can keep taking consecutive
// rows.
int endField = source.FieldNumber;
// Each pass reads one row from its own sub-message with a null target, so every row is a fresh
// object. TryReadFieldHeader consumes the next header only if it is field 1 again; otherwise the
// loop exits and the outer while reads that header. For three back-to-back rows, this body runs
// three times.
do { SubItemToken tok = ProtoReader.StartSubItem(source); var item = Read((global::obdelin.CONFIG_BUILDLV)null, source); ProtoReader.EndSubItem(tok, source); list.Add(item); } while (source.TryReadFieldHeader(endField));
}
 break;
				default:
                  if(instance == null) {instance = new global::obdelin.CONFIG_BUILDLV_ARRAY();ProtoReader.NoteObject(instance, source);};
                  source.AppendExtensionData(instance);
                  break;
				}
			}
			if(instance == null) {instance = new global::obdelin.CONFIG_BUILDLV_ARRAY();ProtoReader.NoteObject(instance, source);};
			return instance;
		}
		/// <summary>
		/// Each of the seven string members is written only when it is neither null nor empty, so
		/// null and "" produce the same bytes. For example, id "a" with every other member empty
		/// emits only header 0x0A, length 1 and the single character byte.
		/// </summary>
		static private void Write(global::obdelin.CONFIG_BUSSINESS instance, ProtoBuf.ProtoWriter dest)
		{if(instance.GetType() != typeof(global::obdelin.CONFIG_BUSSINESS))
                  ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_BUSSINESS), instance.GetType());
// One String local is reused to hold each member's value before its check.
String val = instance.id;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(1, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
val = instance.info;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
val = instance.talk;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
val = instance.brows;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(4, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
val = instance.bubble;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(5, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
val = instance.up;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(6, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
// The @ prefix escapes the C# keyword so the member can be named default; it is tag 7.
val = instance.@default;
             if(val != null && val != "") {ProtoWriter.WriteFieldHeader(7, WireType.String, dest);ProtoWriter.WriteString(val,dest);}
             ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);}
		/// <summary>
		/// Tags 1 to 7 assign the same string members the Write above emits. A member skipped on
		/// write keeps whatever the target already held.
		/// </summary>
		static private global::obdelin.CONFIG_BUSSINESS Read(global::obdelin.CONFIG_BUSSINESS instance, ProtoBuf.ProtoReader source)
		{int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.id = source.ReadString(); break;
				case 2: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.info = source.ReadString(); break;
				case 3: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.talk = source.ReadString(); break;
				case 4: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.brows = source.ReadString(); break;
				case 5: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.bubble = source.ReadString(); break;
				case 6: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.up = source.ReadString(); break;
				case 7: if((object)instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};instance.@default = source.ReadString(); break;
				default:
                  if(instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};
                  source.AppendExtensionData(instance);
                  break;
				}
			}
			if(instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS();ProtoReader.NoteObject(instance, source);};
			return instance;
		}
		/// <summary>
		/// Uses the same row layout as the CONFIG_BUILDLV_ARRAY writer, with each CONFIG_BUSSINESS
		/// as a field-1 sub-message.
		/// </summary>
		static private void Write(global::obdelin.CONFIG_BUSSINESS_ARRAY instance, ProtoBuf.ProtoWriter dest)
		{if(instance.GetType() != typeof(global::obdelin.CONFIG_BUSSINESS_ARRAY))
                  ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_BUSSINESS_ARRAY), instance.GetType());
if(instance.items != null)
{
IEnumerator<global::obdelin.CONFIG_BUSSINESS> en = instance.items.GetEnumerator();
try {
   while (en.MoveNext())
   { var item = en.Current;
// Each iteration writes the same 0x0A header, so rows appear back to back and the reader's inner
// do-while can take them in one run.
ProtoWriter.WriteFieldHeader(1, WireType.String, dest);var tok = ProtoWriter.StartSubItem((global::obdelin.CONFIG_BUSSINESS)item, dest); Write((global::obdelin.CONFIG_BUSSINESS)item, dest); ProtoWriter.EndSubItem(tok, dest);
   }
  } finally {
    if (en != null) en.Dispose();
  }
}
             ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);}
		/// <summary>
		/// Reads rows and extension data the same way as the CONFIG_BUILDLV_ARRAY reader, but with
		/// CONFIG_BUSSINESS rows.
		/// </summary>
		static private global::obdelin.CONFIG_BUSSINESS_ARRAY Read(global::obdelin.CONFIG_BUSSINESS_ARRAY instance, ProtoBuf.ProtoReader source)
		{int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
                  if(instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS_ARRAY();ProtoReader.NoteObject(instance, source);};
{ List<global::obdelin.CONFIG_BUSSINESS> list = instance.items;
if(list == null) list = new List<global::obdelin.CONFIG_BUSSINESS>();
int endField = source.FieldNumber;
// Consecutive field-1 rows are read in this inner loop. A field-1 row that appears after some
// other tag starts a new pass through case 1, which begins again from instance.items.
do { SubItemToken tok = ProtoReader.StartSubItem(source); var item = Read((global::obdelin.CONFIG_BUSSINESS)null, source); ProtoReader.EndSubItem(tok, source); list.Add(item); } while (source.TryReadFieldHeader(endField));
}
 break;
				default:
                  if(instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS_ARRAY();ProtoReader.NoteObject(instance, source);};
                  source.AppendExtensionData(instance);
                  break;
				}
			}
			if(instance == null) {instance = new global::obdelin.CONFIG_BUSSINESS_ARRAY();ProtoReader.NoteObject(instance, source);};
			return instance;
		}
		/// <summary>
		/// The exact-type check runs first, as in the other writers. Fields are then emitted in tag
		/// order 1 to 5, followed by extension data.
		/// </summary>
		static private void Write(global::obdelin.CONFIG_CAPACITY instance, ProtoBuf.ProtoWriter dest)
		{if(instance.GetType() != typeof(global::obdelin.CONFIG_CAPACITY))
                  ThrowUnexpectedSubtype(typeof(global::obdelin.CONFIG_CAPACITY), instance.GetType());
// id is always written, even when it is 0. Tag 1 with WireType.Variant gives header byte 0x08, so
// id 5 becomes 0x08 0x05. A negative id is sign-extended to a ten-byte varint.
int val = instance.id;
             ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteInt32(val, dest);
String val0 = instance.need1;
             // need1 and need2 are skipped when null or empty.
             if(val0 != null && val0 != "") {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);ProtoWriter.WriteString(val0,dest);}
val0 = instance.capacity1;
             // capacity1 and capacity2 are checked only for null, so "" is still written as tag 3
             // with length 0, and Read assigns it back as an empty string.
             if(val0 != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);ProtoWriter.WriteString(val0,dest);}
val0 = instance.need2;
             if(val0 != null && val0 != "") {ProtoWriter.WriteFieldHeader(4, WireType.String, dest);ProtoWriter.WriteString(val0,dest);}
val0 = instance.capacity2;
             if(val0 != null) {ProtoWriter.WriteFieldHeader(5, WireType.String, dest);ProtoWriter.WriteString(val0,dest);}
             ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);}
		/// <summary>
		/// Tag 1 reads id as Int32 and tags 2 to 5 read strings. A record from the Write above
		/// therefore returns all written members unchanged. A need field skipped as empty keeps the
		/// target's existing value.
		/// </summary>
		static private global::obdelin.CONFIG_CAPACITY Read(global::obdelin.CONFIG_CAPACITY instance, ProtoBuf.ProtoReader source)
		{int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1: if((object)instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};instance.id = source.ReadInt32(); break;
				case 2: if((object)instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};instance.need1 = source.ReadString(); break;
				case 3: if((object)instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};instance.capacity1 = source.ReadString(); break;
				case 4: if((object)instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};instance.need2 = source.ReadString(); break;
				case 5: if((object)instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};instance.capacity2 = source.ReadString(); break;
				// Unknown tags are stored on the instance so the Write above can append them
				// again.
				default:
                  if(instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};
                  source.AppendExtensionData(instance);
                  break;
				}
			}
			// Reached only for a message with no fields. Since Write always emits id, such a
			// message does not come from a record written by that method.
			if(instance == null) {instance = new global::obdelin.CONFIG_CAPACITY();ProtoReader.NoteObject(instance, source);};
			return instance;
		}
	}

}
