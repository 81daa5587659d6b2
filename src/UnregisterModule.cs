/*
 * Console entry point that unregisters a fixed set of components through cUnRegister and prints
 * "Done!" only for calls that return true. The COM list is empty, so that loop runs no iterations.
 * On a 64-bit OS, a second pass handles the listed names for the bitness opposite to this process.
 */
using System;
using System.Collections.Generic;

namespace UnRegisterSAP2000 {
	
	internal sealed class UnregisterModule
	{
		[STAThread]
		public static void Main()
		{
			List<string> COMAssemblies = new List<string>();
			List<string> NETAssemblies = new List<string> { "CSiLoadOptimizer.dll", "SAP2000.exe", "SAP2000v18.dll" };
			List<string> AlternateBitAssemblies = new List<string> { "SAP2000v18.dll" };
			
			Console.WriteLine();
			Console.WriteLine("*** SAP2000 API Unregistration Tool ***");
			Console.WriteLine();
			
			//COM Assemblies (if applicable)
			foreach (var item in COMAssemblies) {
				Console.Write(" Unregistering {0}... ", item);
				if (cUnRegister.UnregisterCOM(item))
					Console.WriteLine("Done!");
			}
			
			//Unregister .NET components
			foreach (var item in NETAssemblies) {
				Console.Write(" Unregistering {0}... ", item);
				if (cUnRegister.UnregisterNET(item, false))
					Console.WriteLine("Done!");
			}
			
			//Unregister .NET components for the other bitness
			if (Environment.Is64BitOperatingSystem) {
				// The label names the opposite bitness, so a 64-bit process prints "32", matching
				// the Framework folder swap that UnregisterNET does when passed true.
				var bit = Environment.Is64BitProcess ? "32" : "64";
				foreach (var item in AlternateBitAssemblies) {
					Console.Write(" Unregistering {0} ({1}bit)...", item, bit);
					if (cUnRegister.UnregisterNET(item, true))
						Console.WriteLine("Done!");
				}
			}
		}
	}
}
