using Intuit.Spc.Foundations.Portability.Collections;
using Intuit.Spc.Foundations.Portability.Util;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// The one factory that every class uses to create its strings, lists and decimals.
	/// </summary>
	public class SpcfFactory
	{
		/// <summary>
		/// The factory instance held by every class's <code>mFactory</code>.
		/// </summary>
		public static readonly SpcfFactory Instance = new SpcfFactory();

		/// <summary>
		/// Only the shared instance exists.
		/// </summary>
		private SpcfFactory()
		{
		}

		/// <summary>
		/// Creates an empty mutable string.
		/// </summary>
		/// <returns>a new, empty SpcfString</returns>
		public SpcfString CreateString()
		{
			return new SpcfString();
		}

		/// <summary>
		/// Creates a mutable string holding the given text.
		/// </summary>
		/// <param name="s">the text to start with</param>
		/// <returns>a new SpcfString holding s</returns>
		public SpcfString CreateString(string s)
		{
			return new SpcfString(s);
		}

		/// <summary>
		/// Creates an empty list.
		/// </summary>
		/// <returns>a new, empty SpcfList</returns>
		public SpcfList CreateArrayList()
		{
			return new SpcfList();
		}

		/// <summary>
		/// Creates a decimal from its text, keeping the scale that the text has.
		/// </summary>
		/// <param name="s">the decimal text, for example "1.50"</param>
		/// <returns>a new SpcfDecimal</returns>
		/// <exception cref="SpcfNullPointerException">if s is null</exception>
		/// <exception cref="SpcfNumberFormatException">if s is not a number</exception>
		public SpcfDecimal CreateDecimal(string s)
		{
			return new SpcfSystemDecimal(s);
		}
	}
}
