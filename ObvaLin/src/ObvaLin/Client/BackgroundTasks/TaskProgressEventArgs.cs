using System;

namespace ObvaLin.Client.BackgroundTasks
{
	/// <summary>
	/// How far a network task has come, with its speed and the time it still needs.
	/// </summary>
	public class TaskProgressEventArgs : EventArgs
	{
		private readonly long done;
		private readonly long total;
		private readonly int percentage;
		private readonly TimeSpan elapsed;
		private readonly NetworkTask task;

		public TaskProgressEventArgs(long done, long total, int percentage, TimeSpan elapsed, NetworkTask task)
		{
			this.done = done;
			this.total = total;
			this.percentage = percentage;
			this.elapsed = elapsed;
			this.task = task;
		}

		public int Percentage { get { return percentage; } }

		public NetworkTask Task { get { return task; } }

		/// <summary>
		/// Average speed since the start, in KB/s.
		/// </summary>
		public int Speed
		{
			get
			{
				if (elapsed.TotalSeconds <= 0)
					return 0;
				return (int)(done / 1024 / elapsed.TotalSeconds);
			}
		}

		/// <summary>
		/// Zero when the total or the speed is not known.
		/// </summary>
		public TimeSpan TimeLeft
		{
			get
			{
				if (total <= 0 || done <= 0 || elapsed.TotalSeconds <= 0)
					return TimeSpan.Zero;
				return TimeSpan.FromSeconds((total - done) * elapsed.TotalSeconds / done);
			}
		}
	}
}
