/*
 * Serializes and deserializes four message types with protobuf-net: the CONFIG_ACTIVITY and
 * CONFIG_ADDMONEY records, and the CONFIG_ACTIVITY_ARRAY and CONFIG_ADDMONEY_ARRAY wrappers that
 * hold lists of them. Each Write overload rejects derived types, writes the known fields in
 * ascending field-number order, then appends any retained unknown fields. Each Read overload loops
 * over field headers and creates its target object only when it first needs it. It stores
 * unrecognized fields as extension data so that a later Write can write them out again. The array
 * overloads call the record overloads once per element, wrapping each element in a
 * length-delimited sub-item on field 1, so the array readers and writers must agree on that field
 * number. Every Read returns a non-null object, even when the input message is empty.
 */
using System;
using ProtoBuf.Meta;
namespace com.rg {
    public sealed partial class ProtobufSerializer : TypeModel {
        /// <summary>
        /// Writes one CONFIG_ACTIVITY as fields 1 to 23: the integer id always, type and event
        /// whenever they are non-null, and the other twenty strings only when they are neither null
        /// nor empty. This method writes only the fields and no length prefix, so a caller writing
        /// the record as a nested entry must open a sub-item before the call and close it after, as
        /// the array writer does.
        /// </summary>
        static void Write(obdelin.CONFIG_ACTIVITY obj, ProtoBuf.ProtoWriter dest) {
            // Only an exact CONFIG_ACTIVITY is accepted, and any derived runtime type goes to
            // ThrowUnexpectedSubtype before any bytes are written. A null obj never reaches that
            // check, because calling GetType on a null reference throws a NullReferenceException.
            if ((((object)obj)).GetType() != (typeof(obdelin.CONFIG_ACTIVITY))) {
                ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ACTIVITY), (((object)obj)).GetType());
            }
            // The -1 start value is overwritten at once, and id has no default-value check, so the
            // field is written even when its value is zero.
            int id = -1;
            {
                id = obj.id;
                // Field 1 uses the varint wire type, giving the one-byte header 0x08, which is (1
                // << 3) | 0. For example, id = 5 writes the bytes 08 05. Under the protobuf int32
                // encoding, a negative id takes ten varint bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(id, dest);
            }
            string type = default;
            {
                type = obj.type;
                // type and event, fields 2 and 3, are skipped only when null. An empty string is
                // still written as a header plus a zero length, unlike fields 4 to 23.
                if ((type) == null) {
                }
                else {
                    // The header for field 2 with the length-delimited wire type is 0x12, which is
                    // (2 << 3) | 2. WriteString then writes the UTF-8 byte length followed by the
                    // bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(type, dest);
                }
            }
            string eventName = default;
            {
                // @event is the C# escape for a keyword used as a member name; on the wire the
                // field is simply number 3.
                eventName = obj.@event;
                if ((eventName) == null) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(eventName, dest);
                }
            }
            string info = default;
            {
                info = obj.info;
                // From this field on, every string is left out when it is null or empty. A reader
                // therefore never receives an empty value for fields 4 to 23, and such members
                // keep whatever value the object held before reading.
                if ((info) == null) {
                }
                else if ((info) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(info, dest);
                }
            }
            string button = default;
            {
                button = obj.button;
                if ((button) == null) {
                }
                else if ((button) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(button, dest);
                }
            }
            string buttonIcon = default;
            {
                buttonIcon = obj.buttonicon;
                if ((buttonIcon) == null) {
                }
                else if ((buttonIcon) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(buttonIcon, dest);
                }
            }
            string notice = default;
            {
                notice = obj.notice;
                if ((notice) == null) {
                }
                else if ((notice) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(notice, dest);
                }
            }
            string noticeUi = default;
            {
                noticeUi = obj.noticeui;
                if ((noticeUi) == null) {
                }
                else if ((noticeUi) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(noticeUi, dest);
                }
            }
            string exchange = default;
            {
                exchange = obj.exchange;
                if ((exchange) == null) {
                }
                else if ((exchange) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(exchange, dest);
                }
            }
            string drop = default;
            {
                drop = obj.drop;
                if ((drop) == null) {
                }
                else if ((drop) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(drop, dest);
                }
            }
            string dropItem = default;
            {
                dropItem = obj.dropitem;
                if ((dropItem) == null) {
                }
                else if ((dropItem) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(dropItem, dest);
                }
            }
            // begin and end are carried as plain strings; this serializer does no parsing, format
            // check or ordering check on them.
            string begin = default;
            {
                begin = obj.begin;
                if ((begin) == null) {
                }
                else if ((begin) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(begin, dest);
                }
            }
            string end = default;
            {
                end = obj.end;
                if ((end) == null) {
                }
                else if ((end) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(end, dest);
                }
            }
            string dungeon = default;
            {
                dungeon = obj.dungeon;
                if ((dungeon) == null) {
                }
                else if ((dungeon) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(dungeon, dest);
                }
            }
            string map = default;
            {
                map = obj.map;
                if ((map) == null) {
                }
                else if ((map) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(map, dest);
                }
            }
            // Field 16 is the first field whose header needs two bytes: (16 << 3) | 2 = 130, which
            // is the varint 82 01. Fields 1 to 15 fit in a single header byte.
            string fieldId = default;
            {
                fieldId = obj.fieldid;
                if ((fieldId) == null) {
                }
                else if ((fieldId) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(fieldId, dest);
                }
            }
            string cardZero = default;
            {
                cardZero = obj.cardzero;
                if ((cardZero) == null) {
                }
                else if ((cardZero) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(cardZero, dest);
                }
            }
            string cardZeros = default;
            {
                cardZeros = obj.cardzeros;
                if ((cardZeros) == null) {
                }
                else if ((cardZeros) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(cardZeros, dest);
                }
            }
            string priceZero = default;
            {
                priceZero = obj.pricezero;
                if ((priceZero) == null) {
                }
                else if ((priceZero) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(priceZero, dest);
                }
            }
            string cardOn = default;
            {
                cardOn = obj.cardon;
                if ((cardOn) == null) {
                }
                else if ((cardOn) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(cardOn, dest);
                }
            }
            string cardAct = default;
            {
                cardAct = obj.cardact;
                if ((cardAct) == null) {
                }
                else if ((cardAct) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(cardAct, dest);
                }
            }
            string cardsAct = default;
            {
                cardsAct = obj.cardsact;
                if ((cardsAct) == null) {
                }
                else if ((cardsAct) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(cardsAct, dest);
                }
            }
            string priceAct = default;
            {
                priceAct = obj.priceact;
                if ((priceAct) == null) {
                }
                else if ((priceAct) == (string.Empty)) {
                }
                else {
                    // Field 23 is the highest known number; its header (23 << 3) | 2 = 186 is
                    // written as the varint BA 01.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(priceAct, dest);
                }
            }
            // Unknown fields captured by an earlier Read into this same object are written here,
            // after field 23. An object read from a message with extra field numbers therefore
            // writes those fields out again. An object built in code has nothing retained, so
            // nothing extra is added.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fills obj from the current message, or builds a new CONFIG_ACTIVITY when obj is null,
        /// and returns the instance it used. Passing an existing object merges: fields present on
        /// the wire overwrite its members, and absent fields keep their values. The array reader
        /// passes null, so each element starts from a new object.
        /// </summary>
        static obdelin.CONFIG_ACTIVITY Read(obdelin.CONFIG_ACTIVITY obj, ProtoBuf.ProtoReader source) {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message, which ends the loop;
            // inside a sub-item that end is the sub-item's length boundary. Fields may arrive in
            // any order, and when a number repeats, the last value read wins.
            while ((field = source.ReadFieldHeader()) > 0) {
                if ((field) == 1) {
                    int id = default;
                    // Creation waits until a field has actually been read, and NoteObject
                    // registers the new instance with the reader before any member is set. Every
                    // branch repeats this check because any field may be the first one seen.
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadInt32 decodes the same varint encoding that Write produces with
                    // WriteInt32, so a negative id written as ten bytes reads back as the same
                    // negative value.
                    id = source.ReadInt32();
                    {
                        obj.id = id;
                    }
                }
                else if ((field) == 2) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        // A member is replaced only by a non-null result, so a null from
                        // ReadString leaves the earlier value in place.
                        if ((text) != null) {
                            obj.type = text;
                        }
                    }
                }
                else if ((field) == 3) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.@event = text;
                        }
                    }
                }
                else if ((field) == 4) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        // Reading does not mirror the writer's empty-string skip: an empty string
                        // that does arrive on the wire is stored as empty.
                        if ((text) != null) {
                            obj.info = text;
                        }
                    }
                }
                else if ((field) == 5) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.button = text;
                        }
                    }
                }
                else if ((field) == 6) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.buttonicon = text;
                        }
                    }
                }
                else if ((field) == 7) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.notice = text;
                        }
                    }
                }
                else if ((field) == 8) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.noticeui = text;
                        }
                    }
                }
                else if ((field) == 9) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.exchange = text;
                        }
                    }
                }
                else if ((field) == 10) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.drop = text;
                        }
                    }
                }
                else if ((field) == 11) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.dropitem = text;
                        }
                    }
                }
                else if ((field) == 12) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.begin = text;
                        }
                    }
                }
                else if ((field) == 13) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.end = text;
                        }
                    }
                }
                else if ((field) == 14) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.dungeon = text;
                        }
                    }
                }
                else if ((field) == 15) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.map = text;
                        }
                    }
                }
                else if ((field) == 16) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.fieldid = text;
                        }
                    }
                }
                else if ((field) == 17) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.cardzero = text;
                        }
                    }
                }
                else if ((field) == 18) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.cardzeros = text;
                        }
                    }
                }
                else if ((field) == 19) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.pricezero = text;
                        }
                    }
                }
                else if ((field) == 20) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.cardon = text;
                        }
                    }
                }
                else if ((field) == 21) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.cardact = text;
                        }
                    }
                }
                else if ((field) == 22) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.cardsact = text;
                        }
                    }
                }
                else if ((field) == 23) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.priceact = text;
                        }
                    }
                }
                else {
                    // Any field number outside 1 to 23 lands here. AppendExtensionData stores its
                    // raw bytes on obj instead of dropping them, and the matching Write writes
                    // them out again.
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            // An empty message never enters any branch, so this final check makes sure the result
            // is non-null. With zero input bytes, the caller still gets a new CONFIG_ACTIVITY
            // holding its constructor defaults.
            if ((obj) == null) {
                obdelin.CONFIG_ACTIVITY created = new obdelin.CONFIG_ACTIVITY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes each list element as a repeated field 1, each one a length-delimited nested
        /// CONFIG_ACTIVITY. A null list and an empty list both produce no element fields, so a
        /// reader cannot tell them apart.
        /// </summary>
        static void Write(obdelin.CONFIG_ACTIVITY_ARRAY obj, ProtoBuf.ProtoWriter dest) {
            if ((((object)obj)).GetType() != (typeof(obdelin.CONFIG_ACTIVITY_ARRAY))) {
                ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ACTIVITY_ARRAY), (((object)obj)).GetType());
            }
            // items is read once into a local, so the loop walks that list instance, and the
            // elements keep list order on the wire.
            System.Collections.Generic.List<obdelin.CONFIG_ACTIVITY> items = obj.items;
            if ((items) == null) {
            }
            else {
                foreach (obdelin.CONFIG_ACTIVITY item in items) {
                    // Every element gets its own header 0x0A, which is (1 << 3) | 2; repeated
                    // entries are not packed into one field.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested Write so that the writer can
                    // record the element's byte length. The token returned by StartSubItem must be
                    // passed to the matching EndSubItem, and nested sub-items must close innermost
                    // first.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Extension data retained on the wrapper itself comes after all element entries.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads the wrapper message and collects each field-1 entry by calling the CONFIG_ACTIVITY
        /// reader inside a sub-item; it merges into obj when obj is given and creates a new wrapper
        /// when obj is null.
        /// </summary>
        static obdelin.CONFIG_ACTIVITY_ARRAY Read(obdelin.CONFIG_ACTIVITY_ARRAY obj, ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                if ((field) == 1) {
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY_ARRAY created = new obdelin.CONFIG_ACTIVITY_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_ACTIVITY> list = default;
                    // When obj already holds a list, new elements are appended after the ones
                    // already present rather than replacing them.
                    list = obj.items;
                    if ((list) == null) {
                        list = new System.Collections.Generic.List<obdelin.CONFIG_ACTIVITY>();
                    }
                    // Keeps the number of the header just read so that the do-while below can stay
                    // on consecutive entries of that same field.
                    int fieldNumber = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it carries this
                    // number; otherwise it leaves the header for the outer loop. For example,
                    // three back-to-back field-1 entries followed by field 9 run this body three
                    // times, and then the outer loop reads field 9 and stores it as extension
                    // data.
                    do {
                        System.Collections.Generic.List<obdelin.CONFIG_ACTIVITY> target = list;
                        // StartSubItem reads the element's length prefix so the nested Read loop
                        // stops at the element's end instead of running into the next entry;
                        // EndSubItem takes the same token and closes that boundary.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing default, which is null, makes the element reader create a new
                        // instance every time, so no two elements share an object.
                        obdelin.CONFIG_ACTIVITY item = Read(default(obdelin.CONFIG_ACTIVITY), source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Elements are added in the order they appear on the wire.
                        target.Add(item);
                    } while ((source.TryReadFieldHeader(fieldNumber)));
                }
                else {
                    // Field numbers other than 1 are kept as extension data on the wrapper,
                    // creating the wrapper first when this is the first field seen.
                    if ((obj) == null) {
                        obdelin.CONFIG_ACTIVITY_ARRAY created = new obdelin.CONFIG_ACTIVITY_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            // For an empty wrapper message this returns a new CONFIG_ACTIVITY_ARRAY rather than
            // null.
            if ((obj) == null) {
                obdelin.CONFIG_ACTIVITY_ARRAY created = new obdelin.CONFIG_ACTIVITY_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes one CONFIG_ADDMONEY: id as field 1 always, then crystal and coin as fields 2 and
        /// 3, each only when it is neither null nor empty. As with the activity record, the caller
        /// supplies any enclosing sub-item.
        /// </summary>
        static void Write(obdelin.CONFIG_ADDMONEY obj, ProtoBuf.ProtoWriter dest) {
            // Only an exact CONFIG_ADDMONEY passes; a derived runtime type is handed to
            // ThrowUnexpectedSubtype, and a null obj throws on GetType.
            if ((((object)obj)).GetType() != (typeof(obdelin.CONFIG_ADDMONEY))) {
                ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ADDMONEY), (((object)obj)).GetType());
            }
            int id = -1;
            {
                // id is written even when zero; id = 0 produces the two bytes 08 00, so the field
                // is always present in the output.
                id = obj.id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(id, dest);
            }
            string crystal = default;
            {
                crystal = obj.crystal;
                // Unlike the activity record's type and event fields, crystal is skipped when
                // empty as well as when null. Both crystal and coin are strings here, and this
                // serializer does no numeric parsing of them.
                if ((crystal) == null) {
                }
                else if ((crystal) == (string.Empty)) {
                }
                else {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(crystal, dest);
                }
            }
            string coin = default;
            {
                coin = obj.coin;
                if ((coin) == null) {
                }
                else if ((coin) == (string.Empty)) {
                }
                else {
                    // coin uses field 3 with the length-delimited wire type, header byte 0x1A,
                    // which is (3 << 3) | 2.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(coin, dest);
                }
            }
            // Retained unknown fields follow field 3, so a read-then-write round trip keeps them.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Uses the same merge-or-create pattern as the activity reader over fields 1 to 3: members
        /// present on the wire overwrite those of a given obj, and missing ones keep their values.
        /// </summary>
        static obdelin.CONFIG_ADDMONEY Read(obdelin.CONFIG_ADDMONEY obj, ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                if ((field) == 1) {
                    int id = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ADDMONEY created = new obdelin.CONFIG_ADDMONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadInt32 decodes the varint that WriteInt32 produced, so both positive and
                    // negative ids come back unchanged.
                    id = source.ReadInt32();
                    {
                        obj.id = id;
                    }
                }
                else if ((field) == 2) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ADDMONEY created = new obdelin.CONFIG_ADDMONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        // A null result leaves crystal unchanged, while an empty string from the
                        // wire is stored as empty.
                        if ((text) != null) {
                            obj.crystal = text;
                        }
                    }
                }
                else if ((field) == 3) {
                    string text = default;
                    if ((obj) == null) {
                        obdelin.CONFIG_ADDMONEY created = new obdelin.CONFIG_ADDMONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    text = source.ReadString();
                    {
                        if ((text) != null) {
                            obj.coin = text;
                        }
                    }
                }
                else {
                    // Field numbers other than 1 to 3 are stored as extension data instead of
                    // being skipped, so the matching Write can emit them again.
                    if ((obj) == null) {
                        obdelin.CONFIG_ADDMONEY created = new obdelin.CONFIG_ADDMONEY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            // Guarantees a non-null CONFIG_ADDMONEY even for a message with no fields at all.
            if ((obj) == null) {
                obdelin.CONFIG_ADDMONEY created = new obdelin.CONFIG_ADDMONEY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
        /// <summary>
        /// Writes each CONFIG_ADDMONEY in items as a repeated, length-delimited field 1, in list
        /// order; a null or empty list writes no element entries.
        /// </summary>
        static void Write(obdelin.CONFIG_ADDMONEY_ARRAY obj, ProtoBuf.ProtoWriter dest) {
            if ((((object)obj)).GetType() != (typeof(obdelin.CONFIG_ADDMONEY_ARRAY))) {
                ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_ADDMONEY_ARRAY), (((object)obj)).GetType());
            }
            System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY> items = obj.items;
            if ((items) == null) {
            }
            else {
                foreach (obdelin.CONFIG_ADDMONEY item in items) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // The sub-item token pairs this element's start with its end so the writer can
                    // fill in the element's length; each iteration opens and closes its own
                    // sub-item.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Extension data retained on the wrapper is written after every element.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a CONFIG_ADDMONEY_ARRAY, appending each field-1 entry through the CONFIG_ADDMONEY
        /// reader, and keeps other field numbers as extension data.
        /// </summary>
        static obdelin.CONFIG_ADDMONEY_ARRAY Read(obdelin.CONFIG_ADDMONEY_ARRAY obj, ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                if ((field) == 1) {
                    if ((obj) == null) {
                        obdelin.CONFIG_ADDMONEY_ARRAY created = new obdelin.CONFIG_ADDMONEY_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY> list = default;
                    // Reading into a wrapper that already has items appends to that list instead
                    // of clearing it.
                    list = obj.items;
                    if ((list) == null) {
                        list = new System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY>();
                    }
                    // The do-while stays on consecutive entries of this field number; a different
                    // number breaks out to the outer loop, and a later field-1 entry starts a new
                    // run that appends to the same list.
                    int fieldNumber = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<obdelin.CONFIG_ADDMONEY> target = list;
                        // The sub-item limits the nested Read to this element's length, so the
                        // element reader's loop ends at the element boundary.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A null argument gives each element a new CONFIG_ADDMONEY from the
                        // element reader.
                        obdelin.CONFIG_ADDMONEY item = Read(default(obdelin.CONFIG_ADDMONEY), source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    } while ((source.TryReadFieldHeader(fieldNumber)));
                }
                else {
                    if ((obj) == null) {
                        obdelin.CONFIG_ADDMONEY_ARRAY created = new obdelin.CONFIG_ADDMONEY_ARRAY();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                }
            }
            // An empty wrapper message still yields a new CONFIG_ADDMONEY_ARRAY, so callers never
            // receive null from this method.
            if ((obj) == null) {
                obdelin.CONFIG_ADDMONEY_ARRAY created = new obdelin.CONFIG_ADDMONEY_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            return obj;
        }
    }
}
