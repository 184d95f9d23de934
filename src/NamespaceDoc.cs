namespace Intuit.Spc.Foundations.Primary
{
	/// <summary>
	/// Doc class for the Primary namespace.
	/// </summary>
	internal class NamespaceDoc
	{
		///<summary>Visual Studio Documentation Class</summary>
		public NamespaceDoc()
		{ }
	}
}
