/*
 * Adds gold to the PlayerPrefs total under "Gold"; a missing key counts as zero.
 */
using UnityEngine;

public static class AchievementsManager
{
	public static void AddGold(int gold)
	{
		PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + gold);
	}
}
