using System;
using System.Collections.Generic;

namespace ObvaLin.Client
{
	/// <summary>
	/// Holds the handlers of many events in one map, one combined delegate per EventKey.
	/// </summary>
	internal sealed class EventSet
	{
		private readonly Dictionary<EventKey, Delegate> events = new Dictionary<EventKey, Delegate>();

		public void Add(EventKey key, Delegate handler)
		{
			lock (events)
			{
				Delegate d;
				events.TryGetValue(key, out d);
				events[key] = Delegate.Combine(d, handler);
			}
		}

		public void Remove(EventKey key, Delegate handler)
		{
			lock (events)
			{
				Delegate d;
				if (events.TryGetValue(key, out d))
				{
					d = Delegate.Remove(d, handler);
					if (d == null)
						events.Remove(key);
					else
						events[key] = d;
				}
			}
		}

		/// <summary>
		/// Calls the handlers outside the lock, so a handler may add or remove handlers.
		/// </summary>
		public void Raise(EventKey key, object sender, EventArgs e)
		{
			Delegate d;
			lock (events)
			{
				events.TryGetValue(key, out d);
			}
			if (d != null)
				d.DynamicInvoke(new object[] { sender, e });
		}
	}
}
