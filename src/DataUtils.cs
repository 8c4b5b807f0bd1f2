using System.Collections.Generic;

public class DataUtils
{
	/// <summary>
	/// Adds each stat's value into totals; a name not yet in totals starts at its value.
	/// </summary>
	public static void addStatsToTotals(Dictionary<string, float> stats, Dictionary<string, float> totals)
	{
		foreach(KeyValuePair<string, float> stat in stats)
		{
			float current;
			totals.TryGetValue(stat.Key, out current);
			totals[stat.Key] = current + stat.Value;
		}
	}
}
