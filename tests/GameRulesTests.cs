using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>One rule of each part of the game: data, views, tasks and managers, battle.</summary>
    public class GameRulesTests
    {
        // ---- 1. Data: replies decoded by RgDataDecode into Dt: LoginTests' sign-ins ----

        // The build shop's category tabs, left to right, as MultiLanguage gives their texts from the text rows.
        private static List<string> ShopTabs(UWinShop _shop)
        {
            return _shop.go.GetComponentsInChildren<UISprite>(true).Where(s => s.spriteName == "shop12" || s.spriteName == "shop13")
                .OrderBy(s => s.transform.localPosition.x).Select(s => s.gameObject.GetComponentInChildren<UILabel>().text).ToList();
        }

        [Fact]
        public void TextRowsNameTheBuildShopsTabs()
        {
            Harness.EnterHome();
            int tErrors = EngineLoop.ErrorCount;
            Harness.Click(UMain.mr.menu.tMenuBuild.go);
            Harness.RunUntil(() => UMain.mr.uWinShop != null, "the build shop");
            Assert.Equal(new[] { "商铺", "娱乐", "装饰" }, ShopTabs(UMain.mr.uWinShop));
            Harness.Click(Harness.LabelParent(UMain.mr.uWinShop, "仓库"));
            Harness.RunUntil(() => Harness.HasLabel(UMain.mr.uWinShop, "放置"), "the depot tab");
            Assert.Equal(new[] { "商铺", "娱乐", "装饰", "其他" }, ShopTabs(UMain.mr.uWinShop));
            Assert.Equal(tErrors, EngineLoop.ErrorCount);
        }

        // ---- 2. Views: RgCreator, RgContainer, RgSprite ----

        [Fact]
        public void SpriteTakesItsAtlasAndSitsAboveItsContainer()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null, "the main UI");
            const string ATLAS = "internalNGUI/Atlas/Base/Base";
            RgAsset.Ref tRef = RgAsset.instance.GetRef(ATLAS, typeof(GameObject));
            int tHolders = tRef.counter;

            RgContainer tCont = RgCreator.CreateContainer(UMain.mr, "rules", 0, 0, 100);
            RgSprite tSprite = RgCreator.CreateSprite(tCont, ATLAS, "btn_close", 12, -34, 5);

            Assert.Same(((GameObject)tRef.asset).GetComponent<UIAtlas>(), tSprite.mUISprite.atlas);
            Assert.Equal("btn_close", tSprite.mUISprite.spriteName);
            Assert.Same(tCont.tf, tSprite.tf.parent);
            Assert.Equal(new Vector3(12, -34, 0), tSprite.tf.localPosition);
            Assert.Equal(UMain.mr.Depth + 100 + 5, tSprite.mUISprite.depth);
            Assert.Equal(tHolders + 1, tRef.counter);

            // Disposing the view gives its hold on the atlas back.
            tSprite.Dispose();
            Assert.Equal(tHolders, tRef.counter);
        }

        // ---- 3. Tasks and managers: TaskManager, AStarMgr ----

        [Fact]
        public void TaskWaitsItsSecondsInFrames()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null, "the main UI");
            float tStart = Time.time;
            float tResumed = -1f;
            IEnumerator Routine()
            {
                yield return new _Wait(1f);
                tResumed = Time.time;
            }

            ITask tTask = TaskManager.inst.RunSimpleTask(Routine());
            EngineLoop.Run(29);
            Assert.False(tTask.IsFinished);
            Assert.Equal(-1f, tResumed);

            Harness.RunUntil(() => tTask.IsFinished, "the task to resume");
            Assert.InRange(tResumed - tStart, 0.999f, 1.04f);
        }

        [Fact]
        public void MazePathGoesRoundBlockedCellsAndNotIntoAWalledGoal()
        {
            Harness.Boot();
            // A 3 x 4 maze (x 1..3, y 1..4), as MazeMgr lays it out; (2,2) and (2,3) cannot be walked.
            MazeMgr.inst.mMazeGridDic = new Dictionary<Vector2, MazeGrid>();
            for (int x = 1; x <= 3; x++)
                for (int y = 1; y <= 4; y++)
                    MazeMgr.inst.mMazeGridDic[new Vector2(x, y)] = new MazeGrid(new Vector2(x, y), new Vector2(x * 100, y * 100));
            MazeMgr.inst.mMazeGridDic[new Vector2(2, 2)].mCanWalk = false;
            MazeMgr.inst.mMazeGridDic[new Vector2(2, 3)].mCanWalk = false;
            AStarMgr.inst.InitMazeCache();

            // As MazeMgr.FindRoad asks: from the actor's cell to the target, no cutting of corners.
            // The way along y 1 (cost 40) beats the way along y 4 (cost 60); the path ends with the start.
            List<Vector2> tPath = AStarMgr.inst.GetPathByEnd(new Point(1, 2), new Point(3, 2), true, false);
            Assert.Equal(new[] { new Vector2(3, 2), new Vector2(3, 1), new Vector2(2, 1), new Vector2(1, 1), new Vector2(1, 2) }, tPath);

            foreach (Vector2 tWall in new[] { new Vector2(2, 1), new Vector2(3, 1), new Vector2(3, 3) })
                MazeMgr.inst.mMazeGridDic[tWall].mCanWalk = false;
            AStarMgr.inst.InitMazeCache();
            Assert.Null(AStarMgr.inst.GetPathByEnd(new Point(1, 2), new Point(3, 2), true, false));
        }

        // ---- 4. Battle: a buff and the event it raises ----

        [Fact]
        public void ShieldBuffHoldsForItsTimeThenRaisesBuffEnd()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null, "the main UI");
            obdelin.CONFIG_BUFF tData = TableMgr.inst.BuffArray.items.First(b => b.type == (int)BuffType.Shield);
            Buff tBuff = new Buff(tData, 40, null);
            List<Buff> tEnded = new List<Buff>();
            ISubscriber tSub = EventManager.Subscribe(Events.BattleOnBuffEnd);
            tSub.Handler = e => tEnded.Add(((BattleOnBuffEnd)e).mBuff);

            // Ticked once a frame, as BattleMgr.TickMyBuff ticks the team's buffs.
            int tFrames = (int)(tData.time / EngineLoop.DeltaTime);
            for (int i = 0; i < tFrames - 1; i++)
            {
                EngineLoop.Frame();
                tBuff.Tick();
            }
            Assert.Equal(40, BattleMgr.inst.mShieldValue);
            Assert.Empty(tEnded);

            for (int i = 0; i < 4; i++)
            {
                EngineLoop.Frame();
                tBuff.Tick();
            }
            tSub.Unsubscribe();
            Assert.Equal(0, BattleMgr.inst.mShieldValue);
            Assert.Equal(new[] { tBuff }, tEnded);
        }
    }
}
