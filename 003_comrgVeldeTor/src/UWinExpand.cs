/*
 * Offers to enlarge a square grid by one step, with one price and a second price 2000 times
 * larger. The new side length is Dt.inst.dCub.xy + 1, and AddStatic derives tNeedGem from it in
 * three tiers. Each price button opens a confirmation whose callback checks the balance in dCub.g
 * or dCub.s, sends the matching request and closes the window. CloseWin asks the root stored by
 * Init to remove the window.
 */
using com.rg.VeldeTor;
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinExpand : UWin
    {
        UMain mRt;

        public RgContainer mWinCont;

        /// <summary>
        /// Set by AddStatic and used by both price options; the second price is this times 2000.
        /// When the new size falls outside 21 to 50 it keeps its previous value, which is 0 on a
        /// fresh window.
        /// </summary>
        public int tNeedGem;

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            this.mRt = _uMain;
            this.AddStatic();
        }
        public void AddStatic()
        {
            this.mWinCont = RgCreator.CreateContainer(this, "mExpand", 0, 0);
            UtilUI.CreateCoverLayer(this.mWinCont, 0x000000FF, 0.5f);

            RgTexture bg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/battlebot_small", "battlebot_small", 0, 0, 1);

            RgSprite sp3 = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base/Base", "btn_04", 0, -115, bg.Depth + 1);
            sp3.GetEventLis(true, false, true).onClick += this.CloseWin;
            RgLabel label3 = RgCreator.CreateText(sp3.tf, "关闭", 0, 0, sp3.Depth + 1, 35);
            label3.SetOutline(0x4D4D4DFF, 1f, 1f);

            RgSprite sp2 = RgCreator.CreateSprite(bg.tf, "internalNGUI/Atlas/Base4/Base4", "dorm_16", 0, 20, bg.Depth + 1);
            sp2.SetStyle(UIBasicSprite.Type.Sliced);
            sp2.SetWH(600, 170);

            RgLabel label = RgCreator.CreateText(bg.tf, "扩充学园", 0, 135, bg.Depth + 1, 35);
            label.SetColor(0xFDFF2FFF);
            label.SetOutline(0x4381AAFF, 1f, 1f);

            // Side length after expansion, shown as now×now. For example, xy 24 gives 25×25.
            int now = Dt.inst.dCub.xy + 1;

            RgLabel label2 = RgCreator.CreateText(bg.tf, MultiLanguage.inst.Format("626", new string[] { now.ToString()+"×"+ now.ToString() }), 0, 80, bg.Depth + 2, 25);
            label2.SetColor(0x305E82FF);

            // Tiers: 21–30 costs 25 per step above 20 (25 → 125); 31–40 costs 300 plus 50 per step
            // above 30 (35 → 550); 41–50 costs 800 plus 400 per step above 40 (45 → 2800).
            if (now >= 21 && now <= 30)
            {
                tNeedGem = (now - 20) * 25;
            }
            else if (now >= 31 && now <= 40)
            {
                tNeedGem = (now - 30) * 50 + 300;
            }
            else if (now >= 41 && now <= 50)
            {
                tNeedGem = (now - 40) * 400 + 800;
            }

            RgSprite sp4 = RgCreator.CreateSprite(sp2.tf, "internalNGUI/Atlas/Base2/Base2", "expand_01", -150, -15, sp2.Depth + 1);
            RgSprite sp5 = RgCreator.CreateSprite(sp4.tf, "internalNGUI/Atlas/Base2/Base2", "shop14", -30, 0, sp4.Depth + 1);
            sp4.GetEventLis(true, false, true).onClick += this.BuyWithGem;
            RgLabel label4 = RgCreator.CreateText(sp4.tf, tNeedGem.ToString(), 40, 0, sp4.Depth + 1, 24);
            label4.SetOutline(0x305E82FF, 1f, 1f);



            RgSprite sp6 = RgCreator.CreateSprite(sp2.tf, "internalNGUI/Atlas/Base2/Base2", "expand_02", 150, -15, sp2.Depth + 1);
            RgSprite sp7 = RgCreator.CreateSprite(sp6.tf, "internalNGUI/Atlas/Base2/Base2", "shop07", -35, 0, sp6.Depth + 1);
            sp6.GetEventLis(true, false, true).onClick += this.BuyWithGold;
            // The second price is tNeedGem times 2000; for example, 550 becomes 1100000.
            RgLabel label5 = RgCreator.CreateText(sp6.tf, (tNeedGem * 2000).ToString(), -10, 0, sp6.Depth + 1, 24, UIWidget.Pivot.Left);
            label5.SetOutline(0x305E82FF, 1f, 1f);


        }

        public void BuyWithGem(UnityEngine.GameObject _go)
        {
            this.CheckGem();
        }

        public void CheckGem() {
            // The balance check runs inside the confirm callback, so it uses the balance at the
            // moment of confirming. The window closes only after the request is sent.
            UWinTool.ConfirmWinNew(this.mWinCont, "提示", "是否花费" + tNeedGem + "钻石扩张", delegate ()
            {
                if (Dt.inst.dCub.g >= tNeedGem)
                {
                    // CheckGem sends a=1 after checking dCub.g; CheckGold sends a=2 after checking
                    // dCub.s.
                    RgNetwork.SendHttp(this.mRt, "action", "&key=b12&a=1", 0);
                    this.CloseWin(null);
                }
                else
                {
                    UWinTool.ShowTextPrompt(this.mWinCont, "钻石不足", 10);
                }
            }, false, "确定", string.Empty, string.Empty, "取消", 0, string.Empty);
        }
        public void BuyWithGold(UnityEngine.GameObject _go)
        {
            this.CheckGold();
        }
        public void CheckGold()
        {
            // This uses ConfirmWin rather than ConfirmWinNew, and the callback compares dCub.s
            // with the price times 2000.
            UWinTool.ConfirmWin(this.mWinCont, "是否花费" + tNeedGem * 2000 + "金币扩张", delegate ()
                {
                    if (Dt.inst.dCub.s >= tNeedGem * 2000)
                    {
                        RgNetwork.SendHttp(this.mRt, "action", "&key=b12&a=2", 0);
                        this.CloseWin(null);
                    }
                    else
                    {
                        UWinTool.ShowTextPrompt(this.mWinCont, "金币不足", 10);
                    }
                }, null, 0f, 0f, false, true);
        }
        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            // After base closing, the root is told to drop this window.
            this.mRt.RemoveWinExpand();
        }
    }
}
