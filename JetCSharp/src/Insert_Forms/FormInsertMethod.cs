namespace JetCSharp.Insert_Forms
{
	/// <summary>
	/// The block dialog for a method: a type, a name and an empty body.
	/// </summary>
	public class FormInsertMethod : FormInsertBlock
	{
		public FormInsertMethod() : base("method", true)
		{
		}
		
		public string Method {
			get { return Block; }
		}
	}
}
