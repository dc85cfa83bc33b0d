/*
 * Builds three parts of the battle window as NGUI widget trees: the lose-result panel, the
 * random-event dispatch and the scrollable field map list. ShowLose and ShowMaps each destroy the
 * container field they own before creating a new one, so calling them again replaces the UI
 * instead of stacking it. Button handlers on these widgets route back through MazeMgr, RgNetwork
 * and the friend-home window, branching on MazeMgr.inst.mIsFriend. ShowRandomEvent locks maze
 * input and hands control to an event object chosen by Dt.inst.dRewards.e.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public partial class UWinBattle : UWin
	{
		public void ShowLose()
		{
			Sound.instance.PlaySoundOneShot("internalSound/jingle_PvP_lose");
			// The monster container, the battle background and the battle manager's window
			// container are torn down before the result panel is built. Each is null-checked, and
			// its field is set to whatever Destory returns.
			if (this.mMonsterCont != null)
			{
				this.mMonsterCont = UtilG.Destory<RgContainer>(this.mMonsterCont);
			}
			if (this.tBattleBg != null)
			{
				this.tBattleBg = UtilG.Destory<RgTexture>(this.tBattleBg);
			}
			if (BattleMgr.inst.mWinCont != null)
			{
				BattleMgr.inst.mWinCont = UtilG.Destory<RgContainer>(BattleMgr.inst.mWinCont);
			}
			this.mResultCont = UtilG.Destory<RgContainer>(this.mResultCont);
			// The result container is created under mWinCont at depth 20, then given its own panel
			// at depth 10.
			this.mResultCont = RgCreator.CreateContainer(this.mWinCont, "mResultCont", 0f, 0f, 20, 0f);
			UtilUI.WinScaleEffect2(null, this.mResultCont, null);
			this.mResultCont.SetPanel().depth = 10;
			UtilUI.CreateCoverLayer(this.mResultCont, 255u, 0.01f, -1);
			// Putting the scene background one below the result container keeps it drawn beneath
			// the cover layer and the panel.
			this.tSceneeBg.Depth = this.mResultCont.Depth - 1;
			// Each child is created at its parent's depth + 1, which fixes the draw order: bg_01,
			// then battle_lose, then its text and sprites.
			RgTexture rgTexture = RgCreator.CreateTexture(this.mResultCont, "externalNGUI/Textures/bg_01", "bg_01", 0f, 0f, this.mResultCont.Depth + 1, global::UIWidget.Pivot.Center, false);
			RgTexture rgTexture2 = RgCreator.CreateTexture(rgTexture.tf, "externalNGUI/Textures/battle_lose", "battle_lose", 0f, 53f, rgTexture.Depth + 1, global::UIWidget.Pivot.Center, false);
			RgCreator.CreateText(rgTexture2.tf, "学园长,魔女们实力还不够强大,快去提升队伍战斗力吧", 0f, 0f, rgTexture2.Depth + 1, 25, global::UIWidget.Pivot.Center);
			RgCreator.CreateSprite(rgTexture2.tf, "internalNGUI/Atlas/Text/Text", "battle_baibei", 0f, 100f, rgTexture2.Depth + 1, global::UIWidget.Pivot.Center);
			RgSprite backButton = RgCreator.CreateSprite(rgTexture.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_10", 0f, -200f, rgTexture.Depth + 1, global::UIWidget.Pivot.Center);
			RgLabel backLabel = RgCreator.CreateText(backButton.tf, "返回", 0f, 0f, backButton.Depth + 1, 35, global::UIWidget.Pivot.Center);
			backLabel.SetOutline(460434431u, 1f, 1f);
			backLabel.SpacingX = 15;
			// The back button calls BattleWinBack(false), then shows the friend-home window again
			// if it was hidden when the panel opened.
			backButton.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				MazeMgr.inst.BattleWinBack(false);
				if (MazeMgr.inst.mIsFriend && this.mRt.uWinFriendHome.mWinCont != null)
				{
					this.mRt.uWinFriendHome.SetContActive(true);
				}
			};
			// In a friend's maze the friend-home window is hidden while the lose panel is up, but
			// only if it has a container. The back button reverses this under the same condition.
			if (MazeMgr.inst.mIsFriend && this.mRt.uWinFriendHome.mWinCont != null)
			{
				this.mRt.uWinFriendHome.SetContActive(false);
			}
			RgSprite rgSprite = RgCreator.CreateSprite(rgTexture2.tf, "internalNGUI/Atlas/Base3/Base3", "maze_05", -200f, -120f, rgTexture2.Depth + 1, global::UIWidget.Pivot.Center);
			rgSprite.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				// Outside a friend's maze these buttons close the maze with a code (2, 3 or 4); in a
				// friend's maze they request the home screen with code 5, 6 or 7 instead.
				if (!MazeMgr.inst.mIsFriend)
				{
					this.CloseWin(_go);
					MazeMgr.inst.CloseMaze(2);
					return;
				}
				// In the friend branch, only this first button calls MazeIsEnd before the home
				// request.
				this.CloseWin(_go);
				MazeMgr.inst.MazeIsEnd();
				RgNetwork.SendHttp(this.mRt, "home", string.Empty, 5);
			};
			RgSprite rgSprite2 = RgCreator.CreateSprite(rgTexture2.tf, "internalNGUI/Atlas/Base3/Base3", "maze_06", 0f, -120f, rgTexture2.Depth + 1, global::UIWidget.Pivot.Center);
			rgSprite2.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				if (!MazeMgr.inst.mIsFriend)
				{
					this.CloseWin(_go);
					MazeMgr.inst.CloseMaze(3);
					return;
				}
				this.CloseWin(_go);
				RgNetwork.SendHttp(this.mRt, "home", string.Empty, 6);
			};
			RgSprite rgSprite3 = RgCreator.CreateSprite(rgTexture2.tf, "internalNGUI/Atlas/Base3/Base3", "maze_07", 200f, -120f, rgTexture2.Depth + 1, global::UIWidget.Pivot.Center);
			rgSprite3.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
			{
				if (!MazeMgr.inst.mIsFriend)
				{
					this.CloseWin(_go);
					MazeMgr.inst.CloseMaze(4);
					return;
				}
				this.CloseWin(_go);
				RgNetwork.SendHttp(this.mRt, "home", string.Empty, 7);
			};
		}

		public void ShowRandomEvent()
		{
			if (this.mResultCont != null)
			{
				this.mResultCont = UtilG.Destory<RgContainer>(this.mResultCont);
			}
			// Maze input stays locked for event types 1–3, because those branches return without
			// calling CanInput. Only the fallback prompt path re-enables input here.
			MazeMgr.inst.CantInput();
			// For example, e == 2 creates a BoxEvent and returns, while e == 0 or any value above
			// 3 shows the "already triggered" prompt.
			if (Dt.inst.dRewards.e == 1)
			{
				this.mBusiEvent = new BusinessEvent();
				return;
			}
			if (Dt.inst.dRewards.e == 2)
			{
				this.mBoxEvent = new BoxEvent();
				return;
			}
			if (Dt.inst.dRewards.e == 3)
			{
				this.GetDropItem();
				return;
			}
			UWinTool.ShowTextPrompt(UMain.mr, "事件已触发完成", 10, 0f);
			MazeMgr.inst.CanInput();
		}

		public global::obdelin.CONFIG_CLOTHES GetClothesByID(int id)
		{
			// This is a linear scan that returns the first entry whose id matches. It returns null
			// when no entry matches, including when the table is empty.
			foreach (global::obdelin.CONFIG_CLOTHES clothes in TableMgr.inst.ClothesArray.items)
			{
				if (clothes.id == id)
				{
					return clothes;
				}
			}
			return null;
		}

		public void ShowMaps()
		{
			UMain.mr.newBoard.CantInputForUI();
			// Stopping the previous sound task first means only one fade-out BGM task runs, even
			// if ShowMaps is called repeatedly.
			if (this.mSoundTask != null)
			{
				TaskManager.inst.StopTask(this.mSoundTask, null);
				this.mSoundTask = null;
			}
			this.mSoundTask = TaskManager.inst.RunSimpleTask(Sound.instance.PlaySoundByFadeOut(3f, "internalSound/bgm_novel_quest_main"), 0u);
			this.mWinCont = UtilG.Destory<RgContainer>(this.mWinCont);
			this.mWinCont = RgCreator.CreateContainer(this, "mAttackNewCont", 0f, 0f, 0, 0f);
			UtilUI.CreateCoverLayer(this.mWinCont, 255u, 0.5f, -1);
			this.mMapsCont = UtilG.Destory<RgContainer>(this.mMapsCont);
			this.mMapsCont = RgCreator.CreateContainer(this.mWinCont, "mMapsCont", 0f, 0f, 1, 0f);
			// The mask clips the map list to a 960×515 soft-clip area. Its parent gets the
			// vertical drag scroll view that the maps attach to below.
			this.mMapsMask = UtilUI.CreateMask(this.mMapsCont, new Vector3(0f, 0f, 0f), new Vector4(0f, 0f, 960f, 515f), 1, UIDrawCall.Clipping.SoftClip);
			UIScrollView scrollView = this.mMapsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5f, true, UIScrollView.DragEffect.MomentumAndSpring);
			RgTexture rgTexture = RgCreator.CreateTexture(this.mMapsCont, "externalNGUI/Textures/battle_field", "battle_field", 0f, 0f, 1, global::UIWidget.Pivot.Center, false);
			// The title sprite depends on the battle form: "field" in Battle form and "field_1"
			// otherwise.
			if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
			{
				RgSprite rgSprite = RgCreator.CreateSprite(rgTexture.tf, "internalNGUI/Atlas/Text/Text", "field", 0f, 290f, rgTexture.Depth + 1, global::UIWidget.Pivot.Center);
			}
			else
			{
				RgSprite rgSprite2 = RgCreator.CreateSprite(rgTexture.tf, "internalNGUI/Atlas/Text/Text", "field_1", 0f, 290f, rgTexture.Depth + 1, global::UIWidget.Pivot.Center);
			}
			RgCreator.CreateSprite(rgTexture.tf, "internalNGUI/Atlas/Base2/Base2", "beibao_05", 500f, 270f, rgTexture.Depth + 1, global::UIWidget.Pivot.Center).GetEventLis(true, false, true).onClick += new global::UIEventListener.VoidDelegate(this.CloseWin);
			// One Map is created per entry in Dt.inst.dField.ts, and each receives its index. An
			// empty list produces no maps.
			this.mMaps = new Map[Dt.inst.dField.ts.Count];
			for (int i = 0; i < Dt.inst.dField.ts.Count; i++)
			{
				this.mMaps[i] = new Map(i, this, Dt.inst.dField.ts[i]);
			}
			for (int j = 0; j < this.mMaps.Length; j++)
			{
				// Calling SetDrag on each map container lets a drag that starts on a map scroll
				// the view. In Battle form the map's gift bottom is wired the same way.
				this.mMaps[j].mMapCont.SetDrag(scrollView);
				if (BattleMgr.inst.mBattleForm == BattleMgr.BattleForm.Battle)
				{
					this.mMaps[j].tGiftBot.SetDrag(scrollView);
				}
			}
		}

		/// <summary>
		/// This coroutine plays a sound once, then bobs the sprite by dir.y and back, count times,
		/// each leg taking time seconds. Only the y component is used. With the defaults, the
		/// sprite rises and returns twice.
		/// </summary>
		private System.Collections.IEnumerator TextureFloat(RgSprite sprite, Vector2 dir, int count = 2, float time = 1f)
		{
			bool isFinish = false;
			Sound.instance.PlaySoundOneShotSpecial("internalSound/se_4003");
			while (count > 0)
			{
				TweenPosition tween = sprite.SetTweenPos(0f, dir.y, time, UITweener.Style.Once, UITweener.Method.EaseOut);
				// Each callback is added as one-shot (third argument true), so the handlers do not
				// pile up across loop iterations.
				EventDelegate.Add(tween.onFinished, delegate()
				{
					TweenPosition tween2 = sprite.SetTweenPos(0f, -dir.y, time, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(tween2.onFinished, delegate()
					{
						isFinish = true;
					}, true);
				}, true);
				// The loop yields frame by frame until the return tween's finish callback sets
				// isFinish.
				while (!isFinish)
				{
					yield return null;
				}
				// Clearing the flag is required before the next cycle; otherwise the wait loop
				// would pass immediately.
				isFinish = false;
				count--;
				yield return null;
			}
			yield break;
		}
	}
}
