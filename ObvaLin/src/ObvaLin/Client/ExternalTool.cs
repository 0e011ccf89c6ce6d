using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ObvaLin.Client.Exceptions;

namespace ObvaLin.Client
{
	/// <summary>
	/// A program the user starts from the toolbar, the tray menu or a shortcut. Stored as one line:
	/// name|path|shortcut|global|parameters (parameters last, so they may hold '|').
	/// </summary>
	internal class ExternalTool
	{
		private const char Separator = '|';

		private string name = string.Empty;
		private string path = string.Empty;
		private string parameters = string.Empty;
		private Keys shortcut = Keys.None;
		private bool globalHotkey;
		private Image icon;

		/// <summary>
		/// Throws ClientException for an empty name or one holding '|'.
		/// </summary>
		public string Name
		{
			get { return name; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ClientException("工具名称不能为空.");
				if (value.IndexOf(Separator) >= 0)
					throw new ClientException("工具名称不能包含字符 " + Separator);
				name = value;
			}
		}

		/// <summary>
		/// Setting it also takes the program's icon, or none when the file is not there.
		/// </summary>
		public string Path
		{
			get { return path; }
			set
			{
				path = value ?? string.Empty;
				icon = File.Exists(path) ? System.Drawing.Icon.ExtractAssociatedIcon(path).ToBitmap() : null;
			}
		}

		public string Parameters
		{
			get { return parameters; }
			set { parameters = value ?? string.Empty; }
		}

		public Keys Shortcut
		{
			get { return shortcut; }
			set { shortcut = value; }
		}

		public bool GlobalHotkey
		{
			get { return globalHotkey; }
			set { globalHotkey = value; }
		}

		/// <summary>
		/// null when the program's file is not there.
		/// </summary>
		public Image Icon
		{
			get { return icon; }
		}

		public void Run()
		{
			try
			{
				Process.Start(path, parameters);
			}
			catch (Exception ex)
			{
				Alerter.Alert(string.Format("启动{0}时出错: {1}", name, ex.Message), AlertType.Error);
			}
		}

		public string ToStringFormat()
		{
			return string.Join(Separator.ToString(), new string[] {
				name, path, ((int)shortcut).ToString(), globalHotkey.ToString(), parameters });
		}

		/// <summary>
		/// null when the text is not a stored tool.
		/// </summary>
		public static ExternalTool FromStringFormat(string text)
		{
			string[] fields = text.Split(new char[] { Separator }, 5);
			int keys;
			bool global;
			if (fields.Length != 5 || fields[0].Length == 0
				|| !int.TryParse(fields[2], out keys) || !bool.TryParse(fields[3], out global))
				return null;
			ExternalTool tool = new ExternalTool();
			tool.name = fields[0];
			tool.Path = fields[1];
			tool.shortcut = (Keys)keys;
			tool.globalHotkey = global;
			tool.parameters = fields[4];
			return tool;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
