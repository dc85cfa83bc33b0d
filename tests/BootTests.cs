using System.IO;
using System.Linq;
using com.rg.VeldeTor;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BootTests
    {
        [Fact]
        public void BootStartsEveryManagerAndOpensTheAccountWindow()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null && UMain.mr.uAccount != null, "the account window");

            Assert.NotNull(RgAsset.instance);
            Assert.NotNull(Cam.instance);
            Assert.NotNull(RgNetwork.instance);
            Assert.NotNull(Sound.instance);
            Assert.NotNull(UI.instance);
            Assert.NotNull(TaskManager.inst);
            Assert.NotNull(AStarMgr.inst);
            Assert.NotNull(TableMgr.inst);
            Assert.NotNull(EventManager.inst);
            Assert.NotNull(Dt.inst);
            Assert.NotNull(MultiLanguage.inst);
            Assert.NotNull(ActorManager.inst);
            Assert.NotNull(TalkMgr.inst);
            Assert.NotNull(EffectMgr.inst);
            Assert.NotNull(LessonMgr.inst);
            Assert.NotNull(BattleMgr.inst);
            Assert.NotNull(MagicGirlsMgr.inst);
            Assert.NotNull(MazeMgr.inst);
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TableMgrReadsTheShippedTable()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null, "the main UI");
            Harness.RunUntil(() => TableMgr.inst.ActerConfigArray != null, "the acter table");

            byte[] tShipped = File.ReadAllBytes(Path.Combine(System.AppContext.BaseDirectory, "Resources/Proto/config_acter.data"));
            obdelin.CONFIG_ACTER_ARRAY tRows = new DataTable<obdelin.CONFIG_ACTER_ARRAY>().Load(tShipped);
            Assert.NotEmpty(tRows.items);
            Assert.Equal(tRows.items.Select(r => r.ID), TableMgr.inst.ActerConfigArray.items.Select(r => r.ID));
        }
    }
}
