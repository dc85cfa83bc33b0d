/*
 * Builds and refreshes the head-up info strip shown over a home screen, either the player's own or
 * a friend's, chosen by the flag passed to Init. Init records the owning UMain and calls
 * AddStatic, which builds every sprite, label and click handler from the data held in Dt.inst. In
 * friend mode AddStatic stops after the avatar, name, level and experience bar, so the bag, gem,
 * gold and menu fields stay null, and the Update methods check for that. Later refreshes go
 * through UpdateInfo; gold and gem changes count up on screen through NumChange and the SetNum
 * coroutine, which re-reads the live value through ChekNum. SetUEIn and SetUEOut slide the strip
 * and the menu buttons onscreen and offscreen.
 */
#define ASSERTS_UNITY
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace com.rg.VeldeTor
{
	public class UHomeInfo:UWin
	{ //////////////////////////////////////////////////////////////////

		/// <summary>
		/// Resource kinds that ChekNum can read back from Dt.inst.dCub; NumChange animates only
		/// Gold and Gem.
		/// </summary>
		public enum ResType
		{
			Gold=0,
			Gem=1,
			Energy=2,
			EXP=3,
		}
		///////////////////////////////////////////////////////////////////////////
		/// 
		public 		UMain					mRt;
		public 		RgContainer				mHomeInfoCont;
		public bool IsAskFriend;
		public List<RgSprite> redHeartItem=new List<RgSprite>();
		public List<RgSprite> blackHeartItem=new List<RgSprite>();
		public List<int> keyList =new List<int>();

		public RgSprite tIconExp;
		public int m_Bid;
		/// <summary>
		/// Effects keyed by building id; RemoveHomeEffectEvent and RemoveFriendEffectEvent index
		/// these with m_Bid.
		/// </summary>
		public Dictionary<int,Effect> mMyHomeEffectItem=new Dictionary<int, Effect>();
		public Dictionary<int,Effect> mFriendEffectItem=new Dictionary<int, Effect>();

		/// <summary>
		/// -1 marks a value that has not been shown yet, so the first UpdateGold or UpdateGem just
		/// writes the number instead of animating from it.
		/// </summary>
		public double mNowGold = -1;
		public int mNowGem = -1;
		public int mNowExp = -1;
		public int mNowEnergy = -1;

		public RgSprite					tBgHead;
		
		public RgSprite					tIconGoldBg;
		public RgSprite					tIconGemBg;
		public RgSprite					tIconEnergyBg;
		/////////////////////////////////////////////////////////////////////
		public RgContainer				mNInfoCont;
		
		public RgLabel					mBagResTxt;
		
		public RgLabel					mBagItemTxt;
		
		public RgLabel					mExpTxt;
		
		private RgLabel					mLvTxt;
		
		public RgLabel					mGoldTxt;
		
		public RgLabel					mGemTxt;
		
		private RgLabel					mEnergyTxt;
		
		public RgSprite					tExpIcon;
		
		public RgSprite					tGoldIcon;
		
		public RgSprite					tGemIcon;
		
		public RgSprite					tMenuSet;
		
		public RgSprite					tMenuMail;
		
		public RgSprite					tMenuPhoto;
		
		public RgSprite					tMenuExchange;
		
		public RgLabel					mTextName;
		
		private float					mCurEnergyCountDown;
		
		private int						mCurEnergy;
		
		private int						mMaxEnergy;
		
		private string					mEnergyStr;

		public RgSprite				mNewMailSign;
		/// <summary>
		/// Running count-up tasks, one per currency, so that repeated updates do not start
		/// overlapping coroutines on the same label.
		/// </summary>
		private ITask RunGoldTask;
		private ITask RunGemTask;
		public 		ITask				mRunCDTask;
		/// <summary>
		/// Records which currency OpenAddMoney was last opened for: true for gold, false for gem.
		/// </summary>
		public bool mIsAddCoin;

		public bool mIsHasExchange=false;   //假设 默认没有活动

		/// <summary>
		/// The strip is built before IsAskFriend is stored, so AddStatic relies on its own
		/// parameter rather than the field.
		/// </summary>
		public void Init(UMain _uMain,bool isFriend)
		{
			mRt					= _uMain;
			AddStatic(isFriend);
			this.IsAskFriend=isFriend;
		}


		private void AddStatic(bool isFriend)
		{///////////////////////////////////////////////////////////////////////////
			
			// Any container from an earlier build is passed to UtilG.Destory and the result
			// replaces the field, so calling Init again rebuilds the strip rather than stacking a
			// second one.
			mHomeInfoCont 		= UtilG.Destory<RgContainer>(mHomeInfoCont);
			
			mHomeInfoCont 		= RgCreator.CreateContainer(this,"mHomeInfoCont",0,0,0,0);
			
			mHomeInfoCont.Depth	= 1500;
			
			/////////////////////////////////////NInfo///////////////////////////////////////////////////
			mNInfoCont			= RgCreator.CreateContainer(mHomeInfoCont,"mNInfoCont",0,255,1);
			
			RgSprite	tBg		= RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base2/Base2","NHomeInfo_hdbot",-375,-10,1);  //主页左上角的人脸图标后的背景板
			
			string tstr="";
			// Friend mode shows the friend's avatar, name and level from dFhome; otherwise the
			// player's own from dCub.
			if(isFriend){
				tstr=Dt.inst.dFhome.fimg.ToString();
			}else{
				tstr=Dt.inst.dCub.img.ToString();
			}
			tBgHead	= RgCreator.CreateSprite(tBg.tf,"externalNGUI/Atlas/RoundHead/RoundHead",tstr,-115,-1,tBg.Depth+1);  //主页左上角的人脸图片


			
			tstr="";
			if(isFriend){
				tstr=Dt.inst.dFhome.fname;
			}else{
				tstr=Dt.inst.dCub.nn;
			}
			this.mTextName=RgCreator.CreateText(tBg.tf,tstr,100f,28,tBg.Depth+1,20,UIWidget.Pivot.Center);//主页左上角的人脸图标后的字体
			

			// The avatar is clickable in both modes, but only the player's own home opens the
			// change-head window.
			tBgHead.GetEventLis(false,false,true).onClick +=
				(GameObject _go)=>{
					if(!isFriend){
						UMain.mr.UpdateWinChangeHead();
					}
				}
				;



			
			RgLabel	tlv		= RgCreator.CreateText(tBg.tf,"LV.",-28f,28,tBg.Depth+1,18, UIWidget.Pivot.Center);

			tlv.SetColor(664721151);
			
			tstr="";
			if(isFriend){
				tstr=Dt.inst.dFhome.flvl.ToString();
			}else{
				tstr=Dt.inst.dCub.l.ToString();
			}
			mLvTxt	= RgCreator.CreateText(tBg.tf,tstr,-12f,28,tBg.Depth+1,18,UIWidget.Pivot.Left);
			mLvTxt.SetColor(664721151);
			/////////////////////////////////////////////////////////////////////////////////////////////////////
			tExpIcon	= RgCreator.CreateSprite(tBg.tf,"internalNGUI/Atlas/Base5/Base5","exp_star",-17,4,tBg.Depth+3); //经验 球
			tIconExp = RgCreator.CreateSprite(tBg.tf,"internalNGUI/Atlas/Base5/Base5","exp_bg",-20,3,tBg.Depth+1,UIWidget.Pivot.Left);
			tIconExp.SetStyle(UIBasicSprite.Type.Sliced);
			// Experience is read as "current/max" and turned into a whole percentage, then scaled
			// to a 160-pixel bar; for "30/120" this gives 25 and a width of 40.
			int ExpWithNum=(int)((Dt.inst.dCub.e.Split('/')[0].ConvertToFloat()/Dt.inst.dCub.e.Split('/')[1].ConvertToFloat())*100);
			tIconExp.SetWH((int)(ExpWithNum.ConvertToFloat()/100f*160f),13);
			string[] exps=Dt.inst.dCub.e.Split('/');
			string exper=(int)(exps[0].ConvertToFloat()/exps[1].ConvertToFloat()*100)+"%";
			mExpTxt		= RgCreator.CreateText(tBg.tf,exper,60,2,tBg.Depth+4,20,UIWidget.Pivot.Center);
			// Stores the current experience before the friend check, so it is set in both modes.
			mNowExp=Dt.inst.dCub.e.Split('/')[0].ConvertToInt32();
			mExpTxt.SetOutline(2491439359,1,1);
			// A friend's home shows an empty bar and 0%; returning here skips every widget below,
			// leaving those fields null.
			if(isFriend){
				mExpTxt.Text="0%";
				tIconExp.SetWH(0,13);
				return;
			}






			RgSprite tBgEnergy	= RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base2/Base2","NHomeBotE",-70,25,1);          //物资容器


			
			RgSprite tResBag1	= RgCreator.CreateSprite(tBgEnergy.tf,"internalNGUI/Atlas/Base5/Base5","menu_bag01",-56,2,tBgEnergy.Depth+3);   //物资图标

			mBagResTxt			= RgCreator.CreateText(tBgEnergy.tf,Dt.inst.dCub.n1,16,-1,tBgEnergy.Depth+5,18);    //显示的物资数量
			mBagResTxt.SetOutline(2491439359,1,1);
		
			// Both bag buttons send the same "bag" request, differing only in the last argument, 3
			// here and 0 below.
			tBgEnergy.GetEventLis(true).onClick += (GameObject a)=>{
				Debug.Log("背包");
				RgNetwork.SendHttp(mRt,"bag","",3);  //刷新背包
			};
			
			
			RgSprite tBgExp		= RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base2/Base2","NHomeBotE",100,25,1);  //背包容器
			RgSprite tResBag2	= RgCreator.CreateSprite(tBgExp.tf,"internalNGUI/Atlas/Base5/Base5","menu_bag02",-56,2, tBgExp.Depth+3);  //建筑图标
			mBagItemTxt			= RgCreator.CreateText(tBgExp.tf,Dt.inst.dCub.n2,16,-1,tBgExp.Depth+5,18);  //建筑数量显示
			mBagItemTxt.SetOutline(2491439359,1,1);
			
			
			tBgExp.GetEventLis(true).onClick += (GameObject a)=>{
				Debug.Log("背包");
				RgNetwork.SendHttp(mRt,"bag","",0);
			};
			
			
			
			RgSprite tBgGem		= RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base2/Base2","NHomeBotG",290,25,1);     //自己人信息容器上部分 钻石容器

			tGemIcon	= RgCreator.CreateSprite(tBgGem.tf,"internalNGUI/Atlas/Base/Base","icon_gem",-65,0,tBgGem.Depth+1);  //容器钻石图标
			
			RgSprite tAddGem	= RgCreator.CreateSprite(tBgGem.tf,"internalNGUI/Atlas/Base/Base","jh_1", 63, 0,tBgGem.Depth+1);   //钻石加号
			
			
			tBgGem.GetEventLis(true).onClick += (GameObject a)=>{
				Debug.Log("购买钻石");
				// A tp19 value of 9 blocks gem purchase and shows a prompt instead; any other
				// value opens the gem window.
				if(Dt.inst.dCbb.tp19 != 9)
				{
					OpenAddMoney(false);
				}
				else
				{
					UWinTool.ShowTextPrompt(mRt ,"支付功能尚未开启");
				}
			};
			
			mGemTxt		= RgCreator.CreateText(tBgGem.tf,Dt.inst.dCub.g.ToString(),46,0,tBgGem.Depth+1,20,UIWidget.Pivot.Right);     //钻石数量
			
			mGemTxt.SetColor(4252671231);   //显示的资源颜色
			
			
			
			// Seeding mNowGem and mNowGold here lets the next UpdateGem or UpdateGold animate from
			// the value just displayed.
			mNowGem = Dt.inst.dCub.g;
			mGemTxt.SetOutline(690563583,1,1);   //显示的资源的边框
			
			
			
			RgSprite tBgGold	= RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base2/Base2","NHomeBotG",480,25,1);  //右侧 黄金容器
			
			tGoldIcon	= RgCreator.CreateSprite(tBgGold.tf,"internalNGUI/Atlas/Base/Base","gold",-75,0,tBgGold.Depth+1); //金币图标
			
			
			RgSprite tAddGold	= RgCreator.CreateSprite(tBgGold.tf,"internalNGUI/Atlas/Base/Base","jh_1", 63,0,tBgGold.Depth+1); //金币加号
			
			
			
			tBgGold.GetEventLis(true).onClick += (GameObject a)=>{
				Debug.Log("交换金币");
				OpenAddMoney(true);
			};
			
			mGoldTxt	= RgCreator.CreateText(tBgGold.tf,Dt.inst.dCub.s.ToString(),46,0,tBgGold.Depth+1,20,UIWidget.Pivot.Right);
			
			mGoldTxt.SetColor(4257433855);   //显示的资源颜色
			
			
			mNowGold = Dt.inst.dCub.s;
			
			mGoldTxt.SetOutline(690563583,1,1);   //显示的资源的边框
			
			
						////////////////////////////////////////////////
			//菜单栏
			////////////////////////////////////////////////
			
			tMenuSet = RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base5/Base5","menu_set",-467,-114,2); //菜单设置按钮
			
			tMenuSet.GetEventLis(true).onClick += (GameObject a)=>{
				mRt.UpdateWinSet();
			};
			
			
			tMenuMail = RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base5/Base5","menu_mail",-527,-111,2);  //菜单邮件按钮
			
			tMenuMail.GetEventLis(true).onClick += (GameObject _go)=>{
				// The second comma-separated field of the guide string gates mail: below 11 a
				// prompt is shown instead of requesting mail.
				if(int.Parse(Dt.inst.mguide.Split(',')[1])<11)
				{
					UWinTool.ConfirmWinNew(UMain.mr,"提示","邮差出远门购买货品了, 建设魔法商店能够让邮差不再经常出远门。",null,true);
				}
				else
				{
					RgNetwork.SendHttp(UMain.mr,"mail","",0);
				}
			};
			
			
			
			tMenuPhoto = RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base5/Base5","menu_photo",-414,-85,2);// 菜单照相机按钮
			
			tMenuPhoto.GetEventLis(true).onClick += (GameObject a)=>{

					UMain.mr.UpdateWinShare();

			};
			
			
			////////////////////////////////////////////////
			UpdateExchangeBtn();
			
		}



		/// <summary>
		/// Shows or removes the exchange menu button depending on whether the current activity
		/// offers an exchange; it can be called again after activity data changes.
		/// </summary>
		public void UpdateExchangeBtn()
		{
			//活动活取code 必须>0..... 表示当前正在有活动 
			if(Dt.inst.dCbb.tp18!=0)
			{
				int code=Dt.inst.dCbb.tp18;
				obdelin.CONFIG_ACTIVITY DataActivity=TableMgr.inst.GetActivityData(code);
				if(DataActivity.exchange!="0")
				{
					//当前活动有兑换
					mIsHasExchange=true;
				}
			}


			if(mIsHasExchange)
			{
				// The button is created only once; later calls with an exchange still active leave
				// it as it is.
				if(tMenuExchange==null)
				{

					tMenuExchange = RgCreator.CreateSprite(mNInfoCont,"internalNGUI/Atlas/Base5/Base5","menu_exchange",-350,-60,2);  //菜单兑换珍惜物品按钮
					
					tMenuExchange.GetEventLis(true).onClick += (GameObject a)=>{
						if(UMain.mr.newBoard != null)
						{
							bool findHadBuild = false;
							// Exchange is requested only if a building with id 300009 is already
							// on the board; otherwise a dialog offers to go and build it.
							foreach(System.Collections.Generic.KeyValuePair<int,Build> kvp in UMain.mr.newBoard.mDicHadBuild)
							{
								if(kvp.Value.mData.id == 300009)
								{	
									findHadBuild = true;
									RgNetwork.SendHttp(mRt,"exchange","",1);
									break;
								}
							}
							
							if(findHadBuild == false)
							{
								UWinTool.ConfirmWinNew(mRt,"兑换",MultiLanguage.inst.Format("15857"),(MDele.MCallback)delegate(){
									// The first field of the guide string picks which build-shop
									// request the dialog's confirm sends: "&a=3" from 6 upward,
									// else "&a=2".
									if(UtilG.ConvertToInt32(Dt.inst.mguide.Split(',')[0])>=6)
									{
										RgNetwork.SendHttp(mRt,"bshop","&a=3",5);
									}
									else
									{
										RgNetwork.SendHttp(mRt,"bshop","&a=2",0);
									}
								},true,"前往建设","","","确定",0,MultiLanguage.inst.Format("15858"));
							}
						}
						
					};


				}
			}else{
				if(tMenuExchange!=null)
				{
					tMenuExchange=UtilG.Destory<RgSprite>(tMenuExchange);
				}


			}


		}

		/// <summary>
		/// Gold goes through a "cmoney" network request, while gem opens its window directly.
		/// </summary>
		public void OpenAddMoney(bool isGold)
		{
			mIsAddCoin = isGold;
			
			if(isGold)
			{
				RgNetwork.SendHttp(mRt,"cmoney","",0); //公共信息
			}
			else
			{
				mRt.UpdateWinGem();
			}
		}
		
		public void UpdateBuyEnergy()
		{
		}
		
		private void AddFriendHomeInfo()
		{
		}
		
		
		///////////////////////////////////////////////////////////////////////////
		public void SetUEIn()
		{
			if(UMain.mr.uHomeInfo!=null){
				if(mHomeInfoCont != null)
				{
					mHomeInfoCont.SetPos(new Vector3(0,160f),false);
					mHomeInfoCont.SetTweenTowardPos(0,0,0.5f);
				}
				if(IsAskFriend==false)
				{
					if(UMain.mr.menu!=null)
					{
						if(UMain.mr.menu.tMenuBook != null)
						{
							UMain.mr.menu.tMenuBook.SetPos(new Vector3(706,-260),false);
							UMain.mr.menu.tMenuBook.SetTweenTowardPos(506,-260,0.3f);
						}
						if(UMain.mr.menu.tAirShip != null)
						{
							UMain.mr.menu.tAirShip.SetTweenTowardPos(506,120,0.3f);
						}
						if(UMain.mr.menu.tMenuActCopy != null)
						{
							UMain.mr.menu.tMenuActCopy.SetTweenTowardPos(506,-20,0.3f);
						}
						if(UMain.mr.menu.tMenuMainTip != null)
						{
							UMain.mr.menu.tMenuMainTip.SetTweenTowardPos(-516,-260,0.3f);
						}
						if(UMain.mr.menu.tMenuTaskTip != null)
						{
							UMain.mr.menu.tMenuTaskTip.SetTweenTowardPos(-516,65,0.3f);
						}
					}
				}
				else
				{
					UMain.mr.uWinFriendHome.SetUEIn();
				}
			}
			
		}
		///////////////////////////////////////////////////////////////////////////
		public void SetUEOut(MDele.MCallback _end = null)
		{
			if(UMain.mr.uHomeInfo!=null){
				if(mHomeInfoCont != null)
				{
					mHomeInfoCont.SetTweenTowardPos(0,200,0.5f);
				}
				if(IsAskFriend
				   ==false)
				{
					if(UMain.mr.menu!=null && UMain.mr.menu.mIsOpenMenu)
					{
						UMain.mr.menu.CloseMenu(()=>{
							if(UMain.mr.menu.tAirShip != null)
							{
								UMain.mr.menu.tAirShip.SetTweenTowardPos(706,120,0.3f);
							}
							if(UMain.mr.menu.tMenuActCopy != null)
							{
								UMain.mr.menu.tMenuActCopy.SetTweenTowardPos(706,-20,0.3f);
							}
							if(UMain.mr.menu.tMenuMainTip != null)
							{
								UMain.mr.menu.tMenuMainTip.SetTweenTowardPos(-700,-260,0.3f);
							}
							if(UMain.mr.menu.tMenuTaskTip != null)
							{
								UMain.mr.menu.tMenuTaskTip.SetTweenTowardPos(-700,65,0.3f);
							} 
							if(UMain.mr.menu.tMenuBook != null)
							{
								TweenPosition tTweenP = UMain.mr.menu.tMenuBook.SetTweenTowardPos(706,-260,0.3f,UITweener.Style.Once,UITweener.Method.Spring);
								if(_end!=null){
									EventDelegate.Add(tTweenP.onFinished,()=>{
										_end();
									},true);
								}
							}
						});
					}
					else if(UMain.mr.menu!=null)
					{
						if(UMain.mr.menu.tAirShip != null)
						{
							UMain.mr.menu.tAirShip.SetTweenTowardPos(706,120,0.3f);
						}
						if(UMain.mr.menu.tMenuActCopy != null)
						{
							UMain.mr.menu.tMenuActCopy.SetTweenTowardPos(706,-20,0.3f);
						}
						if(UMain.mr.menu.tMenuMainTip != null)
						{
							UMain.mr.menu.tMenuMainTip.SetTweenTowardPos(-700,-260,0.3f);
						}
						if(UMain.mr.menu.tMenuTaskTip != null)
						{
							UMain.mr.menu.tMenuTaskTip.SetTweenTowardPos(-700,65,0.3f);
						} 
						if(UMain.mr.menu.tMenuBook != null)
						{
							TweenPosition tTweenP = UMain.mr.menu.tMenuBook.SetTweenTowardPos(706,-260,0.3f,UITweener.Style.Once,UITweener.Method.Spring);
							if(_end!=null){
								EventDelegate.Add(tTweenP.onFinished,()=>{
									_end();
								},true);
							}
						}
					}
				}
				else
				{
					UMain.mr.uWinFriendHome.SetUEOut();
				}
			}

		}
		
		/// <summary>
		/// Adds a new-mail badge on the mail button when tp1 is 1 and removes it otherwise; the
		/// badge's click does the same as the mail button itself.
		/// </summary>
		public void CheckSignsNew()
		{
				if(Dt.inst.dCbb.tp1==1)
				{
					if(mNewMailSign==null)
					{
						// Without a mail button (friend mode) no badge is created.
						if(tMenuMail!=null)
						{
							
							mNewMailSign = RgCreator.CreateSprite(tMenuMail.tf,"internalNGUI/Atlas/Base5/Base5","new02",20,15,tMenuMail.Depth+1,UIWidget.Pivot.Center);
							mNewMailSign.SetScale(0.7f);
							
							mNewMailSign.GetEventLis(true).onClick += (GameObject _go)=>{
								if(int.Parse(Dt.inst.mguide.Split(',')[1])<11)
								{
									UWinTool.ConfirmWinNew(UMain.mr,"提示","邮差出远门购买货品了, 建设魔法商店能够让邮差不再经常出远门。",null,true);
								}
								else
								{
									RgNetwork.SendHttp(UMain.mr,"mail","",0);
								}
							};
						}
					}
				}else{
					if(mNewMailSign!=null)
					{
						mNewMailSign=UtilG.Destory<RgSprite>(mNewMailSign);
					}
				}
		}

		/// <summary>
		/// Refreshes every shown resource from Dt.inst.dCub; each part checks whether its widgets
		/// exist.
		/// </summary>
		public void UpdateInfo()
		{
			UpdateGold();
			UpdateGem();
			UpdateEnergy();
			UpdateExp();
			UpdateBag();

		}


		public void UpdateGold()
		{
			if(mGoldTxt == null)
			{
				return;
			}
			// The text is set to the new value at once; when animating, the count-up then writes
			// its own steps over it on later frames.
			Sound.instance.PlaySoundOneShotSpecial("internalSound/se_6001");
			mGoldTxt.Text = Dt.inst.dCub.s.ToString();
			if(mNowGold == -1)
			{	
				mNowGold = Dt.inst.dCub.s;
				
				mGoldTxt.Text = Dt.inst.dCub.s.ToString();
				
			}
			else
			{
				// mNowGold is moved to the new value right away, so the next update animates from
				// there even while this count-up is still running.
				NumChange(ResType.Gold,mNowGold,Dt.inst.dCub.s,mGoldTxt);
				mNowGold = Dt.inst.dCub.s;
				
			}

		}

		public void UpdateBag()
		{
			if(mBagResTxt!=null)
			{
				mBagResTxt.Text = Dt.inst.dCub.n1;
			}
			if(mBagItemTxt!=null)
			{
				mBagItemTxt.Text = Dt.inst.dCub.n2;
			}
		}
		
		public void UpdateGem()
		{
			if(mGemTxt == null)
			{
				return;
			}
			if(mNowGem == -1)
			{	
				mNowGem = Dt.inst.dCub.g;
				
				mGemTxt.Text = Dt.inst.dCub.g.ToString();
				
			}
			else
			{
				NumChange(ResType.Gem,mNowGem,Dt.inst.dCub.g,mGemTxt);
				mNowGem = Dt.inst.dCub.g;
			}
		}

		public void UpdateEnergy()
		{
		}
		
		public void UpdateExp()
		{
			string[] exps=Dt.inst.dCub.e.Split('/');
			// Computed before the null check; for "45/60" the percentage is 75 and the bar tweens
			// to 120 pixels.
			int ExpWithNum=(int)((exps[0].ConvertToFloat()/exps[1].ConvertToFloat())*100);

			if(tIconExp == null)
			{
				return;
			}
			Sound.instance.PlaySoundOneShotSpecial("internalSound/se_6001");
			if(IsAskFriend)
			{
				mExpTxt.Text="0%";
			}else{	
				tIconExp.SetTweenTowardWidth((int)(ExpWithNum.ConvertToFloat()/100f*160),0.3f);
				mExpTxt.Text=ExpWithNum+"%";
			}
			mLvTxt.Text=Dt.inst.dCub.l.ToString();    //主页显示的等级
			// Levels below 10 get a leading space so one-digit levels take the width of two
			// digits.
			if(Dt.inst.dCub.l<10)
			{
				mLvTxt.Text=" "+Dt.inst.dCub.l;
			}	
		}
		
		
		
		/// <summary>
		/// Requires m_Bid to be a key in both the effect dictionary and the board's building
		/// dictionary; a missing key throws from the indexer.
		/// </summary>
		public void RemoveHomeEffectEvent()
		{
			mMyHomeEffectItem[m_Bid].RemoveEffect(0.5f);
			mRt.newBoard.mDicHadBuild[m_Bid].mBuildInputType = BuildInputType.Listenner;
			
		}
		
		public void RemoveFriendEffectEvent()
		{
			mFriendEffectItem[m_Bid].RemoveEffect(0.5f);
			mRt.newBoard.mDicHadBuild[m_Bid].mBuildInputType = BuildInputType.Listenner;
		}


		/// <summary>
		/// Starts a count-up for the given currency only when none has run or the last one
		/// finished. While one is running the call is skipped; the running task picks up the new
		/// target through ChekNum when it reaches its old one.
		/// </summary>
		public void NumChange(ResType type,double pNum,double nNum,RgLabel tShow,float time = 0.5f)
		{
			if(type == ResType.Gold)
			{
				if(RunGoldTask==null)
				{
					RunGoldTask = TaskManager.inst.RunSimpleTask(SetNum(type,pNum,nNum,tShow,time));
				}
				else if(RunGoldTask.IsFinished)
				{
					TaskManager.inst.StopTask(RunGoldTask);
					RunGoldTask = null;
					RunGoldTask = TaskManager.inst.RunSimpleTask(SetNum(type,pNum,nNum,tShow,time));
				}
			}
			if(type == ResType.Gem)
			{
				if(RunGemTask==null)
				{
					RunGemTask = TaskManager.inst.RunSimpleTask(SetNum(type,pNum,nNum,tShow,time));
				}
				else if(RunGemTask.IsFinished)
				{
					TaskManager.inst.StopTask(RunGemTask);
					RunGemTask = null;
					RunGemTask = TaskManager.inst.RunSimpleTask(SetNum(type,pNum,nNum,tShow,time));
				}
			}
		}
		
		/// <summary>
		/// Counts the label up from pNum to nNum, one step per frame, in about 25×time frames. With
		/// pNum 100, nNum 200 and time 0.5 the step is ceil(100/12.5)=8, so 13 frames reach 204. On
		/// reaching the target it re-reads the live value, so a newer total keeps the count going.
		/// A decrease never enters the loop and just writes the new value.
		/// </summary>
		public IEnumerator SetNum(ResType type,double pNum,double nNum,RgLabel tShow,float time )
		{
			float perUp=0f;
			// Differences smaller than 24×time move by 1 per frame instead.
			if((nNum-pNum)>=(24f*time)){
				perUp=Mathf.CeilToInt((nNum-pNum).ConvertToFloat()/(25f*time));
			}
			else{
				perUp=1f;
			}
			while(pNum < nNum)
			{
				pNum = pNum + perUp;
				
				
				tShow.Text =  pNum.ToString();
				
				if(pNum >= nNum)
				{
					nNum = ChekNum(type);
					
					if((nNum-pNum)>=25f*time){
						perUp=(int)((nNum-pNum)/(25f*time));
					}
					else{
						perUp=1f;
					}
				}
				yield return null;
				
				
			}
			
			// The final write replaces the last stepped number with the exact target.
			tShow.Text = nNum.ToString();
		}
		
		/// <summary>
		/// Returns the live value for a resource kind, or -1 if none matches; Energy and EXP use
		/// the part before the '/' of their "current/max" strings.
		/// </summary>
		public double ChekNum(ResType type)
		{
			
			double show = -1;
			
			switch(type)
			{
			case ResType.Gold:
				show = Dt.inst.dCub.s;
				break;
			case ResType.Gem:
				show =Dt.inst.dCub.g;
				break;
			case ResType.Energy:
				show = Dt.inst.dCub.p.Split('/')[0].ConvertToInt32();
				break;
			case ResType.EXP:
				show = Dt.inst.dCub.e.Split('/')[0].ConvertToInt32();
				break;
			}
			
			return show;
		}

	}//sub class
	
}//namespace
