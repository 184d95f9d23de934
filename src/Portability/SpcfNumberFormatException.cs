using System;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// Thrown when text cannot be read as a number.
	/// </summary>
	public class SpcfNumberFormatException : Exception
	{
		/// <summary>
		/// Creates the exception without a cause.
		/// </summary>
		public SpcfNumberFormatException()
		{
		}

		/// <summary>
		/// Creates the exception from its cause, which it keeps as the inner exception.
		/// </summary>
		/// <param name="cause">the exception that the parse threw</param>
		public SpcfNumberFormatException(Exception cause) : base(cause.Message, cause)
		{
		}
	}
}
