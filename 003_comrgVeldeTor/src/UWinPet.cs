/*
 * Builds a slide-in shop panel for the pet or toy shop type and sends the player's choices to the
 * server as HTTP action requests. Init records the shop type and has ShowPets build a cover layer,
 * background, close, refresh and action buttons, a countdown label and three selection buttons on
 * a new container. Clicking a selection button runs ClickMenu, which turns the button's index into
 * petID or dollID according to m_shopType. The action buttons then send the stored ID. Closing
 * destroys the container held in mShowPetsCont.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.rg.VeldeTor;

namespace com.rg.VeldeTor
{
	/// <summary>
	/// Win菜单界面
	/// </summary>
	public class UWinPet : UWin
	{
		UMain mRt;
		RgContainer cont;
		RgLabel tTxtInter; //购买宠物界面的文字介绍
		RgLabel tTxtName;
		RgLabel tTxtNameInfo;
		RgContainer creatCoinContainer;
		RgSprite goldIcon;
		RgLabel tPetInfo;
		RgLabel tTxtNeed_Gem;

		/// <summary>
		/// Equals the ID that selection index 0 yields in ClickMenu, so an action sent before any
		/// selection uses 2004.
		/// </summary>
		private int petID = 2004;
		/// <summary>
		/// Same default as index 0 of the toy selection (0 + 1001).
		/// </summary>
		private int dollID = 1001;
		public int mCurGetPetID = 2004 ;
		public enum ShopType
		{
			PET_VALUE = 1,
			TOY_VALUE = 2,
			MATERIAL_VALUE = 3,
			HORCRUX_VALUE = 5,
			EQUIPMENT_VALUE = 4,
			Nothing = 0,
		}
		/// <summary>
		/// A new enum value is 0, which is Nothing, so ClickMenu changes no ID until Init assigns
		/// the real type.
		/// </summary>
		public ShopType m_shopType = new ShopType();
		public enum EarningType
		{
			EXPERIENCE_VALUE = 1,
			GOLD_VALUE = 2,
			Nothing = 0,
		}
		/// <summary>
		/// Starts as Nothing (0), like m_shopType.
		/// </summary>
		public EarningType m_earningType = new EarningType();
		Actor mActor;
		int itemID_SI;
		public List<Vector2> npcPos = new List<Vector2>();
		public RgContainer mShowPetsCont;    //商店界面根容器

		

		/// <summary>
		/// 入口
		/// </summary>
		public void Init(UMain _uMain,ShopType type)
		{
			mRt = _uMain;
			// The UMain root is passed as the parent container. m_shopType is set afterwards,
			// which works because ClickMenu reads it only when a button is clicked.
			ShowPets(mRt,type);
			m_shopType = type;
		}

		//宠物商店界面
		public void ShowPets(RgContainer _cont, ShopType shopType)
		{
			// Every call creates a fresh container, and cont and mShowPetsCont both refer to it.
			mShowPetsCont = RgCreator.CreateContainer(_cont, "mShowPetsCont", 0, 0, 0);
			cont = mShowPetsCont;
			mShowPetsCont.SetPanel().depth = 3;
			UtilUI.CreateCoverLayer(mShowPetsCont, 255u, 0.5f);
			RgTexture _bg = RgCreator.CreateTexture(mShowPetsCont, "externalNGUI/Textures/bg_01", "bg_01", 0, 0, 1, UIWidget.Pivot.Center);
			RgSprite _wdm = RgCreator.CreateSprite(mShowPetsCont, "internalNGUI/Atlas/Base/Base", "bg_27", 0, -5, 2);
			_wdm.SetStyle(UIBasicSprite.Type.Sliced);
			_wdm.SetWH(640, 240);
			//关闭按钮
			RgSprite _bt1 = RgCreator.CreateSprite(mShowPetsCont, "internalNGUI/Atlas/Base/Base", "btn1_big", -160, -190, 2);
			RgLabel _t1 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("454"), -160, -190, 3, 40, UIWidget.Pivot.Center, true);
			_t1.SetOutline(913678591u, 2, 2);
			_bt1.SetStyle(UIBasicSprite.Type.Sliced);
			_bt1.SetWH(204, 78);
			_t1.SetOutline(913678591u, 2, 2);
			RgSprite _bt3 = RgCreator.CreateSprite(mShowPetsCont, "internalNGUI/Atlas/Base/Base", "btn2_0", 240, 155, 2);
			RgLabel _t3 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("459"), 240, 155, 3, 25, UIWidget.Pivot.Center, true);
			_bt3.SetWH(115, 50);
			RgLabel _txt = RgCreator.CreateText(mShowPetsCont, string.Empty, 240, 210, 2, 25, UIWidget.Pivot.Center, true);
			// The countdown is given 2000 and this label, which shows its text above the refresh
			// button.
			UtilUI.CountDown(mShowPetsCont, 2000, _txt);
			_txt.SetColor(2610402303u);
			RgSprite _bt4 = RgCreator.CreateSprite(mShowPetsCont, "internalNGUI/Atlas/Base/Base", "btn_04", 160, -190, 2);
			//创建3个选择按钮
			for (int i = 0; i < 3; i++)
			{
				// The x positions step by 150, giving -200, -50 and 100 for i = 0, 1 and 2.
				RgSprite _bt = RgCreator.CreateSprite(mShowPetsCont, "internalNGUI/Atlas/Base/Base", "magic_01", -200 + i * 150, 180, 2);
				var _lis = _bt.GetEventLis();
				// The loop index is stored on the listener so ClickMenu can tell which of the
				// three buttons was pressed.
				_lis.parameter = i;
				_lis.onClick += ClickMenu;
			}
			// Only the pet and toy types get info labels, click handlers on the close, refresh and
			// action buttons, and the slide-in. Any other type leaves those three buttons without
			// actions.
			if (shopType == ShopType.PET_VALUE)
			{
				string _name = string.Empty;
				string _petInfo = string.Empty;
				string _petNeedGem = string.Empty;
				tTxtInter = RgCreator.CreateText(mShowPetsCont, _name, -275, 55, 3, 25, UIWidget.Pivot.Left, true);

				RgLabel _txt1 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("817"), -275, -30, 3, 25, UIWidget.Pivot.Left, true);
				tPetInfo = RgCreator.CreateText(mShowPetsCont, _petInfo, -200, -30, 3, 20, UIWidget.Pivot.Left, true);
                _txt1.SetColor(3797319167u);
				tPetInfo.SetColor(909256959u);
				RgLabel _txt3 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("818"), -275, -80, 3, 25, UIWidget.Pivot.Left, true);
				_txt3.SetColor(3797319167u);
				// The value label is offset by the caption's width so it begins right after the
				// caption text.
				tTxtNeed_Gem = RgCreator.CreateText(mShowPetsCont, _petNeedGem, -275 + _txt3.Width, -82, 3, 20, UIWidget.Pivot.Left, true);
				tTxtNeed_Gem.SetColor(909256959u);
				RgLabel _t2 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("458"), 160, -190, 3, 40, UIWidget.Pivot.Center, true);
				#region 按钮添加点击事件
				_bt1.GetEventLis().onClick += (_go) =>
				{
					Debug.Log("关闭了 ============");
					CloseWin(_go);
				};
				_bt4.GetEventLis().onClick += (_go) =>
				{
					Debug.Log("放风了============");
					// Sends key c1 with the currently selected petID, then closes the window.
					RgNetwork.SendHttp(UMain.mr, "action", "&key=c1&a=" + petID, 1);
					CloseWin(_go);
				};
				_bt3.GetEventLis().onClick += (_go) =>
				{
					// Refresh sends the shop type as its integer, which is 1 for the pet shop.
					RgNetwork.SendHttp(UMain.mr, "action", "&key=c2&a=" + (int)shopType, 1);
					Debug.Log("请求刷新============");
				};
				#endregion
				
				// Places the panel at y = 600 before the tween call, so it appears to slide in
				// over 0.5.
				mShowPetsCont.SetPos(new Vector3(0, 600f, 0));
				mShowPetsCont.SetTweenPos(0, -600f, 0.5f);
			}
			else if (shopType == ShopType.TOY_VALUE)
			{
				string _name = string.Empty;
				string _petInfo = string.Empty;
				string _petNeedGem = string.Empty;
				tTxtInter = RgCreator.CreateText(mShowPetsCont, _name, -275, 55, 3, 25, UIWidget.Pivot.Left, true);
				tTxtInter.SetMaxWidth(600);
				tTxtInter.SetSpacling(1, 10);
				RgLabel _txt1 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("817"), -275, -30, 3, 25, UIWidget.Pivot.Left, true);
				tPetInfo = RgCreator.CreateText (mShowPetsCont, _petInfo, -200, -30, 3, 20, UIWidget.Pivot.Left, true);
				_txt1.SetColor(3797319167u);
				tPetInfo.SetColor(909256959u);
				RgLabel _txt3 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("818"), -275, -80, 3, 25, UIWidget.Pivot.Left, true);
				_txt3.SetColor(3797319167u);
				tTxtNeed_Gem = RgCreator.CreateText(mShowPetsCont, _petNeedGem, -275 + _txt3.Width, -82, 3, 20, UIWidget.Pivot.Left, true);
				tTxtNeed_Gem.SetColor(909256959u);
				RgLabel _t2 = RgCreator.CreateText(mShowPetsCont, MultiLanguage.inst.Format("576"), 160, -190, 3, 40, UIWidget.Pivot.Center, true);
				#region 按钮添加点击事件
				_bt1.GetEventLis().onClick += (_go) =>
				{
						Debug.Log("关闭了 ============");
						// The toy close button destroys the container directly and stores the
						// returned value back into the field.
						mShowPetsCont = UtilG.Destory(mShowPetsCont);
				};
				_bt4.GetEventLis().onClick += (_go) =>
				{
						//给服务器发请求
						Debug.Log("请求购买============");
						// Sends key c4 with the selected dollID and leaves the panel open.
						RgNetwork.SendHttp(UMain.mr, "action", "&key=c4&a=" + dollID, 1);
				};
				_bt3.GetEventLis().onClick += (_go) =>
				{
						Debug.Log("shopType:" + shopType);
						RgNetwork.SendHttp(UMain.mr, "action", "&key=c2&a=" + (int)shopType, 1);
						Debug.Log("请求刷新============");
				};
				#endregion
				mShowPetsCont.SetPos(new Vector3(0, 600f, 0));
				mShowPetsCont.SetTweenPos(0, -600f, 0.5f);
			}
		}


		public override void CloseWin(GameObject _go)
		{
			base.CloseWin(_go);
			// Runs the base close first, then destroys the panel and stores the returned value in
			// the field.
			mShowPetsCont = UtilG.Destory(mShowPetsCont);
		}

		public void CreatActorPet()
		{
			
		}


		/// <summary>
		/// 销毁Actor
		/// </summary>
		public void DestoryActorAndCoin()
		{
			// Uses petID, so it removes the actor for whichever pet is currently selected.
			ActorManager.inst.DestoryActor(petID);
			goldIcon = UtilG.Destory(goldIcon);
		}
		/// <summary>
		/// ui层点击事件(点击对应的选项,记录选中的ID)
		/// </summary>
		/// <param name="_go"></param>
		void ClickMenu(GameObject _go)
		{
			if (m_shopType == ShopType.PET_VALUE)
			{
				// Listener parameter 0 to 2 maps to 2004 to 2006. For example, the middle button
				// (1) gives 2005.
				petID = (int)RgView.GetListener(_go).parameter + 2004;
			}
			else if (m_shopType == ShopType.TOY_VALUE)
			{
				// Parameter 0 to 2 maps to 1001 to 1003.
				dollID = (int)RgView.GetListener(_go).parameter + 1001;
				Debug.Log("dollID:" + dollID);
			}
		}
	}
}
