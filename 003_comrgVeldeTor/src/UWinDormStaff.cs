/*
 * Builds a dormitory staff panel: a right column of seven tier buttons that slides in, a
 * collapsible left panel of intimacy-level bonuses, and a modal detail window for each tier. Init
 * stores the UMain and calls AddStatic, which rebuilds the root container and fills both columns
 * through AddRightBtn and AddLeftItem. Each tier button keeps its index as the listener parameter,
 * and ClickStaffBtn passes it to AddStaffInfo, which reads the same index from mBtnItemList and
 * from the '|'-separated fields of mClothData. Closing slides the columns out, then asks mRt to
 * remove the window and restores the dormitory room menu if it is gone.
 */
using UnityEngine;
using obdelin;
using com.rg.VeldeTor;
using System.Collections.Generic;
using System;

namespace com.rg.VeldeTor
{
	public class UWinDormStaff : UWin {
		public UMain mRt;
		public RgContainer mDormStaffCont;
		private RgContainer mRightCont;
		private RgContainer mLeftCont;
		private RgContainer mStaffInfoCont;
		private RgContainer mItemsMask;
		private RgContainer mNpcMask;
		/// <summary>
		/// Clothes config for the current clothes ID, loaded in AddRightBtn; AddStaffInfo reads it,
		/// so tier details depend on AddRightBtn having run first.
		/// </summary>
		private CONFIG_CLOTHES mClothData;
		//存放按钮值
		private List<BtnItem> mBtnItemList = new List<BtnItem>();

		public UWinDormStaff() {
		}

		//初始化
		public void Init(UMain _rt) {
			//绑定UMain
			mRt = _rt;
			//加载静态图片
			AddStatic();
		}
	
