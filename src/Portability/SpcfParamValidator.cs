using Intuit.Spc.Foundations.Primary;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// Checks on the parameters of public methods.
	/// </summary>
	public class SpcfParamValidator
	{
		/// <summary>
		/// No instance needed.
		/// </summary>
		private SpcfParamValidator()
		{
		}

		/// <summary>
		/// Checks that a parameter is not null, worded as Utilities.ValidateNotNull words it.
		/// </summary>
		/// <param name="o">the parameter to check</param>
		/// <param name="name">the name of the parameter</param>
		/// <exception cref="SpcfNullPointerException">if o is null, with the message "name cannot be null"</exception>
		public static void CheckIsNotNull(object o, string name)
		{
			Utilities.ValidateNotNull(o, name);
		}
	}
}
