using System;
using System.Text;

namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// A mutable string.
	/// </summary>
	public class SpcfString
	{
		private StringBuilder mBuilder;

		/// <summary>
		/// Creates an empty string.
		/// </summary>
		public SpcfString()
		{
			mBuilder = new StringBuilder();
		}

		/// <summary>
		/// Creates a string holding the given text.
		/// </summary>
		/// <param name="s">the text to start with</param>
		public SpcfString(string s)
		{
			mBuilder = new StringBuilder(s);
		}

		/// <summary>
		/// Appends text to the end of this string.
		/// </summary>
		/// <param name="s">the text to append</param>
		public void Append(string s)
		{
			mBuilder.Append(s);
		}

		/// <summary>
		/// Appends a character to the end of this string.
		/// </summary>
		/// <param name="c">the character to append</param>
		public void Append(char c)
		{
			mBuilder.Append(c);
		}

		/// <summary>
		/// Removes the character at the given index, moving the characters after it one place left.
		/// </summary>
		/// <param name="index">the index of the character to remove</param>
		public void DeleteCharAt(int index)
		{
			mBuilder.Remove(index, 1);
		}

		/// <summary>
		/// Returns the text of this string.
		/// </summary>
		public override string ToString()
		{
			return mBuilder.ToString();
		}

		/// <summary>
		/// Compares two strings ordinally, character by character.
		/// </summary>
		/// <returns>less than zero, zero or greater than zero as s1 sorts before, with or after s2;
		/// zero exactly where the two are equal</returns>
		public static int CompareStrings(string s1, string s2)
		{
			return String.CompareOrdinal(s1, s2);
		}
	}
}
