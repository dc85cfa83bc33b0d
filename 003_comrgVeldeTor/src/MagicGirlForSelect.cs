/*
 * Builds one clickable girl portrait for the part-time work windows, either in the row of girls
 * already working or in the scrollable candidate list. The constructor finds the clothes row by
 * id, then the girl row from that row's girlid, and writes the usage place onto the shared
 * MagicGirlsMgr instance before drawing. Create reads that shared place back to pick the
 * teaching-building or dormitory window. Each builder places the container by mID, frames the head
 * by clothes level and wires a click that unselects a working girl or selects a candidate through
 * MagicGirlsMgr. DestorySelf hands the container to UtilG.Destory.
 */
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 参加少女打工时显示的头像的类
    /// </summary>
    public class MagicGirlForSelect
    {
        /// <summary>
        /// Girl row matched through mcdata.girlid; stays null when no CONFIG_MAGICGIRL ID matches.
        /// </summary>
        public CONFIG_MAGICGIRL mdata;
        public CONFIG_CLOTHES mcdata; //服装数据行
        public bool mIsSelected; //是否已经参与打工
        /// <summary>
        /// Slot index: it sets the portrait's x position and is the value passed to
        /// UnSelectMagicGirl.
        /// </summary>
        public int mID;
        /// <summary>
        /// Root of the portrait; the click handler and the scroll-drag hookup are attached to it,
        /// and DestorySelf releases it.
        /// </summary>
        public RgContainer mCont;
        public RgSprite tBlack;
        /// <summary>
        /// is选择：是否已经参与打工
        /// </summary>
        /// <param name="i">为参加或取消打工的少女按照mAllGirlArray的排序分配的ID</param>
        /// <param name="usePlace">标记在哪里使用魔女图标（教学舍or宿舍）</param>
        /// <param name="id">为取得的服装ID</param>
        public MagicGirlForSelect(int i, UsePlace usePlace, int id, bool isSelected) //使用的地方（教学，宿舍）
        {
            // mID and mIsSelected must be set before Create, because the builders read both for
            // position, branch and click behaviour.
            mID = i;
            mIsSelected = isSelected;
            // Written to the shared manager, not to this object; Create reads it back from there,
            // so building a portrait with another place overwrites it for the manager too.
            MagicGirlsMgr.inst.mUsedPlace = usePlace;//标记在哪里使用魔女图标
            // The clothes lookup must come first because the girl id comes from its girlid string;
            // if no clothes row matches, mcdata is null and the next line throws
            // NullReferenceException.
            mcdata = GetClothDataByID(id);
            // int.Parse throws FormatException if girlid is not a plain integer string.
            mdata = GetGirlDataByID(int.Parse(mcdata.girlid));
            Create();
        }
        void Create()
        {
            // Any place other than Teach or Dorm builds nothing, so mCont stays null.
            switch (MagicGirlsMgr.inst.mUsedPlace)
            {
                case UsePlace.Teach:
                    CreateForTeach();
                    break;
                case UsePlace.Dorm:
                    CreateForDorm();
                    break;
                default:
                    break;
            }
        }
        public void DestorySelf()
        {
            // mCont takes whatever UtilG.Destory returns, so after this call it no longer needs to
            // refer to the removed container.
            mCont = UtilG.Destory(mCont);
        }
        void CreateForTeach()
        {//在教学舍选择魔女时生成魔女头像类
            if (mIsSelected)
            {//当为参与打工的状态时
                // Working-row slots are 145 apart, starting at x = -290 with y = 20; for example,
                // mID 2 lands at x = 0 and mID 4 at x = 290.
                mCont = RgCreator.CreateContainer(UMain.mr.uWinBuildGirls.mSelectGirlCont, "mGirlCont", -290 + mID * 145, 20, 2);
                RgSprite t_Bg;
                //画边框（等级边框）
                if (mcdata.lvl < 3)
                {
                    // Level below 3 uses frame mg_j1, level 3 to 4 uses mg_j2, and level 5 or more
                    // uses mg_j3; lvl 4 fails the first test and passes lvl < 5, giving mg_j2.
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j1");
                }
                else if (mcdata.lvl < 5)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j2");
                }
                else
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j3");
                }
                // Only working-row portraits get this scale effect; candidate portraits are built
                // without it.
                UtilUI.WinScaleEffect2(null, mCont, null);
                //取头像图片信息
                RgSprite t_Head = RgCreator.CreateSprite(t_Bg.tf, "externalNGUI/Atlas/Head/Head" + mcdata.iconteam, mcdata.smallhead, 0, 0, t_Bg.Depth + 1, UIWidget.Pivot.Center);
                // The head is parented to the frame at its centre, drawn one depth above it, and
                // then scaled to 0.68.
                t_Head.SetScale(0.68f);
                //二次选择时的取消响应
                mCont.GetEventLis().onClick += (GameObject _go) =>
                {
                    // Unselect is keyed by the slot index mID, while selection below passes the
                    // clothes id mcdata.id.
                    MagicGirlsMgr.inst.UnSelectMagicGirl(mID);
                };
            }
            else
            {//当为待选状态时
                // Candidate slots are 120 apart, starting at x = -330 with y = 0 inside the scroll
                // mask; for example, mID 3 lands at x = 30.
                mCont = RgCreator.CreateContainer(UMain.mr.uWinBuildGirls.mAllGirlMask, "mGirlCont", -330 + mID * 120, 0, 2);
                RgSprite t_Bg;
                if (mcdata.lvl < 3)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j1");
                }
                else if (mcdata.lvl < 5)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j2");
                }
                else
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j3");
                }
                RgSprite t_Head = RgCreator.CreateSprite(t_Bg.tf, "externalNGUI/Atlas/Head/Head" + mcdata.iconteam, mcdata.smallhead, 0, 0, t_Bg.Depth + 1, UIWidget.Pivot.Center);
                t_Head.SetScale(0.68f);
                //当为待选状态时点击该魔女头像，增加魔女（进入参与打工的状态）
                mCont.GetEventLis().onClick += (GameObject _go) =>
                {
                    // The tip flag drops to false as soon as the dialog opens, not on confirm, so
                    // every later click selects at once whatever was chosen in this dialog.
                    if (UMain.mr.uWinBuildGirls.mShowTip)
                    {
                        // On this path, selection happens only inside the confirm callback.
                        UWinTool.ConfirmWinNew(UMain.mr, "少女打工", MultiLanguage.inst.Format("15884"), () =>
                        {
                            MagicGirlsMgr.inst.SelectMagicGirl(mcdata.id);
                        });
                        UMain.mr.uWinBuildGirls.mShowTip = false;
                    }
                    else
                        MagicGirlsMgr.inst.SelectMagicGirl(mcdata.id);
                };
                // Hooks the container to the candidate scroll view so that dragging on the
                // portrait drives that view.
                mCont.SetDrag(UMain.mr.uWinBuildGirls.mAllGirlScrollView);
            }
        }
        /// <summary>
        /// Same layout, level frames, scaling and click rules as CreateForTeach, but parented to
        /// uWinDormUse and reading that window's mShowTip flag and scroll view; the confirm text
        /// here is a fixed string, not a MultiLanguage lookup.
        /// </summary>
        void CreateForDorm()
        {
            if (mIsSelected)
            {
                // Same 145-unit working-row spacing from x = -290 as in the teaching window.
                mCont = RgCreator.CreateContainer(UMain.mr.uWinDormUse.mSelectGirlCont, "mGirlCont", -290 + mID * 145, 20, 2);
                RgSprite t_Bg;
                if (mcdata.lvl < 3)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j1");
                }
                else if (mcdata.lvl < 5)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j2");
                }
                else
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j3");
                }
                UtilUI.WinScaleEffect2(null, mCont, null);
                RgSprite t_Head = RgCreator.CreateSprite(t_Bg.tf, "externalNGUI/Atlas/Head/Head" + mcdata.iconteam, mcdata.smallhead, 0, 0, t_Bg.Depth + 1, UIWidget.Pivot.Center);
                t_Head.SetScale(0.68f);
                mCont.GetEventLis().onClick += (GameObject _go) =>
                {
                    // Unselects by slot index, as in the teaching window.
                    MagicGirlsMgr.inst.UnSelectMagicGirl(mID);
                };
            }
            else
            {
                // Candidate spacing of 120 from x = -330, matching the teaching window.
                mCont = RgCreator.CreateContainer(UMain.mr.uWinDormUse.mAllGirlMask, "mGirlCont", -330 + mID * 120, 0, 2);
                RgSprite t_Bg;
                if (mcdata.lvl < 3)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j1");
                }
                else if (mcdata.lvl < 5)
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j2");
                }
                else
                {
                    t_Bg = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base5/Base5", "mg_j3");
                }
                //取头像图片信息
                RgSprite t_Head = RgCreator.CreateSprite(t_Bg.tf, "externalNGUI/Atlas/Head/Head" + mcdata.iconteam, mcdata.smallhead, 0, 0, t_Bg.Depth + 1, UIWidget.Pivot.Center);
                t_Head.SetScale(0.68f);
                mCont.GetEventLis().onClick += (GameObject _go) =>
                {
                    // The confirm dialog is shown at most once while the flag stays false, because
                    // the flag is cleared right after the dialog opens.
                    if (UMain.mr.uWinDormUse.mShowTip)
                    {
                        UWinTool.ConfirmWinNew(UMain.mr, "少女打工", "建筑内增加打工少女可以增加单位时间内的产出，确认派遣少女打工？", () =>
                        {
                            MagicGirlsMgr.inst.SelectMagicGirl(mcdata.id);
                        });
                        UMain.mr.uWinDormUse.mShowTip = false;
                    }
                    else
                        MagicGirlsMgr.inst.SelectMagicGirl(mcdata.id);
                };
                mCont.SetDrag(UMain.mr.uWinDormUse.mAllGirlScrollView);
            }
        }
        /// <summary>
        /// 参数：魔女的ID，返回：魔女的数据行（CONFIG_MAGICGIRL的ID与CONFIG_CLOTHES的girlid是匹配的）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CONFIG_MAGICGIRL GetGirlDataByID(int id)
        {
            // Linear scan of the whole girl table on every call; the first row whose ID equals id
            // wins, so duplicate IDs resolve to the earliest row.
            foreach (CONFIG_MAGICGIRL cm in TableMgr.inst.MagicGirlArray.items)
            {
                if (cm.ID == id)
                {
                    return cm;
                }
            }
            // Logs and returns null when nothing matches; callers must handle the null.
            Debug.Log("魔女id错误");
            return null;
        }
        /// <summary>
        /// 根据参数服装ID，返回：服装的数据行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CONFIG_CLOTHES GetClothDataByID(int id)
        {
            // Linear scan of the clothes table; the first row with a matching id is returned.
            foreach (CONFIG_CLOTHES cm in TableMgr.inst.ClothesArray.items)
            {
                if (cm.id == id)
                {
                    return cm;
                }
            }
            // Returns null after logging, and the constructor dereferences this result straight
            // away.
            Debug.Log("服装id错误");
            return null;
        }
    }
}
