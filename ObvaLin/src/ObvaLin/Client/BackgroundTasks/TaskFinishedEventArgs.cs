using System;

namespace ObvaLin.Client.BackgroundTasks {
    /// <summary>
    /// Extension of <see cref="System.EventArgs"/> to encapsulate background work result details.
    /// </summary>
    public class TaskFinishedEventArgs : EventArgs {
        private readonly bool cancelled;
        private readonly Exception error;
        /// <summary>
        /// Not readonly so that Clear can release the result.
        /// </summary>
        private object result;
        /// <summary>
        /// Not set by the constructor. It reads as TimeSpan.Zero until Elapsed is assigned.
        /// </summary>
        private TimeSpan elapsed;
        private readonly NetworkTask task;

        /// <summary>
        /// Initializes new instance of the <see cref="ObvaLin.Client.BackgroundTasks.TaskFinishedEventArgs"/> class.
        /// </summary>
        public TaskFinishedEventArgs( object result, bool cancelled, Exception error, NetworkTask task ) {
            this.result = result;
            this.cancelled = cancelled;
            this.error = error;
            this.task = task;
        }

        /// <summary>
        /// Gets the background work result.
        /// </summary>
        public object Result { get { return result; } }

        /// <summary>
        /// Indicates whether the background work has been cancelled.
        /// </summary>
        public bool Cancelled { get { return cancelled; } }

        /// <summary>
        /// Gets a <see cref="System.Exception"/> instance in case the background work caused an error.
        /// </summary>
        public Exception Error { get { return error; } }

        /// <summary>
        /// Settable so the duration can be filled in after the arguments are built.
        /// </summary>
        public TimeSpan Elapsed {
            get { return elapsed; }
            set { elapsed = value; }
        }

        public NetworkTask Task { get { return task; } }

        /// <summary>
        /// Drops only the reference to the result. Cancelled, Error, Task and Elapsed keep their
        /// values.
        /// </summary>
        public void Clear() {
            result = null;
        }
    }
}
