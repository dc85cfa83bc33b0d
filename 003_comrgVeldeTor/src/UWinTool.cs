/*
 * Builds NGUI popups: modal confirmation dialogs, rising toast prompts, digit-sprite number
 * strips, NPC portraits and item detail panels, each made as a new container under the caller's
 * parent. The confirmation dialogs put a cover layer behind their art and add one or two buttons.
 * Each button handler destroys the dialog. Depending on flags, it may then call the caller's
 * callback and the input calls on UMain.mr.newBoard and MazeMgr. Toasts from ShowTextPrompt and
 * ShowToolTip share static state: mHadMesg gates one rising tip at a time, mTemp queues the rest,
 * and mTipTween lets a stale gate be cleared. The NPC builders read actor, brow and clothes tables
 * through TalkMgr and TableMgr, and copy what they pick into UMain.mr.uWinDormitory whenever that
 * window exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// 提示窗口工具类
    /// </summary>
    public class UWinTool
    {
        public static int mPromtCount = 0;

        /// <summary>
        /// True from the moment a tip starts rising until its first 0.5 s tween finishes. While it
        /// is true, ShowTextPrompt and ShowToolTip queue their input in mTemp instead of drawing
        /// it.
        /// </summary>
        private static bool mHadMesg = false;

        /// <summary>
        /// Pending tips in first-in, first-out order. An entry with a non-null mToolTip is replayed
        /// through ShowToolTip, and any other entry through ShowTextPrompt with mMsg. Only the
        /// message or tooltip object is stored. A replayed tip therefore always goes under UMain.mr
        /// with the default depth 10 and x 0, and a queued tool tip loses isQin and QNum.
        /// </summary>
        private static List<TipMsg> mTemp = new List<TipMsg>();

        /// <summary>
        /// First-rise tween of the tip that set mHadMesg. It becomes null if that tip is destroyed.
        /// </summary>
        private static TweenPosition mTipTween;
        
        /// <summary>
        /// Builds a modal with the fixed title, the message _str, an optional icon and one or two
        /// buttons, on a panel of depth 30, and returns the dialog's container. The x and y
        /// arguments only position the icon.
        /// </summary>
        public static RgContainer ConfirmWin(RgContainer _parentcont, string _str, MDele.MCallback _dele = null, string _iconName = null, float x = 0, float y = 0, bool isCounter = false, bool Conti = true)
        {
            RgContainer tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont");
            tWinContcw.SetPanel().depth = 30;

            var tCover = UtilUI.CreateCoverLayer(tWinContcw, 255, 0.5f);

            UtilUI.WinScaleEffect2(null, tWinContcw);

            RgTexture tBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/confirm_bg02", "confirm_bg02", 0, 0, 0);
            
            // The title sits 135 units above the background's centre, one depth above it, with
            // extra letter spacing.
            var titleLabel = RgCreator.CreateText(tBg.tf, "提示", 0, 135, tBg.Depth + 1, 30);
            titleLabel.SetColor(0x279CD2FF);
            titleLabel.SpacingX = 10;

            RgTexture battleend_bg = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", 0, 10, tBg.Depth + 1);

            RgSprite tSpBg = RgCreator.CreateSprite(battleend_bg.tf,"internalNGUI/Atlas/Base4/Base4", "binfo_06", 0, 0, battleend_bg.Depth + 1);
            
            // The frame is 560x180 and the sliced sprite inside it is 540x165. The message wraps
            // at 520, leaving a 10-unit margin on each side of the 540-wide sprite.
            battleend_bg.SetWH(560, 180);
            
            tSpBg.SetStyle(UIBasicSprite.Type.Sliced);
            tSpBg.SetWH(540, 165);

            RgLabel tLabel = RgCreator.CreateText(tSpBg.tf, _str, 0, 0, tSpBg.Depth + 1, 26);
            tLabel.SetColor(0x4D4D4DFF);
            tLabel.SetMaxWidth(520);
            tLabel.SpacingY = 10;
            
            // The icon is drawn only when _iconName is non-null. It is taken from the Base atlas,
            // placed at (x, y) relative to the message sprite's centre, and shares the message
            // label's depth.
            if (_iconName != null)
            {
               RgSprite icon = RgCreator.CreateSprite(tSpBg.tf, "internalNGUI/Atlas/Base/Base", _iconName, x, y, tSpBg.Depth + 1);
            }
               
            
            //确定
            RgSprite sureSpBg = RgCreator.CreateSprite(tWinContcw,"internalNGUI/Atlas/Base/Base", "blueBtn_bg", -100f, -115f, 1);
            // The first button sits at (-100, -115) relative to the dialog container, at depth 1.
            // Its label is one depth higher, with a 1.6-unit outline.
            RgLabel sureLabel = RgCreator.CreateText(sureSpBg.tf, MultiLanguage.inst.Format("724"), 0, 0, sureSpBg.Depth + 1, 24);
            sureLabel.SetOutline(0x1B71ABFF, 1.6f, 1.6f);
            // On click the dialog is destroyed first, then _dele runs if given, and only when
            // Conti is true (the default) is newBoard.CantInputForUI called. The result of
            // UtilG.Destory is stored back into tWinContcw, the variable both button handlers
            // capture.
            sureSpBg.GetEventLis().onClick += (_go) =>
            {
                tWinContcw = UtilG.Destory(tWinContcw);
                if (_dele != null)
                {
                    _dele();
                }

                if (Conti)
                {
                    UMain.mr.newBoard.CantInputForUI();
                }
              
            };

            
            
            // With isCounter true, no second button is made and the first button moves to the
            // centre (0, -115). Otherwise a red button at (100, -115) closes the dialog and always
            // calls CantInputForUI, whatever Conti is. It never calls _dele.
            if (!isCounter)
            {
                //取消
                RgSprite cancelSpBg = RgCreator.CreateSprite(tWinContcw,"internalNGUI/Atlas/Base/Base", "redBtn_bg", 100f, -115f, 1);
                RgLabel cancelLabel = RgCreator.CreateText(cancelSpBg.tf, MultiLanguage.inst.Format("725"), 0, 0, cancelSpBg.Depth + 1, 24);
                cancelLabel.SetOutline(0xAC4451FF, 1.6f, 1.6f);
                cancelSpBg.GetEventLis().onClick += (_go) =>
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    UMain.mr.newBoard.CantInputForUI();
                    
                 
                };
            }
            else
            {
                sureSpBg.SetPos(new Vector3(0, -115));
            }


            // The caller gets the reference as it is at return time. A later reassignment inside a
            // click handler changes only the captured variable, not the caller's copy.
            return tWinContcw;
        }

        /// <summary>
        /// Modal with a caller-supplied title and message, an optional second line, an optional
        /// cost row and one or two buttons, on panel depth 2800. The art depends on whether
        /// UMain.mr.uWinDormitory exists. Only the first button runs _dele.
        /// </summary>
        public static RgContainer ConfirmWinNew(RgContainer _parentcont, string _title, string _msg,
            MDele.MCallback _dele = null, bool CanInputWhenClose = false, string _btnTxt1 = "确定",
            string _spritePath = "", string spriteName = "", string _btnTxt2 = "", int costNum = 0, string msg2 = "")
        {
            RgContainer tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont",0, 0, 0, 0);
            tWinContcw.SetPanel().depth = 2800;

            var tCover = UtilUI.CreateCoverLayer(tWinContcw, 255, 0.1f);

            UtilUI.WinScaleEffect2(null, tWinContcw);
            // When the dormitory window exists, the dialog uses Base5 atlas sprites, nudges the
            // title 10 units right and puts msg2 at y=-60. Otherwise it uses the confirm_bg02 and
            // confirm_bg04 textures and puts msg2 at y=-78 or y=-65.
            if (UMain.mr.uWinDormitory != null)
            {
                RgTexture tBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/confirm_bg03", "confirm_bg03", 0, 0, 0);

                var titleLabel = RgCreator.CreateText(tBg.tf, _title, 10, 135, tBg.Depth + 1, 25);
                titleLabel.SetColor(0xAC6F6EFF);
                titleLabel.SpacingX = 5;

                RgSprite battleend_bg = RgCreator.CreateSprite(tBg.tf, "internalNGUI/Atlas/Base5/Base5",
                    "dorm_63", 0, 10, tBg.Depth + 1);

                battleend_bg.SetStyle(UIBasicSprite.Type.Sliced);
                battleend_bg.SetWH(560, 180);

                RgSprite tSpBg = RgCreator.CreateSprite(battleend_bg.tf, "internalNGUI/Atlas/Base5/Base5",
                    "dorm_62", 0, 0, battleend_bg.Depth + 1);

                tSpBg.SetStyle(UIBasicSprite.Type.Sliced);

                tSpBg.SetWH(540, 165);

                RgLabel tLabel = RgCreator.CreateText(tSpBg.tf, _msg, 0, 0, tSpBg.Depth + 1, 20,
                    UIWidget.Pivot.Left);

                tLabel.SetColor(0xB0842BFF);
                tLabel.SetOutline(0xFFFFFFFF, 2, 2);

                // The label is left-pivoted, so its x is its left edge. A message wider than 480
                // is wrapped at 480. A narrower one is centred at once by moving its left edge to
                // -Width/2.
                if (tLabel.Width > 480)
                {
                    tLabel.SetMaxWidth(480);
                }
                else
                {
                    tLabel.SetPos(-tLabel.Width / 2, 20);
                }

                tLabel.SpacingY = 10;
                // This repeats the centring with the width measured after any wrap and after
                // SpacingY, so the final position holds in both cases. Example: a 300-wide label
                // ends at x=-150 and spans -150..150, with y=20 keeping it above the optional
                // second line.
                tLabel.SetPos(-tLabel.Width / 2, 20);

                // msg2 is drawn only when non-empty, in a smaller, left-pivoted label created at
                // x=-240, the left end of the 480 band. It is then centred with the same -Width/2
                // rule at y=-60.
                if (!string.IsNullOrEmpty(msg2))
                {
                    RgLabel tLabel2 = RgCreator.CreateText(tSpBg.tf, msg2, -240, -60, tSpBg.Depth + 1, 18,
                        UIWidget.Pivot.Left);
                    tLabel2.SetColor(0xB17D18FF);
                    if (tLabel2.Width > 480)
                    {
                        tLabel2.SetMaxWidth(480);
                    }
                    else
                    {
                        tLabel2.SetPos(-tLabel2.Width / 2, -60);
                    }

                    tLabel2.SpacingY = 10;
                    tLabel2.SetPos(-tLabel2.Width / 2, -60);
                }
                
                
            }
            else
            {
                RgTexture tBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/confirm_bg02",
                    "confirm_bg02", 0, 0, 0);

                var titleLabel = RgCreator.CreateText(tBg.tf, _title, 0, 135, tBg.Depth + 1, 25);
                titleLabel.SetColor(0x279CD2FF);
                titleLabel.SpacingX = 5;

                RgTexture battleend_bg = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/confirm_bg04",
                    "confirm_bg04", 0, 10, tBg.Depth + 1);

                battleend_bg.SetWH(560, 180);
                // In this branch the message is a child of the confirm_bg04 texture itself rather
                // than of an inner sprite. It uses the same 480 wrap and -Width/2 centring at
                // y=20.
                RgLabel tLabel = RgCreator.CreateText(battleend_bg.tf, _msg, 0, 0, battleend_bg.Depth + 1, 20,
                    UIWidget.Pivot.Left);
                tLabel.SetColor(0xB0842BFF);
                tLabel.SetOutline(0xFFFFFFFF, 2, 2);

                if (tLabel.Width > 480)
                {
                    tLabel.SetMaxWidth(480);
                }
                else
                {
                    tLabel.SetPos(-tLabel.Width / 2, 20);
                }

                tLabel.SpacingY = 10;
                tLabel.SetPos(-tLabel.Width / 2, 20);

                if (!string.IsNullOrEmpty(msg2))
                {
                    RgLabel tLabel2 = RgCreator.CreateText(battleend_bg.tf, msg2, -240, -78,
                        battleend_bg.Depth + 1, 18, UIWidget.Pivot.Left);
                    tLabel2.SetColor(0xB17D18FF);
                    // Here msg2 is capped at 480 before the width test. When it is still wider
                    // than 480 it is centred at y=-65, and otherwise at y=-78.
                    tLabel2.SetMaxWidth(480);
                    if (tLabel2.Width > 480)
                    {
                        tLabel2.SetMaxWidth(480);
                        tLabel2.SetPos(-tLabel2.Width / 2, -65);
                    }
                    else
                    {
                       
                        tLabel2.SetPos(-tLabel2.Width / 2, -78);
                    }
                    

                    tLabel2.SpacingY = 10;
                }
            }

            //确定
            RgSprite sureSpBg;
            // With no second button text, the first button is centred at (0, -115). With one, the
            // first button moves to -100 and the second takes +100, so the pair sits symmetric
            // about the centre.
            if (string.IsNullOrEmpty(_btnTxt2))
            {
                sureSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base",
                    "blueBtn_bg", 0, -115, 1);
            }
            else
            {
                sureSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -100,
                    -115, 1);
            }

            RgLabel sureLabel = RgCreator.CreateText(sureSpBg.tf, _btnTxt1, 0, 0, sureSpBg.Depth + 1, 24);
            sureLabel.SpacingX = 10;
            // Button text starts with letter spacing 10. Once the label is wider than 80, the
            // spacing drops to 0.
            if (sureLabel.Width > 80f)
            {
                sureLabel.SpacingX = 0;
            }

            sureLabel.SetOutline(0x1B71ABFF, 1.6f, 1.6f);
            // The cost row is drawn only when _spritePath is non-empty, and then costNum is shown
            // even when it is 0. The number is right-pivoted at (-175, -118). The icon is
            // right-pivoted at x = -Width - 1 in the number's space, so its right edge lands 1
            // unit left of the text. Example: a 40-wide number puts the icon's right edge at -41.
            if (!string.IsNullOrEmpty(_spritePath))
            {
                RgLabel tLabel = RgCreator.CreateText(tWinContcw, costNum.ToString(), -175, -118, 1, 24,
                    UIWidget.Pivot.Right, true);
                RgSprite resIcon = RgCreator.CreateSprite(tLabel.tf, _spritePath, spriteName,
                    -tLabel.Width - 1f, 3f, tLabel.Depth + 1, UIWidget.Pivot.Right);
                // Icons named gold or silver are sized 30x30. Every other sprite name is sized
                // 50x50.
                if (spriteName != "gold" && spriteName != "silver")
                {
                    resIcon.SetWH(50, 50);
                }
                else
                {
                    resIcon.SetWH(30, 30);
                }
            }

            // The first button destroys the dialog, then, unless CanInputWhenClose is true, calls
            // newBoard.CantInputForUI when newBoard is non-null and MazeMgr.CantInput while a maze
            // is running. Only after those input calls does _dele run, the reverse of ConfirmWin's
            // order.
            sureSpBg.GetEventLis().onClick += (_go) =>
            {
                tWinContcw = UtilG.Destory(tWinContcw);
                if (!CanInputWhenClose)
                {
                    if (UMain.mr.newBoard != null)
                    {
                        UMain.mr.newBoard.CantInputForUI();
                    }

                    if (MazeMgr.inst.mIsMazeStart)
                    {
                        MazeMgr.inst.CantInput();
                    }
                }

                if (_dele != null)
                {
                    _dele();
                }

            };



            // The second, red button exists only when _btnTxt2 is non-empty. It closes with the
            // same input handling as the first button but never runs _dele.
            if (!string.IsNullOrEmpty(_btnTxt2))
            {
                RgSprite cancelSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "redBtn_bg",
                    100, -115, 1);
                RgLabel cancelLabel = RgCreator.CreateText(cancelSpBg.tf, _btnTxt2, 0, 0, cancelSpBg.Depth + 1,
                    24);
                cancelLabel.SetOutline(0xAC4451FF, 1.6f, 1.6f);
                cancelLabel.SpacingX = 10;
                if (cancelLabel.Width > 80f)
                {
                    cancelLabel.SpacingX = 0;
                }

                cancelSpBg.GetEventLis().onClick += (_go) =>
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    if (!CanInputWhenClose)
                    {
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CantInputForUI();
                        }

                        if (MazeMgr.inst.mIsMazeStart)
                        {
                            MazeMgr.inst.CantInput();
                        }
                    }
                };
            }


            return tWinContcw;
        }

        /// <summary>
        /// Detail popup for a config item or a resource. When both are given, _itemData is used.
        /// Item icons come from the atlas path with iconteam appended, and resource icons from the
        /// plain Item atlas.
        /// </summary>
        public static RgContainer ConfirmWinForItem(RgContainer _parentcont, string _title, obdelin.CONFIG_ITEM _itemData, MDele.MCallback _dele = null,
            bool CanInputWhenClose = false, string numstr = "",string _btnTxt1="确定" ,string _btnTxt2="",obdelin.CONFIG_RESOURCE resData=null)
        {
            RgContainer tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont");
            tWinContcw.SetPanel().depth = 2800;

            var tCover = UtilUI.CreateCoverLayer(tWinContcw, 255, 0.1f);

            UtilUI.WinScaleEffect2(null, tWinContcw);

            RgTexture tBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/confirm_bg02", "confirm_bg02", 0, 0, 0);
            
            var titleLabel = RgCreator.CreateText(tBg.tf, _title, 0, 135, tBg.Depth + 1, 25);
            titleLabel.SetColor(0x279CD2FF);
            titleLabel.SpacingX = 5;

            RgTexture battleend_bg = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", 0, 10, tBg.Depth + 1);
            battleend_bg.SetWH(560, 180);
            RgTexture tSpBg = RgCreator.CreateTexture(battleend_bg.tf, "externalNGUI/Textures/confirm_bg04", "confirm_bg04", 0, 0, battleend_bg.Depth + 1);
            tSpBg.SetWH(540, 165);


            RgSprite tLabel_Pic=null;
            RgLabel tLabel_Text = null;

            // Layout: icon at (-200, 30); localized description at (-100, 40), wrapped at 340; the
            // item's drop text or the resource's getway text at (-100, -50), not localized, two
            // depths above the background, also wrapped at 340.
            if (_itemData != null)
            {
                tLabel_Pic = RgCreator.CreateSprite(tSpBg.tf, "externalNGUI/Atlas/Item/Item"+_itemData.iconteam,
                    _itemData.icon, -200, 30, tSpBg.Depth + 1);
                RgLabel tLabel_info = RgCreator.CreateText(tSpBg.tf, MultiLanguage.inst.Format(_itemData.desc), -100, 40, tSpBg.Depth + 1, 20, UIWidget.Pivot.Left);
                tLabel_info.SetColor(0x75573BFF);

                tLabel_info.SetMaxWidth(340);

                tLabel_Text = RgCreator.CreateText(tSpBg.tf, _itemData.drop, -100, -50, tSpBg.Depth + 2, 20, UIWidget.Pivot.Left);
          
                tLabel_Text.SetOutline(0x1B71ABFF, 1.6f, 1.6f);

                tLabel_Text.SetMaxWidth(340);
            }
            else if (resData != null)
            {
                tLabel_Pic = RgCreator.CreateSprite(tSpBg.tf, "externalNGUI/Atlas/Item/Item",
                   resData.icon, -200, 30, tSpBg.Depth + 1);
                RgLabel tLabel_info = RgCreator.CreateText(tSpBg.tf, MultiLanguage.inst.Format(resData.desc), -100, 40, tSpBg.Depth + 1, 20, UIWidget.Pivot.Left);
                tLabel_info.SetColor(0x75573BFF);

                tLabel_info.SetMaxWidth(340);

                tLabel_Text = RgCreator.CreateText(tSpBg.tf, resData.getway, -100, -50, tSpBg.Depth + 2, 20, UIWidget.Pivot.Left);

                tLabel_Text.SetOutline(0x1B71ABFF, 1.6f, 1.6f);

                tLabel_Text.SetMaxWidth(340);
            }

            // A non-empty numstr adds a 100x37 count box 80 units below the icon, as a child of
            // the icon. Otherwise, when a second text exists, the icon moves up to y=20 and that
            // text moves into a 520x37 strip at y=-60.
            if (!string.IsNullOrEmpty(numstr))
            {
                RgSprite tBg_Box = RgCreator.CreateSprite(tLabel_Pic.tf, "internalNGUI/Atlas/Base5/Base5",
                    "buildfunc_12", 0, -80, tLabel_Pic.Depth + 1);
                tBg_Box.SetStyle(UIBasicSprite.Type.Sliced);
                tBg_Box.SetWH(100, 37);
                RgLabel tLabel_Num = RgCreator.CreateText(tBg_Box.tf, numstr, 0, 0, tBg_Box.Depth + 1, 20);

             
            }
            else if(tLabel_Text!=null)
            {
                tLabel_Pic.Y = 20;
                RgSprite tBg_Box = RgCreator.CreateSprite(tSpBg.tf, "internalNGUI/Atlas/Base5/Base5",
                    "buildfunc_12", 0, -60, tLabel_Pic.Depth + 1);
                tBg_Box.SetStyle(UIBasicSprite.Type.Sliced);
                tBg_Box.SetWH(520, 37);

                // The text is reparented into the strip, given a depth above it, set to x=-240 and
                // rewrapped at 500, which leaves 10 units inside each end of the 520 strip.
                tLabel_Text.SetParent(tBg_Box.tf);
                tLabel_Text.Depth = tBg_Box.Depth + 1;
                tLabel_Text.SetPos(new Vector3(-240, 0));
                tLabel_Text.SetMaxWidth(500);

            }

            // With no second button text, a single blue button is centred at (0, -115). Here _dele
            // runs before the input calls, as in ConfirmWin and unlike ConfirmWinNew.
            if (string.IsNullOrEmpty(_btnTxt2))
            {
                //确定
                RgSprite sureSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", 0, -115, 1);
                RgLabel sureLabel = RgCreator.CreateText(sureSpBg.tf, _btnTxt1, 0, 0, sureSpBg.Depth + 1, 24);
                sureLabel.SetOutline(0x1B71ABFF, 1.6f, 1.6f);


                sureSpBg.GetEventLis().onClick += (_go) =>
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    if (_dele != null)
                    {
                        _dele();
                    }

                    if (!CanInputWhenClose)
                    {
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CantInputForUI();
                        }

                        if (MazeMgr.inst.mIsMazeStart)
                        {
                            MazeMgr.inst.CantInput();
                        }
                    }
                };
            }
            else
            {
                //确定
                RgSprite cancelSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -100, -115, 1);
                RgLabel cancelLabel = RgCreator.CreateText(cancelSpBg.tf, _btnTxt1, 0, 0, cancelSpBg.Depth + 1, 24);
                cancelLabel.SetOutline(0x1B71ABFF, 1.6f, 1.6f);
                // In the two-button case, this left blue button carries _btnTxt1 and is the one
                // that runs _dele. It then does the same input handling.
                cancelSpBg.GetEventLis().onClick += (_go) =>
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    if (_dele != null)
                    {
                        _dele();
                    }

                    if (!CanInputWhenClose)
                    {
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CantInputForUI();
                        }

                        if (MazeMgr.inst.mIsMazeStart)
                        {
                            MazeMgr.inst.CantInput();
                        }
                    }
                };

                RgSprite cancelSpBg2 = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "redBtn_bg", 100, -115, 1);
                RgLabel cancelLabel2 = RgCreator.CreateText(cancelSpBg2.tf, _btnTxt2, 0, 0, cancelSpBg2.Depth + 1, 24);
                cancelLabel2.SetOutline(0xAC4451FF, 1.6f, 1.6f);
                // The right red button only closes the dialog and does the input handling. _dele
                // is not called.
                cancelSpBg2.GetEventLis().onClick += (_go) =>
                {
                    tWinContcw = UtilG.Destory(tWinContcw);

                    if (!CanInputWhenClose)
                    {
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CantInputForUI();
                        }

                        if (MazeMgr.inst.mIsMazeStart)
                        {
                            MazeMgr.inst.CantInput();
                        }
                    }
                };
            }


            return tWinContcw;
        }


        /// <summary>
        /// Like ConfirmWinNew's default layout, without a cost number. The optional icon is hung on
        /// the msg2 label instead, so it follows that line of text.
        /// </summary>
        public static RgContainer ConfirmWithIcon(RgContainer _parentcont, string _title, string _msg,
            MDele.MCallback _dele = null, bool CanInputWhenClose = false, string _btnTxt1 = "确定",
            string _spritePath = "", string spriteName = "", string _btnTxt2 = "", string msg2 = "")
        {
            RgContainer tWinContcw = RgCreator.CreateContainer(_parentcont, "tWinCont");
            tWinContcw.SetPanel().depth = 2800;

            var tCover = UtilUI.CreateCoverLayer(tWinContcw, 255, 0.1f);

            UtilUI.WinScaleEffect2(null, tWinContcw);

            RgTexture tBg = RgCreator.CreateTexture(tWinContcw, "externalNGUI/Textures/confirm_bg02", "confirm_bg02", 0, 0, 0);


            var titleLabel = RgCreator.CreateText(tBg.tf, _title, 0, 135, tBg.Depth + 1, 25);
            titleLabel.SetColor(0x279CD2FF);
            titleLabel.SpacingX = 10;

            RgTexture battleend_bg = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/maintip_listbot", "maintip_listbot", 0, 10, tBg.Depth + 1);

            RgTexture tSpBg = RgCreator.CreateTexture(battleend_bg.tf, "externalNGUI/Textures/confirm_bg04", "confirm_bg04", 0, 0, battleend_bg.Depth + 1);
            
            battleend_bg.SetWH(560, 180);
            tSpBg.SetWH(540, 165);
            
            RgLabel tLabel = RgCreator.CreateText(tSpBg.tf, _msg, 0, 0, tSpBg.Depth + 1, 20, UIWidget.Pivot.Left);
            tLabel.SetColor(0xA16B49FF);
            
            // A message wider than 480 is wrapped at 480. The left-pivoted label is then centred
            // with x=-Width/2 at y=20.
            if (tLabel.Width > 480)
            {
                tLabel.SetMaxWidth(480);
            }
            else
            {
                tLabel.SetPos(-tLabel.Width / 2, 20);
            }

            tLabel.SpacingY = 10;
            tLabel.SetPos(-tLabel.Width / 2, 20);


            RgLabel tLabel2=null;
            // msg2 is centred 20 units left of the middle: x = -Width/2 - 20. Example: a 200-wide
            // line sits at -120..80, leaving room on its right for the icon.
            if (!string.IsNullOrEmpty(msg2))
            {
                tLabel2 = RgCreator.CreateText(tSpBg.tf, msg2, -240, -70, tSpBg.Depth + 1, 18, UIWidget.Pivot.Left);
                tLabel2.SetColor(0x75573BFF);
               

                if (tLabel2.Width > 480)
                {
                    tLabel2.SetMaxWidth(480);
                }
                else
                {
                    tLabel2.SetPos(-tLabel2.Width / 2 - 20, -70);
                }

                tLabel2.SpacingY = 10;
                tLabel2.SetPos(-tLabel2.Width / 2 - 20, -70);
            }

            //确定
            RgSprite sureSpBg;
            if (string.IsNullOrEmpty(_btnTxt2))
            {
                sureSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base",
                    "blueBtn_bg", 0, -115, 1);
            }
            else
            {
                sureSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "blueBtn_bg", -100,
                    -115, 1);
            }

            RgLabel sureLabel = RgCreator.CreateText(sureSpBg.tf, _btnTxt1, 0, 0, sureSpBg.Depth + 1, 24);
            sureLabel.SpacingX = 10;
            if (sureLabel.Width > 80f)
            {
                sureLabel.SpacingX = 0;
            }

            sureLabel.SetOutline(0x1B71ABFF, 1.6f, 1.6f);

            // The icon is made only when both _spritePath and msg2 are non-empty. It is a child of
            // tLabel2 at (Width + 20, 5), so it sits 20 units past the end of the text. It is
            // sized 30x30 for gold or silver and 50x50 otherwise.
            if (!string.IsNullOrEmpty(_spritePath) && tLabel2 != null)
            {
                

                RgSprite resIcon = RgCreator.CreateSprite(tLabel2.tf, _spritePath, spriteName,
                    tLabel2.Width + 20f, 5f, tLabel2.Depth + 1);
                if (spriteName != "gold" && spriteName != "silver")
                {
                    resIcon.SetWH(50, 50);
                }
                else
                {
                    resIcon.SetWH(30, 30);
                }
            }

            // Same close order as ConfirmWinNew: destroy, then the optional input calls, then
            // _dele.
            sureSpBg.GetEventLis().onClick += (_go) =>
            {
                tWinContcw = UtilG.Destory(tWinContcw);
                if (!CanInputWhenClose)
                {
                    if (UMain.mr.newBoard != null)
                    {
                        UMain.mr.newBoard.CantInputForUI();
                    }

                    if (MazeMgr.inst.mIsMazeStart)
                    {
                        MazeMgr.inst.CantInput();
                    }
                }

                if (_dele != null)
                {
                    _dele();
                }

            };



            // The red second button appears only with non-empty _btnTxt2. It closes the dialog and
            // does the input handling, without _dele.
            if (!string.IsNullOrEmpty(_btnTxt2))
            {
                RgSprite cancelSpBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "redBtn_bg",
                    100, -115, 1);
                RgLabel cancelLabel = RgCreator.CreateText(cancelSpBg.tf, _btnTxt2, 0, 0, cancelSpBg.Depth + 1,
                    24);
                cancelLabel.SetOutline(0xAC4451FF, 1.6f, 1.6f);
                cancelLabel.SpacingX = 10;
                if (cancelLabel.Width > 80f)
                {
                    cancelLabel.SpacingX = 0;
                }

                cancelSpBg.GetEventLis().onClick += (_go) =>
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    if (!CanInputWhenClose)
                    {
                        if (UMain.mr.newBoard != null)
                        {
                            UMain.mr.newBoard.CantInputForUI();
                        }

                        if (MazeMgr.inst.mIsMazeStart)
                        {
                            MazeMgr.inst.CantInput();
                        }
                    }
                };
            }


            return tWinContcw;
        }

        /// <summary>
        /// Shows a one-line note that closes on any tap on its container. It returns nothing, so
        /// the caller keeps no handle to it.
        /// </summary>
        public static void ShowSomeDesc(RgContainer _parentcont, string _str, float _alpha)
        {
            RgContainer mInfoCont = RgCreator.CreateContainer(_parentcont, "mInfoPanelCont");
            UtilUI.WinScaleEffect2(mInfoCont, mInfoCont);
            mInfoCont.SetPanel().depth = 50;
            mInfoCont.GetCollider();
            
            UtilUI.CreateCoverLayer(mInfoCont, 101, _alpha);
            // The handler sits on the container itself, not on a button, so a tap anywhere on it
            // destroys the note and calls newBoard.CantInputForUI.
            mInfoCont.GetEventLis(false).onClick += (_go) =>
            {
                mInfoCont = UtilG.Destory(mInfoCont);
                UMain.mr.newBoard.CantInputForUI();
            };

            // The label is made first so its width can size the backing sprite: label width + 5
            // wide and 42 high. The sprite's depth 0 keeps it under the label's depth 1.
            RgLabel tLabel = RgCreator.CreateText(mInfoCont, _str, 0, 0, 1, 25, UIWidget.Pivot.Center, true);
            tLabel.SetColor(Color.black);
            RgSprite tSp = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "edu_bot", 0, 0, 0);
            tSp.SetStyle(UIBasicSprite.Type.Sliced);
            tSp.SetWH(tLabel.Width + 5, 42);
        }

        /// <summary>
        /// Draws _str as a row of sprites from the Text atlas, one per character, inside a new
        /// container at (_x, _y). Glyph width and sprite-name prefix come from _numType, and the
        /// start offset comes from _Type.
        /// </summary>
        public static RgContainer GetEffectNumText(Transform _parentcont, string _str = "9999", NumType _numType = NumType.RedNum, float _x = 0, float _y = 0, int _deep = 0, DuiQiType _Type = DuiQiType.Center, bool hasAlphaTween = false, float alphaTweenTarget = 0f, float alphaTweenTime = 1f)
        {
            RgContainer tCont = RgCreator.CreateContainer(_parentcont, "tCont", _x, _y, _deep);
            List<string> tIntLis = new List<string>();
            // Each character becomes its own string, so any character can be drawn as long as a
            // sprite named prefix + character exists. An empty _str gives an empty container.
            for (int i = 0; i < _str.Length; i++)
            {
                string tStr = _str.Substring(i, 1);
                tIntLis.Add(tStr);
            }
            int tWidth = 0;
            string tHead = string.Empty;
            // Each type fixes a glyph advance in units and a sprite-name prefix. A type missing
            // from this switch leaves width 0 and an empty prefix, so every glyph is stacked at
            // one x and named by the bare character.
            switch (_numType)
            {
                case NumType.PerNum:
                    tWidth = 14;
                    tHead = "per_";
                    break;
                case NumType.LvNum:
                    tWidth = 18;
                    tHead = "lv_";
                    break;
                case NumType.GoldNum:
                    tWidth = 15;
                    tHead = "gold_";
                    break;
                case NumType.RedNum:
                    tWidth = 15;
                    tHead = "num1_";
                    break;
                case NumType.PowNum:
                    tWidth = 20;
                    tHead = "w_";
                    break;
                case NumType.MonsterPowerNum:
                    tWidth = 20;
                    tHead = "d_";
                    break;
                case NumType.AtkNum:
                    tWidth = 50;
                    tHead = "atknum_";
                    break;
                case NumType.HpNum:
                    tWidth = 50;
                    tHead = "hp_";
                    break;
                case NumType.mapNum:
                    tWidth = 30;
                    tHead = "map_";
                    break;
            }
            // Glyphs are left-pivoted, so the offset is where the first left edge goes. Example:
            // "123" as RedNum (width 15, total 45) gives Left 0, Right -45, and Center 0 - 45/2 =
            // -22 by integer division. Centred glyphs then start at -22, -7 and 8.
            int tDir = 0;
            switch (_Type)
            {
                case DuiQiType.Left:
                    tDir = 0;
                    break;
                case DuiQiType.Right:
                    tDir = 0 - (tWidth * tIntLis.Count);
                    break;
                case DuiQiType.Center:
                    tDir = 0 - (tWidth * tIntLis.Count) / 2;
                    break;
            }
            for (int i = 0; i < tIntLis.Count; i++)
            {
                RgSprite tSp;
                // A slash always uses the gold_xiexian sprite, whatever the type's prefix.
                if (tIntLis[i] == "/")
                {
                    tSp = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Text/Text", "gold_xiexian", tDir + tWidth * i, 0, 1, UIWidget.Pivot.Left);
                }
                else
                {
                    tSp = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Text/Text", tHead + tIntLis[i], tDir + tWidth * i, 0, 1, UIWidget.Pivot.Left);
                }
                // The alpha tween is set on each glyph separately, so all of them fade to
                // alphaTweenTarget over alphaTweenTime together.
                if (hasAlphaTween)
                {
                    tSp.SetTweenTowardAlpha(alphaTweenTarget, alphaTweenTime);
                }
            }
            return tCont;
        }

        /// <summary>
        /// 显示文字提示
        /// </summary>
        /// <param name="parent">父容器</param>
        /// <param name="message">消息内容</param>
        /// <param name="depth">层级</param>
        public static void ShowTextPrompt(RgContainer parent, string message, int depth = 10,float _x=0)
        {
            // If the tip that raised mHadMesg lost its tween before the first rise finished, the
            // handler that clears the flag will not run. A null mTipTween is therefore taken as a
            // stale flag and cleared, so tips are not queued forever.
            if (mHadMesg && mTipTween == null)
            {
                mHadMesg = false;
            }
            // While another tip is in its first rise, only the message text is queued, and parent,
            // depth and _x are dropped.
            if (mHadMesg)
            {
                mTemp.Add(new TipMsg(message));
                return;
            }
            mHadMesg = true;
            // The tip starts 200 units below its resting line at x=_x. Both the panel depth and
            // the sorting order are set to depth, so tips with a higher value draw over lower
            // ones.
            RgContainer tContainer = RgCreator.CreateContainer(parent, "tContainer", _x, -200, depth, -1100);
            tContainer.SetPanel().depth = depth;
            tContainer.SetPanel().sortingOrder = depth;
            var tTxtBg = RgCreator.CreateSprite(tContainer, "internalNGUI/Atlas/Base/Base", "Msg_Bg", 0, 0, 1);
            tTxtBg.Height = 40;

            var tLabel = RgCreator.CreateText(tTxtBg.tf, string.Empty, 0, -2, tTxtBg.Depth + 1, 20);
            tLabel.Text = message;
            tLabel.SetColor(0x37332AFF);
            tLabel.SpacingY = 5;
            tTxtBg.SetStyle(UIBasicSprite.Type.Sliced);
            // The sliced background is sized to the text plus 60 in each direction, replacing the
            // height of 40 set above. Example: a 200x24 label gives a 260x84 box.
            tTxtBg.SetWH(tLabel.Width + 60, tLabel.Height + 60);

            // Motion runs in three chained phases: from -200 up to 0 in 0.5 s, then linearly to
            // 100 in 0.6 s, then linearly to 235 in 1 s while the background fades to alpha 0,
            // after which the container is destroyed. mTipTween holds only the first phase.
            TweenPosition mPosTween = tContainer.SetTweenTowardPos(_x, 0f, .5f);
            mTipTween = mPosTween;
            // Each handler is added with the one-shot flag, so it fires once. The gate is released
            // at the end of the first phase, so the next queued tip starts 0.5 s after this one
            // appeared while this one keeps drifting up.
            EventDelegate.Add(mPosTween.onFinished, () =>
            {
                TweenPosition mPosTween2 = tContainer.SetTweenTowardPos(tContainer.X, 100f, .6f, UITweener.Style.Once, UITweener.Method.Linear);
                EventDelegate.Add(mPosTween2.onFinished, () =>
                {
                  
                    TweenPosition mPosTween3 = tContainer.SetTweenTowardPos(tContainer.X, 235f, 1f, UITweener.Style.Once, UITweener.Method.Linear);
                  
                       

                    tTxtBg.SetTweenTowardAlpha(0f,1f);
                    
                    EventDelegate.Add(mPosTween3.onFinished, () =>
                    {
                        tContainer = UtilG.Destory(tContainer);
                    }, true);
                }, true);

                // The flag is cleared before the head of mTemp is replayed, so the replay draws
                // immediately instead of queuing itself again. The head is removed only after the
                // call, and index 0 is still the same entry because the replay did not add to the
                // list.
                mHadMesg = false;
                if (mTemp.Count > 0)
                {
                    if (mTemp[0].mToolTip != null)
                    {
                        ShowToolTip(UMain.mr,mTemp[0].mToolTip);
                    }
                    else
                    {
                        ShowTextPrompt(UMain.mr,mTemp[0].mMsg);
                    }
                  
                    mTemp.RemoveAt(0);
                }

            }, true);
        }

        /// <summary>
        /// 显示通用道具提示框
        /// </summary>
        /// <param name="parent">父容器</param>
        /// <param name="dtip">道具相关信息</param>
        /// <param name="depth">层级</param>
        /// <param name="_x">初始x位置</param>
        /// <param name="isQin">是否亲密度</param>
        /// <param name="QNum">亲密度数值</param>
        public static void ShowToolTip(RgContainer parent, DNetToolTip dtip, int depth = 10,float _x=0,bool isQin=false,int QNum=0)
        {
            // Same stale-gate check as ShowTextPrompt, since both methods share mHadMesg, mTemp
            // and mTipTween.
            if (mHadMesg && mTipTween == null)
            {
                mHadMesg = false;
            }
            if (mHadMesg)
            {
                // Only the tooltip object is queued, so a queued intimacy tip is replayed later as
                // an ordinary item tip.
                mTemp.Add(new TipMsg(dtip));
                return;
            }
            mHadMesg = true;
            RgContainer tContainer = RgCreator.CreateContainer(parent, "tContainer", _x, -200, depth, -1100);
            tContainer.SetPanel().depth = depth;
            tContainer.SetPanel().sortingOrder = depth;
            var tTxtBg = RgCreator.CreateSprite(tContainer, "internalNGUI/Atlas/Base/Base", "Msg_Bg", 0, 0, 1);
            tTxtBg.SetStyle(UIBasicSprite.Type.Sliced);
            tTxtBg.Height = 65;
            // One slot is counted per resource reward in gs, one per item in ts, one if b is
            // non-zero and one if c is non-zero. The slots are laid out left to right in that
            // order.
            if (isQin == false)
            {

                var tx_s = 0f;
                int tNum = dtip.gs.Count + dtip.ts.Count;
                if (dtip.b != 0)
                    tNum++;
                if (dtip.c != 0)
                    tNum++;

                // The box is 180 units per slot by 100 high. Example: three slots make a 540x100
                // box.
                tTxtBg.SetWH(tNum * 180, 100);
                for (int i = 0; i < (dtip.gs.Count); i++)
                {
                    // Slots are 170 apart and centred on the box: x = -85 * (tNum - 1) + i * 170.
                    // Example: tNum=3 gives -170, 0 and 170.
                    RgContainer zCont = RgCreator.CreateContainer(tTxtBg.tf, "ItemCont", ((-85) * (tNum - 1)) + (i * (170)), 0, 0);
                    // The resource icon's sprite name is the classify field of the resource row
                    // found by id.
                    RgSprite itemicon = RgCreator.CreateSprite(zCont, "externalNGUI/Atlas/Item/Item", GetResourceDataByID(dtip.gs[i].i).classify, 0, 0, tTxtBg.Depth + 1, UIWidget.Pivot.Right);
                    var tLabelCount = RgCreator.CreateText(zCont.tf, "+" + dtip.gs[i].n, 0, 0, tTxtBg.Depth + 1, 24, UIWidget.Pivot.Left);
                    // A positive amount is shown with a leading "+". Zero or a negative amount is
                    // shown as its plain number, so a negative keeps its own minus sign.
                    if (dtip.gs[i].n > 0)
                    {
                        tLabelCount.Text = "+" + dtip.gs[i].n;
                    }
                    else
                    {
                        tLabelCount.Text = dtip.gs[i].n.ToString();
                    }
                   
                    tLabelCount.SetColor(Color.black);
                    // tx_s keeps the x of the last slot drawn, so the building and clothes slots
                    // can be placed after it.
                    if (i == dtip.gs.Count - 1)
                    {
                        tx_s = zCont.X;
                    }
                }
                // The index i continues from gs.Count, so item slots follow the resource slots,
                // and i - gs.Count picks the matching entry in ts. Item icons are scaled to 0.7
                // and their counts are prefixed with "×".
                for (int i = (dtip.gs.Count); i < (dtip.gs.Count + dtip.ts.Count); i++)
                {
                    CONFIG_ITEM tItemData = GetItemDataByID(dtip.ts[i - dtip.gs.Count].i);

                    RgContainer zCont = RgCreator.CreateContainer(tTxtBg.tf, "ItemCont", ((-85) * (tNum - 1)) + (i * (170)), 0, 0);
                    
                    RgSprite itemicon = RgCreator.CreateSprite(zCont, "externalNGUI/Atlas/Item/Item" + tItemData.iconteam, tItemData.icon, 0, 0, tTxtBg.Depth + 1, UIWidget.Pivot.Right);
                    itemicon.SetScale(0.7f);
                    var tLabelCount = RgCreator.CreateText(zCont, "×" + dtip.ts[i - dtip.gs.Count].n, 0, 0, tTxtBg.Depth + 1, 24, UIWidget.Pivot.Left, true);
                    tLabelCount.SetColor(Color.black);
                    if (i == dtip.gs.Count + dtip.ts.Count - 1)
                    {
                        tx_s = zCont.X;
                    }
                }
                // The building slot goes 170 past the last reward. With no rewards but a clothes
                // slot too (tNum 2), it goes to -85. Alone, it stays at 0. The building texture is
                // drawn at 0.3 scale.
                if (dtip.b != 0)
                {
                    if (dtip.gs.Count + dtip.ts.Count > 0)
                        tx_s += 170;
                    else if (tNum > 1)
                        tx_s = -85;
                    RgContainer zCont = RgCreator.CreateContainer(tTxtBg.tf, "ItemCont", tx_s, 0, 0);
                    RgTexture buildtype = RgCreator.CreateTexture(zCont, "externalNGUI/Textures/Build/build_"+dtip.b, "build_"+dtip.b, 0, 0, tTxtBg.Depth + 1);
                    buildtype.SetScale(0.3f);
                }
                // The clothes slot moves 170 further whenever there is more than one slot.
                // Example: building and clothes only gives -85 and 85. Clothes alone stays at 0.
                if (dtip.c != 0)
                {
                    if (tNum > 1)
                        tx_s += 170;
                    RgContainer zCont = RgCreator.CreateContainer(tTxtBg.tf, "ItemCont", tx_s, 0, 0);
                    // The clothes row supplies the head atlas suffix, the small-head sprite and
                    // the id used for the badge. The head is drawn inside a frame at 0.8 scale,
                    // the head itself at 0.6.
                    CONFIG_CLOTHES tItemData = TableMgr.inst.GetClothesData(dtip.c);
                    RgSprite tClothSp = RgCreator.CreateSprite(zCont, "internalNGUI/Atlas/Base3/Base3", "aty_38", 0, 0, tTxtBg.Depth + 1);
                    RgSprite tHeadSp = RgCreator.CreateSprite(tClothSp.tf, "externalNGUI/Atlas/Head/Head"+tItemData.iconteam, tItemData.smallhead, 0, 0, tClothSp.Depth + 1);
                    tClothSp.SetScale(0.8f);
                    tHeadSp.SetScale(0.6f);
                    RgSprite tBadgeSp = UtilUI.GetClothBadge(tClothSp.tf, tItemData.id, -5, 30, tClothSp.Depth + 2, false);
                }
            }
            else
            {
                // The intimacy variant ignores dtip's contents. It shows a fixed 180x52 box with a
                // heart at -60 and the text at 15, adding "+" only when QNum is positive.
                tTxtBg.SetWH(180, 52);
                RgContainer zCont = RgCreator.CreateContainer(tTxtBg.tf, "ItemCont", 0, 0, 0);
                RgSprite itemicon = RgCreator.CreateSprite(zCont, "internalNGUI/Atlas/Base/Base", "heart_04", -60, 0, tTxtBg.Depth + 1, UIWidget.Pivot.Center);
                var tLabelCount = RgCreator.CreateText(zCont, string.Empty, 15, 0, tTxtBg.Depth + 1, 24, UIWidget.Pivot.Center, true);
                if (QNum > 0)
                    tLabelCount.Text = "亲密度+" + QNum;
                else
                    tLabelCount.Text = "亲密度" + QNum;
                tLabelCount.SetColor(Color.black);

            }
            // Same three-phase rise, fade and destroy as ShowTextPrompt, with the gate released
            // and the queue advanced at the end of the first phase.
            TweenPosition mPosTween = tContainer.SetTweenTowardPos(_x, 0f, .5f);
            mTipTween = mPosTween;
            EventDelegate.Add(mPosTween.onFinished, () =>
            {
                TweenPosition mPosTween2 = tContainer.SetTweenTowardPos(tContainer.X, 100f, .6f, UITweener.Style.Once, UITweener.Method.Linear);
                EventDelegate.Add(mPosTween2.onFinished, () =>
                {

                    TweenPosition mPosTween3 = tContainer.SetTweenTowardPos(tContainer.X, 235f, 1f, UITweener.Style.Once, UITweener.Method.Linear);
                    tTxtBg.SetTweenTowardAlpha(0f, 1f);



                    EventDelegate.Add(mPosTween3.onFinished, () =>
                    {
                        tContainer = UtilG.Destory(tContainer);
                    }, true);
                }, true);

                mHadMesg = false;
                if (mTemp.Count > 0)
                {
                    if (mTemp[0].mToolTip != null)
                    {
                        ShowToolTip(UMain.mr, mTemp[0].mToolTip);
                    }
                    else
                    {
                        ShowTextPrompt(UMain.mr, mTemp[0].mMsg);
                    }
                    mTemp.RemoveAt(0);
                }

            }, true);
        }

        /// <summary>
        /// 根据资源ID获取资源配置数据
        /// </summary>
        /// <param name="id">配置ID</param>
        private static CONFIG_RESOURCE GetResourceDataByID(int id)
        {
            // Linear scan of the resource table. It returns the first row whose id matches, or
            // null when none does.
            foreach (CONFIG_RESOURCE tData in TableMgr.inst.ResourceArray.items)
            {
                if (tData.id == id)
                    return tData;
            }
            return null;
        }
        /// <summary>
        /// 根据物品ID获取物品配置数据
        /// </summary>
        /// <param name="id">配置ID</param>
        private static CONFIG_ITEM GetItemDataByID(int id)
        {
            // Linear scan of the item table. It returns the first matching row, or null when the
            // id is absent.
            foreach (CONFIG_ITEM tData in TableMgr.inst.ItemArray.items)
            {
                if (tData.id == id)
                    return tData;
            }
            return null;
        }
       
        
        private static IEnumerator PromptDelay(RgContainer tContainer, RgLabel titleLabel)
        {
            yield return new _Wait(0.5f);
            Debug.Log("!!!");
        }
        /// <summary> 道具显示文本管理 </summary>
        private static IEnumerator ToolTipDelay(RgContainer tContainer)
        {
            // Timeline once started: yield _Wait(0.5f), fade the container toward alpha 0.01 over
            // 2 s, yield _Wait(3f), then destroy the container.
            yield return new _Wait(0.5f);
            tContainer.SetTweenTowardAlpha(0.01f, 2f);
            yield return new _Wait(3f);
            tContainer = UtilG.Destory(tContainer);
        }

        
      
        /// <summary> 解锁对白 </summary>
        public static void ShowTip(RgContainer parent, string msg)
        {
            RgContainer mCont = null;
            mCont = UtilG.Destory(mCont);
            // Full-screen message with a cover layer and a 204x78 close button at y=-190. The
            // message text is drawn over the bg_01 texture.
            mCont = RgCreator.CreateContainer(parent, "UnlockTip");
            UtilUI.CreateCoverLayer(mCont, 255, 0.5f);
            RgSprite mGoBackSp = RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", "btn1_big", 0, -190, 2);
            RgLabel mGoBackLabel = RgCreator.CreateText(mCont, "关闭", 0, -190, 3, 40, UIWidget.Pivot.Center,true);
            mGoBackLabel.SetOutline(0x3675A0FF, 2, 2);
            mGoBackSp.SetStyle(UIBasicSprite.Type.Sliced);
            mGoBackSp.SetWH(204, 78);
            mGoBackLabel.SetOutline(0x3675A0FF, 2, 2);

            // Tapping the close button logs and destroys the whole container. This is the only way
            // the message closes.
            mGoBackSp.GetEventLis().onClick += (_go) =>
            {
                Debug.Log("关闭了 ============");
                mCont = UtilG.Destory(mCont);
            };
            // The background is at depth 1. The message label is at depth 2, the same depth as the
            // button sprite, and the button label is at depth 3.
            RgTexture tSpBg = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/bg_01", "bg_01", 0, 0, 1);
            RgLabel tLabel = RgCreator.CreateText(mCont, "text", 0, 0, 2, 25, UIWidget.Pivot.Center, true);
            tLabel.Text = msg;
            tLabel.SetColor(Color.black);

        }

       

      
        /// <summary>
        /// 默认创建npc渲染东西
        /// </summary>
        /// <param name="container">父容器</param>
        /// <param name="isRot">是否翻转[default true]</param>
        /// <param name="scale">缩放[default 0.6f]</param>
        /// <param name="actorID">角色ID[default 0]</param>
        /// <param name="mEyeTask">眨眼任务[default null]</param>
        /// <param name="clothesId">衣服ID[default 0]</param>
        /// <param name="x">左右位置</param>
        /// <param name="y">上下位置</param>
        /// <returns>npc精灵</returns>
        public static RgSprite CreatDefaultNpc(RgContainer container, float x, float y, int actorID = 0,
            int clothesId = 0, ITask[] mEyeTask = null, bool isRot = true ,float scale = 0.6f)
        {
            // A non-zero clothesId, or an actorID of 0, makes the clothes table decide the actor.
            // The first row whose id equals clothesId supplies the actor id from its acter string,
            // which is also stored on the dormitory window. When no row matches, actorID is left
            // as passed.
            if (clothesId != 0 || actorID == 0)
            {
                foreach (CONFIG_CLOTHES data in TableMgr.inst.ClothesArray.items)
                {
                    if (clothesId == data.id)
                    {
                        actorID = int.Parse(data.acter);
                        if (UMain.mr.uWinDormitory != null)
                        {
                            UMain.mr.uWinDormitory.mActorId = actorID;
                        }
                        break;
                    }
                }
            }

            // Wink tasks passed in are stopped, and the actor's entry in mWinkEyes is removed,
            // before a new portrait starts its own.
            if (mEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(mEyeTask);
                TalkMgr.inst.mWinkEyes.Remove(actorID);
            }

            
            CONFIG_ACTER ActorData = TalkMgr.inst.GetTalkActorData(actorID);
            // feeldesc is a comma-separated list of face ids. The atlas path drops "_stand" from
            // the route. Example: route "a_stand" gives parentPath "ActorTalk/a/a".
            string[] feeldesc = ActorData.feeldesc.Split(',');
            string path = ActorData.route.Replace("_stand", string.Empty);
            string parentPath = "ActorTalk/" + path + "/" + path;
            RgSprite mNpcSp = RgCreator.CreateSprite(container, "externalNGUI/Atlas/" + parentPath, ActorData.route, x, y,2);
            TalkMgr.inst.GetDecorations(mNpcSp, parentPath, ActorData.decorations, ActorData.flipf, ActorData.position, false);
            // The integer form of Random.Range excludes its upper bound, so the index always falls
            // inside feeldesc.
            int facesname = UnityEngine.Random.Range(0, feeldesc.Length);
            if (UMain.mr.uWinDormitory != null)
            {
                if (UMain.mr.uWinDormitory.mClothesWin != null &&
                    UMain.mr.uWinDormitory.mClothesWin.mIsChangeCloth)
                {
                    // While the dormitory's clothes window is changing clothes, the face index is
                    // fixed at 5, so feeldesc needs at least six entries in that case. The chosen
                    // index is recorded on the dormitory window.
                    facesname = 5;
                }
                UMain.mr.uWinDormitory.mCurFaceIndex = facesname;
            }
            // The picked entry is parsed as a face id. Its brow row gives the mouth sprite, which
            // is kept on the dormitory window together with the face id.
            int faceId = int.Parse(feeldesc[facesname]);

            CONFIG_BROW BrowData = TalkMgr.inst.GetBrowData(faceId);
            RgSprite mFaceMouth = TalkMgr.inst.GetFace(mNpcSp, parentPath, BrowData.mouth, BrowData.flipm, BrowData.positionm, false);
            
            if (UMain.mr.uWinDormitory != null)
            {
                UMain.mr.uWinDormitory.tFaceMouth = mFaceMouth;
                UMain.mr.uWinDormitory.mFaceId = faceId;
            }

            // Actors whose flip field is "0" are turned 180 degrees about Y when isRot is true.
            // Any other flip value leaves them unturned.
            if (ActorData.flip == "0" && isRot)
            {
                mNpcSp.RY = 180;
            }
            
            mNpcSp.SetScale(scale);
            // mEyeTask is a by-value parameter, so the new wink task reaches the caller only
            // through uWinDormitory.mEyeTask, and only when that window exists.
            mEyeTask = TalkMgr.inst.StartWink(mNpcSp, ActorData.open, ActorData.close, actorID);
            if (UMain.mr.uWinDormitory != null)
            {
                UMain.mr.uWinDormitory.mEyeTask = mEyeTask;
            }
            
            
            return mNpcSp;
        }


        /// <summary>
        /// 自定义创建npc渲染东西
        /// </summary>
        /// <param name="container">父容器</param>
        /// <param name="x">左右位置</param>
        /// <param name="y">上下位置</param>
        /// <param name="scale">缩放</param>
        /// <param name="actorID">角色ID</param>
        /// <param name="mEyeTask">眨眼任务</param>
        /// <param name="idx">表情序列值</param>
        /// <returns>npc精灵</returns>
        public static RgSprite CreatNpc(RgContainer container, float x, float y, int actorID, bool isRot, float scale, ref RgSprite mouth, 
                                            ref ITask[] mEyeTask, int depth = 2 ,int idx = -1, bool wink = true)
        {
            // Unlike CreatDefaultNpc, the actor id is used as given. The mouth sprite and the wink
            // task go back through the ref parameters, and the caller chooses the depth.
            if (mEyeTask != null)
            {
                TalkMgr.inst.StopWinkTask(mEyeTask);
                TalkMgr.inst.mWinkEyes.Remove(actorID);
            }


            CONFIG_ACTER ActorData = TalkMgr.inst.GetTalkActorData(actorID);
            string[] feeldesc = ActorData.feeldesc.Split(',');
            string path = ActorData.route.Replace("_stand", string.Empty);
            string parentPath = "ActorTalk/" + path + "/" + path;
            
            RgSprite mNpcSp = RgCreator.CreateSprite(container, "externalNGUI/Atlas/" + parentPath, ActorData.route, x, y, depth);
            TalkMgr.inst.GetDecorations(mNpcSp, parentPath, ActorData.decorations, ActorData.flipf, ActorData.position, false);

            // idx -1 picks a random face. Any other value is used as the index into feeldesc
            // directly and must be within its range.
            if (idx == -1)
            {
                idx = UnityEngine.Random.Range(0, feeldesc.Length);
            }
            
            int facesname = idx;
            
            if (UMain.mr.uWinDormitory != null)
            {
                UMain.mr.uWinDormitory.mCurFaceIndex = idx;
            }
            int faceId = int.Parse(feeldesc[facesname]);
            CONFIG_BROW BrowData = TalkMgr.inst.GetBrowData(faceId);
            //添加嘴巴
            mouth = TalkMgr.inst.GetFace(mNpcSp, parentPath, BrowData.mouth, BrowData.flipm, BrowData.positionm, false);

            // Mirroring here is done by setting SX to -1, where CreatDefaultNpc rotates 180
            // degrees about Y.
            if (ActorData.flip == "0" && isRot)
            {
                mNpcSp.SX = -1;
            }
            
            
            mNpcSp.SetScale(scale);
            
            
            // With wink true, a new wink task replaces mEyeTask. With wink false, a still eye
            // sprite from the brow row is drawn instead, and mEyeTask is left holding whatever was
            // passed in.
            if (wink)
            {
                mEyeTask = TalkMgr.inst.StartWink(mNpcSp, ActorData.open, ActorData.close, actorID);
            }
            else
            {
                TalkMgr.inst.GetFace(mNpcSp, parentPath, BrowData.eye, BrowData.flipe, BrowData.positione, false);
            }

            
            return mNpcSp;
        }
        
        
        /// <summary>
        /// 背包物品详情
        /// </summary>
        public static void CreatItemInfo(RgContainer cont,string name,string dec,bool isDrop=false,float bgY=0)
        {
            // Bag item detail popup on a panel of depth 50. A near-invisible 1136x640 sprite
            // catches the tap that closes it.
            RgContainer tWinContcw = RgCreator.CreateContainer(cont, "tWinCont");
            tWinContcw.SetPanel().depth = 50;
            
            var tCover = UtilUI.CreateCoverLayer(tWinContcw, 255, 0.01f);

            RgSprite tBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "bg_white",0,0,tWinContcw.Depth + 1);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH( 1136, 640);
            tBg.SetAlpha(0.01f);
            

            // The info panel sits at depth 3000 at height bgY. It grows from 0.2 to full scale
            // over 0.2 s.
            RgSprite tSpBg = RgCreator.CreateSprite(tWinContcw,
                "internalNGUI/Atlas/Base2/Base2","item_info",0,bgY,3000);
            
            tSpBg.SetScale(0.2f);
            tSpBg.SetTweenTowardScale(1.0f, 0.2f);
            
            var titleLabel = RgCreator.CreateText(tSpBg.tf, MultiLanguage.inst.Format(name), 0, 30,
                tSpBg.Depth + 1, 24);
            titleLabel.SetColor(0xffffffff);
            titleLabel.SetOutline(0x1B95B3FF,1f,1f);

            string _desc = string.Empty;
            // With isDrop true, dec is shown as given. Otherwise it is treated as a key for
            // MultiLanguage.inst.Format.
            if (isDrop)
            {
                _desc = dec;
            }
            else
            {
                _desc = MultiLanguage.inst.Format(dec);
            }
            
            RgLabel tLabel = RgCreator.CreateText(tSpBg.tf,_desc, -180, 0, tSpBg.Depth + 1,18,UIWidget.Pivot.TopLeft);
            tLabel.SetColor(0x244C5BFF);
           
            // The label is pivoted top-left at x=-180. Text wider than 360 wraps at 360 with line
            // spacing 5. Shorter text is centred at x=-Width/2. Example: a 200-wide line starts at
            // -100.
            if (tLabel.Width > 360)
            {
                tLabel.SetMaxWidth(360);
                tLabel.SpacingY = 5;
            }
            else
            {
                tLabel.SetPos(-tLabel.Width / 2, 0);
            }
            
            // Any tap on the full-screen sprite closes the popup and calls
            // newBoard.CantInputForUI. The null check means the close runs only while the captured
            // reference is non-null.
            tBg.GetEventLis(false).onClick += a =>
            {
                if (tWinContcw != null)
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    UMain.mr.newBoard.CantInputForUI();

                }
            };
            
        }
        /// <summary>
        /// 物品详情
        /// </summary>
        public static void CreatItemMsg(RgContainer cont,string name,string dec,string drop)
        {
            // Same popup as CreatItemInfo with the panel fixed at y=0 and an extra drop line.
            // Neither dec nor drop is passed through MultiLanguage.
            RgContainer tWinContcw = RgCreator.CreateContainer(cont, "tWinCont");
            tWinContcw.SetPanel().depth = 50;
            
            var tCover = UtilUI.CreateCoverLayer(tWinContcw, 255, 0.01f);

            RgSprite tBg = RgCreator.CreateSprite(tWinContcw, "internalNGUI/Atlas/Base/Base", "bg_white",0,0,tWinContcw.Depth + 1);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH( 1136, 640);
            tBg.SetAlpha(0.01f);
            

            RgSprite tSpBg = RgCreator.CreateSprite(tWinContcw,
                "internalNGUI/Atlas/Base2/Base2", "item_info",0,0,3000);
            
            tSpBg.SetScale(0.2f);
            tSpBg.SetTweenTowardScale(1.0f, 0.2f);
            
            var titleLabel = RgCreator.CreateText(tSpBg.tf, MultiLanguage.inst.Format(name), 0, 35,
                tSpBg.Depth + 1, 24);
            titleLabel.SetColor(0xffffffff);
            titleLabel.SetOutline(0x1B95B3FF,1f,1f);
            
            RgLabel tLabel = RgCreator.CreateText(tSpBg.tf,dec, -180, 0, tSpBg.Depth + 1,18,UIWidget.Pivot.TopLeft);
            tLabel.SetColor(0x244C5BFF);
            // A wrapped description is raised to y=10 and capped at 360. A short one is centred at
            // x=-Width/2, y=0.
            if (tLabel.Width > 360)
            {
                tLabel.Y = 10;
                tLabel.SetMaxWidth(360);
            }
            else
            {
                tLabel.SetPos(-tLabel.Width / 2, 0);
            }
            
            
            // The drop line is left-pivoted at y=-45. It wraps at 360 when wider, and is otherwise
            // centred with x=-Width/2.
            RgLabel tDrop = RgCreator.CreateText(tSpBg.tf,drop, -180, -45, tSpBg.Depth + 1,16,UIWidget.Pivot.Left);
            tDrop.SetColor(0xFFDB3CFF);
            tDrop.SetOutline(0x468799FF,1f,1f);
            if (tDrop.Width > 360)
            {
                tDrop.SetMaxWidth(360);
            }
            else
            {
                tDrop.SetPos(-tDrop.Width / 2, -45);
            }
            
            
            
            // Tapping the full-screen sprite closes the popup, then calls newBoard.CantInputForUI,
            // guarded the same way as in CreatItemInfo.
            tBg.GetEventLis(false).onClick += a =>
            {
                if (tWinContcw != null)
                {
                    tWinContcw = UtilG.Destory(tWinContcw);
                    UMain.mr.newBoard.CantInputForUI();

                }
            };
            
        }
        
        
    }
}
