using System;
using System.Net;
using System.Threading;

namespace ObvaLin.Client.BackgroundTasks
{
	/// <summary>
	/// The HTTP client of the network tasks: downloads in the background and reports progress and
	/// completion through events raised on a worker thread.
	/// </summary>
	public class HttpClient : IDisposable
	{
		private readonly WebClient client = new WebClient();

		public event EventHandler<NetworkProgressEventArgs> ProgressChanged;

		public event EventHandler<NetworkCompletedEventArgs> WorkCompleted;

		private HttpClient()
		{
			client.DownloadProgressChanged += client_DownloadProgressChanged;
			client.DownloadDataCompleted += client_DownloadDataCompleted;
		}

		public static HttpClient Create()
		{
			return new HttpClient();
		}

		/// <summary>
		/// WebClient raises its events through the SynchronizationContext of the thread that starts
		/// the download (a window's message loop, which under Mono never delivers them), so the
		/// download starts with none and the events come on a worker thread.
		/// </summary>
		public void DownloadDataAsync(string url)
		{
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				client.DownloadDataAsync(new Uri(url));
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		public void CancelAsync()
		{
			client.CancelAsync();
		}

		private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			EventHandler<NetworkProgressEventArgs> temp = ProgressChanged;
			if (temp != null)
				temp(this, new NetworkProgressEventArgs(e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage));
		}

		private void client_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
		{
			// Result throws when the download failed or was cancelled.
			byte[] result = e.Error == null && !e.Cancelled ? e.Result : null;
			EventHandler<NetworkCompletedEventArgs> temp = WorkCompleted;
			if (temp != null)
				temp(this, new NetworkCompletedEventArgs(result, e.Cancelled, e.Error));
		}

		public void Dispose()
		{
			client.Dispose();
		}
	}

	public class NetworkProgressEventArgs : EventArgs
	{
		private readonly long doneBytes;
		private readonly long totalBytes;
		private readonly int percentage;

		public NetworkProgressEventArgs(long doneBytes, long totalBytes, int percentage)
		{
			this.doneBytes = doneBytes;
			this.totalBytes = totalBytes;
			this.percentage = percentage;
		}

		public long DoneBytes { get { return doneBytes; } }

		/// <summary>
		/// -1 when the server did not tell the length.
		/// </summary>
		public long TotalBytes { get { return totalBytes; } }

		public int Percentage { get { return percentage; } }
	}

	public class NetworkCompletedEventArgs : EventArgs
	{
		private readonly byte[] result;
		private readonly bool cancelled;
		private readonly Exception error;

		public NetworkCompletedEventArgs(byte[] result, bool cancelled, Exception error)
		{
			this.result = result;
			this.cancelled = cancelled;
			this.error = error;
		}

		/// <summary>
		/// null when the download failed or was cancelled.
		/// </summary>
		public byte[] Result { get { return result; } }

		public bool Cancelled { get { return cancelled; } }

		public Exception Error { get { return error; } }
	}
}
