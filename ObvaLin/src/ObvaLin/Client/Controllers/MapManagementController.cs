using System;
using System.Windows.Forms;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.Controllers
{
	/// <summary>
	/// "添加地图": the map files the user picks are copied into "My Maps", where the program finds
	/// them by checksum when a replay needs them.
	/// </summary>
	[Controller]
	internal class MapManagementController : IObvaLinController
	{
		public void Init()
		{
			PostOffice.AddMapsRequested += this.PostOffice_AddMapsRequested;
		}

		void PostOffice_AddMapsRequested(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "添加地图";
				dialog.Filter = "魔兽争霸地图 (*.w3x;*.w3m)|*.w3x;*.w3m";
				dialog.Multiselect = true;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				Alerter.Alert(AddMaps(dialog.FileNames), AlertType.Message);
			}
		}

		/// <summary>
		/// Adds each file and tells how many were added, were already here, or are not maps.
		/// </summary>
		internal static string AddMaps(string[] files)
		{
			int added = 0, known = 0;
			string failed = string.Empty;
			foreach (string file in files)
			{
				try
				{
					if (MapsDataProvider.Instance.AddMap(file))
						added++;
					else
						known++;
				}
				catch (Exception ex)
				{
					Logger.Instance.Exception(ex);
					failed += "\r\n" + file;
				}
			}
			string message = string.Format("添加了{0}张地图, {1}张地图已经存在.", added, known);
			if (failed.Length > 0)
				message += "\r\n以下文件不是可用的地图:" + failed;
			return message;
		}

		#region IObvaLinController 成员

		public string Name
		{
			get { return "地图管理组件"; }
		}

		#endregion
	}
}
