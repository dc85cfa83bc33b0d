/*
 * Builds and drives the maze map view, with MazeMgr holding the grid data and movement state.
 * Setup moves the window to x = 10000, lays a background and ground texture sized from the map
 * width, and then adds fog clouds, event-grid sprites with click and press handlers, reward icons
 * and trigger colliders for road cells. A click on a cell either starts its event through MazeMgr
 * or asks MazeMgr.FindRoad for a path, which a coroutine task walks one grid at a time, waiting on
 * MazeMgr.inst.mIsMoveFinished between steps. MoveActor tweens the actor and reports back through
 * MazeMgr.MoveFinished, so both sides share the mIsAutoMoving, mIsMoveFinished and mCanInput
 * flags. RefreshItemTip rereads the coordinate lists in Dt.inst.dMaze to update icons, and Dispose
 * stops any running walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Maze window; Init must run before any grid, fog or actor method, because they all parent to
    /// tBg or read mNpcData and mSmallFogsDic, which Init creates.
    /// </summary>
    public class UWinMaze : UWin
    {
        /// <summary>
        /// Root container that holds mapCont, which in turn holds tBg.
        /// </summary>
        public RgContainer mMazeCont;
        public RgContainer mActor;
        public Effect mActorEffect;
        public RgSprite mActorShadow;
        public RgTexture tBg;
        /// <summary>
        /// Decorative clouds keyed by grid coordinate, so DestroySmallFog can fade out the cloud
        /// for one cell.
        /// </summary>
        Dictionary<Vector2, RgTexture> mSmallFogsDic;

        /// <summary>
        /// Native size of the last cloud texture, read before it is resized to 300x150.
        /// </summary>
        int mSmallCloudWidth;
        int mSmallCloudHeight;

        /// <summary>
        /// Path from MazeMgr.FindRoad; AutoMove walks it from the last index to index 0, so index 0
        /// is the destination where targetEff is placed.
        /// </summary>
        public List<Vector2> mAutoPath = new List<Vector2>();
        /// <summary>
        /// A redirect requested by a click during an auto move; AutoMove checks it after each
        /// finished step and restarts path finding toward mNextTarget. (-1, -1) is the value before
        /// any redirect.
        /// </summary>
        public bool mHasNext;
        public Vector2 mNextTarget = new Vector2(-1, -1);
        /// <summary>
        /// Click marker effect shown at the destination of the current auto move.
        /// </summary>
        public Effect targetEff;
        public bool movingToBuild;
        /// <summary>
        /// Handle to the running AutoMove task, so a click on a building or Dispose can stop it.
        /// </summary>
        public ITask mAutoTask;

        /// <summary>
        /// Actor animation config: the row with id 10021 from the NPC table, or null if no row has
        /// that id.
        /// </summary>
        obdelin.CONFIG_NPC mNpcData;
        /// <summary>
        /// Road collider objects mapped to their grid, filled by AddRoadGrid and cleared in
        /// Dispose.
        /// </summary>
        public Dictionary<GameObject, MazeGrid> mGridDic = new Dictionary<GameObject, MazeGrid>();

        public override void Init(UMain _uMain)
        {
            base.Init(_uMain, true);

            //测试npc配置
            foreach (obdelin.CONFIG_NPC temp in TableMgr.inst.NpcArray.items)
            {
                if (temp.id == 10021)
                {
                    mNpcData = temp;
                    break;
                }
            }

            AddStatic();
        }
        /// <summary>
        /// Builds the map layers: background tBg at depth 2000 with the wider ground texture below
        /// it at depth 1990.
        /// </summary>
        public void AddStatic()
        {
            //全屏雾层
            mSmallFogsDic = new Dictionary<Vector2, RgTexture>();

            tf.localPosition = new Vector3(10000, tf.localPosition.y, tf.localPosition.z);
            //主容器
            mMazeCont = RgCreator.CreateContainer(this, "RgContainer");
            mMazeCont.tf.localPosition = new Vector3(0, 0, 0);

            //tile容器
            RgContainer mapCont = RgCreator.CreateContainer(mMazeCont, "mapCont");

            // The field data wins when present; otherwise the activity field data supplies the map
            // name.
            string bgPic = string.Empty;
            if (MazeMgr.inst.mFieldData != null)
            {
                bgPic = MazeMgr.inst.mFieldData.mapname;
            }
            else
            {
                bgPic = MazeMgr.inst.mActFieldData.mapname;
            }
            tBg = RgCreator.CreateTexture(mapCont, "externalNGUI/Textures/" + bgPic, bgPic, 0, 0, 2000, UIWidget.Pivot.Top);
            // Uses 100 units per map-width step across and 50 down, a 2:1 size; mMapWidth 25 gives
            // 2500x1250.
            tBg.SetWH(100 * MazeMgr.inst.mMapWidth, 50 * MazeMgr.inst.mMapWidth);
            // With a top pivot, placing the top edge at half the height centres the texture
            // vertically on the origin; a height of 1250 puts it at y = 625.
            tBg.SetPos(0, tBg.Height / 2f, 0, false);
            //迷雾背景

            RgTexture bg_ground = RgCreator.CreateTexture(mapCont, "externalNGUI/Textures/bg_ground", "bg_ground", 80, 1255, 1990, UIWidget.Pivot.Top);
            // Scales the ground against a 25-wide baseline: width 25 gives ratio 1 and a 5000x4167
            // texture 630 above tBg; width 50 doubles both.
            float ratio = MazeMgr.inst.mMapWidth / 25f;
            bg_ground.SetWH(5000 * ratio, 4167 * ratio);
            bg_ground.SetPos(0, tBg.Y + 630 * ratio, 0, false);
        }

        /// <summary>
        /// 添加小雾气
        /// </summary>
        /// <param name="coor"></param>
        /// <param name="pos"></param>
        public void AddSmallFog(Vector2 coor, Vector2 pos)
        {
            //装饰云的处理 
            if (((int)coor.x + (int)coor.y) % 3 != 0)
                return;
            // Only cells whose x + y is a multiple of 3 reach here, so (1,2) gets a cloud and
            // (1,1) does not; depth 10000 draws it above the map sprites.
            RgTexture cloud = RgCreator.CreateTexture(tBg.tf, "externalNGUI/Textures/c1", "c1", pos.x, pos.y, 10000, UIWidget.Pivot.Center);
            // Range with int bounds returns 0 or 1, so about half the clouds are mirrored
            // horizontally.
            int ranCloud = UnityEngine.Random.Range(0, 2);
            if (ranCloud == 0)
                cloud.tf.localScale = new Vector3(-1, 1, 1);

            mSmallCloudWidth = (int)cloud.Width;
            mSmallCloudHeight = (int)cloud.Height;

            cloud.SetWH(300, 150);
            // Only the first cloud created for a coordinate is recorded in the dictionary.
            if (!mSmallFogsDic.ContainsKey(coor))
                mSmallFogsDic.Add(coor, cloud);
        }

        /// <summary>
        /// 大迷雾
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="pos"></param>
        public void CreateBigFog(MoveDirection dir, Vector2 pos)
        {
        }

        public void CreateOtherBigFog(Vector2 pos, UIWidget.Pivot pivot)
        {
        }

        /// <summary>
        /// Creates a building sprite for an event cell, its click and press handling, and unless it
        /// is a mark a floating reward icon.
        /// </summary>
        public void AddEventGrid(MazeGrid eg)
        {
            // Types 6 and 7, and type 11 while dMaze.g is empty, count as marks: they get no
            // reward icon and a lower draw depth.
            bool isMark = false;
            if (eg.mData.type == 6 || eg.mData.type == 7)
                isMark = true;
            if (eg.mData.type == 11 && string.IsNullOrEmpty(Dt.inst.dMaze.g))
                isMark = true;

            Vector2 rightTop = new Vector2(eg.mCoordinate.x + 1, eg.mCoordinate.y + 1);

            // Draw depth grows with x + y so cells further down the map draw on top. For (3,4) the
            // corner sums give (7 + 9) / 2 = 8, while a mark gives 7; the sprite depth is
            // tBg.Depth + that + 1.
            int width = (int)((eg.mCoordinate.x + eg.mCoordinate.y + rightTop.x + rightTop.y) / 2);
            if (isMark)
                width = (int)(eg.mCoordinate.x + eg.mCoordinate.y);

            // Type 6 sprites stand on a bottom pivot 20 below the cell; the rest use the default
            // pivot 17 above it.
            if (eg.mData.type == 6)
                eg.grid = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/MazeBuild/MazeBuild", eg.mData.icon, eg.mLocalPosition.x, eg.mLocalPosition.y - 20, tBg.Depth + width + 1, UIWidget.Pivot.Bottom);
            else
                eg.grid = RgCreator.CreateSprite(tBg.tf, "externalNGUI/Atlas/MazeBuild/MazeBuild", eg.mData.icon, eg.mLocalPosition.x, eg.mLocalPosition.y + 17, tBg.Depth + width + 1);

            if (!String.IsNullOrEmpty(eg.mData.turn) && eg.mData.turn == "1")
            {
                eg.grid.SetScale(new Vector3(-1, 1, 1));
            }

            eg.grid.SetScale(UtilG.ConvertToFloat(eg.mData.iconsize));

            // Type 6 cells get no click, press or collider changes.
            if (eg.mData.type != 6)
            {
                //事件监听
                eg.grid.GetEventLis(true, false, true).onClick += (GameObject go) =>
                {
                    if (!MazeMgr.inst.mCanInput)
                        return;

                    // A non-clickable cell that is not type 9 and has fog state 1 becomes a walk
                    // target. During an auto move it is stored as the next target, and AutoMove
                    // picks it up after the current step.
                    if (!eg.mCanClick)
                    {
                        if (MazeMgr.inst.mCanInput && eg.mData.type != 6 && eg.mData.type != 9 && eg.mFogState == 1)
                        {
                            //已经处于自动移动状态时，将按下位置替换为新的对象
                            if (MazeMgr.inst.mIsAutoMoving)
                            {
                                movingToBuild = true;
                                mHasNext = true;
                                mNextTarget = eg.mCoordinate;
                            }
                            else
                                UMain.mr.uWinMaze.AutoMoveToTargetPos(eg.mCoordinate, true);
                        }
                    }
                    else
                    {
                        // A click on a clickable cell during an auto move only cancels the walk; a
                        // second click is needed to start its event.
                        if (MazeMgr.inst.mIsAutoMoving)
                        {
                            //当前自动移动中且点击到建筑物时停止自动移动
                            if (targetEff != null)
                                targetEff.RemoveEffect();
                            if (mAutoTask != null)
                            {
                                TaskManager.inst.StopTask(mAutoTask);
                                mAutoTask = null;
                            }
                            MazeMgr.inst.mIsAutoMoving = false;
                        }
                        else
                        {
                            // Ignores the click while a single grid step is still animating.
                            if (!MazeMgr.inst.mIsMoveFinished)
                                return;
                            if (UMain.mr.uWinBattle != null && eg.mData.id == 1008)
                            {
                                // dMaze.d is read as "done/total"; "2/5" blocks building 1008 with
                                // a prompt and "5/5" lets it through.
                                if (Dt.inst.dMaze != null && !string.IsNullOrEmpty(Dt.inst.dMaze.d) && Dt.inst.dMaze.d.Split('/')[0] != Dt.inst.dMaze.d.Split('/')[1])
                                {
                                    UWinTool.ShowTextPrompt(UMain.mr, "请先通关其他地牢建筑");
                                    return;
                                }
                            }

                            MazeMgr.inst.StartEvent(eg.mCoordinate);
                        }
                    }
                };

                RgSprite rgSprite = eg.grid;
                // The grid is stored as the listener parameter so BuildPress can recover it from
                // the GameObject.
                rgSprite.GetEventLis(true, false, true).onPress += this.BuildPress;
                rgSprite.GetEventLis(true, false, true).parameter = eg;
                BoxCollider box = eg.grid.go.GetComponent<BoxCollider>();
                // Shrinks the click box to two thirds and shifts it 30 down, so it covers less
                // than the full sprite.
                box.size = box.size * 2 / 3;
                box.center = new Vector3(0, -30, 0);
            }

            if (!isMark)
            {
                //奖励icon显示非墙事件
                eg.mItemBg = RgCreator.CreateSprite(eg.grid.tf, "internalNGUI/Atlas/Base/Base", "bg_item", 0, 60, eg.grid.Depth + 1);
                eg.mItemBg.SetScale(new Vector3(0.5f, 0.5f, 1));
                // The reward bubble bobs 14 units up and down on a 0.8 second ping-pong tween.
                eg.mItemBg.SetTweenPos(0.0f, 14f, 0.8f, UITweener.Style.PingPong, UITweener.Method.EaseOut);
                // Type 10 rewards take their icon from the item atlas chosen by iconteam; all
                // others use the Base2 atlas.
                if (eg.mData.type == 10)
                {
                    eg.mItemHd = RgCreator.CreateSprite(eg.mItemBg.tf, "externalNGUI/Atlas/Item/Item" + eg.mData.iconteam, eg.mData.iconmap, 0, 0, eg.mItemBg.Depth + 1);
                }
                else
                {
                    eg.mItemHd = RgCreator.CreateSprite(eg.mItemBg.tf, "internalNGUI/Atlas/Base2/Base2", eg.mData.iconmap, 0, 0, eg.mItemBg.Depth + 1);
                }
                eg.mItemHd.SetScale(0.7f);
            }
        }

        public void AddRoadGrid(MazeGrid eg)
        {
            // Road cells get no visible sprite, only a trigger sphere of radius 28 at the cell
            // position, tagged MapUI on Layer_UI. Each call creates a new GameObject, so the
            // dictionary key never repeats.
            GameObject go = new GameObject();
            go.transform.parent = tBg.tf;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = eg.mLocalPosition;
            go.tag = "MapUI";
            go.layer = LayerMask.NameToLayer("Layer_UI");
            SphereCollider col = go.AddComponent<SphereCollider>();
            col.radius = 28;
            col.isTrigger = true;
            mGridDic.Add(go, eg);
        }

        /// <summary>
        /// Starts a walk to target, or clears the auto-move state when no path is found; a null
        /// path is treated as empty.
        /// </summary>
        public void AutoMoveToTargetPos(Vector2 target, bool toBuild = true)
        {
            movingToBuild = toBuild;
            List<Vector2> pathes = MazeMgr.inst.FindRoad(target);
            if (pathes == null)
                pathes = new List<Vector2>();

            mAutoPath.Clear();
            mAutoPath = pathes;

            if (mAutoPath.Count > 0)
            {
                AutoMoveActor(mAutoPath);
                if (targetEff != null)
                    targetEff.RemoveEffect();
                targetEff = EffectMgr.inst.AddEffect(Vector3.zero, EffectType.SceneEffect, "Click_location", 0);
                targetEff.Go.transform.parent = tBg.tf;
                // The marker goes to mAutoPath[0], the destination, because the walk runs from the
                // end of the list.
                targetEff.Go.transform.localPosition = MazeMgr.inst.mMazeGridDic[mAutoPath[0]].mLocalPosition;
            }
            else
            {
                MazeMgr.inst.mIsAutoMoving = false;
                if (targetEff != null)
                    targetEff.RemoveEffect();
            }
            // Input is re-enabled whether or not a path was found.
            MazeMgr.inst.CanInput();
        }

        public void AutoMoveActor(List<Vector2> pathes)
        {
            // The walk animation must be set before mIsAutoMoving becomes true, because
            // AddNpcEffect returns early while that flag is set.
            AddNpcEffect(true, MazeMgr.inst.mCurActorGrid);
            MazeMgr.inst.mIsAutoMoving = true;
            mAutoTask = TaskManager.inst.RunSimpleTask(AutoMove(pathes));
        }

        IEnumerator AutoMove(List<Vector2> pathes)
        {
            // Walks from the last entry down to index 0; a 3-entry path steps to pathes[2], then
            // [1], then [0], waiting each time until MazeMgr reports the step finished.
            for (int i = pathes.Count - 1; i >= 0; i--)
            {
                MazeMgr.inst.CheckNextGrid(pathes[i]);
                while (!MazeMgr.inst.mIsMoveFinished)
                    yield return null;
                // A redirect starts a new path and task, so this one ends at once and leaves
                // mIsAutoMoving set for the new walk.
                if (mHasNext)
                {
                    mHasNext = false;
                    AutoMoveToTargetPos(mNextTarget, movingToBuild);
                    yield break;
                }
            }
            // The flag is cleared first so the following AddNpcEffect call is not skipped and the
            // idle pose returns.
            MazeMgr.inst.mIsAutoMoving = false;
            AddNpcEffect(false, pathes[0]);
            if (targetEff != null)
                targetEff.RemoveEffect();
        }

        /// //
        /// 按下
        /// //
        public void BuildPress(GameObject _go, bool onPress)
        {
            // The parameter was set to the MazeGrid in AddEventGrid; a press on a cell with fog
            // state 1 flags the click button in MazeMgr.
            MazeGrid g = RgView.GetListener(_go).parameter as MazeGrid;
            if (onPress && g.mFogState == 1)
                MazeMgr.inst.SetClickBtn(true);
        }

        /// <summary>
        /// 移除道具提示
        /// </summary>
        /// <param name="coor"></param>
        public void RemoveItemTip(Vector2 coor)
        {
            if (MazeMgr.inst.mMazeGridDic[coor].mItemBg != null)
                MazeMgr.inst.mMazeGridDic[coor].mItemBg = UtilG.Destory(MazeMgr.inst.mMazeGridDic[coor].mItemBg);
        }

        /// <summary>
        /// Only the names Resource, Gold and Treasure get fixed sizes; any other icon name keeps
        /// its current size.
        /// </summary>
        private void SetMarkWH(RgSprite sprite, string name)
        {
            switch (name)
            {
                case "Resource":
                    sprite.SetWH(76, 86);
                    break;
                case "Gold":
                    sprite.SetWH(70, 90);
                    break;
                case "Treasure":
                    sprite.SetWH(86, 78);
                    break;
            }
        }

        /// <summary>
        /// Applies the maze state strings to the reward icons. Each of b, o and k is a list like
        /// "3,4;5,6", meaning cells (3,4) and (5,6).
        /// </summary>
        public void RefreshItemTip()
        {
            // For the current type 11 event, an empty dMaze.g removes the reward bubble; otherwise
            // the icon is switched to iconmap.
            if (MazeMgr.inst.mNowEventGrid != null && MazeMgr.inst.mNowEventGrid.mData != null && MazeMgr.inst.mNowEventGrid.mData.type == 11)
            {
                if (string.IsNullOrEmpty(Dt.inst.dMaze.g))
                    MazeMgr.inst.mNowEventGrid.mItemBg = UtilG.Destory(MazeMgr.inst.mNowEventGrid.mItemBg);
                else
                {
                    MazeMgr.inst.mNowEventGrid.mItemHd.mUISprite.spriteName = MazeMgr.inst.mNowEventGrid.mData.iconmap;
                    SetMarkWH(MazeMgr.inst.mNowEventGrid.mItemHd, MazeMgr.inst.mNowEventGrid.mData.iconmap);
                }
            }

            if (!string.IsNullOrEmpty(Dt.inst.dMaze.b))
            {
                // Consumed items: each listed cell is set to event 1004 and its icon refreshed.
                string[] bkill = Dt.inst.dMaze.b.Split(';');
                for (int i = 0; i < bkill.Length; i++)
                {
                    string[] temp = bkill[i].Split(',');
                    Vector2 tempCoor = new Vector2(temp[0].ConvertToInt32(), temp[1].ConvertToInt32());
                    //屏蔽被消耗的道具
                    MazeMgr.inst.mMazeGridDic[tempCoor].SetEvent(1004);
                    MazeMgr.inst.mMazeGridDic[tempCoor].mItemHd.mUISprite.spriteName = MazeMgr.inst.mMazeGridDic[tempCoor].mData.iconmap;
                    SetMarkWH(MazeMgr.inst.mMazeGridDic[tempCoor].mItemHd, MazeMgr.inst.mMazeGridDic[tempCoor].mData.iconmap);
                }
            }

            if (!string.IsNullOrEmpty(Dt.inst.dMaze.o))
            {
                // Runs after the b pass, so cells just set to event 1004 are skipped here and keep
                // the icon set there.
                string[] bopen = Dt.inst.dMaze.o.Split(';');
                for (int i = 0; i < bopen.Length; i++)
                {
                    string[] temp = bopen[i].Split(',');
                    Vector2 tempCoor = new Vector2(temp[0].ConvertToInt32(), temp[1].ConvertToInt32());
                    if (MazeMgr.inst.mMazeGridDic[tempCoor].mEventID != 1004)
                    {
                        MazeMgr.inst.mMazeGridDic[tempCoor].mItemHd.mUISprite.spriteName = MazeMgr.inst.mMazeGridDic[tempCoor].mData.iconmap;
                        SetMarkWH(MazeMgr.inst.mMazeGridDic[tempCoor].mItemHd, MazeMgr.inst.mMazeGridDic[tempCoor].mData.iconmap);
                    }
                }
            }

            if (!string.IsNullOrEmpty(Dt.inst.dMaze.k))
            {
                // Listed cells lose their reward bubble.
                string[] kill = Dt.inst.dMaze.k.Split(';');
                for (int i = 0; i < kill.Length; i++)
                {
                    string[] temp = kill[i].Split(',');
                    Vector2 tempCoor = new Vector2(temp[0].ConvertToInt32(), temp[1].ConvertToInt32());
                    MazeMgr.inst.mMazeGridDic[tempCoor].mItemBg = UtilG.Destory(MazeMgr.inst.mMazeGridDic[tempCoor].mItemBg);
                }
            }
        }

        public void AddActor(UnityEngine.Vector2 coor, Vector3 pos)
        {
            // Replaces any existing actor, then builds a new container at depth 4004, 35 above the
            // cell, with a shadow and the idle animation.
            mActor = UtilG.Destory(mActor);
            mActor = RgCreator.CreateContainer(tBg.tf, "mMazeActorCont", pos.x, pos.y + 35, 4004);
            mActorShadow = RgCreator.CreateSprite(mActor, "externalNGUI/Atlas/MazeBuild/MazeBuild", "shadow", 0, -3, 1);
            mActorShadow.SetScale(0.6f);
            AddNpcEffect(false, coor);
        }

        /// <summary>
        /// animgroup and frame are comma lists whose first entry is used for idle and the second
        /// for walking. Nothing changes while an auto move runs.
        /// </summary>
        public void AddNpcEffect(bool Walk, Vector2 coor)
        {
            //自动移动中不改变人物站姿
            if (MazeMgr.inst.mIsAutoMoving)
                return;

            if (mActorEffect != null)
                mActorEffect.RemoveEffect();

            if (!Walk)
            {
                mActorEffect = new Effect(Vector3.zero, EffectType.FrameEffect, mNpcData.animgroup.Split(',')[0], mNpcData.frame.Split(',')[0].ConvertToInt32(), true, 15, 0, false);
                mActorEffect.Go.transform.parent = mActor.tf;
                mActorEffect.Go.transform.localPosition = new Vector3(-5, 20);
                mActorEffect.Go.transform.localScale = Vector3.one;
            }
            else
            {
                mActorEffect = new Effect(Vector3.zero, EffectType.FrameEffect, mNpcData.animgroup.Split(',')[1], mNpcData.frame.Split(',')[1].ConvertToInt32(), true, 70, 0, false);
                mActorEffect.Go.transform.parent = mActor.tf;
                mActorEffect.Go.transform.localPosition = new Vector3(-5, 20);
                mActorEffect.Go.transform.localScale = Vector3.one;
            }

            // SetDepth writes to mActorEffect, so it must come after the effect is created above.
            SetDepth(coor);
        }

        public void DestroySmallFog(Vector2 coor)
        {
            if (mSmallFogsDic.ContainsKey(coor))
            {
                TweenColor tween = mSmallFogsDic[coor].SetTweenTowardAlpha(0, 0.5f, UITweener.Style.Once);
                RgTexture smallFog = mSmallFogsDic[coor];
                // The entry is removed at once, so a repeat call does nothing; the texture itself
                // is destroyed when the 0.5 second fade ends.
                mSmallFogsDic.Remove(coor);

                EventDelegate.Add(tween.onFinished, () =>
                 {
                     smallFog = UtilG.Destory(smallFog);
                 });
            }
        }

        public void MoveActor(Vector2 targetGrid, MoveDirection dir)
        {
            //人物移动
            switch (dir)
            {
                // Left and Down mirror the actor horizontally; Right and Up restore normal facing.
                case MoveDirection.Left:
                case MoveDirection.Down:
                    mActor.SetScale(new Vector3(-1, 1, 1));
                    break;
                case MoveDirection.Right:
                case MoveDirection.Up:
                    mActor.SetScale(new Vector3(1, 1, 1));
                    break;
                default:
                    break;
            }

            MazeGrid grid = MazeMgr.inst.mMazeGridDic[targetGrid];

            mActor.SetTweenTowardPos(grid.mLocalPosition.x + 5, grid.mLocalPosition.y + 30, 0.5f, UITweener.Style.Once);
            // The alpha tween works as a timer: after 0.4 seconds, a bit before the 0.5 second
            // position tween ends, it updates the depth and reports the step to MazeMgr, which
            // lets AutoMove continue.
            TweenColor tween = mActor.SetTweenTowardAlpha(1, 0.4f, UITweener.Style.Once);
            EventDelegate.Add(tween.onFinished, () =>
            {
                //人物深度改变
                SetDepth(grid.mCoordinate);
                MazeMgr.inst.MoveFinished(targetGrid);
            });
        }

        public void SetDepth(Vector2 coor)
        {
            // Actor depth is tBg.Depth + x + y + 1; at (3,4) that is +8, below that cell's own
            // building at +9.
            int depth = (int)(coor.x + coor.y + 1);
            mActorEffect.sprite.depth = tBg.Depth + depth;
            mActorShadow.Depth = (tBg.Depth + depth);
        }

        IEnumerator MoveTime(Vector2 targetGrid, float waitTime)
        {
            // Only waits waitTime seconds.
            yield return new _Wait(waitTime);
        }

        public void MoveBigFog(MoveDirection moveDir)
        {
        }

        public void ChangeBigFogAlpha(MoveDirection moveDir, float alpha = 0f)
        {
        }
        /// <summary>
        /// Stops a running walk, clears the auto-move flag and marker, and forgets the road
        /// colliders.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (mAutoTask != null)
            {
                TaskManager.inst.StopTask(mAutoTask);
                mAutoTask = null;
                MazeMgr.inst.mIsAutoMoving = false;
                if (targetEff != null)
                    targetEff.RemoveEffect();
            }
            mGridDic.Clear();
        }

        public override void CloseWin(GameObject _go = null)
        {
            // Dispose runs before the base close, and the maze window is then removed from
            // UMain.mr.
            Dispose();
            base.CloseWin(_go);
            UMain.mr.RemoveUWinMaze();
        }
    }
}
