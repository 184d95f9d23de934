using System;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// Thrown when a null is given where a value is required.
	/// </summary>
	public class SpcfNullPointerException : Exception
	{
		/// <summary>
		/// Creates the exception with a message.
		/// </summary>
		/// <param name="message">the message, for example "city cannot be null"</param>
		public SpcfNullPointerException(string message) : base(message)
		{
		}
	}
}
