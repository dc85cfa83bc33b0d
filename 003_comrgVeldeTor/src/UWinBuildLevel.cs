/*
 * Builds and refreshes a building-upgrade panel with three parts: a cost box, two building
 * previews and an upgrade button. The cost box lists the coin requirement and each required item
 * with owned/needed counts. The previews show the current and next level's building art, and the
 * button asks for confirmation before sending the upgrade request. All values come from the shared
 * Dt.inst.dBInfo and Dt.inst.dCub state, and skins are picked by index from the
 * semicolon-separated buildskin list. Init must run first, because ShowMainInfo sets maxLevel and
 * creates mCostBg before AddLevelUpItem lays cost cells into it.
 */
using UnityEngine;
using obdelin;
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
	public class UWinBuildLevel : UWin
	{
		/// <summary>
		/// Root UI object used for the confirm dialog, the network call and the map-board check in
		/// UpdataLevelInfo.
		/// </summary>
		private UMain mRt;
		/// <summary>
		/// Rebuilt on each AddLevelUpItem call; index 0 is always the coin entry and items follow
		/// in dBInfo.ts order.
		/// </summary>
		private List<LevelCostItem> mLevelItemList = new List<LevelCostItem>();
		private List<RgSprite> mStarList = new List<RgSprite>();
		private RgContainer mShowEduCont;
		private RgContainer mLevelUpCont;
		private RgLabel mCurVolume;
		private RgLabel mLevelLabel;
		private RgSprite tLevelBtn;
		
		private RgTexture tBg1;
		private RgTexture tBg2;
		private RgSprite tMsgBg;
		
		private CONFIG_BUILD mBuildData;
		
		private CONFIG_ITEM mItem;
		private CONFIG_BUILDLV mBuildLvData;
		
		private CONFIG_RESOURCE mResData;
		/// <summary>
		/// Set from the Init argument and used only as the key into the board's mDicHadBuild; the
		/// config lookup uses dBInfo.i instead.
		/// </summary>
		public int mBid;
		public int mLevel;
		
		/// <summary>
		/// Set in ShowMainInfo to 12 for build ids 100001 and 300001 and to 8 for every other id;
		/// AddLevelUpItem and BuildTextureInfo compare the current level against it.
		/// </summary>
		public int maxLevel = 0;
		private RgSprite mCostBg;
		private RgSprite mBuildBg1;
		private RgSprite mBuildBg2;
		private RgLabel mLevelTxt1;
		private RgLabel mLevelTxt2;
		private RgTexture mBuildIcon1;
		private RgTexture mBuildIcon2;
		/// <summary>
		/// One container per cost entry, parented to mCostBg; all are destroyed and recreated on
		/// each refresh.
		/// </summary>
		private List<RgContainer> mCostContList = new List<RgContainer>();
		public RgLabel mLevelMsg;
		public void Init(int bid,UMain _uMain)
		{
			base.Init(_uMain);
			mRt = _uMain;
			ShowMainInfo(bid,this);
		}
#region ShowMainInfo
		public void ShowMainInfo(int bid, RgContainer _cont)
		{
			mBid = bid;
			mBuildData = GetBuildDataByID(Dt.inst.dBInfo.i);
			mLevel = Dt.inst.dBInfo.l;
			if(mBuildData.id==100001||mBuildData.id==300001)
			{
				maxLevel = 12;
			}
			else
			{
				maxLevel = 8;
			}
			// Parented to the function window's current background one depth above it, so the cost
			// box and its children draw over that background.
			mCostBg = RgCreator.CreateSprite
				(
					UMain.mr.uWinBuildFunction.mCurBg.tf,
					"internalNGUI/Atlas/Base5/Base5",
					"buildfunc_11",
					-260,0,
					UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
					UIWidget.Pivot.Center
					);
			
			mCostBg.SetStyle(UIBasicSprite.Type.Sliced);
			mCostBg.SetWH(260, 350);
			
			RgLabel tStarTxt = RgCreator.CreateText
				(
					mCostBg.tf,
					"升级条件:",
					-70,
					140,
					mCostBg.Depth+1,
					20,
					UIWidget.Pivot.Center
					);
			tStarTxt.SetColor((uint)168<<24|0x581DFF);
			
			tLevelBtn = RgCreator.CreateSprite
				(
					UMain.mr.uWinBuildFunction.mCurBg.tf,
					"internalNGUI/Atlas/Base/Base",
					"redBtn_bg",
					120,-136,
					UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
					UIWidget.Pivot.Center
					);
			RgLabel tLabelUgrade = RgCreator.CreateText
				(
					tLevelBtn.tf,
					"升级",
					0,0,
					tLevelBtn.Depth+1,
					28,
					UIWidget.Pivot.Center
					);
			tLabelUgrade.SetSpacling(10,0);
			// The button only opens the confirmation dialog; the request is sent from
			// ConfirmLevel.
			tLevelBtn.GetEventLis().onClick += OnClickLvUp;
			
			
			// Order matters: AddLevelUpItem needs maxLevel and mCostBg, both set above.
			AddLevelUpItem();
			BuildTextureInfo();
		}
		#endregion
#region ByBuildTexture
		private void BuildTextureInfo()
		{
			// At or above the cap, no two-level preview is built and the single max-level view is
			// shown instead.
			if(mLevel < maxLevel)
			{
				mLevelMsg = RgCreator.CreateText
						(
							UMain.mr.uWinBuildFunction.mCurBg.tf,
							"升级预览",
							-60,140,
							UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
							24,
							UIWidget.Pivot.Center
						);
				mLevelMsg.SetColor(Color.black);
				// Entry mLevel-1 is the current level's skin and entry mLevel (used below) is the
				// next one, so the level must be at least 1 and the list must hold at least
				// mLevel+1 entries; at level 3 entries 2 and 3 are used.
				string _buildSkinName1 = mBuildData.buildskin.Split(new char[]{';'})[mLevel-1];
				mBuildBg1 = RgCreator.CreateSprite
					(
						UMain.mr.uWinBuildFunction.mCurBg.tf,
						"internalNGUI/Atlas/Base5/Base5",
						"buildfunc_07",
						10,10,
						UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
						UIWidget.Pivot.Center
						);

				mLevelTxt1 = RgCreator.CreateText
					(
						mBuildBg1.tf,
						"lv."+mLevel,
						65,85,
						mBuildBg1.Depth+1,
						20,
						UIWidget.Pivot.Center
						);
				mLevelTxt1.RZ = -32;
				mBuildIcon1 = RgCreator.CreateTexture 
					(//建筑
						mBuildBg1.tf,
						"externalNGUI/Textures/Build/"+_buildSkinName1,
						_buildSkinName1,
						0,-5,
						mBuildBg1.Depth+1,
						UIWidget.Pivot.Center,
						false
						);
				// The icon size from config is parsed and scaled by 0.85; build 100001 then
				// overrides it with a fixed 0.25.
				mBuildIcon1.SetScale((float)UtilG.ConvertToFloat(mBuildData.iconsize)*0.85f);
				if(mBuildData.id==100001)
				{
					mBuildIcon1.SetScale(0.25f);
				}
				string _buildSkinName2 = mBuildData.buildskin.Split(new char[]{';'})[mLevel];
				mBuildBg2 = RgCreator.CreateSprite
					(
						UMain.mr.uWinBuildFunction.mCurBg.tf,
						"internalNGUI/Atlas/Base5/Base5",
						"buildfunc_08",
						270,10,
						UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
						UIWidget.Pivot.Center
						);

				mLevelTxt2 = RgCreator.CreateText
					(
						mBuildBg2.tf,
						"lv."+(mLevel+1),
						75,85,
						mBuildBg2.Depth+1,
						20,
						UIWidget.Pivot.Center
						);
				mLevelTxt2.RZ = -32;
				mBuildIcon2 = RgCreator.CreateTexture 
					(//建筑
						mBuildBg2.tf,
						"externalNGUI/Textures/Build/"+_buildSkinName2,
						_buildSkinName2,
						0,-5,
						mBuildBg2.Depth+1,
						UIWidget.Pivot.Center,
						false
						);
				mBuildIcon2.SetScale((float)UtilG.ConvertToFloat(mBuildData.iconsize)*0.85f);
				if(mBuildData.id==100001)
				{
					mBuildIcon2.SetScale(0.25f);
				}
			}
			else
			{
				MaxLevelTextureInfo(); 
			}
		}
#endregion
		
#region 最高级外形
		private void MaxLevelTextureInfo()
		{
			// Removes the left preview, the preview caption, the upgrade button and the cost box,
			// leaving one centered preview plus a max-level badge.
			if(mBuildBg1!=null)
			{
				mBuildBg1 = UtilG.Destory<RgSprite>(mBuildBg1);
			}
			if(mLevelMsg!=null)
			{
				mLevelMsg = UtilG.Destory<RgLabel>(mLevelMsg);
			}
			if(tLevelBtn!=null)
			{
				tLevelBtn=UtilG.Destory<RgSprite>(tLevelBtn);
			}
			if(mCostBg!=null)
			{
				mCostBg=UtilG.Destory<RgSprite>(mCostBg);
			}
			// With no right preview yet (the panel opened at the cap), one is built showing the
			// current level with skin entry mLevel-1; otherwise the existing one is reused and
			// moved to (0,-40) with its art and label unchanged.
			if(mBuildBg2 == null)
			{
				string _buildSkinName1 = mBuildData.buildskin.Split(new char[]{';'})[mLevel-1];
				mBuildBg2 = RgCreator.CreateSprite
					(
						UMain.mr.uWinBuildFunction.mCurBg.tf,
						"internalNGUI/Atlas/Base5/Base5",
						"buildfunc_08",
						0,-40,
						UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
						UIWidget.Pivot.Center
						);
				
				mLevelTxt2 = RgCreator.CreateText
					(
						mBuildBg2.tf,
						"lv."+(mLevel),
						75,85,
						mBuildBg2.Depth+1,
						20,
						UIWidget.Pivot.Center
						);
				mLevelTxt2.RZ = -32;
				mBuildIcon2 = RgCreator.CreateTexture 
					(//建筑
						mBuildBg2.tf,
						"externalNGUI/Textures/Build/"+_buildSkinName1,
						_buildSkinName1,
						0,-5,
						mBuildBg2.Depth+1,
						UIWidget.Pivot.Center,
						false
						);
				mBuildIcon2.SetScale((float)UtilG.ConvertToFloat(mBuildData.iconsize)*0.85f);
				if(mBuildData.id==100001)
				{
					mBuildIcon2.SetScale(0.25f);
				}
			}
			else
			{
				mBuildBg2.X = 0;
				mBuildBg2.Y = -40;
			}
			RgSprite mLabelMax =RgCreator.CreateSprite
				(
					UMain.mr.uWinBuildFunction.mCurBg.tf,
					"internalNGUI/Atlas/Base5/Base5",
					"buildfunc_20",
					198,110,
					UMain.mr.uWinBuildFunction.mCurBg.Depth+1,
					UIWidget.Pivot.Center
					);
		}
#endregion
		
		public void UpdataLevelInfo()
		{
			// The cost cells are rebuilt first against maxLevel from ShowMainInfo; the cap is
			// recomputed locally with the same rule.
			AddLevelUpItem();
			int _levelMax;
			if(mBuildData.id==100001||mBuildData.id==300001)
			{
				_levelMax = 12;
			}
			else
			{
				_levelMax = 8;
			}
			if(Dt.inst.dBInfo.l < _levelMax)
			{
				// mLevel is refreshed only below the cap, and this branch needs mBuildBg1,
				// mBuildBg2 and both labels, which exist only if BuildTextureInfo ran below the
				// cap.
				mLevel = Dt.inst.dBInfo.l;
				mBuildIcon1 = UtilG.Destory<RgTexture>(mBuildIcon1);
				string _buildSkinName1 = mBuildData.buildskin.Split(new char[]{';'})[mLevel-1];
				mBuildIcon1 = RgCreator.CreateTexture 
					(//建筑
						mBuildBg1.tf,
						"externalNGUI/Textures/Build/"+_buildSkinName1,
						_buildSkinName1,
						0,-5,
						mBuildBg1.Depth+1,
						UIWidget.Pivot.Center,
						false
						);
				mBuildIcon1.SetScale((float)UtilG.ConvertToFloat(mBuildData.iconsize)*0.85f);
				if(mBuildData.id==100001)
				{
					mBuildIcon1.SetScale(0.25f);
				}
				mLevelTxt1.Text = "lv."+mLevel;
				mBuildIcon2 = UtilG.Destory<RgTexture>(mBuildIcon2);
				string _buildSkinName2 = mBuildData.buildskin.Split(new char[]{';'})[mLevel];
				mBuildIcon2 = RgCreator.CreateTexture 
					(//建筑
						mBuildBg2.tf,
						"externalNGUI/Textures/Build/"+_buildSkinName2,
						_buildSkinName2,
						0,-5,
						mBuildBg2.Depth+1,
						UIWidget.Pivot.Center,
						false
						);
				mBuildIcon2.SetScale((float)UtilG.ConvertToFloat(mBuildData.iconsize)*0.85f);
				if(mBuildData.id==100001)
				{
					mBuildIcon2.SetScale(0.25f);
				}
				mLevelTxt2.Text = "lv."+(mLevel+1);
			}
			else
			{
				MaxLevelTextureInfo();
			}
			#region 升级刷新地图
			if(mRt.newBoard!=null)
			{
				// The board building's level is advanced by one per call, capped at _levelMax,
				// rather than copied from dBInfo.
				Build _build = UMain.mr.newBoard.mDicHadBuild[mBid];
				if(_build.mLevel < _levelMax)
				{
					_build.mLevel ++;
				}
				// Skin source priority is lvbuildbot, then buildskin, then "build_" plus the id;
				// at board level 4 the fourth list entry is used.
				if(!string.IsNullOrEmpty(_build.mData.lvbuildbot))
				{
					_build.mBuildSkinName = _build.mData.lvbuildbot.Split(new char[]{';'})[_build.mLevel-1];
				}
				else if(!string.IsNullOrEmpty(_build.mData.buildskin))
				{
					_build.mBuildSkinName = _build.mData.buildskin.Split(new char[]{';'})[_build.mLevel-1];
				}
				else
				{
					_build.mBuildSkinName = "build_"+_build.mId;
				}
				_build.AddBuildPng();
				_build.mBuild.Depth = _build.mBuildDepth;
				// Depth is re-applied through SetBuildDepth only for buildings whose road value is
				// not 1.
				if(_build.mData.road != 1)
				{
					_build.SetBuildDepth(_build.mBuildDepth);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Linear scan over the build table that returns the first row with a matching id, or null
		/// when none matches.
		/// </summary>
		public CONFIG_BUILD GetBuildDataByID(int _id)
		{
			CONFIG_BUILD data = null;
			foreach (CONFIG_BUILD _data in TableMgr.inst.BuildConfigArray.items)
			{
				if (_data.id == _id)
				{
					data = _data;
					break;
				}
			}
			return data;
		}
#region AddLevelUpItem
		private void AddLevelUpItem()
		{
			// At the cap, nothing is rebuilt and any existing cells stay as they are.
			if(Dt.inst.dBInfo.l < maxLevel)
			{
				mLevelItemList.Clear();
				
				// Old containers are destroyed first so repeated refreshes do not stack duplicate
				// cells.
				for(int i=0;i<mCostContList.Count;i++)
				{
					mCostContList[i] = UtilG.Destory<RgContainer>(mCostContList[i]);
				}
				mCostContList.Clear();
				LevelCostItem tmpCostMoney = new LevelCostItem();
				tmpCostMoney.itemIndex = 0;
				mLevelItemList.Add(tmpCostMoney);
				tmpCostMoney.itemIconName = "silver";
				tmpCostMoney.itemIconTeam = string.Empty;
				tmpCostMoney.itemName = "金币";
				// The needed coin amount comes from dBInfo.c cast to int, and the owned amount
				// from dCub.s.
				tmpCostMoney.itemNeedNum = (int)Dt.inst.dBInfo.c;
				tmpCostMoney.itemNum = Dt.inst.dCub.s;
				// With a null or empty ts list, only the coin entry is shown.
				if(Dt.inst.dBInfo.ts!=null&&Dt.inst.dBInfo.ts.Count!=0)
				{
					for(int i=0;i<Dt.inst.dBInfo.ts.Count;i++)
					{
						LevelCostItem tmpCost = new LevelCostItem();
						mLevelItemList.Add(tmpCost);
						tmpCost.itemIndex = i+1;
						tmpCost.itemData = TableMgr.inst.GetItemData(Dt.inst.dBInfo.ts[i].i);
						tmpCost.itemIconName = tmpCost.itemData.icon;
						tmpCost.itemIconTeam = tmpCost.itemData.iconteam;
						tmpCost.itemName = MultiLanguage.inst.Format(tmpCost.itemData.name);
						tmpCost.itemNeedNum = Dt.inst.dBInfo.ts[i].t;
						tmpCost.itemNum = Dt.inst.dBInfo.ts[i].n;
					}
				}
				List<CostItemIcon> tmpIconList = new List<CostItemIcon>();
				
				for(int i=0;i<mLevelItemList.Count;i++)
				{
					// Cells form a two-column grid: index 0 at (-60,40), 1 at (60,40), 2 at
					// (-60,-110), and so on.
					RgContainer tTitleCont =RgCreator.CreateContainer
						(
							mCostBg.tf,
							"tCont",
							-60+120*(i%2),
							40-150*(i/2),
							3
						);
					mCostContList.Add(tTitleCont);
					CostItemIcon costIcon = new CostItemIcon();
					tmpIconList.Add(costIcon); 
					costIcon.itemIcon = RgCreator.CreateSprite
						(
							tTitleCont.tf,
							"externalNGUI/Atlas/Item/Item"+mLevelItemList[i].itemIconTeam,
							mLevelItemList[i].itemIconName,
							0,20,
							mCostBg.Depth+1,
							UIWidget.Pivot.Center
						);
					RgLabel tCostMoney = RgCreator.CreateText
						(
							costIcon.itemIcon.tf,
							mLevelItemList[i].itemNum +"/"+ mLevelItemList[i].itemNeedNum,
							0,-57,
							costIcon.itemIcon.Depth+1,
							16,
							UIWidget.Pivot.Center
						);
					// An owned count equal to the need counts as met and gets the first color.
					if(mLevelItemList[i].itemNum >= mLevelItemList[i].itemNeedNum)
					{
						tCostMoney.SetColor((uint)123<<24|0x4D36FF);
					}
					else
					{
						tCostMoney.SetColor((uint)255<<24|0x2F2FFF);
					}
					RgLabel tExchangeLabel = RgCreator.CreateText
						(
							costIcon.itemIcon.tf,
							mLevelItemList[i].itemName,
							0,50,
							costIcon.itemIcon.Depth+1,
							18,
							UIWidget.Pivot.Center
						);
					tExchangeLabel.SetColor((uint)181<<24|0x8441FF);
					
					// Item entries, unlike the coin, get a smaller icon with labels moved outward
					// and enlarged.
					if(mLevelItemList[i].itemIconName!="silver")
					{
						costIcon.itemIcon.SetScale(0.7f);
						tCostMoney.Y = -80;
						tCostMoney.FontSize = 24;
						tExchangeLabel.Y = 74;
						tExchangeLabel.FontSize = 25;
					}
					// Only item entries open an info popup on click; costIcon is declared inside
					// the loop, so each handler captures its own entry.
					if(i > 0)
					{
						costIcon.itemData = mLevelItemList[i].itemData;
						costIcon.itemIcon.GetEventLis(true).onClick += delegate(GameObject a) {
						UWinTool.CreatItemInfo(UMain.mr.uWinBuildFunction.mCont,costIcon.itemData.name, costIcon.itemData.drop,true,0);
						};
					}
				}
			}
			else
			{
				Debug.Log("已满级!!!");
			}
		}
#endregion
		private void OnClickLvUp(GameObject go)
		{
			Debug.Log("点击升级===============================");

			UWinTool.ConfirmWinNew (mRt, "建筑升级", "建筑升级会减少单位产品的生产时间, 同时改变建筑外形。是否进行建筑升级？",
			                       ConfirmLevel, false, "确定", "", "", "取消", 0, "建筑升级材料可在传送门中获取。");
		}
		private void ConfirmLevel()
		{
			// Sends the upgrade action with key b8 and the bid from dBInfo; nothing local changes
			// here, and the display is refreshed only through UpdataLevelInfo.
			RgNetwork.SendHttp(mRt,"action","&key=b8&a="+Dt.inst.dBInfo.bid,8);
		}

	}

	/// <summary>
	/// One row of the cost box; itemData stays null for the coin entry at index 0.
	/// </summary>
	public class LevelCostItem
	{
		public string itemIconTeam;
		public string itemIconName;
		public string itemName;
		public int itemNeedNum;
		public long itemNum;
		public CONFIG_ITEM itemData;
		public int itemIndex;
	}
	public class CostItemIcon
	{
		public RgSprite itemIcon;
		public CONFIG_ITEM itemData;
	}
}
