// The console player: does the Unity player's part (scenes, frames, touches, keys) and reads typed commands.
using System;
using System.IO;

namespace Player {

	public static class Program {
		public static int Main(string[] args) {
			GamePlayer.Start(Console.Out);
			string line;
			while ((line = Console.ReadLine()) != null) {
				if (!GamePlayer.Execute(line, Console.Out)) break;
			}
			UnityEngine.Application.Quit();
			return 0;
		}
	}
}
