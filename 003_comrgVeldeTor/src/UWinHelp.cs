/*
 * Builds and runs a modal help/task window. Init stores the root and calls AddStatic with
 * Dt.inst.dHelp.type. AddStatic stacks a cover layer, background, building avatar and message box,
 * then calls HaveTask followed by UpdateTask. UpdateTask attaches type-specific widgets to the
 * fields HaveTask sets, so the two must run in that order. The buttons send "action" HTTP requests
 * with a=68, using c=1 to claim the reward and c=2 to finish instantly for 30 crystals. CloseWin
 * destroys the root container.
 */
using UnityEngine;
using System;

namespace com.rg.VeldeTor {
	public class UWinHelp : UWin {
		/// <summary>
		/// Root passed to Init; it parents the window container and is the context for every
		/// SendHttp call.
		/// </summary>
		private UMain mRt;

		/// <summary>
		/// Every widget of the window hangs under this container, so destroying it in CloseWin
		/// removes the whole window.
		/// </summary>
		private RgContainer mHelpCont;
		/// <summary>
		/// The task panel and the no-task panel exclusively replace each other: each builder
		/// destroys the other's container before creating its own.
		/// </summary>
		private RgContainer mHaveTaskCont;
		private RgContainer mNoTaskCont;
		RgTexture mMainBg;
		RgLabel tMessage;
		RgLabel mNeedMessage;
		/// <summary>
		/// Text and icon for the confirm dialog, filled by the instant-complete click just before
		/// ConfirmWin is called; the icon is null when crystals are short.
		/// </summary>
		private string mConfirmInfo = string.Empty;
		private string mConfirmIconName = string.Empty;
		RgSprite mOfferBtn;
		/// <summary>
		/// Kept as fields so UpdateTask can place type-specific children inside the task panel
		/// HaveTask built.
		/// </summary>
		private RgSprite tHaveTaskBg;
		private RgSprite tTaskHeadBg;

