using System;

namespace ObvaLin.Components.Tasks {
	/// <summary>
	/// TaskStack.OnStackChanged事件的参数。
	/// </summary>
	public class TaskStackEventArgs : EventArgs {
		/// <summary>
		/// Carries only the stack; handlers read its current state to see what changed.
		/// </summary>
		readonly TaskStack stack;

		/// <summary>
		/// 发生改变的任务栈。
		/// </summary>
		public TaskStack Stack {
			get { return stack; }
		}

		/// <summary>
		/// 初始化TaskStackEventArgs类的新实例。
		/// </summary>
		/// <param name="stack">发生改变的任务栈。</param>
		public TaskStackEventArgs(TaskStack stack) {
			this.stack = stack;
		}
	}
}
