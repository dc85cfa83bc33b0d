/*
 * Data holder for RDAtkCard.Ts rows; DNetAtkListNew nests one as its atkcard field.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAtkCard : DNet
    {
		public List<RDAtkCard.Ts> ts;
    }
}
