/*
 * Tests the unregistration code in a throwaway working folder that the constructor creates, makes
 * current and fills with empty assemblies, each beside a .tlb. Dispose restores the previous
 * directory and deletes the folder. One test runs UnregisterModule.Main with console output
 * captured; the other calls cUnRegister.UnregisterNET with each flag value.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace UnRegisterSAP2000 {
	// Each test runs in a fresh folder holding placeholder API assemblies and a .tlb beside each.
	public class UnRegisterTests : IDisposable
	{
		static readonly string[] Assemblies = { "CSiLoadOptimizer.dll", "SAP2000.exe", "SAP2000v18.dll" };
		readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly string previous = Environment.CurrentDirectory;

		public UnRegisterTests() {
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
			// Mono writes event log entries as files under this path, which the first test reads
			// back from its Application subfolder.
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(folder, "eventlog"));
			foreach (var name in Assemblies) {
				File.WriteAllText(name, "");
				File.WriteAllText(Path.ChangeExtension(name, "tlb"), "");
			}
		}

		public void Dispose() {
			Environment.CurrentDirectory = previous;
			Directory.Delete(folder, true);
		}

		[Fact]
		public void MainUnregistersEachAssembly() {
			var stdout = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try {
				UnregisterModule.Main();
			} finally {
				// Restored in finally so a throwing Main does not leave later output going to the
				// StringWriter.
				Console.SetOut(stdout);
			}
			var text = output.ToString();
			Assert.Contains("API Unregistration Tool", text);
			// Splitting yields one more piece than occurrences, so subtracting one counts exactly
			// four "Done!" messages.
			Assert.Equal(4, text.Split(new[] { "Done!" }, StringSplitOptions.None).Length - 1);
			Assert.DoesNotContain("Error:", text);
			Assert.Empty(Directory.GetFiles(folder, "*.tlb"));
			Assert.All(Assemblies, name => Assert.True(File.Exists(name)));
			var entries = Directory.GetFiles(Path.Combine(folder, "eventlog", "Application")).Select(File.ReadAllText).ToList();
			Assert.All(Assemblies, name => Assert.Contains(entries, e => e.Contains("Unregistering " + name + " with ") && e.Contains("regasm.exe")));
		}

		[Fact]
		public void OnlyTheOwnBitnessDeletesTheTypeLibrary() {
			// Passing true leaves the .tlb in place; only the false call deletes it.
			Assert.True(cUnRegister.UnregisterNET("SAP2000v18.dll", true));
			Assert.True(File.Exists("SAP2000v18.tlb"));
			Assert.True(cUnRegister.UnregisterNET("SAP2000v18.dll", false));
			Assert.False(File.Exists("SAP2000v18.tlb"));
		}
	}
}
