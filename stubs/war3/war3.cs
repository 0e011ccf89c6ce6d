// Stand-in for war3.exe, the Warcraft III game program (a host program, not rebuilt). A managed
// program, so Mono runs it even after a patch switch has unpacked it without the execute bit. It
// runs the game, StandIn/war3.exe (war3.c), appends the arguments it was started with to
// war3-args.txt beside itself, one line per start (an argument holding a space in quotes, as the
// command line was written), and ends when the game is closed.
using System.Diagnostics;
using System.IO;

static class War3
{
	static void Main(string[] args)
	{
		string dir = Path.GetDirectoryName(typeof(War3).Assembly.Location);
		Process game = Process.Start(Path.Combine(Path.Combine(dir, "StandIn"), "war3.exe"));
		string[] quoted = new string[args.Length];
		for (int i = 0; i < args.Length; i++)
			quoted[i] = args[i].Contains(" ") ? "\"" + args[i] + "\"" : args[i];
		File.AppendAllText(Path.Combine(dir, "war3-args.txt"), string.Join(" ", quoted) + "\n");
		game.WaitForExit();
	}
}
