using System;
using System.Globalization;

namespace Intuit.Spc.Foundations.Portability.Util
{
	/// <summary>
	/// The SpcfDecimal over System.Decimal. It is immutable: every operation returns a new
	/// instance.
	/// </summary>
	[Serializable]
	public sealed class SpcfSystemDecimal : SpcfDecimal
	{
		private readonly decimal mValue;

		/// <summary>
		/// Creates a decimal from its text, read in the invariant culture, keeping the scale
		/// that the text has ("1.50" has scale 2).
		/// </summary>
		/// <param name="s">the decimal text</param>
		/// <exception cref="SpcfNullPointerException">if s is null</exception>
		/// <exception cref="SpcfNumberFormatException">if s is not a number</exception>
		public SpcfSystemDecimal(string s)
		{
			SpcfParamValidator.CheckIsNotNull(s, "s");
			try
			{
				mValue = Decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				throw new SpcfNumberFormatException(ex);
			}
		}

		private SpcfSystemDecimal(decimal value)
		{
			mValue = value;
		}

		/// <summary>
		/// Reads the System.Decimal of any SpcfDecimal through its ToImpl.
		/// </summary>
		private static decimal ValueOf(SpcfDecimal val)
		{
			return (decimal)val.ToImpl();
		}

		/// <summary>
		/// Rounds value to scale places in the given mode, then pads it with zeros to exactly
		/// that scale.
		/// </summary>
		private static SpcfSystemDecimal Rescale(decimal value, int scale, SpcfRoundingType roundingType)
		{
			decimal rounded = Math.Round(value, scale, (MidpointRounding)roundingType);
			// Adding a zero keeps the larger of the two scales.
			return new SpcfSystemDecimal(rounded + new decimal(0, 0, 0, false, (byte)scale));
		}

		/// <summary>Returns this value at the given scale, rounded half away from zero.</summary>
		public override SpcfDecimal SetScale(int scale)
		{
			return SetScale(scale, SpcfRoundingType.AwayFromZero);
		}

		/// <summary>Returns this value at the given scale, rounded as given.</summary>
		public override SpcfDecimal SetScale(int scale, SpcfRoundingType roundingType)
		{
			return Rescale(mValue, scale, roundingType);
		}

		/// <summary>Returns the negation of this value.</summary>
		public override SpcfDecimal Negate()
		{
			return new SpcfSystemDecimal(-mValue);
		}

		/// <summary>Returns the sum of this value and val.</summary>
		public override SpcfDecimal Add(SpcfDecimal val)
		{
			return new SpcfSystemDecimal(mValue + ValueOf(val));
		}

		/// <summary>Returns this value less val.</summary>
		public override SpcfDecimal Subtract(SpcfDecimal val)
		{
			return new SpcfSystemDecimal(mValue - ValueOf(val));
		}

		/// <summary>Returns the product of this value and val.</summary>
		public override SpcfDecimal Multiply(SpcfDecimal val)
		{
			return new SpcfSystemDecimal(mValue * ValueOf(val));
		}

		/// <summary>Returns the product of this value and val at the given scale, rounded as given.</summary>
		public override SpcfDecimal Multiply(SpcfDecimal val, int scale, SpcfRoundingType roundingType)
		{
			return Rescale(mValue * ValueOf(val), scale, roundingType);
		}

		/// <summary>Returns this value divided by val.</summary>
		public override SpcfDecimal Divide(SpcfDecimal val)
		{
			return new SpcfSystemDecimal(mValue / ValueOf(val));
		}

		/// <summary>Returns this value divided by val at the given scale, rounded as given.</summary>
		public override SpcfDecimal Divide(SpcfDecimal val, int scale, SpcfRoundingType roundingType)
		{
			return Rescale(mValue / ValueOf(val), scale, roundingType);
		}

		/// <summary>Returns the remainder of this value divided by val.</summary>
		public override SpcfDecimal Remainder(SpcfDecimal val)
		{
			return new SpcfSystemDecimal(mValue % ValueOf(val));
		}