		/// <summary>
		/// Destroying mDormStaffCont first means a second call replaces the panel instead of
		/// stacking a copy; every child sits one depth above the root.
		/// </summary>
		public void AddStatic() {
			Debug.Log("宿舍职介");
			mDormStaffCont = UtilG.Destory<RgContainer>(mDormStaffCont);
			
			mDormStaffCont = RgCreator.CreateContainer(this, "mDormStaffCont", 0, 0, 0, 0);
			// The right column starts 380 units to the right and tweens to 0 over 0.5 s, so it
			// slides in; the close button sends it back to 380.
			mRightCont = RgCreator.CreateContainer(mDormStaffCont, "rightCont", 380, 0, mDormStaffCont.Depth + 1, 0);
			mRightCont.SetTweenTowardPos(0, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			// The left panel starts collapsed at -230, and the toggle compares X with -200: at
			// -230 a click opens it to 0, while at 0 (or mid-tween at -100) a click closes it back
			// to -230.
			mLeftCont = RgCreator.CreateContainer(mDormStaffCont, "mLeftCont", -230, 0, mDormStaffCont.Depth + 1, 0);
			RgSprite switchBtn = RgCreator.CreateSprite(mDormStaffCont, "internalNGUI/Atlas/Base4/Base4", "dorm_46", -235, 268, mDormStaffCont.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener switchListener = switchBtn.GetEventLis();
			switchListener.onClick += delegate(GameObject go) {
				if(mLeftCont.X < -200) {
					mLeftCont.SetTweenTowardPos(0, 0, 0.3f);
				}
				else {
					mLeftCont.SetTweenTowardPos(-230, 0, 0.3f);
				}
			};
			// Widens the toggle's collider to 350×70, centered 150 units left of the sprite, so
			// the clickable strip reaches well left of the icon.
			BoxCollider collider = switchBtn.go.GetComponent<BoxCollider>();
			collider.size = new Vector3(350, 70, 0);
			collider.center = new Vector3(-150, 0, 0);
			RgSprite escBtn = RgCreator.CreateSprite(mDormStaffCont, "internalNGUI/Atlas/Base4/Base4", "dorm_24", -510, -270, mDormStaffCont.Depth + 1, UIWidget.Pivot.Center);
			UIEventListener escListener = escBtn.GetEventLis();
			// Removal waits for onFinished of the 0.5 s slide-out, so the animation plays before
			// mRt.RemoveWinDormStaff tears the window down.
			escListener.onClick += delegate(GameObject go) {
				TweenPosition tp = mRightCont.SetTweenTowardPos(380, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
				EventDelegate.Add(tp.onFinished, delegate() {
					mRt.RemoveWinDormStaff();
					// The room menu is rebuilt only when its container is null, so an existing
					// menu is not duplicated.
					if(UMain.mr.uWinDormitory.mRoomBtnCont == null) {
						UMain.mr.uWinDormitory.AddRoomMenu();
					}
				});
				// An open left panel (X above -200) slides closed at the same time, and a finish
				// callback then destroys mLeftCont.
				if(mLeftCont.X > -200) {
					TweenPosition tp2 = mLeftCont.SetTweenTowardPos(-230, 0, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(tp.onFinished, delegate() {
						mLeftCont = UtilG.Destory<RgContainer>(mLeftCont);
					});
				}
			};
			// The containers must exist before these run; AddRightBtn also loads mClothData, which
			// AddStaffInfo needs later.
			AddRightBtn();
			AddLeftItem();
		}

		//加载右侧选项栏
		private void AddRightBtn() {
			// The names field holds one '|'-separated name per tier, matched by index to the seven
			// sprite names below, so it needs at least seven entries.
			mClothData = UMain.mr.uWinDormitory.GetClothesData (UMain.mr.uWinDormitory.currentClothesID);
			string[] staffImgArray = {"dorm_50", "dorm_51", "dorm_52", "dorm_53", "dorm_54", "dorm_55", "dorm_56"};
			string[] staffNameArray = mClothData.names.Split('|');
			
			// The mask is recreated on each call: a clipped 360×480 area inside the right column
			// that scrolls vertically through sv.
			mItemsMask = UtilG.Destory<RgContainer> (mItemsMask);
			mItemsMask = UtilUI.CreateMask (mRightCont, new Vector3 (382, -20, 0), new Vector4 (0, 0, 360, 480));
			UIScrollView sv = mItemsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5);
			// This overlay texture is also bound to sv, so dragging on it scrolls the list like
			// dragging a button.
			RgTexture mask = RgCreator.CreateTexture (mRightCont, "externalNGUI/Textures/dormstaff_01", "dormstaff_01", 383, 0, mItemsMask.Depth + 1, UIWidget.Pivot.Center);
			mask.GetCollider ();
			mask.SetDrag (sv);
			
			// Clearing keeps list positions equal to button indices after a rebuild, because
			// AddStaffInfo looks entries up by that index.
			mBtnItemList.Clear();
			for(int i = 0;i < staffImgArray.Length;i++) {
				//创建btn对象 用于存储按钮的值
				BtnItem btnItem = new BtnItem();
				mBtnItemList.Add(btnItem);
				btnItem.itemName = staffNameArray[i];
				//按钮背景精灵
				RgContainer bgCont = RgCreator.CreateContainer(mItemsMask, "mItemCont", 0, 100 - i * 100, mItemsMask.Depth + 2, 0);
				RgSprite bgImage = RgCreator.CreateSprite(bgCont, "internalNGUI/Atlas/Base4/Base4", staffImgArray[i], 0, 100, bgCont.Depth + 1, UIWidget.Pivot.Center);
				RgLabel bgLevel = RgCreator.CreateText(bgImage.tf, staffNameArray[i], 75, 0, bgImage.Depth + 1, 35, UIWidget.Pivot.Center);
				UIEventListener listener = bgImage.GetEventLis();
				// The index rides on the listener as its parameter and is read back in
				// ClickStaffBtn.
				listener.parameter = i;
				listener.onClick += ClickStaffBtn;

				// Tier i shows i stars spaced 25 apart from x -154: tier 0 shows none, and tier 3
				// shows stars at -154, -129 and -104.
				for(int j = 0;j < i;j++) {
					RgSprite starImage = RgCreator.CreateSprite(bgImage.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_48", -154 + j * 25, 0, bgImage.Depth + 1, UIWidget.Pivot.Center);
					// For tiers 5 and 6 each star moves one unit left and down by 3 or 5 units.
					if(i == 5) {
						starImage.X--;
						starImage.Y = -3;
					}
					else if(i == 6) {
						starImage.X--;
						starImage.Y = -5;
					}
				}
				bgImage.SetDrag(sv);
			}
		}

		//点击之后 显示详细信息
		private void ClickStaffBtn(GameObject go) {
			// The parameter comes back as an object holding the boxed int set in AddRightBtn.
			int index = (int)RgView.GetListener (go).parameter;
			Debug.Log ("点击" + index + "个按钮");
			AddStaffInfo(index);
		}

		/// <summary>
		/// The detail window for a tier; index picks the matching entry in mBtnItemList and in the
		/// skillnames, atks, hps and lvups fields, and the old window is destroyed first so only
		/// one stays open.
		/// </summary>
		private void AddStaffInfo(int index) {
			//销毁
			mStaffInfoCont = UtilG.Destory<RgContainer>(mStaffInfoCont);
			//创建
			mStaffInfoCont = RgCreator.CreateContainer(mDormStaffCont, "tWinCont", 0, 0, mDormStaffCont.Depth + 1, 0);
			// Depth 25 gives the window its own panel drawn above the columns, with a cover layer
			// placed under its content.
			mStaffInfoCont.SetPanel().depth = 25;
			UtilUI.CreateCoverLayer(mStaffInfoCont, 0xff, 0.5f, -1);
			RgTexture bg = RgCreator.CreateTexture(mStaffInfoCont, "externalNGUI/Textures/confirm_bg03", "confirm_bg03", 0, 0, mStaffInfoCont.Depth + 1, UIWidget.Pivot.Center);
			
			RgLabel advance = RgCreator.CreateText(bg.tf, "进阶", 10, 135, bg.Depth + 1, 28, UIWidget.Pivot.Center);
			advance.SpacingX = 10;
			advance.SetColor(0xAC6F6Eff);

			RgSprite sliceImage = RgCreator.CreateSprite (bg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_63", 0, -18, bg.Depth + 1, UIWidget.Pivot.Center);
			sliceImage.SetStyle (UIBasicSprite.Type.Sliced);
			sliceImage.SetWH (560, 240);
			RgSprite sliceSpace = RgCreator.CreateSprite (sliceImage.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_62", 0, 0, sliceImage.Depth + 1, UIWidget.Pivot.Center);
			sliceSpace.SetStyle (UIBasicSprite.Type.Sliced);
			sliceSpace.SetWH (545, 225);

			// This reads mBtnItemList[index], the entry for that tier.
			RgLabel staffName = RgCreator.CreateText (sliceSpace.tf, mBtnItemList [index].itemName, -190, 85, sliceSpace.Depth + 1, 30, UIWidget.Pivot.Center);
			staffName.SetColor (0xEF6692ff);
			staffName.SetOutline ((uint)0xffffffff, 2, 2);
			RgLabel staffSkill = RgCreator.CreateText (sliceSpace.tf, "技能:", -115, 85, sliceSpace.Depth + 1, 25, UIWidget.Pivot.Left);
			staffSkill.SetColor (0x75563Aff);
			RgLabel staffSkillText = RgCreator.CreateText (staffSkill.tf, mClothData.skillnames.Split ('|') [index], staffSkill.Width + 10, 0, staffSkill.Depth + 1, 25, UIWidget.Pivot.Left);
			staffSkillText.SetColor (0x2AA9D4ff);

			// Six strength pips are created with their fill hidden, and the first index fills are
			// then shown: tier 0 shows none and tier 6 shows all six.
			List<RgSprite> physicalStrengthList = new List<RgSprite> ();
			for(int i=0;i<6;i++) {
				RgSprite pysImage = RgCreator.CreateSprite (sliceSpace.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", 80 + i * 30, 85, sliceSpace.Depth + 1, UIWidget.Pivot.Center);
				pysImage.SetScale(0.8f);
				RgSprite levelImage = RgCreator.CreateSprite (pysImage.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0, 0, pysImage.Depth + 1, UIWidget.Pivot.Center);
				levelImage.active = false;
				physicalStrengthList.Add (levelImage);
			}
			for(int i=0;i<index;i++) {
				physicalStrengthList [i].active = true;
			}
						
			RgSprite fightValueImage = RgCreator.CreateSprite (sliceSpace.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_64", -140, -85, sliceSpace.Depth + 1, UIWidget.Pivot.Center);
			fightValueImage.SetScale (0.6f);
			RgLabel fightValueText = RgCreator.CreateText(fightValueImage.tf, "战斗力：" + mClothData.atks.Split('|')[index], 0, 0, fightValueImage.Depth + 1, 30, UIWidget.Pivot.Center);
			RgSprite hpImage = RgCreator.CreateSprite (sliceSpace.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_64", 140, -85, sliceSpace.Depth + 1, UIWidget.Pivot.Center);
			hpImage.SetScale (0.6f);
			RgLabel hpText = RgCreator.CreateText(hpImage.tf, "血量：" + mClothData.hps.Split('|')[index], 0, 0, hpImage.Depth + 1, 30, UIWidget.Pivot.Center);
			fightValueText.SetColor (0x429FEFff);
			hpText.SetColor (0xCC626Eff);

			// Tiers 0 to 5 list the upgrade cost; any higher index shows the top-tier text
			// instead.
			if(index < 6) {
				RgSprite consumeBar = RgCreator.CreateSprite (sliceSpace.tf, "internalNGUI/Atlas/Base4/Base4", "pro_06", 0, 0, sliceSpace.Depth + 1, UIWidget.Pivot.Center);
				consumeBar.SetStyle (UIBasicSprite.Type.Sliced);
				consumeBar.SetWH (535, 130);
				RgLabel advanceNeed = RgCreator.CreateText (consumeBar.tf, "进阶需要：", -190, 0, consumeBar.Depth + 1, 25, UIWidget.Pivot.Center);
				advanceNeed.SetColor (0x75563Aff);

				// The tier's lvups entry is a ';'-separated list of "id,count" pairs, so
				// "12,3;15,1" means three of item 12 and one of item 15; int.Parse throws on a
				// malformed pair.
				string[] itemArray = mClothData.lvups.Split('|')[index].Split (';');
				for(int i=0;i<itemArray.Length;i++) {
					//得到道具的数量
					int itemId = int.Parse(itemArray[i].Split(',')[0]);
					int itemNum = int.Parse(itemArray[i].Split(',')[1]);
					
					//隐性功能 不同等级道具的底板代表不同的颜色
					var itemdata = TableMgr.inst.GetItemData (itemId);
					// The item's lvl picks the background sprite, so level 2 uses "itembg2".
					int itemLevel = int.Parse(itemdata.lvl);
					string itemBackString = "itembg" + itemLevel;;
					// Items are 130 apart, starting at -35×(n-1): one item sits at 0, two at -35
					// and 95, three at -70, 60 and 190.
					RgSprite itemBack = RgCreator.CreateSprite (consumeBar.tf, "externalNGUI/Atlas/Item/Item", "" + itemBackString, -35 * (itemArray.Length - 1) + i * 130, 0, consumeBar.Depth + 1, UIWidget.Pivot.Center);
					// The icon atlas path is the Item atlas name with the item's iconteam
					// appended.
					RgSprite itemImage = RgCreator.CreateSprite(itemBack.tf, "externalNGUI/Atlas/Item/Item" + itemdata.iconteam, itemdata.icon, 0, 0, itemBack.Depth + 1, UIWidget.Pivot.Center);
					itemImage.SetScale (0.8f);
					RgLabel itemText = RgCreator.CreateText (itemBack.tf, itemNum + "", 45, -40, itemBack.Depth + 2, 20, UIWidget.Pivot.Right);
					itemText.SetColor (0x2D5E7Fff);

					UIEventListener itemLis = itemBack.GetEventLis();
					// Clicking an item opens a confirm window over the detail window, with the
					// localized item name as the title and its drop text as the message.
					itemLis.onClick += delegate(GameObject a) {
						UWinTool.ConfirmWinNew(mStaffInfoCont,
						           MultiLanguage.inst.Format(itemdata.name,null), 
							        itemdata.drop, 
							        null,
							        false, 
							        "确定");
					};
				}
			}
			else {
				RgLabel lvlUpText = RgCreator.CreateText (sliceSpace.tf, "此为最高阶数！", -50, 0, sliceSpace.Depth + 1, 25, UIWidget.Pivot.Center);
				lvlUpText.SetColor (0x4d4d4dff);
			}

			//固定button - X
			RgSprite backBtn = RgCreator.CreateSprite (bg.tf, "internalNGUI/Atlas/Base5/Base5", "dorm_61" ,300, 140, bg.Depth + 3, UIWidget.Pivot.Center);
			UIEventListener eventLis = backBtn.GetEventLis ();
			// Closing stops the dormitory's wink task if there is one, removes the actor from
			// mWinkEyes, and destroys the window so the next click builds a fresh one.
			eventLis.onClick += delegate(GameObject a) {
				if(mRt.uWinDormitory.mEyeTask != null) {
					TalkMgr.inst.StopWinkTask(mRt.uWinDormitory.mEyeTask);
				}
				TalkMgr.inst.mWinkEyes.Remove(mRt.uWinDormitory.mActorId);
				mStaffInfoCont = UtilG.Destory<RgContainer>(mStaffInfoCont);
			};
		}

		/// <summary>
		/// Shows intimacy bonuses for the selected girl: heartLevel comes from magicGirlList at
		/// mSwitchIndex, and the ','-separated hp, speed and atk arrays come from config by
		/// currentSwitchID.
		/// </summary>
		private void AddLeftItem() {
			int heartLevel = UMain.mr.uWinDormitory.magicGirlList [UMain.mr.uWinDormitory.mSwitchIndex].heartLevel;
			CONFIG_MAGICGIRL data = TableMgr.inst.GetMagicGirlDataByID (UMain.mr.uWinDormitory.currentSwitchID);
			string[] healthArray = data.hp.Split (',');
			string[] speedArray = data.speed.Split (',');
			string[] attackArray = data.atk.Split (',');
			
			int lvlrow = 0;
			RgSprite leftBg = RgCreator.CreateSprite (mLeftCont, "internalNGUI/Atlas/Base4/Base4", "dorm_61", -440, 208, mLeftCont.Depth, UIWidget.Pivot.Top);
			leftBg.SetStyle (UIBasicSprite.Type.Sliced);

			// Below level 30 the panel shows a current block and a next-level block on a 430-high
			// background; at 30 or above it shows only the current block on a 235-high one.
			if(heartLevel < 30) {
				leftBg.SetWH (200, 430);
				lvlrow = 2;
			}
			else {
				leftBg.SetWH (200, 235);
				lvlrow = 1;
			}

			RgSprite lvlbg = RgCreator.CreateSprite (leftBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_60", 0, -24, leftBg.Depth + 1, UIWidget.Pivot.Center);
			RgLabel lvlText = RgCreator.CreateText (lvlbg.tf, "亲密度等级", 0, 0, lvlbg.Depth + 1, 25, UIWidget.Pivot.Center);
			lvlText.SetOutline (0x9264A4ff, 2, 2);

			string[] attackStr = new string[]{"攻击力加成:", "血量加成:", "速度加成:"};
			for(int i = 0;i < lvlrow;i++) {
				// Blocks stack 180 units apart, and the three stat rows inside each step down 45
				// units.
				RgSprite lvlblockbg = RgCreator.CreateSprite (leftBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_62", 0, -70 - i * 180, leftBg.Depth + 1, UIWidget.Pivot.Center);
				RgSprite lvlCircle = RgCreator.CreateSprite(lvlblockbg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_18", -63, 0, lvlblockbg.Depth + 1, UIWidget.Pivot.Center);
				lvlCircle.SetScale (0.6f);
				// The first block shows heartLevel and the second shows heartLevel + 1.
				RgLabel lvlNum = RgCreator.CreateText (lvlCircle.tf, (heartLevel + i) + "", 0, -3, lvlCircle.Depth + 1, 25, UIWidget.Pivot.Center);
				RgLabel lvlow = RgCreator.CreateText (lvlblockbg.tf, "当前等级", 20, 0, lvlblockbg.Depth + 1, 20, UIWidget.Pivot.Center);
				if(i>0) {
					lvlow.Text = "下一等级";
				}
				for(int j = 0;j < 3;j++) {
					RgSprite lvlItembg = RgCreator.CreateSprite(lvlblockbg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_63", 0, -45 - 45 * j, lvlblockbg.Depth + 1, UIWidget.Pivot.Center);
					lvlItembg.SetStyle (UIBasicSprite.Type.Sliced);
					lvlItembg.SetWH (188, 38);

					RgLabel item1 = RgCreator.CreateText(lvlItembg.tf, attackStr[j], 18, 0, lvlItembg.Depth + 1, 20, UIWidget.Pivot.Right);
					RgLabel nextItem1 =  RgCreator.CreateText(lvlItembg.tf, "" + "", 30, 0, lvlItembg.Depth + 1, 20, UIWidget.Pivot.Left);
					item1.SetColor(0x9D5956ff);
					nextItem1.SetColor (0x9D5956ff);

					// Level 0 shows "0"; otherwise entry heartLevel - 1 holds the current value,
					// so level 3 reads index 2.
					if(heartLevel == 0) {
						nextItem1.Text = "0";
					}
					else {
						if(j == 0) {
							nextItem1.Text = attackArray[heartLevel - 1];
						}
						if(j == 1) {
							nextItem1.Text = healthArray[heartLevel - 1];
						}
						else if(j == 2) {
							nextItem1.Text = speedArray[heartLevel - 1];
						}
					}

					//下一阶段
					if(i > 0) {
						// The next-level block overwrites the text with entry heartLevel, so level
						// 3 reads index 3, the value for level 4.
						if(j == 0) {
							nextItem1.Text = attackArray[heartLevel];
						}
						else if(j == 1) {
							nextItem1.Text = healthArray[heartLevel];
						}
						else if(j == 2) {
							nextItem1.Text = speedArray[heartLevel];
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// AddRightBtn creates one entry per tier button and sets its itemName, which AddStaffInfo
	/// reads back as the tier's title.
	/// </summary>
	public class BtnItem {
		public string itemName;
		public string itemSkill;
		public int itemLevelNum;
		public float itemFightValue;
		public float itemHP;
	}
}
