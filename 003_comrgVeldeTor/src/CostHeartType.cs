/*
 * Two heart cost kinds, COST_RED as zero and COST_bLACK as one.
 */
using UnityEngine;

namespace com.rg.VeldeTor{
	public enum CostHeartType{
		COST_RED,COST_bLACK

	}
		
}
