/*
 * Routes protobuf-net's keyed serialization calls to per-type Write and Read overloads for the
 * obdelin CONFIG_ record types and their _ARRAY forms. The class extends TypeModel, whose entry
 * points pass the two overrides below an integer key plus an untyped value. Each override switches
 * on that key and casts the object to the one type tied to that key. C# overload resolution then
 * picks the matching Write or Read. Both switches share one numbering from 0 to 125: every even
 * key names a record type and the next odd key names that record's _ARRAY type.
 */
namespace com.rg
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    
    
    public sealed partial class ProtobufSerializer : TypeModel
    {
        
        /// <summary>
        /// Writes value to dest through the overload tied to key. Only the key decides which branch
        /// runs; the value's runtime type is checked by the cast and is not used to choose a
        /// branch. A caller must therefore pass the key that pairs with the object's type. A
        /// non-null value of any other type makes the cast throw InvalidCastException before any
        /// bytes reach dest. Nothing is returned, and all output goes straight into dest.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            // The cases form the dense range 0 to 125 with no gaps: 126 keys, or 63 record types
            // each followed by its _ARRAY type. To find a key, count the record's pair position n
            // from zero, then use 2n for the record and 2n + 1 for its array. CONFIG_ITEM is pair
            // 33, so it sits at 66 and CONFIG_ITEM_ARRAY at 67.
            switch (key)
            {
                // Key 0 is the first record type. The cast to CONFIG_ACT_FIELD sets the
                // compile-time type of the argument, and that type is what binds the call to the
                // CONFIG_ACT_FIELD overload of Write. Because value is declared as object, the
                // call could not reach that overload without the cast.
                case 0:
                    // dest already has the type ProtoWriter, so its cast changes nothing at
                    // runtime. Only the cast on value steers the choice of overload.
                    Write(((obdelin.CONFIG_ACT_FIELD)(value)), ((ProtoWriter)(dest)));
                    // C# does not allow one case to fall into the next, so every Write case ends
                    // in break. Deleting a break gives a compile error, not a silent fall-through
                    // into the following type's Write.
                    break;
                // Key 1 is the array form of key 0. If the two numbers are swapped, a
                // CONFIG_ACT_FIELD arrives where CONFIG_ACT_FIELD_ARRAY is expected. The cast then
                // throws, and nothing is written.
                case 1:
                    Write(((obdelin.CONFIG_ACT_FIELD_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_ACT_SHOP at 2 and CONFIG_SHOP at 112 are separate types that share part
                // of a name. The key decides which overload runs, not the name, so the two cannot
                // stand in for each other.
                case 2:
                    Write(((obdelin.CONFIG_ACT_SHOP)(value)), ((ProtoWriter)(dest)));
                    break;
                case 3:
                    Write(((obdelin.CONFIG_ACT_SHOP_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 4:
                    Write(((obdelin.CONFIG_ACTCARD)(value)), ((ProtoWriter)(dest)));
                    break;
                case 5:
                    Write(((obdelin.CONFIG_ACTCARD_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 6:
                    Write(((obdelin.CONFIG_ACTER)(value)), ((ProtoWriter)(dest)));
                    break;
                case 7:
                    Write(((obdelin.CONFIG_ACTER_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 8:
                    Write(((obdelin.CONFIG_ACTIVITY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 9:
                    Write(((obdelin.CONFIG_ACTIVITY_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 10:
                    Write(((obdelin.CONFIG_ADDMONEY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 11:
                    Write(((obdelin.CONFIG_ADDMONEY_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 12:
                    Write(((obdelin.CONFIG_ADVENTURE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 13:
                    Write(((obdelin.CONFIG_ADVENTURE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 14:
                    Write(((obdelin.CONFIG_BROW)(value)), ((ProtoWriter)(dest)));
                    break;
                case 15:
                    Write(((obdelin.CONFIG_BROW_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 16:
                    Write(((obdelin.CONFIG_BUBBLE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 17:
                    Write(((obdelin.CONFIG_BUBBLE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 18:
                    Write(((obdelin.CONFIG_BUFF)(value)), ((ProtoWriter)(dest)));
                    break;
                case 19:
                    Write(((obdelin.CONFIG_BUFF_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // Four types share the BUILD prefix, at 20, 22, 24 and 26. Each array key is one
                // above its own record, so CONFIG_BUILD_ARRAY is 21 and
                // CONFIG_BUILD_FUNCTION_ARRAY is 23. An array key never follows a different type's
                // record.
                case 20:
                    Write(((obdelin.CONFIG_BUILD)(value)), ((ProtoWriter)(dest)));
                    break;
                case 21:
                    Write(((obdelin.CONFIG_BUILD_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 22:
                    Write(((obdelin.CONFIG_BUILD_FUNCTION)(value)), ((ProtoWriter)(dest)));
                    break;
                case 23:
                    Write(((obdelin.CONFIG_BUILD_FUNCTION_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 24:
                    Write(((obdelin.CONFIG_BUILDBLOCK)(value)), ((ProtoWriter)(dest)));
                    break;
                case 25:
                    Write(((obdelin.CONFIG_BUILDBLOCK_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 26:
                    Write(((obdelin.CONFIG_BUILDLV)(value)), ((ProtoWriter)(dest)));
                    break;
                case 27:
                    Write(((obdelin.CONFIG_BUILDLV_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 28:
                    Write(((obdelin.CONFIG_BUSSINESS)(value)), ((ProtoWriter)(dest)));
                    break;
                case 29:
                    Write(((obdelin.CONFIG_BUSSINESS_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // Pair position 15 gives CONFIG_CAPACITY the key 2 × 15 = 30 and its array the key
                // 31. This is the same arithmetic as every other pair, and it holds only because
                // the range has no holes.
                case 30:
                    Write(((obdelin.CONFIG_CAPACITY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 31:
                    Write(((obdelin.CONFIG_CAPACITY_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 32:
                    Write(((obdelin.CONFIG_CARDGET)(value)), ((ProtoWriter)(dest)));
                    break;
                case 33:
                    Write(((obdelin.CONFIG_CARDGET_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 34:
                    Write(((obdelin.CONFIG_CHOOSE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 35:
                    Write(((obdelin.CONFIG_CHOOSE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 36:
                    Write(((obdelin.CONFIG_CLOTHES)(value)), ((ProtoWriter)(dest)));
                    break;
                case 37:
                    Write(((obdelin.CONFIG_CLOTHES_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 38:
                    Write(((obdelin.CONFIG_COORDINATE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 39:
                    Write(((obdelin.CONFIG_COORDINATE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 40:
                    Write(((obdelin.CONFIG_DORM)(value)), ((ProtoWriter)(dest)));
                    break;
                case 41:
                    Write(((obdelin.CONFIG_DORM_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_EGG and CONFIG_EGGCOST are distinct types at pair positions 21 and 22.
                // The formula gives them 42 and 43, then 44 and 45. A CONFIG_EGGCOST passed under
                // key 42 fails the cast.
                case 42:
                    Write(((obdelin.CONFIG_EGG)(value)), ((ProtoWriter)(dest)));
                    break;
                case 43:
                    Write(((obdelin.CONFIG_EGG_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 44:
                    Write(((obdelin.CONFIG_EGGCOST)(value)), ((ProtoWriter)(dest)));
                    break;
                case 45:
                    Write(((obdelin.CONFIG_EGGCOST_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 46:
                    Write(((obdelin.CONFIG_ELEMENT)(value)), ((ProtoWriter)(dest)));
                    break;
                case 47:
                    Write(((obdelin.CONFIG_ELEMENT_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 48:
                    Write(((obdelin.CONFIG_ENTRUST)(value)), ((ProtoWriter)(dest)));
                    break;
                case 49:
                    Write(((obdelin.CONFIG_ENTRUST_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // Going from a key back to its type: an even key is a record, and an odd key k is
                // the array of the record at k − 1. For key 51, 51 / 2 = 25 with remainder 1. It
                // is therefore the array of pair 25, whose record CONFIG_EVENT sits at 50.
                case 50:
                    Write(((obdelin.CONFIG_EVENT)(value)), ((ProtoWriter)(dest)));
                    break;
                case 51:
                    Write(((obdelin.CONFIG_EVENT_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 52:
                    Write(((obdelin.CONFIG_EXCHANGE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 53:
                    Write(((obdelin.CONFIG_EXCHANGE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 54:
                    Write(((obdelin.CONFIG_FAVOR)(value)), ((ProtoWriter)(dest)));
                    break;
                case 55:
                    Write(((obdelin.CONFIG_FAVOR_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_FIELD at 56 is a different type from CONFIG_ACT_FIELD at 0. A value of
                // one passed with the other's key fails the cast instead of being written under
                // the wrong layout.
                case 56:
                    Write(((obdelin.CONFIG_FIELD)(value)), ((ProtoWriter)(dest)));
                    break;
                case 57:
                    Write(((obdelin.CONFIG_FIELD_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 58:
                    Write(((obdelin.CONFIG_FRIENDSHOME)(value)), ((ProtoWriter)(dest)));
                    break;
                case 59:
                    Write(((obdelin.CONFIG_FRIENDSHOME_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 60:
                    Write(((obdelin.CONFIG_FUNCTION)(value)), ((ProtoWriter)(dest)));
                    break;
                case 61:
                    Write(((obdelin.CONFIG_FUNCTION_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 62:
                    Write(((obdelin.CONFIG_GIRLINFO)(value)), ((ProtoWriter)(dest)));
                    break;
                case 63:
                    Write(((obdelin.CONFIG_GIRLINFO_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 64:
                    Write(((obdelin.CONFIG_GROUND)(value)), ((ProtoWriter)(dest)));
                    break;
                case 65:
                    Write(((obdelin.CONFIG_GROUND_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_ITEM and CONFIG_ITEMSELL occupy 66 to 69. For this block, 66 and 68 are
                // records, while 67 and 69 are their arrays.
                case 66:
                    Write(((obdelin.CONFIG_ITEM)(value)), ((ProtoWriter)(dest)));
                    break;
                case 67:
                    Write(((obdelin.CONFIG_ITEM_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 68:
                    Write(((obdelin.CONFIG_ITEMSELL)(value)), ((ProtoWriter)(dest)));
                    break;
                case 69:
                    Write(((obdelin.CONFIG_ITEMSELL_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 70:
                    Write(((obdelin.CONFIG_LV)(value)), ((ProtoWriter)(dest)));
                    break;
                case 71:
                    Write(((obdelin.CONFIG_LV_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // Three MAGIC types take consecutive pairs: CONFIG_MAGICBOX at 72,
                // CONFIG_MAGICBUILD at 74 and CONFIG_MAGICGIRL at 76. Their arrays are 73, 75 and
                // 77.
                case 72:
                    Write(((obdelin.CONFIG_MAGICBOX)(value)), ((ProtoWriter)(dest)));
                    break;
                case 73:
                    Write(((obdelin.CONFIG_MAGICBOX_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 74:
                    Write(((obdelin.CONFIG_MAGICBUILD)(value)), ((ProtoWriter)(dest)));
                    break;
                case 75:
                    Write(((obdelin.CONFIG_MAGICBUILD_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 76:
                    Write(((obdelin.CONFIG_MAGICGIRL)(value)), ((ProtoWriter)(dest)));
                    break;
                case 77:
                    Write(((obdelin.CONFIG_MAGICGIRL_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 78:
                    Write(((obdelin.CONFIG_MAIL)(value)), ((ProtoWriter)(dest)));
                    break;
                case 79:
                    Write(((obdelin.CONFIG_MAIL_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // Key 81 is odd and 81 / 2 = 40, so it is the array of pair 40. Its record,
                // CONFIG_MAKE, sits at 80.
                case 80:
                    Write(((obdelin.CONFIG_MAKE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 81:
                    Write(((obdelin.CONFIG_MAKE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 82:
                    Write(((obdelin.CONFIG_MAPINFO)(value)), ((ProtoWriter)(dest)));
                    break;
                case 83:
                    Write(((obdelin.CONFIG_MAPINFO_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 84:
                    Write(((obdelin.CONFIG_MAPMINE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 85:
                    Write(((obdelin.CONFIG_MAPMINE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 86:
                    Write(((obdelin.CONFIG_MINELV)(value)), ((ProtoWriter)(dest)));
                    break;
                case 87:
                    Write(((obdelin.CONFIG_MINELV_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_MONEY is pair 44, at keys 88 and 89. CONFIG_ADDMONEY at 10 and 11 is a
                // separate type, and mixing up the two keys makes the cast throw.
                case 88:
                    Write(((obdelin.CONFIG_MONEY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 89:
                    Write(((obdelin.CONFIG_MONEY_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 90:
                    Write(((obdelin.CONFIG_MONSTER)(value)), ((ProtoWriter)(dest)));
                    break;
                case 91:
                    Write(((obdelin.CONFIG_MONSTER_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 92:
                    Write(((obdelin.CONFIG_NAME)(value)), ((ProtoWriter)(dest)));
                    break;
                case 93:
                    Write(((obdelin.CONFIG_NAME_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 94:
                    Write(((obdelin.CONFIG_NATURE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 95:
                    Write(((obdelin.CONFIG_NATURE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_NPC, CONFIG_NPCSELLER and CONFIG_NPCTALK follow one another at 96, 98 and
                // 100. Their arrays are 97, 99 and 101.
                case 96:
                    Write(((obdelin.CONFIG_NPC)(value)), ((ProtoWriter)(dest)));
                    break;
                case 97:
                    Write(((obdelin.CONFIG_NPC_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 98:
                    Write(((obdelin.CONFIG_NPCSELLER)(value)), ((ProtoWriter)(dest)));
                    break;
                case 99:
                    Write(((obdelin.CONFIG_NPCSELLER_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 100:
                    Write(((obdelin.CONFIG_NPCTALK)(value)), ((ProtoWriter)(dest)));
                    break;
                case 101:
                    Write(((obdelin.CONFIG_NPCTALK_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 102:
                    Write(((obdelin.CONFIG_ONEDRAW)(value)), ((ProtoWriter)(dest)));
                    break;
                case 103:
                    Write(((obdelin.CONFIG_ONEDRAW_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 104:
                    Write(((obdelin.CONFIG_PLAYERLV)(value)), ((ProtoWriter)(dest)));
                    break;
                case 105:
                    Write(((obdelin.CONFIG_PLAYERLV_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 106:
                    Write(((obdelin.CONFIG_RANK)(value)), ((ProtoWriter)(dest)));
                    break;
                case 107:
                    Write(((obdelin.CONFIG_RANK_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 108:
                    Write(((obdelin.CONFIG_RECHARGE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 109:
                    Write(((obdelin.CONFIG_RECHARGE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 110:
                    Write(((obdelin.CONFIG_RESOURCE)(value)), ((ProtoWriter)(dest)));
                    break;
                case 111:
                    Write(((obdelin.CONFIG_RESOURCE_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 112:
                    Write(((obdelin.CONFIG_SHOP)(value)), ((ProtoWriter)(dest)));
                    break;
                case 113:
                    Write(((obdelin.CONFIG_SHOP_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 114:
                    Write(((obdelin.CONFIG_SKILL)(value)), ((ProtoWriter)(dest)));
                    break;
                case 115:
                    Write(((obdelin.CONFIG_SKILL_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // The TALK and TEXT types fill 116 to 123: CONFIG_TALKFUNCTION, CONFIG_TALKTEAM,
                // CONFIG_TALKUNIT and CONFIG_TEXTUNIT on the even keys, with each array on the key
                // just above.
                case 116:
                    Write(((obdelin.CONFIG_TALKFUNCTION)(value)), ((ProtoWriter)(dest)));
                    break;
                case 117:
                    Write(((obdelin.CONFIG_TALKFUNCTION_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 118:
                    Write(((obdelin.CONFIG_TALKTEAM)(value)), ((ProtoWriter)(dest)));
                    break;
                case 119:
                    Write(((obdelin.CONFIG_TALKTEAM_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 120:
                    Write(((obdelin.CONFIG_TALKUNIT)(value)), ((ProtoWriter)(dest)));
                    break;
                case 121:
                    Write(((obdelin.CONFIG_TALKUNIT_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                case 122:
                    Write(((obdelin.CONFIG_TEXTUNIT)(value)), ((ProtoWriter)(dest)));
                    break;
                case 123:
                    Write(((obdelin.CONFIG_TEXTUNIT_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // CONFIG_TREES is the last pair, position 62, at keys 124 and 125. Positions 0
                // through 62 give exactly 63 pairs, which matches the 126 cases.
                case 124:
                    Write(((obdelin.CONFIG_TREES)(value)), ((ProtoWriter)(dest)));
                    break;
                // Key 125 is the highest key handled. A new type needs the next free keys, 126 and
                // 127, added to both this switch and the one in Deserialize with the same numbers.
                case 125:
                    Write(((obdelin.CONFIG_TREES_ARRAY)(value)), ((ProtoWriter)(dest)));
                    break;
                // Any key outside 0 to 125, negative keys included, ends up here. In that case
                // nothing is written to dest and no exception is raised, so the call finishes
                // without any sign that the key was unknown.
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Reads one object of the type tied to key from source and returns whatever the chosen
        /// Read overload returns. value is cast to that same type and handed to Read. The method
        /// returns Read's result, not value itself, so callers should keep the returned reference.
        /// The numbering must match Serialize case by case. Otherwise data written as one type
        /// would be parsed by another type's Read.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoReader source)
        {
            // Each case returns directly, so no break is needed. Every path ends with either a
            // Read result or the null from default. The same 126 keys as in Serialize are handled
            // here with identical numbering, which lets a key used when writing select the
            // matching Read.
            switch (key)
            {
                // Key 0 reads CONFIG_ACT_FIELD, matching key 0 in Serialize. As there, the cast on
                // value picks the overload at compile time. A non-null value of another type
                // throws InvalidCastException before source is touched.
                case 0:
                    return Read(((obdelin.CONFIG_ACT_FIELD)(value)), ((ProtoReader)(source)));
                case 1:
                    // Key 1 reads the array type. The result comes back typed as object, so a
                    // caller that expects CONFIG_ACT_FIELD_ARRAY must cast it back.
                    return Read(((obdelin.CONFIG_ACT_FIELD_ARRAY)(value)), ((ProtoReader)(source)));
                case 2:
                    return Read(((obdelin.CONFIG_ACT_SHOP)(value)), ((ProtoReader)(source)));
                case 3:
                    return Read(((obdelin.CONFIG_ACT_SHOP_ARRAY)(value)), ((ProtoReader)(source)));
                case 4:
                    return Read(((obdelin.CONFIG_ACTCARD)(value)), ((ProtoReader)(source)));
                case 5:
                    return Read(((obdelin.CONFIG_ACTCARD_ARRAY)(value)), ((ProtoReader)(source)));
                case 6:
                    return Read(((obdelin.CONFIG_ACTER)(value)), ((ProtoReader)(source)));
                case 7:
                    return Read(((obdelin.CONFIG_ACTER_ARRAY)(value)), ((ProtoReader)(source)));
                case 8:
                    return Read(((obdelin.CONFIG_ACTIVITY)(value)), ((ProtoReader)(source)));
                case 9:
                    return Read(((obdelin.CONFIG_ACTIVITY_ARRAY)(value)), ((ProtoReader)(source)));
                case 10:
                    return Read(((obdelin.CONFIG_ADDMONEY)(value)), ((ProtoReader)(source)));
                case 11:
                    return Read(((obdelin.CONFIG_ADDMONEY_ARRAY)(value)), ((ProtoReader)(source)));
                case 12:
                    return Read(((obdelin.CONFIG_ADVENTURE)(value)), ((ProtoReader)(source)));
                case 13:
                    return Read(((obdelin.CONFIG_ADVENTURE_ARRAY)(value)), ((ProtoReader)(source)));
                case 14:
                    return Read(((obdelin.CONFIG_BROW)(value)), ((ProtoReader)(source)));
                case 15:
                    return Read(((obdelin.CONFIG_BROW_ARRAY)(value)), ((ProtoReader)(source)));
                case 16:
                    return Read(((obdelin.CONFIG_BUBBLE)(value)), ((ProtoReader)(source)));
                case 17:
                    return Read(((obdelin.CONFIG_BUBBLE_ARRAY)(value)), ((ProtoReader)(source)));
                case 18:
                    return Read(((obdelin.CONFIG_BUFF)(value)), ((ProtoReader)(source)));
                case 19:
                    return Read(((obdelin.CONFIG_BUFF_ARRAY)(value)), ((ProtoReader)(source)));
                case 20:
                    return Read(((obdelin.CONFIG_BUILD)(value)), ((ProtoReader)(source)));
                case 21:
                    return Read(((obdelin.CONFIG_BUILD_ARRAY)(value)), ((ProtoReader)(source)));
                case 22:
                    // Pair position 11 gives CONFIG_BUILD_FUNCTION the key 22 here, just as in
                    // Serialize. Key 21 just above belongs to CONFIG_BUILD_ARRAY, so an off-by-one
                    // key reaches a different Read.
                    return Read(((obdelin.CONFIG_BUILD_FUNCTION)(value)), ((ProtoReader)(source)));
                case 23:
                    return Read(((obdelin.CONFIG_BUILD_FUNCTION_ARRAY)(value)), ((ProtoReader)(source)));
                case 24:
                    return Read(((obdelin.CONFIG_BUILDBLOCK)(value)), ((ProtoReader)(source)));
                case 25:
                    return Read(((obdelin.CONFIG_BUILDBLOCK_ARRAY)(value)), ((ProtoReader)(source)));
                case 26:
                    return Read(((obdelin.CONFIG_BUILDLV)(value)), ((ProtoReader)(source)));
                case 27:
                    return Read(((obdelin.CONFIG_BUILDLV_ARRAY)(value)), ((ProtoReader)(source)));
                case 28:
                    return Read(((obdelin.CONFIG_BUSSINESS)(value)), ((ProtoReader)(source)));
                case 29:
                    return Read(((obdelin.CONFIG_BUSSINESS_ARRAY)(value)), ((ProtoReader)(source)));
                case 30:
                    return Read(((obdelin.CONFIG_CAPACITY)(value)), ((ProtoReader)(source)));
                case 31:
                    return Read(((obdelin.CONFIG_CAPACITY_ARRAY)(value)), ((ProtoReader)(source)));
                case 32:
                    return Read(((obdelin.CONFIG_CARDGET)(value)), ((ProtoReader)(source)));
                case 33:
                    // Key 33 is odd, so it reads an array form. 33 / 2 = 16 points at pair 16,
                    // whose record is CONFIG_CARDGET at 32.
                    return Read(((obdelin.CONFIG_CARDGET_ARRAY)(value)), ((ProtoReader)(source)));
                case 34:
                    return Read(((obdelin.CONFIG_CHOOSE)(value)), ((ProtoReader)(source)));
                case 35:
                    return Read(((obdelin.CONFIG_CHOOSE_ARRAY)(value)), ((ProtoReader)(source)));
                case 36:
                    return Read(((obdelin.CONFIG_CLOTHES)(value)), ((ProtoReader)(source)));
                case 37:
                    return Read(((obdelin.CONFIG_CLOTHES_ARRAY)(value)), ((ProtoReader)(source)));
                case 38:
                    return Read(((obdelin.CONFIG_COORDINATE)(value)), ((ProtoReader)(source)));
                case 39:
                    return Read(((obdelin.CONFIG_COORDINATE_ARRAY)(value)), ((ProtoReader)(source)));
                case 40:
                    return Read(((obdelin.CONFIG_DORM)(value)), ((ProtoReader)(source)));
                case 41:
                    return Read(((obdelin.CONFIG_DORM_ARRAY)(value)), ((ProtoReader)(source)));
                case 42:
                    return Read(((obdelin.CONFIG_EGG)(value)), ((ProtoReader)(source)));
                case 43:
                    return Read(((obdelin.CONFIG_EGG_ARRAY)(value)), ((ProtoReader)(source)));
                case 44:
                    return Read(((obdelin.CONFIG_EGGCOST)(value)), ((ProtoReader)(source)));
                case 45:
                    return Read(((obdelin.CONFIG_EGGCOST_ARRAY)(value)), ((ProtoReader)(source)));
                case 46:
                    return Read(((obdelin.CONFIG_ELEMENT)(value)), ((ProtoReader)(source)));
                case 47:
                    return Read(((obdelin.CONFIG_ELEMENT_ARRAY)(value)), ((ProtoReader)(source)));
                case 48:
                    return Read(((obdelin.CONFIG_ENTRUST)(value)), ((ProtoReader)(source)));
                case 49:
                    return Read(((obdelin.CONFIG_ENTRUST_ARRAY)(value)), ((ProtoReader)(source)));
                case 50:
                    return Read(((obdelin.CONFIG_EVENT)(value)), ((ProtoReader)(source)));
                case 51:
                    return Read(((obdelin.CONFIG_EVENT_ARRAY)(value)), ((ProtoReader)(source)));
                case 52:
                    return Read(((obdelin.CONFIG_EXCHANGE)(value)), ((ProtoReader)(source)));
                case 53:
                    return Read(((obdelin.CONFIG_EXCHANGE_ARRAY)(value)), ((ProtoReader)(source)));
                case 54:
                    return Read(((obdelin.CONFIG_FAVOR)(value)), ((ProtoReader)(source)));
                case 55:
                    return Read(((obdelin.CONFIG_FAVOR_ARRAY)(value)), ((ProtoReader)(source)));
                case 56:
                    return Read(((obdelin.CONFIG_FIELD)(value)), ((ProtoReader)(source)));
                case 57:
                    return Read(((obdelin.CONFIG_FIELD_ARRAY)(value)), ((ProtoReader)(source)));
                case 58:
                    return Read(((obdelin.CONFIG_FRIENDSHOME)(value)), ((ProtoReader)(source)));
                case 59:
                    return Read(((obdelin.CONFIG_FRIENDSHOME_ARRAY)(value)), ((ProtoReader)(source)));
                case 60:
                    return Read(((obdelin.CONFIG_FUNCTION)(value)), ((ProtoReader)(source)));
                case 61:
                    return Read(((obdelin.CONFIG_FUNCTION_ARRAY)(value)), ((ProtoReader)(source)));
                case 62:
                    return Read(((obdelin.CONFIG_GIRLINFO)(value)), ((ProtoReader)(source)));
                case 63:
                    return Read(((obdelin.CONFIG_GIRLINFO_ARRAY)(value)), ((ProtoReader)(source)));
                case 64:
                    return Read(((obdelin.CONFIG_GROUND)(value)), ((ProtoReader)(source)));
                case 65:
                    return Read(((obdelin.CONFIG_GROUND_ARRAY)(value)), ((ProtoReader)(source)));
                case 66:
                    // A CONFIG_ITEM written under key 66 has to be read under 66. The single
                    // record and its array use different Read overloads, so reading with 67 would
                    // parse the data as the array type.
                    return Read(((obdelin.CONFIG_ITEM)(value)), ((ProtoReader)(source)));
                case 67:
                    return Read(((obdelin.CONFIG_ITEM_ARRAY)(value)), ((ProtoReader)(source)));
                case 68:
                    return Read(((obdelin.CONFIG_ITEMSELL)(value)), ((ProtoReader)(source)));
                case 69:
                    return Read(((obdelin.CONFIG_ITEMSELL_ARRAY)(value)), ((ProtoReader)(source)));
                case 70:
                    return Read(((obdelin.CONFIG_LV)(value)), ((ProtoReader)(source)));
                case 71:
                    return Read(((obdelin.CONFIG_LV_ARRAY)(value)), ((ProtoReader)(source)));
                case 72:
                    return Read(((obdelin.CONFIG_MAGICBOX)(value)), ((ProtoReader)(source)));
                case 73:
                    return Read(((obdelin.CONFIG_MAGICBOX_ARRAY)(value)), ((ProtoReader)(source)));
                case 74:
                    return Read(((obdelin.CONFIG_MAGICBUILD)(value)), ((ProtoReader)(source)));
                case 75:
                    return Read(((obdelin.CONFIG_MAGICBUILD_ARRAY)(value)), ((ProtoReader)(source)));
                case 76:
                    return Read(((obdelin.CONFIG_MAGICGIRL)(value)), ((ProtoReader)(source)));
                case 77:
                    return Read(((obdelin.CONFIG_MAGICGIRL_ARRAY)(value)), ((ProtoReader)(source)));
                case 78:
                    return Read(((obdelin.CONFIG_MAIL)(value)), ((ProtoReader)(source)));
                case 79:
                    return Read(((obdelin.CONFIG_MAIL_ARRAY)(value)), ((ProtoReader)(source)));
                case 80:
                    return Read(((obdelin.CONFIG_MAKE)(value)), ((ProtoReader)(source)));
                case 81:
                    return Read(((obdelin.CONFIG_MAKE_ARRAY)(value)), ((ProtoReader)(source)));
                case 82:
                    return Read(((obdelin.CONFIG_MAPINFO)(value)), ((ProtoReader)(source)));
                case 83:
                    return Read(((obdelin.CONFIG_MAPINFO_ARRAY)(value)), ((ProtoReader)(source)));
                case 84:
                    return Read(((obdelin.CONFIG_MAPMINE)(value)), ((ProtoReader)(source)));
                case 85:
                    return Read(((obdelin.CONFIG_MAPMINE_ARRAY)(value)), ((ProtoReader)(source)));
                case 86:
                    return Read(((obdelin.CONFIG_MINELV)(value)), ((ProtoReader)(source)));
                case 87:
                    return Read(((obdelin.CONFIG_MINELV_ARRAY)(value)), ((ProtoReader)(source)));
                case 88:
                    // Reading CONFIG_MONEY uses 88, the key Serialize writes it under. Its array
                    // reads under 89.
                    return Read(((obdelin.CONFIG_MONEY)(value)), ((ProtoReader)(source)));
                case 89:
                    return Read(((obdelin.CONFIG_MONEY_ARRAY)(value)), ((ProtoReader)(source)));
                case 90:
                    return Read(((obdelin.CONFIG_MONSTER)(value)), ((ProtoReader)(source)));
                case 91:
                    return Read(((obdelin.CONFIG_MONSTER_ARRAY)(value)), ((ProtoReader)(source)));
                case 92:
                    return Read(((obdelin.CONFIG_NAME)(value)), ((ProtoReader)(source)));
                case 93:
                    return Read(((obdelin.CONFIG_NAME_ARRAY)(value)), ((ProtoReader)(source)));
                case 94:
                    return Read(((obdelin.CONFIG_NATURE)(value)), ((ProtoReader)(source)));
                case 95:
                    return Read(((obdelin.CONFIG_NATURE_ARRAY)(value)), ((ProtoReader)(source)));
                case 96:
                    return Read(((obdelin.CONFIG_NPC)(value)), ((ProtoReader)(source)));
                case 97:
                    return Read(((obdelin.CONFIG_NPC_ARRAY)(value)), ((ProtoReader)(source)));
                case 98:
                    return Read(((obdelin.CONFIG_NPCSELLER)(value)), ((ProtoReader)(source)));
                case 99:
                    return Read(((obdelin.CONFIG_NPCSELLER_ARRAY)(value)), ((ProtoReader)(source)));
                case 100:
                    return Read(((obdelin.CONFIG_NPCTALK)(value)), ((ProtoReader)(source)));
                case 101:
                    return Read(((obdelin.CONFIG_NPCTALK_ARRAY)(value)), ((ProtoReader)(source)));
                case 102:
                    return Read(((obdelin.CONFIG_ONEDRAW)(value)), ((ProtoReader)(source)));
                case 103:
                    return Read(((obdelin.CONFIG_ONEDRAW_ARRAY)(value)), ((ProtoReader)(source)));
                case 104:
                    return Read(((obdelin.CONFIG_PLAYERLV)(value)), ((ProtoReader)(source)));
                case 105:
                    return Read(((obdelin.CONFIG_PLAYERLV_ARRAY)(value)), ((ProtoReader)(source)));
                case 106:
                    return Read(((obdelin.CONFIG_RANK)(value)), ((ProtoReader)(source)));
                case 107:
                    return Read(((obdelin.CONFIG_RANK_ARRAY)(value)), ((ProtoReader)(source)));
                case 108:
                    return Read(((obdelin.CONFIG_RECHARGE)(value)), ((ProtoReader)(source)));
                case 109:
                    return Read(((obdelin.CONFIG_RECHARGE_ARRAY)(value)), ((ProtoReader)(source)));
                case 110:
                    return Read(((obdelin.CONFIG_RESOURCE)(value)), ((ProtoReader)(source)));
                case 111:
                    return Read(((obdelin.CONFIG_RESOURCE_ARRAY)(value)), ((ProtoReader)(source)));
                case 112:
                    // CONFIG_SHOP reads at 112 and CONFIG_ACT_SHOP at 2. The cast rejects a value
                    // of the other type before any reading happens.
                    return Read(((obdelin.CONFIG_SHOP)(value)), ((ProtoReader)(source)));
                case 113:
                    return Read(((obdelin.CONFIG_SHOP_ARRAY)(value)), ((ProtoReader)(source)));
                case 114:
                    return Read(((obdelin.CONFIG_SKILL)(value)), ((ProtoReader)(source)));
                case 115:
                    return Read(((obdelin.CONFIG_SKILL_ARRAY)(value)), ((ProtoReader)(source)));
                case 116:
                    return Read(((obdelin.CONFIG_TALKFUNCTION)(value)), ((ProtoReader)(source)));
                case 117:
                    return Read(((obdelin.CONFIG_TALKFUNCTION_ARRAY)(value)), ((ProtoReader)(source)));
                case 118:
                    return Read(((obdelin.CONFIG_TALKTEAM)(value)), ((ProtoReader)(source)));
                case 119:
                    return Read(((obdelin.CONFIG_TALKTEAM_ARRAY)(value)), ((ProtoReader)(source)));
                case 120:
                    return Read(((obdelin.CONFIG_TALKUNIT)(value)), ((ProtoReader)(source)));
                case 121:
                    return Read(((obdelin.CONFIG_TALKUNIT_ARRAY)(value)), ((ProtoReader)(source)));
                case 122:
                    return Read(((obdelin.CONFIG_TEXTUNIT)(value)), ((ProtoReader)(source)));
                case 123:
                    return Read(((obdelin.CONFIG_TEXTUNIT_ARRAY)(value)), ((ProtoReader)(source)));
                case 124:
                    // The last record, CONFIG_TREES, reads at 124, which matches 2 × 62 for pair
                    // position 62.
                    return Read(((obdelin.CONFIG_TREES)(value)), ((ProtoReader)(source)));
                case 125:
                    // Key 125 is the final case and the array of pair 62. Any new type must
                    // continue at 126 in both switches.
                    return Read(((obdelin.CONFIG_TREES_ARRAY)(value)), ((ProtoReader)(source)));
                // A key outside 0 to 125 returns null without calling Read, so this method
                // consumes nothing from source. No exception marks the key as unknown.
                default:
                    return null;
            }
        }
    }
}
