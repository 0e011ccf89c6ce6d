using System;
using System.Collections.Generic;
using ObvaLin.Components.Models;

namespace ObvaLin.Client.DAL
{
	/// <summary>
	/// The store of saved replays (Databases\replays.db3). This version has no store yet: the
	/// collection is empty, and saving or reading a saved replay tells so.
	/// </summary>
	internal class ReplaysDataProvider
	{
		private static readonly ReplaysDataProvider instance = new ReplaysDataProvider();

		public static ReplaysDataProvider Instance
		{
			get { return instance; }
		}

		private ReplaysDataProvider()
		{
		}

		public IEnumerable<ReplayInfo> GetReplayInfos(ReplayConstraint constraint)
		{
			return new ReplayInfo[0];
		}

		public bool SaveReplay(Replay replay, string name)
		{
			throw NoStore();
		}

		public bool DeleteReplay(long hash)
		{
			throw NoStore();
		}

		public ReplayInfo GetReplayInfo(long hash)
		{
			throw NoStore();
		}

		public byte[] GetReplayData(long hash)
		{
			throw NoStore();
		}

		public int GetReplaySize(long hash)
		{
			throw NoStore();
		}

		public DateTime GetSaveTime(long hash)
		{
			throw NoStore();
		}

		public string GetCustomData(string key, long hash)
		{
			throw NoStore();
		}

		public void UpdateReplay(long hash, byte[] data, Dictionary<string, string> customData)
		{
			throw NoStore();
		}

		public void RenameReplay(long hash, string name)
		{
			throw NoStore();
		}

		private static NotSupportedException NoStore()
		{
			return new NotSupportedException("此版本还不能收藏录像.");
		}
	}
}
