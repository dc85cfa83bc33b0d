/*
 * Builds reusable NGUI screen pieces on top of the Rg* wrappers. These include a clipped panel, a
 * full-screen cover that blocks board input, NPC portraits with speech bubbles built from the talk
 * tables, clothing badges and a building info popup. It also supplies several countdown timers and
 * alpha and scale tweens. The timers come in two kinds: the container-driven ones register a
 * closure that steps down one second per call, while NewCountDown runs a per-frame coroutine
 * through TaskManager. CreateCoverLayer locks board input and names its sprite "UI_Mask", and
 * UtilG.Destory unlocks input when it removes that sprite, so a cover should be torn down through
 * Destory. BuildShowTool does exactly this with its back button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.rg.VeldeTor;
using obdelin;
namespace com.rg.VeldeTor
{
	/// <summary>
	/// UtilUI 工具类 
	/// 请将复杂复用型代码放到此类
	/// 不要复制粘贴
	/// </summary>
	public class UtilUI
	{
		public UtilUI ()
		{}
		/// <summary>
		/// 创建遮罩
		/// </summary>
		public static RgContainer CreateMask (RgContainer _parent, Vector3 _panelTfPos, Vector4 _region, int _defaultDepth = -1, UIDrawCall.Clipping clip = UIDrawCall.Clipping.SoftClip)
		{
			// Content goes into the returned inner container, so it sits under the clipping panel
			// and is cut to _region.
			RgContainer _panelContainer = RgCreator.CreateContainer(_parent, "tPanelCont", 0f, 0f);
			_panelContainer.SetPos(_panelTfPos,false);
			UIPanel _panel = _panelContainer.SetPanel();
			_panel.clipping = clip;
			// A depth of -1 is the sentinel for "use NGUI's next unused panel depth", which places
			// the panel above the existing ones.
			if (_defaultDepth == -1)
			{
				_panel.depth = UIPanel.nextUnusedDepth;
			}
			else
			{
				_panel.depth = _defaultDepth;
			}

			_panel.baseClipRegion = _region;
			// Zero softness gives the clip a hard edge, even with the SoftClip mode.
			_panel.clipSoftness = new Vector2(0f, 0f);
			RgContainer _subContainer = RgCreator.CreateContainer (_panelContainer, "tSubCont", 0f, 0f);

			return _subContainer;
		}

		/// <summary>
		/// 盖住整个屏幕的黑图  
		/// </summary>
		public static RgSprite CreateCoverLayer (RgContainer _parent ,uint _color = 0x000000FF,float alpha=0.5f, int depth = -1)
		{
			RgSprite _sp_bg = RgCreator.CreateSprite(_parent,"internalNGUI/Atlas/Base/Base","bg_19",0f,0f,0,UIWidget.Pivot.Center);
			_sp_bg.SetStyle(UIBasicSprite.Type.Sliced);
			// The extra 300 in each dimension makes the centred sprite overflow every screen edge.
			_sp_bg.SetWH(Cf.screenToAppWidth + 300 , Cf.screenToAppHeight + 300);
			_sp_bg.SetColor(_color);
			_sp_bg.GetCollider();
		    // Destory looks for this exact name to call CanInputForUI again, so renaming it would
		    // leave board input locked.
		    _sp_bg.go.name = "UI_Mask";
            _sp_bg.SetAlpha(alpha);
            // With -1 the sprite keeps depth 0, which was passed to CreateSprite.
            if (depth != -1)
                _sp_bg.Depth = depth;
            if (UMain.mr.newBoard != null)
            {
                UMain.mr.newBoard.CantInputForUI();
            }
			return _sp_bg;
		}
        // 创建一个有说话框的NPC
        public static RgSprite CreateStaticActor(Transform parent, float x, float y, int depth, string talk, ref ITask[] WinkTasks, int ActorNum, int feelNum = 1)
        {
            // The atlas path comes from the route with "_stand" removed. For example, route
            // "abc_stand" gives the path "ActorTalk/abc/abc", and the route itself is the sprite
            // name.
            obdelin.CONFIG_ACTER tC = TalkMgr.inst.GetTalkActorData(ActorNum);
            string tRoute = tC.route; 
            // feeldesc is either "0", meaning no expressions, or a comma list of brow ids. feelNum
            // indexes that list, and its default of 1 picks the second entry, so the list needs at
            // least feelNum + 1 entries.
            string[] tFeel = tC.feeldesc.Split(',');
            string code = tRoute.Replace("_stand", String.Empty);
            string pathc = "ActorTalk/" + code + "/" + code;
            RgSprite tActorCont = RgCreator.CreateSprite(parent, "externalNGUI/Atlas/" + pathc, tRoute, x, y, depth, UIWidget.Pivot.Center);

            TalkMgr.inst.GetDecorations(tActorCont, pathc, tC.decorations, tC.flipf, tC.position);

            // 是否拥有不同的表情
            if (tC.feeldesc != "0")
            {
                obdelin.CONFIG_BROW tBrowC = TalkMgr.inst.GetBrowData(UtilG.ConvertToInt32(tFeel[feelNum]));
                RgSprite tFaceMouth = TalkMgr.inst.GetFace(tActorCont, pathc, tBrowC.mouth, tBrowC.flipm, tBrowC.positionm);
                // The wink tasks go back to the caller through the ref parameter, so the caller
                // owns them. This overload draws only the mouth, not the eyes.
                WinkTasks = TalkMgr.inst.StartWink(tActorCont, tC.open, tC.close, ActorNum);
            }

            if (!String.IsNullOrEmpty(talk))
            {
                // The bubble and its text are parented to the actor's transform, so they move with
                // it. Their depths are actor + 2 and actor + 3, which puts the text above the
                // bubble. A scale of (-1, -1, 0) mirrors the bubble on both axes.
                RgSprite tDialogbg = RgCreator.CreateSprite(tActorCont.tf, "internalNGUI/Atlas/Base/Base", "dorm_13", -250f, 200f, tActorCont.Depth + 2, UIWidget.Pivot.Center);
                tDialogbg.SetScale(new Vector3(-1, -1, 0));
                RgLabel tTalk = RgCreator.CreateText(tActorCont.tf, talk, -350f, 200f, tDialogbg.Depth + 1, 40, UIWidget.Pivot.Center);
                // This packs the bytes 85, 85, 85, 255 into one int: 0x555555FF, or 1431655935.
                // That value still fits in a signed int.
                tTalk.SetColor(85 * 256 * 256 * 256 + 85 * 256 * 256 + 85 * 256 + 255);
            }

            return tActorCont;
        } 
        // 创建一个有说话框的NPC
        public static RgSprite CreateStaticActor(Transform parent, float x, float y, int depth, string talk, int ActorNum, int feelNum = 1)
        {
            obdelin.CONFIG_ACTER tC = TalkMgr.inst.GetTalkActorData(ActorNum);
            string tRoute = tC.route; 
            string[] tFeel = tC.feeldesc.Split(',');
            string code = tRoute.Replace("_stand", String.Empty);
            string pathc = "ActorTalk/" + code + "/" + code;
			RgSprite tActorCont;
            // While the preference "FIRSTPLAY_KEY" is unset or 0, the portrait is loaded from the
            // internal atlas instead of the external one.
            if (PlayerPrefs.GetInt("FIRSTPLAY_KEY", 0) == 0) {
				tActorCont = RgCreator.CreateSprite (parent, "internalNGUI/Atlas/" + pathc, tRoute, x, y, depth, UIWidget.Pivot.Center);
			} else {
				tActorCont = RgCreator.CreateSprite (parent, "externalNGUI/Atlas/" + pathc, tRoute, x, y, depth, UIWidget.Pivot.Center);
			}

            TalkMgr.inst.GetDecorations(tActorCont, pathc, tC.decorations, tC.flipf, tC.position);

            // 是否拥有不同的表情
            if (tC.feeldesc != "0")
            {
                // Unlike the ref overload, this one draws both mouth and eyes and starts no wink
                // tasks.
                obdelin.CONFIG_BROW tBrowC = TalkMgr.inst.GetBrowData(UtilG.ConvertToInt32(tFeel[feelNum]));
                RgSprite tFaceMouth = TalkMgr.inst.GetFace(tActorCont, pathc, tBrowC.mouth, tBrowC.flipm, tBrowC.positionm);
                RgSprite tFaceEye = TalkMgr.inst.GetFace(tActorCont, pathc, tBrowC.eye, tBrowC.flipe, tBrowC.positione);
            }

            if (!String.IsNullOrEmpty(talk))
            {
                RgSprite tDialogbg = RgCreator.CreateSprite(tActorCont.tf, "internalNGUI/Atlas/Base/Base", "dorm_13", -250f, 200f, tActorCont.Depth + 2, UIWidget.Pivot.Center);
                tDialogbg.SetScale(new Vector3(-1, -1, 0));
                RgLabel tTalk = RgCreator.CreateText(tActorCont.tf, talk, -350f, 200f, tDialogbg.Depth + 1, 40, UIWidget.Pivot.Center);
                tTalk.SetColor(85 * 256 * 256 * 256 + 85 * 256 * 256 + 85 * 256 + 255);
            }

            return tActorCont;
        }
        // 通过衣服id创建Monster
        public static RgSprite CreateMonster(RgTexture parent, float x, float y, int clothID, int depthOffset = 0)
        {
            obdelin.CONFIG_CLOTHES tClothesC = TableMgr.inst.GetClothesData(clothID);
            // The clothes row stores its actor id as a string, and int.Parse throws if that string
            // is not numeric.
            obdelin.CONFIG_ACTER tC = TalkMgr.inst.GetTalkActorData(int.Parse(tClothesC.acter));
            string tRoute = tC.route;
            string tFlip = tC.flip;
            string[] tFeel = tC.feeldesc.Split(',');
            string code = tRoute.Replace("_stand", String.Empty);
            string pathc = "ActorTalk/" + code + "/" + code;
            // The sprite is placed one depth above the parent texture, plus any offset.
            RgSprite tActorCont = RgCreator.CreateSprite(parent.tf, "externalNGUI/Atlas/" + pathc, tRoute, x, y, parent.Depth + 1 +depthOffset, UIWidget.Pivot.Center);
            // A flip value of "0" mirrors the sprite horizontally, so it faces the other way.
            if (tFlip == "0")
               tActorCont.SetScale(new Vector3(-1, 1, 1));
            return tActorCont;
        }
		
        //倒计时1
        public static void CountDown(RgContainer _parent, int _curTime, RgLabel _show, MDele.MCallback _end = null, MDele.MCallback _updta = null)
		{
			// Worked example: 3725 seconds splits into h = 1, m = 2, s = 5.
			int _h = _curTime / 3600;
			int _m = _curTime % 3600 / 60;
			int _s = _curTime % 60;
			string _hStr = "00";
			string _sStr = "00";
			string _mStr = "00";
			string time = String.Empty;
			MDele.MCallback _call = null;
			// _call is declared first and assigned afterwards so the closure can refer to itself
			// when it unregisters. Each call counts down one second, and h, m and s live in the
			// closure between calls.
			_call = delegate
			{
				// Borrowing happens at the start of the next call, after the previous call pushed
				// s below zero. From 1:00, one call shows 00:01:00 and leaves s at -1, and the
				// next call turns that into m 0, s 59.
				if (_s < 0)
				{
					--_m;
					_s = 59;
				}
				if (_m < 0)
				{
					--_h;
					_m = 59;
				}

				if (_s < 10)
				{
					_sStr = "0" + _s;
				}
				else
				{
					_sStr = String.Empty + _s;
				}

				if (_m < 10)
				{
					_mStr = "0" + _m;
				}
				else
				{
					_mStr = String.Empty + _m;
				}

				if (_h < 10)
				{
					_hStr = "0" + _h;
				}
				else
				{
					_hStr = String.Empty + _h;
				}
				// The decrement comes after the strings are built, so each call shows the value
				// from before it counted down. The first call therefore shows the full starting
				// time.
				--_s;
				if (_updta != null)
					_updta();

				time = _hStr + ":" + _mStr + ":" + _sStr;
				if (_show != null) _show.Text = time;

				// With _curTime = 1, the first call shows 00:00:01 and the second shows 00:00:00.
				// The second call then stops the timer and runs _end, so _end fires on the same
				// call that displays zero.
				if (_h == 0 && _m == 0 && _s < 0)
				{
					_parent.UnRegisterTimedUpdate(_call);
					if (_end != null) _end();
				}
			};
			_parent.RegisterTimedUpdate(_call, 1f, true);
		}


        //倒计时2  带任务
        public static ITask NewCountDown(RgLabel label, float curTime,MDele.MCallback end = null,MDele.MCallback call = null, string msg = "")
        {
            // The countdown runs as a coroutine task. The returned ITask is the caller's handle to
            // it.
            return TaskManager.inst.RunSimpleTask(TimeUpdate(label, curTime,end,call,msg));
        }


      static  IEnumerator TimeUpdate(RgLabel label, float curTime, MDele.MCallback end, MDele.MCallback call, string msg = "")
        {
            int h = (int)(curTime / 3600);
            int m = (int)((curTime % 3600) / 60);
            int s = (int)(curTime % 60);
            string hStr =string.Empty + h;
            string mStr =string.Empty + m;
            string sStr =string.Empty + s;
            string time = string.Empty;

            if (s < 10)
                sStr = "0" + s;

            if (m < 10)
                mStr = "0" + m;

            if (h < 10)
                hStr = "0" + h;

            time = hStr + ":" + mStr + ":" + sStr;
            // This loops once per frame, subtracting real frame time. call runs every frame, but
            // the label and the end check change only when the whole-second part of curTime
            // changes.
            while (true)
            {
                float preTime = curTime;
                curTime -= Time.deltaTime;
                if (call != null)
                    call();
                int pT = Mathf.FloorToInt(preTime);
                int cT = Mathf.FloorToInt(curTime);
                // Example: from 10.0 with a deltaTime of 0.02, curTime becomes 9.98. The floor
                // drops from 10 to 9, so the label reads "00:00:09" followed by msg.
                if (pT != cT)
                {
                    if (label != null)
                    {
                        h = (int)(curTime / 3600);
                        m = (int)((curTime % 3600) / 60);
                        s = (int)(curTime % 60);
                        hStr = string.Empty + h;
                        mStr = string.Empty + m;
                        sStr = string.Empty + s;
                        time = string.Empty;

                        if (s < 10)
                            sStr = "0" + s;

                        if (m < 10)
                            mStr = "0" + m;

                        if (h < 10)
                            hStr = "0" + h;

                        time = hStr + ":" + mStr + ":" + sStr;
                        label.Text = time + msg;

                    }
                    // The end is detected only on a whole-second crossing. Going from 0.01 to
                    // -0.01 crosses from 0 to -1, which runs end and finishes the coroutine.
                    if (curTime <= 0)
                    {
                        if (end != null) end();
                        yield break;
                    }
                }
                yield return null;            
            }
        }

        //倒计时3
        public static void CountDownWithInt(RgContainer _parent, int _curTime, RgLabel _show, MDele.MCallbackInt _end = null,
            MDele.MCallback _updta = null,int _num = 0)
        {
            // Works like CountDown, but _end receives _num when the time runs out.
            int _h = _curTime / 3600;
            int _m = _curTime % 3600 / 60;
            int _s = _curTime % 60;
            string _hStr = "00";
            string _sStr = "00";
            string _mStr = "00";
            string time = String.Empty;
            MDele.MCallback _call = null;
            _call = delegate
            {
                if (_s < 0)
                {
                    --_m;
                    _s = 59;
                }
                if (_m < 0)
                {
                    --_h;
                    _m = 59;
                }

                if (_s < 10)
                {
                    _sStr = "0" + _s;
                }
                else
                {
                    _sStr = String.Empty + _s;
                }

                if (_m < 10)
                {
                    _mStr = "0" + _m;
                }
                else
                {
                    _mStr = String.Empty + _m;
                }

                if (_h < 10)
                {
                    _hStr = "0" + _h;
                }
                else
                {
                    _hStr = String.Empty + _h;
                }
                --_s;
                if (_updta != null)
                    _updta();

                time = _hStr + ":" + _mStr + ":" + _sStr;
                if (_show != null) _show.Text = time;

                if (_h == 0 && _m == 0 && _s < 0)
                {
                    _parent.UnRegisterTimedUpdate(_call);
                    if (_end != null) _end(_num);
                }
            };
            _parent.RegisterTimedUpdate(_call, 1f, true);
        }

        //倒计时4
        public static void CountDownForAttack(RgContainer _parent,int _curTime, RgLabel _show, MDele.MCallbackGo _end = null, 
            MDele.MCallback _updta = null,GameObject para = null)
        {
            // Same ticking as CountDown. The label shows only the largest non-zero unit: 3700
            // gives "01时", 125 gives "02分", and the last minute is counted in 秒.
            int _h = _curTime / 3600;
            int _m = _curTime % 3600 / 60;
            int _s = _curTime % 60;
            string _hStr = "00";
            string _sStr = "00";
            string _mStr = "00";
            string time = String.Empty;
            MDele.MCallback _call = null;
            _call = delegate
            {
                if (_s < 0)
                {
                    --_m;
                    _s = 59;
                }
                if (_m < 0)
                {
                    --_h;
                    _m = 59;
                }

                if (_s < 10)
                {
                    _sStr = "0" + _s;
                }
                else
                {
                    _sStr = String.Empty + _s;
                }

                if (_m < 10)
                {
                    _mStr = "0" + _m;
                }
                else
                {
                    _mStr = String.Empty + _m;
                }

                if (_h < 10)
                {
                    _hStr = "0" + _h;
                }
                else
                {
                    _hStr = String.Empty + _h;
                }
                --_s;
                if (_updta != null)
                    _updta();
                // This checks _h and _m from before the next call's borrow. At the 1:00 mark it
                // still shows "01分", and on the following call it switches to "59秒".
                if (_h > 0)
                {
                    time = _hStr + "时";
                }
                else if (_m > 0)
                {
                    time = _mStr + "分";
                }
                else
                {
                    time = _sStr + "秒";
                }
                if (_show != null) _show.Text = time;

                if (_h == 0 && _m == 0 && _s < 0)
                {
                    _parent.UnRegisterTimedUpdate(_call);
                    // para is handed to _end unchanged, so the caller's object comes back when
                    // time runs out.
                    if (_end != null) _end(para);
                }
            };
            _parent.RegisterTimedUpdate(_call, 1f, true);
        }

        /// <summary>
        /// Every container starts fully transparent and fades to alpha 1. Item i takes baseTime + i
        /// * time seconds, so later items finish later; with baseTime 0.3 and time 0.1, item 2
        /// takes 0.5 s.
        /// </summary>
        public static void SetAlphaTween(RgContainer[] tConts, float distance, int type, float baseTime, float time = 0.1f, MDele.MCallback _end = null,
            UITweener.Method method = UITweener.Method.EaseOut, int num=0)
        {
            if (tConts != null)
            {
                for (int i = 0; i < tConts.Length; i++)
                {
                    tConts[i].SetAlpha(0f);
                    TweenColor tr = tConts[i].SetTweenTowardAlpha(1, baseTime + i * time);
                    // Only the container at index num gets _end, attached as a one-shot callback.
                    // If num is not a valid index, _end never runs.
                    if (i == num && _end != null)
                    {
                        EventDelegate.Add(tr.onFinished, new EventDelegate.Callback(() => {
                            _end();
                        }), true);
                    }
                }
            }
        }

        /// <summary>
        /// An overload of the previous CountDownForAttack whose end callback receives an RgSprite
        /// array. The ticking and the largest-unit display are the same.
        /// </summary>
        public static void CountDownForAttack(RgContainer _parent, int _curTime, RgLabel _show, MDele.MCallbackRgSprites _end = null,
            MDele.MCallback _updta = null, RgSprite[] para = null)
        {
            int _h = _curTime / 3600;
            int _m = _curTime % 3600 / 60;
            int _s = _curTime % 60;
            string _hStr = "00";
            string _sStr = "00";
            string _mStr = "00";
            string time = String.Empty;
            MDele.MCallback _call = null;
            _call = delegate
            {
                if (_s < 0)
                {
                    --_m;
                    _s = 59;
                }
                if (_m < 0)
                {
                    --_h;
                    _m = 59;
                }

                if (_s < 10)
                {
                    _sStr = "0" + _s;
                }
                else
                {
                    _sStr = String.Empty + _s;
                }

                if (_m < 10)
                {
                    _mStr = "0" + _m;
                }
                else
                {
                    _mStr = String.Empty + _m;
                }

                if (_h < 10)
                {
                    _hStr = "0" + _h;
                }
                else
                {
                    _hStr = String.Empty + _h;
                }
                --_s;
                if (_updta != null)
                    _updta();

                if (_h > 0)
                {
                    time = _hStr + "时";
                }
                else if (_m > 0)
                {
                    time = _mStr + "分";
                }
                else
                {
                    time = _sStr + "秒";
                }

                if (_show != null) _show.Text = time;

                if (_h == 0 && _m == 0 && _s < 0)
                {
                    _parent.UnRegisterTimedUpdate(_call);
                    if (_end != null) _end(para);
                }
            };
            _parent.RegisterTimedUpdate(_call, 1f, true);
        }


        /// <summary>
        /// 时间转换 00：00：00
        /// </summary>
        public static string TimeShow(int _curTime)
        {
            // Example: 3725 gives "01:02:05". Hours are padded only below 10 and never cut, so
            // 360000 gives "100:00:00".
            int _h = _curTime / 3600;
            int _m = _curTime % 3600 / 60;
            int _s = _curTime % 60;
            string _hStr = "00";
            string _sStr = "00";
            string _mStr = "00";
            string time = String.Empty;
            if (_s < 10)
            {
                _sStr = "0" + _s;
            }
            else
            {
                _sStr = String.Empty + _s;
            }

            if (_m < 10)
            {
                _mStr = "0" + _m;
            }
            else
            {
                _mStr = String.Empty + _m;
            }

            if (_h < 10)
            {
                _hStr = "0" + _h;
            }
            else
            {
                _hStr = String.Empty + _h;
            }
            time = _hStr + ":" + _mStr + ":" + _sStr;
            return time;
        }

        /// <summary>
		/// 时间戳转换为 时:分:秒
		/// </summary>
		public static string GetTime(int timeStamp)
        {
            // The epoch start is passed through the current time zone, so the result is a local
            // clock time.
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            // Appending seven zeros multiplies the seconds by 10^7, which converts them into
            // DateTime ticks of 100 ns each. For example, 3661 becomes 36610000000 ticks, which is
            // 1 h 1 min 1 s.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            System.DateTime targetDt = startTime.Add(toNow);
            // The parts are not zero-padded, so a time can read "9:5:3".
            return targetDt.Hour + ":" + targetDt.Minute + ":" + targetDt.Second;
        }

        //窗口弹出效果
        public static void WinScaleEffect2(RgContainer _parent, RgView _bg, EventDelegate.Callback tCall = null)
		{
			// The pop-in goes from 0.85 up to 1.08 over 0.15 s, then settles back to 1 over 0.05
			// s. tCall runs after the settle, not after the first stage.
			_bg.SetScale(0.85f);
			TweenScale tMove = _bg.SetTweenTowardScaleXYZ(1.08f, 0.15f);
			TweenScale tReturn = null;
			// The true argument makes this handler one-shot, so the settle tween is added only
			// once.
			EventDelegate.Add(tMove.onFinished, delegate
			{
				tReturn = _bg.SetTweenTowardScaleXYZ(1f, 0.05f);
				if(tCall!=null)
				EventDelegate.Add(tReturn.onFinished, tCall);
			},true);
		}

		public static RgSprite GetClothBadge(Transform cont,int clothID,float x,float y,int depth, bool isPivotCent = false)
		{
			var tClothesC = TableMgr.inst.GetClothesData(clothID);
			var level = tClothesC.lvl;

			// The level is appended to a fixed prefix, so level 3 picks the sprite "clothbadge03".
			string name = "clothbadge0" + level;
			RgSprite tBGSprite = RgCreator.CreateSprite (cont, "internalNGUI/Atlas/Base2/Base2", name, x, y, depth, UIWidget.Pivot.Center);
			// When isPivotCent is set, the badge is shifted left by an amount that depends on its
			// level. Levels outside 1–5 are not shifted.
			if (isPivotCent) {
				switch (level) {
				case 1:
					tBGSprite.X -= 30;
					break;
				case 2:
					tBGSprite.X -= 22;
					break;
				case 3:
					tBGSprite.X -= 22;
					break;
				case 4:
					tBGSprite.X -= 10;
					break;
				case 5:
					tBGSprite.X -= 10;
					break;
				default:
					break;
				}
			}
			return tBGSprite;
		}

		public static void BuildShowTool(int _id,RgContainer _cont)
		{
			RgContainer mBuildShowToolCont = RgCreator.CreateContainer(_cont, "mBuildShowToolCont", 0, 0);
			RgTexture mBuildShowTool = RgCreator.CreateTexture(mBuildShowToolCont, "externalNGUI/Textures/bg_01", "bg_01", 0, 0, 1,
				UIWidget.Pivot.Center);
			mBuildShowTool.SetWH (720, 580);
			string[] mParams = new string[12];
			string[] mParam_s = new string[12];
			// Every row whose id matches is processed, and the last match wins. If none matches,
			// mParam_s stays as twelve nulls and the value labels are empty.
			foreach (var tb in TableMgr.inst.GirlInfoArray.items)
			{
				if(tb.id == _id)
				{
					for (int i = 0; i < mParams.Length; i++) {
						// The captions come from language keys "798" through "809", one for each
						// of the twelve rows.
						mParams[i] = MultiLanguage.inst.Format((798 + i).ToString(),null);
					}
					// The values must stay in this order, because entry i is drawn next to caption
					// i.
					mParam_s = new string[]{
						MultiLanguage.inst.Format(tb.@class,null),MultiLanguage.inst.Format(tb.birth,null),
						MultiLanguage.inst.Format(tb.height,null),MultiLanguage.inst.Format(tb.weight,null),
						MultiLanguage.inst.Format(tb.bloodtype,null),MultiLanguage.inst.Format(tb.bwh,null),
						MultiLanguage.inst.Format(tb.club,null),MultiLanguage.inst.Format(tb.likefood,null),
						MultiLanguage.inst.Format(tb.dislikefood,null),MultiLanguage.inst.Format(tb.interest,null),
						MultiLanguage.inst.Format(tb.stunt,null),MultiLanguage.inst.Format(tb.age,null)
					};
				}
			}
			foreach(var tb in TableMgr.inst.BuildConfigArray.items)
			{
				if(tb.id == _id)
				{
					RgLabel tLabel = RgCreator.CreateText (mBuildShowToolCont,MultiLanguage.inst.Format(tb.name,null),-163f,215f,
						2, 25, UIWidget.Pivot.Center,true);
					tLabel.FontSize = 20;
					tLabel.SetColor (49283071u);
					tLabel.SpacingX = 2;
					tLabel.SetOutline (562157055u, 1, 1);
				}
			}

			RgTexture mBuildBg = RgCreator.CreateTexture (mBuildShowToolCont, "externalNGUI/Textures/Build/build_"+_id, "build_"+_id,150,30,
				1, UIWidget.Pivot.Center);
			mBuildBg.SetWH (420, 480);

			// The whole popup is placed on its own panel at depth 3.
			mBuildShowToolCont.SetPanel ().depth = 3;

			// The cover locks board input. It is a direct child of this container, so Destory on
			// the back button finds "UI_Mask" and unlocks input again.
			RgSprite mCover = CreateCoverLayer (mBuildShowToolCont);

			RgTexture mBuildShowBg = RgCreator.CreateTexture(mBuildShowToolCont, "externalNGUI/Textures/bg_10", "bg_10", 
				-175, 170, 2, UIWidget.Pivot.Center);
			// (12 - 2) / 2 gives five stripe textures, at y = 121, 59, -3, -65 and -127.
			for (int i = 0; i < (mParams.Length-2)/2;i++) 
			{
				RgTexture mBuildShowBg1 = RgCreator.CreateTexture(mBuildShowToolCont, "externalNGUI/Textures/bg_11", "bg_11", 
					-175, 121-i*62, 2, UIWidget.Pivot.Center);
			}

			RgTexture mBuildShowBg2 = RgCreator.CreateTexture(mBuildShowToolCont, "externalNGUI/Textures/bg_12", "bg_12", 
				-175, -172, 2, UIWidget.Pivot.Center);

			RgSprite tspr = RgCreator.CreateSprite (mBuildShowToolCont,"internalNGUI/Atlas/Text/Text","kaixinxiaowuzi",
				-163f,260f,2,UIWidget.Pivot.Center);

			for (int i = 0; i < mParams.Length; i++) 
			{
				// The rows step down 31 units from y = 168, so the twelfth row sits at y = -173.
				RgLabel mText = RgCreator.CreateText (mBuildShowToolCont, mParams [i], -250f, 168-i*31, 
					3, 20, UIWidget.Pivot.Center, false);
				RgLabel mText1 = RgCreator.CreateText (mBuildShowToolCont, mParam_s [i], -160f, 168-i*31, 
					3, 20, UIWidget.Pivot.Left, false);
				mText.SetOutline (913678591u, 2, 2);
				mText1.SetColor (Color.black);
			}
			RgSprite tBackButton = RgCreator.CreateSprite (mBuildShowToolCont, "internalNGUI/Atlas/Base/Base", "btn1_big",
				0f, -230f, 2, UIWidget.Pivot.Center);
			tBackButton.SetWH (220, 80);
			RgLabel mTip = RgCreator.CreateText (mBuildShowToolCont, MultiLanguage.inst.Format("454",null), 0, -230f, 3, 40,  
				UIWidget.Pivot.Center, true);
			mTip.SetOutline (913678591u, 2, 2);
			tBackButton.GetEventLis(true,false,true).onClick += (GameObject _go) =>
			{
				Debug.Log("关闭了 ============");
				// Destory removes the popup and its cover together, and because it returns null,
				// the captured variable is cleared too.
				mBuildShowToolCont = UtilG.Destory(mBuildShowToolCont);
			};
		}

		public static void FormatLabelBg(RgLabel tLabel,RgSprite tbg,int tMinHeight,int tWidth,float x,float y)
		{
			// The label is wrapped to tWidth first, so the Height read next reflects the wrapped
			// text.
			tLabel.SetMaxWidth (tWidth);
			float tHeight = tLabel.Height;
			tbg.SetStyle (UIBasicSprite.Type.Sliced);
			// The background takes its height from the label, and its width argument is tMinHeight
			// + 10.
			tbg.SetWH(tMinHeight+10, tHeight);	
		}

	}
}
