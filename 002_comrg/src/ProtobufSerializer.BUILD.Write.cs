/*
 * Serializes an obdelin.CONFIG_BUILD record into protobuf wire format through protobuf-net's
 * ProtoWriter, as a static Write member of the ProtobufSerializer type model. Write first checks
 * the record's exact runtime type. It then emits each member as a field header followed by one
 * value, in rising field number order from 1 to 108, and ends by appending the record's extension
 * data. Members fall into four groups: integers always written, integers skipped when zero,
 * strings skipped only when null, and strings skipped when null or empty. The writer is the only
 * shared state, and every header call must be paired with exactly one matching value call before
 * the next header.
 */
namespace com.rg
{
    using ProtoBuf.Meta;
    using System;
    using ProtoWriter = ProtoBuf.ProtoWriter;
    using SerializationContext = ProtoBuf.SerializationContext;

    public sealed partial class ProtobufSerializer : TypeModel
    {
        /// <summary>
        /// Takes the record and a ProtoWriter already positioned where this message's fields
        /// belong. It writes no enclosing header or length prefix of its own, so any wrapping has
        /// to come from the caller. Nothing is returned; problems surface as exceptions from the
        /// type check or from the writer calls.
        /// </summary>
        private static void Write(obdelin.CONFIG_BUILD obdelin_CONFIG_BUILD, ProtoWriter writer)
        {
            // Compares the exact runtime type, not assignability, so an instance of any class
            // derived from CONFIG_BUILD takes this branch even though it is accepted as the
            // parameter. A null record never gets this far as a value, because calling GetType on
            // null throws NullReferenceException first.
            if (obdelin_CONFIG_BUILD.GetType() != typeof(obdelin.CONFIG_BUILD))
            {
                // Passes the expected type first and the actual runtime type second. Nothing from
                // the record has reached the writer yet when this call is made.
                ThrowUnexpectedSubtype(typeof(obdelin.CONFIG_BUILD), obdelin_CONFIG_BUILD.GetType());
            }
            // id, isgirl, buildtype and road are the only members written with no condition.
            // Fields 1, 7, 8 and 20 therefore appear in every output, even when their value is
            // zero.
            int id = obdelin_CONFIG_BUILD.id;
            // The header is the varint of (field << 3) | wire type. For field 1 with Variant that
            // is (1 << 3) | 0 = 8, a single byte 0x08.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Writes the value as a varint. An id of 5 becomes the byte 0x05 after the 0x08
            // header, and 300 becomes 0xAC 0x02. A negative id is sign-extended under the protobuf
            // int32 encoding and takes ten bytes.
            ProtoWriter.WriteInt32(id, writer);
            string name = obdelin_CONFIG_BUILD.name;
            // name, desc, size, baseoffset, buildoffset and canBack are checked for null only. An
            // empty string in one of them is still written, as a header and a zero length byte.
            // Every other string member is skipped when empty as well. Example: name "ab" emits
            // 0x12 0x02 0x61 0x62, that is tag (2 << 3) | 2 = 18, then the byte length, then the
            // bytes.
            if (name != null)
            {
                // WriteFieldHeader and the following WriteString form one unit. protobuf-net
                // expects each header to be followed by exactly one value write whose kind matches
                // the declared wire type, so the two lines must not be split or reordered.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            string desc = obdelin_CONFIG_BUILD.desc;
            if (desc != null)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(desc, writer);
            }
            string desk = obdelin_CONFIG_BUILD.desk1;
            // From field 4 on, most strings use this stricter test: null and "" both leave the
            // field out, so the output for the two cases is identical. For the null-only members
            // an empty string still arrives as a present field.
            if ((desk != null) && (desk != ""))
            {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(desk, writer);
            }
            string desk2 = obdelin_CONFIG_BUILD.desk2;
            if ((desk2 != null) && (desk2 != ""))
            {
                ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(desk2, writer);
            }
            string info = obdelin_CONFIG_BUILD.info;
            if ((info != null) && (info != ""))
            {
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(info, writer);
            }
            // isgirl is written even when 0. With value 1 the bytes are 0x38 0x01, since the tag
            // is (7 << 3) | 0 = 56.
            int isgirl = obdelin_CONFIG_BUILD.isgirl;
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(isgirl, writer);
            int buildtype = obdelin_CONFIG_BUILD.buildtype;
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(buildtype, writer);
            // buildmoney is a string member, so it goes out length-delimited under field 9 rather
            // than as a varint, and it is skipped when empty.
            string buildmoney = obdelin_CONFIG_BUILD.buildmoney;
            if ((buildmoney != null) && (buildmoney != ""))
            {
                ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(buildmoney, writer);
            }
            int canlvup = obdelin_CONFIG_BUILD.canlvup;
            // Conditional integers such as canlvup and hour are left out when zero, so unlike id
            // or road a zero here produces no bytes at all. Any non-zero value is written,
            // negative values included.
            if (canlvup != 0)
            {
                ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(canlvup, writer);
            }
            int hour = obdelin_CONFIG_BUILD.hour;
            if (hour != 0)
            {
                ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(hour, writer);
            }
            // size, baseoffset and buildoffset (fields 12 to 14) use the null-only test, so an
            // empty string is written as a present field of length zero.
            string size = obdelin_CONFIG_BUILD.size;
            if (size != null)
            {
                ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(size, writer);
            }
            string baseoffset = obdelin_CONFIG_BUILD.baseoffset;
            if (baseoffset != null)
            {
                ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(baseoffset, writer);
            }
            string buildoffset = obdelin_CONFIG_BUILD.buildoffset;
            if (buildoffset != null)
            {
                ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(buildoffset, writer);
            }
            // refresh1, walkfield1, refresh2 and walkfield2 fill fields 15 to 18 in that order.
            // Each is skipped when null or empty.
            string refresh = obdelin_CONFIG_BUILD.refresh1;
            if ((refresh != null) && (refresh != ""))
            {
                ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(refresh, writer);
            }
            string walkfield = obdelin_CONFIG_BUILD.walkfield1;
            if ((walkfield != null) && (walkfield != ""))
            {
                // 0x10 is field 16, continuing after 15. Hex and decimal field numbers are mixed
                // from here on, so decimal 20 follows 0x13 (19) and precedes 0x15 (21). From 16 on
                // every tag needs two bytes: (16 << 3) | 2 = 130 encodes as 0x82 0x01, while field
                // 15's tag, 122, still fits in one byte.
                ProtoWriter.WriteFieldHeader(0x10, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(walkfield, writer);
            }
            string refresh2 = obdelin_CONFIG_BUILD.refresh2;
            if ((refresh2 != null) && (refresh2 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x11, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(refresh2, writer);
            }
            string walkfield2 = obdelin_CONFIG_BUILD.walkfield2;
            if ((walkfield2 != null) && (walkfield2 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x12, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(walkfield2, writer);
            }
            string cancom = obdelin_CONFIG_BUILD.canBack;
            // canBack is held in a local with a different name and is checked for null only. An
            // empty value still produces field 19 with length 0.
            if (cancom != null)
            {
                ProtoWriter.WriteFieldHeader(0x13, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(cancom, writer);
            }
            int road = obdelin_CONFIG_BUILD.road;
            // road is the last unconditional integer. Its field number, 20, is written in decimal
            // between the hex numbers 0x13 and 0x15.
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(road, writer);
            string lvlstart = obdelin_CONFIG_BUILD.lvlstart;
            if ((lvlstart != null) && (lvlstart != ""))
            {
                // lvlstart, type, btype and stype take fields 21 to 24. Each is skipped when null
                // or empty.
                ProtoWriter.WriteFieldHeader(0x15, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvlstart, writer);
            }
            string type = obdelin_CONFIG_BUILD.type;
            if ((type != null) && (type != ""))
            {
                ProtoWriter.WriteFieldHeader(0x16, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(type, writer);
            }
            string btype = obdelin_CONFIG_BUILD.btype;
            if ((btype != null) && (btype != ""))
            {
                ProtoWriter.WriteFieldHeader(0x17, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(btype, writer);
            }
            string stype = obdelin_CONFIG_BUILD.stype;
            if ((stype != null) && (stype != ""))
            {
                ProtoWriter.WriteFieldHeader(0x18, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(stype, writer);
            }
            // From here on many locals carry names that differ from the member they hold; this one
            // holds x. The member read, not the local's name, decides what lands under each
            // number: x goes to 0x19 = 25. The following lines send y to 26, location to 27,
            // offset to 28 and frame to 29.
            string location = obdelin_CONFIG_BUILD.x;
            if ((location != null) && (location != ""))
            {
                ProtoWriter.WriteFieldHeader(0x19, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(location, writer);
            }
            string offset = obdelin_CONFIG_BUILD.y;
            if ((offset != null) && (offset != ""))
            {
                ProtoWriter.WriteFieldHeader(0x1a, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(offset, writer);
            }
            string frame = obdelin_CONFIG_BUILD.location;
            if ((frame != null) && (frame != ""))
            {
                ProtoWriter.WriteFieldHeader(0x1b, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(frame, writer);
            }
            string pos = obdelin_CONFIG_BUILD.offset;
            if ((pos != null) && (pos != ""))
            {
                ProtoWriter.WriteFieldHeader(0x1c, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(pos, writer);
            }
            string effect = obdelin_CONFIG_BUILD.frame;
            if ((effect != null) && (effect != ""))
            {
                ProtoWriter.WriteFieldHeader(0x1d, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(effect, writer);
            }
            // The member read here is output, written as field 30 in decimal. yield and stime
            // follow as 31 and 32.
            string ts = obdelin_CONFIG_BUILD.output;
            if ((ts != null) && (ts != ""))
            {
                ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(ts, writer);
            }
            string profiler = obdelin_CONFIG_BUILD.yield;
            if ((profiler != null) && (profiler != ""))
            {
                ProtoWriter.WriteFieldHeader(0x1f, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(profiler, writer);
            }
            string parameterGroup = obdelin_CONFIG_BUILD.stime;
            if ((parameterGroup != null) && (parameterGroup != ""))
            {
                ProtoWriter.WriteFieldHeader(0x20, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(parameterGroup, writer);
            }
            // lvupneed, lvupunlock, lvupr, unlock, expvalue and locktext fill fields 33 to 38 in
            // that order. Renaming a local changes nothing, but swapping two member reads would
            // swap what a reader receives under those numbers.
            string light = obdelin_CONFIG_BUILD.lvupneed;
            if ((light != null) && (light != ""))
            {
                ProtoWriter.WriteFieldHeader(0x21, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(light, writer);
            }
            string unlockspw = obdelin_CONFIG_BUILD.lvupunlock;
            if ((unlockspw != null) && (unlockspw != ""))
            {
                ProtoWriter.WriteFieldHeader(0x22, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(unlockspw, writer);
            }
            string audioclip = obdelin_CONFIG_BUILD.lvupr;
            if ((audioclip != null) && (audioclip != ""))
            {
                ProtoWriter.WriteFieldHeader(0x23, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(audioclip, writer);
            }
            string lvupr = obdelin_CONFIG_BUILD.unlock;
            if ((lvupr != null) && (lvupr != ""))
            {
                ProtoWriter.WriteFieldHeader(0x24, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvupr, writer);
            }
            string appver = obdelin_CONFIG_BUILD.expvalue;
            if ((appver != null) && (appver != ""))
            {
                ProtoWriter.WriteFieldHeader(0x25, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(appver, writer);
            }
            string lvupunlock = obdelin_CONFIG_BUILD.locktext;
            if ((lvupunlock != null) && (lvupunlock != ""))
            {
                ProtoWriter.WriteFieldHeader(0x26, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvupunlock, writer);
            }
            // effectsc and effectst go to fields 39 and 40, followed by iconoffset at 41 and sound
            // at 42.
            string sound = obdelin_CONFIG_BUILD.effectsc;
            if ((sound != null) && (sound != ""))
            {
                ProtoWriter.WriteFieldHeader(0x27, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(sound, writer);
            }
            string lvupeffect = obdelin_CONFIG_BUILD.effectst;
            if ((lvupeffect != null) && (lvupeffect != ""))
            {
                ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvupeffect, writer);
            }
            string iconoffset = obdelin_CONFIG_BUILD.iconoffset;
            if ((iconoffset != null) && (iconoffset != ""))
            {
                ProtoWriter.WriteFieldHeader(0x29, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(iconoffset, writer);
            }
            string uisound = obdelin_CONFIG_BUILD.sound;
            if ((uisound != null) && (uisound != ""))
            {
                ProtoWriter.WriteFieldHeader(0x2a, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(uisound, writer);
            }
            int returncome = obdelin_CONFIG_BUILD.produce;
            // produce is an int written as a varint under field 43 only when it is non-zero.
            if (returncome != 0)
            {
                ProtoWriter.WriteFieldHeader(0x2b, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(returncome, writer);
            }
            string arg2 = obdelin_CONFIG_BUILD.costlock;
            // costlock is field 44, the last single field before the numbered blocks begin.
            if ((arg2 != null) && (arg2 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x2c, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(arg2, writer);
            }
            // Fields 45 to 92 hold twelve blocks, one for each n from 1 to 12. Each block carries
            // goodn, itemlockn, timen and expn, and block n starts at field 45 + 4 * (n - 1). The
            // strings in a block are skipped when null or empty, and the ints when zero. Inside
            // blocks 1 to 3 the order is good, time, itemlock, exp; from block 4 on it is good,
            // itemlock, time, exp.
            string info1 = obdelin_CONFIG_BUILD.good1;
            if ((info1 != null) && (info1 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x2d, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(info1, writer);
            }
            int cost1 = obdelin_CONFIG_BUILD.time1;
            if (cost1 != 0)
            {
                // time1 is written under field 46, right after good1 at 45; its local's name has
                // no bearing on the number.
                ProtoWriter.WriteFieldHeader(0x2e, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(cost1, writer);
            }
            string lvupunlock1 = obdelin_CONFIG_BUILD.itemlock1;
            if ((lvupunlock1 != null) && (lvupunlock1 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x2f, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvupunlock1, writer);
            }
            int worklv = obdelin_CONFIG_BUILD.exp1;
            if (worklv != 0)
            {
                ProtoWriter.WriteFieldHeader(0x30, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(worklv, writer);
            }
            string itemlock1 = obdelin_CONFIG_BUILD.good2;
            if ((itemlock1 != null) && (itemlock1 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x31, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(itemlock1, writer);
            }
            int vendorid = obdelin_CONFIG_BUILD.time2;
            if (vendorid != 0)
            {
                // Field 50, written in decimal, is time2, the second entry of block 2, which spans
                // fields 49 to 52.
                ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(vendorid, writer);
            }
            string itemlock2 = obdelin_CONFIG_BUILD.itemlock2;
            if ((itemlock2 != null) && (itemlock2 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x33, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(itemlock2, writer);
            }
            int bufferMem = obdelin_CONFIG_BUILD.exp2;
            if (bufferMem != 0)
            {
                ProtoWriter.WriteFieldHeader(0x34, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(bufferMem, writer);
            }
            string info2 = obdelin_CONFIG_BUILD.good3;
            if ((info2 != null) && (info2 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x35, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(info2, writer);
            }
            int cost2 = obdelin_CONFIG_BUILD.time3;
            if (cost2 != 0)
            {
                ProtoWriter.WriteFieldHeader(0x36, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(cost2, writer);
            }
            string itemlock3 = obdelin_CONFIG_BUILD.itemlock3;
            if ((itemlock3 != null) && (itemlock3 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x37, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(itemlock3, writer);
            }
            int exp = obdelin_CONFIG_BUILD.exp3;
            if (exp != 0)
            {
                ProtoWriter.WriteFieldHeader(0x38, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(exp, writer);
            }
            string ex = obdelin_CONFIG_BUILD.good4;
            if ((ex != null) && (ex != ""))
            {
                ProtoWriter.WriteFieldHeader(0x39, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(ex, writer);
            }
            string speed = obdelin_CONFIG_BUILD.itemlock4;
            if ((speed != null) && (speed != ""))
            {
                // From block 4 the order inside a block changes: itemlock4 takes 58 and time4 59,
                // the reverse of blocks 1 to 3.
                ProtoWriter.WriteFieldHeader(0x3a, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(speed, writer);
            }
            int itemtype1 = obdelin_CONFIG_BUILD.time4;
            if (itemtype1 != 0)
            {
                ProtoWriter.WriteFieldHeader(0x3b, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(itemtype1, writer);
            }
            int key = obdelin_CONFIG_BUILD.exp4;
            if (key != 0)
            {
                // exp4 closes block 4 at field 60, again written in decimal: 45 + 4 * 3 + 3 = 60.
                ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(key, writer);
            }
            string word = obdelin_CONFIG_BUILD.good5;
            if ((word != null) && (word != ""))
            {
                ProtoWriter.WriteFieldHeader(0x3d, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(word, writer);
            }
            string tostring = obdelin_CONFIG_BUILD.itemlock5;
            if ((tostring != null) && (tostring != ""))
            {
                ProtoWriter.WriteFieldHeader(0x3e, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(tostring, writer);
            }
            int foreColor = obdelin_CONFIG_BUILD.time5;
            if (foreColor != 0)
            {
                ProtoWriter.WriteFieldHeader(0x3f, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(foreColor, writer);
            }
            int topid = obdelin_CONFIG_BUILD.exp5;
            if (topid != 0)
            {
                ProtoWriter.WriteFieldHeader(0x40, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(topid, writer);
            }
            string passwordoffset = obdelin_CONFIG_BUILD.good6;
            if ((passwordoffset != null) && (passwordoffset != ""))
            {
                ProtoWriter.WriteFieldHeader(0x41, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(passwordoffset, writer);
            }
            string canupnewname = obdelin_CONFIG_BUILD.itemlock6;
            if ((canupnewname != null) && (canupnewname != ""))
            {
                ProtoWriter.WriteFieldHeader(0x42, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(canupnewname, writer);
            }
            int UserCode = obdelin_CONFIG_BUILD.time6;
            if (UserCode != 0)
            {
                // Block 6 starts at 45 + 4 * 5 = 65 with good6, so time6 lands on 67 and exp6 on
                // 68.
                ProtoWriter.WriteFieldHeader(0x43, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(UserCode, writer);
            }
            int style2 = obdelin_CONFIG_BUILD.exp6;
            if (style2 != 0)
            {
                ProtoWriter.WriteFieldHeader(0x44, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(style2, writer);
            }
            string style = obdelin_CONFIG_BUILD.good7;
            if ((style != null) && (style != ""))
            {
                ProtoWriter.WriteFieldHeader(0x45, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(style, writer);
            }
            string package = obdelin_CONFIG_BUILD.itemlock7;
            if ((package != null) && (package != ""))
            {
                // itemlock7 at decimal 70 sits in block 7, which starts with good7 at 0x45 = 69.
                ProtoWriter.WriteFieldHeader(70, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(package, writer);
            }
            int accountRegSendState = obdelin_CONFIG_BUILD.time7;
            if (accountRegSendState != 0)
            {
                ProtoWriter.WriteFieldHeader(0x47, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(accountRegSendState, writer);
            }
            int upuserid = obdelin_CONFIG_BUILD.exp7;
            if (upuserid != 0)
            {
                ProtoWriter.WriteFieldHeader(0x48, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(upuserid, writer);
            }
            string vendorusername = obdelin_CONFIG_BUILD.good8;
            if ((vendorusername != null) && (vendorusername != ""))
            {
                ProtoWriter.WriteFieldHeader(0x49, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(vendorusername, writer);
            }
            string type1 = obdelin_CONFIG_BUILD.itemlock8;
            if ((type1 != null) && (type1 != ""))
            {
                ProtoWriter.WriteFieldHeader(0x4a, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(type1, writer);
            }
            int amount = obdelin_CONFIG_BUILD.time8;
            if (amount != 0)
            {
                ProtoWriter.WriteFieldHeader(0x4b, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(amount, writer);
            }
            int registertype = obdelin_CONFIG_BUILD.exp8;
            if (registertype != 0)
            {
                ProtoWriter.WriteFieldHeader(0x4c, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(registertype, writer);
            }
            string level = obdelin_CONFIG_BUILD.good9;
            if ((level != null) && (level != ""))
            {
                ProtoWriter.WriteFieldHeader(0x4d, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(level, writer);
            }
            string password = obdelin_CONFIG_BUILD.itemlock9;
            if ((password != null) && (password != ""))
            {
                ProtoWriter.WriteFieldHeader(0x4e, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(password, writer);
            }
            int type2 = obdelin_CONFIG_BUILD.time9;
            if (type2 != 0)
            {
                ProtoWriter.WriteFieldHeader(0x4f, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(type2, writer);
            }
            int accountid = obdelin_CONFIG_BUILD.exp9;
            if (accountid != 0)
            {
                // exp9 ends block 9 at field 80, which is 45 + 4 * 9 - 1.
                ProtoWriter.WriteFieldHeader(80, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(accountid, writer);
            }
            string isreset = obdelin_CONFIG_BUILD.good10;
            if ((isreset != null) && (isreset != ""))
            {
                ProtoWriter.WriteFieldHeader(0x51, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(isreset, writer);
            }
            string rowcount = obdelin_CONFIG_BUILD.itemlock10;
            if ((rowcount != null) && (rowcount != ""))
            {
                ProtoWriter.WriteFieldHeader(0x52, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(rowcount, writer);
            }
            int cost = obdelin_CONFIG_BUILD.time10;
            if (cost != 0)
            {
                ProtoWriter.WriteFieldHeader(0x53, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(cost, writer);
            }
            int labelDrabState = obdelin_CONFIG_BUILD.exp10;
            if (labelDrabState != 0)
            {
                ProtoWriter.WriteFieldHeader(0x54, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(labelDrabState, writer);
            }
            string address = obdelin_CONFIG_BUILD.good11;
            if ((address != null) && (address != ""))
            {
                ProtoWriter.WriteFieldHeader(0x55, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(address, writer);
            }
            string addwidth = obdelin_CONFIG_BUILD.itemlock11;
            if ((addwidth != null) && (addwidth != ""))
            {
                ProtoWriter.WriteFieldHeader(0x56, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(addwidth, writer);
            }
            int time11 = obdelin_CONFIG_BUILD.time11;
            if (time11 != 0)
            {
                ProtoWriter.WriteFieldHeader(0x57, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(time11, writer);
            }
            int itemlisttype = obdelin_CONFIG_BUILD.exp11;
            if (itemlisttype != 0)
            {
                ProtoWriter.WriteFieldHeader(0x58, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(itemlisttype, writer);
            }
            string rolename = obdelin_CONFIG_BUILD.good12;
            if ((rolename != null) && (rolename != ""))
            {
                ProtoWriter.WriteFieldHeader(0x59, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(rolename, writer);
            }
            string istuhao = obdelin_CONFIG_BUILD.itemlock12;
            if ((istuhao != null) && (istuhao != ""))
            {
                ProtoWriter.WriteFieldHeader(90, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(istuhao, writer);
            }
            int time12 = obdelin_CONFIG_BUILD.time12;
            if (time12 != 0)
            {
                ProtoWriter.WriteFieldHeader(0x5b, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(time12, writer);
            }
            int exp12 = obdelin_CONFIG_BUILD.exp12;
            if (exp12 != 0)
            {
                // exp12 at 0x5c = 92 ends the last block; the twelve blocks use 48 field numbers
                // in all.
                ProtoWriter.WriteFieldHeader(0x5c, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(exp12, writer);
            }
            // worklv and workgem are strings at fields 93 and 94, and worktype at 95 is an int
            // skipped when zero.
            string ctype = obdelin_CONFIG_BUILD.worklv;
            if ((ctype != null) && (ctype != ""))
            {
                ProtoWriter.WriteFieldHeader(0x5d, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(ctype, writer);
            }
            string searchstr = obdelin_CONFIG_BUILD.workgem;
            if ((searchstr != null) && (searchstr != ""))
            {
                ProtoWriter.WriteFieldHeader(0x5e, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(searchstr, writer);
            }
            int warplevel = obdelin_CONFIG_BUILD.worktype;
            if (warplevel != 0)
            {
                ProtoWriter.WriteFieldHeader(0x5f, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(warplevel, writer);
            }
            string ingotname = obdelin_CONFIG_BUILD.goods;
            if ((ingotname != null) && (ingotname != ""))
            {
                // goods, times, itemlocks and exps take fields 96 to 99. All four are strings
                // skipped when null or empty.
                ProtoWriter.WriteFieldHeader(0x60, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(ingotname, writer);
            }
            string time = obdelin_CONFIG_BUILD.times;
            if ((time != null) && (time != ""))
            {
                ProtoWriter.WriteFieldHeader(0x61, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(time, writer);
            }
            string cancomment = obdelin_CONFIG_BUILD.itemlocks;
            if ((cancomment != null) && (cancomment != ""))
            {
                ProtoWriter.WriteFieldHeader(0x62, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(cancomment, writer);
            }
            string pagesize = obdelin_CONFIG_BUILD.exps;
            if ((pagesize != null) && (pagesize != ""))
            {
                ProtoWriter.WriteFieldHeader(0x63, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(pagesize, writer);
            }
            string indexname = obdelin_CONFIG_BUILD.buildskin;
            if ((indexname != null) && (indexname != ""))
            {
                // buildskin is field 100, written in decimal, followed by iconsize at 101,
                // scoredec at 102 and functiongroup at 103.
                ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(indexname, writer);
            }
            string targetid = obdelin_CONFIG_BUILD.iconsize;
            if ((targetid != null) && (targetid != ""))
            {
                ProtoWriter.WriteFieldHeader(0x65, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(targetid, writer);
            }
            string scoredec = obdelin_CONFIG_BUILD.scoredec;
            if ((scoredec != null) && (scoredec != ""))
            {
                ProtoWriter.WriteFieldHeader(0x66, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(scoredec, writer);
            }
            string apppower = obdelin_CONFIG_BUILD.functiongroup;
            if ((apppower != null) && (apppower != ""))
            {
                ProtoWriter.WriteFieldHeader(0x67, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(apppower, writer);
            }
            string buildlvname = obdelin_CONFIG_BUILD.buildlvname;
            if ((buildlvname != null) && (buildlvname != ""))
            {
                // buildlvname, lveffect, lvframe, lvbuildbot and effectspeed end the named fields
                // at 104 to 108.
                ProtoWriter.WriteFieldHeader(0x68, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(buildlvname, writer);
            }
            string baseattack = obdelin_CONFIG_BUILD.lveffect;
            if ((baseattack != null) && (baseattack != ""))
            {
                ProtoWriter.WriteFieldHeader(0x69, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(baseattack, writer);
            }
            string lvframe = obdelin_CONFIG_BUILD.lvframe;
            if ((lvframe != null) && (lvframe != ""))
            {
                ProtoWriter.WriteFieldHeader(0x6a, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvframe, writer);
            }
            string lvbuildbot = obdelin_CONFIG_BUILD.lvbuildbot;
            if ((lvbuildbot != null) && (lvbuildbot != ""))
            {
                ProtoWriter.WriteFieldHeader(0x6b, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(lvbuildbot, writer);
            }
            string effectspeed = obdelin_CONFIG_BUILD.effectspeed;
            if ((effectspeed != null) && (effectspeed != ""))
            {
                // Field 108 is the highest number written. Its string tag (108 << 3) | 2 = 866
                // encodes as the two bytes 0xE2 0x06.
                ProtoWriter.WriteFieldHeader(0x6c, global::ProtoBuf.WireType.String, writer);
                ProtoWriter.WriteString(effectspeed, writer);
            }
            // Runs last, so any extension data the record carries follows all named fields.
            // protobuf-net uses this to emit fields held on an extensible object that this method
            // does not name. If any earlier write throws, this call is never reached.
            ProtoWriter.AppendExtensionData(obdelin_CONFIG_BUILD, writer);
        }
    }
}
