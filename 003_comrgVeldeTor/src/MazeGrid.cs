/*
 * Holds the state of one maze cell: grid coordinate, local position, fog and walkability flags, an
 * optional parent cell and the sprites drawn for it. SetEvent marks the cell as carrying an event
 * and attaches the ground-table row whose id matches the event.
 */
namespace com.rg.VeldeTor
{
    using System.Collections.Generic;
    using UnityEngine;

    public class MazeGrid
    {
        public bool mHasEvent;
        public int mEventID = -1;
        public int mFogState = 1;
        public Vector2 mCoordinate;
        public Vector2 mLocalPosition;
        public int mBattleID;
        public obdelin.CONFIG_GROUND mData;
        public bool mHasSmallFog;
        public MazeGrid mParentGrid;
        public bool mIsParent;
        public RgSprite mItemBg;
        public RgSprite mItemHd;
        public bool mCanWalk = true;
        public int mBid = -1;
        public RgSprite grid;
        public bool mCanClick;

        public MazeGrid(Vector2 coordinate, Vector2 localPosition)
        {
            this.mCoordinate = coordinate;
            this.mLocalPosition = localPosition;
        }

        public void SetEvent(int EventID)
        {
            this.mHasEvent = true;
            this.mEventID = EventID;
            // Only this one event id, and only while MazeMgr.inst.mIsFriend is set, assigns a
            // battle id here; otherwise mBattleID keeps its previous value.
            if ((EventID == 0x3e9) && MazeMgr.inst.mIsFriend)
            {
                this.mBattleID = 0x2711;
            }
            // Linear scan where the first matching row wins. If no row matches, mData keeps its
            // previous value even though mHasEvent is now true.
            using (List<obdelin.CONFIG_GROUND>.Enumerator enumerator = TableMgr.inst.GroundArray.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_GROUND current = enumerator.Current;
                    if (current.id == EventID)
                    {
                        this.mData = current;
                        return;
                    }
                }
            }
        }

        public void SetParent(MazeGrid ParentGrid)
        {
            this.mParentGrid = ParentGrid;
        }
    }
}
