/*
 * Wraps a reward or bag entry for battle screens. The constructor stores the id and fills midata
 * or mrdata by a linear scan of the item table on id, leaving the field null when nothing matches.
 * It then records the count and the item flag.
 */
using UnityEngine;
using obdelin;

namespace com.rg.VeldeTor
{
	public class FightItem 
	{
		public int mid;
		public CONFIG_ITEM midata;
		public CONFIG_ITEM mrdata;
		public int mNum;
		public UIEventListener mClick;
		public bool mIsItem;
		public FightItem(int id,int num,bool isItem)
		{
			mid = id;
			if(isItem)
			{
				GetItemDataById();
			}
			else
			{
				GetReasourceDataByID();
			}
			mNum = num;
			mIsItem = isItem;
		}
		public void GetItemDataById()
		{
			foreach(CONFIG_ITEM item in TableMgr.inst.ItemArray.items)
			{
				if(item.id == mid)
				{
					midata = item;
					break;
				}
			}
		}
		public void GetReasourceDataByID()
		{
			foreach(CONFIG_ITEM item in TableMgr.inst.ItemArray.items)
			{
				if(item.id == mid)
				{
					mrdata = item;
					break;
				}
			}
		}
	}
}
