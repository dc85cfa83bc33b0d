/*
 * Two sell modes, with implicit values: Single at zero and Lot at one.
 */
using System;


namespace com.rg.VeldeTor{

	public enum SellState{
		
		Single,
		Lot


	}
		
}
