using System;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// Thrown when an argument is not a valid value.
	/// </summary>
	public class SpcfIllegalArgumentException : Exception
	{
		/// <summary>
		/// Creates the exception without a message of its own.
		/// </summary>
		public SpcfIllegalArgumentException()
		{
		}

		/// <summary>
		/// Creates the exception with a message.
		/// </summary>
		/// <param name="message">the message telling what is wrong with the argument</param>
		public SpcfIllegalArgumentException(string message) : base(message)
		{
		}
	}
}
