/*
 * Runs a crafting window. The player picks one target from the comma-separated item ids in the
 * bag's gf string. Next, the player picks materials one at a time from a random offer of up to
 * four distinct bag items, until star × 3 picks are made. Last, the player chooses one of four
 * methods and confirms, which sends an HTTP action. Bag counts are copied into mBagDic and
 * mBagList and used up locally as picks are made. MakeItem plays the crafting animation and, after
 * 1.5 seconds, compares Dt.inst.dBarrs with the target to show success or failure. Each step is
 * chained through tween onFinished callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
	public class UWinBar : UWin
	{
		/// <summary>
		/// Owning UMain, used for prompts, the HTTP send and RemoveWinBar on close.
		/// </summary>
		private UMain mRt;

		/// <summary>
		/// Root of everything this window draws; destroying it in CloseWin tears down all child
		/// panels.
		/// </summary>
		private RgContainer mCont;

		/// <summary>
		/// Shared by the material-picking panel and the method panel; each rebuild replaces the
		/// previous one, and MakeItem slides it out and destroys it.
		/// </summary>
		private RgContainer mLeftCont;

		private RgSprite mNpc;

		public ITask[] mEyeTask;

		public RgSprite mNpcMouth;

		public RgTexture mCaseBg;

		private RgTexture mBottle;

		private List<SelectItem> mSelectItemList = new List<SelectItem>();

		private List<CostItem> mCostItemList = new List<CostItem>();

		private List<CostWay> mCostWayList = new List<CostWay>();

		private List<int> mInBottleList = new List<int>();

		/// <summary>
		/// Ids offered in the current material round, keyed by themselves so a repeated random draw
		/// can be detected; mItemList keeps the same ids in draw order for row layout.
		/// </summary>
		public Dictionary<int, int> mItemDic = new Dictionary<int, int>();

		public List<int> mItemList = new List<int>();

		private List<Vector2> mPosList;

		public List<Effect> mBottleEffectList = new List<Effect>();

		public RgContainer mMaskCont;

		private RgSprite mContinueBg;

		/// <summary>
		/// Local per-id counts copied from the bag by InitBag and decremented as picks are made, so
		/// an item can only be offered as many times as the bag holds it.
		/// </summary>
		private Dictionary<int, int> mBagDic = new Dictionary<int, int>();

		/// <summary>
		/// Same ids as mBagDic's keys, kept in step with it, so a random index can pick an id;
		/// AddLeft relies on the two never diverging.
		/// </summary>
		private List<int> mBagList = new List<int>();

		/// <summary>
		/// Materials picked so far in this craft; reset to zero each time AddSelectItem runs.
		/// </summary>
		private int mCurNum;

		/// <summary>
		/// Picks required for the chosen target, set to its star value × 3 (2 stars → 6 picks).
		/// </summary>
		private int mNeedNum;

		private obdelin.CONFIG_ITEM mMakeItemData;

		/// <summary>
		/// One-based method number sent as the c parameter: 1 for the first method up to 4 for the
		/// last.
		/// </summary>
		public int mMakeWayIndex;

		/// <summary>
		/// Picked material ids joined by commas in pick order, for example "5,5,7"; the same id can
		/// appear more than once.
		/// </summary>
		public string mSelectStr;

		public Effect mGotItemEffect;

		public UIPanel mPanel;

		public ITask mTask;

		/// <summary>
		/// Number of distinct ids still held locally; caps how many rows AddLeft offers.
		/// </summary>
		private int mBagItemSortNum;

		private int mBagItemAllNum;

		private RgLabel mTip;

		public UWinBar()
		{
		}

		/// <summary>
		/// Builds the whole starting screen at once through AddStatic after the base setup.
		/// </summary>
		public override void Init(UMain _uMain)
		{
			base.Init(_uMain);
			this.mRt = _uMain;
			this.AddStatic();
		}

		/// <summary>
		/// Replaces any earlier root container, so calling it again rebuilds from scratch. It then
		/// draws the cover layer, backdrop, a mirrored NPC (negative x scale), the title plate and
		/// a return button wired to CloseWin. Last, it takes a fresh bag snapshot and shows the
		/// target cards.
		/// </summary>
		public void AddStatic()
		{
			this.mCont = UtilG.Destory<RgContainer>(this.mCont);
			this.mCont = RgCreator.CreateContainer(this, "mShowBarCont", 0f, 0f, 0, 0f);
			this.mPanel = this.mCont.SetPanel();
			this.mPanel.depth = 3;
			UtilUI.CreateCoverLayer(this.mCont, 255u, 0.1f, -1);
			this.mCaseBg = RgCreator.CreateTexture(this.mCont, "externalNGUI/Textures/bar_01", "bar_01", 0f, 0f, 1, UIWidget.Pivot.Center, false);
			RgContainer npcCont = RgCreator.CreateContainer(this.mCont, "npcCont", 0f, 0f, this.mCont.Depth + 10, 0f);
			this.mNpc = UWinTool.CreatNpc(npcCont, 360f, -50f, 10009, true, 0.6f, ref this.mNpcMouth, ref this.mEyeTask, 2, -1, true);
			this.mNpc.SetScale(new Vector3(-0.6f, 0.6f, 0.6f));
			RgSprite rgSprite = RgCreator.CreateSprite(this.mCaseBg.tf, "internalNGUI/Atlas/Base/Base", "dorm_02", 420f, 270f, this.mNpc.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel = RgCreator.CreateText(rgSprite.tf, "禁忌工房", 0f, 0f, rgSprite.Depth + 1, 25, UIWidget.Pivot.Center);
			rgLabel.SetColor(41805823u);
			RgSprite depth = RgCreator.CreateSprite(this.mCaseBg.tf, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 470f, -270f, this.mNpc.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel1 = RgCreator.CreateText(depth.tf, "返回学园", 0f, 0f, depth.Depth + 1, 25, UIWidget.Pivot.Center);
			depth.GetEventLis(true, false, true).onClick += new UIEventListener.VoidDelegate(this.CloseWin);
			this.InitBag();
			// Taken at screen build and again on continue crafting, and used as the only stock
			// check when a target is chosen.
			this.mBagItemAllNum = this.BagItemAllNum();
			this.AddSelectItem();
		}

		/// <summary>
		/// Clears the result effect and destroys the root container. It then asks the first built
		/// building whose data id is 200004 to play a random animation, and finally tells UMain to
		/// drop this window.
		/// </summary>
		public override void CloseWin(GameObject _go = null)
		{
			base.CloseWin(_go);
			if (this.mGotItemEffect != null)
			{
				this.mGotItemEffect.RemoveEffect(0f);
			}
			this.mCont = UtilG.Destory<RgContainer>(this.mCont);
			foreach (KeyValuePair<int, Build> keyValuePair in UMain.mr.newBoard.mDicHadBuild)
			{
				if (keyValuePair.Value.mData.id != 200004)
				{
					continue;
				}
				keyValuePair.Value.RandomAnAnime();
				break;
			}
			this.mRt.RemoveWinBar();
		}

		/// <summary>
		/// Builds a local count per item id from the bag, in place of any earlier one. Several stacks of one id are added
		/// together, and the first time an id is seen fixes its place in mBagList.
		/// </summary>
		private void InitBag()
		{
			this.mBagDic.Clear();
			this.mBagList.Clear();
			int num = 0;
			while (num < Dt.inst.dBag.ts.Count)
			{
				if (!this.mBagDic.ContainsKey(Dt.inst.dBag.ts[num].i))
				{
					this.mBagDic.Add(Dt.inst.dBag.ts[num].i, Dt.inst.dBag.ts[num].n);
					this.mBagList.Add(Dt.inst.dBag.ts[num].i);
				}
				else
				{
					Dictionary<int, int> item = this.mBagDic;
					int i = Dt.inst.dBag.ts[num].i;
					int num1 = item[i];
					item[i] = num1 + Dt.inst.dBag.ts[num].n;
				}
				num++;
			}
		}

		/// <summary>
		/// Uses up one unit of id from the local snapshot and removes the id from both mBagDic and
		/// mBagList once its count reaches zero. An absent id changes nothing. Returns the number
		/// of distinct ids left; for example, {5:1, 7:2} after consuming 5 returns 1.
		/// </summary>
		private int BagItemSortNum(int id)
		{
			if (this.mBagDic.ContainsKey(id))
			{
				int item = this.mBagDic[id] - 1;
				this.mBagDic[id] = item;
				if (this.mBagDic[id] <= 0)
				{
					this.mBagDic.Remove(id);
					this.mBagList.Remove(id);
				}
			}
			return this.mBagDic.Count;
		}

		/// <summary>
		/// Sums the unit counts of every bag stack, across all ids; stacks of 3 and 2 give 5. The
		/// result is compared with mNeedNum when a target is clicked.
		/// </summary>
		private int BagItemAllNum()
		{
			int num = 0;
			for (int i = 0; i < Dt.inst.dBag.ts.Count; i++)
			{
				num += Dt.inst.dBag.ts[i].n;
			}
			return num;
		}

		/// <summary>
		/// Draws one card per id in the gf string, 220 apart starting at x = -440. Destroys cards
		/// from a previous round first, and resets the pick count and pick string so a new craft
		/// starts clean.
		/// </summary>
		private void AddSelectItem()
		{
			this.mTip = RgCreator.CreateText(this.mCaseBg.tf, "选择一种道具进行炼成", -200f, 180f, this.mCaseBg.Depth + 1, 30, UIWidget.Pivot.Center);
			this.mTip.SetOutline(Color.black, 1f, 1f);
			this.mCurNum = 0;
			this.mSelectStr = string.Empty;
			string[] strArrays = Dt.inst.dBag.gf.Split(new char[] { ',' });
			if (this.mSelectItemList.Count > 0)
			{
				for (int i = 0; i < this.mSelectItemList.Count; i++)
				{
					this.mSelectItemList[i].mBg = UtilG.Destory<RgSprite>(this.mSelectItemList[i].mBg);
				}
				this.mSelectItemList.Clear();
			}
			// Random.Range with ints excludes the upper bound, so 0, 1 or 2. The card at that
			// position gets a masked "unknown" look; with fewer cards than the drawn index, none
			// is masked.
			int num = UnityEngine.Random.Range(0, 3);
			for (int j = 0; j < (int)strArrays.Length; j++)
			{
				SelectItem selectItem = new SelectItem();
				this.mSelectItemList.Add(selectItem);
				selectItem.mBg = RgCreator.CreateSprite(this.mCaseBg.tf, "internalNGUI/Atlas/Base5/Base5", "bar_01", (float)(-440 + 220 * j), 0f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center);
				selectItem.mItemData = TableMgr.inst.GetItemData(int.Parse(strArrays[j]));
				selectItem.mName = RgCreator.CreateText(selectItem.mBg.tf, MultiLanguage.inst.Format(selectItem.mItemData.name, null), 0f, 60f, selectItem.mBg.Depth + 1, 24, UIWidget.Pivot.Center);
				selectItem.mName.SetColor(428133631u);
				selectItem.mName.SetOutline(Color.white, 1f, 1f);
				RgSprite rgSprite = RgCreator.CreateSprite(selectItem.mBg.tf, "externalNGUI/Atlas/Item/Item", string.Concat("itembg", selectItem.mItemData.lvl), 0f, -10f, selectItem.mBg.Depth + 1, UIWidget.Pivot.Center);
				selectItem.mItemIcon = RgCreator.CreateSprite(rgSprite.tf, string.Concat("externalNGUI/Atlas/Item/Item", selectItem.mItemData.iconteam), selectItem.mItemData.icon, 0f, 0f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
				selectItem.mItemIcon.SetScale(0.8f);
				// Six star slots per card; the filled overlay is shown only for slots below the
				// item's star value.
				for (int k = 0; k < 6; k++)
				{
					RgSprite depth = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", (float)(-42 + k * 16), -40f, rgSprite.Depth + 6, UIWidget.Pivot.Center);
					depth.SetScale(0.4f);
					RgSprite rgSprite1 = RgCreator.CreateSprite(depth.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, depth.Depth + 1, UIWidget.Pivot.Center);
					rgSprite1.active = false;
					if (k < int.Parse(selectItem.mItemData.star))
					{
						rgSprite1.active = true;
					}
				}
				if (j == num)
				{
					selectItem.mName.Text = "未知物品";
					RgSprite depth1 = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base/Base", "bm_13", 0f, 0f, rgSprite.Depth + 3, UIWidget.Pivot.Center);
					depth1.SetScale(1.2f);
					RgCreator.CreateSprite(depth1.tf, "internalNGUI/Atlas/Base5/Base5", "bar_08", 0f, 0f, depth1.Depth + 1, UIWidget.Pivot.Center);
				}
				// The card's position in mSelectItemList is stored on the listener so the shared
				// handler can find which card was clicked.
				UIEventListener eventLis = selectItem.mBg.GetEventLis(true, false, true);
				eventLis.parameter = j;
				eventLis.onClick += (GameObject _go) => {
					int index = (int)RgView.GetListener(_go).parameter;
					this.mMakeItemData = this.mSelectItemList[index].mItemData;
					this.mNeedNum = int.Parse(this.mMakeItemData.star) * 3;
					// Not enough units in the whole bag: show the prompt and leave the screen
					// unchanged, so another target can be tried.
					if (this.mBagItemAllNum < this.mNeedNum)
					{
						UWinTool.ShowTextPrompt(this.mRt, "背包道具不足", 10, 0f);
						return;
					}
					for (int i = 0; i < this.mSelectItemList.Count; i++)
					{
						if (i != index)
						{
							this.mSelectItemList[i].mBg.active = false;
						}
					}
					if (this.mTip != null)
					{
						this.mTip = UtilG.Destory<RgLabel>(this.mTip);
					}
					// The chosen card slides to x = -50, where the bottle is drawn. When the slide
					// ends, the card fades, the bottle appears and the first material round is
					// built.
					TweenPosition tweenTowardPos = this.mSelectItemList[index].mBg.SetTweenTowardPos(-50f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					EventDelegate.Add(tweenTowardPos.onFinished, () => {
						TweenColor tweenTowardAlpha = this.mSelectItemList[index].mBg.SetTweenTowardAlpha(0.1f, 0.5f, UITweener.Style.Once);
						if (this.mBottle == null)
						{
							this.mBottle = RgCreator.CreateTexture(this.mCaseBg.tf, "externalNGUI/Textures/bar_03", "bar_03", -50f, 0f, this.mCaseBg.Depth + 1, UIWidget.Pivot.Center, false);
							this.mBottle.SetAlpha(0.1f);
							this.mBottle.SetTweenTowardAlpha(1f, 0.5f, UITweener.Style.Once);
						}
						else if (!this.mBottle.active)
						{
							this.mBottle.active = true;
							this.mBottle.SetScale(new Vector3(1f, 1f, 1f));
						}
						// The first round may offer up to every distinct id the snapshot holds,
						// capped at four by AddLeft.
						this.mBagItemSortNum = this.mBagDic.Count;
						this.AddLeft();
						EventDelegate.Add(tweenTowardAlpha.onFinished, () => this.mSelectItemList[index].mBg.active = false, true);
					}, true);
				};
			}
		}

		/// <summary>
		/// Builds one round of material choices, sliding in from x = -280. Its click handler either
		/// rebuilds this panel for the next pick or moves on to AddMakeAway once enough picks are
		/// made.
		/// </summary>
		private void AddLeft()
		{
			this.mLeftCont = UtilG.Destory<RgContainer>(this.mLeftCont);
			this.mLeftCont = RgCreator.CreateContainer(this.mCont, "mLeftCont", -280f, 0f, 3, 0f);
			this.mLeftCont.SetTweenTowardPos(0f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			RgSprite rgSprite = RgCreator.CreateSprite(this.mLeftCont, "internalNGUI/Atlas/Base5/Base5", "bar_02", -465f, 260f, 3, UIWidget.Pivot.Center);
			RgLabel rgLabel = RgCreator.CreateText(rgSprite.tf, string.Concat(new object[] { "挑选材料：", this.mCurNum, "/", this.mNeedNum }), -6f, 0f, rgSprite.Depth + 1, 25, UIWidget.Pivot.Center);
			this.mItemDic.Clear();
			this.mItemList.Clear();
			// At most four rows fit the panel; fewer distinct ids left means fewer rows.
			int num = Mathf.Min(this.mBagItemSortNum, 4);
			for (int i = 0; i < num; i++)
			{
				// Draws a random position in mBagList and finds the matching key in mBagDic. A
				// repeat draw decrements i so the same slot is drawn again. Because num never
				// exceeds the number of distinct ids, enough unique ids always exist to finish.
				int num1 = UnityEngine.Random.Range(0, this.mBagDic.Count);
				foreach (KeyValuePair<int, int> keyValuePair in this.mBagDic)
				{
					if (keyValuePair.Key != this.mBagList[num1])
					{
						continue;
					}
					if (!this.mItemDic.ContainsKey(keyValuePair.Key))
					{
						this.mItemDic.Add(keyValuePair.Key, keyValuePair.Key);
						this.mItemList.Add(keyValuePair.Key);
					}
					else
					{
						i--;
					}
					break;
				}
			}
			this.mPosList = new List<Vector2>()
			{
				new Vector2(0f, 30f),
				new Vector2(-80f, -50f),
				new Vector2(80f, -50f),
				new Vector2(0f, -130f)
			};
			this.mCostItemList.Clear();
			for (int j = 0; j < this.mItemList.Count; j++)
			{
				CostItem costItem = new CostItem();
				this.mCostItemList.Add(costItem);
				costItem.mId = this.mItemList[j];
				// Rows stack downward from y = 140 in steps of 120: 140, 20, -100, -220.
				costItem.mItemBg = RgCreator.CreateSprite(this.mLeftCont, "internalNGUI/Atlas/Base5/Base5", "bar_03", -440f, (float)(140 - j * 120), 3, UIWidget.Pivot.Center);
				costItem.mItemData = TableMgr.inst.GetItemData(this.mItemList[j]);
				costItem.mItemIcon = RgCreator.CreateSprite(costItem.mItemBg.tf, string.Concat("externalNGUI/Atlas/Item/Item", costItem.mItemData.iconteam), costItem.mItemData.icon, -75f, 10f, costItem.mItemBg.Depth + 1, UIWidget.Pivot.Center);
				costItem.mItemIcon.SetScale(0.8f);
				costItem.mItemName = RgCreator.CreateText(costItem.mItemBg.tf, MultiLanguage.inst.Format(costItem.mItemData.name, null), 50f, 20f, costItem.mItemBg.Depth + 1, 25, UIWidget.Pivot.Center);
				RgSprite rgSprite1 = RgCreator.CreateSprite(costItem.mItemIcon.tf, "internalNGUI/Atlas/Base5/Base5", "bar_04", 0f, -58f, costItem.mItemIcon.Depth + 2, UIWidget.Pivot.Center);
				rgSprite1.SetStyle(UIBasicSprite.Type.Sliced);
				rgSprite1.SetWH(100f, 30f);
				// Each pick consumes exactly one unit, matching the single decrement in
				// BagItemSortNum.
				RgLabel rgLabel1 = RgCreator.CreateText(rgSprite1.tf, "X1", 0f, -1f, rgSprite1.Depth + 1, 20, UIWidget.Pivot.Center);
				for (int k = 0; k < 6; k++)
				{
					RgSprite rgSprite2 = RgCreator.CreateSprite(costItem.mItemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", (float)(-10 + 24 * k), -30f, costItem.mItemBg.Depth + 1, UIWidget.Pivot.Center);
					rgSprite2.SetScale(0.6f);
					if (k < int.Parse(costItem.mItemData.star))
					{
						RgSprite rgSprite3 = RgCreator.CreateSprite(rgSprite2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, rgSprite2.Depth + 1, UIWidget.Pivot.Center);
					}
				}
				UIEventListener eventLis = costItem.mItemBg.GetEventLis(true, false, true);
				eventLis.parameter = j;
				eventLis.onClick += (GameObject _go) => {
					int index = (int)RgView.GetListener(_go).parameter;
					// The count and string are updated at once on click, while the local bag
					// decrement waits for the slide-out tween.
					this.mCurNum++;
					if (string.IsNullOrEmpty(this.mSelectStr))
					{
						this.mSelectStr = string.Concat(this.mSelectStr, this.mCostItemList[index].mId);
					}
					else
					{
						UWinBar uWinBar = this;
						uWinBar.mSelectStr = string.Concat(uWinBar.mSelectStr, ",", this.mCostItemList[index].mId);
					}
					rgLabel.Text = string.Concat(new object[] { "挑选材料：", this.mCurNum, "/", this.mNeedNum });
					TweenPosition tweenTowardPos = this.mLeftCont.SetTweenTowardPos(-280f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
					// The snapshot is decremented after the slide-out tween for every pick; the
					// last pick then goes straight to the method choice.
					EventDelegate.Add(tweenTowardPos.onFinished, () => {
						this.mBagItemSortNum = this.BagItemSortNum(this.mCostItemList[index].mId);
						if (this.mCurNum >= this.mNeedNum)
						{
							this.mLeftCont = UtilG.Destory<RgContainer>(this.mLeftCont);
							this.AddMakeAway();
							return;
						}
						this.AddLeft();
					}, true);
					// Only the first six picks add a light effect to the bottle, named by pick
					// number. Each is parented under the bottle and given a fixed render queue so
					// it draws with the NGUI widgets. Effects are kept in mBottleEffectList for
					// removal on confirm.
					if (this.mCurNum <= 6)
					{
						Effect effect = EffectMgr.inst.AddEffect(new Vector3(0f, 0f, 0f), EffectType.SceneEffect, string.Concat("jiuba_light_point", this.mCurNum.ToString()), 0);
						this.mBottleEffectList.Add(effect);
						effect.Go.transform.parent = this.mBottle.tf;
						effect.Go.transform.localPosition = new Vector3(0f, -50f, 0f);
						for (int i = 0; i < (int)effect.mRenders.Length; i++)
						{
							if (effect.mRenders[i].material != null)
							{
								effect.mRenders[i].material.renderQueue = 3080;
							}
						}
					}
				};
			}
		}

		/// <summary>
		/// Shows the four crafting methods in the same left-panel slot and layout as the material
		/// rows. Choosing one opens a confirm dialog whose confirm action is ConfirmClick.
		/// </summary>
		private void AddMakeAway()
		{
			this.mLeftCont = RgCreator.CreateContainer(this.mCont, "mLeftCont", -280f, 0f, 3, 0f);
			this.mLeftCont.SetTweenTowardPos(0f, 0f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			RgSprite rgSprite = RgCreator.CreateSprite(this.mLeftCont, "internalNGUI/Atlas/Base5/Base5", "bar_02", -465f, 260f, 3, UIWidget.Pivot.Center);
			RgLabel rgLabel = RgCreator.CreateText(rgSprite.tf, "挑选炼成方式", -10f, 0f, rgSprite.Depth + 1, 25, UIWidget.Pivot.Center);
			List<int> nums = new List<int>()
			{
				1001,
				3004,
				3016,
				3014
			};
			string[] strArrays = new string[] { "普通炼成", "魔力炼成", "精灵炼成", "矮人炼成" };
			this.mCostWayList.Clear();
			for (int i = 0; i < nums.Count; i++)
			{
				CostWay costWay = new CostWay();
				this.mCostWayList.Add(costWay);
				costWay.mItemBg = RgCreator.CreateSprite(this.mLeftCont, "internalNGUI/Atlas/Base5/Base5", "bar_03", -440f, (float)(140 - i * 120), 3, UIWidget.Pivot.Center);
				// The first method is looked up as a resource and shown with a fixed icon and a
				// cost label of X1000. The others are looked up as items and keep the X100 label.
				if (i != 0)
				{
					costWay.mItemData = TableMgr.inst.GetItemData(nums[i]);
					costWay.mItemIcon = RgCreator.CreateSprite(costWay.mItemBg.tf, string.Concat("externalNGUI/Atlas/Item/Item", costWay.mItemData.iconteam), costWay.mItemData.icon, -75f, 10f, costWay.mItemBg.Depth + 1, UIWidget.Pivot.Center);
					costWay.mItemIcon.SetScale(0.8f);
				}
				else
				{
					costWay.mResData = TableMgr.inst.GetResDataById(nums[i]);
					costWay.mItemIcon = RgCreator.CreateSprite(costWay.mItemBg.tf, "externalNGUI/Atlas/Item/Item", "silver", -75f, 10f, costWay.mItemBg.Depth + 1, UIWidget.Pivot.Center);
					costWay.mItemIcon.SetScale(0.8f);
				}
				costWay.mItemName = RgCreator.CreateText(costWay.mItemBg.tf, strArrays[i], 50f, 20f, costWay.mItemBg.Depth + 1, 25, UIWidget.Pivot.Center);
				RgSprite rgSprite1 = RgCreator.CreateSprite(costWay.mItemIcon.tf, "internalNGUI/Atlas/Base5/Base5", "bar_04", 0f, -58f, costWay.mItemIcon.Depth + 2, UIWidget.Pivot.Center);
				rgSprite1.SetStyle(UIBasicSprite.Type.Sliced);
				rgSprite1.SetWH(100f, 30f);
				RgLabel rgLabel1 = RgCreator.CreateText(rgSprite1.tf, "X100", 0f, -1f, rgSprite1.Depth + 1, 20, UIWidget.Pivot.Center);
				if (i == 0)
				{
					rgLabel1.Text = "X1000";
				}
				// Filled stars per method: 1, 3, 5 and 6 for the four rows in order.
				for (int j = 0; j < 6; j++)
				{
					RgSprite rgSprite2 = RgCreator.CreateSprite(costWay.mItemBg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", (float)(-10 + 24 * j), -30f, costWay.mItemBg.Depth + 1, UIWidget.Pivot.Center);
					rgSprite2.SetScale(0.6f);
					if (i == 0)
					{
						if (j < 1)
						{
							RgSprite rgSprite3 = RgCreator.CreateSprite(rgSprite2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, rgSprite2.Depth + 1, UIWidget.Pivot.Center);
						}
					}
					else if (i == 1)
					{
						if (j < 3)
						{
							RgSprite rgSprite4 = RgCreator.CreateSprite(rgSprite2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, rgSprite2.Depth + 1, UIWidget.Pivot.Center);
						}
					}
					else if (i == 2)
					{
						if (j < 5)
						{
							RgSprite rgSprite5 = RgCreator.CreateSprite(rgSprite2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, rgSprite2.Depth + 1, UIWidget.Pivot.Center);
						}
					}
					else if (i == 3 && j < 6)
					{
						RgSprite rgSprite6 = RgCreator.CreateSprite(rgSprite2.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, rgSprite2.Depth + 1, UIWidget.Pivot.Center);
					}
				}
				UIEventListener eventLis = costWay.mItemBg.GetEventLis(true, false, true);
				eventLis.parameter = i;
				eventLis.onClick += (GameObject _go) => {
					int mIndex = (int)RgView.GetListener(_go).parameter;
					string empty = string.Empty;
					this.mMakeWayIndex = mIndex + 1;
					if (this.mMakeWayIndex != 1)
					{
						// The message puts the method's position × 5 in as a percentage: 5, 10 or
						// 15 for the second to fourth methods. The first method uses a separate
						// message with no percentage.
						empty = string.Concat(new string[] { "年轻人, 你确定要使用", strArrays[mIndex], "吗？能够增加", (mIndex * 5).ToString(), "%成功率" });
					}
					else
					{
						empty = string.Concat("年轻人, 你确定要使用", strArrays[mIndex], "炼成吗？不增加成功率");
					}
					UWinTool.ConfirmWinNew(this.mCont, "提示", empty, new MDele.MCallback(this.ConfirmClick), false, "确认", string.Empty, string.Empty, "取消", 0, string.Empty);
				};
			}
		}

		/// <summary>
		/// Removes the bottle's pick effects. It then sends the target id as a, the comma-joined
		/// pick list as b and the one-based method as c under action key n4.
		/// </summary>
		private void ConfirmClick()
		{
			for (int i = 0; i < this.mBottleEffectList.Count; i++)
			{
				this.mBottleEffectList[i].RemoveEffect(0f);
			}
			RgNetwork.SendHttp(this.mRt, "action", string.Concat(new object[] { "&key=n4&a=", this.mMakeItemData.id, "&b=", this.mSelectStr, "&c=", this.mMakeWayIndex }), 1);
		}

		/// <summary>
		/// Public entry that plays the crafting sequence. It reads mLeftCont, mBottle and
		/// mMakeItemData, so it expects the method panel and bottle built by the steps above. The
		/// mask is raised first and removed only when MakeResult's grow tween ends.
		/// </summary>
		public void MakeItem()
		{
			this.CreateMaskForEffecr();
			this.mGotItemEffect = EffectMgr.inst.AddEffect(new Vector3(-0.2f, -0.1f, 0f), EffectType.SceneEffect, "jiuba_lianzhi", 0);
			TweenPosition tweenTowardPos = this.mLeftCont.SetTweenTowardPos(-280f, 0f, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
			EventDelegate.Add(tweenTowardPos.onFinished, () => this.mLeftCont = UtilG.Destory<RgContainer>(this.mLeftCont), true);
			// Shrinks the bottle to 0.1 scale, then hides it; AddSelectItem's click handler later
			// shows it again at full scale.
			TweenScale tweenTowardScale = this.mBottle.SetTweenTowardScale(0.1f, 1f, UITweener.Style.Once, UITweener.Method.EaseOut);
			EventDelegate.Add(tweenTowardScale.onFinished, () => this.mBottle.active = false, true);
			this.mTask = TaskManager.inst.RunSimpleTask(this.WaitTime(1.5f), 0u);
		}

		/// <summary>
		/// After the wait, Dt.inst.dBarrs is parsed as the id actually obtained. Success means it
		/// equals the target id, and the obtained id is shown either way. int.Parse throws if the
		/// value is not a plain integer.
		/// </summary>
		private IEnumerator WaitTime(float time)
		{
			yield return new _Wait(time);
			bool flag = true;
			if (int.Parse(Dt.inst.dBarrs) != this.mMakeItemData.id)
			{
				flag = false;
			}
			this.MakeResult(flag, int.Parse(Dt.inst.dBarrs));
			yield return null;
		}

		private void MakeResult(bool isSuccess, int gotID)
		{
			// Result panel grows from 0.1 to full scale over 0.5 seconds. A failure keeps the same
			// layout but swaps the sprite to bar_07.
			RgSprite rgSprite = RgCreator.CreateSprite(this.mCont, "internalNGUI/Atlas/Base5/Base5", "bar_06", -100f, 180f, 10, UIWidget.Pivot.Center);
			rgSprite.SetScale(0.1f);
			RgLabel rgLabel = RgCreator.CreateText(rgSprite.tf, "获得：", 0f, -100f, rgSprite.Depth + 1, 30, UIWidget.Pivot.Center);
			rgLabel.SetColor(428133631u);
			rgLabel.SetOutline(Color.white, 1f, 1f);
			RgSprite rgSprite1 = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base5/Base5", "bar_05", 0f, -240f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
			obdelin.CONFIG_ITEM itemData = TableMgr.inst.GetItemData(gotID);
			RgSprite rgSprite2 = RgCreator.CreateSprite(rgSprite1.tf, string.Concat("externalNGUI/Atlas/Item/Item", itemData.iconteam), itemData.icon, 0f, -10f, rgSprite1.Depth + 1, UIWidget.Pivot.Center);
			RgLabel rgLabel1 = RgCreator.CreateText(rgSprite1.tf, MultiLanguage.inst.Format(itemData.name, null), 0f, 70f, rgSprite1.Depth + 1, 25, UIWidget.Pivot.Center);
			rgLabel1.SetColor(761167871u);
			for (int i = 0; i < 6; i++)
			{
				RgSprite rgSprite3 = RgCreator.CreateSprite(rgSprite1.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_45", (float)(-60 + 24 * i), -80f, rgSprite1.Depth + 1, UIWidget.Pivot.Center);
				rgSprite3.SetScale(0.6f);
				if (i < int.Parse(itemData.star))
				{
					RgSprite rgSprite4 = RgCreator.CreateSprite(rgSprite3.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_44", 0f, 0f, rgSprite3.Depth + 1, UIWidget.Pivot.Center);
				}
			}
			// Continue stays hidden until the grow tween ends, so it cannot be pressed
			// mid-animation.
			this.mContinueBg = RgCreator.CreateSprite(rgSprite.tf, "internalNGUI/Atlas/Base/Base", "redBtn_bg", -350f, -450f, rgSprite.Depth + 1, UIWidget.Pivot.Center);
			this.mContinueBg.active = false;
			RgLabel rgLabel2 = RgCreator.CreateText(this.mContinueBg.tf, "继续炼成", 0f, 0f, this.mContinueBg.Depth + 1, 25, UIWidget.Pivot.Center);
			rgLabel2.SetOutline(Color.gray, 1f, 1f);
			// Destroys the result panel, rereads the real bag into the local snapshot, recounts
			// total units and shows fresh target cards for another craft.
			this.mContinueBg.GetEventLis(true, false, true).onClick += (GameObject a) => {
				rgSprite = UtilG.Destory<RgSprite>(rgSprite);
				if (this.mGotItemEffect != null)
				{
					this.mGotItemEffect.RemoveEffect(0f);
				}
				this.InitBag();
				this.mBagItemAllNum = this.BagItemAllNum();
				this.AddSelectItem();
			};
			if (!isSuccess)
			{
				rgSprite.mUISprite.spriteName = "bar_07";
			}
			TweenScale tweenTowardScale = rgSprite.SetTweenTowardScale(1f, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
			// Stops the wait task if it is still registered and reveals Continue. It also destroys
			// the mask so the window can take input again.
			EventDelegate.Add(tweenTowardScale.onFinished, delegate() {
				if (this.mTask != null)
				{
					TaskManager.inst.StopTask(this.mTask, null);
					this.mTask = null;
				}
				if (this.mContinueBg != null)
				{
					this.mContinueBg.active = true;
				}
				if (this.mMaskCont != null)
				{
					this.mMaskCont = UtilG.Destory<RgContainer>(this.mMaskCont);
				}
			}, true);
		}

		/// <summary>
		/// Builds the mask only if none exists, so repeated crafts reuse it until MakeResult
		/// destroys it. Its panel depth 10 sits above the root panel's depth 3.
		/// </summary>
		private void CreateMaskForEffecr()
		{
			if (this.mMaskCont == null)
			{
				this.mMaskCont = RgCreator.CreateContainer(this.mCont, "mMaskCont", 0f, 0f, 0, 0f);
				this.mMaskCont.SetPanel().depth = 10;
				UtilUI.CreateCoverLayer(this.mMaskCont, (uint)255, 0.01f, -1);
			}
		}

		/// <summary>
		/// One target card from AddSelectItem, holding its widgets and the item's config row.
		/// </summary>
		public class SelectItem
		{
			public RgSprite mBg;

			public obdelin.CONFIG_ITEM mItemData;

			public RgSprite mItemIcon;

			public RgLabel mName;

			public int mState;

			public SelectItem()
			{
			}
		}

		/// <summary>
		/// One offered material row. mId is the value appended to mSelectStr when the row is
		/// clicked.
		/// </summary>
		public class CostItem
		{
			public int mId;

			public RgSprite mItemBg;

			public RgSprite mItemIcon;

			public RgLabel mItemName;

			public obdelin.CONFIG_ITEM mItemData;

			public CostItem()
			{
			}
		}

		/// <summary>
		/// One crafting method row. Only one of mItemData or mResData is filled: mResData for the
		/// first method, mItemData for the rest.
		/// </summary>
		public class CostWay
		{
			public RgSprite mItemBg;

			public RgSprite mItemIcon;

			public RgLabel mItemName;

			public obdelin.CONFIG_ITEM mItemData;

			public obdelin.CONFIG_RESOURCE mResData;

			public CostWay()
			{
			}
		}
	}
}
