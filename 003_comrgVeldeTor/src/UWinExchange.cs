/*
 * Shows a redeem-code window and the reward popup that follows it. AddStatic builds the frame, a
 * single-line text input and a confirm button whose handler sends the typed code over HTTP.
 * GotAward is called separately once Dt.inst.dCode holds the result. It opens a covered overlay
 * with up to five reward slots, one per dCode field, skipping any slot whose amount is zero or
 * whose config lookup fails, then re-centres the slots that were built. Each GotAward call adds a
 * new overlay, which is removed only by its own close button.
 */
using UnityEngine;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor
{
	public class UWinExchange : UWin
	{
		public 		UMain				mRt;
		
		public		RgContainer			mExchangeCont;
		
		private		RgTexture			mCaseBg;
		
		/// <summary>
		/// Reward backgrounds built in the last GotAward call, used to re-centre them; the list is
		/// cleared at the start of each call.
		/// </summary>
		private		List<RgSprite>		mBgList = new List<RgSprite>();
		
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			
			mRt = _rt;
			AddStatic();
		}
		public void AddStatic()
		{
			// Destroys an earlier container, so a repeat call rebuilds the window rather than
			// duplicating it.
			mExchangeCont = UtilG.Destory(mExchangeCont);
			mExchangeCont = RgCreator.CreateContainer(this, "mExchangeCont", 0, 0, 0);
			
			//外框
			mCaseBg = RgCreator.CreateTexture(mExchangeCont, "externalNGUI/Textures/exchange_02", "exchange_02", 40f, 35, mExchangeCont.Depth + 2);
			RgTexture tBackTitle = RgCreator.CreateTexture(mExchangeCont, "externalNGUI/Textures/exchange_03", "exchange_03", 398, 0, mExchangeCont.Depth + 1);
			
		
			RgInput tInputCode = RgCreator.CreateInput(mCaseBg.tf, string.Empty, 0, -55, mCaseBg.Depth +1 ,30,30);
			tInputCode.SetDefalutInput("请输入您的兑换码");
			tInputCode.SetOutline(Color.black, 1, 1);
			tInputCode.go.GetComponent<UIInput>().caretColor = Color.black;
			tInputCode.SetHotRect(360, 70);
			// Limits the label to one line so a long code does not wrap inside the 360x70 input
			// area.
			tInputCode.mUIInput.label.maxLineCount = 1;
			
			//确定
			RgSprite tSure = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base3/Base3", "aty_22", 0, -200, mCaseBg.Depth +1);
			RgLabel tSureTxt = RgCreator.CreateText(tSure.tf, "确 定", 0, 0, tSure.Depth + 1, 40);
			tSure.GetEventLis(true, true, true).onClick += (GameObject go) => {
				Debug.Log("确定!!!");
				// Reads the input's value at click time, because the lambda captures tInputCode
				// itself rather than its text.
				RgNetwork.SendHttp(mRt, "action", "&key=l8&b=" + tInputCode.Value, 1);
				
			};
		}
		
		public void GotAward()
		{
			RgContainer tCont = RgCreator.CreateContainer(mExchangeCont, "tCont", 0, 0, 0);
			// The popup gets its own panel at depth 6 so it and its cover layer draw above the
			// window.
			tCont.SetPanel().depth = 6;
			UtilUI.CreateCoverLayer(tCont,0x000000FF,0.5f);
			
			
			//背景
			RgTexture tExGirl = RgCreator.CreateTexture(tCont.tf, "externalNGUI/Textures/jxl_girlbg", "jxl_girlbg", 0, 0, mCaseBg.Depth + 1);
			
			//关闭
			RgSprite tClose = RgCreator.CreateSprite(tExGirl.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 366, 163, tExGirl.Depth + 1);
			tClose.GetEventLis(true, false, true).onClick += (GameObject go) => {
				// Destroys only this popup's container, since the lambda holds the local tCont
				// from this call.
				tCont = UtilG.Destory(tCont);
			};
			
			//背景条
			RgSprite tTitleBg = RgCreator.CreateSprite(tExGirl.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_top", 0, 165, tExGirl.Depth + 1);
			RgLabel tTitleTxt = RgCreator.CreateText(tTitleBg.tf, "领取奖励", 0, 0, tTitleBg.Depth + 1, 25);
			tTitleTxt.SetColor(0x15718AFF);
			tTitleTxt.SpacingX = 5;
			
			//介绍界面
			RgSprite tInBg = RgCreator.CreateSprite(tExGirl.tf, "internalNGUI/Atlas/Base4/Base4", "binfo_06", -12, 4, tExGirl.Depth + 1);
			tInBg.SetStyle(UIBasicSprite.Type.Sliced);
			tInBg.SetWH(720, 230);
			
			mBgList.Clear();
			
			// Slot order is fixed: 0 is resource 1001 with amount s, 1 is resource 1002 with
			// amount g, 2 is building b, 3 is an item or clothes from c, and 4 is an item from t.
			// A skipped slot leaves no gap because positions are recomputed after the loop.
			for(int i = 0;i<5;i++)
			{
				if(i == 0)
				{
					CONFIG_RESOURCE tRes = TableMgr.inst.GetResDataById(1001);
					//物品背景
					if(tRes == null || Dt.inst.dCode.s == 0)
					{
						continue;
					}
							
					RgSprite tItemBg = RgCreator.CreateSprite(tInBg.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -260 + 130 * i, 20, tInBg.Depth +1);
					//收集系列名称
					RgLabel tCollectTxt = RgCreator.CreateText(tItemBg.tf, string.Empty, 0, -80, tItemBg.Depth + 1, 24);
					tCollectTxt.SetColor(0xb0842bff);
					
					mBgList.Add(tItemBg);
					
					//物品Icon
					RgSprite tItemIcon = RgCreator.CreateSprite(tItemBg.tf, "externalNGUI/Atlas/Item/Item", tRes.icon, 0 , 0, tItemBg.Depth + 1);
					RgLabel tNumTxt = RgCreator.CreateText(tItemBg.tf,Dt.inst.dCode.s+"",45, -35, tItemBg.Depth + 2, 24,UIWidget.Pivot.Right);
					tNumTxt.SetColor(Color.blue);
					
					tCollectTxt.Text = MultiLanguage.inst.Format(tRes.name);
					
					// Six star frames sit 20 apart from -50 to 50, and the first star-count of
					// them get a lit star on top. For example, star "4" lights j 0 to 3.
					for(int j = 0; j< 6;j++)
					{
						RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09",-50 + j* 20, 45, tItemBg.Depth + 2);
						RgSprite tYellStar= RgCreator.CreateSprite(tStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07",0, 0, tStar.Depth + 1);
						tYellStar.active = false;
						if (j < int.Parse(tRes.star))
						{
							tYellStar.active = true;
						}
					}
				}
				else if (i == 1)
				{
					CONFIG_RESOURCE tRes = TableMgr.inst.GetResDataById(1002);
					//物品背景
					if(tRes == null || Dt.inst.dCode.g == 0)
					{
						continue;
					}
						
					RgSprite tItemBg = RgCreator.CreateSprite(tInBg.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -260 + 130 * i, 20, tInBg.Depth +1);
					//收集系列名称
					RgLabel tCollectTxt = RgCreator.CreateText(tItemBg.tf, string.Empty, 0, -80, tItemBg.Depth + 1, 24);
					tCollectTxt.SetColor(0xb0842bff);
					
					mBgList.Add(tItemBg);
					
					//物品Icon
					RgSprite tItemIcon = RgCreator.CreateSprite(tItemBg.tf, "externalNGUI/Atlas/Item/Item", tRes.icon, 0 , 0, tItemBg.Depth + 1);
					RgLabel tNumTxt = RgCreator.CreateText(tItemBg.tf,Dt.inst.dCode.g+"",45, -35, tItemBg.Depth + 2, 24,UIWidget.Pivot.Right);
					tNumTxt.SetColor(Color.blue);
					
					tCollectTxt.Text = MultiLanguage.inst.Format(tRes.name);
					
					for(int j = 0; j< 6;j++)
					{
						RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09",-50 + j* 20, 45, tItemBg.Depth + 2);
						RgSprite tYellStar= RgCreator.CreateSprite(tStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07",0, 0, tStar.Depth + 1);
						tYellStar.active = false;
						if (j < int.Parse(tRes.star))
						{
							tYellStar.active = true;
						}
					}
				}
				else if (i == 2)
				{
					// b holds the building id directly; zero means there is no building reward.
					if(Dt.inst.dCode.b != 0)
					{
						int tBuildId = Dt.inst.dCode.b;
						CONFIG_BUILD tConfigData = GetDataByID(tBuildId);
						//建筑背景
						if(tConfigData == null)
						{
							continue;
						}
						
						RgSprite tItemBg = RgCreator.CreateSprite(tInBg.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -260 + 130 * i, 20, tInBg.Depth +1);
						//建筑名称
						RgLabel tBuildeName = RgCreator.CreateText(tItemBg.tf, string.Empty, 0, -80, tItemBg.Depth + 1, 24);
						tBuildeName.SetColor(0xb0842bff);
						
						mBgList.Add(tItemBg);
						
						//建筑图片
						RgTexture tBuildIcon = RgCreator.CreateTexture(tItemBg.tf, "externalNGUI/Textures/Build/build_" + tBuildId, "build_" + tBuildId, 0, 0, tItemBg.Depth + 1);
						tBuildIcon.SetScale(0.25f);
						
						tBuildeName.Text = MultiLanguage.inst.Format(tConfigData.name);
					}
				}
				else if (i == 3)
				{
					// c is comma-separated. When it has a second field that is not "0", that field
					// is parsed as the item id shown; otherwise the first field is parsed as a
					// clothes id.
					if(Dt.inst.dCode.c.Split(',').Length > 1 && Dt.inst.dCode.c.Split(',')[1] != "0")
					{
						CONFIG_ITEM tConfigData = TableMgr.inst.GetItemData(int.Parse(Dt.inst.dCode.c.Split(',')[1]));
						//物品背景
						if (tConfigData == null)
						{
							continue;
						}
						
						RgSprite tItemBg = RgCreator.CreateSprite(tInBg.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -260 + 130 * i, 20, tInBg.Depth +1);
						//物品名称
						RgLabel tItemName = RgCreator.CreateText(tItemBg.tf, string.Empty, 0, -80, tItemBg.Depth + 1, 24);
						tItemName.SetColor(0xb0842bff);
						
						mBgList.Add(tItemBg);
						
						//物品icon
						RgSprite tItemIcon = RgCreator.CreateSprite(tItemBg.tf, "externalNGUI/Atlas/Item/Item" + tConfigData.iconteam, tConfigData.icon, 0, 0, tItemBg.Depth + 1);
						tItemIcon.SetScale(0.7f);
						
						tItemName.Text = MultiLanguage.inst.Format(tConfigData.name);
						for(int j = 0; j< 6;j++)
						{
							RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09",-50 + j* 20, 45, tItemBg.Depth + 2);
							RgSprite tYellStar= RgCreator.CreateSprite(tStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07",0, 0, tStar.Depth + 1);
							tYellStar.active = false;
							if (j < int.Parse(tConfigData.star))
							{
								tYellStar.active = true;
							}
						}
					}
					else
					{
						CONFIG_CLOTHES tCloData = TableMgr.inst.GetClothesData(int.Parse(Dt.inst.dCode.c.Split(',')[0]));
						//头像背景
						if(tCloData == null)
						{
							continue;
						}
						
						RgSprite tClothBg = RgCreator.CreateSprite(tInBg.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -260 + 130 * i, 20, tInBg.Depth +1);
						//皮肤名称
						RgLabel tClothName = RgCreator.CreateText(tClothBg.tf, string.Empty, 0, -80, tClothBg.Depth + 1, 24);
						tClothName.SetColor(0xb0842bff);
						
						mBgList.Add(tClothBg);
						
						//皮肤图像
						RgSprite tHeadIcon = RgCreator.CreateSprite(tClothBg.tf, "externalNGUI/Atlas/Head/Head" + tCloData.iconteam, tCloData.smallhead, 0, 0, tClothBg.Depth + 1);
						tHeadIcon.SetScale(0.7f);
						
						//徽标
						RgSprite tSetBadge = UtilUI.GetClothBadge(tClothBg.tf, tCloData.id, 10, 43, tClothBg.Depth + 2);

						
						tClothName.Text = MultiLanguage.inst.Format(tCloData.clothname);
					}
					

				}
				else if (i ==4 )
				{
					// t is read as "id,count". The slot is skipped if the item is unknown or the
					// count parses to 0, and the count text is shown as given.
					CONFIG_ITEM tItemData = TableMgr.inst.GetItemData(int.Parse(Dt.inst.dCode.t.Split(',')[0]));
					
					//物品背景
					if (tItemData == null  || (int.Parse(Dt.inst.dCode.t.Split(',')[1]) == 0))
					{
						continue;
					}
					
					RgSprite tItemBg = RgCreator.CreateSprite(tInBg.tf, "internalNGUI/Atlas/Base5/Base5", "mg_j3", -260 + 130 *i, 20, tInBg.Depth +1);
					//物品名称
					RgLabel tItemName = RgCreator.CreateText(tItemBg.tf, string.Empty, 0, -80, tItemBg.Depth + 1, 24);
					tItemName.SetColor(0xb0842bff);
					
					mBgList.Add(tItemBg);
					
					//物品icon
					RgSprite tItemIcon = RgCreator.CreateSprite(tItemBg.tf, "externalNGUI/Atlas/Item/Item" + tItemData.iconteam, tItemData.icon, 0, 0, tItemBg.Depth + 1);
					tItemIcon.SetScale(0.7f);
					
					tItemName.Text = MultiLanguage.inst.Format(tItemData.name);
					
					RgLabel tItemNumTxt = RgCreator.CreateText(tItemBg.tf,Dt.inst.dCode.t.Split(',')[1] ,45, -35, tItemBg.Depth + 2, 24,UIWidget.Pivot.Right);
					tItemNumTxt.SetColor(Color.blue);
					
					for(int j = 0; j< 6;j++)
					{
						RgSprite tStar = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card09",-50 + j* 20, 45, tItemBg.Depth + 2);
						RgSprite tYellStar= RgCreator.CreateSprite(tStar.tf, "internalNGUI/Atlas/Base2/Base2", "choose_card07",0, 0, tStar.Depth + 1);
						tYellStar.active = false;
						if (j < int.Parse(tItemData.star))
						{
							tYellStar.active = true;
						}
					}
				}

			}
			// Re-centres the built slots 130 apart around 0, overriding the -260+130*i set at
			// creation. With three slots, x becomes -130, 0 and 130.
			for(int i = 0;i < mBgList.Count;i++)
			{
				mBgList[i].SetPos(new Vector3(-65 * (mBgList.Count - 1) + i * 130,0,0),false);
			}
			
		}
		
		#region  //赠送建筑
		/// <summary>
		/// Linear search of the building table by id. It returns null when nothing matches, which
		/// makes GotAward skip slot 2.
		/// </summary>
		CONFIG_BUILD GetDataByID(int id)
		{
			foreach (CONFIG_BUILD bd in TableMgr.inst.BuildConfigArray.items)
			{
				if (bd.id == id)
				{
					return bd;
				}
			}
			return null;
		}
		#endregion
	}
}
