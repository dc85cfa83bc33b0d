/*
 * Flat data holder whose fields match RDDivine's one for one.
 */
namespace com.rg.VeldeTor
{
    public class DNetDivine : DNet
    {
		public int id;
		public string taskname;
		public string info;
		public int taskid;
		public int chance;
    }
}
