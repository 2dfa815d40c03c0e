// Starts the stand-in of the game's web server on 127.0.0.1 and serves until stopped.
// The port comes from the first argument or the setting GAME_SERVER_PORT (default 5080).
using System;
using System.Threading;

static class Program
{
	static void Main(string[] args)
	{
		string setting = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
		int port = string.IsNullOrEmpty(setting) ? 5080 : int.Parse(setting);
		using var server = new GameServer(port);
		Console.WriteLine("Game server stand-in listening on " + server.Url);
		Thread.Sleep(Timeout.Infinite);
	}
}
