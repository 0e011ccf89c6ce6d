/*
 * Ties a Task to a using block by pushing it onto the current TaskStack on construction and
 * popping it on Dispose.
 */
using System;
using ObvaLin.Components.Exceptions;

namespace ObvaLin.Components.Tasks {
	/// <summary>
	/// 此类仅用于using语句中进行块操作。
	/// </summary>
	public class TaskScope : IDisposable {

		/// <summary>
		/// 在构造函数里Push任务，以支持using语句。
		/// </summary>
		/// <param name="task">要压入的任务。</param>
		public TaskScope(Task task) {
			try {
				TaskStack.Current.Push(task);
			} catch {
				// A failed push means no pop is owed, so the finalizer is cancelled before
				// rethrowing.
				GC.SuppressFinalize(this);
				throw;
			}
		}

		public void Dispose() {
			Dispose(false);
		}

        void Dispose(bool isByGC) {
			if (isByGC)
				throw new TaskScopeException();

			try {
				TaskStack.Current.Pop();
			} finally {
				GC.SuppressFinalize(this);
			}
		}

		~TaskScope() {
			Dispose(true);
		}
	}
}
