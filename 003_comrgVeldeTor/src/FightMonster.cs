/*
 * Builds an enemy's battle stats from an entrust config. The constructor reads level and star,
 * then looks up the monster row and its skill name. When the monster has no animgroup, it also
 * looks up the clothes row and the girl row used to draw it. The monster lookup must run first
 * because every later lookup and both stat formulas read mdata, and a missing id leaves mdata
 * null.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    public class FightMonster
    {
        public int mid;
        public CONFIG_MONSTER mdata;
        public CONFIG_CLOTHES mcdata;
        public CONFIG_MAGICGIRL mgirldata;
        public int mlv;
        public int mstar;
        public RgSprite mActor;
        public RgContainer mMonsterCont;
        public int mAtk;
        public int mHp;
        public float mSpd;
        public string mSkillName;
        public FightMonster(int id, CONFIG_ENTRUST edata)
        {
            mid = id;
            mlv = UtilG.ConvertToInt32(edata.lvl);
            mstar = UtilG.ConvertToInt32(edata.star);
            GetMonsterDataByID();
            GetSkillDataByID();
            if (string.IsNullOrEmpty(mdata.animgroup))
            {
                GetClothDataByID();
                GetGirlDataByID();
            }
            // Attack triples every 10 levels, scales with stars and is then halved: r1atk 100,
            // level 10, star 2 gives ceil(100*3*2/2) = 300. Dividing by 10f keeps the exponent
            // fractional, so level 5 multiplies by about 1.73.
            mAtk = Mathf.CeilToInt(UtilG.ConvertToFloat(mdata.r1atk) * Mathf.Pow(3f, mlv / 10f) * UtilG.ConvertToInt32(mstar) / 2);
            // HP uses the same growth curve but is tripled instead of halved: r1hp 100, level 10,
            // star 2 gives 1800.
            mHp = Mathf.CeilToInt(UtilG.ConvertToFloat(mdata.r1hp) * Mathf.Pow(3f, mlv / 10f) * UtilG.ConvertToInt32(mstar) * 3);
            mSpd = UtilG.ConvertToFloat(mdata.r1speed);
        }

        public void  GetMonsterDataByID()
        {
            foreach(CONFIG_MONSTER item in TableMgr.inst.MonsterArray.items)
            {
                if(item.id == mid)
                {
                    mdata = item;
                    break;
                }
            }
        }

        public void GetClothDataByID()
        {
            foreach (CONFIG_CLOTHES item in TableMgr.inst.ClothesArray.items)
            {
                if (item.id == mdata.girl)
                {
                    mcdata = item;
                    break;
                }
            }
        }

        public void GetSkillDataByID()
        {
            foreach (CONFIG_SKILL item in TableMgr.inst.SkillArray.items)
            {
                if (item.id.ToString() == mdata.r1skill)
                {
                    mSkillName = item.flybig;
                    break;
                }
            }
        }
        public void GetGirlDataByID()
        {
            foreach (CONFIG_MAGICGIRL item in TableMgr.inst.MagicGirlArray.items)
            {
                if (item.ID.ToString() == mcdata.girlid)
                {
                    mgirldata = item;
                    break;
                }
            }
        }
    }
}
