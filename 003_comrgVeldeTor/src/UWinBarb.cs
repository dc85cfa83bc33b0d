/*
 * Runs a timed barbecue window: the player picks one of three raw meats held in the bag, starts
 * baking and collects it, and the elapsed time decides which cooked item is requested from the
 * server. Init builds the UI and registers BakeUpdate. While baking, BakeUpdate swaps the meat
 * animation and smoke effect as time crosses 3.5, 7, 8 and 10 seconds, and it collects the meat by
 * itself past 10 seconds. Got turns the elapsed time into an item ID through BakeForMeatID and
 * sends it over HTTP. UpdateBake, which is public and not called in this class, then refreshes the
 * counts, clears the bake effects and opens the result popup built by GotMeat.
 */
using UnityEngine;
using System.Collections.Generic;
using obdelin;

namespace com.rg.VeldeTor
{

public class UWinBarb : UWin
{
	private UMain mRt;

	public RgContainer mWinCont;

	public RgContainer mGotMeatCont;

	public RgTexture mCaseBg;

	public Effect mFireEffect;

	public Effect mHeroEffect;

	public Effect mMeatEffect;

	public Effect mMeatFrame;

	public Effect mGotMeatNpcEffect;

	public MeatType mMeatType;

	public RgSprite mMeatBg;

	private RgSprite mTopMeat;

	private RgSprite mStandHero;

	/// <summary>
	/// Cooked item ID chosen by the last Got; it is -1 when the elapsed time was not positive.
	/// GotMeat looks it up in the item table.
	/// </summary>
	private int mCurMeatId;

	private float mStartTime;

	private float mEndTime;

	/// <summary>
	/// True once baking has started, which turns the confirm button into a collect button; only
	/// UpdateBake sets it back to false.
	/// </summary>
	private bool mCanGotMeat = false;

	private RgLabel tBtnTxt;

	/// <summary>
	/// Bag count per raw meat item ID 6057, 6058 and 6059; slot i reads key 6057 + i, so the keys
	/// and the slot order must stay in step.
	/// </summary>
	public Dictionary<int,int> mNeedMeatDic = new Dictionary<int, int>();
		
	public List<MeatInfo> mMeatInfoList = new List<MeatInfo>();

	/// <summary>
	/// Result label sprite name, set by BakeForMeatID together with mNpcGotMeatState; GotMeat reads
	/// both.
	/// </summary>
	private string mMeatName;

	private string mBakeStateName;

	private string mEffectName;

	/// <summary>
	/// True only while meat is on the fire; Got does nothing once it is false.
	/// </summary>
	private bool mStart = false;

    /// <summary>
    /// Names of the meat frame and smoke effect now shown, so AddMeatFrame and AddMeatEffect
    /// rebuild them only when BakeUpdate picks a new name; Got empties both.
    /// </summary>
    private string mFirstMeatState;

    private string mFirstEffect;

	private string mNpcGotMeatState;

	private RgLabel mTipMsg;
    private RgSprite mLine;

    /// <summary>
    /// Extra height of the divider line while baking: it grows by 0.5 per frame up to 10, then
    /// alternates between 9.5 and 10, and it is not reset between bakes.
    /// </summary>
    private float mLineHight = 0;
	/// <summary>
	/// One of the three raw meat slots; mIndex is both its position from the top and its offset
	/// from item ID 6057.
	/// </summary>
	public class MeatInfo
	{

        //当前肉类型
        public MeatType mType;

		//肉数量
		public int mNum;

        //肉ID
		public int mId;
		
		//肉数量
		public RgLabel mNumLabel;

		//icon
        public RgSprite mIcon;

		public RgSprite mBg;

		public int mIndex;
	}

	/// <summary>
	/// AddStatic runs before BakeUpdate is registered because BakeUpdate touches mLine on every
	/// frame, even when not baking.
	/// </summary>
	public override void Init(UMain _uMain)
	{
		base.Init(_uMain);
		mRt = _uMain;
		AddStatic();
		RegisterUpdate (BakeUpdate);
	}

