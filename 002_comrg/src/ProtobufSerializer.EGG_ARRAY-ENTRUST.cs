/*
 * Serializes and deserializes configuration records and their list wrappers in protocol buffer
 * wire format, as Write and Read overloads on a partial TypeModel subclass. Each array type's list
 * is written as repeated field 1. Every entry is framed as a length-delimited sub-item whose body
 * comes from the record's own Write overload. Reading mirrors this: it opens a sub-item, calls the
 * matching Read overload with null, and adds the result. Readers create their target lazily on the
 * first field, keep unknown fields as extension data, and build an empty instance when given null
 * and no field arrives. Writers append that extension data after the known fields.
 */
using obdelin;

using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.rg {
	public sealed partial class ProtobufSerializer : TypeModel {

		/// <summary>
		/// Writes the egg list as repeated field 1 with one header per entry. A null list emits no
		/// list field at all, only the extension data.
		/// </summary>
		private static void Write(obdelin.CONFIG_EGG_ARRAY obj, ProtoWriter writer) {
			// Only the exact type is accepted; an instance of a derived type is handed to
			// ThrowUnexpectedSubtype before any byte is written.
			if(obj.GetType() != typeof(obdelin.CONFIG_EGG_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_EGG_ARRAY), obj.GetType());
			List<obdelin.CONFIG_EGG> items = obj.items;
			if(items != null) {
				List<obdelin.CONFIG_EGG>.Enumerator enumerator = items.GetEnumerator();

				while(enumerator.MoveNext()) {
					// Field 1 with wire type String gives the tag byte (1<<3)|2 = 10. A list of
					// three eggs therefore yields three separate field-1 entries, not one combined
					// block.
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested Write so the entry is framed
					// with its length. Each token must go back to its own EndSubItem in this
					// nesting order.
					SubItemToken token = ProtoWriter.StartSubItem((object) enumerator.Current, writer);
					Write(enumerator.Current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}

			// Unknown fields kept on the object from an earlier read are written after the known
			// ones, so data this code does not model survives a round trip.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// obj is either null, which makes the method build a new instance, or an existing instance
		/// that incoming fields are merged into.
		/// </summary>
		private static obdelin.CONFIG_EGG_ARRAY Read(obdelin.CONFIG_EGG_ARRAY obj, ProtoReader reader) {
			int field;

			// ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which
			// ends the loop.
			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					// The instance is created only when the first field arrives. NoteObject
					// registers it with the reader before any member is filled.
					if(obj == null) {
						obdelin.CONFIG_EGG_ARRAY created = new obdelin.CONFIG_EGG_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					List<obdelin.CONFIG_EGG> items = obj.items;
					if(items == null) {
						items = new List<obdelin.CONFIG_EGG>();
					}

					// Remembers the current field number so the do-while below keeps consuming
					// entries while the next header is also field 1.
					int fieldNumber = reader.FieldNumber;

					do {
						List<obdelin.CONFIG_EGG> list = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Casting null selects the CONFIG_EGG overload at compile time and makes
						// that overload build a fresh record for each entry.
						obdelin.CONFIG_EGG item = Read((obdelin.CONFIG_EGG) null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					if(obj == null) {
						obdelin.CONFIG_EGG_ARRAY created = new obdelin.CONFIG_EGG_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					// Fields other than 1 are not dropped; they are stored on obj as extension
					// data, which the matching Write appends on output.
					reader.AppendExtensionData(obj);
					break;
				}
			}

			// With null obj and input that has no fields, this still produces a new instance, so
			// the method never returns null.
			if(obj == null) {
				obdelin.CONFIG_EGG_ARRAY created = new obdelin.CONFIG_EGG_ARRAY();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			return obj;
		}
		/// <summary>
		/// Encodes CONFIG_EGGCOST as fields 1 to 9: id as a varint and eight strings as
		/// length-delimited values, always in ascending field order.
		/// </summary>
		private static void Write(CONFIG_EGGCOST obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(CONFIG_EGGCOST)) ThrowUnexpectedSubtype(typeof(CONFIG_EGGCOST), obj.GetType());
			int id = obj.id;
			// id is written even when it is zero, as header byte 8 followed by value byte 0, two
			// bytes in all.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
			string type = obj.type;
			// Null and empty strings both produce no field, so a reader sees the field as absent
			// and does not touch that member.
			if(type != null && type != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(type, writer);
			}

			string style = obj.style;
			if(style != null && style != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(style, writer);
			}

			string time1 = obj.time1;
			if(time1 != null && time1 != "") {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(time1, writer);
			}

			string num1 = obj.num1;
			if(num1 != null && num1 != "") {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(num1, writer);
			}

			string time2 = obj.time2;
			if(time2 != null && time2 != "") {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(time2, writer);
			}

			string num2 = obj.num2;
			if(num2 != null && num2 != "") {
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(num2, writer);
			}

			string time3 = obj.time3;
			if(time3 != null && time3 != "") {
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(time3, writer);
			}

			string num3 = obj.num3;
			if(num3 != null && num3 != "") {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(num3, writer);
			}

			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Maps fields 1 to 9 back onto the members written by the matching Write. Every case
		/// repeats the lazy creation because any field can be the first one to arrive.
		/// </summary>
		private static obdelin.CONFIG_EGGCOST Read(obdelin.CONFIG_EGGCOST obj, ProtoReader reader) {
			int field;

			while((field = reader.ReadFieldHeader()) > 0) {
				int number;
				switch(field) {
				case 1:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					// If field 1 appears twice, the later value overwrites the earlier one.
					number = reader.ReadInt32();
					obj.id = number;
					break;
				case 2:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					string text = reader.ReadString();
					// The member is assigned only when a non-null string is read, so an existing
					// value is never replaced by null.
					if(text != null) {
						obj.type = text;
					}
					break;
				case 3:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.style = text;
					}
					break;
				case 4:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.time1 = text;
					}
					break;
				case 5:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.num1 = text;
					}
					break;
				case 6:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.time2 = text;
					}
					break;
				case 7:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.num2 = text;
					}
					break;
				case 8:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.time3 = text;
					}
					break;
				case 9:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.num3 = text;
					}
					break;
				// Unrecognised field numbers, such as 10 or above, are kept as extension data
				// instead of being skipped.
				default:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					reader.AppendExtensionData(obj);
					break;
				}
			}

			// Returns a fresh empty record when the sub-item carried no fields and no instance was
			// supplied.
			if(obj == null) {
				obdelin.CONFIG_EGGCOST created = new obdelin.CONFIG_EGGCOST();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Uses the same layout as the egg list: each cost record becomes a separate
		/// length-delimited field-1 entry.
		/// </summary>
		private static void Write(obdelin.CONFIG_EGGCOST_ARRAY obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(obdelin.CONFIG_EGGCOST_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_EGGCOST_ARRAY), obj.GetType());
			List<obdelin.CONFIG_EGGCOST> items = obj.items;
			if(items != null) {
				List<obdelin.CONFIG_EGGCOST>.Enumerator enumerator = items.GetEnumerator();

				while(enumerator.MoveNext()) {
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// The token ties this sub-item's start to the EndSubItem call after the nested
					// Write; the pair frames exactly one record.
					SubItemToken token = ProtoWriter.StartSubItem((object)enumerator.Current, writer);
					Write(enumerator.Current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}

			ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
		}

		/// <summary>
		/// Rebuilds the cost list from consecutive field-1 entries and keeps every other field as
		/// extension data.
		/// </summary>
		private static obdelin.CONFIG_EGGCOST_ARRAY Read(obdelin.CONFIG_EGGCOST_ARRAY obj, ProtoReader reader) {
			int field;

			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST_ARRAY created = new obdelin.CONFIG_EGGCOST_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					List<obdelin.CONFIG_EGGCOST> items = obj.items;
					if(items == null) {
						items = new List<obdelin.CONFIG_EGGCOST>();
					}

					// Captured once, so the do-while below only continues while the following
					// header repeats this same field number.
					int fieldNumber = reader.FieldNumber;

					do {
						List<obdelin.CONFIG_EGGCOST> list = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// The null argument makes the CONFIG_EGGCOST reader create a new record
						// for every entry rather than reuse one.
						obdelin.CONFIG_EGGCOST item = Read((obdelin.CONFIG_EGGCOST) null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					if(obj == null) {
						obdelin.CONFIG_EGGCOST_ARRAY created = new obdelin.CONFIG_EGGCOST_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					reader.AppendExtensionData(obj);
					break;
				}
			}

			// Covers an empty message with no instance supplied, so the result is never null.
			if(obj == null) {
				obdelin.CONFIG_EGGCOST_ARRAY created = new obdelin.CONFIG_EGGCOST_ARRAY();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			return obj;
		}
		/// <summary>
		/// Encodes CONFIG_ELEMENT as field 1 for id (varint) and fields 2 and 3 for g and bg
		/// (strings).
		/// </summary>
		private static void Write(obdelin.CONFIG_ELEMENT obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(obdelin.CONFIG_ELEMENT)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ELEMENT), obj.GetType());
			int id = obj.id;
			// id is emitted unconditionally; g and bg are emitted only when non-empty.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
			string gText = obj.g;
			if(gText != null && gText != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(gText, writer);
			}

			string bgText = obj.bg;
			if(bgText != null && bgText != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(bgText, writer);
			}

			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads fields 1 to 3 into id, g and bg, creating the record on the first field that
		/// arrives.
		/// </summary>
		private static obdelin.CONFIG_ELEMENT Read(obdelin.CONFIG_ELEMENT obj, ProtoReader reader) {
			int field;

			while((field = reader.ReadFieldHeader()) > 0) {
				int number;
				switch(field) {
				case 1:
					if(obj == null) {
						obdelin.CONFIG_ELEMENT created = new obdelin.CONFIG_ELEMENT();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					// A later duplicate of field 1 replaces the earlier id.
					number = reader.ReadInt32();
					obj.id = number;
					break;
				case 2:
					if(obj == null) {
						obdelin.CONFIG_ELEMENT created = new obdelin.CONFIG_ELEMENT();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					string text = reader.ReadString();
					if(text != null) {
						obj.g = text;
					}
					break;
				case 3:
					if(obj == null) {
						obdelin.CONFIG_ELEMENT created = new obdelin.CONFIG_ELEMENT();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					text = reader.ReadString();
					if(text != null) {
						obj.bg = text;
					}
					break;
				// Any field outside 1 to 3 is preserved as extension data on the record.
				default:
					if(obj == null) {
						obdelin.CONFIG_ELEMENT created = new obdelin.CONFIG_ELEMENT();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					reader.AppendExtensionData(obj);
					break;
				}
			}

			if(obj == null) {
				obdelin.CONFIG_ELEMENT created = new obdelin.CONFIG_ELEMENT();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			return obj;
		}

		/// <summary>
		/// Writes each element as its own length-delimited field-1 entry, then appends the list's
		/// extension data.
		/// </summary>
		private static void Write(obdelin.CONFIG_ELEMENT_ARRAY obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(obdelin.CONFIG_ELEMENT_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ELEMENT_ARRAY), obj.GetType());
			List<obdelin.CONFIG_ELEMENT> items = obj.items;
			if(items != null) {
				List<obdelin.CONFIG_ELEMENT>.Enumerator enumerator = items.GetEnumerator();

				while(enumerator.MoveNext()) {
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem((object)enumerator.Current, writer);
					Write(enumerator.Current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}

			ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
		}

		/// <summary>
		/// Reads runs of field-1 entries through the CONFIG_ELEMENT reader, with other fields kept
		/// as extension data.
		/// </summary>
		private static obdelin.CONFIG_ELEMENT_ARRAY Read(obdelin.CONFIG_ELEMENT_ARRAY obj, ProtoReader reader) {
			int field;

			while((field = reader.ReadFieldHeader()) > 0) {
				switch(field) {
				case 1:
					if(obj == null) {
						obdelin.CONFIG_ELEMENT_ARRAY created = new obdelin.CONFIG_ELEMENT_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					List<obdelin.CONFIG_ELEMENT> items = obj.items;
					if(items == null) {
						items = new List<obdelin.CONFIG_ELEMENT>();
					}

					int fieldNumber = reader.FieldNumber;

					do {
						List<obdelin.CONFIG_ELEMENT> list = items;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each entry gets a fresh record because null is passed to the element
						// reader.
						obdelin.CONFIG_ELEMENT item = Read((obdelin.CONFIG_ELEMENT) null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
					if(obj == null) {
						obdelin.CONFIG_ELEMENT_ARRAY created = new obdelin.CONFIG_ELEMENT_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}

					reader.AppendExtensionData(obj);
					break;
				}
			}

			// Guarantees a non-null result for empty input when no instance was supplied.
			if(obj == null) {
				obdelin.CONFIG_ELEMENT_ARRAY created = new obdelin.CONFIG_ELEMENT_ARRAY();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}

			return obj;
		}
		/// <summary>
		/// Encodes CONFIG_ENTRUST as fields 1 to 21 with three presence rules. id, lvl, random and
		/// repeat are always written. silver, gold, manual, exp and elsechance are written only
		/// when non-zero. Each string is written only when non-null and non-empty.
		/// </summary>
		private static void Write(obdelin.CONFIG_ENTRUST obj, ProtoWriter writer) {
			if(obj.GetType() != typeof(obdelin.CONFIG_ENTRUST)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ENTRUST), obj.GetType());
			int id = obj.id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
			string name = obj.name;
			if(name != null && name != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}

			string desc = obj.desc;
			if(desc != null && desc != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(desc, writer);
			}

			int lvl = obj.lvl;
			// lvl is written even when it is zero, so a zero level still costs its header byte
			// plus one value byte.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lvl, writer);
			string type = obj.type;
			if(type != null && type != "") {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(type, writer);
			}

			string star = obj.star;
			if(star != null && star != "") {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(star, writer);
			}

			int random = obj.random;
			// random and repeat are written unconditionally, like id and lvl.
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(random, writer);
			int repeat = obj.repeat;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(repeat, writer);
			string monster = obj.monster;
			if(monster != null && monster != "") {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(monster, writer);
			}

			int silver = obj.silver;
			// A zero value is omitted entirely. A non-zero value gets the header (10<<3)|0 = 80
			// followed by the varint.
			if(silver != 0) {
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(silver, writer);
			}

			int gold = obj.gold;
			if(gold != 0) {
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(gold, writer);
			}

			string item = obj.item;
			if(item != null && item != "") {
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				ProtoWriter.WriteString(item, writer);
			}

			string resource = obj.resource;
			if(resource != null && resource != "") {
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(resource, writer);
			}

			int manual = obj.manual;
			if(manual != 0) {
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteInt32(manual, writer);
			}

			int exp = obj.exp;
			if(exp != 0) {
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteInt32(exp, writer);
			}

			string elseitem = obj.elseitem;
			if(elseitem != null && elseitem != "") {
				// Field 16's tag is (16<<3)|2 = 130, which exceeds 127, so this header and every
				// later one take two varint bytes.
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(elseitem, writer);
			}

			int elsechance = obj.elsechance;
			// Like silver and gold, elsechance disappears from the output when it is zero.
			if(elsechance != 0) {
				ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
				ProtoWriter.WriteInt32(elsechance, writer);
			}

			string unlock = obj.unlock;
			if(unlock != null && unlock != "") {
				ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
				ProtoWriter.WriteString(unlock, writer);
			}

			string talk = obj.talk;
			if(talk != null && talk != "") {
				ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
				ProtoWriter.WriteString(talk, writer);
			}

			string difficulty = obj.difficulty;
			if(difficulty != null && difficulty != "") {
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				ProtoWriter.WriteString(difficulty, writer);
			}

			string cost = obj.cost;
			if(cost != null && cost != "") {
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				ProtoWriter.WriteString(cost, writer);
			}

			// Extension data is appended last, after field 21, so retained unknown fields follow
			// all known ones.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
	}
}
