/*
 * Holds RDMonster.Ts structs; it does not derive from DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetMonster
    {
		public List<RDMonster.Ts> ts;
    }
}
