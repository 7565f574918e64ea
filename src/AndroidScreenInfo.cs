/*
 * Gives Android's density scale, dpi over 160, so 320 dpi gives 2.
 */
using UnityEngine;

public static class AndroidScreenInfo
{
	public static float Density
	{
		get { return Screen.dpi / 160f; }
	}
}
