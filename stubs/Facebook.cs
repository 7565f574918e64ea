// Stand-in for the Facebook SDK: it prints the events and sends nothing.
using System;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized;

		public static void Init()
		{
			IsInitialized = true;
		}

		public static void LogAppEvent(string logEvent)
		{
			Console.WriteLine("[FB] LogAppEvent " + logEvent);
		}
	}
}
