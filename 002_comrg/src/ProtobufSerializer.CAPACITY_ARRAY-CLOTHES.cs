/*
 * Serializers for several configuration record types and their list wrappers, written as static
 * Write/Read overloads on a protobuf-net TypeModel subclass. The overload is chosen by the static
 * type of the first argument. Each Write emits fields in ascending field-number order and ends by
 * appending any captured extension data. Each array type writes its elements as repeated field 1,
 * passing every element to that element type's Write between StartSubItem and EndSubItem. Each
 * Read loops over field headers, creates the target object on first use, registers it with
 * NoteObject, and keeps unknown fields as extension data so a later Write can emit them again.
 */
namespace com.rg {
	public sealed partial class ProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Serializes the wrapper as zero or more field-1 entries, one length-delimited nested
		/// message per list element, in list order. A null list and an empty list give the same
		/// output: no field 1 at all, only any extension data.
		/// </summary>
		private static void Write(obdelin.CONFIG_CAPACITY_ARRAY obj, global::ProtoBuf.ProtoWriter writer) {
			// Only the exact runtime type is accepted; a subclass instance is rejected through
			// ThrowUnexpectedSubtype, so its extra members are never silently dropped. A null obj
			// fails here with a NullReferenceException because GetType is called on it.
			if((object)((object)obj).GetType() != (object)typeof(obdelin.CONFIG_CAPACITY_ARRAY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_CAPACITY_ARRAY), ((object)obj).GetType());
			global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY> list = obj.items;
			if (list != null)
			{
				global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY> items = list;
				for (int index = 0; index < items.Count; index++)
				{
					obdelin.CONFIG_CAPACITY item = items[index];
					// WireType.String is protobuf's length-delimited wire type, which carries
					// nested messages as well as text. For field 1 the header byte is (1 << 3) | 2
					// = 10.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// The token returned here has to be passed to EndSubItem after the nested
					// Write, which completes the element's length prefix. Nesting more than one
					// open sub-item without closing them in reverse order would leave the stream
					// unbalanced.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
					// Overload resolution picks the CONFIG_CAPACITY Write from the element's
					// static type, so the element body is written inside the sub-item opened just
					// above.
					Write(item, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
			// Emits again any unknown fields that a previous Read stored on this object, so data
			// the model does not know survives a read/write round trip. The cast throws
			// InvalidCastException if the type does not implement IExtensible.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
		/// <summary>
		/// Fills obj from the reader, or creates a new instance when obj is null, and returns it.
		/// An existing obj is merged into rather than replaced, because fields present on the wire
		/// overwrite or extend its members.
		/// </summary>
		private static obdelin.CONFIG_CAPACITY_ARRAY Read(obdelin.CONFIG_CAPACITY_ARRAY obj, global::ProtoBuf.ProtoReader reader) {
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Fields may arrive in any order and any number of times.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
						// Creation is deferred until a field is actually seen. NoteObject
						// registers the new instance with the reader immediately after
						// construction, before any member is read into it.
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CAPACITY_ARRAY();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						// Elements are appended to whatever list obj already holds, so reading
						// into a populated wrapper adds to its items instead of clearing them
						// first.
						global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY> list = (global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY>)obj.items;
						if (list == null) list = new global::System.Collections.Generic.List<obdelin.CONFIG_CAPACITY>();
						// The current field number is saved so that TryReadFieldHeader can consume
						// consecutive repeats of the same field in this inner loop. For example,
						// three back-to-back field-1 entries are read in one pass, while a field 1
						// that appears after some other field re-enters this case on a later outer
						// iteration.
						int fieldNumber = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing null makes the element Read build a fresh CONFIG_CAPACITY
							// for every entry, so no two list items share an instance.
							obdelin.CONFIG_CAPACITY item = Read((obdelin.CONFIG_CAPACITY)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				// Field numbers other than 1 are kept as extension data on obj rather than
				// discarded, so the Write above can emit them again.
				default:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CAPACITY_ARRAY();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
					break;
				}
			}
			// A message with no fields at all, such as a zero-length sub-item, still yields a
			// non-null empty instance rather than null.
			if((object)obj == null) {
				obj = new obdelin.CONFIG_CAPACITY_ARRAY();
				global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			return obj;
	}
		/// <summary>
		/// All five int fields, numbers 1 to 5, are written unconditionally as varints, including
		/// zeros. In the CONFIG_CHOOSE writer below, every field except id is skipped when it holds
		/// its default.
		/// </summary>
		private static void Write(obdelin.CONFIG_CARDGET obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)((object)obj).GetType() != (object)typeof(obdelin.CONFIG_CARDGET)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_CARDGET), ((object)obj).GetType());
			int id = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			// WriteInt32 under the Variant wire type encodes a negative value as a sign-extended
			// 64-bit varint, which takes ten bytes. Small non-negative values such as 5 take one
			// byte.
			global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			int gold = obj.gold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(gold, writer);
			int gold10 = obj.gold10;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(gold10, writer);
			int gem = obj.gem;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(gem, writer);
			int gem10 = obj.gem10;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(gem10, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
		/// <summary>
		/// Each of fields 1 to 5 assigns the matching int member. If a field repeats, the last
		/// occurrence wins, since every case simply overwrites the member.
		/// </summary>
		private static obdelin.CONFIG_CARDGET Read(obdelin.CONFIG_CARDGET obj, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						// The value is decoded according to the wire type in the header just read;
						// under Variant it is the varint written by the matching Write.
						int id = reader.ReadInt32();
						obj.id = id;
					break;
				case 2:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int gold = reader.ReadInt32();
						obj.gold = gold;
					break;
				case 3:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int gold10 = reader.ReadInt32();
						obj.gold10 = gold10;
					break;
				case 4:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int gem = reader.ReadInt32();
						obj.gem = gem;
					break;
				case 5:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int gem10 = reader.ReadInt32();
						obj.gem10 = gem10;
					break;
				// Unknown field numbers go to extension data exactly as in the array reader, so a
				// newer writer's extra fields are kept.
				default:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
					break;
				}
			}
			// An empty message returns a new instance whose five members hold whatever the
			// constructor sets.
			if((object)obj == null) {
				obj = new obdelin.CONFIG_CARDGET();
				global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			return obj;
	}
		/// <summary>
		/// Same layout as the capacity wrapper: each CONFIG_CARDGET becomes a length-delimited
		/// field-1 entry produced by the CONFIG_CARDGET Write above.
		/// </summary>
		private static void Write(obdelin.CONFIG_CARDGET_ARRAY obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)((object)obj).GetType() != (object)typeof(obdelin.CONFIG_CARDGET_ARRAY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_CARDGET_ARRAY), ((object)obj).GetType());
			global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET> list = obj.items;
			if (list != null)
			{
				global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET> items = list;
				for (int index = 0; index < items.Count; index++)
				{
					obdelin.CONFIG_CARDGET item = items[index];
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// The sub-item must be closed with this token after the element is written;
					// the element writer emits its own fields and extension data inside it.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
					Write(item, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
		/// <summary>
		/// Mirrors the capacity wrapper reader. Consecutive field-1 entries are consumed in one
		/// inner loop, and each is decoded by the CONFIG_CARDGET Read with a null target.
		/// </summary>
		private static obdelin.CONFIG_CARDGET_ARRAY Read(obdelin.CONFIG_CARDGET_ARRAY obj, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET_ARRAY();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET> list = (global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET>)obj.items;
						if (list == null) list = new global::System.Collections.Generic.List<obdelin.CONFIG_CARDGET>();
						int fieldNumber = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// The null argument makes the element reader create and register a new
							// CONFIG_CARDGET per entry; with no fields inside, that entry is still
							// a non-null object.
							obdelin.CONFIG_CARDGET item = Read((obdelin.CONFIG_CARDGET)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CARDGET_ARRAY();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
					break;
				}
			}
			if((object)obj == null) {
				obj = new obdelin.CONFIG_CARDGET_ARRAY();
				global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			return obj;
	}
		/// <summary>
		/// Only id, field 1, is always written. Strings 2 and 3 are written when neither null nor
		/// empty, and ints 4 to 10 are written only when non-zero. Omitted fields are left out of
		/// the stream entirely, so the reader keeps the target object's existing or constructor
		/// values for them.
		/// </summary>
		private static void Write(obdelin.CONFIG_CHOOSE obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)((object)obj).GetType() != (object)typeof(obdelin.CONFIG_CHOOSE)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_CHOOSE), ((object)obj).GetType());
			int id = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			string desc = obj.desc;
			// Both null and the empty string skip the field, so a reader cannot tell them apart;
			// both come back as whatever value desc had before the read.
			if (desc != null && !(desc == ""))
			{
				// With field 2 and the length-delimited wire type, the header byte is (2 << 3) | 2
				// = 18, followed by the UTF-8 byte length and the bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(desc, writer);
			}
			string talkgroup = obj.talkgroup;
			if (talkgroup != null && !(talkgroup == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(talkgroup, writer);
			}
			int gettask = obj.gettask;
			// default(int) is 0, so a zero value costs no bytes; a reader that starts from a fresh
			// object sees 0 again only if the constructor leaves the member at 0.
			if(gettask != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(gettask, writer);
		}
			int task1id = obj.task1id;
			if(task1id != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(task1id, writer);
		}
			int taskend = obj.taskend;
			if(taskend != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(taskend, writer);
		}
			int choose1 = obj.choose1;
			if(choose1 != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(choose1, writer);
		}
			int choose2 = obj.choose2;
			if(choose2 != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(choose2, writer);
		}
			int getbattle = obj.getbattle;
			if(getbattle != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(getbattle, writer);
		}
			int reward = obj.reward;
			if(reward != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(reward, writer);
		}
			// Unknown fields captured on read are appended after all known ones, whatever their
			// numbers.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
		/// <summary>
		/// Reads fields 1 to 10 into the matching members, creating the object on first field, and
		/// sends all other numbers to extension data. Because Write omits defaults, a field missing
		/// from the stream leaves the member untouched.
		/// </summary>
		private static obdelin.CONFIG_CHOOSE Read(obdelin.CONFIG_CHOOSE obj, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int id = reader.ReadInt32();
						obj.id = id;
					break;
				case 2:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						// The string is read as length-prefixed UTF-8 following the header.
						string desc = reader.ReadString();
						// The null guard means a member is only ever replaced by a real string,
						// never cleared to null by the reader.
						if (desc != null) obj.desc = desc;
					break;
				case 3:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						string talkgroup = reader.ReadString();
						if (talkgroup != null) obj.talkgroup = talkgroup;
					break;
				case 4:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						// Fields 4 to 10 are plain varint ints; a repeated field number keeps only
						// its last value.
						int gettask = reader.ReadInt32();
						obj.gettask = gettask;
					break;
				case 5:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int task1id = reader.ReadInt32();
						obj.task1id = task1id;
					break;
				case 6:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int taskend = reader.ReadInt32();
						obj.taskend = taskend;
					break;
				case 7:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int choose1 = reader.ReadInt32();
						obj.choose1 = choose1;
					break;
				case 8:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int choose2 = reader.ReadInt32();
						obj.choose2 = choose2;
					break;
				case 9:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int getbattle = reader.ReadInt32();
						obj.getbattle = getbattle;
					break;
				case 10:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						int reward = reader.ReadInt32();
						obj.reward = reward;
					break;
				// As in the other readers, extension data keeps unrecognised fields for a later
				// Write of this object.
				default:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
					break;
				}
			}
			// A message with no fields still returns a fresh instance, so callers never receive
			// null from this method.
			if((object)obj == null) {
				obj = new obdelin.CONFIG_CHOOSE();
				global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			return obj;
	}
		/// <summary>
		/// Writes each CONFIG_CHOOSE as a field-1 sub-message via the CONFIG_CHOOSE Write above;
		/// since that writer omits defaults, an element holding only id encodes as its header and
		/// id varint alone.
		/// </summary>
		private static void Write(obdelin.CONFIG_CHOOSE_ARRAY obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)((object)obj).GetType() != (object)typeof(obdelin.CONFIG_CHOOSE_ARRAY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_CHOOSE_ARRAY), ((object)obj).GetType());
			global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE> list = obj.items;
			if (list != null)
			{
				global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE> items = list;
				for (int index = 0; index < items.Count; index++)
				{
					obdelin.CONFIG_CHOOSE item = items[index];
					// Each element carries its own field-1 header, so the list is encoded as
					// repeated, unpacked nested messages.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
					Write(item, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
		/// <summary>
		/// Same shape as the other wrapper readers: repeated field 1 is appended element by
		/// element, and everything else becomes extension data.
		/// </summary>
		private static obdelin.CONFIG_CHOOSE_ARRAY Read(obdelin.CONFIG_CHOOSE_ARRAY obj, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE_ARRAY();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE> list = (global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE>)obj.items;
						if (list == null) list = new global::System.Collections.Generic.List<obdelin.CONFIG_CHOOSE>();
						// Capturing the field number before the loop lets TryReadFieldHeader check
						// each following header against it and stop as soon as a different field
						// appears.
						int fieldNumber = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each entry is decoded into a new CONFIG_CHOOSE because null is
							// passed as the target.
							obdelin.CONFIG_CHOOSE item = Read((obdelin.CONFIG_CHOOSE)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					break;
				default:
						if((object)obj == null) {
							obj = new obdelin.CONFIG_CHOOSE_ARRAY();
							global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
						}
						// Unrecognised wrapper-level fields are stored here rather than on the
						// list items.
						reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
					break;
				}
			}
			// An empty wrapper message still produces a non-null object.
			if((object)obj == null) {
				obj = new obdelin.CONFIG_CHOOSE_ARRAY();
				global::ProtoBuf.ProtoReader.NoteObject((object)obj, reader);
			}
			return obj;
	}
		/// <summary>
		/// Writes field 1, id, unconditionally, then fields 2 to 32. Of those, 24 are strings,
		/// written only when neither null nor empty, and 7 are ints, written only when non-zero.
		/// Field numbers follow source order, with iconteam last at 32 after the int block 26 to
		/// 31.
		/// </summary>
		private static void Write(obdelin.CONFIG_CLOTHES obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)((object)obj).GetType() != (object)typeof(obdelin.CONFIG_CLOTHES)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_CLOTHES), ((object)obj).GetType());
			int id = obj.id;
			// Field 1 with the Variant wire type has header byte (1 << 3) | 0 = 8.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			string girlid = obj.girlid;
			if (girlid != null && !(girlid == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(girlid, writer);
			}
			int lvl = obj.lvl;
			// lvl is the first int after id that is written only when non-zero; a level of 0
			// therefore produces no field 3 at all.
			if(lvl != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lvl, writer);
		}
			string type = obj.type;
			if (type != null && !(type == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(type, writer);
			}
			string acter = obj.acter;
			if (acter != null && !(acter == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(acter, writer);
			}
			string clothname = obj.clothname;
			if (clothname != null && !(clothname == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(clothname, writer);
			}
			string cloth = obj.cloth;
			if (cloth != null && !(cloth == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(cloth, writer);
			}
			string face = obj.face;
			if (face != null && !(face == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(face, writer);
			}
			string head = obj.head;
			if (head != null && !(head == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(head, writer);
			}
			string talk = obj.talk;
			if (talk != null && !(talk == ""))
			{
				// Field 10 with the length-delimited wire type has header byte (10 << 3) | 2 = 82,
				// still a single byte.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(talk, writer);
			}
			string smallhead = obj.smallhead;
			if (smallhead != null && !(smallhead == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(smallhead, writer);
			}
			string names = obj.names;
			if (names != null && !(names == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(names, writer);
			}
			string hps = obj.hps;
			if (hps != null && !(hps == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(hps, writer);
			}
			string speeds = obj.speeds;
			if (speeds != null && !(speeds == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(speeds, writer);
			}
			string atks = obj.atks;
			if (atks != null && !(atks == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(atks, writer);
			}
			string skillnames = obj.skillnames;
			if (skillnames != null && !(skillnames == ""))
			{
				// From field 16 onward the header needs two varint bytes: (16 << 3) | 2 = 130,
				// encoded as 0x82 0x01. Fields 1 to 15 fit in one byte.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(skillnames, writer);
			}
			string skills = obj.skills;
			if (skills != null && !(skills == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(skills, writer);
			}
			string skill1s = obj.skill1s;
			if (skill1s != null && !(skill1s == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(skill1s, writer);
			}
			string skill2s = obj.skill2s;
			if (skill2s != null && !(skill2s == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(skill2s, writer);
			}
			string buffs = obj.buffs;
			if (buffs != null && !(buffs == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(buffs, writer);
			}
			string lvups = obj.lvups;
			if (lvups != null && !(lvups == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(lvups, writer);
			}
			string leaderid = obj.leaderid;
			if (leaderid != null && !(leaderid == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(leaderid, writer);
			}
			string leaderdes = obj.leaderdes;
			if (leaderdes != null && !(leaderdes == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(leaderdes, writer);
			}
			string leadernum = obj.leadernum;
			if (leadernum != null && !(leadernum == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(leadernum, writer);
			}
			string leadera = obj.leadera;
			if (leadera != null && !(leadera == ""))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(leadera, writer);
			}
			int relex = obj.relex;
			if(relex != default(int))
		{
				// Fields 26 to 31 switch back to Variant ints, each omitted when 0, so a record
				// with all of them at 0 adds nothing here.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(relex, writer);
		}
			int sad = obj.sad;
			if(sad != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(sad, writer);
		}
			int smile = obj.smile;
			if(smile != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(smile, writer);
		}
			int angry = obj.angry;
			if(angry != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(angry, writer);
		}
			int cd = obj.cd;
			if(cd != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(cd, writer);
		}
			int giftchange = obj.giftchange;
			if(giftchange != default(int))
		{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(giftchange, writer);
		}
			string iconteam = obj.iconteam;
			if (iconteam != null && !(iconteam == ""))
			{
				// iconteam takes the highest number, 32, with header (32 << 3) | 2 = 258, which
				// also encodes in two bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(iconteam, writer);
			}
			// Extension data captured from an earlier read is appended last, after field 32.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
}
}
