/*
 * Builds a modal treasure-box picker from the entries in Dt.inst.dRewards.bs, lets the player open
 * one box and then shows what it held. The constructor builds the whole window. A click on a box
 * checks for the needed key, removes the other boxes, slides the chosen one and sends an action
 * request once the slide ends. GetBoxItem must run after that click, because it reads mChooseIndex
 * and mBoxType to draw the reward and update the bag. Closing the window gives input back to the
 * maze and clears uWinBattle.mBoxEvent.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	public class BoxEvent
	{
		private RgContainer mBoxEvent;
		/// <summary>
		/// Set on the first box click that passes the key check; after that the key check is
		/// skipped and later clicks send no request.
		/// </summary>
		private bool isOpened;
		/// <summary>
		/// Chosen box position stored one-based (list index + 1); it is sent as the a or c request
		/// parameter, and GetBoxItem subtracts 1 to index the lists again.
		/// </summary>
		private int mChooseIndex;
		/// <summary>
		/// Copied from the chosen entry's t field at click time; GetBoxItem picks the reward layout
		/// from it (1, 2 or 3).
		/// </summary>
		private int mBoxType;
		private Effect mBoxEffect;
		private RgSprite tFleeBtnBg;
		/// <summary>
		/// Filled in the same order as Dt.inst.dRewards.bs, so one box index addresses the
		/// container, the closed-box sprite and the data entry.
		/// </summary>
		private System.Collections.Generic.List<RgContainer> mBoxContList=new System.Collections.Generic.List<RgContainer>();
		private System.Collections.Generic.List<RgSprite> mBoxList=new System.Collections.Generic.List<RgSprite>();

		public BoxEvent()
		{		
			AddBoxEvent();
		}	

		private void AddBoxEvent()
		{
			// Without a box list nothing is built and mBoxEvent stays unset.
			if (Dt.inst.dRewards.bs == null) {
				return;
			}
			mBoxContList.Clear ();
			mBoxList.Clear ();
			mBoxEvent = RgCreator.CreateContainer(UMain.mr, "mBoxEvent", 0, 0, 20);
			mBoxEvent.SetPanel().depth=10;
			UtilUI.CreateCoverLayer(mBoxEvent, 255, 0.01f, UI_ID.None);

			RgTexture tc5Tex = RgCreator.CreateTexture(mBoxEvent, "externalNGUI/Textures/tc5", "tc5", 0, 0, mBoxEvent.Depth+1);
			RgTexture boxBgTex = RgCreator.CreateTexture(tc5Tex.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", -10, -30, tc5Tex.Depth+1);
			boxBgTex.SetWH(640,380);

			RgLabel wtTitle=RgCreator.CreateText(tc5Tex.tf, "宝箱",-10, 200, tc5Tex.Depth+1, 35);
			wtTitle.SetColor(0x4381AAFF);
			wtTitle.SpacingX=5;

			RgSprite wtClose=RgCreator.CreateSprite(tc5Tex.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 306, 204, tc5Tex.Depth+1);

			// Closing re-enables maze input, destroys the container and clears the battle window's
			// reference; in the friend view BuildEventSign(false) is called first.
			wtClose.GetEventLis(true, false, true).onClick += delegate(GameObject go) {
				if(MazeMgr.inst.mIsFriend){
					UMain.mr.uWinFriendHome.BuildEventSign(false);
				}
				MazeMgr.inst.mIsGetOver=false;
				MazeMgr.inst.CanInput();
				mBoxEvent=UtilG.Destory(mBoxEvent);
				UMain.mr.uWinBattle.mBoxEvent=null;
			};
			for(int i=0; i<Dt.inst.dRewards.bs.Count;i++)
			{
				// Boxes are placed 210 apart starting at -210, so three boxes sit at x -210, 0 and
				// 210.
				RgContainer tBusiCont=RgCreator.CreateContainer(boxBgTex.tf,"tBusiCont", -210+i*210, 0, boxBgTex.Depth+1);
				//创建宝箱背景
				RgSprite tBoxBg=RgCreator.CreateSprite(tBusiCont,"internalNGUI/Atlas/Base3/Base3","maze_01",0,0,tBusiCont.Depth+1);
				//创建宝箱开启前大图
				RgSprite tBoxIconBg=RgCreator.CreateSprite(tBoxBg.tf,"internalNGUI/Atlas/Base2/Base2","choose_card04",13,20,tBoxBg.Depth+1);
				tBoxIconBg.SetScale(0.7f);
				//构建数据添加
				mBoxContList.Add(tBusiCont);
				mBoxList.Add(tBoxIconBg);
				UIEventListener tBtnLis=tBoxBg.GetEventLis(false, false, true);
				// OnClickBox reads this stored index back to find which box was pressed.
				tBtnLis.parameter=i;
				tBtnLis.onClick+=OnClickBox;

				// A nonzero p adds a small item icon with the count 1 under the box; OnClickBox
				// treats the same p as the key that must be in the bag.
				if(Dt.inst.dRewards.bs[i].p!=0){
					//添加物品小icon
					CONFIG_ITEM tItemData=TableMgr.inst.GetItemData(Dt.inst.dRewards.bs[i].p);
					RgSprite tItemIcon=RgCreator.CreateSprite(tBoxBg.tf, "externalNGUI/Atlas/Item/Item"+tItemData.iconteam,tItemData.icon, -50, -135, tBoxBg.Depth+1);
					tItemIcon.SetScale(0.5f);
					//添加钥匙数量
					RgLabel tItemNum=RgCreator.CreateText(tBoxBg.tf, "1",13,-138,tBoxBg.Depth+1,25);
					tItemNum.SetColor(0x64483AFF);
					tItemNum.SetOutline(Color.white,1,1);
					RgLabel tBoxName= RgCreator.CreateText(tBoxBg.tf, "金宝箱",0,145,tBoxBg.Depth+1,25);
					tBoxName.SetColor(Color.white);
					tBoxName.SetOutline(0x9D5B39FF,1,1);
				}

				if(MazeMgr.inst.mIsFriend){
					RgLabel tClickText=RgCreator.CreateText(tBoxBg.tf, "点击开启",-8,-136,tBoxBg.Depth+1, 25);
					tClickText.SetColor(0x208CBDFF);
				}
			}
		}
		//点击宝箱
		private void OnClickBox(GameObject go)
		{
			// Reads back the index stored on the listener in AddBoxEvent.
			int tIndex=(int)RgView.GetListener(go).parameter;
			mChooseIndex=tIndex+1;
			mBoxType=Dt.inst.dRewards.bs[tIndex].t;
				// Outside the friend view, a box with nonzero p opens only if mBagItems holds the
				// key p followed by "i" (p 305 looks for "305i"); otherwise a prompt is shown and
				// nothing else changes.
				if(!MazeMgr.inst.mIsFriend){
					int tKeyId=Dt.inst.dRewards.bs[tIndex].p;
					if(Dt.inst.dRewards.bs[tIndex].p!=0&&(UMain.mr.uWinBattle!=null)&&!UMain.mr.uWinBattle.mBagItems.ContainsKey(tKeyId+"i")&&!isOpened){
						UWinTool.ShowTextPrompt(UMain.mr,"还没有钥匙哦~",10,0);
						return;
					}
				}
			// The other boxes are destroyed before the isOpened check, so even a repeated click
			// leaves only the chosen box on screen.
			for(int i=0; i<mBoxContList.Count;i++)
			{
				if(i!=tIndex){
					mBoxContList[i]=UtilG.Destory(mBoxContList[i]);
				}
			}
			if(isOpened){
				return;
			}
			isOpened=true;
			// The chosen container slides to x = 210 - index*210 (210, 0, -210 for indices 0, 1,
			// 2) over 0.5 s. The request is sent only when the tween finishes, and its key differs
			// between the friend view, the TreasurBattle form and the remaining case.
			EventDelegate.Add(mBoxContList[tIndex].SetTweenPos(210-tIndex*210,0,0.5f,UITweener.Style.Once,UITweener.Method.EaseOut).onFinished, () => {
				if(!MazeMgr.inst.mIsFriend){
					if(BattleMgr.inst.mBattleForm==BattleMgr.BattleForm.TreasurBattle){
						RgNetwork.SendHttp(UMain.mr, "action", "&key=k7&b="+MazeMgr.inst.mNowEventGrid.mCoordinate.x+","+MazeMgr.inst.mNowEventGrid.mCoordinate.y+"&a="+mChooseIndex, 0);
					}else{
						RgNetwork.SendHttp(UMain.mr, "action", "&key=j7&b="+MazeMgr.inst.mNowEventGrid.mCoordinate.x+","+MazeMgr.inst.mNowEventGrid.mCoordinate.y+"&a="+mChooseIndex, 0);
					}
				}else{
					RgNetwork.SendHttp(UMain.mr, "action", "&key=i11&fid="+Dt.inst.dFhome.fid+"&a="+UMain.mr.uWinFriendHome.mBid+"&c="+mChooseIndex, 0);
				}
			});
		}

		//获得宝箱物品
		public void GetBoxItem()
		{
			// Must follow a box click, since mChooseIndex-1 has to be a valid index into mBoxList
			// and Dt.inst.dRewards.bs.
			if(UMain.mr.uWinFriendHome!=null){
				UMain.mr.uWinFriendHome.BuildEventSign(true);
				UMain.mr.uWinFriendHome.UpdateEventNum();
			}
			MazeMgr.inst.CantInput();
			// The closed-box sprite is switched in place to the opened look.
			mBoxList[mChooseIndex-1].mUISprite.spriteName="choose_card05";
			//开启宝箱底图
			RgSprite tBoxIconOpenBg=null;
			RgSprite tBoxIcon=null;
			// A count above 1 gets its own background showing the number. Types 1 to 3 then create
			// a new background and reassign tBoxIconOpenBg, so the count sprite stays on screen
			// but the effect attaches to the later background.
			if(Dt.inst.dRewards.bs[mChooseIndex-1].n>1){
				tBoxIconOpenBg=RgCreator.CreateSprite(mBoxList[mChooseIndex-1].tf,"internalNGUI/Atlas/Base2/Base2","choose_card06",-15,40,mBoxList[mChooseIndex-1].Depth+1);
				tBoxIconOpenBg.SetScale(0.9f);
				RgLabel tBoxNum=RgCreator.CreateText(tBoxIconOpenBg.tf, Dt.inst.dRewards.bs[mChooseIndex-1].n+"",30, -45, tBoxIconOpenBg.Depth+1,25);
				tBoxNum.SetColor(Color.black);
			}

			// Type 1 looks up the resource table, type 2 the item table and type 3 the clothes
			// table, each with the entry's i field.
			if(mBoxType==1){
				//开启宝箱底图
				tBoxIconOpenBg=RgCreator.CreateSprite(mBoxList[mChooseIndex-1].tf,"internalNGUI/Atlas/Base2/Base2","choose_card06",-15,40,mBoxList[mChooseIndex-1].Depth+1);
				tBoxIconOpenBg.SetScale(0.9f);
				CONFIG_RESOURCE tResData=TableMgr.inst.GetResDataById(Dt.inst.dRewards.bs[mChooseIndex-1].i);
				tBoxIcon=RgCreator.CreateSprite(tBoxIconOpenBg.tf,"externalNGUI/Atlas/Item/Item",tResData.icon, 0, 0, tBoxIconOpenBg.Depth+1);
				RgLabel tBoxDes=RgCreator.CreateText(tBoxIconOpenBg.tf, "",0,70,tBoxIconOpenBg.Depth+1,20);
				tBoxDes.SetColor(0x4E4D4BFF);
				tBoxDes.Text=MultiLanguage.inst.Format(tResData.name);
			}else if(mBoxType==2){
				//开启宝箱底图
				tBoxIconOpenBg=RgCreator.CreateSprite(mBoxList[mChooseIndex-1].tf,"internalNGUI/Atlas/Base2/Base2","choose_card06",-15,40,mBoxList[mChooseIndex-1].Depth+1);
				tBoxIconOpenBg.SetScale(0.9f);
				CONFIG_ITEM tItemData=TableMgr.inst.GetItemData(Dt.inst.dRewards.bs[mChooseIndex-1].i);
				tBoxIcon=RgCreator.CreateSprite(tBoxIconOpenBg.tf, "externalNGUI/Atlas/Item/Item"+tItemData.iconteam,tItemData.icon, 0, 0, tBoxIconOpenBg.Depth+1);
				tBoxIcon.SetScale(0.8f);
				RgLabel tBoxDes=RgCreator.CreateText(tBoxIconOpenBg.tf, "",0,70,tBoxIconOpenBg.Depth+1,20);
				tBoxDes.SetColor(0x4E4D4BFF);
				tBoxDes.Text=MultiLanguage.inst.Format(tItemData.name);
			}
			else if(mBoxType==3){
				CONFIG_CLOTHES tClothesData=TableMgr.inst.GetClothesData(Dt.inst.dRewards.bs[mChooseIndex-1].i);
				// The clothes level picks the frame: below 3 is mg_j1, 3 or 4 is mg_j2, and 5 or
				// more is mg_j3. The badge name is clothbadge0 followed by the level, for example
				// clothbadge04.
				if(tClothesData.lvl<3){
					tBoxIconOpenBg=RgCreator.CreateSprite(mBoxList[mChooseIndex-1].tf,"internalNGUI/Atlas/Base5/Base5","mg_j1",0,0,mBoxList[mChooseIndex-1].Depth+1);
				}else if(tClothesData.lvl<5){
					tBoxIconOpenBg=RgCreator.CreateSprite(mBoxList[mChooseIndex-1].tf,"internalNGUI/Atlas/Base5/Base5","mg_j2",0,0,mBoxList[mChooseIndex-1].Depth+1);
				}else{
					tBoxIconOpenBg=RgCreator.CreateSprite(mBoxList[mChooseIndex-1].tf,"internalNGUI/Atlas/Base5/Base5","mg_j3",0,0,mBoxList[mChooseIndex-1].Depth+1);
				}
				RgSprite tClothesLvl=RgCreator.CreateSprite(tBoxIconOpenBg.tf,"internalNGUI/Atlas/Base2/Base2","clothbadge0"+tClothesData.lvl,0,35,tBoxIconOpenBg.Depth+2);
				tBoxIcon=RgCreator.CreateSprite(tBoxIconOpenBg.tf,"externalNGUI/Atlas/Head/Head"+tClothesData.iconteam,tClothesData.smallhead, 0, 0, tBoxIconOpenBg.Depth+1);
				tBoxIcon.SetScale(0.68f);
				RgLabel tBoxDes=RgCreator.CreateText(tBoxIconOpenBg.tf, "",0,70,tBoxIconOpenBg.Depth+1,20);
				tBoxDes.SetColor(0x4E4D4BFF);
				tBoxDes.Text=MultiLanguage.inst.Format(tClothesData.clothname);
			}
			// The open effect is added only when some background was created; an entry with n of 1
			// and a type outside 1 to 3 gets none.
			if(tBoxIconOpenBg!=null){
				mBoxEffect=EffectMgr.inst.AddEffect(new Vector3(0, 0, 1), com.rg.VeldeTor.EffectType.SceneEffect, "chou_daoju_openbox");
				mBoxEffect.Go.transform.parent=tBoxIconOpenBg.tf;
				mBoxEffect.Go.transform.localPosition=Vector3.zero;
			}
			// Removes the used key from the bag and rewrites the capacity label as the current bag
			// count over Dt.inst.dChoose.n.
			if(!MazeMgr.inst.mIsFriend||BattleMgr.inst.mBattleForm==BattleMgr.BattleForm.ActBattle){
				UMain.mr.uWinBattle.RemoveKey(Dt.inst.dRewards.bs[mChooseIndex-1].p+"i");
				UMain.mr.uWinBattle.RefreshNowBagHadNum();
				UMain.mr.uWinBattle.tVolume.Text=UMain.mr.uWinBattle.tNowBagHadNum+"/"+Dt.inst.dChoose.n;
			}
		}
	}
}
