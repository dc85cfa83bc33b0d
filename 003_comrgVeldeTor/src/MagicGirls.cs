/*
 * Represents one card in the defense window, in one of two roles chosen by the constructor. The
 * constructor that takes a network record is data only: it copies p, l and f from the record and
 * resolves the config entries by scanning the clothes and girl tables. The constructor that takes
 * the window builds widgets only, either a power icon and label for a defending slot or a
 * clickable list tile with head, power and hover sprites. UWinDef moves cards by copying data
 * fields from one of these objects into another.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    public class MagicGirls
    {
        public CONFIG_MAGICGIRL mData;
        public CONFIG_CLOTHES mClothesData;
        public RDAtkCard.Ts mNetData;

        public int mID;
        public int mP;
        public int mLv;
        /// <summary>
        /// Stays -1 until a record sets it; UWinDef lists a card when this is 0, puts it in a slot
        /// when it is 1, and leaves any other value out of both.
        /// </summary>
        public int mF = -1;
        public RgSprite tBg;
        public RgTexture mTexture;
        public RgSprite mPowerS;
        public RgLabel mPower_Txt;
        public RgSprite mPowerSmall;
        public RgLabel mPowerSmall_Txt;
        public UIEventListener uClick;
        public RgSprite mHead;
        public RgSprite tBlack;
        public RgSprite tHover;


        public MagicGirls(int id,RDAtkCard.Ts netData)
        {
            mID = id;
            mNetData = netData;
            mP = netData.p;
            mLv = netData.l;
            mF = netData.f;
            GetClothesData();
            GetMagicGirlData();
        }

        public MagicGirls(int id, UWinDef uWinDef, bool isDefing)
        {
            if (isDefing)
            {
                // Slots sit 180 apart, so id 2 puts the icon at x -30 and the label at x 10. Both
                // start hidden, which is how UWinDef reads the slot as empty.
                mPowerS = RgCreator.CreateSprite(uWinDef.mDefingCont, "internalNGUI/Atlas/Text/Text", "zhandouli", -390 + id * 180, -105, 2);
                mPower_Txt = RgCreator.CreateText(uWinDef.mDefingCont, "0", -350 + id * 180, -107, 2,20, UIWidget.Pivot.Left);
                mPower_Txt.SetColor(0x555555FF);
                mPowerS.active = false;
                mPower_Txt.active = false;
            }
            else
            {
                // Tiles form rows of six, 120 apart, with each row 110 lower: id 7 gives column 1
                // and row 1, so x -180 and y -60. UnitSort repeats this layout when it compacts
                // the list.
                tBg = RgCreator.CreateSprite(uWinDef.mMagicGirlsMask, "internalNGUI/Atlas/Base/Base", "atk_head", -300 + id % 6 * (120), 50 - (id / 6) * 110, 1);
                tBg.SetDrag(uWinDef.scrollView);
                tBg.active = false;
                mHead = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/Head/Head", " ", 0, 0, tBg.Depth + 1);
                mHead.SetScale(0.85f);

                tBlack = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "def_black", 0, -35, tBg.Depth + 2);
                mPowerSmall = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Text/Text", "zhan", -30, -35, tBg.Depth + 3);
                mPowerSmall_Txt = RgCreator.CreateText(tBg.tf, "0", 10, -36, tBg.Depth + 3,20);
                uClick = tBg.GetEventLis();
                // The click handler reads this tile back from the listener parameter, which
                // AddGirlToList sets.
                uClick.onClick +=uWinDef.PutMagicGirlUp;
                tHover = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "def_hover", 0, 0, tBg.Depth + 4);
                tHover.active = false;
                uClick.onHover += ShowHover;
            }
        }

        public void ShowHover(GameObject go, bool isOver)
        {
            if (isOver)
            {
                tHover.active = true;
            }
            else
            {
                tHover.active = false;
            }
        }

        public void GetClothesData()
        {
            // The first entry whose id equals the record's z wins. If nothing matches,
            // mClothesData keeps its default of null.
            foreach (CONFIG_CLOTHES item in TableMgr.inst.ClothesArray.items)
            {
                if (item.id == mNetData.z)
                {
                    mClothesData = item;
                    break;
                }
            }
        }

        public void GetMagicGirlData()
        {
            foreach (CONFIG_MAGICGIRL item in TableMgr.inst.MagicGirlArray.items)
            {
                if (item.ID == mNetData.c)
                {
                    mData = item;
                    break;
                }
            }
        }

    }

}
