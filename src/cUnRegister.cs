/*
 * Unregisters components by starting regsvr32 or regasm as a hidden child process and waiting for
 * it to exit. Both methods return true once the tool exits, whatever its exit code. On any
 * exception they print the message and return false.
 */
using System;

namespace UnRegisterSAP2000 {
	class cUnRegister
	{
		internal static bool UnregisterCOM(string assemblyName) {
			try {
				using (System.Diagnostics.Process process = new System.Diagnostics.Process()) {
				
					process.StartInfo.FileName = "regsvr32.exe";
					// The "-u" switch unregisters and "-s" suppresses dialogs; quoting keeps a
					// name with spaces as one argument.
					process.StartInfo.Arguments = "-u -s \"" + assemblyName + "\"";
					process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				
					if (process.Start() == false) {
						throw new System.ApplicationException("Could not unregister " + assemblyName);
					}
				
					process.WaitForExit();
				
					return true;
				}
			}
			catch (Exception ex) {
				Console.WriteLine("Error: " + ex.Message);
			}
			
			return false;
		}
		
		internal static bool UnregisterNET(string assemblyName, bool isAlternateBit) {
			string path = "";
			string command = " /unregister /tlb /nologo /silent";
			
			//Find Common Language Runtime, which is in same directory as Regasm
			path = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory() + "regasm.exe";
			
			if (isAlternateBit) {
				if (Environment.Is64BitProcess)
				{
					// Swapping the folder name selects the other bitness's regasm; if neither name
					// occurs, Replace leaves the path unchanged.
					path = path.Replace(@"\Framework64\", @"\Framework\");
				}
				else
				{
					path = path.Replace(@"\Framework\", @"\Framework64\");
				}
			}
			
			//Log Activity
			try {
				var source = "UnRegisterSAP2000";
				var log = "Application";
				var description = "Unregistering " + assemblyName + " with " + path;
				// Any failure in creating the source or writing the entry is swallowed, so logging
				// never blocks unregistration.
				if (System.Diagnostics.EventLog.SourceExists(source) == false)
				{
					System.Diagnostics.EventLog.CreateEventSource(source, log);
				}
				System.Diagnostics.EventLog.WriteEntry(source, description);
			} catch (Exception) {
			}
			
			//Unregister .NET object
			try {
				using (System.Diagnostics.Process process = new System.Diagnostics.Process()) {
				
					process.StartInfo.FileName = path;
					process.StartInfo.Arguments = "\"" + assemblyName + "\"" + command;
					process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				
					if (process.Start() == false) {
						throw new System.ApplicationException("Could not unregister " + assemblyName);
					}
				
					process.WaitForExit();
				
					//Delete Type Library
					if (isAlternateBit == false)
					{
						// For example, "Foo.dll" maps to "Foo.tlb" in the same location;
						// File.Delete does not throw when that file is absent.
						var tlb = System.IO.Path.ChangeExtension(assemblyName, "tlb");
						System.IO.File.Delete(tlb);
					}
				
					return true;
				}
			}
			catch (Exception ex) {
				Console.WriteLine("Error: " + ex.Message);
			}
			
			return false;
		}
	}
}
