/*
 * Holds the pro flag, finds its scene instance lazily, and initializes Facebook in Awake.
 */
using UnityEngine;
using Facebook.Unity;

public class AppInfo : MonoBehaviour
{
	public bool proVersion;

	private static AppInfo instance;
	public static AppInfo Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<AppInfo>();
			return instance;
		}
	}

	void Awake()
	{
		FB.Init();
	}
}
