using System;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// Thrown when an object is not of the type that an operation needs.
	/// </summary>
	public class SpcfClassCastException : Exception
	{
		/// <summary>
		/// Creates the exception.
		/// </summary>
		public SpcfClassCastException()
		{
		}
	}
}
