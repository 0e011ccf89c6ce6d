/*
 * Runs queued network tasks one at a time through a single shared instance. AddTask appends to a
 * waiting list, and StartWork moves the head of that list into the current slot and starts it, but
 * only when the slot is empty. When the running task finishes, its finished event moves it to the
 * finished list, clears the slot and calls StartWork again, so the next task starts. For example,
 * if A and B are added, A starts at once and B waits until A finishes.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Client.BackgroundTasks;
using System.Collections.ObjectModel;

namespace ObvaLin.Client
{
    public class TaskManager
    {
        static readonly TaskManager instance = new TaskManager();

        public static TaskManager Instance
        {
            get { return instance; }
        }

        private TaskManager() { }

        public event EventHandler<TaskStartedEventArgs> TaskStarted;

        public event EventHandler<TaskFinishedEventArgs> TaskFinished;

        public event EventHandler<TaskProgressEventArgs> TaskProgress;

        public event EventHandler<TasksChangedEventArgs> TasksChanged;
        
        /// <summary>
        /// Gets a task added from the finished handler, under currentTaskLocker.
        /// </summary>
        private readonly List<NetworkTask> finishedTasks = new List<NetworkTask>();

        private NetworkTask currentTask = null;

        /// <summary>
        /// 当前正在执行的后台任务
        /// </summary>
        public NetworkTask CurrentTask
        {
            get { return currentTask; }
        }

        /// <summary>
        /// Holds only waiting tasks, because StartWork takes a task out of this list when it starts
        /// it.
        /// </summary>
        private readonly List<NetworkTask> tasks = new List<NetworkTask>();

        /// <summary>
        /// Guards currentTask. StartWork takes this lock while holding the tasks lock, so any code
        /// that needs both locks should take them in that order.
        /// </summary>
        private readonly object currentTaskLocker = new object();

        /// <summary>
        /// ReadOnlyCollection wraps the list without copying it, so the result shows later changes.
        /// The lock covers only the creation of the wrapper.
        /// </summary>
        public ReadOnlyCollection<NetworkTask> GetReadOnlyTasks()
        {
            lock (tasks)
            {
                return new ReadOnlyCollection<NetworkTask>(tasks);
            }
        }

        public ReadOnlyCollection<NetworkTask> GetReadOnlyFinishedTasks()
        {
            lock (finishedTasks)
            {
                return new ReadOnlyCollection<NetworkTask>(finishedTasks);
            }
        }

        public void AddTask(NetworkTask task)
        {
            Logger.Instance.Debug("try add task {0}", task);
            lock (tasks)
            {
                tasks.Add(task);
            }

            StartWork();
            OnTasksChanged( new TasksChangedEventArgs( GetReadOnlyTasks(), GetReadOnlyFinishedTasks(), currentTask ) );
        }

        private void OnTasksChanged(TasksChangedEventArgs e)
        {
            if( TasksChanged != null )
            {
                TasksChanged( this, e );
            }
        }

        /// <summary>
        /// Removes a task only from the waiting list, so a task that is already running keeps
        /// running.
        /// </summary>
        public void RemoveTask(NetworkTask task)
        {
            lock (tasks)
            {
                tasks.Remove(task);
            }

            OnTasksChanged( new TasksChangedEventArgs( GetReadOnlyTasks(), GetReadOnlyFinishedTasks(), currentTask ) );
        }

        /// <summary>
        /// StartWork starts the next task only if currentTask has already been cleared by a
        /// finished event raised during Cancel.
        /// </summary>
        public void CancelCurrent()
        {
            lock (currentTaskLocker)
            {
                if (currentTask != null)
                {
                    currentTask.Cancel();
                }
            }

            StartWork();
        }

        private void StartWork()
        {
            lock (tasks)
            {
                if (tasks.Count == 0)
                {
                    return;
                }

                lock (currentTaskLocker)
                {
                    if (currentTask == null)
                    {
                        currentTask = tasks[0];
                        tasks.RemoveAt(0);
                        currentTask.TaskStarted += new EventHandler<TaskStartedEventArgs>(currentTask_TaskStarted);
                        currentTask.TaskProgress += new EventHandler<TaskProgressEventArgs>(currentTask_TaskProgress);
                        currentTask.TaskFinished += new EventHandler<TaskFinishedEventArgs>(currentTask_TaskFinished);
                        currentTask.Start();
                    }
                }
            }
        }

        void currentTask_TaskProgress(object sender, TaskProgressEventArgs e)
        {
            if (TaskProgress != null)
            {
                TaskProgress(this, e);
            }
        }

        void currentTask_TaskStarted(object sender, TaskStartedEventArgs e)
        {
            if (TaskStarted != null)
            {
                TaskStarted(this, e);
            }
        }

        /// <summary>
        /// Forwards the event before the task is recorded, so subscribers still see the task in
        /// CurrentTask.
        /// </summary>
        void currentTask_TaskFinished(object sender, TaskFinishedEventArgs e)
        {
            if (TaskFinished != null)
            {
                TaskFinished(this, e);
            }

            lock (currentTaskLocker)
            {
                finishedTasks.Add(currentTask);
                currentTask = null;
            }

            StartWork();
        }

        /// <summary>
        /// Checks only the waiting list, so this returns false for the running task and for
        /// finished tasks.
        /// </summary>
        public bool IsTaskInQueue( NetworkTask task )
        {
            if( task == null )
                return false;

            lock ( tasks )
            {
                return tasks.Contains( task );
            }
        }
    }
}
