// Plays the engine's part for the game's scripts: loads a CSV table through ResourceManager and
// prints its rows, then lets NetLife make its first check of the game server at NetConfig.
// Arguments: the CSV's URL, then optionally the server's ip and port.
using System;
using System.Threading;
using UnityEngine;

class Program {
	static void Main(string[] args) {
		if (args.Length > 1) NetConfig.ip = args[1];
		if (args.Length > 2) NetConfig.port = int.Parse(args[2]);
		GameObject game = new GameObject("Game");

		ManualResetEventSlim loaded = new ManualResetEventSlim();
		game.AddComponent<ResourceManager>().LoadText(args[0], text => {
			if (text == null) {
				Console.WriteLine("could not load " + args[0]);
			} else {
				foreach (string[] row in new CSVHelper(text)) Console.WriteLine(string.Join(" | ", row));
			}
			loaded.Set();
		});
		loaded.Wait();

		SocketService socket = new SocketService();
		NetLife netLife = game.AddComponent<NetLife>();
		netLife.Init(socket);
		Thread.Sleep(1000);
		netLife.RemoveNetLife();
		Console.WriteLine((socket.IsConnect ? "reached" : "did not reach") + " the game server at " + NetConfig.ip + ":" + NetConfig.port);
	}
}