	public void AddStatic()
	{
		mWinCont = UtilG.Destory<RgContainer>(mWinCont);
		mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0f, 0f);
        mWinCont.SetPanel().depth = 1;
		UtilUI.CreateCoverLayer(mWinCont, 0x000000ff, 0.5f);

        Debug.Log("烤肉");

        //底图
        mCaseBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/barb1" ,"barb1",60f, 0);

		RgSprite tCloseBtn = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base4/Base4", "maintip_close", 355f, 240f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
		tCloseBtn.GetEventLis(true).onClick += CloseWin;

        mTipMsg = RgCreator.CreateText(mCaseBg.tf, "请点击选择想要烤制的肉类", -150, -280f, mCaseBg.Depth + 1);
        mTipMsg.SetOutline(0x4d4d4dff, 1f, 1f);

		mTopMeat = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "barb_10", -30f, 170f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);

		// Hidden until a slot with stock is chosen; the button handler treats its visibility as "a
		// meat is selected".
		mTopMeat.active = false;

		RgSprite tConfirmBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base2/Base2", "binfo_09", 0f, -180f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);

        tBtnTxt = RgCreator.CreateText(tConfirmBg.tf, "烤制", 0f, 0f, tConfirmBg.Depth + 1, 35);
		tBtnTxt.SpacingX = 20;
		tBtnTxt.SetOutline(Color.red,2f,2f);
		// Two-phase button: with a meat selected, the first click starts the timer, swaps the
		// static hero for the animated one and relabels the button 收起 (collect); the next click
		// calls Got. With no selection it asks the player to pick a meat.
		tConfirmBg.GetEventLis(true).onClick += delegate(GameObject a) {

			if(mTopMeat.active)
            {
				if(!mCanGotMeat)
				{
	                mStart = true;
					mStandHero.active = false;
	                mStartTime = Time.time;
					tBtnTxt.Text = "收起";
	                mCanGotMeat = true;
	                AddHeroFrame();
				}
				else
				{
					Got();
				}
            }		
			else
			{
				UWinTool.ShowTextPrompt(mRt, "请点击选择想要烤制的肉类", 10);
			}
			
		};

