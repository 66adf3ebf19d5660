// Stand-in for Unity's Debug: the console is standard output.
using System;

namespace UnityEngine {
	public class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogWarning(object message) {
			Console.WriteLine(message);
		}
	}
}
