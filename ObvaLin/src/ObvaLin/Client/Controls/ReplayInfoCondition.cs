using ObvaLin.Components.Models;

namespace ObvaLin.Client.Controls
{
	/// <summary>
	/// Tells whether a row of the replay list is meant.
	/// </summary>
	internal delegate bool ReplayInfoCondition(ReplayInfo info);
}
