/*
 * Builds a modal panel over a dimmed cover, with a title strip, a sliced background, a button that
 * closes it, and a vertically scrolling message area whose contents come from Dt.inst.dSInfo. Init
 * stores the UMain root in mRt before building, and CloseWin later uses it to have the root drop
 * this window. AddStatic creates the fixed frame once and then calls UpdateData. UpdateData
 * destroys and recreates mMessageCont on each call, so calling it again refreshes the figures
 * without stacking a second set of rows.
 */
using com.rg.VeldeTor;
using UnityEngine;
using System;

namespace com.rg.VeldeTor
{
    public class UWinEdu : UWin
    {

        /// <summary>
        /// Root passed to Init; CloseWin calls back into it, so it must be set before the close
        /// button can be clicked.
        /// </summary>
        public UMain mRt;

        public RgContainer mWinCont;

        /// <summary>
        /// Recreated by every UpdateData call; holds the clipping mask and everything inside it.
        /// </summary>
        public RgContainer mMessageCont;
        public RgContainer mMessageMask;

        public override void Init(UMain _rt)
        {
            base.Init(_rt);
            this.mRt = _rt;
            this.AddStatic();
        }
        public void AddStatic()
        {
            this.mWinCont = RgCreator.CreateContainer(this, "mEduMain", 0, 0);
            // Gives the window its own NGUI panel at depth 3, which orders it against other
            // panels.
            this.mWinCont.SetPanel().depth = 3;
            // A black cover at alpha 0.5 dims everything behind the window.
            UtilUI.CreateCoverLayer(this.mWinCont, 0x000000FF, 0.5f);

            RgTexture bg = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/bg_01", "bg_01", 0, 0, 0);

            RgSprite sp = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "edu_namebot2", 0, 215, 1);
            RgLabel label = RgCreator.CreateText(this.mWinCont, MultiLanguage.inst.Format("474", null), -230, 215, 2, 30, UIWidget.Pivot.Center, true);

            RgSprite spBG = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "bg_09", 0, 10, 1);
            spBG.SetStyle(UIBasicSprite.Type.Sliced);
            spBG.SetWH(640, 330);


            RgSprite sp2 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 0, -200, 1);
            sp2.SetStyle(UIBasicSprite.Type.Sliced);
            sp2.SetWH(204, 77);
            RgLabel label2 = RgCreator.CreateText(this.mWinCont, MultiLanguage.inst.Format("487", null), 0, -200, 2, 40, UIWidget.Pivot.Center, true);


            // The sliced button's click goes to CloseWin, which runs base closing and then asks
            // the root to remove this window.
            sp2.GetEventLis(true, false, true).onClick += this.CloseWin;
            this.UpdateData();
        }

        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            this.mRt.RemoveWinEdu();
        }
        public void UpdateData()
        {

            // The field takes Destory's return value before it is recreated, so repeated calls
            // replace the old rows instead of layering new ones over them.
            mMessageCont = UtilG.Destory(mMessageCont);

            this.mMessageCont = RgCreator.CreateContainer(this.mWinCont, "mLabelMessage", 0, 10);


            // Soft-clipped mask 630 by 310 wide. Content outside it is hidden, and its parent
            // becomes a vertical drag scroll view with momentum and spring.
            this.mMessageMask = UtilUI.CreateMask(this.mMessageCont, new Vector3(0, 0, 0), new Vector4(0, 0, 630, 310), 4, UIDrawCall.Clipping.SoftClip);
            UIScrollView sView = this.mMessageMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true, UIScrollView.DragEffect.MomentumAndSpring);


            // Three fixed rows, 125 apart starting at y 90: i = 0 gives 90, i = 1 gives -35, and i
            // = 2 gives -160.
            for (int i = 0; i < 3; i++)
            {
                RgContainer mMesItem = RgCreator.CreateContainer(this.mMessageMask, "mMessageCont", 0, 90 - i * 125);

                RgSprite sp = RgCreator.CreateSprite(mMesItem, "internalNGUI/Atlas/Base/Base", "edu_namebot3", 0, 0, 0);
                sp.SetStyle(UIBasicSprite.Type.Sliced);
                sp.SetWH(618, 120);

                RgSprite sp2 = RgCreator.CreateSprite(mMesItem, "internalNGUI/Atlas/Base/Base", "edu_top", 0, 31, 1);

                RgSprite sp3 = RgCreator.CreateSprite(mMesItem, "internalNGUI/Atlas/Base/Base", "edu_namebot", -205, 31, 2);
                sp3.SetStyle(UIBasicSprite.Type.Sliced);
                sp3.SetWH(180, 39);

                // Row headings use consecutive localisation keys, 475, 476 and 477 for i from 0 to
                // 2.
                RgLabel label = RgCreator.CreateText(mMesItem, MultiLanguage.inst.Format((475 + i).ToString(), null), -205, 31, 3, 25, UIWidget.Pivot.Center, true);
                label.SetColor(0x555756FF);

                // Hooking the row background to the scroll view lets a drag that starts on a row
                // scroll the list.
                sp.SetDrag(sView);
            }

            // Both fields are split on commas and elements 0 and 1 of each are read, so each
            // string must hold at least two comma-separated values.
            string[] timeArr = Dt.inst.dSInfo.p.Split(',');
            string[] timeArr2 = Dt.inst.dSInfo.y.Split(',');

            float allSChance = UtilG.ConvertToFloat(timeArr[0]);
            float allRChance = UtilG.ConvertToFloat(timeArr[1]);
            float b2Chance = UtilG.ConvertToFloat(timeArr2[0]);
            float b3Chance = UtilG.ConvertToFloat(timeArr2[1]);

            float b1Chance = Mathf.Min(b2Chance, allRChance, b3Chance);

            // Difference of the two parsed values from p, passed into localised text 478. For
            // example, p = "3,10" gives 7.
            float bestC = allRChance - allSChance;

            // NGUI colour markup shows the first raw value in one colour and a slash plus the
            // second value in another, with [-] closing each colour. For example, "3,10" renders
            // as 3/10.
            string s_0 = "[9ab168]" + timeArr[0] + "[-][ff992d]/" + timeArr[1] + "[-]";
            string s_1 = "[9ab168]" + timeArr2[0] + "[-][ff992d]/" + timeArr2[1] + "[-]";

            string s_2 = MultiLanguage.inst.Format("478", new string[] { bestC.ToString() });
            RgLabel label2 = RgCreator.CreateText(mMessageMask, s_2, -100, 120 , 2, 25, UIWidget.Pivot.Left, true);
            RgLabel label3 = RgCreator.CreateText(mMessageMask, s_0, -280, 70, 2, 25, UIWidget.Pivot.Left, true);
            RgLabel label4 = RgCreator.CreateText(mMessageMask, s_1, -280, -180 , 2, 25, UIWidget.Pivot.Left, true);
            RgLabel label5 = RgCreator.CreateText(mMessageMask, Dt.inst.dSInfo.x.ToString(), -280, -55, 2, 25, UIWidget.Pivot.Left, true);
            // x is shown as plain text in the same colour as the first figure of each pair.
            label5.SetColor(0x9AB168FF);

        }
    }
}
