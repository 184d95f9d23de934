using System;
using System.Text;
using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{

	/// <summary>
	/// SpcfSsn represents a valid Social Security Number. First part contains three digits, second part contains
	/// two digits and third part contains four digits. If the entered values aren't all digits an exception is
	/// thrown. If any of the three, two, or four digit parts is all zeros an exception is thrown.
	/// </summary>
	public sealed class SpcfSsn : IComparable
	{
		/// <summary>
		/// factory used to create objects that the class uses.  e.g. string objects.
		/// </summary>
		protected internal static SpcfFactory mFactory = SpcfFactory.Instance;

		/// <summary>
		/// Each blank is as wide as its part: 3, 2 and 4 spaces, which is 9 in all.
		/// </summary>
		protected internal const string blankSSN = "         ";
		protected internal const string blankLeftPart = "   ";
		protected internal const string blankMiddlePart = "  ";
		protected internal const string blankRightPart = "    ";
		/// <summary>
		/// An all-zero part is rejected even though it passes the digit check.
		/// </summary>
		protected internal const string zerosLeftPart = "000";
		protected internal const string zerosMiddlePart = "00";
		protected internal const string zerosRightPart = "0000";
		protected internal string mLeftPart = null;
		protected internal string mMiddlePart = null;
		protected internal string mRightPart = null;

		/// <summary>
		/// Constructs an SpcfSsn.  Data members are initialized to empty strings.  The class is constructed in a valid
		/// state.
		/// </summary>
		public SpcfSsn()
		{
			// by default all the parts are empty
			mLeftPart = "";
			mMiddlePart = "";
			mRightPart = "";
		}

		/// <summary>
		/// Constructs an SpcfSsn and sets the provided values.  The class is constructed in a valid state.
		/// </summary>
        public SpcfSsn(string leftPart, string middlePart, string rightPart)
		{
			SetSsn(leftPart, middlePart, rightPart);
		}

		/// <summary>
		/// Constructs an SpcfSsn and sets the provided value.  The class is constructed in a valid state.  SSN can be
		/// set in either of the following ways: all digits - e.g. "123456789" hyphenated - e.g. "123-45-6789"
		/// </summary>
        public SpcfSsn(string ssnString)
		{
			// parse string and set values
			Ssn = ssnString;
		}

        private static void ValidateStringPart(string stringPart, int length, string message)
		{
			// The null check comes first, so the later Length and Substring calls never see null.
			ValidateStringLength(stringPart, length, message);

			Utilities.ValidateAllDigits(stringPart, message);

			// Verify that the SSN isn't filled with zeros
			switch (stringPart.Length)
			{
				case 3:
					if (stringPart.Equals(zerosLeftPart))
						throw new SpcfIllegalArgumentException();
					break;
				case 2:
					if (stringPart.Equals(zerosMiddlePart))
						throw new SpcfIllegalArgumentException();
					break;
				case 4:
					if (stringPart.Equals(zerosRightPart))
						throw new SpcfIllegalArgumentException();
					break;
				case 9:
					if (stringPart.Substring(0, 3).Equals(zerosLeftPart) || stringPart.Substring(3, 2).Equals(zerosMiddlePart) || stringPart.Substring(5, 4).Equals(zerosRightPart))
						throw new SpcfIllegalArgumentException();
					break;
			}
		}

        /// <summary>
        /// This adds the null check that Utilities.ValidateStringLength lacks.
        /// </summary>
        private static void ValidateStringLength(string stringPart, int length, string message)
		{
			Utilities.ValidateNotNull(stringPart, message);
			Utilities.ValidateStringLength(stringPart, length, message);
		}

		/// <summary>
		/// Validates and sets the provided SSN string.  This is to be used when provided SSN string is an all-digit
		/// SSN.
		/// </summary>
        private void DoSetAllDigitSsn(string ssnString)
		{
			// SSN string cannot be null and has to be nine characters long:
			ValidateStringPart(ssnString, 9, "ssnString");

			// SSN string is set into left, middle and right parts:
			mLeftPart = ssnString.Substring(0, 3);
			// The slices match the 3/2/4 layout: "123456789" gives "123", "45" and "6789".
			mMiddlePart = ssnString.Substring(3, 2);
			mRightPart = ssnString.Substring(5, 4);
		}

		/// <summary>
		/// Validates and sets the provided SSN string.  This is to be used when provided SSN string is a hyphenated
		/// SSN.
		/// </summary>
        private void DoSetHyphenatedSsn(string hyphenatedSsn)
		{
			// SSN string cannot be null:
			ValidateStringLength(hyphenatedSsn, 11, "hyphenatedSsn");

			// The hyphens must in the right place:
			if (!Utilities.IsHyphen(hyphenatedSsn[3]) || !Utilities.IsHyphen(hyphenatedSsn[6]))
			{
				throw new SpcfIllegalArgumentException();
			}

			// Hyphens are removed and the remaining string is passed to the method
			// and the method call is done again:
			SpcfString hSsn = mFactory.CreateString(hyphenatedSsn);
			// Index 6 is deleted before index 3. Deleting 3 first would move the second hyphen to
			// index 5. "123-45-6789" becomes "123456789".
			hSsn.DeleteCharAt(6);
			hSsn.DeleteCharAt(3);
			// The all-digit path then checks the digits and zeros, so "12a-45-6789" is rejected
			// there.
			DoSetAllDigitSsn(hSsn.ToString());
		}

		/// <summary>
		/// Returns the left part of the SSN(first 3 digits).
		/// </summary>
		/// <returns> the left part of the SSN </returns>
		public string LeftPart
		{
			get
			{
				return mLeftPart;
			}
		}

		/// <summary>
		/// Returns the middle part of the SSN (middle 2 digits).
		/// </summary>
		/// <returns> the middle part of the SSN </returns>
		public string MiddlePart
		{
			get
			{
				return mMiddlePart;
			}
		}

		/// <summary>
		/// Returns the right part of the SSN (remainder 4 digits).
		/// </summary>
		/// <returns> the right part of the SSN </returns>
		public string RightPart
		{
			get
			{
				return mRightPart;
			}
		}

		/// <summary>
		/// Returns the SSN in all digit format. e.g. "123456789".  An empty string is returned for an empty SSN.
		/// </summary>
		/// <returns> the SSN in all digit format </returns>
		public string AllDigitSsn
		{
			get
			{
				// Only the left part is tested. This holds because every setter assigns all three
				// parts together, or none.
				if (IsEmpty())
					return "";

				// Concatenate left part with middle part and right part

				SpcfString ssn = mFactory.CreateString(mLeftPart);
				ssn.Append(mMiddlePart);
				ssn.Append(mRightPart);

				return ssn.ToString();
			}
		}

		/// <summary>
		/// Returns the SSN in hyphenated format. e.g. "123-45-6789".  An empty string is returned for an empty SSN.
		/// </summary>
		/// <returns> the SSN in hyphenated format </returns>
		public string HyphenatedSsn
		{
			get
			{
				if (IsEmpty())
					return "";

				// ToString already gives the LLL-MM-RRRR form. It has blanks only when empty, and
				// that case is returned above.
				return ToString();
			}
		}

		/// <summary>
		/// Sets can be in all digit format or hyphenated format, e.g. "123456789" or "123-45-6789"
		/// </summary>
		/// <exception cref="SpcfIllegalArgumentException"> if SSN numbers are not all digits or the SSN is equal to zero. </exception>
        public string Ssn
		{
			set
			{
					// Only a length of 9 goes to the all-digit path. Null and every other length
					// go to the hyphenated path, which throws unless the length is 11.
					if (value != null && value.Length == 9)
					{
						DoSetAllDigitSsn(value);
					}
					else
					{
						DoSetHyphenatedSsn(value);
					}
			}
		}

		/// <summary>
		/// Sets the SSN based on the left, middle and right parts.  The provided parts are copied.
		/// </summary>
		/// <exception cref="SpcfNullPointerException"> if any parts are null. </exception>
		/// <exception cref="SpcfIllegalArgumentException"> if any parts are invalid or the SSN is equal to zero. </exception>
        public void SetSsn(string leftPart, string middlePart, string rightPart)
		{
			// First part cannot be null and has to be three characters long:
			ValidateStringPart(leftPart, 3, "leftPart");

			// Second part cannot be null and has to be two characters long:
			ValidateStringPart(middlePart, 2, "middlePart");

			// Right part cannot be null and has to be four characters long:
			ValidateStringPart(rightPart, 4, "rightPart");

			// All three parts are validated before any is assigned, so a throw leaves the previous
			// SSN intact.
			mLeftPart = new string(leftPart.ToCharArray());
			mMiddlePart = new string(middlePart.ToCharArray());
			mRightPart = new string(rightPart.ToCharArray());
		}

		/// <summary>
		/// Returns the true if the SSN is empty.
		/// </summary>
		public bool IsEmpty()
		{
			// A part is never null: the constructors and setters always assign a string.
			if (mLeftPart.Length == 0)
				return true;
			return false;
		}

		public override int GetHashCode()
		{
			// The hash comes from the same text as Equals, so equal SSNs hash alike.
			return ToString().GetHashCode();
		}

		/// <seealso cref="IComparable">
		/// </seealso>
		/// <exception cref="SpcfClassCastException"> if the provided object is not of type SpcfSsn. </exception>
		/// <exception cref="SpcfNullPointerException"> if the provided object is null. </exception>
		public int CompareTo(object o)
		{
			Utilities.ValidateNotNull(o, "Object o");
			if (o is SpcfSsn)
			{
				string s1 = ToString();
				string s2 = o.ToString();

				// The comparison uses the hyphenated text. An empty SSN compares as "   -  -    ".
				return SpcfString.CompareStrings(s1, s2);
			}
			throw new SpcfClassCastException();
		}

		/// <summary>
		/// Returns the stringified representation of the SpcfSsn.  Format is "&lt;mLeftPart&gt;-&lt;mMiddlePart&gt;-
		/// &lt;mRightPart&gt;".  If the left, middle or right part is empty, the corresponding position is replaced
		/// with the correct number of spaces such that the LeftPart is 3 spaces, the MiddlePart is 2 spaces, and the
		/// RightPart is 4 spaces.
		/// </summary>
		public override string ToString()
		{
			// the buffer should contain: LLL-MM-RRRR
			StringBuilder buf = new StringBuilder();

			// An empty SSN prints as "   -  -    ", which keeps the 11-character LLL-MM-RRRR
			// shape.
			if (mLeftPart.Length == 0)
				buf.Append(blankLeftPart);
			else
				buf.Append(mLeftPart);
			buf.Append('-');

			if (mMiddlePart.Length == 0)
				buf.Append(blankMiddlePart);
			else
				buf.Append(mMiddlePart);

			buf.Append('-');

			if (mRightPart.Length == 0)
				buf.Append(blankRightPart);
			else
				buf.Append(mRightPart);

			return buf.ToString();
		}

		/// <summary>
		/// Returns whether this ssn is equal to another ssn.
		/// </summary>
		public override bool Equals(object value)
		{
			if (value == null)
				return false;

			if (value is SpcfSsn)
			{
				string myString = ToString();

				string objectString = value.ToString();

				// An empty SSN equals only another empty SSN, since both render the same blanks.
				return myString.Equals(objectString);
			}

			return false;
		}
	}
}
