using System;
using ObvaLin.Client.Exceptions;
using System.Diagnostics;

namespace ObvaLin.Client.BackgroundTasks {
	/// <summary>
	/// 表示一个网络任务
	/// </summary>
	public abstract class NetworkTask : IDisposable {

		/// <summary>
		/// 任务启动事件
		/// </summary>
		public event EventHandler<TaskStartedEventArgs> TaskStarted;

		/// <summary>
		/// 任务完成事件
		/// </summary>
		public event EventHandler<TaskFinishedEventArgs> TaskFinished;

		/// <summary>
		/// 任务进度改变事件
		/// </summary>
		public event EventHandler<TaskProgressEventArgs> TaskProgress;

		/// <summary>
		/// 启动任务
		/// </summary>
		public void Start() {
			Logger.Instance.Info("starting task {0}", this);
			// The lock is static, so it serializes Start across every task, and Work runs while it
			// is held. Work must therefore return quickly. A second Start on the same task throws.
			lock (startedlock) {
				// 如果该任务已经被启动，那么抛出异常
				if (this.started) {
					throw new ClientException("任务已经启动");
				}
				this.started = true;
				// The stopwatch starts before Work, so elapsed time includes setup as well as the
				// network transfer.
				watch.Start();
				Work();
			}
		}

		/// <summary>
		/// 取消任务
		/// </summary>
		public virtual void Cancel() {
			// 我们不需要和Start()在同一个锁中
			client.CancelAsync();
		}

		/// <summary>
		/// 触发任务启动事件
		/// </summary>
		protected virtual void OnTaskStarted() {
			// Copying to a local keeps the null check and the call on the same delegate, even if a
			// handler is removed in between.
			EventHandler<TaskStartedEventArgs> temp = TaskStarted;
			if(temp != null) temp(this, new TaskStartedEventArgs(this));
		}

		/// <summary>
		/// 触发任务完成事件
		/// </summary>
		/// <param name="e">任务完成事件的内容</param>
		protected virtual void OnTaskFinished(TaskFinishedEventArgs e) {
			// The watch stops before handlers run, so TimeElapsedSinceStart gives the final
			// duration inside them.
			watch.Stop();
            EventHandler<TaskFinishedEventArgs> temp = TaskFinished;
			if(temp != null) temp(this, e);
		}

		/// <summary>
		/// 触发任务进度改变事件
		/// </summary>
		/// <param name="e">任务进度改变事件的内容</param>
		protected virtual void OnTaskProgress(TaskProgressEventArgs e) {
            EventHandler<TaskProgressEventArgs> temp = TaskProgress;
			if(temp != null) {
				temp(this, e);
			}
		}

		/// <summary>
		/// 从任务启动到累计经过的时间
		/// </summary>
		public TimeSpan TimeElapsedSinceStart {
			get { return watch.Elapsed; }
		}

		/// <summary>
		/// 任务类实现的工作
		/// </summary>
		protected abstract void Work();

		/// <summary>
		/// 任务相关的客户端对象
		/// </summary>
		protected HttpClient client = HttpClient.Create();

		private bool started = false;
		private readonly Stopwatch watch = new Stopwatch();
		
		/// <summary>
		/// 保证一个任务不被启动两次
		/// </summary>
		private static readonly object startedlock = new object();

		public override string ToString() {
			return "网络任务";
		}

		#region IDisposable 成员

		public void Dispose() {
			client.Dispose();
            GC.SuppressFinalize(this);
		}

		#endregion
	}
}
