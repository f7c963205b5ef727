// Stand-in for the analytics (Flurry) plug-in's binding: no network. It keeps the names of the timed
// events ended.
using System.Collections.Generic;

public static class FlurryBinding
{
	public static readonly List<string> endedEvents = new List<string>();

	public static void endTimedEvent(string eventName)
	{
		endedEvents.Add(eventName);
	}
}
