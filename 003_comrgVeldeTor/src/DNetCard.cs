/*
 * Data holder with an int a and a list of RDCard.Ts rows.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetCard : DNet
    {
		public int a;
		public List<RDCard.Ts> ts;
    }
}
