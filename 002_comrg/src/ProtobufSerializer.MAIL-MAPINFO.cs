/*
 * Converts mail, make and map-info config records, and the wrappers that hold lists of them, to
 * and from the protobuf wire format using protobuf-net's ProtoWriter and ProtoReader. Each Write
 * emits fields in ascending field-number order: it always writes the int id, skips null or empty
 * strings, and then appends any extension data stored on the object. Each Read loops over field
 * headers until the reader reports none are left, creates its target object on the first field it
 * sees, and returns an empty object when no fields are present. The list wrappers write or read
 * each element inside a length-delimited sub-item and hand the element's fields to the matching
 * single-record Write or Read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.rg
{
	public sealed partial class ProtobufSerializer : TypeModel
	{
#region Write & Read Methods
		/// <summary>
		/// Writes a CONFIG_MAIL as fields 1 to 11; the caller has already positioned the writer,
		/// either at the top level or inside a sub-item opened by the list wrapper.
		/// </summary>
		static void Write(obdelin.CONFIG_MAIL objectOfSubType, ProtoWriter writer)
		{
			// The runtime type is compared exactly, so a subclass of CONFIG_MAIL is passed to
			// ThrowUnexpectedSubtype instead of being written with only the base fields.
			if (System.Object.ReferenceEquals(objectOfSubType.GetType(), typeof(obdelin.CONFIG_MAIL)) == false)
			ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MAIL), objectOfSubType.GetType());

			// int id = 1
			global::System.Int32 val1 = objectOfSubType.id;
			// The id is written with no default check, so a zero id still costs two bytes: the tag
			// 8 ((1 << 3) | Variant 0) followed by the value 0. Records written here therefore
			// always carry field 1.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
			// string title = 2
			global::System.String val3 = objectOfSubType.title;
			// Null and empty strings are both left out, so after a round trip either one comes
			// back as whatever a new CONFIG_MAIL holds by default; an empty title can't be told
			// apart from a missing one.
			if (val3 != null && val3 != "")
			{
				// Field 2 with the String wire type gives the tag byte 18 ((2 << 3) | 2).
				// WriteString then writes the UTF-8 byte length followed by the bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
			}
			// string from = 3
			global::System.String val5 = objectOfSubType.from;
			// Fields 3 to 11 follow the same skip-if-null-or-empty pattern. Each header number
			// must match the case number in Read below, or the value is read back into a different
			// property.
			if (val5 != null && val5 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val5, writer);
			}
			// string ask = 4
			global::System.String val7 = objectOfSubType.ask;
			if (val7 != null && val7 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val7, writer);
			}
			// string desc = 5
			global::System.String val9 = objectOfSubType.desc;
			if (val9 != null && val9 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val9, writer);
			}
			// string bornnum = 6
			global::System.String val11 = objectOfSubType.bornnum;
			if (val11 != null && val11 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val11, writer);
			}
			// string money = 7
			global::System.String val13 = objectOfSubType.money;
			if (val13 != null && val13 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val13, writer);
			}
			// string gem = 8
			global::System.String val15 = objectOfSubType.gem;
			if (val15 != null && val15 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val15, writer);
			}
			// string item = 9
			global::System.String val17 = objectOfSubType.item;
			if (val17 != null && val17 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val17, writer);
			}
			// string manual = 10
			global::System.String val19 = objectOfSubType.manual;
			if (val19 != null && val19 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val19, writer);
			}
			// string exp = 11
			global::System.String val21 = objectOfSubType.exp;
			if (val21 != null && val21 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val21, writer);
			}

			// Unknown fields that Read saved in its default case are written back after the known
			// fields. This is what lets data carrying newer field numbers survive a
			// read-then-write cycle.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(objectOfSubType, writer);
		}

		/// <summary>
		/// Fills the given instance, or a new one if it is null, from the fields present in the
		/// stream. Properties whose fields are absent keep their current values.
		/// </summary>
		static obdelin.CONFIG_MAIL Read(obdelin.CONFIG_MAIL instance, ProtoReader source)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Only positive field numbers reach the switch.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					// The object is created inside each case rather than before the loop, so an
					// instance passed in is reused and only the fields actually present overwrite
					// it.
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						// NoteObject registers the new object with the reader right after it is
						// built and before any of its fields are read, which protobuf-net needs
						// for reference tracking.
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.Int32 val = source.ReadInt32();
					// If field 1 appears more than once, each read overwrites the last, so the
					// final occurrence wins.
					instance.id = val;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					// A null result leaves the existing title untouched. For duplicates the last
					// value wins: a stream holding field 2 as "a" and then "b" ends with title
					// "b".
					if (val != null)
					instance.title = val;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.from = val;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.ask = val;
					break;
				}
				case 5:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.desc = val;
					break;
				}
				case 6:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.bornnum = val;
					break;
				}
				case 7:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.money = val;
					break;
				}
				case 8:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.gem = val;
					break;
				}
				case 9:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.item = val;
					break;
				}
				case 10:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.manual = val;
					break;
				}
				case 11:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.exp = val;
					break;
				}
				// Any field number not listed above, such as 12, lands here. It is kept on the
				// instance rather than dropped.
				default:
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}

					// AppendExtensionData stores the raw field on the object, and Write later
					// emits it again through ProtoWriter.AppendExtensionData.
					source.AppendExtensionData(instance);
					break;
				}
			}
			// With an empty stream, or a zero-length sub-item, no case runs, so a fresh
			// CONFIG_MAIL is created here. The method never returns null.
			if (instance == null)
			{
				instance = new obdelin.CONFIG_MAIL();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes the wrapper as repeated field 1, with one length-delimited CONFIG_MAIL per
		/// element.
		/// </summary>
		static void Write(obdelin.CONFIG_MAIL_ARRAY objectOfSubType, ProtoWriter writer)
		{
			if (System.Object.ReferenceEquals(objectOfSubType.GetType(), typeof(obdelin.CONFIG_MAIL_ARRAY)) == false)
			ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MAIL_ARRAY), objectOfSubType.GetType());

			// List<CONFIG_MAIL> items = 1
			System.Collections.Generic.List<obdelin.CONFIG_MAIL> val1 = objectOfSubType.items;
			// A null items list writes no field 1 at all, so on the wire it looks the same as an
			// empty list.
			if (val1 != null)
			{
				foreach (obdelin.CONFIG_MAIL x1 in val1)
				{
					// Each element gets its own field-1 header. Three records produce three
					// consecutive length-delimited entries rather than one packed block.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem opens a length-prefixed region, the nested Write fills it with
					// the record's fields, and EndSubItem closes it with the final length. These
					// three calls must stay in this order for every element.
					global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(x1, writer);
					Write(x1, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
				}
			}

			// Extension data on the wrapper itself goes after all the list entries.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(objectOfSubType, writer);
		}

		/// <summary>
		/// Reads repeated field 1 into a list of CONFIG_MAIL records and sends every other field
		/// number to extension data.
		/// </summary>
		static obdelin.CONFIG_MAIL_ARRAY Read(obdelin.CONFIG_MAIL_ARRAY instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL_ARRAY();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					System.Collections.Generic.List<obdelin.CONFIG_MAIL> list1 = instance.items;
					if (list1 == null) list1 = new System.Collections.Generic.List<obdelin.CONFIG_MAIL>();

					// The current field number is saved so that TryReadFieldHeader consumes only
					// further headers with that same number. A run of consecutive records is read
					// in one pass, and any other header is left for the outer while loop.
					int fieldNumber1 = source.FieldNumber;
					do
					{
					 // StartSubItem limits the reader to this record's length, so the nested
					 // Read's ReadFieldHeader returns 0 at the record's end instead of reading
					 // into the next entry.
					 global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					 // Passing default (null) makes the record Read build a new CONFIG_MAIL for
					 // each element, including an empty one for a zero-length entry.
					 obdelin.CONFIG_MAIL item1 = Read(default(obdelin.CONFIG_MAIL), source);
					 global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
					 // Elements are added in the order they appear in the stream, which matches
					 // the order Write emitted them.
					 list1.Add(item1);
					}while (source.TryReadFieldHeader(fieldNumber1));
					break;
				}
				default:
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAIL_ARRAY();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}

					// Unknown wrapper fields are kept as extension data, the same way as in the
					// record reader.
					source.AppendExtensionData(instance);
					break;
				}
			}
			// An empty stream still yields a CONFIG_MAIL_ARRAY object rather than null.
			if (instance == null)
			{
				instance = new obdelin.CONFIG_MAIL_ARRAY();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes a CONFIG_MAKE as fields 1 to 14, using the same layout as the mail record: the id
		/// is always written and strings are written only when non-empty.
		/// </summary>
		static void Write(obdelin.CONFIG_MAKE objectOfSubType, ProtoWriter writer)
		{
			// As with the other records, only the exact type passes. A derived object goes to
			// ThrowUnexpectedSubtype.
			if (System.Object.ReferenceEquals(objectOfSubType.GetType(), typeof(obdelin.CONFIG_MAKE)) == false)
			ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MAKE), objectOfSubType.GetType());

			// int id = 1
			global::System.Int32 val1 = objectOfSubType.id;
			// The tag is 8 followed by the varint value. The id is emitted even when it is zero.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
			// string name = 2
			global::System.String val3 = objectOfSubType.name;
			// Fields 2 to 14 are written only when the string has content. A value of "" reads
			// back as the property's default on a new object.
			if (val3 != null && val3 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
			}
			// string type = 3
			global::System.String val5 = objectOfSubType.type;
			if (val5 != null && val5 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val5, writer);
			}
			// string info = 4
			global::System.String val7 = objectOfSubType.info;
			if (val7 != null && val7 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val7, writer);
			}
			// string desc = 5
			global::System.String val9 = objectOfSubType.desc;
			if (val9 != null && val9 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val9, writer);
			}
			// string material = 6
			global::System.String val11 = objectOfSubType.material;
			if (val11 != null && val11 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val11, writer);
			}
			// string material2 = 7
			global::System.String val13 = objectOfSubType.material2;
			if (val13 != null && val13 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val13, writer);
			}
			// string unlockbui = 8
			global::System.String val15 = objectOfSubType.unlockbui;
			if (val15 != null && val15 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val15, writer);
			}
			// string unlocklv = 9
			global::System.String val17 = objectOfSubType.unlocklv;
			if (val17 != null && val17 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val17, writer);
			}
			// string unlockitem = 10
			global::System.String val19 = objectOfSubType.unlockitem;
			if (val19 != null && val19 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val19, writer);
			}
			// string change = 11
			global::System.String val21 = objectOfSubType.change;
			if (val21 != null && val21 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val21, writer);
			}
			// string icon = 12
			global::System.String val23 = objectOfSubType.icon;
			if (val23 != null && val23 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val23, writer);
			}
			// string star = 13
			global::System.String val25 = objectOfSubType.star;
			if (val25 != null && val25 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val25, writer);
			}
			// string iconteam = 14
			global::System.String val27 = objectOfSubType.iconteam;
			if (val27 != null && val27 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val27, writer);
			}

			// Extension data saved by Read is appended after field 14.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(objectOfSubType, writer);
		}

		/// <summary>
		/// Reads CONFIG_MAKE fields into the given or newly created instance. Fields missing from
		/// the stream leave the properties unchanged, and repeated fields keep their last value.
		/// </summary>
		static obdelin.CONFIG_MAKE Read(obdelin.CONFIG_MAKE instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						// The object is registered with the reader before its fields are filled,
						// matching the other record readers.
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.Int32 val = source.ReadInt32();
					instance.id = val;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// A null string result leaves name as it was. The same guard applies to every
					// string case below.
					global::System.String val = source.ReadString();
					if (val != null)
					instance.name = val;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.type = val;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.info = val;
					break;
				}
				case 5:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.desc = val;
					break;
				}
				case 6:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.material = val;
					break;
				}
				case 7:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.material2 = val;
					break;
				}
				case 8:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.unlockbui = val;
					break;
				}
				case 9:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.unlocklv = val;
					break;
				}
				case 10:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.unlockitem = val;
					break;
				}
				case 11:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.change = val;
					break;
				}
				case 12:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.icon = val;
					break;
				}
				case 13:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.star = val;
					break;
				}
				// Field 14 is the highest known number. Field 15 and above go to the default
				// branch.
				case 14:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.iconteam = val;
					break;
				}
				// Unrecognized fields are stored on the instance so that Write can emit them
				// again.
				default:
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
			// An empty input produces a new CONFIG_MAKE rather than null.
			if (instance == null)
			{
				instance = new obdelin.CONFIG_MAKE();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes the list wrapper as one field-1 sub-item per CONFIG_MAKE element. A null list
		/// writes nothing.
		/// </summary>
		static void Write(obdelin.CONFIG_MAKE_ARRAY objectOfSubType, ProtoWriter writer)
		{
			if (System.Object.ReferenceEquals(objectOfSubType.GetType(), typeof(obdelin.CONFIG_MAKE_ARRAY)) == false)
			ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MAKE_ARRAY), objectOfSubType.GetType());

			// List<CONFIG_MAKE> items = 1
			System.Collections.Generic.List<obdelin.CONFIG_MAKE> val1 = objectOfSubType.items;
			if (val1 != null)
			{
				foreach (obdelin.CONFIG_MAKE x1 in val1)
				{
					// Each element's header uses the String (length-delimited) wire type, giving
					// the tag byte 10 ((1 << 3) | 2).
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// Opening the sub-item before the nested Write and closing it afterwards lets
					// the writer fill in the element's length prefix.
					global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(x1, writer);
					Write(x1, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
				}
			}

			global::ProtoBuf.ProtoWriter.AppendExtensionData(objectOfSubType, writer);
		}

		/// <summary>
		/// Reads repeated field 1 as CONFIG_MAKE records, in the same way as the mail list reader.
		/// </summary>
		static obdelin.CONFIG_MAKE_ARRAY Read(obdelin.CONFIG_MAKE_ARRAY instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE_ARRAY();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					System.Collections.Generic.List<obdelin.CONFIG_MAKE> list1 = instance.items;
					if (list1 == null) list1 = new System.Collections.Generic.List<obdelin.CONFIG_MAKE>();

					// Remembering the field number lets the do-while loop keep reading while the
					// next header is again field 1. For example, three back-to-back entries are
					// read in one pass through this case.
					int fieldNumber1 = source.FieldNumber;
					do
					{
					 global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					 // Each element starts from null, so every entry becomes its own new
					 // CONFIG_MAKE.
					 obdelin.CONFIG_MAKE item1 = Read(default(obdelin.CONFIG_MAKE), source);
					 global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
					 list1.Add(item1);
					}while (source.TryReadFieldHeader(fieldNumber1));
					break;
				}
				default:
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAKE_ARRAY();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}

					// Any other wrapper field is kept as extension data.
					source.AppendExtensionData(instance);
					break;
				}
			}
			// A wrapper with no fields is still returned as an object.
			if (instance == null)
			{
				instance = new obdelin.CONFIG_MAKE_ARRAY();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes a CONFIG_MAPINFO as fields 1 to 5: the id always, and the four strings only when
		/// non-empty.
		/// </summary>
		static void Write(obdelin.CONFIG_MAPINFO objectOfSubType, ProtoWriter writer)
		{
			if (System.Object.ReferenceEquals(objectOfSubType.GetType(), typeof(obdelin.CONFIG_MAPINFO)) == false)
			ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MAPINFO), objectOfSubType.GetType());

			// int id = 1
			global::System.Int32 val1 = objectOfSubType.id;
			// A zero id is written as the bytes 8 and 0, so field 1 is always present on the wire.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
			// string info = 2
			global::System.String val3 = objectOfSubType.info;
			// Null and empty info are both left out and read back as the property's default value.
			if (val3 != null && val3 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val3, writer);
			}
			// string textteam = 3
			global::System.String val5 = objectOfSubType.textteam;
			if (val5 != null && val5 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val5, writer);
			}
			// string expression = 4
			global::System.String val7 = objectOfSubType.expression;
			if (val7 != null && val7 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val7, writer);
			}
			// string bubble = 5
			global::System.String val9 = objectOfSubType.bubble;
			if (val9 != null && val9 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val9, writer);
			}

			// Extension data collected by Read is written after field 5.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(objectOfSubType, writer);
		}

		/// <summary>
		/// Reads CONFIG_MAPINFO fields 1 to 5. Missing fields keep their current values and
		/// repeated fields keep the last value read.
		/// </summary>
		static obdelin.CONFIG_MAPINFO Read(obdelin.CONFIG_MAPINFO instance, ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAPINFO();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.Int32 val = source.ReadInt32();
					instance.id = val;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAPINFO();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// A null string result leaves info unchanged. The later string cases use the
					// same guard.
					global::System.String val = source.ReadString();
					if (val != null)
					instance.info = val;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAPINFO();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.textteam = val;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAPINFO();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.expression = val;
					break;
				}
				case 5:
				{
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAPINFO();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					global::System.String val = source.ReadString();
					if (val != null)
					instance.bubble = val;
					break;
				}
				// Field numbers other than 1 to 5 are kept as extension data instead of being
				// discarded.
				default:
					if (instance == null)
					{
						instance = new obdelin.CONFIG_MAPINFO();
						global::ProtoBuf.ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
			// When no field was read, a new CONFIG_MAPINFO is returned so that callers never get
			// null.
			if (instance == null)
			{
				instance = new obdelin.CONFIG_MAPINFO();
				global::ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes the map-info list wrapper as repeated length-delimited field 1, one entry per
		/// element.
		/// </summary>
		static void Write(obdelin.CONFIG_MAPINFO_ARRAY objectOfSubType, ProtoWriter writer)
		{
			if (System.Object.ReferenceEquals(objectOfSubType.GetType(), typeof(obdelin.CONFIG_MAPINFO_ARRAY)) == false)
			ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_MAPINFO_ARRAY), objectOfSubType.GetType());

			// List<CONFIG_MAPINFO> items = 1
			System.Collections.Generic.List<obdelin.CONFIG_MAPINFO> val1 = objectOfSubType.items;
			// A null items list writes no field-1 entries, so it looks the same as an empty list
			// on the wire.
			if (val1 != null)
			{
				foreach (obdelin.CONFIG_MAPINFO x1 in val1)
				{
					// Every element gets its own header, followed by a sub-item whose length is
					// set when EndSubItem runs.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(x1, writer);
					Write(x1, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
				}
			}

			// Wrapper-level extension data is appended after all the list entries.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(objectOfSubType, writer);
		}
#endregion
	}
}
