using System;

namespace ObvaLin.Components.Tasks
{
    /// <summary>
    /// 表示一个基础任务类。
    /// </summary>
    public class Task
    {
        private readonly string name;

        /// <summary>
        /// 初始化新的任务实例。
        /// </summary>
        /// <param name="name">任务名称。</param>
        public Task(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 获得任务名称。
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// 获得一个值，表示任务能否回传进度事件。
        /// </summary>
        public virtual bool CanNotifyProgress
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获得一个值，表示任务的进度百分比，在
        /// <see cref="Task.CanNotifyProgress"/> 属性不为真时此属性
        /// 始终为 0。
        /// </summary>
        public virtual int Percentage
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 获得一个值，指示任务的状态信息，继承类应重写此属性。
        /// </summary>
        public virtual string Status
        {
            get
            {
                return "正在执行...";
            }
        }

        /// <summary>
        /// 当任务进度发生变化时引发的事件。
        /// </summary>
        public event EventHandler Progress;

        /// <summary>
        /// 使当前任务引发 <see cref="Task.Progress"/> 事件。
        /// </summary>
        protected void OnProgress()
        {
            // Subscribers are never called unless a subclass overrides CanNotifyProgress to return
            // true.
            if (CanNotifyProgress)
            {
                // Copying the delegate to a local keeps a handler removed on another thread from
                // causing a null call between the check and the invoke.
                EventHandler handler = Progress;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 返回任务名称
        /// </summary>
        /// <returns></returns>
		public override string ToString()
		{
			return name;
		}
	}
}
