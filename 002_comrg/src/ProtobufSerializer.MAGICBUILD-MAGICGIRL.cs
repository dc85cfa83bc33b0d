/*
 * Converts four config types to and from the protobuf wire format by hand, as part of a TypeModel:
 * a single build entry, a single girl entry, and two wrappers that hold lists of them. Each Write
 * emits its field numbers in ascending order and then writes back any unknown fields kept from an
 * earlier read. Each Read walks field headers until the current message ends and creates its
 * object on first use. The list wrappers nest each element under field 1, so the element Write and
 * Read run inside a sub-item that the wrapper starts and ends. Field numbers in each Write must
 * match the case labels in the matching Read.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using obdelin;
using System;
using System.Collections.Generic;

namespace com.rg {
	public sealed partial class ProtobufSerializer : TypeModel {
		/// <summary>
		/// Leaves the field out entirely for null or empty strings, so the reader never sees it and
		/// the property keeps whatever value it already held; an empty string therefore does not
		/// come back as a distinct value after a round trip.
		/// </summary>
		private static void WriteStringIfNotEmpty(int fieldNumber, string value, ProtoWriter dest) {
			if (string.IsNullOrEmpty(value)) {
				return;
			}
			ProtoWriter.WriteFieldHeader(fieldNumber, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}

		private static void Write(CONFIG_MAGICBUILD obj, ProtoWriter dest) {
			// Requires an exact type match: a derived instance is rejected through
			// TypeModel.ThrowUnexpectedSubtype, because only this type's own fields would be
			// written.
			if (obj.GetType() != typeof(CONFIG_MAGICBUILD)) {
				ThrowUnexpectedSubtype(typeof(CONFIG_MAGICBUILD), obj.GetType());
			}
			// Integer fields are written unconditionally, so an ID of 0 still costs one header
			// byte plus one varint byte.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(obj.ID, dest);
			WriteStringIfNotEmpty(2, obj.name, dest);
			// Unlike the neighbouring strings, gname is checked only for null, so an empty gname
			// is still sent as a zero-length field 3.
			if (obj.gname != null) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(obj.gname, dest);
			}
			WriteStringIfNotEmpty(4, obj.unlocklv, dest);
			WriteStringIfNotEmpty(5, obj.price, dest);
			WriteStringIfNotEmpty(6, obj.size, dest);
			WriteStringIfNotEmpty(7, obj.head, dest);
			WriteStringIfNotEmpty(8, obj.desc, dest);
			// Unknown fields captured by Read's default branch are written back here, after the
			// known ones, so data from a newer schema survives a read-write cycle. The cast
			// requires obj to implement IExtensible.
			ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
		}

		private static CONFIG_MAGICBUILD Read(CONFIG_MAGICBUILD obj, ProtoReader source) {
			int field;
			string text;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, and
			// that ends the loop.
			while ((field = source.ReadFieldHeader()) > 0) {
				// When the caller passed null, the object is created lazily on the first field,
				// and NoteObject registers it with the reader for reference tracking.
				if (obj == null) {
					obj = new CONFIG_MAGICBUILD();
					ProtoReader.NoteObject(obj, source);
				}
				switch (field) {
					case 1:
						obj.ID = source.ReadInt32();
						break;
					case 2:
						// A null result leaves the current value untouched; every string field
						// below follows the same pattern.
						text = source.ReadString();
						if (text != null) obj.name = text;
						break;
					case 3:
						text = source.ReadString();
						if (text != null) obj.gname = text;
						break;
					case 4:
						text = source.ReadString();
						if (text != null) obj.unlocklv = text;
						break;
					case 5:
						text = source.ReadString();
						if (text != null) obj.price = text;
						break;
					case 6:
						text = source.ReadString();
						if (text != null) obj.size = text;
						break;
					case 7:
						text = source.ReadString();
						if (text != null) obj.head = text;
						break;
					case 8:
						text = source.ReadString();
						if (text != null) obj.desc = text;
						break;
					// Field numbers not listed above are stored as extension data on the object
					// rather than discarded.
					default:
						source.AppendExtensionData((IExtensible)obj);
						break;
				}
			}
			// A message with no fields at all still yields a fresh instance, so callers never
			// receive null.
			if (obj == null) {
				obj = new CONFIG_MAGICBUILD();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		private static void Write(CONFIG_MAGICBUILD_ARRAY obj, ProtoWriter dest) {
			if (obj.GetType() != typeof(CONFIG_MAGICBUILD_ARRAY)) {
				ThrowUnexpectedSubtype(typeof(CONFIG_MAGICBUILD_ARRAY), obj.GetType());
			}
			List<CONFIG_MAGICBUILD> items = obj.items;
			if (items != null) {
				foreach (CONFIG_MAGICBUILD item in items) {
					// Each element is a length-delimited field 1. StartSubItem reserves room for
					// the length and EndSubItem fills it in once the element's bytes are written,
					// so the order StartSubItem, Write, EndSubItem must hold.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
		}

		private static CONFIG_MAGICBUILD_ARRAY Read(CONFIG_MAGICBUILD_ARRAY obj, ProtoReader source) {
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				if (obj == null) {
					obj = new CONFIG_MAGICBUILD_ARRAY();
					ProtoReader.NoteObject(obj, source);
				}
				if (field == 1) {
					List<CONFIG_MAGICBUILD> items = obj.items ?? new List<CONFIG_MAGICBUILD>();
					// The field number is captured so the do/while can consume consecutive field-1
					// entries directly. For three adjacent elements, a single pass of the outer
					// loop reads all three; a different field between them sends control back to
					// the outer loop.
					int fieldNumber = source.FieldNumber;
					do {
						// StartSubItem limits the reader to the element's length, so the nested
						// Read stops at the element boundary. Passing null makes each element a
						// new instance.
						SubItemToken token = ProtoReader.StartSubItem(source);
						CONFIG_MAGICBUILD item = Read((CONFIG_MAGICBUILD)null, source);
						ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
				} else {
					source.AppendExtensionData((IExtensible)obj);
				}
			}
			if (obj == null) {
				obj = new CONFIG_MAGICBUILD_ARRAY();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		private static void Write(CONFIG_MAGICGIRL obj, ProtoWriter dest) {
			if (obj.GetType() != typeof(CONFIG_MAGICGIRL)) {
				ThrowUnexpectedSubtype(typeof(CONFIG_MAGICGIRL), obj.GetType());
			}
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(obj.ID, dest);
			WriteStringIfNotEmpty(2, obj.name, dest);
			// nature, buildis and info are always written, even when 0, while the string fields
			// between them are skipped when empty.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(obj.nature, dest);
			WriteStringIfNotEmpty(4, obj.fette, dest);
			WriteStringIfNotEmpty(5, obj.fettersname, dest);
			WriteStringIfNotEmpty(6, obj.material1, dest);
			WriteStringIfNotEmpty(7, obj.material2, dest);
			WriteStringIfNotEmpty(8, obj.material3, dest);
			WriteStringIfNotEmpty(9, obj.material4, dest);
			WriteStringIfNotEmpty(10, obj.shop, dest);
			WriteStringIfNotEmpty(11, obj.point, dest);
			WriteStringIfNotEmpty(12, obj.makeitem, dest);
			WriteStringIfNotEmpty(13, obj.likeitem, dest);
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoWriter.WriteInt32(obj.buildis, dest);
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoWriter.WriteInt32(obj.info, dest);
			WriteStringIfNotEmpty(16, obj.hp, dest);
			WriteStringIfNotEmpty(17, obj.speed, dest);
			WriteStringIfNotEmpty(18, obj.atk, dest);
			WriteStringIfNotEmpty(19, obj.nameicon, dest);
			WriteStringIfNotEmpty(20, obj.worktype, dest);
			WriteStringIfNotEmpty(21, obj.workbuff, dest);
			WriteStringIfNotEmpty(22, obj.otherbuff, dest);
			WriteStringIfNotEmpty(23, obj.seiyuu, dest);
			ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads the same field numbers that the Write above emits; int fields overwrite directly,
		/// while string fields change only when the reader returns a non-null value.
		/// </summary>
		private static CONFIG_MAGICGIRL Read(CONFIG_MAGICGIRL obj, ProtoReader source) {
			int field;
			string text;
			while ((field = source.ReadFieldHeader()) > 0) {
				if (obj == null) {
					obj = new CONFIG_MAGICGIRL();
					ProtoReader.NoteObject(obj, source);
				}
				switch (field) {
					case 1:
						obj.ID = source.ReadInt32();
						break;
					case 2:
						text = source.ReadString();
						if (text != null) obj.name = text;
						break;
					case 3:
						obj.nature = source.ReadInt32();
						break;
					case 4:
						text = source.ReadString();
						if (text != null) obj.fette = text;
						break;
					case 5:
						text = source.ReadString();
						if (text != null) obj.fettersname = text;
						break;
					case 6:
						text = source.ReadString();
						if (text != null) obj.material1 = text;
						break;
					case 7:
						text = source.ReadString();
						if (text != null) obj.material2 = text;
						break;
					case 8:
						text = source.ReadString();
						if (text != null) obj.material3 = text;
						break;
					case 9:
						text = source.ReadString();
						if (text != null) obj.material4 = text;
						break;
					case 10:
						text = source.ReadString();
						if (text != null) obj.shop = text;
						break;
					case 11:
						text = source.ReadString();
						if (text != null) obj.point = text;
						break;
					case 12:
						text = source.ReadString();
						if (text != null) obj.makeitem = text;
						break;
					case 13:
						text = source.ReadString();
						if (text != null) obj.likeitem = text;
						break;
					case 14:
						obj.buildis = source.ReadInt32();
						break;
					case 15:
						obj.info = source.ReadInt32();
						break;
					case 16:
						text = source.ReadString();
						if (text != null) obj.hp = text;
						break;
					case 17:
						text = source.ReadString();
						if (text != null) obj.speed = text;
						break;
					case 18:
						text = source.ReadString();
						if (text != null) obj.atk = text;
						break;
					case 19:
						text = source.ReadString();
						if (text != null) obj.nameicon = text;
						break;
					case 20:
						text = source.ReadString();
						if (text != null) obj.worktype = text;
						break;
					case 21:
						text = source.ReadString();
						if (text != null) obj.workbuff = text;
						break;
					case 22:
						text = source.ReadString();
						if (text != null) obj.otherbuff = text;
						break;
					case 23:
						text = source.ReadString();
						if (text != null) obj.seiyuu = text;
						break;
					default:
						source.AppendExtensionData((IExtensible)obj);
						break;
				}
			}
			if (obj == null) {
				obj = new CONFIG_MAGICGIRL();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		/// <summary>
		/// Mirrors the build-list Write: a null items list produces no field-1 entries at all, only
		/// any retained extension data.
		/// </summary>
		private static void Write(CONFIG_MAGICGIRL_ARRAY obj, ProtoWriter dest) {
			if (obj.GetType() != typeof(CONFIG_MAGICGIRL_ARRAY)) {
				ThrowUnexpectedSubtype(typeof(CONFIG_MAGICGIRL_ARRAY), obj.GetType());
			}
			List<CONFIG_MAGICGIRL> items = obj.items;
			if (items != null) {
				foreach (CONFIG_MAGICGIRL item in items) {
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
		}

		private static CONFIG_MAGICGIRL_ARRAY Read(CONFIG_MAGICGIRL_ARRAY obj, ProtoReader source) {
			int field;
			while ((field = source.ReadFieldHeader()) > 0) {
				if (obj == null) {
					obj = new CONFIG_MAGICGIRL_ARRAY();
					ProtoReader.NoteObject(obj, source);
				}
				if (field == 1) {
					List<CONFIG_MAGICGIRL> items = obj.items ?? new List<CONFIG_MAGICGIRL>();
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Uses the same framing as the build list; an element with no fields still
						// comes back as a default instance rather than null.
						CONFIG_MAGICGIRL item = Read((CONFIG_MAGICGIRL)null, source);
						ProtoReader.EndSubItem(token, source);
						items.Add(item);
					} while (source.TryReadFieldHeader(fieldNumber));
				} else {
					source.AppendExtensionData((IExtensible)obj);
				}
			}
			if (obj == null) {
				obj = new CONFIG_MAGICGIRL_ARRAY();
				ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
