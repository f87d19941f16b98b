namespace JetCSharp.Insert_Forms
{
	/// <summary>
	/// The block dialog for a class, the one block that can be static.
	/// </summary>
	public class FormInsertClass : FormInsertBlock
	{
		public FormInsertClass() : base("class", true)
		{
		}
		
		public string Classes {
			get { return Block; }
		}
	}
}
