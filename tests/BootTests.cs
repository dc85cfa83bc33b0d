/*
 * Boots the game through Harness and checks what start-up leaves behind. One test waits for the
 * account window, then requires each singleton manager to exist and EngineLoop to have counted no
 * error. The other test waits for TableMgr to load the acter table and checks fixed rows from it.
 */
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
            Assert.Equal(0, EngineLoop.ErrorCount);
        }

        [Fact]
        public void TableMgrReadsTheShippedTable()
        {
            Harness.Boot();
            Harness.RunUntil(() => UMain.mr != null, "the main UI");
            // The table is polled for on its own, so items[0] is never read from a null array.
            Harness.RunUntil(() => TableMgr.inst.ActerConfigArray != null, "the acter table");

            // the first play's table, Resources/Proto/config_acter.data, as its rows were written
            obdelin.CONFIG_ACTER tTutor = TableMgr.inst.ActerConfigArray.items[0];
            Assert.Equal(1001, tTutor.ID);
            Assert.Equal("导师", tTutor.name);
            Assert.Equal("a1001_stand", tTutor.route);
            // Single fails on no match or on several, so this also checks that ID 2002 is unique.
            Assert.Equal("米娅", TableMgr.inst.ActerConfigArray.items.Single(r => r.ID == 2002).name);
        }
    }
}
