/*
 * Translates a key into Spanish when the device language is Spanish and a translation exists;
 * otherwise it returns the key unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public static class XLocalization
{
	private static Dictionary<string, string> spanish = new Dictionary<string, string>
	{
		{ "Did you like our app?", "¿Te ha gustado nuestra aplicación?" }
	};

	public static string Get(string key)
	{
		if (Application.systemLanguage == SystemLanguage.Spanish && spanish.ContainsKey(key))
			return spanish[key];
		return key;
	}
}
