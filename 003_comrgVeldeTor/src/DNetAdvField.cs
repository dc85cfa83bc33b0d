/*
 * Data holder for a list of RDAdvField.Ts rows, typed as a DNet.
 */
using System.Collections.Generic;
namespace com.rg.VeldeTor
{
    public class DNetAdvField : DNet
    {
		public List<RDAdvField.Ts> ts;
    }
}
