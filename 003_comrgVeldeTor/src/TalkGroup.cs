namespace com.rg.VeldeTor
{
    /// <summary>
    /// 对话组: 对话组表(TalkTeam)的一行. 和选择后的对话(Selection)一样依次播放 talkTeam 里的
    /// 对话, 配置了两个选项(chose1desc, chose2desc)时播完显示选择; 战斗前的对话可以跳过.
    /// TalkMgr 排队运行, 每帧 Tick.
    /// </summary>
    public class TalkGroup : Selection
    {
        /// <summary>
        /// 整组结束后是否恢复迷宫操作; 引导, 战斗等自己管理输入时设为false.
        /// </summary>
        public bool mShouldReturnMazeInput = true;

        public TalkGroup(int id)
        {
            this.mCanSkip = true;
            foreach (obdelin.CONFIG_TALKTEAM teamData in TableMgr.inst.TalkTeamArray.items)
            {
                if (teamData.ID == id)
                {
                    this.AddTalk(teamData.talkTeam);
                    this.selection1ID = teamData.chose1desc;
                    this.selection2ID = teamData.chose2desc;
                    break;
                }
            }
        }
    }
}
