/*
 * Shows the settings window with three rows (background music, sound effects and voice volume),
 * each holding six level buttons numbered 0 to 5. Init loads the saved levels from PlayerPrefs,
 * and AddStatic builds the rows with the saved level highlighted in each. Clicking a level goes
 * through ChangeNumBg, which re-highlights that row, applies the level to Sound.instance and saves
 * it. The close button runs CloseWin, which marks first setup as done, destroys the window and
 * calls mRt.RemoveWinSet; the other button calls RgReset.StartReset.
 */
using UnityEngine;
using System.Collections.Generic;
using com.rg.VeldeTor;
using System;

namespace com.rg.VeldeTor
{
public class UWinSet : UWin
{
	public UMain mRt;
	public RgContainer mSetCont; 
	public SetType mSetType;

	public List<LevelItem> mBgMusicList = new List<LevelItem>();
	public List<LevelItem> mSoundEffectList = new List<LevelItem>();
	public List<LevelItem> mSoundVolumeList = new List<LevelItem>();
	/// <summary>
	/// These starting values are replaced in Init by the values read from PlayerPrefs.
	/// </summary>
	public int mBgMusicValue = 2;
	public int mSoundEffectValue = 1;
	public int mSoundVolumeValue;
	private string mIsFirstSet = "true";

	public override void Init(UMain _uMain)
	{
		base.Init(_uMain);
		this.mRt = _uMain;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads 0 for all three
		// levels.
		mBgMusicValue = PlayerPrefs.GetInt ("BG_MUSIC_KEY3");
		mSoundEffectValue = PlayerPrefs.GetInt ("SOUND_EFFECT_KEY3");
		mSoundVolumeValue = PlayerPrefs.GetInt ("SOUND_VOLUME_KEY3");
		mIsFirstSet = PlayerPrefs.GetString ("IS_FIRST_SET3");

		// Until CloseWin has stored "false", a 0 is treated as unset and replaced by the defaults
		// 2, 1 and 1. Afterwards a saved 0 is kept, so 0 becomes a real choice.
		if (string.IsNullOrEmpty (mIsFirstSet)) {
			if (mBgMusicValue == 0) {
				mBgMusicValue = 2;
			}
			if (mSoundEffectValue == 0) {
				mSoundEffectValue = 1;
			}
			if (mSoundVolumeValue == 0) {
				mSoundVolumeValue = 1;
			}
		}
		AddStatic ();
	}

