/*
 * Builds one menu button: a container under the menu's button container, holding an icon sprite
 * handed back through the out parameter and added to the menu's list. Clicking it plays an effect,
 * closes the menu, then runs the callback. Unlock buttons appear at a fixed spot, fade in while
 * growing to scale 3, then slide to their slot and shrink to 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.VeldeTor {
	public class MenuBtns {
		
		public RgContainer tCont;
		public RgSprite tIcon;

		//初始化所有menu按钮
		public MenuBtns(int id, Menu tMenu, string tIconName, EventDelegate.Callback tCall, out RgSprite tIcon, bool isUnlock = false) {
			if(isUnlock) {
				tCont = RgCreator.CreateContainer(tMenu.mMenuBtnsCont, "tCont", -506, 260, 0, 0);
				tIcon = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", tIconName, 0, 0, tMenu.tMenuBook.Depth - 1, UIWidget.Pivot.Center);
			} else {
				// Slot x is -110 - id * 100, so id 2 gives -310.
				tCont = RgCreator.CreateContainer(tMenu.mMenuBtnsCont, "tCont", - 110 - id * 100, -10, 0, 0);
				tIcon = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", tIconName, 0, 0, tMenu.tMenuBook.Depth - 1, UIWidget.Pivot.Center);
			}
			tMenu.tMenus.Add(tCont);

			tIcon.GetEventLis(true, false, true).onClick += delegate(GameObject _go) {
				Effect tEff = tMenu.CreatMenuEffect(tCont, "Click_back", 1);
				tMenu.CloseMenu(null);
				if (tCall != null)
					tCall();
			};

			// Starts hidden at zero scale; only the unlock path tweens it back here.
			tCont.SetScale(0);
			tCont.SetAlpha(0);
			if(isUnlock) {
				tCont.SetTweenTowardAlpha(1, 0.3f, UITweener.Style.Once);
				TweenScale tTweenScale = this.tCont.SetTweenTowardScale(3, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
				EventDelegate.Add(tTweenScale.onFinished, delegate(){
					// Runs only after the grow tween finishes, so the slide follows it.
					TaskManager.inst.RunSimpleTask(wait(id), 0u);
				}, true);
			}
			tMenu.BtnNums++;
		}
		
		IEnumerator wait(int id) {
			yield return new _Wait(0.5f);
			this.tCont.SetTweenTowardPos(- 110 - id * 100, -10, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			this.tCont.SetTweenTowardScale(1, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
		}
	}
}
