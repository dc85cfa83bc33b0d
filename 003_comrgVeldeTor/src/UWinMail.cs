/*
 * Builds and runs the mail window. AddStatic lays out the frame, then AddMailsBtn creates one
 * MailTitle row per entry of Dt.inst.dMail.ts inside a scrolling mask, and AddMailsTxt shows the
 * text and rewards of the selected mail. mLabelMailIndex is the shared selection: ClickMail moves
 * it, ChangeMailTxt and RefreshItemData redraw from it, and GetMail sends its mail id to the
 * server. UpdateMail takes the server's answer, marks that mail claimed, selects the first
 * unclaimed mail, restacks the rows and closes the window once every mail is claimed. iGettingMail
 * blocks a second claim request until UpdateMail clears it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace com.rg.VeldeTor
{
	public class UWinMail : UWin
	{
        /// <summary>
        /// Root passed to Init; it is the target of every SendHttp request here and removes this
        /// window on close.
        /// </summary>
        UMain mRt;
		//主容器
		public RgContainer mWinCont;
		//邮件说明容器
		public RgContainer mLabelMailsCont;
		//选择的邮件编号
		int mLabelMailIndex;
		//邮件按钮容器
		public RgContainer mMailsCont;
		//遮罩
		public RgContainer mMailsMask;
		//滑动组件
		public UIScrollView scrollView;
		//==背景====
		private RgTexture tBg;
		/// <summary>
		/// Filled by CreateActor from StartWink; each call overwrites the array, and CloseWin stops
		/// whatever it holds.
		/// </summary>
		ITask[] WinkTasks;

		public UWinMail ()
		{

		}

		public override void Init (UMain _uMain)
		{
			base.Init (_uMain);
			mRt = _uMain;
			AddStatic ();
            LessonMgr.inst.LessonContinue(5, 29);
		}
        RgSprite mEmptyActor;    //占位符角色对象

		//添加静态信息
		public void AddStatic ()
		{
			// The main container is created first because every other widget hangs from it; the
			// cover layer at depth -1 lies behind them all.
			mWinCont = RgCreator.CreateContainer (this, "mMailMain", 0f, 0f, 0, 0);
            UtilUI.CreateCoverLayer(mWinCont, 255, 0.5f, -1);
			Debug.Log("邮件系统");
            //======背景图==
            tBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/mailBot", "mailBot", 0,30, 3, UIWidget.Pivot.Center);
           
			//=====选中的信息底============
            for (int i = 0; i < 3; i++)
            {
                RgSprite bg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base3/Base3", "mail_line", 215f,105 - i*35, tBg.Depth + 1, UIWidget.Pivot.Center);
            }
			//=======物品=========
			tItemBg	= RgCreator.CreateSprite (tBg.tf, "internalNGUI/Atlas/Base3/Base3", "mail_itembot",0, -140, tBg.Depth - 2, UIWidget.Pivot.Center);
            RgSprite spriteLabel1 = RgCreator.CreateSprite(tItemBg.tf, "internalNGUI/Atlas/Text/Text", "kehuode", -400, 0, tItemBg.Depth + 1, UIWidget.Pivot.Center);
            //===关闭按钮==
            RgSprite btnClose = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base2/Base2", "shop05", 520, 260, 5, UIWidget.Pivot.Center);
            UIEventListener closeEvent = btnClose.GetEventLis(true, true, true);
            closeEvent.onClick += CloseWin;
            //====邮件标签=====
            RgSprite spriteLabel = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "new_youjian", -370, 260, 4, UIWidget.Pivot.Center);
            // This must run after tItemBg exists, because it ends in AddMailsTxt, whose
            // RefreshItemData tweens tItemBg and builds the reward icons under it.
            AddMailsBtn();
        }

        public List<MailTitle> mails;
        
        	//===邮件按钮相关===
        public void AddMailsBtn() {
            // The mask and scroll view are created before the rows because each MailTitle
            // constructor reads mMailsMask and scrollView.
            mLabelMailsCont = mLabelMailsCont.Destory<RgContainer>() ;
            mLabelMailsCont = RgCreator.CreateContainer(mWinCont, "mLabelMailsCont", 0, 0, 4);
            mMailsMask = UtilUI.CreateMask(mLabelMailsCont, new Vector3(-290, 30, 0),new Vector4(0,0,360,350),5);
            scrollView = mMailsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true);

            // mails[i] is built from Dt.inst.dMail.ts[i], so both lists share one index, which
            // mLabelMailIndex and the row click parameter rely on.
            mails = new List<MailTitle>();
            for (int i = 0; i < Dt.inst.dMail.ts.Count; i++)
            {
                mails.Add(new MailTitle(i,this));
            }
            AddMailsTxt();
        }

        /// <summary>
        /// Builds a talking character under parent from TalkMgr data. The route with "_stand"
        /// removed names the atlas folder, so route "abc_stand" gives atlas "ActorTalk/abc/abc" and
        /// sprite "abc_stand". Decorations and the face are added to the body before winking
        /// starts.
        /// </summary>
        public RgSprite CreateActor(RgTexture parent, int actorID, float x, float y)
        {
            obdelin.CONFIG_ACTER acterConfData = TalkMgr.inst.GetTalkActorData(actorID);
            string uri = acterConfData.route;
            string flip = acterConfData.flip;
            // feeldesc needs at least two comma-separated parts, because ss[1] is parsed as the id
            // of the expression data used for the face.
            string[] ss = acterConfData.feeldesc.Split(',');
            obdelin.CONFIG_BROW brow = TalkMgr.inst.GetBrowData(UtilG.ConvertToInt32(ss[1]));

            string strRoot = uri.Replace("_stand", string.Empty);
            string strAtlas = "ActorTalk/" + strRoot + "/" + strRoot;
            RgSprite body = RgCreator.CreateSprite(parent.tf, "externalNGUI/Atlas/" + strAtlas, uri, x, y, parent.Depth + 1, UIWidget.Pivot.Center);

            TalkMgr.inst.GetDecorations(body, strAtlas, acterConfData.decorations, acterConfData.flipf, acterConfData.position, false);

            RgSprite face = TalkMgr.inst.GetFace(body, strAtlas, brow.mouth, brow.flipm, brow.positionm, false);
            // A flip value of "0" mirrors the body horizontally with an x scale of -1; any other
            // value keeps it as drawn.
            if (flip == "0")
            {
                body.SetScale(new Vector3 (-1, 1, 1));
            }

            WinkTasks = TalkMgr.inst.StartWink(body, acterConfData.open, acterConfData.close, actorID, 1f, false);

            return body;
        }

        //==========邮件按钮相关================
        public void ClickMailsBtn(GameObject _go)
        {
            // Reads back the row index that MailTitle stored in the listener's parameter.
            int idx = (int)RgView.GetListener(_go).parameter;
            ClickMail(idx);
        }
        public void ClickMail(int idx)
        {
            // The old row is reset to the brown title colour used in MailTitle before the new row
            // is highlighted. When idx equals the current index, the row still ends highlighted
            // because the highlight is applied last.
            mails[mLabelMailIndex].tSelect.active = false;
            mails[mLabelMailIndex].tTitle.SetColor(0x7E5B3DFF);
            mails[idx].tSelect.active = true;
            mails[idx].tTitle.SetColor(Color.white);
            mLabelMailIndex = idx;
            ChangeMailTxt(idx);

        }



        public RgLabel tTitleTxt;
        public RgLabel tNameTxt;
        public RgLabel tMailTxt;
        public RgSprite tGetItemBtn;
        public RgLabel tGetOver;
        public RgContainer tItemCont;
        public RgSprite tItemBg;
        RgLabel tGetItemTxt;
        //===改变文本邮件===================================
        public void ChangeMailTxt(int i)
        {

            // Fields f, t and m of the chosen entry fill the three labels; the body gets four
            // leading spaces as an indent.
            tTitleTxt.Text = ("From:" + mails[i].tNetData.f);
            tNameTxt.Text = (mails[i].tNetData.t);
            tMailTxt.Text = ("    " + mails[i].tNetData.m);

            RefreshItemData(mails[i].tNetData);
        }

        public void AddMailsTxt()
        {
            // The text area is rebuilt in a new container offset 130 to the right. It reads
            // Dt.inst.dMail.ts[mLabelMailIndex] directly, so the list must have an entry at that
            // index.
            mMailsCont = mMailsCont.Destory<RgContainer>();
            mMailsCont = RgCreator.CreateContainer(mWinCont, "mLabelMails", 130, -20, 4);

            tTitleTxt = RgCreator.CreateText(mMailsCont, "From:" + Dt.inst.dMail.ts[mLabelMailIndex].f, -210, 240, 3, 25, UIWidget.Pivot.Left, true);
            tTitleTxt.SetColor(0x0275B6FF);

            tNameTxt = RgCreator.CreateText(mMailsCont, Dt.inst.dMail.ts[mLabelMailIndex].t, -175, 200, 3, 22, UIWidget.Pivot.Left, true);
            tNameTxt.SetColor(0x533210FF);

            tMailTxt = RgCreator.CreateText(mMailsCont, "    " + Dt.inst.dMail.ts[mLabelMailIndex].m, -175, 178, 3, 22, UIWidget.Pivot.TopLeft, true);
            tMailTxt.SetColor(0x533210FF);

            tMailTxt.SetMaxWidth(520);
            tMailTxt.SetSpacling(1, 10);
            //===领取按钮============
            tGetItemBtn = RgCreator.CreateSprite(mMailsCont, "internalNGUI/Atlas/Base2/Base2", "battle2_startbtn",  60, -120, 3, UIWidget.Pivot.Center);
            tGetItemBtn.SetStyle(UIBasicSprite.Type.Sliced);
            tGetItemBtn.SetWH(204, 57);
            RgSprite girl = RgCreator.CreateSprite(mMailsCont, "internalNGUI/Atlas/Base3/Base3", "mail_girl", 220, -45, 3, UIWidget.Pivot.Center);
            tGetItemTxt = RgCreator.CreateText(tGetItemBtn.tf, MultiLanguage.inst.Format("792"), 0, 0, tGetItemBtn.Depth + 1, 25, UIWidget.Pivot.Center);

            UIEventListener getItemEvent = tGetItemBtn.GetEventLis(true, false, true);
            getItemEvent.onClick += GetItem;
            // RefreshItemData writes tGetItemTxt, so it can only run after that label is created
            // above.
            RefreshItemData(Dt.inst.dMail.ts[mLabelMailIndex]);

        }
        //==刷新物品==
        public void RefreshItemData(RDMail.Ts netData)
        {
            //无物品
            if (string.IsNullOrEmpty(netData.d) && netData.s == 0 && netData.g == 0 && netData.e == 0 && netData.b == 0 && netData.c == 0)//无物品
            {
                // A mail with an empty d and with s, g, e, b and c all zero tweens the reward
                // strip to y -140 and relabels the button for deleting. Otherwise the strip moves
                // down to -280 and the button shows localized entry 792.
                tItemBg.SetTweenTowardPos(0, -140, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut);
                tGetItemTxt.Text = "删除邮件";
            }
            else//有物品
            {
                tItemBg.SetTweenTowardPos(0, -280, 0.5f, UITweener.Style.Once, UITweener.Method.EaseOut); ;
                tGetItemTxt.Text = MultiLanguage.inst.Format("792");
            }

            //爬取物品信息
            Dictionary<string, int> items = new Dictionary<string, int>();
            // itemNames gets one name per dictionary entry, in the same order as the entries are
            // added. The drawing loop reads itemNames[j] for the j-th entry, so this pairing
            // relies on the dictionary enumerating in insertion order.
            List<string> itemNames = new List<string>();
            if (!string.IsNullOrEmpty(netData.d))
            {
                // d is a list of "id,count" pairs separated by ';'. For example, "101,2;101,3"
                // looks up item 101 twice; both map to the same key, so the entry ends with count
                // 5 and a single name.
                string[] tPairs = netData.d.Split(';');
                for (int i = 0; i < tPairs.Length; i++)
                {
                    string[] tPair = tPairs[i].Split(',');
                    obdelin.CONFIG_ITEM itemData = GetItemDataByID(tPair[0]);
                    // The key ends in "z" to mark it as an item and carries the icon name and
                    // atlas number. Rewards with the same icon and atlas add their counts
                    // together in one entry.
                    string itemKey = itemData.icon + "," + itemData.iconteam + "z";
                    if (items.ContainsKey(itemKey))
                    {
                        items[itemKey] += UtilG.ConvertToInt32(tPair[1]);
                    }
                    else
                    {
                        items.Add(itemKey, UtilG.ConvertToInt32(tPair[1]));
                        itemNames.Add(itemData.name);
                    }
                }
            }

            if (netData.b != 0)
            {
                // b and c each become one entry with count 1, keyed by the number plus a letter.
                // For example, b 12 gives "12b".
                items.Add(netData.b + "b", 1);
                itemNames.Add(TableMgr.inst.GetBuildData(netData.b).name);
            }
            if (netData.c != 0)
            {
                items.Add(netData.c + "c", 1);
                itemNames.Add(TableMgr.inst.GetClothesData(netData.c).clothname);
            }
            //银币
            if (netData.s != 0)
            {
                // Silver, gold and experience use the fixed keys "silver", "gold" and "exp" with
                // their amounts as counts; their names come from resource rows 1001, 1002 and
                // 1006.
                items.Add("silver", netData.s);
                itemNames.Add(GetResDataByID("1001").name);
            }
            //金币
            if (netData.g != 0)
            {
                items.Add("gold", netData.g);
                itemNames.Add(GetResDataByID("1002").name);
            }
            //经验
            if (netData.e != 0)
            {
                items.Add("exp", netData.e);
                itemNames.Add(GetResDataByID("1006").name);
            }

            // The reward container under tItemBg is rebuilt on every refresh, so icons from the
            // previous mail are not left behind.
            tItemCont = tItemCont.Destory<RgContainer>() ;
            tItemCont = RgCreator.CreateContainer(tItemBg.tf, "tItemCont", 0, 0, 1);

            List<float> contWidth = new List<float>();  //加上空格的所有宽度
            List<float> contX = new List<float>();  //X坐标
            List<RgLabel> contLabel = new List<RgLabel>();  //物品名加数量
            // j is both the horizontal slot and the index into itemNames. Slot x is -280 + j*260,
            // so three rewards sit at -280, -20 and 240.
            int j = 0;
            foreach (KeyValuePair<string, int> kvp in items)
            {
                #region 循环加载物品
                string icon = kvp.Key;
                RgSprite itemIcon = null;//icon
                RgTexture sprBuild = null;//建筑icon

                // The key's suffix decides the kind of reward. "z" is tested first because item
                // keys carry an icon name that may itself contain "b" or "c". "silver", "gold" and
                // "exp" contain none of these letters and fall through to the last branch.
                if (kvp.Key.Contains("z"))
                {
                    // Dropping the trailing "z" and splitting on ',' gives the sprite and the
                    // atlas number. For example, "gem,2z" selects sprite "gem" in atlas "Item2".
                    string ss = kvp.Key.Substring(0, kvp.Key.Length - 1);
                    icon = ss.Split(',')[0];
                    string iconTeam = ss.Split(',')[1];
                    itemIcon = RgCreator.CreateSprite(tItemCont, "externalNGUI/Atlas/Item/Item" + iconTeam, icon, -280 + j * 260, -10, tItemBg.Depth + 1, UIWidget.Pivot.Left);
                    if (icon!="silver" && icon != "gold"&&icon!="exp")
                    {
                        itemIcon.SetWHScale(0.8f);
                    }

                }
                else if (kvp.Key.Contains("b"))
                {
                    // The number before "b" names the building texture "build_<number>", which is
                    // drawn at 0.3 scale.
                    icon = kvp.Key.Substring(0, kvp.Key.Length - 1);
                    
                    sprBuild = RgCreator.CreateTexture(tItemCont, "externalNGUI/Textures/Build/build_" + icon, "build_" + icon, -280 + j * 260, -10, tItemBg.Depth + 1, UIWidget.Pivot.Left, false);
                    sprBuild.SetScale (0.3f);
                }
                else if (kvp.Key.Contains("c"))
                {
                    icon = kvp.Key.Substring(0, kvp.Key.Length - 1);
                    // The number before "c" is parsed back into the clothes id. A fixed frame
                    // sprite then carries the small head from that clothes' head atlas and a badge
                    // from GetClothBadge.
                    obdelin.CONFIG_CLOTHES cc = TableMgr.inst.GetClothesData(int.Parse(icon));
                    itemIcon = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base3/Base3", "aty_38", -280 + j * 260, -10, tItemBg.Depth + 1, UIWidget.Pivot.Left);

                    RgSprite head = RgCreator.CreateSprite(itemIcon.tf, "externalNGUI/Atlas/Head/Head" + cc.iconteam, cc.smallhead,  5, 0, itemIcon.Depth + 1, UIWidget.Pivot.Left);
                    itemIcon.SetScale(0.8f);
                    head.SetScale(0.6f);

                    RgSprite spriteBadge = UtilUI.GetClothBadge(itemIcon.tf, cc.id, 40,30, itemIcon.Depth + 2, false); 
                }
                else
                {
                    itemIcon = RgCreator.CreateSprite(tItemCont, "externalNGUI/Atlas/Item/Item", icon, -280 + j * 260, -10, tItemBg.Depth + 1, UIWidget.Pivot.Left);
                    if (icon != "silver" && icon != "gold" && icon != "exp")
                    {
                        itemIcon.SetWHScale(0.8f);
                    }
                }
                //物品的数量 
                if (itemIcon != null)
                {
                    // "name×count" is written to the right of the icon. Only sprite icons and
                    // building textures get a label, and the branch is chosen by which of the two
                    // references is set.
                    RgLabel itemFont = RgCreator.CreateText(itemIcon.tf, MultiLanguage.inst.Format(itemNames[j])+"×"+kvp.Value, itemIcon.Width+5, 0, tItemBg.Depth + 1, 25, UIWidget.Pivot.Left);
                    itemFont.SetOutline(0x1B71ABFF, 2, 2);

                    contWidth.Add(itemIcon.Width);
                    contX.Add(itemIcon.X);
                    contLabel.Add(itemFont);
                }
                else if (sprBuild != null)
                {
                    // Building labels use size 70 and a 1-pixel outline, against 25 and 2 for
                    // sprite icons, because they sit under a texture drawn at 0.3 scale.
                    RgLabel itemFont = RgCreator.CreateText(sprBuild.tf, MultiLanguage.inst.Format(itemNames[j]) + "×" + kvp.Value, sprBuild.Width + 5, 0, tItemBg.Depth + 1, 70, UIWidget.Pivot.Left);
                    itemFont.SetOutline(0x1B71ABFF, 1, 1);
                    contWidth.Add(sprBuild.Width*0.2f);
                    contX.Add(sprBuild.X);
                    contLabel.Add(itemFont);
                }
                j++;
                #endregion
            }
        }

        /// <summary>
        /// Linear search of the resource table, comparing each id's string form with id; it returns
        /// the first match, or null if there is none.
        /// </summary>
        public obdelin.CONFIG_RESOURCE GetResDataByID(string id)
        {
            foreach (obdelin.CONFIG_RESOURCE t in TableMgr.inst.ResourceArray.items)
            {
                if (t.id.ToString() == id)
                {
                    return t;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search over the item table; it returns null when no id matches.
        /// </summary>
        public obdelin.CONFIG_ITEM GetItemDataByID(string id)
        {
            foreach (obdelin.CONFIG_ITEM t in TableMgr.inst.ItemArray.items)
            {
                if (t.id.ToString() == id)
                {
                    return t;
                }
            }
            return null;
        }
        //==关闭邮件面板====================================================
        public override void CloseWin(GameObject _go)
        {
            // The base close runs first, then any wink tasks from CreateActor are stopped, and
            // finally mRt removes this window.
            base.CloseWin(_go);
            Debug.Log("返回");
            if (WinkTasks != null)
            {
                TalkMgr.inst.StopWinkTask(WinkTasks);
            }
            mRt.RemoveWinMail();

        }
        //===物品点击事件===================================================================
        private void GetItem(GameObject _go)
        {
            Debug.Log("领取奖励");
            GetMail();
        }
        public bool iGettingMail = false;
        //领取单个邮件
        public void GetMail()
        {
            // While a claim request is pending, further calls do nothing; UpdateMail clears the
            // flag after a successful claim that leaves some mail unclaimed.
            if(iGettingMail)
            {
                return;
            }

            // The request names the mail by its server id, taken from field i in MailTitle, not by
            // its list index.
            RgNetwork.SendHttp(mRt, "action", "&key=h1&a=" + mails[mLabelMailIndex].id.ToString(), 0);
            iGettingMail = true;
        }
        //点击确认按钮后，进行刷新
        public void UpdateMail(string rs)
        {
            // Only the answer "1" changes any state.
            if (rs == "1")//点击确认成功后，进行
            {
                mails[mLabelMailIndex].isGetted = true;

                // ClickMail runs before the rows are hidden. It resets the just-claimed row's
                // highlight, then selects and shows the first unclaimed mail.
                for (int j = 0; j < mails.Count; j++)
                {
                    if (!mails[j].isGetted)
                    {
                        ClickMail(j);
                        break;
                    }
                }

                // Claimed rows are hidden and the rest slide into consecutive slots at 135 - k*75,
                // where k counts only unclaimed rows. For example, claiming the first of three
                // mails moves the others from 60 and -15 up to 135 and 60.
                int k = 0;
                for (int j = 0; j < mails.Count; j++)
                {
                    if (mails[j].isGetted)
                    {
                        mails[j].tCont.active=false;
                    }
                    else
                    {
                        TweenPosition tw = mails[j].tCont.SetTweenTowardPos( 0, 135 - k * 75, 0.3f, UITweener.Style.Once, UITweener.Method.EaseOut);
                        k++;
                    }
                }
                // num ends as 1 if any mail is still unclaimed and 0 otherwise, because the loop
                // stops at the first one it finds.
                int num = 0;
                for (int j = 0; j < mails.Count; j++)
                {
                    if (!mails[j].isGetted)
                    {
                        num++;
                        break;
                    }
                }
                if (num == 0)//如果全部领完
                {
                    // Once everything is claimed, the window closes, with a new GameObject passed
                    // as the click argument.
                    CloseWin(new GameObject());
                }
                else
                {
                    UMain.mr.newBoard.CantInputForUI();

                    iGettingMail = false;
                }
            }
        }
        //领取全部邮件
        void GetAll(GameObject _go)
        {
            // Sends action h2 with no mail id.
            RgNetwork.SendHttp(mRt, "action", "&key=h2", 0);
        }

        /// <summary>
        /// Finds the building row whose id, as text, equals id and parses its iconsize as a float;
        /// it returns 1 when no row matches.
        /// </summary>
        public float GetBuildScaleByID(string id)
        {
            foreach (obdelin.CONFIG_BUILD t in TableMgr.inst.BuildConfigArray.items )
            {
                if (t.id.ToString() == id)
                {
                    return UtilG.ConvertToFloat(t.iconsize);
                }
            }
            return 1;
        }
	}
    /// <summary>
    /// One row of the mail list. It holds the entry at index i, the row container and the widgets
    /// that UWinMail recolours on selection; UpdateMail sets isGetted when the mail is claimed.
    /// </summary>
    public class MailTitle
    {
        public RgLabel tTitle;
        public RgSprite tSelect;
        public int id;
        public RDMail.Ts tNetData;
        public RgContainer tCont;
        public RgSprite tDragBg;
        public bool isGetted;

        public MailTitle(int i, UWinMail uWinMail)
        {
            tNetData = Dt.inst.dMail.ts[i];
            id = tNetData.i;
            // Rows are stacked 75 units apart from y 135 inside the mask, so i 0, 1 and 2 give
            // 135, 60 and -15.
            tCont = RgCreator.CreateContainer(uWinMail.mMailsMask, "mMailsCont", 0, 135 - i * 75, 0,0);

            tDragBg = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 0, UIWidget.Pivot.Center);
            tDragBg.SetWH(335, 75);
            // Both the white backing and the row background forward drags to the scroll view, so
            // dragging anywhere on a row scrolls the list.
            tDragBg.SetDrag(uWinMail.scrollView);

            RgSprite mMailBg = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base3/Base3", "mail_bot1", 0, 0, 1, UIWidget.Pivot.Center);


            tSelect = RgCreator.CreateSprite(mMailBg.tf, "internalNGUI/Atlas/Base3/Base3", "mail_bot2", 0, 0, mMailBg.Depth + 1, UIWidget.Pivot.Center);
            tSelect.active = false;

            tTitle = RgCreator.CreateText(mMailBg.tf, Dt.inst.dMail.ts[i].n, 0, 0, mMailBg.Depth + 2, 24, UIWidget.Pivot.Center);
            tTitle.SetColor(0x7E5B3DFF);

            mMailBg.SetDrag(uWinMail.scrollView);

            // Row 0 starts highlighted to match the initial value 0 of mLabelMailIndex.
            if (i == 0)
            {
                 tSelect.active = true;
                 tTitle.SetColor(Color.white);
            }

            UIEventListener labelEvent = mMailBg.GetEventLis(false, false, true);
            // The row index travels in the listener parameter and is read back by ClickMailsBtn.
            labelEvent.parameter = i;
            labelEvent.onClick += uWinMail.ClickMailsBtn;
        }
    }
}
