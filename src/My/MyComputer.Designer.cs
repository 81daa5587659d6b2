namespace UnRegisterSAP2000.My {
	/// <summary>
	/// Simulates the Visual Basic MyComputer class.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerHiddenAttribute()]
		public MyComputer()
		{
		}
	}
}