		/// <summary>Compares the values of this decimal and another, scale aside: -1, 0 or 1.</summary>
		/// <exception cref="SpcfNullPointerException">if value is null</exception>
		public override int CompareTo(SpcfDecimal value)
		{
			SpcfParamValidator.CheckIsNotNull(value, "value");
			return Decimal.Compare(mValue, ValueOf(value));
		}

		/// <summary>Compares this decimal with an object that must be an SpcfDecimal: -1, 0 or 1.</summary>
		/// <exception cref="SpcfNullPointerException">if val is null</exception>
		/// <exception cref="SpcfClassCastException">if val is not an SpcfDecimal</exception>
		public override int CompareTo(object val)
		{
			SpcfParamValidator.CheckIsNotNull(val, "val");
			if (val is SpcfDecimal)
				return CompareTo((SpcfDecimal)val);
			throw new SpcfClassCastException();
		}

		/// <summary>
		/// Two decimals are equal when both their values and their scales are equal, so 1.5 and
		/// 1.50 are not.
		/// </summary>
		public override bool Equals(object val)
		{
			if (val is SpcfDecimal)
			{
				decimal other = ValueOf((SpcfDecimal)val);
				return mValue == other && mValue.Scale == other.Scale;
			}
			return false;
		}

		/// <summary>Returns a hash code that agrees with Equals.</summary>
		public override int GetHashCode()
		{
			return HashCode.Combine(mValue, mValue.Scale);
		}

		/// <summary>Returns the value in the invariant culture, trailing zeros kept ("1.50").</summary>
		public override string ToString()
		{
			return mValue.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Returns the 16 bytes of decimal.GetBits: the value and the scale.</summary>
		public override byte[] ToBytes()
		{
			byte[] bytes = new byte[16];
			Buffer.BlockCopy(Decimal.GetBits(mValue), 0, bytes, 0, 16);
			return bytes;
		}

		/// <summary>Returns the absolute value.</summary>
		public override SpcfDecimal Abs()
		{
			return new SpcfSystemDecimal(Math.Abs(mValue));
		}

		/// <summary>System.Decimal holds no infinity, so this is false.</summary>
		public override bool IsPositiveInfinity()
		{
			return false;
		}

		/// <summary>System.Decimal holds no infinity, so this is false.</summary>
		public override bool IsNegativeInfinity()
		{
			return false;
		}

		/// <summary>System.Decimal holds no NaN, so this is false.</summary>
		public override bool IsNAN()
		{
			return false;
		}

		/// <summary>Every System.Decimal is a number, so this is true.</summary>
		public override bool IsNumber()
		{
			return true;
		}

		/// <summary>Returns the value halfway between the multiple of intervalSize at or below
		/// this value and the next multiple up (1234.56 with 50 gives 1225).</summary>
		public override SpcfDecimal MidPoint(long intervalSize)
		{
			decimal lowerBoundary = Math.Floor(mValue / intervalSize) * intervalSize;
			return new SpcfSystemDecimal(lowerBoundary + (decimal)intervalSize / 2);
		}

		/// <summary>Returns the System.Decimal, boxed.</summary>
		public override object ToImpl()
		{
			return mValue;
		}

		/// <summary>The number of digits after the point.</summary>
		public override int Scale
		{
			get { return mValue.Scale; }
		}

		/// <summary>-1, 0 or 1 as the value is negative, zero or positive.</summary>
		public override int Sign
		{
			get { return Math.Sign(mValue); }
		}

		/// <summary>The digits after the point as an int (12.34 gives 34, -12.34 gives -34).</summary>
		public override int FractionalPart
		{
			get
			{
				decimal fraction = mValue - Decimal.Truncate(mValue);
				for (int i = 0; i < mValue.Scale; i++)
					fraction *= 10;
				return (int)fraction;
			}
		}

		/// <summary>The whole part of the value, truncated.</summary>
		public override Int64 IntegerPart
		{
			get { return (Int64)Decimal.Truncate(mValue); }
		}
	}
}
