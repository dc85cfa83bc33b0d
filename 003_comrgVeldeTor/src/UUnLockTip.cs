/*
 * Shows the level-up window for one player level. It looks up that level's unlock and reward rows,
 * animates a banner and title, and lists the newly buildable item along with the gem and coin
 * rewards. Init resolves the config rows, calls CreateUI and clears Dt.inst.dlevelup. Closing the
 * window raises mLevel and calls Init again while it is below Dt.inst.dCub.l, so skipped levels
 * show one after another. After the last one, input returns to the maze and the board, and the
 * window removes itself.
 */
using obdelin;
using UnityEngine;

namespace com.rg.VeldeTor {
	public class UUnLockTip : UWin {
		UMain main;
		int mLevel;
		public RgContainer mLvupCont;
		private CONFIG_BUILDBLOCK mBuildUnlockData;
		private CONFIG_PLAYERLV mPlayerLvData;
		private CONFIG_BUILD mBuildData;
		public void Init(UMain _main, int level) {
			if (UMain.mr.menu != null)
				if (Cf.IS_SET_BUILD)
				UMain.mr.menu.QuitMove();
			main = _main;
			mLevel = level;
			Sound.instance.PlaySoundOneShot("internalSound/jingle_01_level_up");

			// Each lookup keeps the first row that matches the level; if none matches, the field
			// keeps whatever value it already had.
			foreach (CONFIG_BUILDBLOCK tData in TableMgr.inst.BuildBlockArray.items) {
				if (tData.lv == mLevel) {
					mBuildUnlockData = tData;
					break;
				}
			}
			foreach (CONFIG_PLAYERLV tData in TableMgr.inst.PlayerLvArray.items) {
				if (tData.playerlv == mLevel) {
					mPlayerLvData = tData;
					break;
				}
			}
			foreach (CONFIG_BUILD tData in TableMgr.inst.BuildConfigArray.items) {
				// newunblock is read as a comma-separated list. The first item is the build id;
				// the second picks the text shown below: "1" gives a newly-unlocked line, and
				// anything else gives a build-count +1 line.
				if (mBuildUnlockData != null && tData.id.ToString() == mBuildUnlockData.newunblock.Split(',')[0]) {
					mBuildData = tData;
					break;
				}
			}

			CreateUI();
			Dt.inst.dlevelup = 0;
			
			

		}

