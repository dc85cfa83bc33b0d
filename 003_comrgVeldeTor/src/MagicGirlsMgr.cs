/*
 * Manages picking girls into a limited number of slots for either the Teach or the Dorm place,
 * through a singleton created on first use. Start fills the full list from the card data plus the
 * place's already assigned girls, builds perPara, and reselects each assigned girl. Selecting
 * hides a girl's container in the full list and copies her into the first free slot. Unselecting
 * destroys the slot copy and shows the original again. After each change the visible girls are
 * laid out in a row again, and the place's window is told to update.
 */
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	//女生管理器
    public class MagicGirlsMgr
    {
		
        /// <summary>
        /// Five fixed slots, created by Start; a null entry is a free slot.
        /// </summary>
        public MagicGirlForSelect[] mSelectGirlList;
        public int maxSelect;
        public int nowSelect;
        /// <summary>
        /// Keyed by zid. Start only adds, and Dictionary.Add throws on a duplicate key, so zids
        /// must be unique across the card list and the place's assigned girls. Dispose must also
        /// run before Start is called again.
        /// </summary>
        public Dictionary<int, MagicGirlForSelect> mAllGirlList = new Dictionary<int, MagicGirlForSelect>();//拥有女生列表
		
		public MagicGirlForSelect mcurGirl;//当前选择的女生		
		public UsePlace mUsedPlace;
		
		/// <summary>
		/// Comma-joined cid list of the place's assigned girls; for example, cids 3 and 7 give
		/// "3,7". Start appends to it, and only Dispose resets it.
		/// </summary>
		public string perPara = string.Empty;

        private static MagicGirlsMgr mInstance = null;
        
		public static MagicGirlsMgr inst
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new MagicGirlsMgr();
                }
                return mInstance;
            }
            set
            {
                MagicGirlsMgr.mInstance = value;
            }
        }

        public static MagicGirlsMgr Init()
        {
            return inst;
        }

        public void Start(UsePlace usePlace)
        {
            mUsedPlace = usePlace;
			for(int i = 0; i < Dt.inst.dCard.ts.Count; i++) 
            {
				mAllGirlList.Add(Dt.inst.dCard.ts[i].zid, new MagicGirlForSelect(i, usePlace, Dt.inst.dCard.ts[i].zid, false));
			}
			
			switch (mUsedPlace)
            {
                case UsePlace.Teach:
                     // maxSelect comes from gn. Assigned girls beyond that count are added to the
                     // full list but left unselected, because SelectMagicGirl returns once
                     // nowSelect reaches maxSelect.
                     maxSelect = Dt.inst.dBdata.gn;
                     mSelectGirlList = new MagicGirlForSelect[5];
                     for (int i = 0; i < Dt.inst.dBdata.gs.Count; i++)
                     {
						 mAllGirlList.Add(Dt.inst.dBdata.gs[i].zid, new MagicGirlForSelect(i, usePlace, Dt.inst.dBdata.gs[i].zid, false));
                         perPara += Dt.inst.dBdata.gs[i].cid + ",";
                     }
                     if (string.IsNullOrEmpty(perPara) == false)
                     {
                         // Drops the trailing comma that the loop leaves.
                         perPara = perPara.Substring(0, perPara.Length - 1);
                     }
                     // Runs only after the list is filled, because SelectMagicGirl looks each girl
                     // up in mAllGirlList.
                     for (int i = 0; i < Dt.inst.dBdata.gs.Count; i++)
                     {
                         SelectMagicGirl(Dt.inst.dBdata.gs[i].zid);
                     }
                     break;

                case UsePlace.Dorm:
                     maxSelect = Dt.inst.dBresc.gn;
                     mSelectGirlList = new MagicGirlForSelect[5];
                     for (int i = 0; i < Dt.inst.dBresc.gs.Count; i++)
                     {
						 mAllGirlList.Add(Dt.inst.dBresc.gs[i].zid, new MagicGirlForSelect(i, usePlace, Dt.inst.dBresc.gs[i].zid, false));
                         perPara += Dt.inst.dBresc.gs[i].cid + ",";
                     }
                     if (string.IsNullOrEmpty(perPara) == false)
                     {
                         perPara = perPara.Substring(0, perPara.Length - 1);
                     }
                     for (int i = 0; i < Dt.inst.dBresc.gs.Count; i++)
                     {
                         SelectMagicGirl(Dt.inst.dBresc.gs[i].zid);
                     }
                     break;
            }
			
            switch (usePlace)
            {
                case UsePlace.Teach:
                    break;

                case UsePlace.Dorm:
                    break;                
            }
        }

        /// <summary>
        /// Only moves the limit. A lower value deselects no one; it just blocks further picks until
        /// nowSelect falls below it.
        /// </summary>
        public void Refresh(int max)
        {
            maxSelect = max;
        }

        /// <summary>
        /// Leaves mcurGirl and mUsedPlace as they were. The empty slot array stays until Start
        /// creates five slots again.
        /// </summary>
        public void Dispose()
        {
            maxSelect = 0;
            nowSelect = 0;
            mSelectGirlList = new MagicGirlForSelect[0];
            mAllGirlList.Clear();
            perPara = string.Empty;
        }

        /// <summary>
		/// Selects the magic girl.
		/// </summary>
		/// <param name="cid">Cid.</param>
        public void SelectMagicGirl(int cid)
        {
            // At the limit the call does nothing, and no window is updated.
            if (nowSelect >= maxSelect) 
			{
				return;
			}
			// Throws KeyNotFoundException for an unknown key. Start passes zids here, matching the
			// dictionary's keys. mcurGirl must be set first, because the three helpers below read
			// it.
			mcurGirl = mAllGirlList[cid];
            nowSelect++;
            AddGirlToSelect();
            RemoveGirlFromAll();
            // Sorting after the hide closes the gap the picked girl leaves in the row.
            AllGirlSort();

            switch (mUsedPlace)
            {
                case UsePlace.Teach:
                    UMain.mr.uWinBuildGirls.UpGirl();
                    break;
                case UsePlace.Dorm:
                    UMain.mr.uWinDormUse.UpGirl();
                    break;
                
            }

        }
        /// <summary>
        /// Removes the girl from all.
        /// </summary>
        public void RemoveGirlFromAll()
        {
            mAllGirlList[mcurGirl.mcdata.id].mCont.active = false;
        }
        /// <summary>
        /// Adds the girl to select.
        /// </summary>
        public void AddGirlToSelect()
        {
            // Fills only the first null slot. The slot copy is built with the slot index and true,
            // while the full-list entries are built with false.
            for (int i = 0; i < mSelectGirlList.Length; i++) 
            {
				if (mSelectGirlList[i] == null) 
                {
					mSelectGirlList[i] = new MagicGirlForSelect(i, mUsedPlace, mcurGirl.mcdata.id, true);
					break;
				}
			}
        }
        /// <summary>
        /// Un the select magic girl.
        /// </summary>
        /// <param name="num">Number.</param>
        public void UnSelectMagicGirl(int num)
        {
            // num must index a filled slot, because mcurGirl is read from it.
            if (nowSelect <= 0) 
			{
				return;
			}
			mcurGirl = mSelectGirlList[num];
            nowSelect--;
            // The original is shown again before the slot copy is destroyed and the row is laid
            // out again.
            AddGirlToAll();
            RemoveGirlFromSelected();
            AllGirlSort();

            switch (mUsedPlace)
            {
                case UsePlace.Teach:
                    UMain.mr.uWinBuildGirls.DownGirl(num);
                    break;
                case UsePlace.Dorm:
                    UMain.mr.uWinDormUse.DownGirl(num);
                    break;
                

            }
        }
        /// <summary>
        /// Removes the girl from selected.
        /// </summary>
        public void RemoveGirlFromSelected()
        {
            mcurGirl.mCont = UtilG.Destory<RgContainer>(mcurGirl.mCont);
            // Frees the slot at mcurGirl.mID, not at the num passed to UnSelectMagicGirl.
            mSelectGirlList[mcurGirl.mID] = null;
        }
        /// <summary>
        /// Adds the girl to all.
        /// </summary>
        public void AddGirlToAll()
        {
            mAllGirlList[mcurGirl.mcdata.id].mCont.active = true;
            UtilUI.WinScaleEffect2(null, mAllGirlList[mcurGirl.mcdata.id].mCont);
        }
        /// <summary>
        /// Alls the girl sort.
        /// </summary>
        public void AllGirlSort()
        {
            switch (mUsedPlace)
            {
                case UsePlace.Teach:
                    int j = 0;
                    // Places the visible girls left to right in the dictionary's enumeration
                    // order, 120 apart starting at x = -330, over 0.2; the third visible one goes
                    // to -330 + 2 x 120 = -90. Hidden ones keep their position and take no place
                    // in the row. Places other than Teach and Dorm are not laid out.
                    foreach (KeyValuePair<int, MagicGirlForSelect> i in mAllGirlList)
                    {
                        if (i.Value.mCont.active)
                        {
                            i.Value.mCont.SetTweenTowardPos((-330 + j * 120), 0, 0.2f);
                            j++;
                        }
                    }
                    break;

                case UsePlace.Dorm:
                    int num = 0;
                    foreach (KeyValuePair<int, MagicGirlForSelect> i in mAllGirlList)
                    {
                        if (i.Value.mCont.active)
                        {
                            i.Value.mCont.SetTweenTowardPos((-330 + num * 120), 0, 0.2f);
                            num++;
                        }
                    }
                    break;
                
            }
        }
    }
}
