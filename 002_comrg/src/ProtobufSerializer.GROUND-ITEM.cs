/*
 * Hand-written protobuf-net read and write routines for three record types: ground entries, a
 * container holding a list of ground entries, and item entries. Each Read loops over field headers
 * until the current message ends, creates its target object lazily on the first field seen, and
 * dispatches on the field number, sending unknown numbers to extension data. The container Read
 * reads each list element as a length-limited sub-message and hands it to the ground-entry Read.
 * The Write methods emit fields in ascending number order and append extension data last.
 */
namespace com.rg{
using System;
using System.Collections;
using System.Collections.Generic;


using ProtoBuf;
using ProtoBuf.Meta;
sealed public partial class ProtobufSerializer: TypeModel
{
	/// <summary>
	/// Fills obj from the reader, or builds a new one when obj is null. Fields 1 and 8 are varint
	/// integers, fields 2–7 and 9–17 are strings, and every other number goes to extension data.
	/// The loop stops when ReadFieldHeader returns 0. That happens at the end of the stream, or at
	/// the limit set by StartSubItem when this is called for a list element.
	/// </summary>
	static obdelin.CONFIG_GROUND Read(obdelin.CONFIG_GROUND obj, ProtoReader reader)
	{
		int num;
		int count;
		string str;
		// The field header cast to int selects the case. A result of 0 or less ends reading of
		// this message.
		while ((num = ((int)(reader.ReadFieldHeader())))>0)
		switch (num) {
		// Unknown field numbers are stored on obj's extension data instead of being skipped.
		// Storing them needs an existing instance, so the lazy creation runs first.
		default:
			// This creation block is repeated in every case, so the object exists only once a
			// field has been seen. NoteObject registers the new instance with the reader before
			// any value is stored in it.
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			reader.AppendExtensionData(obj);
			break;
		case 1:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			// Field 1 is read as a 32-bit varint into id. count is only scratch space shared with
			// field 8.
			count = reader.ReadInt32();
			obj.id = count;
			break;
		case 2:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			// Only a non-null result overwrites name. The same guard is used for every string
			// field, so a value already on a passed-in obj is otherwise kept.
			if(str != null)
				obj.name = str;
			break;
		case 3:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.desc = str;
			break;
		case 4:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.icon = str;
			break;
		case 5:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.function = str;
			break;
		case 6:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.locked = str;
			break;
		case 7:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.walk = str;
			break;
		case 8:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			// Field 8 is the only other integer field and is stored in type.
			count = reader.ReadInt32();
			obj.type = count;
			break;
		case 9:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.iconsize = str;
			break;
		case 10:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.buildoffset = str;
			break;
		case 11:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.iconmap = str;
			break;
		case 12:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.afterwar = str;
			break;
		case 13:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.builddi = str;
			break;
		case 14:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.turn = str;
			break;
		case 15:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.size = str;
			break;
		case 16:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.click = str;
			break;
		case 17:
			if (obj==null) {
				obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			str = reader.ReadString();
			if(str != null)
				obj.iconteam = str;
			break;
		}
		// Reached when the message had no fields at all, so obj may still be null. A default
		// instance is created and registered so the caller never gets null. For example, a
		// zero-length list element becomes a default CONFIG_GROUND in the container's list.
		if (obj==null) {
			obdelin.CONFIG_GROUND newObj = new obdelin.CONFIG_GROUND();
			ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes the container as repeated field 1. Each element is length-delimited, and a null
	/// list writes no field 1 at all.
	/// </summary>
	static void Write(obdelin.CONFIG_GROUND_ARRAY obj, ProtoWriter writer)
	{
		// The type check is exact, so a subclass instance throws instead of being written with
		// only the base fields.
		if (((object) obj.GetType()) != typeof(obdelin.CONFIG_GROUND_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_GROUND_ARRAY), obj.GetType());
		List<obdelin.CONFIG_GROUND> tmp6 = obj.items;
		if (tmp6 != null)
			foreach (obdelin.CONFIG_GROUND tmp7 in ((IEnumerable<obdelin.CONFIG_GROUND>) tmp6)) {
				// Each element gets its own header with wire type String. StartSubItem and
				// EndSubItem bracket the element body so its length prefix matches the bytes
				// written by the nested Write. The order header, start, body, end must stay as it
				// is.
				ProtoBuf.ProtoWriter.WriteFieldHeader((int) 1, WireType.String, (ProtoBuf.ProtoWriter) writer);
				SubItemToken tmp12 = ProtoBuf.ProtoWriter.StartSubItem((object) tmp7, (ProtoBuf.ProtoWriter) writer);
				Write(tmp7, writer);
				ProtoBuf.ProtoWriter.EndSubItem((SubItemToken)tmp12, (ProtoBuf.ProtoWriter)writer);
			}
		// Extension data held on the container is written after the list, so unknown fields kept
		// on read come out again.
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) obj, (ProtoBuf.ProtoWriter)writer);
	}
	/// <summary>
	/// Reads the container. Field 1 holds ground entries, and any other number is kept as extension
	/// data. An empty message still yields a new empty container rather than null.
	/// </summary>
	static obdelin.CONFIG_GROUND_ARRAY Read(obdelin.CONFIG_GROUND_ARRAY obj, ProtoReader reader)
	{
		int num;
		while ((num = ((int)(reader.ReadFieldHeader())))>0)
		switch (num) {
		default:
			if (obj==null) {
				obdelin.CONFIG_GROUND_ARRAY newObj = new obdelin.CONFIG_GROUND_ARRAY();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			reader.AppendExtensionData(obj);
			break;
		case 1:
			if (obj==null) {
				obdelin.CONFIG_GROUND_ARRAY newObj = new obdelin.CONFIG_GROUND_ARRAY();
				ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
				obj = newObj;
			}
			// When obj already carries an items list, new elements are appended to it rather than
			// replacing it.
			List<obdelin.CONFIG_GROUND> tmp10 = obj.items;
			if (tmp10 == null) {
				tmp10 = new List<obdelin.CONFIG_GROUND>();
			}
			// The current field number is saved for the do/while below. TryReadFieldHeader
			// consumes the next header only when it carries that same number. For example, three
			// consecutive field-1 entries are read in one pass of this case. A different number
			// ends the inner loop and is handled by the outer while.
			int tmp11 = ((int)(reader.FieldNumber));
			do {
				List<obdelin.CONFIG_GROUND> list = tmp10;
				// StartSubItem limits the reader to this element's length, so the nested Read sees
				// field number 0 at the element end. EndSubItem then moves past it. Passing null
				// makes each element a fresh instance.
				SubItemToken token = ProtoBuf.ProtoReader.StartSubItem((ProtoBuf.ProtoReader)reader);
				obdelin.CONFIG_GROUND item = Read((obdelin.CONFIG_GROUND)null, reader);
				ProtoBuf.ProtoReader.EndSubItem((SubItemToken)token, (ProtoBuf.ProtoReader)reader);
				list.Add(item);
			} while (reader.TryReadFieldHeader((int)tmp11));
			break;
		}
		if (obj==null) {
			obdelin.CONFIG_GROUND_ARRAY newObj = new obdelin.CONFIG_GROUND_ARRAY();
			ProtoBuf.ProtoReader.NoteObject((object) newObj, (ProtoBuf.ProtoReader)reader);
			obj = newObj;
		}
		return obj;
	}
	/// <summary>
	/// Serializes an item record in field order 1 to 33 and rejects subclasses with the same exact
	/// type check. Fields 1 (id) and 9 (cansell) are always written, even when zero. Other integers
	/// are written only when non-zero, and strings only when neither null nor empty. A record whose
	/// fields are all default therefore encodes to just two varint fields, id 0 and cansell 0.
	/// </summary>
	static void Write(obdelin.CONFIG_ITEM obj, ProtoWriter writer)
	{
		if (((object) obj.GetType()) != typeof(obdelin.CONFIG_ITEM)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ITEM), obj.GetType());
		int tmp13 = ((int)(obj.id));
		// id is written unconditionally as a varint, with no zero check.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
		ProtoBuf.ProtoWriter.WriteInt32((int)tmp13, (ProtoBuf.ProtoWriter)writer);
		string tmp14 = obj.name;
		// Both null and the empty string are skipped, so neither puts bytes on the wire. The same
		// rule applies to every string field below.
		if(tmp14 != null)
		if(tmp14 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 2, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp14, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp15 = obj.type;
		if(tmp15 != null)
		if(tmp15 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 3, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp15, (ProtoBuf.ProtoWriter)writer);
		}
		// gift and the integer fields after it are omitted when zero, so a reader leaves them at
		// their default.
		int tmp16 = ((int)(obj.gift));
		if(tmp16 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)4, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp16, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp17 = obj.info;
		if(tmp17 != null)
		if(tmp17 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 5, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp17, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp18 = obj.desc;
		if(tmp18 != null)
		if(tmp18 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 6, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp18, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp19 = obj.star;
		if(tmp19 != null)
		if(tmp19 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 7, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp19, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp20 = obj.price;
		if(tmp20 != null)
		if(tmp20 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 8, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp20, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp21 = ((int)(obj.cansell));
		// cansell is the second field written without a zero check, matching the handling of id.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)9, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
		ProtoBuf.ProtoWriter.WriteInt32((int)tmp21, (ProtoBuf.ProtoWriter)writer);
		string tmp22 = obj.icon;
		if(tmp22 != null)
		if(tmp22 != "")
		{
			// Field 10 resumes the string rule after the two integer fields at 4 and 9.
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 10, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp22, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp23 = obj.bosom;
		if(tmp23 != null)
		if(tmp23 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 11, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp23, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp24 = obj.lvl;
		if(tmp24 != null)
		if(tmp24 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 12, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp24, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp25 = obj.maketext;
		if(tmp25 != null)
		if(tmp25 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 13, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp25, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp26 = obj.need;
		if(tmp26 != null)
		if(tmp26 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 14, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp26, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp27 = obj.item;
		if(tmp27 != null)
		if(tmp27 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 15, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp27, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp28 = obj.typesell;
		if(tmp28 != null)
		if(tmp28 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 16, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp28, (ProtoBuf.ProtoWriter)writer);
		}
		// Fields 17 through 30 are consecutive integers, each omitted when zero. Keeping them
		// ascending preserves the order the reader expects on the wire.
		int tmp29 = ((int)(obj.silver));
		if(tmp29 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)17, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp29, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp30 = ((int)(obj.gold));
		if(tmp30 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)18, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp30, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp31 = ((int)(obj.itemlv));
		if(tmp31 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)19, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp31, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp32 = ((int)(obj.hotitem));
		if(tmp32 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)20, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp32, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp33 = ((int)(obj.sale));
		if(tmp33 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)21, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp33, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp34 = ((int)(obj.goodst));
		if(tmp34 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)22, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp34, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp35 = ((int)(obj.orderexp));
		if(tmp35 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)23, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp35, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp36 = ((int)(obj.ordergold));
		if(tmp36 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)24, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp36, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp37 = ((int)(obj.ordernum));
		if(tmp37 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)25, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp37, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp38 = ((int)(obj.atknum));
		if(tmp38 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)26, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp38, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp39 = ((int)(obj.shoptype));
		if(tmp39 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)27, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp39, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp40 = ((int)(obj.shopnum));
		if(tmp40 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)28, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp40, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp41 = ((int)(obj.priceh));
		if(tmp41 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)29, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp41, (ProtoBuf.ProtoWriter)writer);
		}
		int tmp42 = ((int)(obj.coefficient));
		if(tmp42 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int)30, WireType.Variant, (ProtoBuf.ProtoWriter)writer);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp42, (ProtoBuf.ProtoWriter)writer);
		}
		// Fields 31 to 33 return to strings under the null-or-empty skip.
		string tmp43 = obj.drop;
		if(tmp43 != null)
		if(tmp43 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 31, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp43, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp44 = obj.stacking;
		if(tmp44 != null)
		if(tmp44 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 32, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp44, (ProtoBuf.ProtoWriter)writer);
		}
		string tmp45 = obj.iconteam;
		if(tmp45 != null)
		if(tmp45 != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader((int) 33, WireType.String, (ProtoBuf.ProtoWriter) writer);
			ProtoBuf.ProtoWriter.WriteString(tmp45, (ProtoBuf.ProtoWriter)writer);
		}
		// Extension data attached to obj is appended after every known field, so unknown field
		// numbers kept on read are written back out.
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible) obj, (ProtoBuf.ProtoWriter)writer);
	}
}
}
