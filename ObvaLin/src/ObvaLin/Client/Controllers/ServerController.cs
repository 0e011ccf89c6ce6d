using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ObvaLin.Client.AutoUpdate;
using ObvaLin.Client.BackgroundTasks;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.Controllers
{
	/// <summary>
	/// At start, fetches the server's map list (MapCacheTask): whether that succeeds tells whether
	/// the server can be reached (online or offline mode), and the list is kept in the maps
	/// database. Once the main window is up, checks for a new version when update-check-interval
	/// days have passed since update-checked.
	/// </summary>
	[Controller]
	internal class ServerController : IObvaLinController
	{
		private DateTime mapListCheckTime;

		public void Init()
		{
			mapListCheckTime = DateTime.Now;
			MapCacheTask task = new MapCacheTask();
			task.TaskFinished += mapCacheTask_TaskFinished;
			PostOffice.MainFormLoaded += PostOffice_MainFormLoaded;
			TaskManager.Instance.AddTask(task);
		}

		void mapCacheTask_TaskFinished(object sender, TaskFinishedEventArgs e)
		{
			if (e.Error != null)
				Logger.Instance.Info("server {0} not reachable: {1}", ClientSettings.Server, e.Error.Message);
			List<KeyValuePair<int, long>> maps = e.Result as List<KeyValuePair<int, long>>;
			if (maps != null)
			{
				MapsDataProvider.Instance.AddServerMaps(maps);
				ClientSettings.LastMapListCheckTime = mapListCheckTime;
				ClientSettings.Save();
			}
			ClientSettings.SetServerReachable(maps != null);
		}

		void PostOffice_MainFormLoaded(object sender, SimpleEventArgs<Form> e)
		{
			if (DateTime.Now - ClientSettings.LastUpdateCheckTime < TimeSpan.FromDays(ClientSettings.UpdateCheckInterval))
				return;
			Form form = e.Value;
			ThreadPool.QueueUserWorkItem(delegate
			{
				AutoUpdater updater = new AutoUpdater();
				try
				{
					if (!updater.IsNewVersionAviable())
					{
						ClientSettings.LastUpdateCheckTime = DateTime.Now;
						ClientSettings.Save();
						return;
					}
				}
				catch (Exception ex)
				{
					Logger.Instance.Exception(ex);
					return;
				}
				// Asked and upgraded as Help → 检查新版本 does it, on the window's thread.
				form.BeginInvoke((MethodInvoker)delegate
				{
					if (updater.AlertShouldUpgrade())
					{
						ClientSettings.LastUpdateCheckTime = DateTime.MinValue;
						ClientSettings.Save();
						updater.PerformUpgrade();
						Application.Restart();
					}
					else
					{
						ClientSettings.LastUpdateCheckTime = DateTime.Now;
						ClientSettings.Save();
					}
				});
			});
		}

		#region IObvaLinController 成员

		public string Name
		{
			get { return "服务器连接组件"; }
		}

		#endregion
	}
}
