/*
 * Keeps a unit count per group number, and a group never set reads as zero.
 */
using System.Collections.Generic;

using ObvaLin.Components.Parsers;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Models {
	internal class Groups {

		private readonly Dictionary<byte, short> groups = new Dictionary<byte, short>();

		/// <summary>
		/// Adds the group or overwrites its count, so a repeated number keeps the latest value.
		/// </summary>
		public void SetGroup(byte groupNo, short unitCount) {
			if(groups.ContainsKey(groupNo))
				groups[groupNo] = unitCount;
			else
				groups.Add(groupNo, unitCount);
		}

		public short this[byte groupNo] {
			get {
				if(!groups.ContainsKey(groupNo))
					return 0;
				return groups[groupNo];
			}
		}
	}
}
