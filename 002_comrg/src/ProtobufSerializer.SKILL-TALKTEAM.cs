/*
 * Converts skill, talk-function and talk-team configuration records, and the list wrappers that
 * hold them, to and from the protobuf wire format using protobuf-net's ProtoWriter and
 * ProtoReader. Each record Write checks the exact runtime type and emits numbered fields in
 * ascending order. It skips most empty strings and zero numbers but always writes field 1, then
 * appends any stored unknown fields. Each record Read loops over field headers, creates the record
 * on the first field and registers it with NoteObject, and never returns null. The list Writes
 * frame each element as a length-prefixed field 1, and the list Reads parse each element with the
 * matching record Read inside StartSubItem and EndSubItem.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.rg
{
	public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Serializes one skill record into dest as a run of tagged fields. The caller frames the
		/// record, as the list Write below does with StartSubItem, so nothing here writes a length
		/// or terminator. obj must be non-null, because the GetType call on the next line throws
		/// NullReferenceException otherwise.
		/// </summary>
		private static void Write(obdelin.CONFIG_SKILL obj, ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted. An instance of a subclass makes
			// ThrowUnexpectedSubtype throw, so derived records cannot be written through this
			// method.
			if (obj.GetType() != typeof(obdelin.CONFIG_SKILL))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_SKILL), obj.GetType());
			}
			// Field 1 is written even when id is 0. A zero id encodes as the two bytes 0x08 0x00:
			// the key (1 << 3) | 0 followed by varint 0. A reader therefore always sees an id
			// field.
			int num = obj.id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			string info = obj.info;
			// Strings are omitted when null or empty, so an empty info and a null info produce the
			// same bytes. Either way, on read the target keeps whatever info it already holds.
			// When present, the key byte is (2 << 3) | 2 = 0x12, followed by the UTF-8 byte length
			// and the bytes.
			if (info != null && info != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(info, dest);
			}
			int type = obj.type1;
			// Zero counts as the default and is not written. A negative value becomes a 10-byte
			// varint, because WriteInt32 on a Variant field sign-extends to 64 bits.
			if (type != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(type, dest);
			}
			int type2 = obj.type2;
			if (type2 != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(type2, dest);
			}
			string desc = obj.desc;
			if (desc != null && desc != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(desc, dest);
			}
			string buff = obj.buff;
			if (buff != null && buff != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoWriter.WriteString(buff, dest);
			}
			// Fields 7 to 19 follow the same null-or-empty rule. Their numbers must stay in step
			// with the cases in the matching Read below, since the reader dispatches on the number
			// alone.
			string casternormal = obj.casternormal;
			if (casternormal != null && casternormal != "")
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				ProtoWriter.WriteString(casternormal, dest);
			}
			string flynormal = obj.flynormal;
			if (flynormal != null && flynormal != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoWriter.WriteString(flynormal, dest);
			}
			string flysound = obj.flysound;
			if (flysound != null && flysound != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				ProtoWriter.WriteString(flysound, dest);
			}
			string hitnormal = obj.hitnormal;
			if (hitnormal != null && hitnormal != "")
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				ProtoWriter.WriteString(hitnormal, dest);
			}
			string hitsound = obj.hitsound;
			if (hitsound != null && hitsound != "")
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				ProtoWriter.WriteString(hitsound, dest);
			}
			string timenormal = obj.timenormal;
			if (timenormal != null && timenormal != "")
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
				ProtoWriter.WriteString(timenormal, dest);
			}
			string casterbig = obj.casterbig;
			if (casterbig != null && casterbig != "")
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
				ProtoWriter.WriteString(casterbig, dest);
			}
			string flybig = obj.flybig;
			if (flybig != null && flybig != "")
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
				ProtoWriter.WriteString(flybig, dest);
			}
			string bigsound = obj.bigsound;
			if (bigsound != null && bigsound != "")
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
				ProtoWriter.WriteString(bigsound, dest);
			}
			string hitbig = obj.hitbig;
			if (hitbig != null && hitbig != "")
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
				ProtoWriter.WriteString(hitbig, dest);
			}
			string bighitsound = obj.bighitsound;
			if (bighitsound != null && bighitsound != "")
			{
				ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
				ProtoWriter.WriteString(bighitsound, dest);
			}
			// time2 travels under field 18. The number is what links it to case 18 in the Read
			// below; the local variable's name plays no part.
			string time = obj.time2;
			if (time != null && time != "")
			{
				ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
				ProtoWriter.WriteString(time, dest);
			}
			// Field 19 is the highest number here. Its key (19 << 3) | 2 = 154 no longer fits in
			// one byte, so it is written as the varint 0x9A 0x01.
			string speed = obj.speed;
			if (speed != null && speed != "")
			{
				ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
				ProtoWriter.WriteString(speed, dest);
			}
			// Writes back any unrecognized fields that an earlier Read stored in obj's extension
			// data, after the known fields. Fields this code does not know therefore survive a
			// read-then-write round trip.
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads fields until the end of the current message or sub-item, merging into obj when one
		/// is passed in. Each known field overwrites its member, so a field number seen twice keeps
		/// the last value. Members absent from the input keep their existing values.
		/// </summary>
		private static obdelin.CONFIG_SKILL Read(obdelin.CONFIG_SKILL obj, ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current scope, which is the sub-item
			// limit or the end of the stream, and that ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					// The record is created only when the first field arrives. NoteObject
					// registers it with the reader before any member is filled.
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL, source);
						obj = CONFIG_SKILL;
					}
					int num2 = source.ReadInt32();
					obj.id = num2;
				}
				else if (num == 2)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL2 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL2, source);
						obj = CONFIG_SKILL2;
					}
					string text = source.ReadString();
					// A null from ReadString leaves the current info in place instead of clearing
					// it. The same guard appears on every string case below.
					if (text != null)
					{
						obj.info = text;
					}
				}
				else if (num == 3)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL3 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL3, source);
						obj = CONFIG_SKILL3;
					}
					int num3 = source.ReadInt32();
					obj.type1 = num3;
				}
				else if (num == 4)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL4 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL4, source);
						obj = CONFIG_SKILL4;
					}
					int num4 = source.ReadInt32();
					obj.type2 = num4;
				}
				else if (num == 5)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL5 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL5, source);
						obj = CONFIG_SKILL5;
					}
					string text2 = source.ReadString();
					if (text2 != null)
					{
						obj.desc = text2;
					}
				}
				else if (num == 6)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL6 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL6, source);
						obj = CONFIG_SKILL6;
					}
					string text3 = source.ReadString();
					if (text3 != null)
					{
						obj.buff = text3;
					}
				}
				else if (num == 7)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL7 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL7, source);
						obj = CONFIG_SKILL7;
					}
					string text4 = source.ReadString();
					if (text4 != null)
					{
						obj.casternormal = text4;
					}
				}
				else if (num == 8)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL8 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL8, source);
						obj = CONFIG_SKILL8;
					}
					string text5 = source.ReadString();
					if (text5 != null)
					{
						obj.flynormal = text5;
					}
				}
				else if (num == 9)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL9 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL9, source);
						obj = CONFIG_SKILL9;
					}
					string text6 = source.ReadString();
					if (text6 != null)
					{
						obj.flysound = text6;
					}
				}
				else if (num == 10)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL10 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL10, source);
						obj = CONFIG_SKILL10;
					}
					string text7 = source.ReadString();
					if (text7 != null)
					{
						obj.hitnormal = text7;
					}
				}
				else if (num == 11)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL11 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL11, source);
						obj = CONFIG_SKILL11;
					}
					string text8 = source.ReadString();
					if (text8 != null)
					{
						obj.hitsound = text8;
					}
				}
				else if (num == 12)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL12 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL12, source);
						obj = CONFIG_SKILL12;
					}
					string text9 = source.ReadString();
					if (text9 != null)
					{
						obj.timenormal = text9;
					}
				}
				else if (num == 13)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL13 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL13, source);
						obj = CONFIG_SKILL13;
					}
					string text10 = source.ReadString();
					if (text10 != null)
					{
						obj.casterbig = text10;
					}
				}
				else if (num == 14)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL14 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL14, source);
						obj = CONFIG_SKILL14;
					}
					string text11 = source.ReadString();
					if (text11 != null)
					{
						obj.flybig = text11;
					}
				}
				else if (num == 15)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL15 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL15, source);
						obj = CONFIG_SKILL15;
					}
					string text12 = source.ReadString();
					if (text12 != null)
					{
						obj.bigsound = text12;
					}
				}
				else if (num == 16)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL16 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL16, source);
						obj = CONFIG_SKILL16;
					}
					string text13 = source.ReadString();
					if (text13 != null)
					{
						obj.hitbig = text13;
					}
				}
				else if (num == 17)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL17 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL17, source);
						obj = CONFIG_SKILL17;
					}
					string text14 = source.ReadString();
					if (text14 != null)
					{
						obj.bighitsound = text14;
					}
				}
				else if (num == 18)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL18 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL18, source);
						obj = CONFIG_SKILL18;
					}
					string text15 = source.ReadString();
					if (text15 != null)
					{
						obj.time2 = text15;
					}
				}
				else if (num == 19)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL19 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL19, source);
						obj = CONFIG_SKILL19;
					}
					string text16 = source.ReadString();
					if (text16 != null)
					{
						obj.speed = text16;
					}
				}
				else
				{
					// Field numbers outside 1 to 19 are not dropped. AppendExtensionData copies
					// the raw field into obj's extension storage, which is why obj must exist
					// first, and the Write above replays it later.
					if (obj == null)
					{
						obdelin.CONFIG_SKILL CONFIG_SKILL20 = new obdelin.CONFIG_SKILL();
						ProtoReader.NoteObject(CONFIG_SKILL20, source);
						obj = CONFIG_SKILL20;
					}
					source.AppendExtensionData(obj);
				}
			}
			// Input with no fields, such as a zero-length sub-item, yields no headers. If no obj
			// was passed in, the method still returns a new default record rather than null.
			if (obj == null)
			{
				obdelin.CONFIG_SKILL CONFIG_SKILL21 = new obdelin.CONFIG_SKILL();
				ProtoReader.NoteObject(CONFIG_SKILL21, source);
				obj = CONFIG_SKILL21;
			}
			return obj;
		}

		/// <summary>
		/// Writes the wrapper as a repeated field 1 of embedded skill records, one entry per
		/// element in list order. A null items list writes no entries, which looks the same on the
		/// wire as an empty list.
		/// </summary>
		private static void Write(obdelin.CONFIG_SKILL_ARRAY obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(obdelin.CONFIG_SKILL_ARRAY))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_SKILL_ARRAY), obj.GetType());
			}
			List<obdelin.CONFIG_SKILL> items = obj.items;
			if (items != null)
			{
				using (List<obdelin.CONFIG_SKILL>.Enumerator enumerator = items.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						obdelin.CONFIG_SKILL object2 = enumerator.Current;
						// Each element gets its own header with WireType.String, because embedded
						// messages are length-delimited. StartSubItem reserves the length prefix,
						// and EndSubItem fills it in once the nested Write has produced the
						// element's bytes.
						ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
						SubItemToken subItemToken = ProtoWriter.StartSubItem(object2, dest);
						// Overload resolution picks the skill record Write above. That method
						// requires each element to be non-null and of exactly that type.
						ProtobufSerializer.Write(object2, dest);
						ProtoWriter.EndSubItem(subItemToken, dest);
					}
				}
			}
			// Stored unknown fields on the wrapper are written after all list entries.
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		private static obdelin.CONFIG_SKILL_ARRAY Read(obdelin.CONFIG_SKILL_ARRAY obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// Any field other than 1 is kept as extension data on the wrapper, not
				// interpreted.
				if (num != 1)
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL_ARRAY CONFIG_SKILL_ARRAY = new obdelin.CONFIG_SKILL_ARRAY();
						ProtoReader.NoteObject(CONFIG_SKILL_ARRAY, source);
						obj = CONFIG_SKILL_ARRAY;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obdelin.CONFIG_SKILL_ARRAY CONFIG_SKILL_ARRAY2 = new obdelin.CONFIG_SKILL_ARRAY();
						ProtoReader.NoteObject(CONFIG_SKILL_ARRAY2, source);
						obj = CONFIG_SKILL_ARRAY2;
					}
					List<obdelin.CONFIG_SKILL> list = obj.items;
					if (list == null)
					{
						list = new List<obdelin.CONFIG_SKILL>();
					}
					// The current field number is captured so the do-while can consume consecutive
					// entries of the same field without going back through the outer dispatch.
					// TryReadFieldHeader advances only when the next header matches. Otherwise it
					// leaves the header for the outer ReadFieldHeader.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<obdelin.CONFIG_SKILL> list2 = list;
						// StartSubItem reads the element's length prefix and limits the reader to
						// that many bytes, so the nested Read's loop stops at the element's end.
						// EndSubItem restores the outer limit.
						SubItemToken subItemToken = ProtoReader.StartSubItem(source);
						// default(...) is null, so each element is a fresh record built by the
						// record Read. An element of length 0 still yields a new default record,
						// not null.
						obdelin.CONFIG_SKILL item = ProtobufSerializer.Read(default(obdelin.CONFIG_SKILL), source);
						ProtoReader.EndSubItem(subItemToken, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			if (obj == null)
			{
				obdelin.CONFIG_SKILL_ARRAY CONFIG_SKILL_ARRAY3 = new obdelin.CONFIG_SKILL_ARRAY();
				ProtoReader.NoteObject(CONFIG_SKILL_ARRAY3, source);
				obj = CONFIG_SKILL_ARRAY3;
			}
			return obj;
		}

		/// <summary>
		/// Same shape as the skill record Write, with ID as the field 1 that is always written.
		/// </summary>
		private static void Write(obdelin.CONFIG_TALKFUNCTION obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(obdelin.CONFIG_TALKFUNCTION))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TALKFUNCTION), obj.GetType());
			}
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
			string desc = obj.desc;
			if (desc != null && desc != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(desc, dest);
			}
			string info = obj.info;
			if (info != null && info != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(info, dest);
			}
			string text = obj.talkgroup;
			// Unlike desc and info, talkgroup and chance are skipped only when null. An empty
			// string is still written as a header plus a zero length; for field 4 that is the
			// bytes 0x22 0x00.
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(text, dest);
			}
			string text2 = obj.chance;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(text2, dest);
			}
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Follows the same loop and lazy-creation pattern as the skill record Read, for fields 1
		/// to 5.
		/// </summary>
		private static obdelin.CONFIG_TALKFUNCTION Read(obdelin.CONFIG_TALKFUNCTION obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION = new obdelin.CONFIG_TALKFUNCTION();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION, source);
						obj = CONFIG_TALKFUNCTION;
					}
					int num2 = source.ReadInt32();
					obj.ID = num2;
				}
				else if (num == 2)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION2 = new obdelin.CONFIG_TALKFUNCTION();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION2, source);
						obj = CONFIG_TALKFUNCTION2;
					}
					string text = source.ReadString();
					if (text != null)
					{
						obj.desc = text;
					}
				}
				else if (num == 3)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION3 = new obdelin.CONFIG_TALKFUNCTION();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION3, source);
						obj = CONFIG_TALKFUNCTION3;
					}
					string text2 = source.ReadString();
					if (text2 != null)
					{
						obj.info = text2;
					}
				}
				else if (num == 4)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION4 = new obdelin.CONFIG_TALKFUNCTION();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION4, source);
						obj = CONFIG_TALKFUNCTION4;
					}
					string text3 = source.ReadString();
					// An empty talkgroup written by the Write above comes back here as an empty
					// string, because ReadString returns "" for a zero length. Empty values of
					// fields 4 and 5 therefore round-trip, while an empty desc or info never
					// appears on the wire.
					if (text3 != null)
					{
						obj.talkgroup = text3;
					}
				}
				else if (num == 5)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION5 = new obdelin.CONFIG_TALKFUNCTION();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION5, source);
						obj = CONFIG_TALKFUNCTION5;
					}
					string text4 = source.ReadString();
					if (text4 != null)
					{
						obj.chance = text4;
					}
				}
				else
				{
					// Field numbers above 5 go to extension storage, as in the skill record Read.
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION6 = new obdelin.CONFIG_TALKFUNCTION();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION6, source);
						obj = CONFIG_TALKFUNCTION6;
					}
					source.AppendExtensionData(obj);
				}
			}
			// With no fields and no incoming obj, a new default record is returned.
			if (obj == null)
			{
				obdelin.CONFIG_TALKFUNCTION CONFIG_TALKFUNCTION7 = new obdelin.CONFIG_TALKFUNCTION();
				ProtoReader.NoteObject(CONFIG_TALKFUNCTION7, source);
				obj = CONFIG_TALKFUNCTION7;
			}
			return obj;
		}

		/// <summary>
		/// Writes each talk-function element as a length-prefixed field 1, using the record Write
		/// above for the element body.
		/// </summary>
		private static void Write(obdelin.CONFIG_TALKFUNCTION_ARRAY obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(obdelin.CONFIG_TALKFUNCTION_ARRAY))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TALKFUNCTION_ARRAY), obj.GetType());
			}
			List<obdelin.CONFIG_TALKFUNCTION> items = obj.items;
			if (items != null)
			{
				using (List<obdelin.CONFIG_TALKFUNCTION>.Enumerator enumerator = items.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						obdelin.CONFIG_TALKFUNCTION object2 = enumerator.Current;
						// The header, StartSubItem and EndSubItem sequence must stay in this
						// order. The length prefix can only be completed after the nested fields
						// are written.
						ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
						SubItemToken subItemToken = ProtoWriter.StartSubItem(object2, dest);
						ProtobufSerializer.Write(object2, dest);
						ProtoWriter.EndSubItem(subItemToken, dest);
					}
				}
			}
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Same parsing scheme as the skill list Read: field 1 holds repeated embedded records, and
		/// anything else goes to extension data.
		/// </summary>
		private static obdelin.CONFIG_TALKFUNCTION_ARRAY Read(obdelin.CONFIG_TALKFUNCTION_ARRAY obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION_ARRAY CONFIG_TALKFUNCTION_ARRAY = new obdelin.CONFIG_TALKFUNCTION_ARRAY();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION_ARRAY, source);
						obj = CONFIG_TALKFUNCTION_ARRAY;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKFUNCTION_ARRAY CONFIG_TALKFUNCTION_ARRAY2 = new obdelin.CONFIG_TALKFUNCTION_ARRAY();
						ProtoReader.NoteObject(CONFIG_TALKFUNCTION_ARRAY2, source);
						obj = CONFIG_TALKFUNCTION_ARRAY2;
					}
					List<obdelin.CONFIG_TALKFUNCTION> list = obj.items;
					if (list == null)
					{
						list = new List<obdelin.CONFIG_TALKFUNCTION>();
					}
					// Consecutive field-1 entries are read in one pass. A different header ends
					// the do-while and returns control to the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<obdelin.CONFIG_TALKFUNCTION> list2 = list;
						SubItemToken subItemToken = ProtoReader.StartSubItem(source);
						// Each element is built from null by the record Read, which returns a
						// non-null record even for an empty sub-item.
						obdelin.CONFIG_TALKFUNCTION item = ProtobufSerializer.Read(default(obdelin.CONFIG_TALKFUNCTION), source);
						ProtoReader.EndSubItem(subItemToken, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			if (obj == null)
			{
				obdelin.CONFIG_TALKFUNCTION_ARRAY CONFIG_TALKFUNCTION_ARRAY3 = new obdelin.CONFIG_TALKFUNCTION_ARRAY();
				ProtoReader.NoteObject(CONFIG_TALKFUNCTION_ARRAY3, source);
				obj = CONFIG_TALKFUNCTION_ARRAY3;
			}
			return obj;
		}

		/// <summary>
		/// ID is always written as field 1. info and talkTeam are skipped when null or empty, and
		/// chose1desc and chose2desc are skipped when zero.
		/// </summary>
		private static void Write(obdelin.CONFIG_TALKTEAM obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(obdelin.CONFIG_TALKTEAM))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TALKTEAM), obj.GetType());
			}
			int id = obj.ID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
			string info = obj.info;
			if (info != null && info != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(info, dest);
			}
			string talkTeam = obj.talkTeam;
			if (talkTeam != null && talkTeam != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(talkTeam, dest);
			}
			int chose1desc = obj.chose1desc;
			// A chose value of 0 is not written. Reading it back therefore leaves the target's
			// existing value, which is 0 only on a newly created record.
			if (chose1desc != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(chose1desc, dest);
			}
			int chose2desc = obj.chose2desc;
			if (chose2desc != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(chose2desc, dest);
			}
			ProtoWriter.AppendExtensionData(obj, dest);
		}

		/// <summary>
		/// Reads fields 1 to 5 into the team record in whatever order they appear. Later duplicates
		/// overwrite earlier ones, and other numbers are stored as extension data.
		/// </summary>
		private static obdelin.CONFIG_TALKTEAM Read(obdelin.CONFIG_TALKTEAM obj, ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM = new obdelin.CONFIG_TALKTEAM();
						ProtoReader.NoteObject(CONFIG_TALKTEAM, source);
						obj = CONFIG_TALKTEAM;
					}
					int num2 = source.ReadInt32();
					obj.ID = num2;
				}
				else if (num == 2)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM2 = new obdelin.CONFIG_TALKTEAM();
						ProtoReader.NoteObject(CONFIG_TALKTEAM2, source);
						obj = CONFIG_TALKTEAM2;
					}
					string text = source.ReadString();
					if (text != null)
					{
						obj.info = text;
					}
				}
				else if (num == 3)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM3 = new obdelin.CONFIG_TALKTEAM();
						ProtoReader.NoteObject(CONFIG_TALKTEAM3, source);
						obj = CONFIG_TALKTEAM3;
					}
					string text2 = source.ReadString();
					if (text2 != null)
					{
						obj.talkTeam = text2;
					}
				}
				else if (num == 4)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM4 = new obdelin.CONFIG_TALKTEAM();
						ProtoReader.NoteObject(CONFIG_TALKTEAM4, source);
						obj = CONFIG_TALKTEAM4;
					}
					int num3 = source.ReadInt32();
					// Both chose fields are read as plain int32 varints, matching the Variant wire
					// type used by the Write above.
					obj.chose1desc = num3;
				}
				else if (num == 5)
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM5 = new obdelin.CONFIG_TALKTEAM();
						ProtoReader.NoteObject(CONFIG_TALKTEAM5, source);
						obj = CONFIG_TALKTEAM5;
					}
					int num4 = source.ReadInt32();
					obj.chose2desc = num4;
				}
				else
				{
					if (obj == null)
					{
						obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM6 = new obdelin.CONFIG_TALKTEAM();
						ProtoReader.NoteObject(CONFIG_TALKTEAM6, source);
						obj = CONFIG_TALKTEAM6;
					}
					source.AppendExtensionData(obj);
				}
			}
			// As in the other record Reads, an input with no fields still produces a new default
			// record when none was passed in.
			if (obj == null)
			{
				obdelin.CONFIG_TALKTEAM CONFIG_TALKTEAM7 = new obdelin.CONFIG_TALKTEAM();
				ProtoReader.NoteObject(CONFIG_TALKTEAM7, source);
				obj = CONFIG_TALKTEAM7;
			}
			return obj;
		}

		/// <summary>
		/// Writes each team record as an embedded, length-prefixed field 1. The element body is
		/// produced by the team record Write above.
		/// </summary>
		private static void Write(obdelin.CONFIG_TALKTEAM_ARRAY obj, ProtoBuf.ProtoWriter dest)
		{
			if (obj.GetType() != typeof(obdelin.CONFIG_TALKTEAM_ARRAY))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_TALKTEAM_ARRAY), obj.GetType());
			}
			List<obdelin.CONFIG_TALKTEAM> items = obj.items;
			if (items != null)
			{
				using (List<obdelin.CONFIG_TALKTEAM>.Enumerator enumerator = items.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						obdelin.CONFIG_TALKTEAM object2 = enumerator.Current;
						// Every element repeats field number 1, so the list order on the wire is
						// the enumeration order of items.
						ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
						SubItemToken subItemToken = ProtoWriter.StartSubItem(object2, dest);
						ProtobufSerializer.Write(object2, dest);
						ProtoWriter.EndSubItem(subItemToken, dest);
					}
				}
			}
			// The wrapper's own stored unknown fields follow the list entries.
			ProtoWriter.AppendExtensionData(obj, dest);
		}
	}
}
