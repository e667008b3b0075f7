// Stands in for Unity's Debug: Log writes its message to the console.
namespace UnityEngine {

	public static class Debug {

		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}
}
