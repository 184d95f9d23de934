using System;
using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{
	/// <summary>
	/// The SpcfInteger class wraps a value of the primitive type System.
	/// An object of type SpcfInteger contains a single field whose type is System.
	/// This class also provides several methods for converting an int to a string
	/// and a string to an int as well as other constants and methods useful when 
	/// dealing with an int.
	/// </summary>
	[Serializable]
	public class SpcfInteger : IComparable
	{
		/// <summary>
		/// The maximum value an SpcfInteger can have.
		/// </summary>
		public static readonly int MaxValue = Int32.MaxValue;

		/// <summary>
		/// The minimium value an SpcfInteger can have.
		/// </summary>
		public static readonly int MinValue = Int32.MinValue;

		/// <summary>
		/// Kept at this value so data serialized by earlier builds of the type still matches.
		/// </summary>
		private const long serialVersionUID = 4923860763741633108L;
		private int mValue;

		/// <summary>
		/// Creates an SpcfInteger with a default value of zero.
		/// </summary>
		public SpcfInteger()
		{
			this.mValue = 0;
		}

		/// <summary>
		/// Creates an SpcfInteger with a specified value.
		/// </summary>
		public SpcfInteger(int val)
		{
			this.mValue = val;
		}

		/// <summary>
		/// Creates an SpcfInteger with a specified value.
		/// </summary>
		public SpcfInteger(string s)
		{
			try
			{
				// Convert.ToInt32 returns 0 for a null string and throws on text that is empty,
				// malformed or outside the Int32 range. Every such failure comes out as
				// SpcfNumberFormatException.
				this.mValue = Convert.ToInt32(s);
			}
			catch(Exception ex)
			{
				throw new SpcfNumberFormatException(ex);
			}
		}

		/// <summary>
		/// Convinience method to convert the integer value to a string.
		/// </summary>
		/// <param name="i">the integer value</param>
		public static string ToString(int i)
		{
			return i.ToString();
		}

		/// <summary>
		///	Parses a string to produce an integer value.
		/// </summary>
		/// <param name="s">the string to parse</param>
		/// <param name="radix">numeric base for number conversion (2, 8, 10 or 16)</param>
		/// <returns>the parsed integer value</returns>
		public static int ParseInt(string s, int radix) 
		{	
			// Convert.ToInt32 accepts only these four bases and would throw ArgumentException for
			// any other. Checking first keeps the error type the same as for bad text.
			if (radix != 2 && radix != 8 && radix != 10
				&& radix != 16)
			{
				throw new SpcfNumberFormatException();
			}

			try
            {
                // In base 16 the text may carry a leading "0x", and digits that fill all 32 bits
                // read as a negative value. For example "FFFFFFFF" in base 16 gives -1, not an
                // overflow.
                return Convert.ToInt32(s, radix);
            }
            catch(Exception ex)
            {
                // Wrapping the underlying exception keeps the cause while giving callers one
                // exception type to catch.
                throw new SpcfNumberFormatException(ex);
            }
        }

		/// <summary>
		/// Parses a string to produce an integer value.
		/// </summary>
		/// <param name="s">the string to parse</param>
		/// <returns>the parsed integer value</returns>
		public static int ParseInt(string s)
		{
			return ParseInt(s, 10);
		}

		/// <summary>
		/// Returns an object with the value contained in the string.
		/// </summary>
		/// <param name="s">the string to parse</param>
		/// <param name="radix">radix to use to parse the string</param>
		/// <returns>an SpcfInteger object</returns>
		public static SpcfInteger ValueOf(string s, int radix)
		{
			return new SpcfInteger(SpcfInteger.ParseInt(s, radix));
		}

		/// <summary>
		/// Returns an object with the value contained in the string,
		/// assumes base that is radix 10.
		/// </summary>
		/// <param name="s">the string to parse</param>
		/// <returns>an SpcfInteger object</returns>
		public static SpcfInteger ValueOf(string s)
		{
			return ValueOf(s, 10);
		}

		/// <summary>
		/// Returns the value of the SpcfInteger as an int.
		/// </summary>
		/// <returns>the value of the SpcfInteger as an integer</returns>
		public virtual int IntValue()
		{
			return mValue;
		}

		/// <summary>
		/// Returns a string representation of the SpcfInteger object.
		/// </summary>
		/// <returns>a string representation of the SpcfInteger object</returns>
		public override string ToString()
		{
			return mValue.ToString();
		}

		/// <summary>
		/// Get the hash code for this instance
		/// </summary>
		/// <returns>The hash code for this instance.</returns>
		public override int GetHashCode() 
		{
			// The value itself is the hash, so equal instances always hash alike.
			return this.mValue;
		}

		/// <summary>
		/// Compares this SpcfInteger object with another object.
		/// </summary>
		/// <returns>a boolean indicating whether these objects are equal
		/// , i.e. their internal values are equal</returns>
		public override bool Equals(object obj)
		{
			if (obj == null) 
			{
				return false;
			}
			if (obj is SpcfInteger) 
			{
				// This relies on GetHashCode returning mValue. If the hash is changed, this
				// comparison has to read the other instance's value directly.
				return this.mValue == obj.GetHashCode();
			}
			return false;
		}

		/// <summary>
		/// Compares this SpcfInteger to another SpcfInteger object.
		/// </summary>
		/// <param name="anotherInteger">anotherInteger the SpcfInteger to be compared.</param>
		/// <exception cref="SpcfNullPointerException">if the specified SpcfInteger is null</exception>
		public virtual int CompareTo(SpcfInteger anotherInteger)
		{
			SpcfParamValidator.CheckIsNotNull(anotherInteger, "anotherInteger");
			// Comparing values directly instead of subtracting them avoids overflow. For example
			// MinValue minus 1 would wrap to a positive result and give the wrong sign.
			return (this.mValue != anotherInteger.mValue) ? 
				(this.mValue > anotherInteger.mValue) ? 1 : -1 : 0;
		}

		/// <summary>
		/// Compares this object's value to another object.  It throws a
		/// SpcfClassCastException if the other object is not an SpcfInteger.
		/// </summary>
		/// <exception cref="SpcfNullPointerException">if the specified SpcfInteger is null</exception>
		/// <exception cref="SpcfClassCastException">if the specified SpcfInteger is not an SpcfInteger</exception>
		public virtual int CompareTo(object o)
		{
			SpcfParamValidator.CheckIsNotNull(o, "o");

			if (o is SpcfInteger)
			{
				// Values of any other type are rejected below rather than converted, even when
				// numeric. For example a boxed int 5 throws SpcfClassCastException.
				SpcfInteger theInt = (SpcfInteger)o;

				return (this.mValue != theInt.mValue) ? 
					(this.mValue > theInt.mValue) ? 1 : -1 : 0;
			}
			else
			{
				throw new SpcfClassCastException();
			}
		}
	}
}
