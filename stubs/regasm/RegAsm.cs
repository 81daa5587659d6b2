// Stand-in for the .NET Framework's RegAsm tool, which Mono lacks. There is no registry here to
// clean, so it only checks that the assembly named on its command line exists.
using System;
using System.IO;
using System.Linq;

static class RegAsm
{
	static int Main(string[] args)
	{
		var name = args.FirstOrDefault(a => !a.StartsWith("/"));
		if (name == null || !File.Exists(name)) {
			Console.Error.WriteLine("regasm stand-in: no assembly found at '{0}'", name);
			return 1;
		}
		if (!args.Contains("/silent"))
			Console.WriteLine("regasm stand-in: {0} unregistered (no registry here)", name);
		return 0;
	}
}
