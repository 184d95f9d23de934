using System;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// Thrown when a class cannot set up what it creates through the factory.
	/// </summary>
	public class SpcfInvalidFactoryStateException : Exception
	{
		/// <summary>
		/// Creates the exception with a message.
		/// </summary>
		/// <param name="message">the message naming what could not be set up</param>
		public SpcfInvalidFactoryStateException(string message) : base(message)
		{
		}
	}
}
