/*
 * Builds a modal picker for the head picture. Init calls AddStatic, which lays out a dimmed cover,
 * a clipped vertical scroll area, a preview of the current head beside the dCub.i value, and a
 * close button, then creates fifteen RoundHeadForChange cells. A click on a cell routes to
 * ChangeHd, which moves the highlight, updates the preview and records the choice in mOldidx as a
 * zero-based index. CloseWin commits that choice to the home screen and over HTTP, then destroys
 * the container and asks UMain to remove the window.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
    public class UWinChangeHd : UWin
    {
        public UMain mRt;

        public RgContainer mWinCont;
        public RgContainer mHeadsMask;
        public UIScrollView scrollView;

        public RgSprite[] mHeads;
        public RoundHeadForChange[] mRoundHeadForChange;
        public RgSprite tHeadSp;

        /// <summary>
        /// -1 means no head is selected; during AddHeads the cell whose number matches dCub.img
        /// overwrites it with its own index.
        /// </summary>
        public int mOldidx = -1;

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain);
            mRt = _uMain;

            AddStatic();
        }

        public void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mSchoolPolicyMain", 0, 0, 0);

            UtilUI.CreateCoverLayer(mWinCont, 0x000000FF, 0.5f, -1);

            // Cells are parented to this mask, so any row past its 210-pixel height is
            // soft-clipped and brought into view by vertical dragging.
            mHeadsMask = UtilUI.CreateMask(mWinCont, new Vector3(0, -42), new Vector4(0, 0, 624, 210), 1, UIDrawCall.Clipping.SoftClip);
            scrollView = mHeadsMask.parent.SetDragScrollView(UIScrollView.Movement.Vertical, UIWidget.Pivot.Top, 5, true);

            RgTexture tBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/battlebot_mid", "battlebot_mid", 0, 0, 0, UIWidget.Pivot.Center);

            RgSprite tDown = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base/Base", "btn1_big", 0, -210, tBg.Depth + 1, UIWidget.Pivot.Center);
            tDown.SetStyle(UIBasicSprite.Type.Sliced);
            tDown.SetWH(204, 77);
            RgLabel tDowntx = RgCreator.CreateText(tDown.tf, MultiLanguage.inst.Format("724"), 0, 0, tDown.Depth + 1, 40, UIWidget.Pivot.Center);

            tDown.GetEventLis(true, false, true).onClick += CloseWin;

            RgTexture tTopBg = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/head_bg", "head_bg", 0, 50, tBg.Depth + 1, UIWidget.Pivot.Center);
            // Drags that start on the background also scroll the head list, not just drags that
            // start on the cells.
            tTopBg.SetDrag(scrollView);

            RgLabel tShareTile = RgCreator.CreateText(tTopBg.tf, "选择形象", 0, 43, tTopBg.Depth + 1, 30, UIWidget.Pivot.Center);
            // 0x55555500 + 0xFF gives 0x555555FF, with the colour in the upper three bytes and
            // full alpha in the lowest byte.
            tShareTile.SetColor(0x55555500 + 0xFF);

            RgSprite tHeadbg = RgCreator.CreateSprite(tTopBg.tf, "internalNGUI/Atlas/Base4/Base4", "head_02", -160, 135, tTopBg.Depth + 1, UIWidget.Pivot.Center);
            tHeadSp = RgCreator.CreateSprite(tHeadbg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", Dt.inst.dCub.img.ToString(), 0, 0, tHeadbg.Depth + 1, UIWidget.Pivot.Center);
            tHeadSp.SetScale(0.9f);


            RgSprite tIDbg = RgCreator.CreateSprite(tHeadbg.tf, "internalNGUI/Atlas/Base4/Base4", "head_01", 100, 0, tHeadbg.Depth + 1, UIWidget.Pivot.Center);

            RgLabel tShareD = RgCreator.CreateText(tIDbg.tf, "ID", 0, 0, tIDbg.Depth + 1, 25, UIWidget.Pivot.Center);
            tShareD.SetColor(0x9C512900 + 0xFF);

            RgLabel tShareD2 = RgCreator.CreateText(tIDbg.tf, "" + Dt.inst.dCub.i, 25, -2, tIDbg.Depth + 1, 25, UIWidget.Pivot.Left);
            tShareD2.SetColor(0x9C512900 + 0xFF);

            // Runs last because each cell reads mHeadsMask and scrollView, and the preselection
            // writes mOldidx.
            AddHeads();
        }

        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            // mOldidx is already set whenever a cell matched the current img, so closing sends the
            // request even when the selection was not changed.
            if (mOldidx != -1)
            {
                // The index is zero-based but sprite names start at 1, so index 4 gives sprite "5"
                // and "&a=5".
                UMain.mr.uHomeInfo.tBgHead.mUISprite.spriteName = (mOldidx + 1).ToString();
                RgNetwork.SendHttp(mRt, "action", "&key=h4&a=" + (mOldidx + 1));
            }
            Debug.Log("关闭了=================");
            mWinCont = UtilG.Destory(mWinCont);
            mRt.RemoveWinChangeHead();
        }

        public void AddHeads()
        {
            mRoundHeadForChange = new RoundHeadForChange[15];

            // Fifteen cells in rows of five make three rows.
            for (int i = 0; i < 15; i++)
            {
                mRoundHeadForChange[i] = new RoundHeadForChange(i, this);
            }
        }

        public void ChangeHd(GameObject _go)
        {
            // The parameter is the boxed cell index that RoundHeadForChange stored on the
            // listener.
            int x = (int)RgView.GetListener(_go).parameter;

            // Clicking the head that is already selected changes nothing.
            if (mOldidx == x)
            {
                return;
            }

            mRoundHeadForChange[x].tHeadSelectBg.active = true;
            if (mOldidx != -1)
            {
                mRoundHeadForChange[mOldidx].tHeadSelectBg.active = false;
            }

            mOldidx = x;
            // The preview uses the same one-based sprite name that CloseWin later sends.
            tHeadSp.mUISprite.spriteName = (x + 1).ToString();
        }
    }

    /// <summary>
    /// Creates one clickable grid cell: a frame, a hidden highlight and a head picture whose clicks
    /// call ChangeHd with the cell index.
    /// </summary>
    public class RoundHeadForChange
    {
        public RgSprite tHeadBg;
        public RgSprite tHeadSprite;
        public RgSprite tHeadSelectBg;

        public RoundHeadForChange(int _id, UWinChangeHd uWinChangeHd)
        {
            // Column is _id % 5 and row is _id / 5, so _id 7 lands at x = -250 + 2*125 = 0 and y =
            // 25 - 1*135 = -110.
            tHeadBg = RgCreator.CreateSprite(uWinChangeHd.mHeadsMask, "internalNGUI/Atlas/Base4/Base4", "head_02", -250 + (_id % 5) * 125, 25 - (_id / 5) * 135, 1, UIWidget.Pivot.Center);
            tHeadSelectBg = RgCreator.CreateSprite(tHeadBg.tf, "internalNGUI/Atlas/Base4/Base4", "head_03", 0, 10, tHeadBg.Depth + 1, UIWidget.Pivot.Center);
            tHeadSelectBg.active = false;
            // dCub.img is one-based, so the cell at _id + 1 == img starts highlighted and records
            // itself as the current selection.
            if (_id + 1 == Dt.inst.dCub.img)
            {
                tHeadSelectBg.active = true;
                uWinChangeHd.mOldidx = _id;
            }
            // Depth +2 draws the picture above the highlight, which sits at +1.
            tHeadSprite = RgCreator.CreateSprite(tHeadBg.tf, "externalNGUI/Atlas/RoundHead/RoundHead", (_id + 1).ToString(), 0, 0, tHeadBg.Depth + 2, UIWidget.Pivot.Center);
            tHeadSprite.SetScale(0.9f);
            tHeadSprite.SetDrag(uWinChangeHd.scrollView);
            UIEventListener tListener = tHeadSprite.GetEventLis(false, false, true);
            tListener.parameter = _id;
            tListener.onClick += uWinChangeHd.ChangeHd;
        }
    }
}
