/*
 * Defines a background download task that fetches the map list from the configured server as text,
 * and an event-args type that carries a NetworkTask.
 */
using System.Security.Cryptography;
using System.Text;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.BackgroundTasks
{
    public class TaskStartedEventArgs : System.EventArgs
    {
        readonly NetworkTask task;

        public TaskStartedEventArgs(NetworkTask task)
        {
            this.task = task;
        }

        public NetworkTask Task
        {
            get { return task; }
        }
    }

	public class MapCacheDownloadTask:DownloadTask
    {
        protected override string GetDownloadUrl()
        {
            // The address is built from ClientSettings.Server and ClientSettings.ServerExtension
            // on each call, so it follows settings changes made before the download starts.
            return string.Format("http://{0}/map/list.{1}", ClientSettings.Server, ClientSettings.ServerExtension);
        }

        protected override object ParseResult(byte[] data)
        {
            // The bytes are decoded with Encoding.Default, so the text depends on the machine's
            // default code page.
            return Encoding.Default.GetString(data);
        }

        public override string ToString()
        {
            return "获取地图列表";
        }
	}
}
