/*
 * Shows a modal energy-purchase dialog whose price and amount come from the exchange-table row for
 * the next purchase, based on today's count read from Dt.inst.dCub.bn. Confirming sends the
 * purchase request and closes the dialog only when Dt.inst.dCub.g covers the cost; otherwise a
 * prompt appears and the dialog stays open. Cancel closes it.
 */
using UnityEngine;
using obdelin;
namespace com.rg.VeldeTor
{
	public class UWinBuyEnergy : UWin
	{
		public UMain mRt;

		public RgContainer mEnergyCont;

		private RgTexture mCaseBg;
		
		private int mTimes;
		
		public void Init(UMain _rt)
		{
			base.Init(_rt);
			mRt = _rt;

			AddStatic();
		}

		public void AddStatic()
		{
			Debug.Log("体力！！！");
			// Destroying the previous container first means a repeated call rebuilds the dialog
			// instead of stacking a second one.
			mEnergyCont = UtilG.Destory<RgContainer>(mEnergyCont);
			mEnergyCont = RgCreator.CreateContainer(this,"mEnergy",0,0,0,0);
			mEnergyCont.SetPanel().depth = 25;
			UtilUI.CreateCoverLayer(mEnergyCont,255,0.5f,-1);
			mCaseBg = RgCreator.CreateTexture(mEnergyCont,"externalNGUI/Textures/battlebot_small","battlebot_small",0,0,3,UIWidget.Pivot.Center,false);
			// The first comma-separated field is the count; when bn is null, mTimes keeps its
			// earlier value, which is 0 on the first call.
			if(Dt.inst.dCub.bn!=null)
			{
				mTimes = int.Parse(Dt.inst.dCub.bn.Split(new char[]{','})[0]);
			}
			// The row ID is the count plus one, so after 2 purchases row 3 supplies the price and
			// amount.
			CONFIG_EXCHANGE exchangeData = GetExchangeData(mTimes+1);
			
			RgLabel tExchangeLabel = RgCreator.CreateText
				(
					mCaseBg.tf,
					"花费      水晶购买      点体力， 是否继续？",
					0,70,
					mCaseBg.Depth+1,
					25,
					UIWidget.Pivot.Center
					);
			
			RgLabel tTimesLabel = RgCreator.CreateText
				(
					mCaseBg.tf,
					"(每日可购买次数为5次，今日已购买"+mTimes+"次)",
					0,30,
					mCaseBg.Depth+1,
					22,
					UIWidget.Pivot.Center
					);
			tTimesLabel.SetColor((uint)77<<24|0x4D4DFF);
			
			// The cost and amount labels are children of the sentence label, placed at x -162 and
			// -20 to fill the gaps left in its text.
			RgLabel tCost = RgCreator.CreateText
				(
					tExchangeLabel.tf,
					exchangeData.cost + "",
					-162,0,
					tExchangeLabel.Depth+1,
					25,
					UIWidget.Pivot.Center
				);
			tCost.SetColor((uint)255<<24|0x8D46FF);
			tCost.SetOutline((uint)55<<24|0x8FBFFF,1,1);
			
			RgLabel tAdd = RgCreator.CreateText
				(
					tExchangeLabel.tf,
					exchangeData.add +"",
					-20,0,
					tExchangeLabel.Depth+1,
					25,
					UIWidget.Pivot.Center
				);
			tAdd.SetColor((uint)255<<24|0x8D46FF);
			tAdd.SetOutline((uint)55<<24|0x8FBFFF,1,1);
			
			RgSprite tSureSprite = RgCreator.CreateSprite
				(
					mCaseBg.tf,
					"internalNGUI/Atlas/Base3/Base3",
					"maze_btnb",
					-100,-90,
					mCaseBg.Depth+1,
					UIWidget.Pivot.Center
				);
			tSureSprite.SetStyle(UIBasicSprite.Type.Sliced);
			tSureSprite.SetWH(140,67);
			
			RgLabel sure = RgCreator.CreateText
				(
					tSureSprite.tf,
					"确定",
					0,0,
					tSureSprite.Depth+1,
					25,
					UIWidget.Pivot.Center
				);
			tSureSprite.GetEventLis().onClick += (GameObject a)=>{
				Debug.Log("确定！");
				// The cost string is parsed to int on every click and compared with the player's g
				// balance.
				if(Dt.inst.dCub.g >= int.Parse(exchangeData.cost))
				{
					RgNetwork.SendHttp(mRt,"action","&key=h6",0);
					mEnergyCont = UtilG.Destory<RgContainer>(mEnergyCont);
				}
				else
				{
					UWinTool.ShowTextPrompt(UMain.mr,"水晶不足~",10);
				}
			};
			
			RgSprite tCancelSprite = RgCreator.CreateSprite
				(
					mCaseBg.tf,
					"internalNGUI/Atlas/Base3/Base3",
					"maze_btnr",
					100,-90,
					mCaseBg.Depth+1,
					UIWidget.Pivot.Center
				);
			tCancelSprite.SetStyle(UIBasicSprite.Type.Sliced);
			tCancelSprite.SetWH(140,67);
			
			RgLabel cancel = RgCreator.CreateText
				(
					tCancelSprite.tf,
					"取消",
					0,0,
					tCancelSprite.Depth+1,
					25,
					UIWidget.Pivot.Center
				);
			tCancelSprite.GetEventLis().onClick += (GameObject a)=>{
				Debug.Log("取消！");
				mEnergyCont = UtilG.Destory<RgContainer>(mEnergyCont);
			};
		}

		/// <summary>
		/// Linear scan over the exchange table that returns the first row with a matching ID, or
		/// null when none matches.
		/// </summary>
		private CONFIG_EXCHANGE GetExchangeData(int id)
		{
			CONFIG_EXCHANGE tData = null;
			foreach(CONFIG_EXCHANGE data in TableMgr.inst.ExchangeArray.items)
			{
				if(data.ID == id)
				{
					tData = data;
					break;
				}
			}
			return tData;
		}
	}
}
