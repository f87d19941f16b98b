namespace JetCSharp.Insert_Forms
{
	/// <summary>
	/// The block dialog for an auto-property: a type, a name, get and set.
	/// </summary>
	public class FormInsertProperties : FormInsertBlock
	{
		public FormInsertProperties() : base("property", true)
		{
		}
		
		public string Properties {
			get { return Block; }
		}
	}
}
