/*
 * Converts four config record types to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader: two flat records, and two wrappers that each hold a list of one of
 * those records. Each Write emits known fields in ascending field-number order. It skips null or
 * empty strings and, except for field 1, zero integers. It then re-emits any unknown fields kept
 * from an earlier read. Each Read loops over field headers, creates its target lazily on the first
 * field and registers it with the reader, and falls back to a fresh object for an empty message.
 * The list wrappers write each element as a length-delimited field-1 sub-message and read it back
 * through the element type's Read inside a sub-item bracket.
 */
namespace com.rg
{

	public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes field 1 (id) unconditionally as a varint and fields 2 to 13 as strings only when
		/// non-empty, so a record with id 0 and every string blank still produces the two bytes
		/// 0x08 0x00.
		/// </summary>
		private static void Write (obdelin.CONFIG_ACTCARD obj, ProtoBuf.ProtoWriter writer)
		{
			// Compares exact runtime types rather than using an is test, so a subclass instance is
			// rejected through ThrowUnexpectedSubtype because this routine writes only the members
			// listed below; obj must be non-null, since GetType is called on it first.
			if ((System.Object)(((System.Object)(obj)).GetType ()) != (System.Object)(typeof(obdelin.CONFIG_ACTCARD))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(obdelin.CONFIG_ACTCARD), ((System.Object)(obj)).GetType ());
			}
                         // The tag is (1 << 3) | 0 = 0x08, followed by the varint value; for
                         // example, id 300 encodes as 0xAC 0x02, and a negative id takes ten
                         // varint bytes.
                         int val = ((int)obj.id);
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			 ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            
			string val1 = ((string)obj.desc);
			// Null and empty strings are both omitted, so neither can be told apart after reading:
			// the member keeps whatever a newly constructed object holds. Field 2 uses tag (2 <<
			// 3) | 2 = 0x12, the length-delimited wire type.
			if (val1 == null)
			{
			}
			else if (val1 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val1, writer);
			}
			else
			{
			}
			
			// Fields 3 through 13 follow the same null-or-empty rule. The order here fixes the
			// byte order on the wire, but the Read below accepts fields in any order because it
			// dispatches on the number alone.
			string val2 = ((string)obj.card1);
			if (val2 == null)
			{
			}
			else if (val2 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			else
			{
			}
			
			string val3 = ((string)obj.pic1);
			if (val3 == null)
			{
			}
			else if (val3 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val3, writer);
			}
			else
			{
			}
			
			string val4 = ((string)obj.price1);
			if (val4 == null)
			{
			}
			else if (val4 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val4, writer);
			}
			else
			{
			}
			
			string val5 = ((string)obj.card2);
			if (val5 == null)
			{
			}
			else if (val5 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val5, writer);
			}
			else
			{
			}
			
			string val6 = ((string)obj.pic2);
			if (val6 == null)
			{
			}
			else if (val6 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val6, writer);
			}
			else
			{
			}
			
			string val7 = ((string)obj.price2);
			if (val7 == null)
			{
			}
			else if (val7 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val7, writer);
			}
			else
			{
			}
			
			string val8 = ((string)obj.card3);
			if (val8 == null)
			{
			}
			else if (val8 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val8, writer);
			}
			else
			{
			}
			
			string val9 = ((string)obj.pic3);
			if (val9 == null)
			{
			}
			else if (val9 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val9, writer);
			}
			else
			{
			}
			
			string val10 = ((string)obj.price3);
			if (val10 == null)
			{
			}
			else if (val10 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val10, writer);
			}
			else
			{
			}
			
			string val11 = ((string)obj.begin);
			if (val11 == null)
			{
			}
			else if (val11 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val11, writer);
			}
			else
			{
			}
			
			string val12 = ((string)obj.end);
			if (val12 == null)
			{
			}
			else if (val12 != "")
			{
				 // Field 13 has tag (13 << 3) | 2 = 106 (0x6A), still one byte, because field
				 // numbers up to 15 fit in a single tag byte.
				 ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val12, writer);
			}
			else
			{
			}
			// Re-emits fields that Read stored as extension data because their numbers had no
			// case, so those fields survive a read-then-write cycle; they always land after the
			// known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
		}

		/// <summary>
		/// Takes an existing instance to merge into, or null to build a new one. Fields present in
		/// the stream overwrite the matching members, and members absent from the stream keep their
		/// previous values.
		/// </summary>
		private static obdelin.CONFIG_ACTCARD Read (obdelin.CONFIG_ACTCARD obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop; if a field number repeats, the last occurrence wins for these
			// single-valued members.
			while ((field = reader.ReadFieldHeader ()) > 0) {
				switch (field) {
					case 1:
						// Creation is deferred to the first field so that NoteObject registers the
						// very instance being filled for the reader's reference tracking; every
						// case repeats this check because any field may arrive first.
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        // Decodes the varint written by WriteInt32; a negative value written as
                        // ten bytes decodes back to the same int.
                        int val = reader.ReadInt32();
						obj.id = val;
						break;
					case 2:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val1 = reader.ReadString ();
						// The member is left unchanged only when no string comes back; a present
						// but zero-length string is still assigned.
						if (val1 != null)
						{ 
							obj.desc = val1;
						}
						break;
					case 3:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val2 = reader.ReadString ();
						if (val2 != null)
						{ 
							obj.card1 = val2;
						}
						break;
					case 4:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val3 = reader.ReadString ();
						if (val3 != null)
						{ 
							obj.pic1 = val3;
						}
						break;
					case 5:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val4 = reader.ReadString ();
						if (val4 != null)
						{ 
							obj.price1 = val4;
						}
						break;
					case 6:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val5 = reader.ReadString ();
						if (val5 != null)
						{ 
							obj.card2 = val5;
						}
						break;
					case 7:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val6 = reader.ReadString ();
						if (val6 != null)
						{ 
							obj.pic2 = val6;
						}
						break;
					case 8:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val7 = reader.ReadString ();
						if (val7 != null)
						{ 
							obj.price2 = val7;
						}
						break;
					case 9:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val8 = reader.ReadString ();
						if (val8 != null)
						{ 
							obj.card3 = val8;
						}
						break;
					case 10:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val9 = reader.ReadString ();
						if (val9 != null)
						{ 
							obj.pic3 = val9;
						}
						break;
					case 11:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val10 = reader.ReadString ();
						if (val10 != null)
						{ 
							obj.price3 = val10;
						}
						break;
					case 12:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val11 = reader.ReadString ();
						if (val11 != null)
						{ 
							obj.begin = val11;
						}
						break;
					case 13:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val12 = reader.ReadString ();
						if (val12 != null)
						{ 
							obj.end = val12;
						}
						break;
					// Any field number outside 1 to 13 is kept on obj as extension data rather
					// than discarded, which is what AppendExtensionData in the writer echoes back.
					default:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						reader.AppendExtensionData (obj);
						break;
				}
			}
			// Reached only when obj came in null and the message had no fields, such as a
			// zero-length sub-item; the method therefore never returns null.
			if ((System.Object)(obj) == null) {
				obj = new obdelin.CONFIG_ACTCARD();
				ProtoBuf.ProtoReader.NoteObject (obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Writes every list element as its own field-1 entry with tag (1 &lt;&lt; 3) | 2 = 0x0A,
		/// so three cards produce three consecutive field-1 records; a null or empty list
		/// contributes no bytes.
		/// </summary>
		private static void Write (obdelin.CONFIG_ACTCARD_ARRAY obj, ProtoBuf.ProtoWriter writer)
		{
			if ((System.Object)(((System.Object)(obj)).GetType ()) != (System.Object)(typeof(obdelin.CONFIG_ACTCARD_ARRAY))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(obdelin.CONFIG_ACTCARD_ARRAY), ((System.Object)(obj)).GetType ());
			}
			System.Collections.Generic.List<obdelin.CONFIG_ACTCARD> ls = obj.items;
			if (ls == null)
			{
			}
			else
			{
				foreach (var item in ls) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested Write so the writer can emit
					// the element's byte length as a prefix; they must stay paired around each
					// element, in this order.
					ProtoBuf.SubItemToken tk = ProtoBuf.ProtoWriter.StartSubItem (item, writer);
					// Overload resolution picks the CONFIG_ACTCARD Write, which applies its own
					// exact-type check to each element.
					Write (item, writer);
					ProtoBuf.ProtoWriter.EndSubItem (tk, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
		}
		/// <summary>
		/// Reads repeated field-1 entries as CONFIG_ACTCARD elements and keeps every other field
		/// number as extension data on the wrapper.
		/// </summary>
		private static obdelin.CONFIG_ACTCARD_ARRAY Read (obdelin.CONFIG_ACTCARD_ARRAY obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader ()) > 0) {
				switch (field) {
					case 1:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD_ARRAY();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						// When items already holds a list, newly read elements are appended after
						// its current entries rather than replacing them.
						System.Collections.Generic.List<obdelin.CONFIG_ACTCARD> ls = obj.items;
						if (ls == null) {
						ls = new System.Collections.Generic.List<obdelin.CONFIG_ACTCARD>();
						}
						// Saves the field number so the do-while can consume consecutive entries
						// with the same number without going back through the outer switch.
						int __pbn__items = reader.FieldNumber;
													do {
							var list = ls;
							// StartSubItem limits the nested Read to the element's length prefix,
							// so the element's ReadFieldHeader returns 0 at its end instead of
							// running into the next element.
							ProtoBuf.SubItemToken tk = ProtoBuf.ProtoReader.StartSubItem (reader);
							// Passing null makes the element Read build a separate CONFIG_ACTCARD
							// for each entry instead of merging them into one shared instance.
							var item = Read ((obdelin.CONFIG_ACTCARD)null, reader);
							ProtoBuf.ProtoReader.EndSubItem (tk, reader);
							list.Add (item);
						} while (reader.TryReadFieldHeader (__pbn__items));
						break;
					default:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTCARD_ARRAY();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						reader.AppendExtensionData (obj);
						break;
				}
			}
			// An empty wrapper message, for example a list written with no elements, produces zero
			// bytes and still reads back as a non-null object.
			if ((System.Object)(obj) == null) {
				obj = new obdelin.CONFIG_ACTCARD_ARRAY();
				ProtoBuf.ProtoReader.NoteObject (obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Writes 20 fields. ID goes in field 1 every time, strings go in fields 2 to 6 and 11 to
		/// 20, and the integers in fields 7 to 10 are omitted when zero. Field numbers 16 and above
		/// need a two-byte tag; for example, field 20 as a string is (20 &lt;&lt; 3) | 2 = 162,
		/// encoded 0xA2 0x01.
		/// </summary>
		private static void Write (obdelin.CONFIG_ACTER obj, ProtoBuf.ProtoWriter writer)
		{
			// The same exact-type guard as the card writer: a subclass instance throws before this
			// method writes any bytes.
			if ((System.Object)(((System.Object)(obj)).GetType ()) != (System.Object)(typeof(obdelin.CONFIG_ACTER))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(obdelin.CONFIG_ACTER), ((System.Object)(obj)).GetType ());
			}
                         // ID is emitted even when zero, so an ACTER record is never empty on the
                         // wire; ID 0 alone encodes as 0x08 0x00.
                         int val = ((int)obj.ID);
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			 ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            
			string val1 = ((string)obj.name);
			if (val1 == null)
			{
			}
			else if (val1 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val1, writer);
			}
			else
			{
			}
			
			string val2 = ((string)obj.desc);
			if (val2 == null)
			{
			}
			else if (val2 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val2, writer);
			}
			else
			{
			}
			
			string val3 = ((string)obj.feeldesc);
			if (val3 == null)
			{
			}
			else if (val3 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val3, writer);
			}
			else
			{
			}
			
			string val4 = ((string)obj.route);
			if (val4 == null)
			{
			}
			else if (val4 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val4, writer);
			}
			else
			{
			}
			
			string val5 = ((string)obj.flip);
			if (val5 == null)
			{
			}
			else if (val5 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val5, writer);
			}
			else
			{
			}
			
			// Unlike ID, close, open, angry and happy are skipped at 0, so after a read an omitted
			// one keeps the new object's initial value; a value such as -1 is written as a
			// ten-byte varint.
			int val6 = ((int)obj.close);
			if (val6 != 0)
			{
				 // The varint tag for field 7 is (7 << 3) | 0 = 0x38; happy at field 10 gives
				 // 0x50.
				 ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				 ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
			}
			else
			{
			}
			
			int val7 = ((int)obj.open);
			if (val7 != 0)
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				 ProtoBuf.ProtoWriter.WriteInt32(val7, writer);
			}
			else
			{
			}
			
			int val8 = ((int)obj.angry);
			if (val8 != 0)
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				 ProtoBuf.ProtoWriter.WriteInt32(val8, writer);
			}
			else
			{
			}
			
			int val9 = ((int)obj.happy);
			if (val9 != 0)
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				 ProtoBuf.ProtoWriter.WriteInt32(val9, writer);
			}
			else
			{
			}
			
			// Strings resume at field 11 after the integer block. Each number here must match its
			// case in the ACTER Read, which maps members purely by field number.
			string val10 = ((string)obj.nameicon);
			if (val10 == null)
			{
			}
			else if (val10 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val10, writer);
			}
			else
			{
			}
			
			string val11 = ((string)obj.vangry);
			if (val11 == null)
			{
			}
			else if (val11 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val11, writer);
			}
			else
			{
			}
			
			string val12 = ((string)obj.vnormal);
			if (val12 == null)
			{
			}
			else if (val12 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val12, writer);
			}
			else
			{
			}
			
			string val13 = ((string)obj.vrelax);
			if (val13 == null)
			{
			}
			else if (val13 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val13, writer);
			}
			else
			{
			}
			
			string val14 = ((string)obj.vsad);
			if (val14 == null)
			{
			}
			else if (val14 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val14, writer);
			}
			else
			{
			}
			
			string val15 = ((string)obj.vhappy);
			if (val15 == null)
			{
			}
			else if (val15 != "")
			{
				 // Field 16 is the first that needs a two-byte tag: (16 << 3) | 2 = 130, encoded
				 // 0x82 0x01.
				 ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val15, writer);
			}
			else
			{
			}
			
			string val16 = ((string)obj.decorations);
			if (val16 == null)
			{
			}
			else if (val16 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val16, writer);
			}
			else
			{
			}
			
			string val17 = ((string)obj.position);
			if (val17 == null)
			{
			}
			else if (val17 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val17, writer);
			}
			else
			{
			}
			
			string val18 = ((string)obj.flipf);
			if (val18 == null)
			{
			}
			else if (val18 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val18, writer);
			}
			else
			{
			}
			
			string val19 = ((string)obj.ugly);
			if (val19 == null)
			{
			}
			else if (val19 != "")
			{
				 ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
				 ProtoBuf.ProtoWriter.WriteString(val19, writer);
			}
			else
			{
			}
			// Unknown fields kept from an earlier Read are appended after field 20.
			ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
		}

		/// <summary>
		/// Mirrors the writer's 20 field numbers. The integer cases 1 and 7 to 10 assign whatever
		/// they decode, the string cases skip a null result, and any unmatched number goes to
		/// extension data.
		/// </summary>
		private static obdelin.CONFIG_ACTER Read (obdelin.CONFIG_ACTER obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader ()) > 0) {
				switch (field) {
					case 1:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        int val = reader.ReadInt32();
						obj.ID = val;
						break;
					case 2:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val1 = reader.ReadString ();
						if (val1 != null)
						{ 
							obj.name = val1;
						}
						break;
					case 3:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val2 = reader.ReadString ();
						if (val2 != null)
						{ 
							obj.desc = val2;
						}
						break;
					case 4:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val3 = reader.ReadString ();
						if (val3 != null)
						{ 
							obj.feeldesc = val3;
						}
						break;
					case 5:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val4 = reader.ReadString ();
						if (val4 != null)
						{ 
							obj.route = val4;
						}
						break;
					case 6:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val5 = reader.ReadString ();
						if (val5 != null)
						{ 
							obj.flip = val5;
						}
						break;
					case 7:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        // An explicitly encoded 0 is stored as is, even though the writer above
                        // never emits 0 for fields 7 to 10.
                        int val6 = reader.ReadInt32();
						obj.close = val6;
						break;
					case 8:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        int val7 = reader.ReadInt32();
						obj.open = val7;
						break;
					case 9:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        int val8 = reader.ReadInt32();
						obj.angry = val8;
						break;
					case 10:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        int val9 = reader.ReadInt32();
						obj.happy = val9;
						break;
					case 11:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val10 = reader.ReadString ();
						if (val10 != null)
						{ 
							obj.nameicon = val10;
						}
						break;
					case 12:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val11 = reader.ReadString ();
						if (val11 != null)
						{ 
							obj.vangry = val11;
						}
						break;
					case 13:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val12 = reader.ReadString ();
						if (val12 != null)
						{ 
							obj.vnormal = val12;
						}
						break;
					case 14:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val13 = reader.ReadString ();
						if (val13 != null)
						{ 
							obj.vrelax = val13;
						}
						break;
					case 15:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val14 = reader.ReadString ();
						if (val14 != null)
						{ 
							obj.vsad = val14;
						}
						break;
					case 16:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val15 = reader.ReadString ();
						if (val15 != null)
						{ 
							obj.vhappy = val15;
						}
						break;
					case 17:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val16 = reader.ReadString ();
						if (val16 != null)
						{ 
							obj.decorations = val16;
						}
						break;
					case 18:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val17 = reader.ReadString ();
						if (val17 != null)
						{ 
							obj.position = val17;
						}
						break;
					case 19:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val18 = reader.ReadString ();
						if (val18 != null)
						{ 
							obj.flipf = val18;
						}
						break;
					case 20:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
                        System.String val19 = reader.ReadString ();
						if (val19 != null)
						{ 
							obj.ugly = val19;
						}
						break;
					default:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						// Keeps unmatched fields, such as a field 21, on obj so that the ACTER
						// Write can append them again.
						reader.AppendExtensionData (obj);
						break;
				}
			}
			// Creates a fresh ACTER when the message had no fields; the writer above never
			// produces such a message, because it always emits field 1.
			if ((System.Object)(obj) == null) {
				obj = new obdelin.CONFIG_ACTER();
				ProtoBuf.ProtoReader.NoteObject (obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Uses the same layout as the card list: each actor becomes a field-1 sub-message, written
		/// as tag 0x0A, then its byte length, then its body.
		/// </summary>
		private static void Write (obdelin.CONFIG_ACTER_ARRAY obj, ProtoBuf.ProtoWriter writer)
		{
			if ((System.Object)(((System.Object)(obj)).GetType ()) != (System.Object)(typeof(obdelin.CONFIG_ACTER_ARRAY))) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(obdelin.CONFIG_ACTER_ARRAY), ((System.Object)(obj)).GetType ());
			}
			System.Collections.Generic.List<obdelin.CONFIG_ACTER> ls = obj.items;
			if (ls == null)
			{
			}
			else
			{
				foreach (var item in ls) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken tk = ProtoBuf.ProtoWriter.StartSubItem (item, writer);
					// Dispatches to the CONFIG_ACTER Write inside the sub-item bracket, so each
					// element's length prefix covers exactly its own fields and extension data.
					Write (item, writer);
					ProtoBuf.ProtoWriter.EndSubItem (tk, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData (obj, writer);
		}
		/// <summary>
		/// Uses the same list-reading scheme as the card wrapper, building each element with the
		/// CONFIG_ACTER Read.
		/// </summary>
		private static obdelin.CONFIG_ACTER_ARRAY Read (obdelin.CONFIG_ACTER_ARRAY obj, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader ()) > 0) {
				switch (field) {
					case 1:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER_ARRAY();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						System.Collections.Generic.List<obdelin.CONFIG_ACTER> ls = obj.items;
						if (ls == null) {
						ls = new System.Collections.Generic.List<obdelin.CONFIG_ACTER>();
						}
						int __pbn__items = reader.FieldNumber;
													do {
							var list = ls;
							ProtoBuf.SubItemToken tk = ProtoBuf.ProtoReader.StartSubItem (reader);
							// The null argument gives each element its own instance; because the
							// element Read never returns null, no null entries are added to the
							// list.
							var item = Read ((obdelin.CONFIG_ACTER)null, reader);
							ProtoBuf.ProtoReader.EndSubItem (tk, reader);
							list.Add (item);
						} while (reader.TryReadFieldHeader (__pbn__items));
						break;
					default:
						if ((System.Object)(obj) == null) {
							obj = new obdelin.CONFIG_ACTER_ARRAY();
							ProtoBuf.ProtoReader.NoteObject (obj, reader);
						}
						reader.AppendExtensionData (obj);
						break;
				}
			}
			// Ensures a non-null wrapper even when the stream holds no fields at all.
			if ((System.Object)(obj) == null) {
				obj = new obdelin.CONFIG_ACTER_ARRAY();
				ProtoBuf.ProtoReader.NoteObject (obj, reader);
			}
			return obj;
		}
	}

}
