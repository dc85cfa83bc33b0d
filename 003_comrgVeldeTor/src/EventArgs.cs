/*
 * Empty payload base type; inside this namespace it shadows System.EventArgs.
 */
namespace com.rg.VeldeTor
{
    public class EventArgs
    {
        public EventArgs()
        { }
    }
}
