using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ObvaLin.Client
{
	/// <summary>
	/// Writes the program's log to log.txt beside the exe. Every line reaches the file at once, so
	/// the log holds what led to a crash. Safe to call from any thread.
	/// </summary>
	internal class Logger
	{
		private static readonly Logger instance = new Logger(Path.Combine(Application.StartupPath, "log.txt"));

		public static Logger Instance
		{
			get { return instance; }
		}

		private readonly object syncRoot = new object();
		private readonly string file;
		private StreamWriter writer;

		private Logger(string file)
		{
			this.file = file;
		}

		public void Trace(string message)
		{
			Write("TRACE", message);
		}

		public void Debug(string format, params object[] args)
		{
			Write("DEBUG", string.Format(format, args));
		}

		public void Info(string format, params object[] args)
		{
			Write("INFO", string.Format(format, args));
		}

		public void Error(string message)
		{
			Write("ERROR", message);
		}

		public void Error(string format, params object[] args)
		{
			Error(string.Format(format, args));
		}

		public void Exception(Exception ex)
		{
			Write("EXCEPTION", ex.ToString());
		}

		public void Flush()
		{
			lock (syncRoot)
			{
				if (writer != null)
					writer.Flush();
			}
		}

		private void Write(string level, string message)
		{
			lock (syncRoot)
			{
				try
				{
					if (writer == null)
					{
						writer = new StreamWriter(file, true, Encoding.UTF8);
						writer.AutoFlush = true;
					}
					writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}",
						DateTime.Now, Thread.CurrentThread.Name ?? Thread.CurrentThread.ManagedThreadId.ToString(), level, message);
				}
				catch (IOException)
				{
					// A log that cannot be written must not stop the program.
				}
				catch (UnauthorizedAccessException)
				{
				}
			}
		}
	}
}
