// Stand-in for the achievement (Game Center) plug-in's binding: no sign-in, no network. It keeps each
// achievement reported, with its percent.
using System.Collections.Generic;

public static class GameCenterBinding
{
	public static readonly Dictionary<string, float> reported = new Dictionary<string, float>();

	public static void reportAchievement(string achievementId, float percentComplete)
	{
		reported[achievementId] = percentComplete;
	}
}
