using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Exceptions;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;

namespace ObvaLin.Components.Parsers
{
	/// <summary>
	/// 解析 .w3g 录像（1.15 - 1.22，ROC 与 TFT）。
	/// </summary>
	public class ReplayParser
	{
		private readonly IReplaySource source;
		private readonly ReplayMapResolver resolver;
		private bool needFlushCustomData;

		public ReplayParser(IReplaySource source, ReplayMapResolver resolver)
		{
			this.source = source;
			this.resolver = resolver;
		}

		public bool NeedFlushCustomData
		{
			get { return needFlushCustomData; }
		}

		public Replay GetReplay()
		{
			return GetReplay(true);
		}

		public Replay GetReplay(bool full)
		{
			throw new NotImplementedException();
		}

		public static void FlushCustomData(Stream dest, Stream src, Dictionary<string, string> data)
		{
			throw new NotImplementedException();
		}
	}
}