	public void AddStatic()
	{
		mSetCont = RgCreator.CreateContainer(this, "mSetCont");
        mSetCont.SetPanel().depth = 10;
		UtilUI.CreateCoverLayer (mSetCont,0x000000FF, 0.2f);  
		// The lists are cleared so each holds only this build's six items. ChangeNumBg uses the
		// list position as the level, which matches itemIndex only then.
		mBgMusicList.Clear ();
		mSoundEffectList.Clear ();
		mSoundVolumeList.Clear ();

		RgTexture mRgTexture 						= RgCreator.CreateTexture(mSetCont,"externalNGUI/Textures/battlebot_mid","battlebot_mid");

		RgSprite mRgSpriteSure 						= RgCreator.CreateSprite(mRgTexture.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_10",-150, -200, mRgTexture.Depth + 1);
		RgLabel mRgSpriteSureLabel 					= RgCreator.CreateText(mRgSpriteSure.tf, "关  闭", 0, 0,mRgSpriteSure.Depth + 1,32);
		mRgSpriteSureLabel.SpacingX = 10;
		mRgSpriteSure.GetEventLis ().onClick += ((GameObject a) => {
			CloseWin(null);
		});
		
		RgSprite mRgSpriteClose 					= RgCreator.CreateSprite(mRgTexture.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09",150, -200, mRgTexture.Depth+1);
		RgLabel mRgSpriteCloseLabel 				= RgCreator.CreateText(mRgSpriteClose.tf, "退出游戏", 0, 0,mRgSpriteClose.Depth+1,32);
		mRgSpriteCloseLabel.SpacingX = 5;
		mRgSpriteClose.GetEventLis().onClick += ((GameObject a) => {
			RgReset.StartReset();
		});

		RgLabel tSetLabel = RgCreator.CreateText(mRgTexture.tf, "设 置", 0, 220, mRgTexture.Depth + 1, 50);
		tSetLabel.SetOutline (0x0E5374FF, 1, 1);

		for (int i = 0; i < 3; i++) {
			// Rows sit at y = 130, 25 and -80 (130 - i * 105).
			RgSprite tSetNum 						 = RgCreator.CreateSprite(mRgTexture.tf, "internalNGUI/Atlas/Base2/Base2", "set_04", 0, 130 - i * 105, mRgTexture.Depth + 1);
			tSetNum.SetStyle(UIBasicSprite.Type.Sliced);
			tSetNum.SetWH(620, 69);

			// Every title starts as the background-music text, and rows 1 and 2 replace it.
			RgLabel tSetTitle = RgCreator.CreateText(tSetNum.tf, "背景音乐", -295, 0, tSetNum.Depth + 1, 25, UIWidget.Pivot.Left);
			tSetTitle.SetColor(0x72C2C9FF);
			if (i == 1) {
				tSetTitle.Text = "音    效";
			} else if (i == 2) {
				tSetTitle.Text = "配音音量";
			}

			RgSprite tCircle1								 = RgCreator.CreateSprite(tSetNum.tf, "internalNGUI/Atlas/Base2/Base2", "set_02",-165,0, tSetNum.Depth + 1);
			RgSprite tRedLineBg 						 = RgCreator.CreateSprite(tSetNum.tf, "internalNGUI/Atlas/Base2/Base2", "set_01",80, 0, tSetNum.Depth + 1);

			for (int j = 0; j < 6; j++) {
				LevelItem tLevelItem = new LevelItem();
				// Buttons step 76 units from x = -190, so level 0 sits at -190 and level 5 at 190.
				tLevelItem.itemBg = RgCreator.CreateSprite(tRedLineBg.tf, "internalNGUI/Atlas/Base2/Base2", "set_03",-190 + 76 * j, 0, tRedLineBg.Depth + 1,UIWidget.Pivot.Center);
				tLevelItem.itemLebel = RgCreator.CreateText(tLevelItem.itemBg.tf,j + "",0,0,tLevelItem.itemBg.Depth + 1,25);
				tLevelItem.itemLebel.SetColor(0x0E5374FF);
				tLevelItem.itemIndex = j;

				if (i == 0) {
					tLevelItem.itemType = SetType.BgMusic;
					mBgMusicList.Add (tLevelItem);
					// A saved value outside 0 to 5 leaves no button in this row highlighted.
					if(j == mBgMusicValue){
						tLevelItem.itemBg.mUISprite.spriteName = "set_05";
						tLevelItem.itemLebel.SetColor(0xC9F5FFFF);
                        tLevelItem.itemLebel.SetPos(new Vector3(-1, -4, 0));
					}
				}else if(i == 1){
					tLevelItem.itemType = SetType.SoundEffect;
					mSoundEffectList.Add (tLevelItem);
					if(j == mSoundEffectValue){
						tLevelItem.itemBg.mUISprite.spriteName = "set_05";
						tLevelItem.itemLebel.SetColor(0xC9F5FFFF);
                        tLevelItem.itemLebel.SetPos(new Vector3(-1, -4, 0));
					}
				}else if(i == 2){
					tLevelItem.itemType = SetType.SoundVolume;
					mSoundVolumeList.Add (tLevelItem);
					if(j == mSoundVolumeValue){
						tLevelItem.itemBg.mUISprite.spriteName = "set_05";
						tLevelItem.itemLebel.SetColor(0xC9F5FFFF);
                        tLevelItem.itemLebel.SetPos(new Vector3(-1, -4, 0));
					}
				}
				// tLevelItem is declared inside the loop, so each lambda captures its own item
				// rather than the last one.
				tLevelItem.itemBg.GetEventLis ().onClick += ((GameObject a) => {
					ChangeNumBg(tLevelItem.itemType,tLevelItem.itemIndex);
				});
			}
		}
	}

	/// <summary>
	/// Only the list matching setType is touched: the button at idx gets the selected sprite, the
	/// light colour and a (-1, -4) offset, and all others go back to set_03 at (0, 0). The level is
	/// applied and saved only for the matching button, so an idx outside the list clears the row
	/// without changing the volume or what is stored.
	/// </summary>
	private void ChangeNumBg (SetType setType, int idx) {
		if (setType == SetType.BgMusic) {
			for (int i = 0; i < mBgMusicList.Count; i++) {
				if (i == idx) {
					mBgMusicList [i].itemBg.mUISprite.spriteName = "set_05";
					mBgMusicList [i].itemLebel.SetColor (0xC9F5FFFF);
                    mBgMusicList[i].itemLebel.SetPos(new Vector3(-1, -4, 0));
					Sound.instance.SetBgmVolume (idx);
					PlayerPrefs.SetInt ("BG_MUSIC_KEY3", idx);
				} else {
					mBgMusicList [i].itemBg.mUISprite.spriteName = "set_03";
					mBgMusicList [i].itemLebel.SetColor (0x0E5374FF);
                    mBgMusicList[i].itemLebel.SetPos(new Vector3(0, 0, 0));
				}
			}
		} else if (setType == SetType.SoundEffect) {
			for (int i = 0; i < mSoundEffectList.Count; i++) {
				if (i == idx) {
					mSoundEffectList [i].itemBg.mUISprite.spriteName = "set_05";
					mSoundEffectList [i].itemLebel.SetColor (0xC9F5FFFF);
                    mSoundEffectList[i].itemLebel.SetPos(new Vector3(-1, -4, 0));
					Sound.instance.SetSoundEffectVolume (idx);
					PlayerPrefs.SetInt ("SOUND_EFFECT_KEY3", idx);
				} else {
					mSoundEffectList [i].itemBg.mUISprite.spriteName = "set_03";
					mSoundEffectList [i].itemLebel.SetColor (0x0E5374FF);
                    mSoundEffectList[i].itemLebel.SetPos(new Vector3(0, 0, 0));
				}
			}
		} else if (setType == SetType.SoundVolume) {
			for (int i = 0; i < mSoundVolumeList.Count; i++) {
				if (i == idx) {
					mSoundVolumeList [i].itemBg.mUISprite.spriteName = "set_05";
					mSoundVolumeList [i].itemLebel.SetColor (0xC9F5FFFF);
                    mSoundVolumeList[i].itemLebel.SetPos(new Vector3(-1, -4, 0));
					Sound.instance.SetPeiYinVolume (idx);
					PlayerPrefs.SetInt ("SOUND_VOLUME_KEY3", idx);
				} else {
					mSoundVolumeList [i].itemBg.mUISprite.spriteName = "set_03";
					mSoundVolumeList [i].itemLebel.SetColor (0x0E5374FF);
                    mSoundVolumeList[i].itemLebel.SetPos(new Vector3(0, 0, 0));
				}
			}
		}
	}

    public override void CloseWin(GameObject _go)
    {
        base.CloseWin(_go);
		// Storing "false" turns off the first-setup defaults in Init, so a later saved 0 is
		// honoured.
		PlayerPrefs.SetString ("IS_FIRST_SET3","false");
        mSetCont = UtilG.Destory(mSetCont);
        mRt.RemoveWinSet();
    }
}
/// <summary>
/// One clickable level button; itemType and itemIndex tell ChangeNumBg which row and level a click
/// belongs to.
/// </summary>
public class LevelItem
{
	public int			itemIndex;
	public RgSprite 	itemBg;
	public RgLabel 		itemLebel;
    public SetType      itemType;
}
}
