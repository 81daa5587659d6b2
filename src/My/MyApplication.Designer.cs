namespace UnRegisterSAP2000.My {
	/// <summary>
	/// Simulates the MyApplication partial class in visual basic.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "10.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
	{
		public MyApplication()
		{
		}
	}
}