        //添加分割线
        mLine = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "barb_03", 220f, 182f, mCaseBg.Depth + 3, UIWidget.Pivot.Top);

        //刺子上的肉
        RgSprite tMeatBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "barb_04", 227f, 68f, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
        //举着小弟
        mStandHero = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "barb_05",270, -30f, mCaseBg.Depth + 2, UIWidget.Pivot.Center);

		AddMeat();

		AddFirFrame();
	}

	/// <summary>
	/// Ends a bake. Example: beef collected after 7.4 s gives 6063 and the barb_07 label. Emptying
	/// the cached names makes the next bake rebuild its frame and effect even if it starts in the
	/// state this one ended in, since UpdateBake has removed them.
	/// </summary>
	private void Got()
	{
		if(mStart)
		{
            mFirstMeatState = string.Empty;
            mFirstEffect = string.Empty;
	        mStart = false;
			mTopMeat.active = false;
			mTipMsg.active = true;
	        mEndTime = Time.time;

	        float time = mEndTime - mStartTime;
	        mCurMeatId = BakeForMeatID(mMeatType,time); //肉id

	        Debug.Log("interalTime::" + time);
	        Debug.Log("mCurMeatId::" + mCurMeatId);

			RgNetwork.SendHttp(UMain.mr, "action", "&key=n2&a=" + mCurMeatId);
		}
	}
		

	/// <summary>
	/// Rebuilds mNeedMeatDic from the bag: the three IDs start at 0 and each bag entry with a
	/// matching i adds its n, so split stacks are summed (two 6058 entries with n 3 and 2 give 5).
	/// Other items are ignored, and a null or empty list leaves all three at 0.
	/// </summary>
	private void InitBagData()
	{
		mNeedMeatDic.Clear();

		mNeedMeatDic.Add(6057,0);
		mNeedMeatDic.Add(6058,0);
		mNeedMeatDic.Add(6059,0);
	

		if(Dt.inst.dBag.ts != null && Dt.inst.dBag.ts.Count > 0)
		{
			for(int i = 0;i < Dt.inst.dBag.ts.Count; i++)
			{
				
				if(mNeedMeatDic.ContainsKey(Dt.inst.dBag.ts[i].i))
				{
					mNeedMeatDic[Dt.inst.dBag.ts[i].i] = mNeedMeatDic[Dt.inst.dBag.ts[i].i] + Dt.inst.dBag.ts[i].n;
				}
			}
		}
			
	}


	/// <summary>
	/// Elapsed time picks the state: up to 3.5 s MeatMain, up to 7 s MeatRare (both with
	/// kaorou_rare), up to 8 s MeatWell with kaorou_well, up to 10 s MeatBad with kaorou_bad. Past
	/// 10 s the names keep their last values and Got ends the bake. Example: at 7.5 s the frame
	/// switches to MeatWell, once, on the first frame after 7 s.
	/// </summary>
	private void BakeUpdate()
	{
		if(mStart)
		{
			float bakeTime = Time.time - mStartTime;
			if(bakeTime >= 0 && bakeTime <= 3.5f)
			{
				mBakeStateName = "MeatMain";
				mEffectName = "kaorou_rare";

            }
            else if (bakeTime > 3.5f && bakeTime <= 7f)
            {
				mBakeStateName = "MeatRare";
				mEffectName = "kaorou_rare";
            }
			else if(bakeTime > 7f && bakeTime <= 8f)
			{
				mBakeStateName = "MeatWell";
				mEffectName = "kaorou_well";
			}
			else if(bakeTime > 8f && bakeTime <= 10f)
			{
				mBakeStateName = "MeatBad";
				mEffectName = "kaorou_bad";
			}


			// Both compare against the cached names, so calling them every frame creates nothing
			// between state changes.
			AddMeatFrame();

			AddMeatEffect();

			if(bakeTime > 10f)
			{
				Got();
			}

            if (mLine != null)
            {
                if (mLineHight < 10)
                {
                    mLineHight += 0.5f;
                }
                else
                {
                    mLineHight -= 0.5f;
                }
                mLine.SetWH(12, 222+mLineHight);
            }
			
		}
        else
        {
            // Outside a bake the line goes back to its base height, but mLineHight keeps its
            // value.
            mLine.SetWH(12, 222);
        }
	}


	/// <summary>
	/// Creates the three slots 130 units apart starting at y=180: bear 6057, beef 6058 and pig
	/// 6059, each showing its bag count. The first slot starts with the highlighted background.
	/// </summary>
	private void AddMeat()
	{
		InitBagData();

		for(int i = 0; i < 3; i++)
		{
			MeatInfo meatInfo = new MeatInfo();
			mMeatInfoList.Add(meatInfo);

			meatInfo.mIndex = i;

			meatInfo.mBg = RgCreator.CreateSprite(mCaseBg.tf, "internalNGUI/Atlas/Base6/Base6", "barb_14", -480f, 180 - 130 * i, mCaseBg.Depth + 1, UIWidget.Pivot.Center);
			meatInfo.mIcon = RgCreator.CreateSprite(meatInfo.mBg.tf, "externalNGUI/Atlas/Item/Item", "6057",0f, 10f,meatInfo.mBg.Depth + 1, UIWidget.Pivot.Center);

			if(i == 0)
			{
				meatInfo.mType = MeatType.bear;
				meatInfo.mNum = mNeedMeatDic[6057];
				meatInfo.mBg.mUISprite.spriteName = "barb_13";
			}
			else if(i == 1)
			{

				meatInfo.mIcon.mUISprite.spriteName = "6058";
					meatInfo.mType = MeatType.beef;
					meatInfo.mNum = mNeedMeatDic [6058] ;
			}
			else if(i == 2)
			{
				meatInfo.mIcon.mUISprite.spriteName = "6059";
						meatInfo.mType = MeatType.pig;
						meatInfo.mNum = mNeedMeatDic [6059] ;
			}

			meatInfo.mNumLabel = RgCreator.CreateText(meatInfo.mBg.tf,meatInfo.mNum + string.Empty, 45f,-40f,meatInfo.mBg.Depth + 1,24,UIWidget.Pivot.Right);
			meatInfo.mNumLabel.SetColor(0x2caad3ff);
			meatInfo.mNumLabel.SetOutline(Color.white, 2f, 2f);

			UIEventListener mUI =  meatInfo.mBg.GetEventLis(true);
			mUI.parameter = i;
			mUI.onClick += delegate(GameObject a) {

				// Each click first restores all three counts from mNeedMeatDic, which undoes an
				// earlier selection's deduction, so only the chosen meat shows one lower. It also
				// highlights only the clicked slot.
				for(int elseMeat = 0; elseMeat < mMeatInfoList.Count; elseMeat++)
				{
					mMeatInfoList[elseMeat].mNum = mNeedMeatDic[6057 + elseMeat];
					mMeatInfoList[elseMeat].mNumLabel.Text = mMeatInfoList[elseMeat].mNum + string.Empty;

					if(elseMeat == meatInfo.mIndex)
					{
						meatInfo.mBg.mUISprite.spriteName = "barb_13";
					}
					else
					{
						mMeatInfoList[elseMeat].mBg.mUISprite.spriteName = "barb_14";
					}

				}
				
				
				// With stock, the type is recorded and one unit is taken off the shown count only;
				// mNeedMeatDic is untouched. The skewer becomes barb_10, barb_11 or barb_12 for
				// slot 0, 1 or 2, pops from 0.1 to 1.1 in 0.2 s, then settles to 1 in 0.05 s.
				if(meatInfo.mNum > 0)
				{
					mMeatType = meatInfo.mType;
					meatInfo.mNum -= 1;
					meatInfo.mNumLabel.Text = meatInfo.mNum + string.Empty;

					//CreateMeat 
					mTopMeat.active = true;
					mTipMsg.active = false;
					mTopMeat.SetScale(0.1f);

					mTopMeat.mUISprite.spriteName = "barb_1" + meatInfo.mIndex;

					TweenScale sca = mTopMeat.SetTweenTowardScale(1.1f,0.2f,UITweener.Style.Once,UITweener.Method.EaseOut);
					EventDelegate.Add(sca.onFinished, delegate {

						mTopMeat.SetTweenTowardScale(1f,0.05f,UITweener.Style.Once,UITweener.Method.EaseOut);
					}, true);
		
				}
				else
				{
					// With none left the skewer is cleared and 材料不足 (not enough materials) is
					// shown.
					mTopMeat.active = false;
					mTipMsg.active = true;
					UWinTool.ShowTextPrompt(mRt, "材料不足", 10);
				}
			};
		}
	}



	/// <summary>
	/// All three meats share the same bands: (0, 7] gives the first ID, (7, 8) the barb_07 result
	/// and 8 or more barb_08. For bear these are 6061, 6060 and 6062; for beef 6064, 6063 and 6065;
	/// for pig 6067, 6066 and 6068. A time of 0 or less, or another type, returns -1 and leaves
	/// both names from the previous call.
	/// </summary>
	private int BakeForMeatID(MeatType type, float time)
	{
		int meatProductID = -1;
		switch (type)
		{
		case MeatType.bear:
		{
			if(time > 0 && time <= 7f)
			{
				meatProductID = 6061;
				mMeatName = "barb_06";
				mNpcGotMeatState = "nanzhihua_shaokao_shengqi";
			}
			else if(time > 7f && time < 8f)
			{
				meatProductID = 6060;
				mMeatName = "barb_07";
				mNpcGotMeatState = "nanzhihua_shaokao_wanmei";
			}
			else if(time >= 8f)
			{
				meatProductID = 6062;
				mMeatName = "barb_08";
				mNpcGotMeatState = "nanzhihua_shaokao_jusang";
			}
		}
			break;
		case MeatType.beef:
		{
			if(time > 0 && time <= 7f)
			{
				meatProductID = 6064;
				mMeatName = "barb_06";
				mNpcGotMeatState = "nanzhihua_shaokao_shengqi";
			}
			else if(time > 7f && time < 8f)
			{
				meatProductID = 6063;
				mMeatName = "barb_07";
				mNpcGotMeatState = "nanzhihua_shaokao_wanmei";
			}
			else if(time >= 8f)
			{
				meatProductID = 6065;
				mMeatName = "barb_08";
				mNpcGotMeatState = "nanzhihua_shaokao_jusang";
			}
		}
			break;
		case MeatType.pig:
		{
			if(time >0 && time <= 7f)
			{
				meatProductID = 6067;
				mMeatName = "barb_06";
				mNpcGotMeatState = "nanzhihua_shaokao_shengqi";
			}
			else if(time > 7f && time < 8f)
			{
				meatProductID = 6066;
				mMeatName = "barb_07";
				mNpcGotMeatState = "nanzhihua_shaokao_wanmei";
			}
			else if(time >= 8f)
			{
				meatProductID = 6068;
				mMeatName = "barb_08";
				mNpcGotMeatState = "nanzhihua_shaokao_jusang";
			}
		}
			break;
		default:
			break;
		}
		
		return meatProductID;
	}

	/// <summary>
	/// The fire sits 5 above the background, so it is drawn over the meat frame and the hero at +2.
	/// </summary>
	private void AddFirFrame()
	{
		mFireEffect = new Effect(new Vector3(0,0,0),EffectType.FrameEffect,"BarbFireFrame",24,true,15,0,false);
		mFireEffect.Go.transform.parent = mCaseBg.tf;
		mFireEffect.Go.transform.localPosition = new Vector3(-155,0);
		mFireEffect.Go.transform.localScale = Vector3.one;
		mFireEffect.sprite.depth = mCaseBg.Depth + 5;
	}

	/// <summary>
	/// Placed exactly where mStandHero stands, replacing it while baking; UpdateBake removes it and
	/// shows the static sprite again.
	/// </summary>
	private void AddHeroFrame()
	{
		mHeroEffect = new Effect(new Vector3(0,0,0),EffectType.FrameEffect,"BarbHeroFrame",34,true,15,0,false);
		mHeroEffect.Go.transform.parent = mCaseBg.tf;
		mHeroEffect.Go.transform.localPosition = new Vector3(270,-30f);
		mHeroEffect.Go.transform.localScale = Vector3.one;
		mHeroEffect.sprite.depth = mCaseBg.Depth + 2;
	}

	/// <summary>
	/// Replaces the skewer animation when the state name changes; it sits at mTopMeat's position,
	/// one depth above it.
	/// </summary>
	private void AddMeatFrame()
	{
        if (mFirstMeatState != mBakeStateName)
        {
            Debug.Log("mBakeStateName:::" + mBakeStateName);
            if (mMeatFrame != null)
            {
                mMeatFrame.RemoveEffect();
            }

            mFirstMeatState = mBakeStateName;
            mMeatFrame = new Effect(new Vector3(0, 0, 0), EffectType.FrameEffect, mBakeStateName, 2, true, 5, 0f, false);
            mMeatFrame.Go.transform.parent = mCaseBg.tf;
            mMeatFrame.Go.transform.localPosition = new Vector3(-30f, 170f);
            mMeatFrame.Go.transform.localScale = Vector3.one;
            mMeatFrame.sprite.depth = mCaseBg.Depth + 2;
        }
	}

	/// <summary>
	/// Same replace-on-change rule for the smoke effect. MeatMain and MeatRare share kaorou_rare,
	/// so crossing 3.5 s does not rebuild it.
	/// </summary>
	private void AddMeatEffect()
	{
        if (mFirstEffect != mEffectName)
        {
            if (mMeatEffect != null)
			{
                mMeatEffect.RemoveEffect();
			}

            mFirstEffect = mEffectName;
			mMeatEffect = new Effect(new Vector3(0,0,0),EffectType.SceneEffect,mEffectName,10,true,15,0,false);
			mMeatEffect.Go.transform.parent = mCaseBg.tf;
			mMeatEffect.Go.transform.localPosition = new Vector3(-30,170);
			mMeatEffect.Go.transform.localRotation = Quaternion.identity;
		}
	}

	/// <summary>
	/// Reloads counts, restores the 烤制 label, removes the three effects created during the bake,
	/// re-shows the static hero and allows a new start, then opens the result popup. It uses all
	/// three effects, so a bake must have started first.
	/// </summary>
	public void UpdateBake()
	{
		InitBagData();

        tBtnTxt.Text = "烤制";

		for(int i = 0; i < mMeatInfoList.Count; i++)
		{
			mMeatInfoList[i].mNum = mNeedMeatDic[6057 + i];
			mMeatInfoList[i].mNumLabel.Text = mMeatInfoList[i].mNum + string.Empty;
		}

		mHeroEffect.RemoveEffect();

		mMeatFrame.RemoveEffect();

		mMeatEffect.RemoveEffect();

		mStandHero.active = true;

		mCanGotMeat = false;

		GotMeat();
	}

	/// <summary>
	/// The popup has its own container at panel depth 2, above the window, and its background
	/// scales from 0.1 to 1 in 0.3 s. It shows the label from mMeatName and, if the table has
	/// mCurMeatId, that item's icon and localized name.
	/// </summary>
	private void GotMeat()
	{
		mGotMeatCont = UtilG.Destory<RgContainer>(mGotMeatCont);
		mGotMeatCont = RgCreator.CreateContainer(mWinCont, "mGotMeatCont", 0f, 0f);
		mGotMeatCont.SetPanel().depth = 2;
		UtilUI.CreateCoverLayer(mGotMeatCont, 0x000000ff, 0.5f);

		RgTexture tBg = RgCreator.CreateTexture(mGotMeatCont, "externalNGUI/Textures/barb2", "barb2", 0f, 0f, 10);
		tBg.SetScale(0.1f);


		TweenScale tiemScale = tBg.SetTweenTowardScale(1f,0.3f,UITweener.Style.Once,UITweener.Method.EaseOut);

		RgSprite tMeatBgTxt = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base5/Base5", mMeatName, 0, 126, tBg.Depth + 1);

		obdelin.CONFIG_ITEM tItem = TableMgr.inst.GetItemData(mCurMeatId);

		if(tItem != null)
		{
			RgSprite tMeat = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/Item/Item" + tItem.iconteam, tItem.icon, 30, 0, tBg.Depth + 1);

			RgLabel tMeatName = RgCreator.CreateText(tMeat.tf,MultiLanguage.inst.Format(tItem.name), 0, -90, tMeat.Depth + 1, 25);
			tMeatName.SetOutline(0x0079caff, 2f, 2f);

		}


		RgSprite tConfirmBg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base2/Base2", "gem_17", 0, -135, tBg.Depth + 1);

		RgLabel tBtntxt = RgCreator.CreateText(tConfirmBg.tf, "确定", 0, 0, tConfirmBg.Depth + 1 ,25);
		tBtntxt.SpacingX = 10;

		// The NPC animation and the confirm handler are added only when the scale tween finishes,
		// so the popup cannot be dismissed mid-animation; confirming removes the animation and
		// destroys the popup container.
		EventDelegate.Add(tiemScale.onFinished, delegate {
			mGotMeatNpcEffect = new Effect(new Vector3(0,0,0),EffectType.FrameEffect,mNpcGotMeatState,17,false,15,0f,true);
			mGotMeatNpcEffect.Go.transform.parent = tBg.tf;
			mGotMeatNpcEffect.Go.transform.localPosition = new Vector3(-150f, 0f, 0);
			mGotMeatNpcEffect.Go.transform.localScale = new Vector3(-1, 1, 1); 
			mGotMeatNpcEffect.sprite.depth = tBg.Depth + 2;

			tConfirmBg.GetEventLis(true).onClick += delegate(GameObject a) {
				mGotMeatNpcEffect.RemoveEffect();
				mGotMeatCont = UtilG.Destory<RgContainer>(mGotMeatCont);
				UMain.mr.newBoard.CantInputForUI();
			};

		}, true );
	}

    /// <summary>
    /// BakeUpdate is unregistered before the base close so it stops running, and then UMain drops
    /// this window.
    /// </summary>
    public override void CloseWin(GameObject _go)
    {
        UnRegisterUpdate(BakeUpdate);
        base.CloseWin(_go);
        mRt.RemoveWinBarb(); 
    }
}

}
