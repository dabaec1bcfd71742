// Stand-in for the Unity engine, not Unity's code: only what the game's scripts call.
// The screen is standard output: GUILayout.Label writes "[screen] <text>".
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public static class Debug
	{
		public static void Log(string message)
		{
			System.Console.WriteLine(message);
		}

		public static void LogError(string message)
		{
			// Goes to standard error, unlike Unity's console.
			System.Console.Error.WriteLine(message);
		}
	}

	public static class GUILayout
	{
		public static void Label(string text)
		{
			System.Console.WriteLine("[screen] " + text);
		}
	}
}
