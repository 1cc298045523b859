// Stand-in for the Unity engine: Time (a fixed 1/60 s step scaled by timeScale; Host.Frame advances it).
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get { return Host.Step * timeScale; } }
		internal static double elapsed;
		public static float time { get { return (float)elapsed; } }
	}
}