		public void CreateUI() {
			// Without an unlock row or a player-level row nothing is built, but Init still clears
			// the level-up flag.
			if (mBuildUnlockData == null || mPlayerLvData == null)
				return;
			mLvupCont = RgCreator.CreateContainer(this,"ShowBuildMagicCont",0,0);
			mLvupCont.SetPanel().depth = 250;

			UtilUI.CreateCoverLayer(mLvupCont,(uint)255,0.5f,-1);
			RgTexture tBg_lvup = RgCreator.CreateTexture(mLvupCont, "externalNGUI/Textures/bg_lvup", "bg_lvup", 0, 0, 0, UIWidget.Pivot.Center, false);
			tBg_lvup.SetWH(1136,640);


			RgSprite Bg_lvuptop = RgCreator.CreateSprite(mLvupCont, "internalNGUI/Atlas/Base/Base", "lvup_top", 0, 250, 1, UIWidget.Pivot.Center);
			RgSprite Bg_lvuptopleft = RgCreator.CreateSprite(Bg_lvuptop.tf, "internalNGUI/Atlas/Base/Base", "lvup_stars", -180, 0, Bg_lvuptop.Depth + 1, UIWidget.Pivot.Center);
			RgSprite Bg_lvuptopright = RgCreator.CreateSprite(Bg_lvuptop.tf, "internalNGUI/Atlas/Base/Base", "lvup_stars", 180, 0, Bg_lvuptop.Depth + 1, UIWidget.Pivot.Center);
			Bg_lvuptopright.tf.localScale = new Vector3(-1, 1, 1);
			// The animations are chained through one-shot onFinished callbacks: first the banner
			// drop, then the title scaling in from 4, then a second copy of the title that grows
			// and fades out.
			Bg_lvuptop.SetPos(new Vector3(0, 350, 0));
			TweenPosition mTp = Bg_lvuptop.SetTweenPos(0, -120, 0.2f,UITweener.Style.Once,UITweener.Method.EaseOut);
			EventDelegate.Add(mTp.onFinished, () => {
				TweenPosition mTp2 = Bg_lvuptop.SetTweenPos(0, 20, 0.1f,UITweener.Style.Once,UITweener.Method.EaseOut);
				EventDelegate.Add(mTp.onFinished, () => {
					RgSprite Text_lvup = RgCreator.CreateSprite(mLvupCont, "internalNGUI/Atlas/Text/Text", "lvup", 0, 260, 2, UIWidget.Pivot.Center);
					Text_lvup.SetScale(4);
					TweenScale mTs = Text_lvup.SetTweenScale(0.25f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(mTs.onFinished, () => {
						RgSprite Text_lvup2 = RgCreator.CreateSprite(mLvupCont, "internalNGUI/Atlas/Text/Text", "lvup", 0, 260, 2, UIWidget.Pivot.Center);
						Text_lvup2.SetTweenScale(2, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
						Text_lvup2.SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
					}, true);
				}, true);
			}, true);

			RgSprite Bg_lvupbottom = RgCreator.CreateSprite(mLvupCont, "internalNGUI/Atlas/Base/Base", "lvup_bbg", 0, -45f, 2, UIWidget.Pivot.Center);
			Bg_lvupbottom.SetStyle(UIBasicSprite.Type.Sliced);
			Bg_lvupbottom.SetWH(760, 440);
			
			Effect FectRun = EffectMgr.inst.AddEffect(new Vector3(0, 250), EffectType.SceneEffect, "Levelupstar");
			FectRun.Go.transform.parent = mLvupCont.tf;
			if (mBuildData != null) {
				RgTexture tBg = RgCreator.CreateTexture(mLvupCont, "externalNGUI/Textures/lvup_round", "lvup_round", 0, -20, 1, UIWidget.Pivot.Center, false);
				tBg.SetTweenTowardRot(0, 0, 359, 3, UITweener.Style.Loop);
				RgTexture tBuild = RgCreator.CreateTexture(mLvupCont, "externalNGUI/Textures/Build/build_" + mBuildData.id, "build_" + mBuildData.id, 0, -20, tBg_lvup.Depth + 2, UIWidget.Pivot.Center, false);
				tBuild.SetScale(UtilG.ConvertToFloat(mBuildData.iconsize) * 1.3f);
				RgLabel BuildInfoText;
				if (mBuildUnlockData.newunblock.Split(',')[1] != "1") {
					BuildInfoText = RgCreator.CreateText(mLvupCont, "[1a83cc]" + MultiLanguage.inst.Format(mBuildData.name) + "[-][565656]可建造数量+1[-]", 0, -170f, tBg_lvup.Depth + 1, 30, UIWidget.Pivot.Center);
				}
				else {
					BuildInfoText = RgCreator.CreateText(mLvupCont, "[565656]新解锁:[-][1a83cc]" + MultiLanguage.inst.Format(mBuildData.name) + "[-]", 0, -180f, tBg_lvup.Depth + 3, 30, UIWidget.Pivot.Center);
				}
				BuildInfoText.SetOutline(Color.white, 1, 1);
			}
			// There are three reward slots up to level 20 and two above it. With three, gems sit
			// at -200, coins at 0 and the friend-limit text at 200; with two, gems sit at -100 and
			// coins at 100.
			int _EffectNum = 3;
			if (mLevel > 20) {
				_EffectNum -= 1;
			}

			RgLabel DiamondText = RgCreator.CreateText(mLvupCont, "+" + mPlayerLvData.rewardgem, -100 * (_EffectNum - 1), 110f, tBg_lvup.Depth + 3, 30, UIWidget.Pivot.Left);
			DiamondText.SetOutline(Color.black, 1, 1);
			RgSprite DiamondSpr = RgCreator.CreateSprite(DiamondText.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", DiamondText.Width + 3, 0, DiamondText.Depth, UIWidget.Pivot.Left);
			// Each label is shifted left by half the combined width of its text, its icon and the
			// 3-unit gap, so the pair is centred on its slot; for example, text 41 and icon 30
			// give a shift of 37.
			DiamondText.SetPos(-100 * (_EffectNum - 1) - (DiamondText.Width + DiamondSpr.Width + 3) / 2, 110, 0);

			RgLabel CoinText = RgCreator.CreateText(mLvupCont, "+" + mPlayerLvData.rewardmoney, 100 * (3 - _EffectNum), 110f, tBg_lvup.Depth + 3, 30,  UIWidget.Pivot.Left);
			CoinText.SetOutline(Color.black, 1, 1);
			RgSprite CoinSpr = RgCreator.CreateSprite(CoinText.tf, "internalNGUI/Atlas/Base/Base", "gold", CoinText.Width + 3, 0, CoinText.Depth, UIWidget.Pivot.Left);
			CoinText.SetPos(100 * (3 - _EffectNum) - (CoinText.Width + CoinSpr.Width + 3) / 2, 110, 0);

			if (_EffectNum == 3) {
				RgLabel FriendNumText = RgCreator.CreateText(mLvupCont, "好友上限+1", 200, 110f, tBg_lvup.Depth + 3, 30, UIWidget.Pivot.Center);
				FriendNumText.SetOutline(Color.black, 1, 1);
			}
			RgSprite BtnCloseSpr = RgCreator.CreateSprite(mLvupCont, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -260, 2, UIWidget.Pivot.Center);
			RgLabel BtnCloseText = RgCreator.CreateText(BtnCloseSpr.tf, MultiLanguage.inst.Format("724"), 0, 0, BtnCloseSpr.Depth + 1, 40, UIWidget.Pivot.Center);
			BtnCloseText.SetOutline(0xAC4451FF, 1, 1);

			BtnCloseSpr.GetEventLis(true,false,true).onClick += CloseWin;

			

			UMain.mr.uHomeInfo.UpdateInfo();
		}
		public override void CloseWin(GameObject _go = null) {

			mLvupCont = UtilG.Destory(mLvupCont);
			// Example: Init(5) with Dt.inst.dCub.l at 7 shows level 5, then level 6; closing level
			// 6 makes mLevel 7, which ends the chain.
			mLevel++;
			if (mLevel < Dt.inst.dCub.l) {
				Init(main, mLevel);
			}
			else {
				if(MazeMgr.inst.mIsMazeStart)MazeMgr.inst.CanInput();
				if(UMain.mr.newBoard!=null)UMain.mr.newBoard.CanInputForUI();
				base.CloseWin(_go);
				UMain.mr.RemoveUnlockTip();
			}
		}

		public void CloseUI(GameObject _go) {
			CloseLvUI();
		}

		public void CloseLvUI(){

		}
	}
}
