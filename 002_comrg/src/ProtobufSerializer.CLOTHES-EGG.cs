/*
 * Reads and writes a group of config record types and their list wrappers in the protobuf wire
 * format through protobuf-net's ProtoReader and ProtoWriter. Each record Write emits its fields in
 * field-number order as header plus value, then replays any stored extension data. Each record
 * Read loops over field headers and creates the target object lazily when it is passed null.
 * Unknown field numbers are kept as extension data. Each list wrapper stores its elements under
 * field 1 as length-delimited sub-messages, and its Read and Write call the element overloads
 * between StartSubItem and EndSubItem, so element and wrapper methods must stay paired per type.
 */
namespace com.rg {
    using System.Collections.Generic;

    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Fills a CONFIG_CLOTHES from the current message or sub-message. Fields 1, 3 and 26 to 31
        /// are varint ints, and the other numbers up to 32 are strings. The caller may pass an
        /// existing object to merge into, or null. The array Read passes null, so each element
        /// starts fresh. The result is non-null whenever the method returns normally.
        /// </summary>
        private static obdelin.CONFIG_CLOTHES Read(obdelin.CONFIG_CLOTHES instance, ProtoBuf.ProtoReader source) {
          int num;
          // ReadFieldHeader returns 0 at the end of the data the reader is limited to. Inside an
          // array element that is the sub-item's length boundary set by StartSubItem, so this loop
          // stops at the element's end and not at the end of the stream.
          while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
              case 1: {
                int value;
                // The same creation block is repeated in every case so the object exists before
                // the first assignment. Creation is deferred until a field actually arrives. The
                // tail of the method covers a message with no fields.
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  // Registers the newly created object with the reader before any field is set, as
                  // protobuf-net expects for objects it builds during a read.
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                // Reads the varint as int32. If field 1 appears twice in one message, for example
                // with 5 and then 7, the later read overwrites the earlier one and id ends as 7.
                value = source.ReadInt32();
                instance.id = value;
                // continue applies to the enclosing while, not the switch. It moves straight to
                // the next header and skips the extension-data path below.
                continue;
              }
              case 2: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                // A null string leaves the field's current value in place. When merging into an
                // existing object, an absent or null string does not clear it.
                if (text != null) {
                  instance.girlid = text;
                }
                continue;
              }
              case 3: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.lvl = value;
                continue;
              }
              case 4: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.type = text;
                }
                continue;
              }
              case 5: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.acter = text;
                }
                continue;
              }
              case 6: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.clothname = text;
                }
                continue;
              }
              case 7: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.cloth = text;
                }
                continue;
              }
              case 8: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.face = text;
                }
                continue;
              }
              case 9: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.head = text;
                }
                continue;
              }
              case 10: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.talk = text;
                }
                continue;
              }
              case 11: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.smallhead = text;
                }
                continue;
              }
              case 12: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.names = text;
                }
                continue;
              }
              case 13: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.hps = text;
                }
                continue;
              }
              case 14: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.speeds = text;
                }
                continue;
              }
              case 15: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.atks = text;
                }
                continue;
              }
              case 16: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.skillnames = text;
                }
                continue;
              }
              case 17: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.skills = text;
                }
                continue;
              }
              case 18: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.skill1s = text;
                }
                continue;
              }
              case 19: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.skill2s = text;
                }
                continue;
              }
              case 20: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.buffs = text;
                }
                continue;
              }
              case 21: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.lvups = text;
                }
                continue;
              }
              case 22: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.leaderid = text;
                }
                continue;
              }
              case 23: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.leaderdes = text;
                }
                continue;
              }
              case 24: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.leadernum = text;
                }
                continue;
              }
              case 25: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.leadera = text;
                }
                continue;
              }
              // Fields 26 to 31 switch back to varint ints and follow the same pattern as fields 1
              // and 3. A string written under one of these numbers would not match ReadInt32's
              // expected wire type.
              case 26: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.relex = value;
                continue;
              }
              case 27: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.sad = value;
                continue;
              }
              case 28: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.smile = value;
                continue;
              }
              case 29: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.angry = value;
                continue;
              }
              case 30: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.cd = value;
                continue;
              }
              case 31: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.giftchange = value;
                continue;
              }
              // 32 is the highest known field. Its tag, (32 << 3) | 2 = 258, is too large for one
              // varint byte, so it occupies two bytes on the wire.
              case 32: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.iconteam = text;
                }
                continue;
              }
            }
            // Reached only when the header number is not a case above, such as 33 or 0x7F. The
            // object is still created here so the unknown field has somewhere to be stored.
            if (instance == null) {
              obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            // Copies the unrecognised field's raw bytes into the object's extension store. A later
            // Write can then emit them again after the known fields, so data from a newer schema
            // survives a read-write round trip.
            source.AppendExtensionData(instance);
          }
          // A message with no fields at all, such as a zero-length sub-item, still yields a new
          // default object here rather than null.
          if (instance == null) {
            obdelin.CONFIG_CLOTHES created = new obdelin.CONFIG_CLOTHES();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          return instance;
        }

        /// <summary>
        /// Writes a CONFIG_CLOTHES_ARRAY as repeated field 1, one length-delimited sub-message per
        /// element, followed by the wrapper's own extension data.
        /// </summary>
        private static void Write(obdelin.CONFIG_CLOTHES_ARRAY instance, ProtoBuf.ProtoWriter dest) {
          // Only the exact type is accepted. A subclass could carry members this method does not
          // write, so ThrowUnexpectedSubtype throws instead of silently dropping them.
          if (instance.GetType() != typeof (obdelin.CONFIG_CLOTHES_ARRAY)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (obdelin.CONFIG_CLOTHES_ARRAY), instance.GetType());
          }
          List<obdelin.CONFIG_CLOTHES> items = instance.items;
          // A null list writes nothing for field 1, so it produces the same bytes as an empty
          // list. On read, field 1 then never appears and items is left as the constructor set it.
          if (items != null) {
            foreach (obdelin.CONFIG_CLOTHES current in items) {
              // The tag for field 1 with wire type String (length-delimited) is (1 << 3) | 2 = 10,
              // a single byte 0x0A per element.
              ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
              // StartSubItem begins a length-prefixed block for the element. The returned token is
              // needed to close exactly this block once the element's bytes are known.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
              // Overload resolution picks the CONFIG_CLOTHES Write, which serialises the element's
              // own fields inside the open sub-item.
              Write(current, dest);
              // Closes the block opened for this element so the writer can fill in its length
              // prefix. Each StartSubItem must be matched by an EndSubItem with its token before
              // the next element starts.
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          }
          // Extension data is written after the list, so unknown wrapper fields read earlier are
          // re-emitted at the end of the message.
          ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads a CONFIG_CLOTHES_ARRAY by collecting every field-1 sub-message through the element
        /// Read. Any other field number goes to extension data.
        /// </summary>
        private static obdelin.CONFIG_CLOTHES_ARRAY Read(obdelin.CONFIG_CLOTHES_ARRAY instance, ProtoBuf.ProtoReader source) {
          int num;
          while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
              if (instance == null) {
                obdelin.CONFIG_CLOTHES_ARRAY created = new obdelin.CONFIG_CLOTHES_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
              }
              // Elements are added to the list already held in items when there is one, so reading
              // into an existing wrapper appends rather than replaces.
              List<obdelin.CONFIG_CLOTHES> items = instance.items ?? new List<obdelin.CONFIG_CLOTHES>();
              // Remembers the current field number, which is 1 here, so the inner loop below can
              // keep consuming headers only while they repeat this same field.
              int fieldNumber = source.FieldNumber;
              do {
                List<obdelin.CONFIG_CLOTHES> list = items;
                // Limits the reader to this element's length prefix. The element Read's own header
                // loop then stops at the element boundary instead of running into the next
                // element.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Passing null makes the element Read create and register a new CONFIG_CLOTHES for
                // every entry. Three field-1 entries on the wire give three separate objects.
                obdelin.CONFIG_CLOTHES item = Read((obdelin.CONFIG_CLOTHES)null, source);
                // Ends the sub-item opened for this element. The token must come from the matching
                // StartSubItem so the reader resumes right after the element's bytes.
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                list.Add(item);
              }
              while (source.TryReadFieldHeader(fieldNumber));
              continue;
            }
            // Any field number other than 1 lands here. The wrapper is created if needed so the
            // unknown bytes can be stored on it.
            if (instance == null) {
              obdelin.CONFIG_CLOTHES_ARRAY created = new obdelin.CONFIG_CLOTHES_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            source.AppendExtensionData(instance);
          }
          // An empty message still yields an empty wrapper object rather than null.
          if (instance == null) {
            obdelin.CONFIG_CLOTHES_ARRAY created = new obdelin.CONFIG_CLOTHES_ARRAY();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          return instance;
        }

        /// <summary>
        /// Writes a CONFIG_COORDINATE. ID is always written, even when 0, while the two strings are
        /// skipped when null or empty.
        /// </summary>
        private static void Write(obdelin.CONFIG_COORDINATE instance, ProtoBuf.ProtoWriter dest) {
          if (instance.GetType() != typeof (obdelin.CONFIG_COORDINATE)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (obdelin.CONFIG_COORDINATE), instance.GetType());
          }
          int id = instance.ID;
          // ID is written as a varint under tag 0x08. A negative int32 is sign-extended and takes
          // ten bytes on the wire.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(id, dest);
          string offset = instance.offset;
          // Because an empty string is skipped, it reaches the reader as an absent field 2. The
          // read side then keeps whatever offset value the new object already had.
          if (offset != null && offset != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(offset, dest);
          }
          string sound = instance.sound;
          if (sound != null && sound != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(sound, dest);
          }
          // Writes back any unknown fields kept from an earlier Read, after fields 1 to 3.
          ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Mirrors the CONFIG_COORDINATE Write. Field 1 fills ID, field 2 fills offset, field 3
        /// fills sound, and everything else goes to extension data.
        /// </summary>
        private static obdelin.CONFIG_COORDINATE Read(obdelin.CONFIG_COORDINATE instance, ProtoBuf.ProtoReader source) {
          int num;
          while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
              case 1: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_COORDINATE created = new obdelin.CONFIG_COORDINATE();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.ID = value;
                continue;
              }
              case 2: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_COORDINATE created = new obdelin.CONFIG_COORDINATE();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.offset = text;
                }
                continue;
              }
              case 3: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_COORDINATE created = new obdelin.CONFIG_COORDINATE();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.sound = text;
                }
                continue;
              }
            }
            if (instance == null) {
              obdelin.CONFIG_COORDINATE created = new obdelin.CONFIG_COORDINATE();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            // The explicit cast to IExtensible selects the extension-data overload for this type.
            // It is the same storage path used by the other readers.
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
          }
          // With no fields in the message, a default CONFIG_COORDINATE is created so callers such
          // as the array Read never add a null element.
          if (instance == null) {
            obdelin.CONFIG_COORDINATE created = new obdelin.CONFIG_COORDINATE();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          return instance;
        }

        /// <summary>
        /// Same layout as the clothes list: every element goes under field 1 as a length-delimited
        /// sub-message written by the CONFIG_COORDINATE Write.
        /// </summary>
        private static void Write(obdelin.CONFIG_COORDINATE_ARRAY instance, ProtoBuf.ProtoWriter dest) {
          if (instance.GetType() != typeof (obdelin.CONFIG_COORDINATE_ARRAY)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (obdelin.CONFIG_COORDINATE_ARRAY), instance.GetType());
          }
          List<obdelin.CONFIG_COORDINATE> items = instance.items;
          if (items != null) {
            foreach (obdelin.CONFIG_COORDINATE current in items) {
              ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
              Write(current, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          }
          ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Collects repeated field-1 sub-messages into CONFIG_COORDINATE elements, using the same
        /// StartSubItem, Read, EndSubItem sequence as the clothes list.
        /// </summary>
        private static obdelin.CONFIG_COORDINATE_ARRAY Read(obdelin.CONFIG_COORDINATE_ARRAY instance, ProtoBuf.ProtoReader source) {
          int num;
          while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
              if (instance == null) {
                obdelin.CONFIG_COORDINATE_ARRAY created = new obdelin.CONFIG_COORDINATE_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
              }
              List<obdelin.CONFIG_COORDINATE> items = instance.items ?? new List<obdelin.CONFIG_COORDINATE>();
              int fieldNumber = source.FieldNumber;
              do {
                List<obdelin.CONFIG_COORDINATE> list = items;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Each element is read from null, so it gets a fresh object limited to its
                // sub-item's bytes.
                obdelin.CONFIG_COORDINATE item = Read((obdelin.CONFIG_COORDINATE)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                list.Add(item);
              }
              while (source.TryReadFieldHeader(fieldNumber));
              continue;
            }
            if (instance == null) {
              obdelin.CONFIG_COORDINATE_ARRAY created = new obdelin.CONFIG_COORDINATE_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            source.AppendExtensionData(instance);
          }
          if (instance == null) {
            obdelin.CONFIG_COORDINATE_ARRAY created = new obdelin.CONFIG_COORDINATE_ARRAY();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          return instance;
        }

        /// <summary>
        /// Writes a CONFIG_DORM with ID as an unconditional varint under field 1 and name and talk
        /// as optional strings under fields 2 and 3.
        /// </summary>
        private static void Write(obdelin.CONFIG_DORM instance, ProtoBuf.ProtoWriter dest) {
          if (instance.GetType() != typeof (obdelin.CONFIG_DORM)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (obdelin.CONFIG_DORM), instance.GetType());
          }
          int id = instance.ID;
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(id, dest);
          string name = instance.name;
          // Null and empty names are both omitted, so the reader cannot tell them apart and leaves
          // name at its constructed value.
          if (name != null && name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
          }
          string talk = instance.talk;
          if (talk != null && talk != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(talk, dest);
          }
          ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Mirrors the CONFIG_DORM Write field for field. A repeated field number overwrites the
        /// earlier value, and unknown numbers are kept as extension data.
        /// </summary>
        private static obdelin.CONFIG_DORM Read(obdelin.CONFIG_DORM instance, ProtoBuf.ProtoReader source) {
          int num;
          while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
              case 1: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_DORM created = new obdelin.CONFIG_DORM();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                value = source.ReadInt32();
                instance.ID = value;
                continue;
              }
              case 2: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_DORM created = new obdelin.CONFIG_DORM();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                // Skipping a null result means merging into an existing object keeps its current
                // name.
                if (text != null) {
                  instance.name = text;
                }
                continue;
              }
              case 3: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_DORM created = new obdelin.CONFIG_DORM();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.talk = text;
                }
                continue;
              }
            }
            if (instance == null) {
              obdelin.CONFIG_DORM created = new obdelin.CONFIG_DORM();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
          }
          // An empty sub-message still produces a CONFIG_DORM, so the list reader adds one default
          // element per empty entry.
          if (instance == null) {
            obdelin.CONFIG_DORM created = new obdelin.CONFIG_DORM();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          return instance;
        }

        /// <summary>
        /// Writes the dorm list as repeated field 1, each element framed by StartSubItem and
        /// EndSubItem around the CONFIG_DORM Write.
        /// </summary>
        private static void Write(obdelin.CONFIG_DORM_ARRAY instance, ProtoBuf.ProtoWriter dest) {
          if (instance.GetType() != typeof (obdelin.CONFIG_DORM_ARRAY)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (obdelin.CONFIG_DORM_ARRAY), instance.GetType());
          }
          List<obdelin.CONFIG_DORM> items = instance.items;
          if (items != null) {
            foreach (obdelin.CONFIG_DORM current in items) {
              ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
              Write(current, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
          }
          ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads the dorm list wrapper. Field 1 entries become CONFIG_DORM elements, and other
        /// fields go to extension data.
        /// </summary>
        private static obdelin.CONFIG_DORM_ARRAY Read(obdelin.CONFIG_DORM_ARRAY instance, ProtoBuf.ProtoReader source) {
          int num;
          while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
              if (instance == null) {
                obdelin.CONFIG_DORM_ARRAY created = new obdelin.CONFIG_DORM_ARRAY();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
              }
              List<obdelin.CONFIG_DORM> items = instance.items ?? new List<obdelin.CONFIG_DORM>();
              int fieldNumber = source.FieldNumber;
              do {
                List<obdelin.CONFIG_DORM> list = items;
                // Without this sub-item limit, the element Read would keep consuming headers past
                // the element's end and take in the following list entries.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                obdelin.CONFIG_DORM item = Read((obdelin.CONFIG_DORM)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                list.Add(item);
              }
              while (source.TryReadFieldHeader(fieldNumber));
              continue;
            }
            if (instance == null) {
              obdelin.CONFIG_DORM_ARRAY created = new obdelin.CONFIG_DORM_ARRAY();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            source.AppendExtensionData(instance);
          }
          if (instance == null) {
            obdelin.CONFIG_DORM_ARRAY created = new obdelin.CONFIG_DORM_ARRAY();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          return instance;
        }

        /// <summary>
        /// Writes a CONFIG_EGG. id is an unconditional varint under field 1, and cost and prob are
        /// written as strings under fields 2 and 3 only when non-empty.
        /// </summary>
        private static void Write(obdelin.CONFIG_EGG instance, ProtoBuf.ProtoWriter dest) {
          if (instance.GetType() != typeof (obdelin.CONFIG_EGG)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (obdelin.CONFIG_EGG), instance.GetType());
          }
          int id = instance.id;
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(id, dest);
          string cost = instance.cost;
          // cost is stored as text and not as a number, so its content is passed through
          // unchanged.
          if (cost != null && cost != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(cost, dest);
          }
          string prob = instance.prob;
          if (prob != null && prob != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(prob, dest);
          }
          ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }

        /// <summary>
        /// Reads a CONFIG_EGG from the current message or sub-message, assigning id, cost and prob
        /// and storing any other field as extension data.
        /// </summary>
        private static obdelin.CONFIG_EGG Read(obdelin.CONFIG_EGG instance, ProtoBuf.ProtoReader source) {
          int num;
          while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
              case 1: {
                int value;
                if (instance == null) {
                  obdelin.CONFIG_EGG created = new obdelin.CONFIG_EGG();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                // ReadInt32 expects the varint form that the Write produces for field 1. If the
                // same field appears more than once, the last value wins.
                value = source.ReadInt32();
                instance.id = value;
                continue;
              }
              case 2: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_EGG created = new obdelin.CONFIG_EGG();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.cost = text;
                }
                continue;
              }
              case 3: {
                string text;
                if (instance == null) {
                  obdelin.CONFIG_EGG created = new obdelin.CONFIG_EGG();
                  ProtoBuf.ProtoReader.NoteObject(created, source);
                  instance = created;
                }
                text = source.ReadString();
                if (text != null) {
                  instance.prob = text;
                }
                continue;
              }
            }
            if (instance == null) {
              obdelin.CONFIG_EGG created = new obdelin.CONFIG_EGG();
              ProtoBuf.ProtoReader.NoteObject(created, source);
              instance = created;
            }
            // Unknown fields are kept on the egg object, so the Write above re-emits them after
            // field 3.
            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
          }
          if (instance == null) {
            obdelin.CONFIG_EGG created = new obdelin.CONFIG_EGG();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
          }
          // The returned object is non-null: it is either the one passed in, one created when the
          // first field arrived, or the default created just above.
          return instance;
        }
    }

}
