/*
 * Raised when a TaskScope is finalized without having been disposed.
 */
namespace ObvaLin.Components.Exceptions {
    internal class TaskScopeException : System.ApplicationException {
        public TaskScopeException() : base("某个代码路径未释放TaskScope.") {}
    }
}
