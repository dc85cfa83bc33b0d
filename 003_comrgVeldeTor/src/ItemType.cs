/*
 * Two item sources, Shop at zero by default and Depot at one.
 */
using UnityEngine;

namespace com.rg.VeldeTor
{
	public enum ItemType
	{
	Shop = 0,
	Depot = 1,
	}
    
}
