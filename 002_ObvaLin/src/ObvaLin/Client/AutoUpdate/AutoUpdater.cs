using ObvaLin.Client.Exceptions;

namespace ObvaLin.Client.AutoUpdate
{
	/// <summary>
	/// Checks for and installs a newer version of the program. The address of the update manifest
	/// is not known to this version, so checking tells the user it cannot be done.
	/// </summary>
	internal class AutoUpdater
	{
		public bool IsNewVersionAviable()
		{
			throw new ClientException("此版本还不能检查更新.");
		}

		public bool AlertShouldUpgrade()
		{
			throw new ClientException("此版本还不能检查更新.");
		}

		public void PerformUpgrade()
		{
			throw new ClientException("此版本还不能自动升级.");
		}
	}
}
