namespace ObvaLin.Client.KeyboardFilters
{
	/// <summary>
	/// The system-wide keyboard and mouse filter (Win key, held Alt, wheel sets replay speed,
	/// global tool hotkeys). This version installs no hook, so the filter settings have no effect.
	/// </summary>
	internal class KeyboardManager
	{
		public KeyboardManager()
		{
			Logger.Instance.Info("keyboard filter: no system-wide hook in this version");
		}
	}
}
