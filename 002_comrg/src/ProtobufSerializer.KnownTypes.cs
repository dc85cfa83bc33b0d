/*
 * Builds a fixed lookup from each serializable configuration type to a small integer, held in the
 * static knownTypes dictionary of this protobuf-net TypeModel subclass. The static constructor
 * fills the table once, before any static member is read or any instance is created, so any member
 * that reads knownTypes already sees every entry. Types come in pairs: a record type gets an even
 * number and its _ARRAY counterpart gets the next odd number. The 63 pairs give keys 0 through 125
 * with no gaps.
 */
using System;
using System.Collections.Generic;


namespace com.rg
{
    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// The runtime calls this exactly once per application domain, and it is thread-safe by
        /// language rule. If any Add here throws, the type fails with TypeInitializationException,
        /// and every later use of ProtobufSerializer fails too, so entries must stay unique.
        /// </summary>
        static ProtobufSerializer()
        {
            // The capacity of 126 matches the number of entries added below, so the dictionary
            // never has to grow while it is being filled. Change this figure whenever you add or
            // remove a pair so that it stays equal to the entry count.
            knownTypes = new Dictionary<Type, int>(126);
            // Numbering starts at zero. A pair at position p, counting from zero, gets 2p for the
            // record type and 2p+1 for its array type. This first pair is p = 0, so it takes 0 and
            // 1.
            knownTypes.Add(typeof(obdelin.CONFIG_ACT_FIELD), 0);
            // Each _ARRAY type is registered right after its element type, and its value is that
            // type's value plus one.
            knownTypes.Add(typeof(obdelin.CONFIG_ACT_FIELD_ARRAY), 1);
            knownTypes.Add(typeof(obdelin.CONFIG_ACT_SHOP), 2);
            knownTypes.Add(typeof(obdelin.CONFIG_ACT_SHOP_ARRAY), 3);
            knownTypes.Add(typeof(obdelin.CONFIG_ACTCARD), 4);
            knownTypes.Add(typeof(obdelin.CONFIG_ACTCARD_ARRAY), 5);
            knownTypes.Add(typeof(obdelin.CONFIG_ACTER), 6);
            knownTypes.Add(typeof(obdelin.CONFIG_ACTER_ARRAY), 7);
            // The values show where each entry sits in this list, not anything about the type
            // itself. Inserting a pair in the middle would shift every later value by two. Any
            // serialized data or other code that depends on these integers would then disagree
            // with the table.
            knownTypes.Add(typeof(obdelin.CONFIG_ACTIVITY), 8);
            knownTypes.Add(typeof(obdelin.CONFIG_ACTIVITY_ARRAY), 9);
            knownTypes.Add(typeof(obdelin.CONFIG_ADDMONEY), 10);
            knownTypes.Add(typeof(obdelin.CONFIG_ADDMONEY_ARRAY), 11);
            knownTypes.Add(typeof(obdelin.CONFIG_ADVENTURE), 12);
            knownTypes.Add(typeof(obdelin.CONFIG_ADVENTURE_ARRAY), 13);
            knownTypes.Add(typeof(obdelin.CONFIG_BROW), 14);
            knownTypes.Add(typeof(obdelin.CONFIG_BROW_ARRAY), 15);
            knownTypes.Add(typeof(obdelin.CONFIG_BUBBLE), 16);
            knownTypes.Add(typeof(obdelin.CONFIG_BUBBLE_ARRAY), 17);
            knownTypes.Add(typeof(obdelin.CONFIG_BUFF), 18);
            knownTypes.Add(typeof(obdelin.CONFIG_BUFF_ARRAY), 19);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILD), 20);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILD_ARRAY), 21);
            // Worked example: CONFIG_BUILD_FUNCTION is pair p = 11, so it gets 2·11 = 22, and its
            // array type gets 23.
            knownTypes.Add(typeof(obdelin.CONFIG_BUILD_FUNCTION), 22);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILD_FUNCTION_ARRAY), 23);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILDBLOCK), 24);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILDBLOCK_ARRAY), 25);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILDLV), 26);
            knownTypes.Add(typeof(obdelin.CONFIG_BUILDLV_ARRAY), 27);
            knownTypes.Add(typeof(obdelin.CONFIG_BUSSINESS), 28);
            knownTypes.Add(typeof(obdelin.CONFIG_BUSSINESS_ARRAY), 29);
            knownTypes.Add(typeof(obdelin.CONFIG_CAPACITY), 30);
            knownTypes.Add(typeof(obdelin.CONFIG_CAPACITY_ARRAY), 31);
            knownTypes.Add(typeof(obdelin.CONFIG_CARDGET), 32);
            knownTypes.Add(typeof(obdelin.CONFIG_CARDGET_ARRAY), 33);
            knownTypes.Add(typeof(obdelin.CONFIG_CHOOSE), 34);
            knownTypes.Add(typeof(obdelin.CONFIG_CHOOSE_ARRAY), 35);
            knownTypes.Add(typeof(obdelin.CONFIG_CLOTHES), 36);
            knownTypes.Add(typeof(obdelin.CONFIG_CLOTHES_ARRAY), 37);
            knownTypes.Add(typeof(obdelin.CONFIG_COORDINATE), 38);
            knownTypes.Add(typeof(obdelin.CONFIG_COORDINATE_ARRAY), 39);
            knownTypes.Add(typeof(obdelin.CONFIG_DORM), 40);
            knownTypes.Add(typeof(obdelin.CONFIG_DORM_ARRAY), 41);
            knownTypes.Add(typeof(obdelin.CONFIG_EGG), 42);
            knownTypes.Add(typeof(obdelin.CONFIG_EGG_ARRAY), 43);
            knownTypes.Add(typeof(obdelin.CONFIG_EGGCOST), 44);
            knownTypes.Add(typeof(obdelin.CONFIG_EGGCOST_ARRAY), 45);
            knownTypes.Add(typeof(obdelin.CONFIG_ELEMENT), 46);
            knownTypes.Add(typeof(obdelin.CONFIG_ELEMENT_ARRAY), 47);
            knownTypes.Add(typeof(obdelin.CONFIG_ENTRUST), 48);
            knownTypes.Add(typeof(obdelin.CONFIG_ENTRUST_ARRAY), 49);
            knownTypes.Add(typeof(obdelin.CONFIG_EVENT), 50);
            knownTypes.Add(typeof(obdelin.CONFIG_EVENT_ARRAY), 51);
            knownTypes.Add(typeof(obdelin.CONFIG_EXCHANGE), 52);
            knownTypes.Add(typeof(obdelin.CONFIG_EXCHANGE_ARRAY), 53);
            // Dictionary.Add throws ArgumentException if a key is already present. Listing the
            // same type twice by mistake therefore fails at type initialization instead of
            // silently overwriting an earlier number. Duplicate values are not checked, so two
            // types could be given the same integer without any error.
            knownTypes.Add(typeof(obdelin.CONFIG_FAVOR), 54);
            knownTypes.Add(typeof(obdelin.CONFIG_FAVOR_ARRAY), 55);
            knownTypes.Add(typeof(obdelin.CONFIG_FIELD), 56);
            knownTypes.Add(typeof(obdelin.CONFIG_FIELD_ARRAY), 57);
            knownTypes.Add(typeof(obdelin.CONFIG_FRIENDSHOME), 58);
            knownTypes.Add(typeof(obdelin.CONFIG_FRIENDSHOME_ARRAY), 59);
            knownTypes.Add(typeof(obdelin.CONFIG_FUNCTION), 60);
            knownTypes.Add(typeof(obdelin.CONFIG_FUNCTION_ARRAY), 61);
            knownTypes.Add(typeof(obdelin.CONFIG_GIRLINFO), 62);
            knownTypes.Add(typeof(obdelin.CONFIG_GIRLINFO_ARRAY), 63);
            knownTypes.Add(typeof(obdelin.CONFIG_GROUND), 64);
            knownTypes.Add(typeof(obdelin.CONFIG_GROUND_ARRAY), 65);
            // CONFIG_ITEM sits at p = 33, giving 66 and 67. The rule holds across the whole list
            // because each pair adds exactly two.
            knownTypes.Add(typeof(obdelin.CONFIG_ITEM), 66);
            knownTypes.Add(typeof(obdelin.CONFIG_ITEM_ARRAY), 67);
            knownTypes.Add(typeof(obdelin.CONFIG_ITEMSELL), 68);
            knownTypes.Add(typeof(obdelin.CONFIG_ITEMSELL_ARRAY), 69);
            knownTypes.Add(typeof(obdelin.CONFIG_LV), 70);
            knownTypes.Add(typeof(obdelin.CONFIG_LV_ARRAY), 71);
            knownTypes.Add(typeof(obdelin.CONFIG_MAGICBOX), 72);
            knownTypes.Add(typeof(obdelin.CONFIG_MAGICBOX_ARRAY), 73);
            knownTypes.Add(typeof(obdelin.CONFIG_MAGICBUILD), 74);
            knownTypes.Add(typeof(obdelin.CONFIG_MAGICBUILD_ARRAY), 75);
            knownTypes.Add(typeof(obdelin.CONFIG_MAGICGIRL), 76);
            knownTypes.Add(typeof(obdelin.CONFIG_MAGICGIRL_ARRAY), 77);
            knownTypes.Add(typeof(obdelin.CONFIG_MAIL), 78);
            knownTypes.Add(typeof(obdelin.CONFIG_MAIL_ARRAY), 79);
            knownTypes.Add(typeof(obdelin.CONFIG_MAKE), 80);
            knownTypes.Add(typeof(obdelin.CONFIG_MAKE_ARRAY), 81);
            knownTypes.Add(typeof(obdelin.CONFIG_MAPINFO), 82);
            knownTypes.Add(typeof(obdelin.CONFIG_MAPINFO_ARRAY), 83);
            knownTypes.Add(typeof(obdelin.CONFIG_MAPMINE), 84);
            knownTypes.Add(typeof(obdelin.CONFIG_MAPMINE_ARRAY), 85);
            knownTypes.Add(typeof(obdelin.CONFIG_MINELV), 86);
            knownTypes.Add(typeof(obdelin.CONFIG_MINELV_ARRAY), 87);
            knownTypes.Add(typeof(obdelin.CONFIG_MONEY), 88);
            knownTypes.Add(typeof(obdelin.CONFIG_MONEY_ARRAY), 89);
            // An entry whose value breaks the even/odd pattern would not be caught by the
            // dictionary. Keep the record-type/array-type order when editing.
            knownTypes.Add(typeof(obdelin.CONFIG_MONSTER), 90);
            knownTypes.Add(typeof(obdelin.CONFIG_MONSTER_ARRAY), 91);
            knownTypes.Add(typeof(obdelin.CONFIG_NAME), 92);
            knownTypes.Add(typeof(obdelin.CONFIG_NAME_ARRAY), 93);
            knownTypes.Add(typeof(obdelin.CONFIG_NATURE), 94);
            knownTypes.Add(typeof(obdelin.CONFIG_NATURE_ARRAY), 95);
            knownTypes.Add(typeof(obdelin.CONFIG_NPC), 96);
            knownTypes.Add(typeof(obdelin.CONFIG_NPC_ARRAY), 97);
            knownTypes.Add(typeof(obdelin.CONFIG_NPCSELLER), 98);
            knownTypes.Add(typeof(obdelin.CONFIG_NPCSELLER_ARRAY), 99);
            // The pairing is checked only by the listing order, not by code. CONFIG_SHOP_ARRAY
            // gets 113 because it directly follows CONFIG_SHOP at 112.
            knownTypes.Add(typeof(obdelin.CONFIG_NPCTALK), 100);
            knownTypes.Add(typeof(obdelin.CONFIG_NPCTALK_ARRAY), 101);
            knownTypes.Add(typeof(obdelin.CONFIG_ONEDRAW), 102);
            knownTypes.Add(typeof(obdelin.CONFIG_ONEDRAW_ARRAY), 103);
            knownTypes.Add(typeof(obdelin.CONFIG_PLAYERLV), 104);
            knownTypes.Add(typeof(obdelin.CONFIG_PLAYERLV_ARRAY), 105);
            knownTypes.Add(typeof(obdelin.CONFIG_RANK), 106);
            knownTypes.Add(typeof(obdelin.CONFIG_RANK_ARRAY), 107);
            knownTypes.Add(typeof(obdelin.CONFIG_RECHARGE), 108);
            knownTypes.Add(typeof(obdelin.CONFIG_RECHARGE_ARRAY), 109);
            knownTypes.Add(typeof(obdelin.CONFIG_RESOURCE), 110);
            knownTypes.Add(typeof(obdelin.CONFIG_RESOURCE_ARRAY), 111);
            // Values run strictly upward in listing order, so the last value is always the entry
            // count minus one.
            knownTypes.Add(typeof(obdelin.CONFIG_SHOP), 112);
            knownTypes.Add(typeof(obdelin.CONFIG_SHOP_ARRAY), 113);
            knownTypes.Add(typeof(obdelin.CONFIG_SKILL), 114);
            knownTypes.Add(typeof(obdelin.CONFIG_SKILL_ARRAY), 115);
            knownTypes.Add(typeof(obdelin.CONFIG_TALKFUNCTION), 116);
            knownTypes.Add(typeof(obdelin.CONFIG_TALKFUNCTION_ARRAY), 117);
            knownTypes.Add(typeof(obdelin.CONFIG_TALKTEAM), 118);
            knownTypes.Add(typeof(obdelin.CONFIG_TALKTEAM_ARRAY), 119);
            knownTypes.Add(typeof(obdelin.CONFIG_TALKUNIT), 120);
            knownTypes.Add(typeof(obdelin.CONFIG_TALKUNIT_ARRAY), 121);
            knownTypes.Add(typeof(obdelin.CONFIG_TEXTUNIT), 122);
            knownTypes.Add(typeof(obdelin.CONFIG_TEXTUNIT_ARRAY), 123);
            // The final pair is p = 62, giving 124 and 125. A new pair added after it would take
            // 126 and 127, and the capacity above would need to become 128.
            knownTypes.Add(typeof(obdelin.CONFIG_TREES), 124);
            // After this entry the dictionary holds exactly 126 mappings, which matches the
            // capacity given at construction.
            knownTypes.Add(typeof(obdelin.CONFIG_TREES_ARRAY), 125);
        }
    }
}
