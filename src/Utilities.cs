using System;
using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{

	/// <summary>
	/// This class contains utility methods used internally by the Primary package.
	/// <p>This class and all of its methods are internal. This class is not part of the "master" API for
	/// release.</P>
	/// </summary>
	internal class Utilities
	{
		/// <summary>
		/// No instance needed.
		/// </summary>
		protected Utilities()
		{
		}

		/// <summary>
		/// Validates the passed in Object to make certain it's not null.
		/// </summary>
		/// <param name="o"> the Object to check. </param>
		/// <param name="message"> the message of the Object. </param>
		/// <exception cref="SpcfNullPointerException"> if the Object is null. </exception>
		internal static void ValidateNotNull(object o, string message)
		{
			// The message names the argument, e.g. "Region cannot be null".
			if (o == null)
			{
				throw new SpcfNullPointerException(message + " cannot be null");
			}
		}

		/// <summary>
		/// Validates that the passed in string only contains digits.
		/// </summary>
		/// <param name="inString"> The string to check. </param>
		/// <param name="message"> The message of the string. </param>
		/// <exception cref="SpcfIllegalArgumentException"> If the string contains anything other than digits. </exception>
        internal static void ValidateAllDigits(string inString, string message)
		{
			// A null string throws NullReferenceException here, so callers check for null first.
			// An empty string passes. char.IsDigit accepts any Unicode decimal digit, not only '0'
			// to '9'.
			for (int x = 0; x < inString.Length; x++)
			{
				if (!char.IsDigit(inString[x]))
					throw new SpcfIllegalArgumentException(message + " must be all digits.");
			}
		}

		/// <summary>
		/// Validates that the passed in string only contains alphabetic characters.
		/// </summary>
		/// <param name="inString"> The string to check.  </param>
		/// <param name="message"> The message of the string.  </param>
		/// <exception cref="SpcfIllegalArgumentException"> If the string contains anything other than alphabetic characters.  </exception>
        internal static void ValidateAllAlpha(string inString, string message)
		{
			for (int x = 0; x < inString.Length; x++)
			{
				// char.IsLetter accepts any Unicode letter. An empty string passes.
				if (!char.IsLetter(inString[x]))
					throw new SpcfIllegalArgumentException(message + " must be all alphabetic characters.");
			}
		}

		/// <summary>
		/// Validates that the length of the given string is the specified length.
		/// </summary>
		/// <param name="inString"> the string to verify length. </param>
		/// <param name="stringLength"> the length that inString should be. </param>
		/// <param name="message"> the message to be printed on the exception. </param>
		/// <exception cref="SpcfIllegalArgumentException"> if inString does not match stringLength </exception>
        internal static void ValidateStringLength(string inString, int stringLength, string message)
		{
			// A null string throws NullReferenceException here, not SpcfNullPointerException, so
			// callers check for null first.
			if (inString.Length != stringLength)
				throw new SpcfIllegalArgumentException(message + " must be " + stringLength + " characters long.");
		}

		/// <summary>
		/// Validates that the input character is a hyphen.
		/// </summary>
		/// <param name="inChar"> the char to validate </param>
		/// <returns> true if inChar is a hyphen, false otherwise. </returns>
		internal static bool IsHyphen(char inChar)
		{
			// Only '-' counts. Other dash characters do not.
			if (inChar == '-')
				return true;

			return false;
		}

		/// <summary>
		/// Validates that the input string doesn't contain special chars like ',' or '='.
		/// </summary>
		/// <param name="inString"> the string to validate. </param>
		/// <param name="message"> the message for the exception. </param>
		/// <exception cref="SpcfIllegalArgumentException"> if the input string contains special chars like ',' or '='. </exception>
        internal static void ValidateCharacters(string inString, string message)
		{
			for (int x = 0; x < inString.Length; x++)
			{
				// An empty string passes. Null throws NullReferenceException.
				if (inString[x] == ',' || inString[x] == '=')
					throw new SpcfIllegalArgumentException(message + " cannot contain '=' or ','.");
			}
		}
	}
}
