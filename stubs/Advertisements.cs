// Stand-in for Unity's ads package: the scripts only name its namespace.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
