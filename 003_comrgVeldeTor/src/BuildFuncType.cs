/*
 * Two build function codes, Bdata as zero and Bresc as one.
 */
namespace com.rg.VeldeTor
{
	public enum BuildFuncType
	{
		Bdata=0,
		Bresc=1,
	}
		
}
