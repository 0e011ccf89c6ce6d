/*
 * Event data carrying the one Task that an event is about.
 */
using System;

namespace ObvaLin.Components.Tasks
{
	public class TaskEventArgs : EventArgs
	{
		readonly Task task;

		public Task Task
		{
			get { return task; }
		}


		public TaskEventArgs(Task task)
		{
			this.task = task;
		}
	}
}
