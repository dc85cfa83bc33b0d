/*
 * Two kinds of bag entry: Item is zero and the default, Res is one.
 */
using UnityEngine;
namespace com.rg.VeldeTor{
	public enum BagItemType{
		// 背包分两种添加数据，一种事物（除掉建筑），一种资源（金币、宝石）
		Item=0,Res=1

	}
}
