using System;

namespace Intuit.Spc.Foundations.Portability.Util
{
	/// <summary>
	/// A decimal number with a scale: the number of digits after the point. Every operation
	/// returns a new decimal.
	/// </summary>
	[Serializable]
	public abstract class SpcfDecimal : IComparable
	{
		/// <summary>
		/// The integer part that stands for negative infinity.
		/// </summary>
		public const Int64 NegativeInfinityIntegerPart = Int64.MinValue;

		/// <summary>
		/// How a result is rounded to its scale; each member is the System.MidpointRounding mode
		/// of the same name.
		/// </summary>
		public enum SpcfRoundingType
		{
			/// <summary>Half to the even neighbour.</summary>
			ToEven = MidpointRounding.ToEven,
			/// <summary>Half away from zero.</summary>
			AwayFromZero = MidpointRounding.AwayFromZero,
			/// <summary>Toward zero.</summary>
			ToZero = MidpointRounding.ToZero,
			/// <summary>Toward negative infinity.</summary>
			ToNegativeInfinity = MidpointRounding.ToNegativeInfinity,
			/// <summary>Toward positive infinity.</summary>
			ToPositiveInfinity = MidpointRounding.ToPositiveInfinity
		}

		/// <summary>
		/// Creates a decimal from its text, keeping the scale that the text has.
		/// </summary>
		/// <param name="s">the decimal text, for example "1.50"</param>
		/// <returns>the same decimal as SpcfFactory.CreateDecimal gives</returns>
		public static SpcfDecimal CreateInstance(string s)
		{
			return SpcfFactory.Instance.CreateDecimal(s);
		}

		/// <summary>Returns this value at the given scale, rounded half away from zero.</summary>
		public abstract SpcfDecimal SetScale(int scale);

		/// <summary>Returns this value at the given scale, rounded as given.</summary>
		public abstract SpcfDecimal SetScale(int scale, SpcfRoundingType roundingType);

		/// <summary>Returns the negation of this value.</summary>
		public abstract SpcfDecimal Negate();

		/// <summary>Returns the sum of this value and val.</summary>
		public abstract SpcfDecimal Add(SpcfDecimal val);

		/// <summary>Returns this value less val.</summary>
		public abstract SpcfDecimal Subtract(SpcfDecimal val);

		/// <summary>Returns the product of this value and val.</summary>
		public abstract SpcfDecimal Multiply(SpcfDecimal val);

		/// <summary>Returns the product of this value and val at the given scale, rounded as given.</summary>
		public abstract SpcfDecimal Multiply(SpcfDecimal val, int scale, SpcfRoundingType roundingType);

		/// <summary>Returns this value divided by val.</summary>
		public abstract SpcfDecimal Divide(SpcfDecimal val);

		/// <summary>Returns this value divided by val at the given scale, rounded as given.</summary>
		public abstract SpcfDecimal Divide(SpcfDecimal val, int scale, SpcfRoundingType roundingType);

		/// <summary>Returns the remainder of this value divided by val.</summary>
		public abstract SpcfDecimal Remainder(SpcfDecimal val);

		/// <summary>Compares the values of this decimal and another, scale aside: -1, 0 or 1.</summary>
		public abstract int CompareTo(SpcfDecimal value);

		/// <summary>Compares this decimal with an object that must be an SpcfDecimal: -1, 0 or 1.</summary>
		public abstract int CompareTo(object val);

		/// <summary>Returns the bytes of the value and scale, which agree with Equals.</summary>
		public abstract byte[] ToBytes();

		/// <summary>Returns the absolute value.</summary>
		public abstract SpcfDecimal Abs();

		/// <summary>Tells whether this is positive infinity.</summary>
		public abstract bool IsPositiveInfinity();

		/// <summary>Tells whether this is negative infinity.</summary>
		public abstract bool IsNegativeInfinity();

		/// <summary>Tells whether this is not a number.</summary>
		public abstract bool IsNAN();

		/// <summary>Tells whether this is a number.</summary>
		public abstract bool IsNumber();

		/// <summary>Returns the value halfway between the multiple of intervalSize at or below
		/// this value and the next multiple up.</summary>
		public abstract SpcfDecimal MidPoint(long intervalSize);

		/// <summary>Returns the value of the implementation, boxed.</summary>
		public abstract object ToImpl();

		/// <summary>The number of digits after the point.</summary>
		public abstract int Scale { get; }

		/// <summary>-1, 0 or 1 as the value is negative, zero or positive.</summary>
		public abstract int Sign { get; }

		/// <summary>The digits after the point as an int, signed as the value is.</summary>
		public abstract int FractionalPart { get; }

		/// <summary>The whole part of the value, truncated.</summary>
		public abstract Int64 IntegerPart { get; }

		/// <summary>
		/// Returns the integer part that stands for negative infinity on this platform.
		/// </summary>
		protected virtual Int64 DoGetPlatformSpecificNegativeInfinityIntegerPart()
		{
			return NegativeInfinityIntegerPart;
		}
	}
}
