/*
 * Serializes and deserializes a set of configuration records, and the list wrappers that hold
 * them, in protobuf wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write
 * rejects any runtime type other than the exact record type. It then emits fields in ascending
 * field-number order, skipping default values, and finishes with any retained extension data. Each
 * Read loops over field headers, creates the record lazily on the first field, fills members by
 * field number, and stores unrecognised fields as extension data so a later Write re-emits them.
 * The array wrappers nest each element as a length-delimited sub-message and delegate to the
 * element type's own Write or Read overload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace com.rg {
	public sealed partial class ProtobufSerializer : TypeModel {
		/// <summary>
		/// Emits every entry of items as a repeated field 1, each one a nested sub-message. A null
		/// list and an empty list both produce no field-1 output, so the reader cannot tell them
		/// apart.
		/// </summary>
		static void Write(obdelin.CONFIG_BUILD_ARRAY obj, ProtoWriter writer) {
			// Rejects instances of derived types because this writer only knows the members of the
			// exact type; a subclass's extra members would otherwise be silently dropped. A null
			// obj fails here with a NullReferenceException from GetType.
			if(((object)(obj)).GetType()!=typeof(obdelin.CONFIG_BUILD_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILD_ARRAY), ((object)(obj)).GetType());
			{
				List<obdelin.CONFIG_BUILD> list = obj.items;
				if(list!=null) {
					// Uses the list's struct enumerator directly; the finally block disposes it
					// even when a nested Write throws partway through the list.
					List<obdelin.CONFIG_BUILD>.Enumerator enumerator = list.GetEnumerator();
					obdelin.CONFIG_BUILD item;
					try {
						while (enumerator.MoveNext()) {
							item=enumerator.Current;
							// WireType.String marks the entry as length-delimited. StartSubItem
							// and EndSubItem bracket the nested Write so the writer can record the
							// sub-message's length, and the token from StartSubItem must be handed
							// back to the matching EndSubItem.
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(item, writer);
							Write(item, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					} finally {
						((IDisposable)(enumerator)).Dispose();
					}
				}
			}
			// Appended after the known fields so unknown fields captured by a previous Read travel
			// through a read-modify-write unchanged.
			ProtoWriter.AppendExtensionData((IExtensible)(obj), writer);
		}
		/// <summary>
		/// obj is either null, giving a fresh record, or an existing record that the incoming
		/// fields are merged into. The loop ends when ReadFieldHeader returns 0, which marks the
		/// end of the current message or sub-message.
		/// </summary>
		static obdelin.CONFIG_BUILD_ARRAY Read(obdelin.CONFIG_BUILD_ARRAY obj, ProtoReader reader) {
			int field;
			while((field=reader.ReadFieldHeader())>0) switch(field){
				case 1: {
					// Creates the record only when a field actually arrives. NoteObject registers
					// the new instance with the reader before it is filled.
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_ARRAY created = new obdelin.CONFIG_BUILD_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						List<obdelin.CONFIG_BUILD> list=obj.items;
						if(list==null) list=new List<obdelin.CONFIG_BUILD>();
						// The current field number is captured so TryReadFieldHeader consumes only
						// consecutive headers with that same number. For input fields 1,1,1,5,
						// this loop reads three entries and leaves field 5 to the outer switch.
						int fieldNumber=reader.FieldNumber;
						do {
							SubItemToken token=ProtoReader.StartSubItem(reader);
							// Passing null makes the element reader build a new element for each
							// entry rather than reusing one.
							obdelin.CONFIG_BUILD item=Read((obdelin.CONFIG_BUILD)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						// This break leaves the switch from inside the nested block, so case 1
						// never falls through into default.
						break;
					}
				}
				default: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_ARRAY created = new obdelin.CONFIG_BUILD_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					// Any field number without a case, including one carrying unexpected data, is
					// kept as extension data on the record instead of being discarded.
					reader.AppendExtensionData((IExtensible)(obj));
					break;
				}
			}
			// With obj null and an empty input, no case ever ran. A new, noted record is returned,
			// so callers never receive null from this method.
			if(((object)(obj))==((object)(null))) {
				obdelin.CONFIG_BUILD_ARRAY created = new obdelin.CONFIG_BUILD_ARRAY();
				ProtoReader.NoteObject(created, reader);
				obj=created;
			}
			return obj;
		}
		/// <summary>
		/// Writes id as field 1 and the three strings as fields 2–4. It omits id when 0 and each
		/// string when null or empty, so only non-default members reach the wire.
		/// </summary>
		static void Write(obdelin.CONFIG_BUILD_FUNCTION obj, ProtoWriter writer) {
			if(((object)(obj)).GetType()!=typeof(obdelin.CONFIG_BUILD_FUNCTION)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILD_FUNCTION), ((object)(obj)).GetType());
			{
				int id=obj.id;
				if(id!=0) {
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(id, writer);
				}
			}
			{
				string name=obj.name;
				// Null and "" are both treated as absent. After a round trip, either one comes
				// back as whatever value the receiving record already held.
				if(name!=null && name!="") {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(name, writer);
				}
			}
			{
				string info=obj.info;
				if(info!=null && info!="") {
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(info, writer);
				}
			}
			{
				string functiongroup=obj.functiongroup;
				if(functiongroup!=null && functiongroup!="") {
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(functiongroup, writer);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)(obj), writer);
		}
		/// <summary>
		/// Each case overwrites its member, so if a field number appears twice, the later value
		/// wins. Members whose fields are absent keep the values of a supplied obj.
		/// </summary>
		static obdelin.CONFIG_BUILD_FUNCTION Read(obdelin.CONFIG_BUILD_FUNCTION obj, ProtoReader reader) {
			int field;
			while((field=reader.ReadFieldHeader())>0) switch(field){
				case 1: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION created = new obdelin.CONFIG_BUILD_FUNCTION();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						// The varint is read straight into id with no range check beyond what
						// ReadInt32 enforces.
						int id=reader.ReadInt32();
						obj.id=id;
					}
					break;
				}
				case 2: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION created = new obdelin.CONFIG_BUILD_FUNCTION();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						string name=reader.ReadString();
						// The null guard leaves the existing name in place rather than overwriting
						// it with null.
						if(name!=null) obj.name=name;
					}
					break;
				}
				case 3: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION created = new obdelin.CONFIG_BUILD_FUNCTION();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						string info=reader.ReadString();
						if(info!=null) obj.info=info;
					}
					break;
				}
				case 4: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION created = new obdelin.CONFIG_BUILD_FUNCTION();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						string functiongroup=reader.ReadString();
						if(functiongroup!=null) obj.functiongroup=functiongroup;
					}
					break;
				}
				default: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION created = new obdelin.CONFIG_BUILD_FUNCTION();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					reader.AppendExtensionData((IExtensible)(obj));
					break;
				}
			}
			if(((object)(obj))==((object)(null))) {
				obdelin.CONFIG_BUILD_FUNCTION created = new obdelin.CONFIG_BUILD_FUNCTION();
				ProtoReader.NoteObject(created, reader);
				obj=created;
			}
			return obj;
		}
		/// <summary>
		/// Same scheme as the CONFIG_BUILD_ARRAY writer: each element becomes its own field-1
		/// sub-message, in list order.
		/// </summary>
		static void Write(obdelin.CONFIG_BUILD_FUNCTION_ARRAY obj, ProtoWriter writer) {
			if(((object)(obj)).GetType()!=typeof(obdelin.CONFIG_BUILD_FUNCTION_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILD_FUNCTION_ARRAY), ((object)(obj)).GetType());
			{
				List<obdelin.CONFIG_BUILD_FUNCTION> list = obj.items;
				if(list!=null) {
					List<obdelin.CONFIG_BUILD_FUNCTION>.Enumerator enumerator = list.GetEnumerator();
					obdelin.CONFIG_BUILD_FUNCTION item;
					try {
						while (enumerator.MoveNext()) {
							item=enumerator.Current;
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(item, writer);
							Write(item, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					} finally {
						((IDisposable)(enumerator)).Dispose();
					}
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)(obj), writer);
		}
		/// <summary>
		/// Reads consecutive field-1 entries in one pass; unknown fields go to extension data, and
		/// an empty input still yields a new wrapper.
		/// </summary>
		static obdelin.CONFIG_BUILD_FUNCTION_ARRAY Read(obdelin.CONFIG_BUILD_FUNCTION_ARRAY obj, ProtoReader reader) {
			int field;
			while((field=reader.ReadFieldHeader())>0) switch(field){
				case 1: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION_ARRAY created = new obdelin.CONFIG_BUILD_FUNCTION_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						List<obdelin.CONFIG_BUILD_FUNCTION> list=obj.items;
						if(list==null) list=new List<obdelin.CONFIG_BUILD_FUNCTION>();
						int fieldNumber=reader.FieldNumber;
						do {
							SubItemToken token=ProtoReader.StartSubItem(reader);
							obdelin.CONFIG_BUILD_FUNCTION item=Read((obdelin.CONFIG_BUILD_FUNCTION)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				}
				default: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILD_FUNCTION_ARRAY created = new obdelin.CONFIG_BUILD_FUNCTION_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					reader.AppendExtensionData((IExtensible)(obj));
					break;
				}
			}
			if(((object)(obj))==((object)(null))) {
				obdelin.CONFIG_BUILD_FUNCTION_ARRAY created = new obdelin.CONFIG_BUILD_FUNCTION_ARRAY();
				ProtoReader.NoteObject(created, reader);
				obj=created;
			}
			return obj;
		}
		/// <summary>
		/// lv is written even when it is 0, unlike id in CONFIG_BUILD_FUNCTION. For lv = 0 and an
		/// empty newunblock, the output is the two bytes 0x08 0x00: tag (1&lt;&lt;3)|0 followed by
		/// the varint 0.
		/// </summary>
		static void Write(obdelin.CONFIG_BUILDBLOCK obj, ProtoWriter writer) {
			if(((object)(obj)).GetType()!=typeof(obdelin.CONFIG_BUILDBLOCK)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILDBLOCK), ((object)(obj)).GetType());
			{
				int lv=obj.lv;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(lv, writer);
			}
			{
				// newunblock uses field 2 and is skipped when null or empty.
				string newunblock=obj.newunblock;
				if(newunblock!=null && newunblock!="") {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(newunblock, writer);
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)(obj), writer);
		}
		/// <summary>
		/// Same lazy-creation and merge rules as the other readers. A missing field 1 leaves lv at
		/// the record's existing or default value.
		/// </summary>
		static obdelin.CONFIG_BUILDBLOCK Read(obdelin.CONFIG_BUILDBLOCK obj, ProtoReader reader) {
			int field;
			while((field=reader.ReadFieldHeader())>0) switch(field){
				case 1: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILDBLOCK created = new obdelin.CONFIG_BUILDBLOCK();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						int lv=reader.ReadInt32();
						obj.lv=lv;
					}
					break;
				}
				case 2: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILDBLOCK created = new obdelin.CONFIG_BUILDBLOCK();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						string newunblock=reader.ReadString();
						if(newunblock!=null) obj.newunblock=newunblock;
					}
					break;
				}
				default: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILDBLOCK created = new obdelin.CONFIG_BUILDBLOCK();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					reader.AppendExtensionData((IExtensible)(obj));
					break;
				}
			}
			if(((object)(obj))==((object)(null))) {
				obdelin.CONFIG_BUILDBLOCK created = new obdelin.CONFIG_BUILDBLOCK();
				ProtoReader.NoteObject(created, reader);
				obj=created;
			}
			return obj;
		}
		/// <summary>
		/// Writes each block record as a repeated field-1 sub-message, using the CONFIG_BUILDBLOCK
		/// writer above for the body.
		/// </summary>
		static void Write(obdelin.CONFIG_BUILDBLOCK_ARRAY obj, ProtoWriter writer) {
			if(((object)(obj)).GetType()!=typeof(obdelin.CONFIG_BUILDBLOCK_ARRAY)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILDBLOCK_ARRAY), ((object)(obj)).GetType());
			{
				List<obdelin.CONFIG_BUILDBLOCK> list = obj.items;
				if(list!=null) {
					List<obdelin.CONFIG_BUILDBLOCK>.Enumerator enumerator = list.GetEnumerator();
					obdelin.CONFIG_BUILDBLOCK item;
					try {
						while (enumerator.MoveNext()) {
							item=enumerator.Current;
							ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
							SubItemToken token = ProtoWriter.StartSubItem(item, writer);
							Write(item, writer);
							ProtoWriter.EndSubItem(token, writer);
						}
					} finally {
						((IDisposable)(enumerator)).Dispose();
					}
				}
			}
			ProtoWriter.AppendExtensionData((IExtensible)(obj), writer);
		}
		/// <summary>
		/// Reads a run of field-1 entries through the CONFIG_BUILDBLOCK reader above, with one
		/// sub-item bracket per entry.
		/// </summary>
		static obdelin.CONFIG_BUILDBLOCK_ARRAY Read(obdelin.CONFIG_BUILDBLOCK_ARRAY obj, ProtoReader reader) {
			int field;
			while((field=reader.ReadFieldHeader())>0) switch(field){
				case 1: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILDBLOCK_ARRAY created = new obdelin.CONFIG_BUILDBLOCK_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					{
						List<obdelin.CONFIG_BUILDBLOCK> list=obj.items;
						if(list==null) list=new List<obdelin.CONFIG_BUILDBLOCK>();
						int fieldNumber=reader.FieldNumber;
						do {
							SubItemToken token=ProtoReader.StartSubItem(reader);
							obdelin.CONFIG_BUILDBLOCK item=Read((obdelin.CONFIG_BUILDBLOCK)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				}
				default: {
					if(((object)(obj))==((object)(null))) {
						obdelin.CONFIG_BUILDBLOCK_ARRAY created = new obdelin.CONFIG_BUILDBLOCK_ARRAY();
						ProtoReader.NoteObject(created, reader);
						obj=created;
					}
					reader.AppendExtensionData((IExtensible)(obj));
					break;
				}
			}
			if(((object)(obj))==((object)(null))) {
				obdelin.CONFIG_BUILDBLOCK_ARRAY created = new obdelin.CONFIG_BUILDBLOCK_ARRAY();
				ProtoReader.NoteObject(created, reader);
				obj=created;
			}
			return obj;
		}
		/// <summary>
		/// Writes lv unconditionally as field 1 and desc as field 2. Eleven tiers of three values
		/// follow, with tier k using fields 3k, 3k+1 and 3k+2 for gold, lvneed and level. For k = 7
		/// those are 21, 22 and 23, and for k = 11 they are 33, 34 and 35.
		/// </summary>
		static void Write(obdelin.CONFIG_BUILDLV obj, ProtoWriter writer) {
			if(((object)(obj)).GetType()!=typeof(obdelin.CONFIG_BUILDLV)) ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILDLV), ((object)(obj)).GetType());
			{
				int lv=obj.lv;
				// No default check here, so even lv = 0 appears on the wire.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(lv, writer);
			}
			{
				string desc=obj.desc;
				if(desc!=null && desc!="") {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(desc, writer);
				}
			}
			{
				// gold1 is the only int among the tier values and is skipped when 0. gold2 through
				// gold11 are strings and are skipped when null or empty.
				int gold1=obj.gold1;
				if(gold1!=0) {
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(gold1, writer);
				}
			}
			{
				// lv1need1 is tier 1's requirement field and follows the same 3k+1 numbering,
				// landing on field 4.
				string lv1need1=obj.lv1need1;
				if(lv1need1!=null && lv1need1!="") {
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(lv1need1, writer);
				}
			}
			{
				string level1=obj.level1;
				if(level1!=null && level1!="") {
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(level1, writer);
				}
			}
			{
				string gold2=obj.gold2;
				if(gold2!=null && gold2!="") {
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					ProtoWriter.WriteString(gold2, writer);
				}
			}
			{
				string lvneed2=obj.lvneed2;
				if(lvneed2!=null && lvneed2!="") {
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					ProtoWriter.WriteString(lvneed2, writer);
				}
			}
			{
				string level2=obj.level2;
				if(level2!=null && level2!="") {
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					ProtoWriter.WriteString(level2, writer);
				}
			}
			{
				string gold3=obj.gold3;
				if(gold3!=null && gold3!="") {
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					ProtoWriter.WriteString(gold3, writer);
				}
			}
			{
				string lvneed3=obj.lvneed3;
				if(lvneed3!=null && lvneed3!="") {
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					ProtoWriter.WriteString(lvneed3, writer);
				}
			}
			{
				string level3=obj.level3;
				if(level3!=null && level3!="") {
					ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
					ProtoWriter.WriteString(level3, writer);
				}
			}
			{
				string gold4=obj.gold4;
				if(gold4!=null && gold4!="") {
					ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
					ProtoWriter.WriteString(gold4, writer);
				}
			}
			{
				string lvneed4=obj.lvneed4;
				if(lvneed4!=null && lvneed4!="") {
					ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
					ProtoWriter.WriteString(lvneed4, writer);
				}
			}
			{
				string level4=obj.level4;
				if(level4!=null && level4!="") {
					ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
					ProtoWriter.WriteString(level4, writer);
				}
			}
			{
				string gold5=obj.gold5;
				if(gold5!=null && gold5!="") {
					// Field 15 is the last that fits a one-byte tag: (15<<3)|2 = 122.
					ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
					ProtoWriter.WriteString(gold5, writer);
				}
			}
			{
				string lvneed5=obj.lvneed5;
				if(lvneed5!=null && lvneed5!="") {
					// From field 16 on, tags take two bytes. Field 16 with wire type 2 gives
					// (16<<3)|2 = 130, encoded as the varint 0x82 0x01.
					ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
					ProtoWriter.WriteString(lvneed5, writer);
				}
			}
			{
				string level5=obj.level5;
				if(level5!=null && level5!="") {
					ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
					ProtoWriter.WriteString(level5, writer);
				}
			}
			{
				string gold6=obj.gold6;
				if(gold6!=null && gold6!="") {
					ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
					ProtoWriter.WriteString(gold6, writer);
				}
			}
			{
				string lvneed6=obj.lvneed6;
				if(lvneed6!=null && lvneed6!="") {
					ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
					ProtoWriter.WriteString(lvneed6, writer);
				}
			}
			{
				string level6=obj.level6;
				if(level6!=null && level6!="") {
					ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
					ProtoWriter.WriteString(level6, writer);
				}
			}
			{
				string gold7=obj.gold7;
				if(gold7!=null && gold7!="") {
					ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
					ProtoWriter.WriteString(gold7, writer);
				}
			}
			{
				string lvneed7=obj.lvneed7;
				if(lvneed7!=null && lvneed7!="") {
					ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
					ProtoWriter.WriteString(lvneed7, writer);
				}
			}
			{
				string level7=obj.level7;
				if(level7!=null && level7!="") {
					ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
					ProtoWriter.WriteString(level7, writer);
				}
			}
			{
				string gold8=obj.gold8;
				if(gold8!=null && gold8!="") {
					ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
					ProtoWriter.WriteString(gold8, writer);
				}
			}
			{
				string lvneed8=obj.lvneed8;
				if(lvneed8!=null && lvneed8!="") {
					ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
					ProtoWriter.WriteString(lvneed8, writer);
				}
			}
			{
				string level8=obj.level8;
				if(level8!=null && level8!="") {
					ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
					ProtoWriter.WriteString(level8, writer);
				}
			}
			{
				string gold9=obj.gold9;
				if(gold9!=null && gold9!="") {
					ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
					ProtoWriter.WriteString(gold9, writer);
				}
			}
			{
				string lvneed9=obj.lvneed9;
				if(lvneed9!=null && lvneed9!="") {
					ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
					ProtoWriter.WriteString(lvneed9, writer);
				}
			}
			{
				string level9=obj.level9;
				if(level9!=null && level9!="") {
					ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
					ProtoWriter.WriteString(level9, writer);
				}
			}
			{
				string gold10=obj.gold10;
				if(gold10!=null && gold10!="") {
					ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
					ProtoWriter.WriteString(gold10, writer);
				}
			}
			{
				string lvneed10=obj.lvneed10;
				if(lvneed10!=null && lvneed10!="") {
					ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
					ProtoWriter.WriteString(lvneed10, writer);
				}
			}
			{
				string level10=obj.level10;
				if(level10!=null && level10!="") {
					// Field 32 sits in tier 10 as 3·10+2, matching the level slot of the numbering
					// rule.
					ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
					ProtoWriter.WriteString(level10, writer);
				}
			}
			{
				string gold11=obj.gold11;
				if(gold11!=null && gold11!="") {
					ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
					ProtoWriter.WriteString(gold11, writer);
				}
			}
			{
				string lvneed11=obj.lvneed11;
				if(lvneed11!=null && lvneed11!="") {
					ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
					ProtoWriter.WriteString(lvneed11, writer);
				}
			}
			{
				string level11=obj.level11;
				if(level11!=null && level11!="") {
					ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
					ProtoWriter.WriteString(level11, writer);
				}
			}
			// Extension data goes after field 35, so unknown fields come last in the output
			// regardless of their own field numbers.
			ProtoWriter.AppendExtensionData((IExtensible)(obj), writer);
		}
	}
}
