/*
 * Builds one maze log entry from a map-info table row. The constructor finds the row by id, picks
 * one of its ';'-separated text variants at random, and keeps the caller's parameter string
 * alongside it.
 */
namespace com.rg.VeldeTor
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class MazeLogItem
    {
        public int mID;
        public obdelin.CONFIG_MAPINFO mData;
        public string mLog;
        public string mParam;

        public MazeLogItem(int id, string param)
        {
            this.mID = id;
            this.mData = this.GetData(this.mID);
            // The id must exist in the table: GetData returns null otherwise and this line throws.
            // Random.Range with int bounds excludes the maximum, so for "a;b;c" the index is 0, 1
            // or 2, each equally likely.
            string[] texts = this.mData.textteam.Split(';');
            int index = UnityEngine.Random.Range(0, texts.Length);
            this.mLog = texts[index];
            this.mParam = param;
        }

        public obdelin.CONFIG_MAPINFO GetData(int id)
        {
            using (List<obdelin.CONFIG_MAPINFO>.Enumerator enumerator = TableMgr.inst.MapInfoArray.items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    obdelin.CONFIG_MAPINFO current = enumerator.Current;
                    if (id == current.id)
                    {
                        return current;
                    }
                }
            }
            return null;
        }
    }
}
