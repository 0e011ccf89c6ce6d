/*
 * Holds the task lists and running task handed to its constructor and returns them unchanged
 * through read-only properties; nothing is copied or checked, so a null passed in comes back out.
 */
using System;
using System.Collections.ObjectModel;

namespace ObvaLin.Client.BackgroundTasks
{
	/// <summary>
	/// The queue of the TaskManager after it changed.
	/// </summary>
	public class TasksChangedEventArgs : EventArgs
	{
		private readonly ReadOnlyCollection<NetworkTask> queuedTasks;
		private readonly ReadOnlyCollection<NetworkTask> finishedTasks;
		private readonly NetworkTask currentTask;

		public TasksChangedEventArgs(ReadOnlyCollection<NetworkTask> queuedTasks, ReadOnlyCollection<NetworkTask> finishedTasks, NetworkTask currentTask)
		{
			this.queuedTasks = queuedTasks;
			this.finishedTasks = finishedTasks;
			this.currentTask = currentTask;
		}

		public ReadOnlyCollection<NetworkTask> QueuedTasks { get { return queuedTasks; } }

		public ReadOnlyCollection<NetworkTask> FinishedTasks { get { return finishedTasks; } }

		public NetworkTask CurrentTask { get { return currentTask; } }
	}
}
