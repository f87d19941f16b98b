namespace JetCSharp
{
	/// <summary>
	/// The library dialog on the two history files: the last compiled code and the last
	/// successfully compiled code.
	/// </summary>
	public class FormHistory : FormLibrary
	{
		public FormHistory() : base("History",
			new string[] { Program.GetHistoryFileName(), Program.GetHistoryFileName(true) },
			new string[] { "Last compiled code", "Last successful compiled code" })
		{
		}
		
		public string GetHistoryCode()
		{
			return GetLibraryCode();
		}
	}
}
