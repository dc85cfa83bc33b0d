/*
 * Builds one card in a friend scroll window for the entry at position id of the list that matches
 * tShowType, and wires the card's button to an HTTP request. The constructor reads name, level,
 * head id and friend id from Dt.inst. It places the card inside uWinFriend.mShowMask and passes
 * drags on its sprites to uWinFriend.mFriendScroll. Every click handler first stores this card in
 * uWinFriend.mCurFriend, so the window can tell which card a later response is about. Cards fade
 * in with a delay that grows with id.
 */
using UnityEngine;
using obdelin;
namespace com.rg.VeldeTor
{
	public class Friends
	{
		/// <summary>
		/// Each case sets the button text, the shown fields, friendid and the mBack callback; the
		/// callbacks read friendid when they run, not when they are built. A tShowType no case
		/// matches leaves the text empty, startx at 0 and mBack null, so the button then only sets
		/// mCurFriend.
		/// </summary>
		public Friends(int id, UWinFriend uWinFriend, UWinFriend.ShowType tShowType)
		{
			this.startx = 0;
			string text = string.Empty;
			string text2 = string.Empty;
			int num = 0;
			string str = string.Empty;
			MDele.MCallback mBack = null;
			switch (tShowType)
			{
			case UWinFriend.ShowType.LieBiao:
			{
				this.startx = -310;
				text = "访问";
				text2 = Dt.inst.dFriendList.ts[id].name;
				num = Dt.inst.dFriendList.ts[id].lv;
				RDFriendList.Ts ts = Dt.inst.dFriendList.ts[id];
				str = ts.headid.ToString();
				this.flag = Dt.inst.dFriendList.ts[id].flag;
				this.friendid = Dt.inst.dFriendList.ts[id].id;
				mBack = delegate
				{
					// When the player is already on the home of the friend this card shows, a
					// prompt appears and the fhome request is not sent again; friendid is a
					// string, so fid is converted with ToString for the match.
					if (UMain.mr.uHomeInfo.IsAskFriend && this.friendid == Dt.inst.dFhome.fid.ToString())
					{
						UWinTool.ShowTextPrompt(UMain.mr, "当前已在此好友家", 10, 0f);
						return;
					}
					RgNetwork.SendHttp(UMain.mr, "fhome", "&fid=" + this.friendid, 1);
				};
				break;
			}
			case UWinFriend.ShowType.QingQiu:
				this.startx = -310;
				text = "接受";
				text2 = Dt.inst.dFriendInvite.ts[id].name;
				num = Dt.inst.dFriendInvite.ts[id].lv;
				str = Dt.inst.dFriendInvite.ts[id].headid.ToString();
				this.friendid = Dt.inst.dFriendInvite.ts[id].id;
				mBack = delegate
				{
					RgNetwork.SendHttp(UMain.mr, "action", "&key=i2&fid=" + this.friendid, 1);
				};
				break;
			case UWinFriend.ShowType.TuiJian:
				this.startx = -430;
				text = "发送申请";
				text2 = Dt.inst.dFriendAdd.fs[id].name;
				num = Dt.inst.dFriendAdd.fs[id].lv;
				str = Dt.inst.dFriendAdd.fs[id].headid.ToString();
				this.friendid = Dt.inst.dFriendAdd.fs[id].id;
				mBack = delegate
				{
					RgNetwork.SendHttp(UMain.mr, "action", "&key=i1&fid=" + this.friendid, 1);
				};
				break;
			case UWinFriend.ShowType.YiFa:
				this.startx = -430;
				text = "解除申请";
				text2 = Dt.inst.dFriendAdd.ts[id].name;
				num = Dt.inst.dFriendAdd.ts[id].lv;
				str = Dt.inst.dFriendAdd.ts[id].headid.ToString();
				this.friendid = Dt.inst.dFriendAdd.ts[id].id;
				mBack = delegate
				{
					RgNetwork.SendHttp(UMain.mr, "action", "&key=i5&fid=" + this.friendid, 1);
				};
				break;
			default:
				break;
			}
			// Cards sit 230 units apart, starting from startx: a LieBiao card with id 2 lands at
			// -310 + 2 * 230 = 150, and a TuiJian card with id 0 lands at -430.
			this.tCont = RgCreator.CreateContainer(uWinFriend.mShowMask, "tCont", (float)(this.startx + id * 230), 0f, 1, 0f);
			this.tDragBg = RgCreator.CreateSprite(this.tCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, 0f, 0, UIWidget.Pivot.Center);
			this.tDragBg.SetWH(230f, 325f);
			// This almost invisible 230 by 325 sprite gives the whole card an area that passes
			// drags on to the scroll view.
			this.tDragBg.SetAlpha(0.01f);
			this.tDragBg.SetDrag(uWinFriend.mFriendScroll);
			this.tBg = RgCreator.CreateTexture(this.tCont, "externalNGUI/Textures/friend_bot2", "friend_bot2", 0f, 0f, 1, UIWidget.Pivot.Center, false);
			this.tBg.SetDrag(uWinFriend.mFriendScroll);
			if (tShowType == UWinFriend.ShowType.LieBiao || tShowType == UWinFriend.ShowType.QingQiu)
			{
				// The first LieBiao card (id 0) never gets the close sprite, and no card gets one
				// while uHomeInfo.IsAskFriend is set.
				if (tShowType != UWinFriend.ShowType.LieBiao || id != 0)
				{
					if (!UMain.mr.uHomeInfo.IsAskFriend)
					{
						RgSprite rgSprite = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base/Base", "item_close", 80f, 142f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
						rgSprite.GetEventLis(true, false, true).onClick += delegate(GameObject _go)
						{
							uWinFriend.mCurFriend = this;
							if (tShowType == UWinFriend.ShowType.LieBiao)
							{
								UWinTool.ConfirmWin(uWinFriend.mWinCont, "是否确认删除好友？", delegate
								{
									RgNetwork.SendHttp(UMain.mr, "action", "&key=i4&fid=" + this.friendid, 3);
								}, null, 0f, 0f, false, true);
							}
							else if (tShowType == UWinFriend.ShowType.QingQiu)
							{
								UWinTool.ConfirmWin(uWinFriend.mWinCont, "是否拒绝申请？", delegate
								{
									RgNetwork.SendHttp(UMain.mr, "action", "&key=i3&b=" + this.friendid, 1);
								}, null, 0f, 0f, false, true);
							}
						};
					}
				}
			}
			this.tBtn = RgCreator.CreateSprite(this.tBg.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 0f, -123f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
			this.tBtn.SetDrag(uWinFriend.mFriendScroll);
			RgLabel rgLabel = RgCreator.CreateText(this.tBtn.tf, text, 0f, 0f, this.tBtn.Depth + 1, 25, UIWidget.Pivot.Center);
			rgLabel.SetOutline(2890158591u, 1f, 1f);
			// flag is only read from the friend list, so the gray look and the blocked click below
			// apply only to LieBiao cards whose flag is 0.
			if (tShowType == UWinFriend.ShowType.LieBiao && this.flag == 0)
			{
				this.tBtn.SetColor(Color.gray);
			}
			this.tBtn.GetEventLis(true, false, true).onClick += delegate(GameObject go)
			{
				if (tShowType == UWinFriend.ShowType.LieBiao && this.flag == 0)
				{
					UWinTool.ShowTextPrompt(uWinFriend.mWinCont, "每天只能送礼一次", 10, 0f);
					return;
				}
				uWinFriend.mCurFriend = this;
				if (mBack != null)
				{
					mBack();
				}
			};
			RgLabel rgLabel2 = RgCreator.CreateText(this.tBg.tf, text2, 0f, 137f, this.tBg.Depth + 1, 20, UIWidget.Pivot.Center);
			RgLabel rgLabel3 = RgCreator.CreateText(this.tBg.tf, "lv." + num, 0f, 107f, this.tBg.Depth + 1, 25, UIWidget.Pivot.Center);
			RgSprite content = RgCreator.CreateSprite(this.tBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", str, 0f, 0f, this.tBg.Depth + 1, UIWidget.Pivot.Center);
			this.tBg.SetAlpha(0.01f);
			// Alpha starts at 0.01 and tweens to 1 over 0.3 + id * 0.1 seconds, so the card with
			// id 2 takes 0.5 seconds.
			this.tBg.SetTweenTowardAlpha(1f, 0.3f + (float)id * 0.1f, UITweener.Style.Once);
		}

		public string name;

		/// <summary>
		/// Sent as fid in every request this card makes.
		/// </summary>
		public string friendid;

		public int lv;

		public bool isOnline;

		public RgTexture tBg;

		public RgSprite tDragBg;

		public RgContainer tCont;

		public RgSprite tBtn;

		public int startx;

		public int flag;
	}
}
