using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Models
{
	/// <summary>
	/// 表示一个Apm条目
	/// </summary>
	public class ApmEntry
	{
		private readonly int[] actions;
		private readonly int time;

		/// <summary>
		/// The counter array has one slot per ActionType name, indexed by the enum value cast to
		/// byte.
		/// </summary>
		internal ApmEntry(int time)
		{
			this.time = time;
			actions = new int[GetTypeCount()];
		}

		private int GetTypeCount()
		{
			return System.Enum.GetNames(typeof(ActionType)).Length;
		}

		internal void RecordAction(ActionType type)
		{
			// Assumes ActionType values run 0 to count-1; a value at or past the name count throws
			// IndexOutOfRangeException.
			actions[(byte)type]++;
		}

		/// <summary>
		/// 得到该时间的Total Apm
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public float this[ActionType type]
		{
			get
			{
				float n = actions[(byte)type];
				// Float arithmetic: 5 actions over 7000 ms gives 300000/7000 = 42.86. A time of
				// zero yields infinity or NaN rather than an exception.
				return (n * 60 * 1000) / time;
			}
		}

		/// <summary>
		/// 得到Apm的类型
		/// </summary>
		/// <returns></returns>
		public static ActionType[] GetActionTypes()
		{
			return (ActionType[])System.Enum.GetValues(typeof(ActionType));
		}

		/// <summary>
		/// 得到该时间的Total Apm
		/// </summary>
		public float Apm
		{
			get
			{
				float n = 0;
				foreach (int a in actions)
				{
					n += a;
				}
				// Float division here, so a zero time yields infinity or NaN rather than an
				// exception.
				return (n * 60 * 1000) / time;
			}
		}
	}
}
