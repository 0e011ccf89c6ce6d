/*
 * Keeps a per-thread stack of Task objects and reports its changes as events. Static events fire
 * when a thread's stack gets its first task or loses its last one. Instance events report pushes,
 * pops and progress of the tasks in between. Push and Pop must be paired, since Pop removes the
 * progress handler that Push attached.
 */
using System;
using System.Collections.Generic;

namespace ObvaLin.Components.Tasks
{
    public class TaskStack
    {
        /// <summary>
        /// ThreadStatic gives every thread its own field, so Current creates one stack per thread
        /// on first use.
        /// </summary>
        [ThreadStatic]
        static TaskStack current;
        /// <summary>
        /// 当前线程的任务栈。
        /// </summary>
        public static TaskStack Current
        {
            get
            {
                if (current == null)
                {
                    current = new TaskStack();
                }

                return current;
            }
        }

        /// <summary>
        /// This stays null until the first Push, so Peek and Pop require at least one Push before
        /// them.
        /// </summary>
        Stack<Task> tasks;
        internal void Push(Task task)
        {
            if (this.tasks == null)
            {
                this.tasks = new Stack<Task>();
            }

            this.tasks.Push(task);
            // The first task raises TaskStackCreated instead of TaskPushed, so TaskPushed never
            // reports the bottom task.
            if (this.tasks.Count == 1)
                OnTaskStackCreated(this);
            else
                OnTaskPushed(task);

            // Pop unsubscribes under the same check, so the handler is removed only if
            // CanNotifyProgress still returns true at that point.
            if (task.CanNotifyProgress)
            {
                task.Progress += new EventHandler(task_Progress);
            }
        }
        internal void Pop()
        {
            Task task = this.tasks.Pop();

            if (task.CanNotifyProgress)
            {
                task.Progress -= new EventHandler(task_Progress);
            }
            
            // Emptying the stack raises TaskStackDeleted instead of TaskPoped. The same instance
            // stays Current, and its next Push raises TaskStackCreated again.
            if (this.tasks.Count == 0)
                OnTaskStackDeleted(this);
            else
                OnTaskPoped(task);
        }

        public Task Peek()
        {
            return this.tasks.Peek();
        }

        void task_Progress(object sender, EventArgs e)
        {
            // A sender that is not a Task is forwarded as null.
            OnTaskProgress(sender as Task);
        }


        #region 事件

        /// <summary>
        /// 任务栈创建时的事件。
        /// </summary>
        public static event EventHandler<TaskStackEventArgs> TaskStackCreated;
        /// <summary>
        /// 任务栈被终结时的事件。
        /// </summary>
        public static event EventHandler<TaskStackEventArgs> TaskStackDeleted;
        /// <summary>
        /// 压入任务时的事件。
        /// </summary>
        public event EventHandler<TaskEventArgs> TaskPushed;
        /// <summary>
        /// 任务进度改变时的事件。
        /// </summary>
        public event EventHandler<TaskEventArgs> TaskProgress;
        /// <summary>
        /// 弹出任务时的事件。
        /// </summary>
        public event EventHandler<TaskEventArgs> TaskPoped;

        static void OnTaskStackCreated(TaskStack stack)
        {
            // Copying the delegate to a local first means a handler removed between the check and
            // the call cannot leave a null delegate to invoke. Static events pass null as sender,
            // with the stack carried in the args.
            EventHandler<TaskStackEventArgs> temp = TaskStackCreated;
            if (temp != null)
            {
                temp(null, new TaskStackEventArgs(stack));
            }
        }
        static void OnTaskStackDeleted(TaskStack stack)
        {
            EventHandler<TaskStackEventArgs> temp = TaskStackDeleted;
            if (temp != null)
            {
                temp(null, new TaskStackEventArgs(stack));
            }
        }
        void OnTaskPushed(Task task)
        {
            EventHandler<TaskEventArgs> temp = TaskPushed;
            if (temp != null)
            {
                temp(this, new TaskEventArgs(task));
            }
        }
        void OnTaskProgress(Task task)
        {
            EventHandler<TaskEventArgs> temp = TaskProgress;
            if (temp != null)
            {
                temp(this, new TaskEventArgs(task));
            }
        }
        void OnTaskPoped(Task task)
        {
            EventHandler<TaskEventArgs> temp = TaskPoped;
            if (temp != null)
            {
                temp(this, new TaskEventArgs(task));
            }
        }
        #endregion
    }
}
