/*
 * Builds and runs the dormitory's alchemy screen. On it the player picks one entry from the egg
 * list ts1 and one from the material list ts2 of Dt.inst.dDormBlend, confirms, and watches a blend
 * animation. The constructor calls UAlchemyWin, which replaces the room menu with a right-hand
 * panel holding two tab buttons, a clipped scrolling grid, two selection slots, a cost row and a
 * confirm button. The tab handlers swap between an egg grid and a material grid, so at most one of
 * mEggsCont and mMaterialsCont is alive, and grid clicks fill the slots and record the IDs that
 * ConfirmBtn sends over HTTP. UpdateBlendData is a coroutine that shows the result, then clears
 * the selections and rebuilds the open grid; the back button slides the panel out and restores the
 * room menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor {
    public class DormAlchemy  {
        public RgContainer mAlchemyBtnCont;
        public RgContainer mAlchemyRightCont;
        public RgContainer mMaterialsCont;  		//素材容器
        public RgContainer mEggsCont;				//魔物蛋合成容器
        private RgSprite mBackBtn;              	//退出按钮
        private RgSprite mNameBg;                 
        /// <summary>
        /// Grid icon sprites in cell order; OnClickEggs reads eggList[k] to copy the chosen icon
        /// into the egg slot, so position k here must match grid cell k.
        /// </summary>
        public List<RgSprite> eggList = new List<RgSprite>();
        /// <summary>
        /// Same role for the material grid, read by OnClickMaterials.
        /// </summary>
        public List<RgSprite> materialsList = new List<RgSprite>();
        public ITask mAddListTask;
        public ITask[] mEyeTask;
        public RgSprite tEggBg;						//魔物蛋合成背景
        public RgSprite tMaterialsBg;				//素材合成背景
        public RgSprite tDarkBg;					//左右箭头位置背景
        /// <summary>
        /// Set by OnClickEggs from ts1[k].i and sent as the c parameter by ConfirmBtn.
        /// </summary>
        public int mEggsID;							//魔物蛋的ID
        /// <summary>
        /// Replaced by OnClickMaterials with ts2[k].i and sent as the e parameter; ConfirmBtn only
        /// sends once a material icon exists, and only OnClickMaterials creates one.
        /// </summary>
        public int mMaterialsID = 100012;			//魔法素材的ID
        /// <summary>
        /// Non-null while an egg is selected; the confirm text, ConfirmBtn and UpdateBlendData test
        /// or read it.
        /// </summary>
        public RgSprite mEggIcon;					//魔物蛋的Icon
        public RgSprite mMaterialsIcon;				//魔法素材的Icon
        private RgContainer mAppliedMask;
        private UIScrollView mScrollView;             //合成界面相应区域列表
        #region 魔物蛋合成界面
        public DormAlchemy ()  {
            UAlchemyWin();
        }
        public void UAlchemyWin() {
            // The screen is built only when at least one of the two lists exists. If just one is
            // present, the ts1 loop further down skips a missing ts1.
            if (Dt.inst.dDormBlend.ts1 == null && Dt.inst.dDormBlend.ts2 == null) {
                return;
            }
            // The room menu is torn down while this screen is open, and QuitDormAlchemy rebuilds
            // it with AddRoomMenu. Destroying mAlchemyBtnCont first lets a repeated call start
            // from nothing.
            UMain.mr.uWinDormitory.mRoomBtnCont =  UtilG.Destory(UMain.mr.uWinDormitory.mRoomBtnCont);
            mAlchemyBtnCont = UtilG.Destory(mAlchemyBtnCont);
            mAlchemyBtnCont = RgCreator.CreateContainer(UMain.mr.uWinDormitory.mMainCont, "mAlchemyBtnCont", 0, 0);
       		mNameBg = RgCreator.CreateSprite(mAlchemyBtnCont, "internalNGUI/Atlas/Base/Base", "dorm_02", -420, 272, mAlchemyBtnCont.Depth + 3);
            RgLabel reserve = RgCreator.CreateText(mNameBg.tf, MultiLanguage.inst.Format("896"), 0, 0, mNameBg.Depth + 1, 30);
            reserve.SetColor(Color.black);

            // Paired with the +170 NPC tween in SetTween.
            UMain.mr.uWinDormitory.tNpcActor.SetTweenPos(-170, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            mAlchemyRightCont = RgCreator.CreateContainer(mAlchemyBtnCont, "mGiftRightCont", 650, 0, 3);
            mAlchemyRightCont.SetTweenPos(-650, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            RgSprite tBg = RgCreator.CreateSprite(mAlchemyRightCont, "internalNGUI/Atlas/Base/Base", "dorm_17", 240, 0, mAlchemyRightCont.Depth + 3);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH(540, 580);
            RgSprite mDarkBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_21", 0, -20, tBg.Depth + 1);
            mDarkBg.SetStyle(UIBasicSprite.Type.Sliced);
            mDarkBg.SetWH(500, 220);
            RgSprite mTitleBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_01", 0, 230, tBg.Depth + 1);
            tEggBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", -180, 230, tBg.Depth + 1);
            tMaterialsBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "kd_02", 180, 230, tBg.Depth + 1);
            RgSprite tBg_1 = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "bm_10", -100, 230, tBg.Depth + 1);
            RgSprite tBg_2 = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "bm_10", 100, 230, tBg.Depth + 1);
            tBg_2.RY = 180;
            RgSprite mLeftBtn = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_05", -66, 140, tBg.Depth + 1);
            mLeftBtn.RY = 180;
            // Tab highlight, drawn over the egg button at first; UpdateEggsInfo and
            // UpdateMaterialsInfo move it between x -66 and 66 and flip it with RY.
            tDarkBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_06", -66, 140, tBg.Depth + 2);
            RgSprite mRightBtn = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_05", 66, 140, tBg.Depth + 1);
            RgLabel eggText = RgCreator.CreateText(mLeftBtn.tf, MultiLanguage.inst.Format("906"), 0, 0, mLeftBtn.Depth+2, 25);
            RgLabel materialsText = RgCreator.CreateText(mRightBtn.tf, MultiLanguage.inst.Format("907"), 0, 0, mRightBtn.Depth+2, 25);
            eggText.SetColor(Color.black);
            materialsText.SetColor(Color.black);

            // Soft-clipped 450 by 200 window at (240, -20) that the grids scroll inside; both grid
            // containers are parented to it.
            mAppliedMask = UtilUI.CreateMask(mAlchemyRightCont, new Vector3(240, -20, 0), new Vector4(0, 0, 450, 200 ), 19, UIDrawCall.Clipping.SoftClip);
            mScrollView = mAppliedMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);
            mEggsCont = RgCreator.CreateContainer(mAppliedMask, "mEggsCont", 0, 0, mAlchemyRightCont.Depth + 1);
            // Nearly transparent sprite with the window's size and position that forwards drags to
            // the scroll view, so empty parts of the window can still be dragged.
            RgSprite canDrag = RgCreator.CreateSprite(mAlchemyRightCont, "internalNGUI/Atlas/Base/Base", "bg_white", 240, -20, mAppliedMask.Depth + 1);
            canDrag.SetStyle(UIBasicSprite.Type.Sliced);
            canDrag.SetWH(450, 200);
            canDrag.SetAlpha(0.01f);
            canDrag.SetDrag(mScrollView);
            // Cells go four to a row: x = -175 + (j % 4) * 116 and y = 50 - (j / 4) * 100, so j =
            // 5 lands in column 1, row 1, at (-59, -50).
            for (int j= 0; Dt.inst.dDormBlend.ts1 != null && j < Dt.inst.dDormBlend.ts1.Count; j++) {
                RgContainer tCont = RgCreator.CreateContainer(mEggsCont, "tCont", -175 + (j % 4) * 116, 50 - (j / 4) * 100, 20);
                RgSprite itemBg = RgCreator.CreateSprite(tCont.tf, "internalNGUI/Atlas/Base/Base", "kd_02", 0, 0, tCont.Depth + 1);
                // Scans the whole item table for the entry's id, and each match adds one sprite to
                // eggList. The eggList[k] lookup in OnClickEggs lines up with cell k only when
                // every id matches exactly one item.
                foreach (CONFIG_ITEM item in TableMgr.inst.ItemArray.items)
	            {
	                if (Dt.inst.dDormBlend.ts1[j].i == item.id)
	                {
	                    RgSprite spt = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", item.icon, 0, 0, itemBg.Depth + 1);
                        spt.SetScale(0.8f);
                        eggList.Add(spt);
                        // Shows the entry's n value at an offset of (20, -30) from the icon.
                        RgLabel text =  RgCreator.CreateText(spt.tf, Dt.inst.dDormBlend.ts1[j].n + "", 20, -30, spt.Depth + 1, 25);
	                }
	            }
                itemBg.SetDrag(mScrollView);
                UIEventListener tListener = itemBg.GetEventLis();
                // OnClickEggs casts this boxed cell index back to int to reach both ts1[k] and
                // eggList[k].
                tListener.parameter = j;
                tListener.onClick += OnClickEggs;
            }
            mLeftBtn.GetEventLis(false, false, true).onClick += (tGO) => {
                UpdateEggsInfo();
            };
            mRightBtn.GetEventLis(false, false, true).onClick += (tGO) => {
                UpdateMaterialsInfo();
            };
  
            RgSprite tmpSprite = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "bg12_mail", 0, -175, tBg.Depth + 1);
            tmpSprite.SetStyle(UIBasicSprite.Type.Sliced);
            tmpSprite.SetWH(400, 45);
            RgLabel mCostText = RgCreator.CreateText(tmpSprite.tf, MultiLanguage.inst.Format("909") + ":", -150, 0, tmpSprite.Depth + 1, 25);
            RgSprite costIcon = RgCreator.CreateSprite(tmpSprite.tf, "internalNGUI/Atlas/Base/Base", "gold", -80, 0, tmpSprite.Depth + 1);
            RgSprite costIcon_2 = RgCreator.CreateSprite(tmpSprite.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 50, 0, tmpSprite.Depth + 1);
            // Both cost labels show the fixed value 9999; no method here changes them.
            RgLabel costNumber = RgCreator.CreateText(tmpSprite.tf, 9999 + "", -20, 0, tmpSprite.Depth + 1, 25);
            RgLabel costNumber_2 = RgCreator.CreateText(tmpSprite.tf, 9999 + "", 110, 0, tmpSprite.Depth + 1, 25);
            costNumber.SetColor(Color.black);
            costNumber_2.SetColor(Color.black);
            mCostText.SetColor(Color.black);

            RgSprite tConfirmBtn = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -240, tBg.Depth + 1);
            RgLabel lb = RgCreator.CreateText(tConfirmBtn.tf, MultiLanguage.inst.Format("908"), 0, 0, tConfirmBtn.Depth + 1, 25);
            // Opens a confirm dialog whose text depends on whether both slots are filled.
            // ConfirmBtn runs on confirmation and does nothing unless both are.
            tConfirmBtn.GetEventLis().onClick += (tGO) => {
                Debug.Log ("点击合成=============================");
                
                string mTotallyText = string.Empty;
                if (mEggIcon != null && mMaterialsIcon != null) {
                    mTotallyText = MultiLanguage.inst.Format("1163");
                }
                else {
                    mTotallyText = MultiLanguage.inst.Format("1164");
                }
                UWinTool.ConfirmWin(mAlchemyBtnCont, mTotallyText, ConfirmBtn);
            };

            mBackBtn = RgCreator.CreateSprite(mAlchemyBtnCont, "internalNGUI/Atlas/Base/Base", "atk_back", -470, -260, 3);  //退出按钮
                // Starts the slide-out, and QuitDormAlchemy runs from the tween's finish callback.
                mBackBtn.GetEventLis().onClick += (tGO) => 
                {
                    SetTween(false, QuitDormAlchemy);
                };
        }

        /// <summary>
        /// Destroys the whole screen, including the right panel and any grid. The room menu is
        /// restored only if nothing else has recreated it.
        /// </summary>
        private void QuitDormAlchemy() {
            mAlchemyBtnCont = UtilG.Destory(mAlchemyBtnCont);
            if (UMain.mr.uWinDormitory.mRoomBtnCont == null) {
                UMain.mr.uWinDormitory.AddRoomMenu();
            }
        }
        /// <summary>
        /// Shows or hides the back button and title, and moves the NPC by +170 in both cases. The
        /// right panel moves by -600 when isActive is true and by +600 otherwise. _dele runs once
        /// when the panel tween finishes, because the final true argument to EventDelegate.Add
        /// registers it as one-shot.
        /// </summary>
        public void SetTween(bool isActive, MDele.MCallback _dele = null) {
            mBackBtn.active = isActive;
            mNameBg.active = isActive;
            UMain.mr.uWinDormitory.tNpcActor.SetTweenPos(170, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
            if (isActive) {
                var tp1 = mAlchemyRightCont.SetTweenPos(-600, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tp1.onFinished, delegate ()
                {
                    if (_dele != null) {
                        _dele();
                    }
                }, true);
            }
            else {
                var tp2 = mAlchemyRightCont.SetTweenPos(600, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                EventDelegate.Add(tp2.onFinished, delegate ()
                {
                    if (_dele != null) {
                        _dele();
                    }
                }, true);
            }
        }

        /// <summary>
        /// k is the cell index stored on the listener. Any existing egg icon is destroyed before a
        /// new one is built from eggList[k]'s sprite name, so the slot holds one icon at a time;
        /// both branches create the same sprite.
        /// </summary>
        private void OnClickEggs(GameObject go) {
            int k = (int)RgView.GetListener(go).parameter;
            mEggsID = Dt.inst.dDormBlend.ts1[k].i;
            Debug.Log ("点击ID为" + mEggsID + "的魔物蛋==========");
            if (mEggIcon != null) {
                mEggIcon = UtilG.Destory(mEggIcon);
                mEggIcon = RgCreator.CreateSprite(tEggBg.tf, "internalNGUI/Atlas/Base/Base", eggList[k].mUISprite.spriteName, 0, 0, tEggBg.Depth + 1);
            }
            else {
                mEggIcon = RgCreator.CreateSprite(tEggBg.tf, "internalNGUI/Atlas/Base/Base", eggList[k].mUISprite.spriteName, 0, 0, tEggBg.Depth + 1);
            }
            mEggIcon.SetScale(0.8f);
        }
        /// <summary>
        /// Mirrors OnClickEggs for the material slot, using ts2[k] and materialsList[k].
        /// </summary>
        private void OnClickMaterials(GameObject go) {
            int k = (int)RgView.GetListener(go).parameter;
            mMaterialsID = Dt.inst.dDormBlend.ts2[k].i;
            Debug.Log ("点击ID为" + mMaterialsID + "的魔法素材==========");
            if (mMaterialsIcon != null) {
                mMaterialsIcon = UtilG.Destory(mMaterialsIcon);
                mMaterialsIcon = RgCreator.CreateSprite(tMaterialsBg.tf, "internalNGUI/Atlas/Base/Base", materialsList[k].mUISprite.spriteName, 0, 0, tMaterialsBg.Depth + 1);
            }
            else {
                mMaterialsIcon = RgCreator.CreateSprite(tMaterialsBg.tf, "internalNGUI/Atlas/Base/Base", materialsList[k].mUISprite.spriteName, 0, 0, tMaterialsBg.Depth + 1);
            }
            mMaterialsIcon.SetScale(0.8f);
        }

        /// <summary>
        /// Switches to the egg tab, but only when no egg grid exists, so clicking the active tab
        /// does nothing. It destroys the material grid, empties eggList so indices restart at 0,
        /// and moves the highlight left. With a null ts1 the highlight still moves but mEggsCont
        /// stays null. Icons come from GetItemData by id rather than the table scan in UAlchemyWin,
        /// so each cell adds exactly one sprite.
        /// </summary>
        private void UpdateEggsInfo() {
            if (mEggsCont == null) {
                mMaterialsCont = UtilG.Destory(mMaterialsCont);
                eggList.Clear();
                tDarkBg.X = -66;
                tDarkBg.RY = 0;
                if (Dt.inst.dDormBlend.ts1 != null) {
                    mEggsCont = RgCreator.CreateContainer(mAppliedMask, "mEggsCont", 0, 0);
                    for (int j= 0; j < Dt.inst.dDormBlend.ts1.Count; j++) {
                        RgContainer tCont = RgCreator.CreateContainer(mEggsCont, "tCont", -175 + (j % 4) * 116, 50 - (j / 4) * 100);
                        RgSprite itemBg = RgCreator.CreateSprite(tCont.tf, "internalNGUI/Atlas/Base/Base", "kd_02", 0, 0, tCont.Depth + 1);
                        CONFIG_ITEM item = TableMgr.inst.GetItemData(Dt.inst.dDormBlend.ts1[j].i);
                        RgSprite spt = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", item.icon, 0, 0, itemBg.Depth + 1);
                        spt.SetScale(0.8f);
                        eggList.Add(spt);
                        RgLabel text =  RgCreator.CreateText(spt.tf, Dt.inst.dDormBlend.ts1[j].n + "", 20, -30, spt.Depth + 1, 25);
                        
                        
                        itemBg.SetDrag(mScrollView);
                        UIEventListener tListener = itemBg.GetEventLis();
                        tListener.parameter = j;
                        tListener.onClick += OnClickEggs;
                    }
                   
                }
            }
            
        }
        /// <summary>
        /// Materials counterpart of UpdateEggsInfo. It returns early on an empty ts2, leaving the
        /// grid empty while the highlight still moves. A null ts2 is treated like an empty one,
        /// as the egg branch checks for null.
        /// </summary>
        private void UpdateMaterialsInfo() {
            if (mMaterialsCont == null) {
                mEggsCont = UtilG.Destory(mEggsCont);
                materialsList.Clear();
                tDarkBg.X = 66;
                tDarkBg.RY = 180;
                if (Dt.inst.dDormBlend.ts2 != null && Dt.inst.dDormBlend.ts2.Count != 0) {
                    mMaterialsCont = RgCreator.CreateContainer(mAppliedMask, "mMaterialsCont", 0, 0);
                    for (int j= 0; j < Dt.inst.dDormBlend.ts2.Count; j++) {
                        RgContainer tCont = RgCreator.CreateContainer(mMaterialsCont, "tCont", -175 + (j % 4) * 116, 50 - (j / 4) * 100);
                        RgSprite itemBg = RgCreator.CreateSprite(tCont.tf, "internalNGUI/Atlas/Base/Base", "kd_02", 0, 0, tCont.Depth + 1);
                        CONFIG_ITEM item = TableMgr.inst.GetItemData(Dt.inst.dDormBlend.ts2[j].i);
                        RgSprite spt = RgCreator.CreateSprite(itemBg.tf, "internalNGUI/Atlas/Base/Base", item.icon, 0, 0, itemBg.Depth + 1);
                        spt.SetScale(0.8f);
                        materialsList.Add(spt);
                        RgLabel text =  RgCreator.CreateText(spt.tf, Dt.inst.dDormBlend.ts2[j].n + "", 20, -30, spt.Depth + 1, 25);
                        
                        
                        itemBg.SetDrag(mScrollView);
                        UIEventListener tListener = itemBg.GetEventLis();
                        tListener.parameter = j;
                        tListener.onClick += OnClickMaterials;
                    }
                    
                }
            }
            
        }

        /// <summary>
        /// The query string carries the current room as a, the egg ID as c and the material ID as
        /// e. The request is sent only when both slots are filled.
        /// </summary>
        private void ConfirmBtn() {
            if (mEggIcon != null && mMaterialsIcon != null) {
                RgNetwork.SendHttp(UMain.mr, "action", "&key=f3&a=" + UMain.mr.uWinDormitory.currentSwitchID + "&c=" + mEggsID + "&e=" + mMaterialsID, 1);
                
            }
        }

        
        /// <summary>
        /// Coroutine run after a blend. It covers the screen with an overlay, plays two effects
        /// around the selected egg icon, and shows the result card. It then waits for CreatDynaItem
        /// on that card, clears the slots and refreshes the open grid. mEggIcon must be non-null on
        /// entry, because its sprite name is read.
        /// </summary>
        public IEnumerator UpdateBlendData() {
            
            RgContainer tCont = RgCreator.CreateContainer(mAlchemyBtnCont, "tCont", 0, 0, 5);
            // Gives the overlay its own panel at depth 12; GetCollider supplies the collider that
            // later receives the closing click.
            tCont.SetPanel().depth = 12;
            UtilUI.CreateCoverLayer(tCont, 255, 0.5f, -1);
            RgTexture blendBg = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/dorm_bg05", "dorm_bg05", 0, 0, 0, UIWidget.Pivot.Center);
            tCont.GetCollider();
            RgSprite eggIcon = RgCreator.CreateSprite(blendBg.tf, "internalNGUI/Atlas/Base/Base", mEggIcon.mUISprite.spriteName, 0, 0, blendBg.Depth + 1, UIWidget.Pivot.Bottom);
            Effect e1 = EffectMgr.inst.AddEffect(new Vector3 (0, 0.3f, 0), EffectType.SceneEffect, "Shop_synthesis_01");
            // The first effect plays with the egg icon for _Wait(2). Then the icon and that effect
            // are removed, and the second effect runs for _Wait(1).
            yield return new _Wait(2);
            eggIcon = UtilG.Destory(eggIcon);
            e1.RemoveEffect(0.1f);
            Effect e2 = EffectMgr.inst.AddEffect(new Vector3 (0, 0.3f, 0), EffectType.SceneEffect, "Shop_synthesis_02");
            yield return new _Wait(1);
            e2.RemoveEffect(0.1f);
            RgSprite eggBgNew = RgCreator.CreateSprite(blendBg.tf, "internalNGUI/Atlas/Base/Base", "choose_card07", 0, 50, blendBg.Depth + 1);
            eggBgNew.SetScale(0.1f);
            // dBlendrs is read as comma-separated fields: field 0 picks the table (1 for items, 2
            // for monsters) and field 1 is the id to find, so "2,305" looks up monster 305. Any
            // other field 0 leaves the card empty, and a non-numeric field makes int.Parse throw.
            string[] strRs = Dt.inst.dBlendrs.Split(new char[] {','});
            if (int.Parse(strRs[0]) == 1) {
                foreach (CONFIG_ITEM item in TableMgr.inst.ItemArray.items) {   //合成道具
                    if (int.Parse(strRs[1]) == item.id) {
                        RgSprite itemIcon = RgCreator.CreateSprite(eggBgNew.tf, "internalNGUI/Atlas/Base/Base", item.icon, 0, 0, eggBgNew.Depth + 1);
                        RgLabel itemName = RgCreator.CreateText(eggBgNew.tf, MultiLanguage.inst.Format(item.name), 0, -90, eggBgNew.Depth + 1, 25);
                        itemName.SetColor(Color.gray);
                        break;
                    }
                }
            }
            else if (int.Parse(strRs[0]) == 2) {
                foreach (CONFIG_MONSTER item in TableMgr.inst.MonsterArray.items) { //合成蛋
                    if (int.Parse(strRs[1]) == item.id) {
                        RgSprite itemIcon = RgCreator.CreateSprite(eggBgNew.tf, "internalNGUI/Atlas/Base/Base", item.icon, 0, 0, eggBgNew.Depth + 1);
                        RgLabel itemName = RgCreator.CreateText(eggBgNew.tf, MultiLanguage.inst.Format(item.name), 0, -90, eggBgNew.Depth + 1, 25);
                        itemName.SetColor(Color.gray);
                        break;
                    }
                }
            }
            // Nothing is reset until the dynamic item task on the card has finished.
            yield return new _WaitTask(UMain.mr.uWinDormitory.CreatDynaItem(tCont, eggBgNew));
            if (mEggIcon != null) {
                mEggIcon = UtilG.Destory(mEggIcon);
            }
            if (mMaterialsIcon != null) {
                mMaterialsIcon = UtilG.Destory(mMaterialsIcon);
            }
            // Each Update*Info rebuilds only when its container is null, so the open grid is
            // destroyed first to force a refresh from dDormBlend. Only the grid that was open gets
            // rebuilt.
            if (mEggsCont != null) {
                mEggsCont = UtilG.Destory(mEggsCont);
                UpdateEggsInfo();
            }
            if (mMaterialsCont != null) {
                mMaterialsCont = UtilG.Destory(mMaterialsCont);
                UpdateMaterialsInfo();
            }
            // The overlay stays until it is clicked, then destroys itself.
            tCont.GetEventLis(true).onClick += (tGO) => {
                tCont = UtilG.Destory(tCont);
            };
            yield return null;
        }

        #endregion
    }
}