		public UWinHelp()
			: base() {
		}
		public override void Init(UMain _rt) {
			base.Init(_rt);
			mRt = _rt;
			AddStatic(Dt.inst.dHelp.type);

		}
		private void AddStatic(int type) {
			mHelpCont = RgCreator.CreateContainer(mRt, "mHelpCont", 0, 0, 0);
			// Panel depth 3 keeps the window drawn above lower panels.
			mHelpCont.SetPanel().depth = 3;
			UtilUI.CreateCoverLayer(mHelpCont, 255, 0.5f, -1);

			mMainBg = RgCreator.CreateTexture(mHelpCont, "externalNGUI/Textures/bg_01", "bg_01");
			UtilUI.WinScaleEffect2(mHelpCont, mMainBg);
			//头像
			RgSprite mHeadBg = RgCreator.CreateSprite(mMainBg.tf, "internalNGUI/Atlas/Base/Base", "atk_head", -265, 190, mMainBg.Depth + 1);
			mHeadBg.SetWH(120.0f, 120.0f);
			//内容
			obdelin.CONFIG_BUILD build = GetBuildData(300003);
			RgTexture mBuildAvatar = RgCreator.CreateTexture(mHeadBg.tf, "externalNGUI/Textures/Build/build_" + build.id, "build_" + build.id, 0, 0, mHeadBg.Depth + 1);
			mBuildAvatar.SetScale(0.4f);
			RgSprite mMessageBg = RgCreator.CreateSprite(mMainBg.tf, "internalNGUI/Atlas/Base/Base", "atk_txtbot", 60, 190, mMainBg.Depth + 1);
			mMessageBg.SetStyle(UIBasicSprite.Type.Sliced);
			mMessageBg.SetWH(500.0f, 120.0f);
			tMessage = RgCreator.CreateText(mMessageBg.tf, "文本文本文本文本文本文本文本文本文本", 0, 0, mMessageBg.Depth + 1, 20, UIWidget.Pivot.Center);
			tMessage.SetColor(Color.black);

			// A nonzero type is passed through unchanged, while type 0 falls back to layout 2.
			// HaveTask always runs first because UpdateTask writes into its widgets.
			if (type != 0) {
				HaveTask();
				UpdateTask(type);
			}
			else {
				HaveTask();
				UpdateTask(2);
			}
			//关闭按钮
			RgSprite btnClose = RgCreator.CreateSprite(mMainBg.tf, "internalNGUI/Atlas/Base/Base", "btn_close4", 330, 260, mMainBg.Depth + 1);
			btnClose.GetEventLis().onClick += CloseWin;
		}
		public override void CloseWin(GameObject _go) {
			base.CloseWin(_go);
			// Destory's result is stored back into the field, so the field no longer holds the
			// destroyed container.
			mHelpCont = UtilG.Destory<RgContainer>(mHelpCont);
		}
		//有任务
		private void HaveTask() {
			// Clears the no-task panel so only one panel is shown under the background.
			mNoTaskCont = UtilG.Destory<RgContainer>(mNoTaskCont);
			// Parented to the background's transform, so it moves and scales with the window
			// effect applied in AddStatic.
			mHaveTaskCont = RgCreator.CreateContainer(mMainBg.tf, "mHaveTaskCont", 0, 0, 2);
			//需要产出
			tHaveTaskBg = RgCreator.CreateSprite(mHaveTaskCont, "internalNGUI/Atlas/Base/Base", "atk_head", 0, 50, mHaveTaskCont.Depth + 1);
			tHaveTaskBg.SetWH(460.0f, 150.0f);

			RgSprite HaveTaskBg = RgCreator.CreateSprite(tHaveTaskBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_23", 0, 52, tHaveTaskBg.Depth + 1);
			HaveTaskBg.SetStyle(UIBasicSprite.Type.Sliced);
			HaveTaskBg.SetWH(440.0f, 40.0f);
			mNeedMessage = RgCreator.CreateText(HaveTaskBg.tf, "需要：", -160, 0, HaveTaskBg.Depth + 1, 20, UIWidget.Pivot.Center);
			mNeedMessage.SetColor(Color.black);
			tTaskHeadBg = RgCreator.CreateSprite(tHaveTaskBg.tf, "internalNGUI/Atlas/Base/Base", "atk_head", -167, -18, tHaveTaskBg.Depth + 1);
			//产出
			RgSprite tHaveTaskBg2 = RgCreator.CreateSprite(mHaveTaskCont.tf, "internalNGUI/Atlas/Base/Base", "atk_head", 0, -102, mHaveTaskCont.Depth + 1);
			tHaveTaskBg2.SetWH(460.0f, 150.0f);
			RgSprite tHaveTaskBg3 = RgCreator.CreateSprite(tHaveTaskBg2.tf, "internalNGUI/Atlas/Base/Base", "dorm_23", 0, 52, tHaveTaskBg2.Depth + 1);
			tHaveTaskBg3.SetStyle(UIBasicSprite.Type.Sliced);
			tHaveTaskBg3.SetWH(440.0f, 40.0f);
			RgLabel tHaveMessage = RgCreator.CreateText(tHaveTaskBg3.tf, "奖励", -173, 0, tHaveTaskBg3.Depth + 1, 20, UIWidget.Pivot.Center);
			tHaveMessage.SetColor(Color.black);

			RgSprite tItemIcon = RgCreator.CreateSprite(tHaveTaskBg2.tf, "internalNGUI/Atlas/Base/Base", "atk_head", -163, -20, tHaveTaskBg2.Depth + 1);
			RgSprite tItemIcon2 = RgCreator.CreateSprite(tItemIcon.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 0, 0, tItemIcon.Depth + 1);
			RgLabel tItemName = RgCreator.CreateText(tItemIcon.tf, "金钱", 85, 24, tItemIcon.Depth + 1, 20, UIWidget.Pivot.Center);
			RgLabel tItemCount = RgCreator.CreateText(tItemIcon.tf, "X50", 85, -30, tItemIcon.Depth + 1, 20, UIWidget.Pivot.Center);
			tItemName.SetColor(Color.black);
			tItemCount.SetColor(Color.black);

			RgSprite tItemIcon1 = RgCreator.CreateSprite(tHaveTaskBg2.tf, "internalNGUI/Atlas/Base/Base", "atk_head", 40, -20, tHaveTaskBg2.Depth + 1);
			RgSprite tItemIcon1_2 = RgCreator.CreateSprite(tItemIcon1.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 0, 0, tItemIcon1.Depth + 1);
			RgLabel tItemName1 = RgCreator.CreateText(tItemIcon1.tf, "经验值", 85, 24, tItemIcon1.Depth + 1, 20, UIWidget.Pivot.Center);
			RgLabel tItemCount1 = RgCreator.CreateText(tItemIcon1.tf, "X50", 85, -30, tItemIcon1.Depth + 1, 20, UIWidget.Pivot.Center);
			tItemName1.SetColor(Color.black);
			tItemCount1.SetColor(Color.black);

			mOfferBtn = RgCreator.CreateSprite(mHaveTaskCont, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -100, -218, mHaveTaskCont.Depth + 1);
			mOfferBtn.SetColor(Color.black);
			RgLabel tOfferMessage = RgCreator.CreateText(mOfferBtn.tf, "领取奖励", 0, 0, mOfferBtn.Depth + 1, 24, UIWidget.Pivot.Center);
			tOfferMessage.SetColor(Color.black);
			mOfferBtn.SetColor(Color.white);
			// Claiming sends the c=1 request; UpdateItem re-attaches this same handler later.
			mOfferBtn.GetEventLis().onClick += GetAward;
			RgSprite tSucceedBtn = RgCreator.CreateSprite(mHaveTaskCont.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 100, -218, mHaveTaskCont.Depth + 1);
			// The crystal count Dt.inst.dCub.g picks the dialog text. For example, g=45 shows the
			// cost prompt with the gem icon, while g=25 shows the shortage text with no icon. Both
			// cases open ConfirmWin with ConfirmBtn as the callback.
			tSucceedBtn.GetEventLis().onClick += (go) => {
				if (Dt.inst.dCub.g >= 30) {
					mConfirmIconName = "icon_gem";
					mConfirmInfo = "确定花费30         立即完成此任务";
				}
				else {
					mConfirmIconName = null;
					mConfirmInfo = "水晶不足";
				}
				UWinTool.ConfirmWin(mHaveTaskCont, mConfirmInfo, ConfirmBtn, mConfirmIconName, -17, 0);
			};
			RgLabel tSucceedMessage = RgCreator.CreateText(tSucceedBtn.tf, "30", -45, 0, tSucceedBtn.Depth + 1, 20, UIWidget.Pivot.Center);
			tSucceedMessage.SetColor(Color.black);
			RgSprite mGemIcon = RgCreator.CreateSprite(tSucceedBtn.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", -8, 0, tSucceedBtn.Depth + 1);
			RgLabel tSucceedMessage2 = RgCreator.CreateText(tSucceedBtn.tf, "完成", 38, 0, tSucceedBtn.Depth + 1, 20, UIWidget.Pivot.Center);
			tSucceedMessage2.SetColor(Color.black);

		}
		private void UpdateTask(int type) {
			if (type == 1) {
				// nitem is read as "itemId,count". For example, "1001,5" looks up item 1001 for
				// the name label and shows "5". A non-numeric first part makes int.Parse throw,
				// and a value without a comma makes ItemCount[1] throw.
				string[] ItemCount = Dt.inst.dHelp.nitem.Split(',');
				obdelin.CONFIG_ITEM itemData = TableMgr.inst.GetItemData(int.Parse(ItemCount[0]));
				RgSprite homeAvatar = RgCreator.CreateSprite(tTaskHeadBg.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", 0, 0, tTaskHeadBg.Depth + 1);
				RgLabel tTaskName = RgCreator.CreateText(tHaveTaskBg.tf, itemData.name, -17, 0, tHaveTaskBg.Depth + 1, 25, UIWidget.Pivot.Center);
				tTaskName.SetColor(Color.black);
				RgLabel tTaskValue = RgCreator.CreateText(tHaveTaskBg.tf, ItemCount[1], -50, -48, tHaveTaskBg.Depth + 1, 24, UIWidget.Pivot.Center);
				tTaskValue.SetColor(Color.black);
				RgLabel tTaskName1 = RgCreator.CreateText(tHaveTaskBg.tf, "神社场景产出", 110, -48, tHaveTaskBg.Depth + 1, 24, UIWidget.Pivot.Center);
				tTaskName1.SetColor(Color.black);

			}
			else if (type == 2) {
				// Layout 2 relabels the "need" header and shows fixed placeholder text plus a 200%
				// bonus label.
				mNeedMessage.Text = "任务所需时间";
				RgSprite homeAvatar = RgCreator.CreateSprite(tTaskHeadBg.tf, "internalNGUI/Atlas/Base/Base", "num_add", 0, 0, tTaskHeadBg.Depth + 1);
				RgLabel tTaskName = RgCreator.CreateText(tHaveTaskBg.tf, "魔女名称", 0, 0, tHaveTaskBg.Depth + 1, 20, UIWidget.Pivot.Center);
				tTaskName.SetColor(Color.black);

				RgLabel tTaskName1 = RgCreator.CreateText(tHaveTaskBg.tf, "收益加成", 90, 0, tHaveTaskBg.Depth + 1, 20, UIWidget.Pivot.Center);
				tTaskName1.SetColor(Color.black);
				RgLabel tTaskName2 = RgCreator.CreateText(tHaveTaskBg.tf, "200%", 90, -40, tHaveTaskBg.Depth + 1, 20, UIWidget.Pivot.Center);
				tTaskName2.SetColor(Color.black);
			}
			else if (type == 3) {
				// Layout 3 only relabels the header and adds no widgets.
				mNeedMessage.Text = "事件刷新时间";
			}

		}
		//无任务
		private void NoTask() {
			// The mirror of HaveTask: it drops the task panel before building the empty-hall panel
			// under the background.
			mHaveTaskCont = UtilG.Destory<RgContainer>(mHaveTaskCont);
			mNoTaskCont = RgCreator.CreateContainer(mMainBg.tf, "mNoTaskCont", 0, 0, 2);
			// Reuses the top message label from AddStatic, so calling this changes the text shown
			// beside the avatar.
			tMessage.Text = "大厅里面空荡荡的，没有什么特别的事情发生。";
			RgSprite LastharvestBg = RgCreator.CreateSprite(mNoTaskCont.tf, "internalNGUI/Atlas/Base/Base", "atk_head", 0, -80, mNoTaskCont.Depth + 1);
			LastharvestBg.SetStyle(UIBasicSprite.Type.Sliced);
			LastharvestBg.SetWH(500.0f, 200.0f);

			RgLabel tLastHarvestMessage = RgCreator.CreateText(LastharvestBg.tf, "老大们常说:银行是抢银行的地方。", 0, 0, LastharvestBg.Depth + 1, 25, UIWidget.Pivot.Center);
			tLastHarvestMessage.SetColor(Color.black);

			RgSprite DownharvestBg = RgCreator.CreateSprite(LastharvestBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_23", 0, 135, LastharvestBg.Depth + 1);
			DownharvestBg.SetStyle(UIBasicSprite.Type.Sliced);
			DownharvestBg.SetWH(500.0f, 50.0f);
			RgLabel tDonwHarvestTime = RgCreator.CreateText(DownharvestBg.tf, "下一事件刷新时间：", -225, 0, DownharvestBg.Depth + 1, 20, UIWidget.Pivot.Left);
			tDonwHarvestTime.SetColor(Color.black);

			//刷新事件
			RgSprite tRefreshBtn = RgCreator.CreateSprite(mNoTaskCont.tf, "internalNGUI/Atlas/Base/Base", "atk_head", 0, -218, mNoTaskCont.Depth + 1);
			tRefreshBtn.GetEventLis().onClick += (go) => {
			};
			tRefreshBtn.SetStyle(UIBasicSprite.Type.Sliced);
			tRefreshBtn.SetWH(200.0f, 60.0f);
			// The label depth is a fixed 20 rather than derived from the button's depth like its
			// siblings.
			RgLabel tRefreshPrice = RgCreator.CreateText(tRefreshBtn.tf, "30", -65, 0, 20, 25, UIWidget.Pivot.Center);
			tRefreshPrice.SetColor(Color.black);
			RgSprite tRefreshGemIcon = RgCreator.CreateSprite(tRefreshBtn.tf, "internalNGUI/Atlas/Base/Base", "icon_gem", -25, 0, tRefreshBtn.Depth + 1);
			RgLabel tRefreshMessage = RgCreator.CreateText(tRefreshBtn.tf, "刷新事件", 40, 0, tRefreshBtn.Depth + 1, 20, UIWidget.Pivot.Center);
			tRefreshMessage.SetColor(Color.black);
		}
		private void ConfirmBtn() {
			// The crystal count is checked again at confirm time, so confirming the shortage
			// dialog sends no request.
			if (Dt.inst.dCub.g >= 30) {
				// c=2 requests the instant completion, while GetAward sends c=1 for the same
				// action 68.
				RgNetwork.SendHttp(mRt, "action", "&key=j1&a=" + 68 + "&c=" + 2, 1);
			}
		}
		//领取奖励
		private void GetAward(GameObject go) {
			RgNetwork.SendHttp(mRt, "action", "&key=j1&a=" + 68 + "&c=" + 1, 1);
		}
		/// <summary>
		/// Removing GetAward before adding it leaves exactly one subscription. A C# delegate -=
		/// does nothing when the handler is absent, so repeated calls never stack duplicate claims.
		/// </summary>
		public void UpdateItem() {
			mOfferBtn.SetColor(Color.white);
			mOfferBtn.GetEventLis().onClick -= GetAward;
			mOfferBtn.GetEventLis().onClick += GetAward;
		}
		/// <summary>
		/// Linear scan over the build table that returns the first item whose id matches, or null
		/// when none does.
		/// </summary>
		public obdelin.CONFIG_BUILD GetBuildData(int id) {
			foreach (obdelin.CONFIG_BUILD item in TableMgr.inst.BuildConfigArray.items) {
				if (item.id == id) {
					return item;
				}
			}
			return null;
		}
	}
}
