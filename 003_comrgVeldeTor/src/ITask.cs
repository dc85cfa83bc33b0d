/*
 * Read-only view of a task's progress, finished flag and attached user data.
 */
using System;


namespace com.rg.VeldeTor
{
	public interface ITask
	{
		float Progress { get; }

		bool IsFinished { get; }

		object UserData { get; }
	}
}
