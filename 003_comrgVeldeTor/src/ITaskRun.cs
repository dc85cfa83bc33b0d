
/*
 * Extends ITask with lifecycle calls to start, tick, finish, and stop with a reason.
 */
namespace com.rg.VeldeTor
{
	public interface ITaskRun:ITask
	{
		void Start ();

		void Tick ();

		void Finish ();

		void OnStop (object reason);
	}
}
