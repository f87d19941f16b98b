namespace JetCSharp.Insert_Forms
{
	/// <summary>
	/// The method dialog for an auto-property: no void type and no body.
	/// </summary>
	public class FormInsertProperties : FormInsertMethod
	{
		public FormInsertProperties() : base(false)
		{
		}
		
		public string Properties {
			get { return Method; }
		}
	}
}
