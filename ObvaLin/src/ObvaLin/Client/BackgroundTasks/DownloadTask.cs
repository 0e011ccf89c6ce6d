/*
 * Base for tasks that fetch raw bytes through the inherited HTTP client. A subclass supplies the
 * URL and a parser. Work hooks the client's progress and completion events, raises the start event
 * and begins the asynchronous download. Progress is relayed with the elapsed time, and completion
 * always raises the finish event.
 */
namespace ObvaLin.Client.BackgroundTasks {
	/// <summary>
	/// 表示一个下载任务
	/// </summary>
	public abstract class DownloadTask : NetworkTask {

		/// <summary>
		/// 开始准备下载
		/// </summary>
		/// <returns>返回下载任务的URL地址</returns>
		protected abstract string GetDownloadUrl();

		/// <summary>
		/// 将下载的结果转换为相应的对象
		/// </summary>
		/// <param name="data">下载的结果</param>
		/// <returns>返回对象</returns>
		protected abstract object ParseResult(byte[] data);

		protected override void Work() {
			string url = GetDownloadUrl();
			// The handlers are attached before DownloadDataAsync so that events from this download
			// reach them.
			client.ProgressChanged += DownloadProgressChanged;
			client.WorkCompleted += DownloadCompleted;
			OnTaskStarted();
			// 开始执行下载工作
			client.DownloadDataAsync(url);
		}

		private void DownloadProgressChanged(object sender, NetworkProgressEventArgs e) {
			OnTaskProgress(new TaskProgressEventArgs(e.DoneBytes, e.TotalBytes, e.Percentage, TimeElapsedSinceStart, this));
		}

		private void DownloadCompleted(object sender, NetworkCompletedEventArgs e) {
			object res = null;
			// On an error or a cancellation the parser is skipped, and the finish event carries a
			// null result.
			if(e.Error == null && !e.Cancelled) {
				res = ParseResult(e.Result);
			}
			OnTaskFinished(new TaskFinishedEventArgs(res, e.Cancelled, e.Error, this));
		}

		public override string ToString() {
			return "下载任务";
		}
	}
}
