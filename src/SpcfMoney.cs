using System;
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Portability.Util;

namespace Intuit.Spc.Foundations.Primary
{
	/// <summary>
	/// A money type that can be used with SpcfDecimal.
	/// </summary>
	[Serializable]
	public class SpcfMoney : SpcfDecimal
	{
		/// <summary>
		/// Kept at this value so serialized instances stay compatible.
		/// </summary>
		private const long serialVersionUID = -4387699858867861892L;
		private const int  MoneyScale       = 2;
		
		/// <summary>
		/// All arithmetic, comparison and formatting go to this wrapped decimal, not to the
		/// base-class state. Every constructor leaves it set, and except for the default
		/// constructor it has already been passed through SetScale(2).
		/// </summary>
		private SpcfDecimal mDecimal;
		private string      DecimalValue 
		{
			get
			{
				return mDecimal.ToString();
			}
			set 
			{
				// Each assignment re-applies the two-place scale, so the stored value never keeps
				// a different scale.
				mDecimal = SpcfDecimal.CreateInstance(value);
				mDecimal = mDecimal.SetScale(MoneyScale);
			}
		}

		/// <summary>
		/// Constructor.  
		/// </summary>
		/// <param name="decimalString">Decimal value to base the money value off of.</param>
		public SpcfMoney(string decimalString)
		{
			mDecimal = SpcfFactory.Instance.CreateDecimal(decimalString);
			// Input with more places is brought down to two here. For example "1.005" ends up at
			// scale 2, rounded as the underlying SetScale decides.
			mDecimal = mDecimal.SetScale(MoneyScale);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dec">Decimal value to base the money value off of.</param>
		public SpcfMoney(SpcfDecimal dec)
		{
			// This check runs before the value is used, so a null argument fails here rather than
			// inside SetScale.
			SpcfParamValidator.CheckIsNotNull(dec, "dec");
			mDecimal = dec;
			mDecimal = mDecimal.SetScale(MoneyScale);
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SpcfMoney() 
		{
			// This literal already has two places, so no SetScale call is needed.
			mDecimal = SpcfFactory.Instance.CreateDecimal("0.00");
		}

		/// <summary>
		/// This class was designed to be used with currency operations, and is
		/// therefore fixed at a scale of 2.  Calling this method with a scale of 2
		/// returns the current object; any other scale returns a plain decimal
		/// with that scale.  If you wish to manipulate the scale of a decimal
		/// object, you should use SpcfDecimal instead.
		/// </summary>
		/// <param name="scale">number of decimal places</param>
		/// <returns>Unchanged object for a scale of 2.</returns>
		public override SpcfDecimal SetScale(int scale)
		{
			if (scale == MoneyScale)
			{
				// This instance is already held at scale 2, so it is returned as is instead of a
				// copy.
				return this;
			}
			else
			{
				// Any other scale leaves the money type. The result is the plain wrapped decimal
				// at that scale, not an SpcfMoney.
				return mDecimal.SetScale(scale);
			}
		}

		/// <summary>
		/// This class was designed to be used with currency operations, and is
		/// therefore fixed at a scale of 2.  Calling this method with a scale of 2
		/// returns the current object; any other scale returns a plain decimal
		/// with that scale.  If you wish to manipulate the scale of a decimal
		/// object, you should use SpcfDecimal instead.
		/// </summary>
		/// <param name="scale">number of decimal places</param>
		/// <param name="roundingType">rounding type</param>
		/// <returns>Unchanged object for a scale of 2.</returns>
		public override SpcfDecimal SetScale(int scale, SpcfDecimal.SpcfRoundingType roundingType)
		{
			if (scale == MoneyScale) 
			{
				return this;
			}
			else
			{
				return mDecimal.SetScale(scale, roundingType);
			}
		}

		/// <summary>Returns new SpcfMoney object that is the negation of this SpcfMoney.</summary>
		public override SpcfDecimal Negate()
		{
			return new SpcfMoney(mDecimal.Negate());
		}

		/// <summary>
		/// Returns a new SpcfMoney object which is the sum of this SpcfMoney and the specified value.
		/// </summary>
		/// <param name="val">The value to be added to this SpcfMoney.</param>
		public override SpcfDecimal Add(SpcfDecimal val) 
		{
			// The result is wrapped in a new SpcfMoney, which forces scale 2 again. For example
			// 1.25 + 0.005 = 1.255 comes back at two places.
			return new SpcfMoney(mDecimal.Add(val));
		}

		/// <summary>
		/// Returns a new SpcfMoney object which is the difference between this SpcfMoney and the
		/// specified value.
		/// </summary>
		/// <param name="val">The value to be subtracted from this SpcfMoney.</param>
		public override SpcfDecimal Subtract(SpcfDecimal val) 
		{
			return new SpcfMoney(mDecimal.Subtract(val));
		}

		/// <summary>
		/// Returns a new SpcfMoney object which is the product of this SpcfMoney and the specified
		/// value.
		/// </summary>
		/// <param name="val">The value this SpcfMoney is multiplied with.</param>
		public override SpcfDecimal Multiply(SpcfDecimal val) 
		{
			return new SpcfMoney(mDecimal.Multiply(val));
		}


		/// <summary>Returns a new SpcfMoney object which is the product of this SpcfMoney and the specified
		/// value.
		/// </summary>
		/// <param name="val">The value this SpcfMoney is multiplied with.</param>
		/// <param name="scale">The scale of the product. Must equal 2.</param>
		/// <param name="roundingType">The rounding type to use for this calculation.</param>
		/// <exception cref="SpcfIllegalArgumentException">When scale is not 2.</exception>
		public override SpcfDecimal Multiply(SpcfDecimal val, int scale, 
			SpcfDecimal.SpcfRoundingType roundingType) 
		{
			if (scale == MoneyScale)
			{
				// Only scale 2 is accepted, so the explicit rounding applies at the same scale the
				// new SpcfMoney keeps.
				return new SpcfMoney(mDecimal.Multiply(val, scale, roundingType));
			}
			else
			{
				// Any other scale is rejected rather than rescaled, because the product must stay
				// an SpcfMoney.
				throw new SpcfIllegalArgumentException();
			}
		}

		/// <summary>
		/// Returns a new SpcfMoney object which is the quotient of this SpcfMoney and the specified
		/// value.
		/// </summary>
		/// <param name="val">The value this SpcfMoney is divided with.</param>
		public override SpcfDecimal Divide(SpcfDecimal val) 
		{
			// The quotient is produced at whatever scale the wrapped decimal chooses, and the
			// constructor then resets it to two places.
			return new SpcfMoney(mDecimal.Divide(val));
		}

		/// <summary>
		/// Returns a new SpcfMoney object which is the quotient of this SpcfMoney and the specified
		/// value.
		/// </summary>
		/// <param name="val">The value this SpcfMoney is divided with.</param>
		/// <param name="scale">The scale of the quotient. Must equal 2.</param>
		/// <param name="roundingType">The rounding type to use for this calculation.</param>
		/// <exception cref="SpcfIllegalArgumentException">When scale is not 2.</exception>
		public override SpcfDecimal Divide(SpcfDecimal val, int scale, 
			SpcfDecimal.SpcfRoundingType roundingType) 
		{
			if (scale == MoneyScale)
			{
				// As with Multiply, the requested scale must match the money scale.
				return new SpcfMoney(mDecimal.Divide(val, scale, roundingType));
			}
			else
			{
				throw new SpcfIllegalArgumentException();
			}
		}

		/// <summary>
		/// Returns a new SpcfMoney object whose value is the remainder of the division between this 
		/// SpcfMoney and the specified value.
		/// </summary>
		/// <param name="val">The value that divides this SpcfMoney.</param>
		public override SpcfDecimal Remainder(SpcfDecimal val) 
		{
			return new SpcfMoney(mDecimal.Remainder(val));
		}

		/// <summary>
		/// Returns a String representation of current object.
		/// </summary>
		/// <returns>
		/// String representation of current object.
		/// </returns>
		public override string ToString() 
		{
			return mDecimal.ToString();
		}

		/// <summary>Compares this SpcfMoney to another and returns -1, 0 or 1 depending on whether or
		/// not this SpcfMoney is less than, equal to or greater than the specified SpcfMoney.</summary>
		/// <param name="value">The value to be compared to this SpcfMoney.</param>
		public override int CompareTo(SpcfDecimal value) 
		{
			// The comparison is made by the wrapped decimal, so its rules for mixed types and
			// scales apply here.
			return mDecimal.CompareTo(value);
		}

		/// <summary>Compares this SpcfMoney to another object and returns -1, 0 or 1 depending on whether or
		/// not this SpcfMoney is less than, equal to or greater than the specified object.</summary>
		/// <param name="val">The value to be compared to this SpcfMoney.</param>
		public override int CompareTo(object val) 
		{
			return mDecimal.CompareTo(val);
		}

		/// <summary>
		/// Determines if the specified object is <b>equal</b> to this class.  Two
		/// SpcfMoney objects are considered equal if the check returns true for the
		/// scales AND the values are equal.
		/// </summary>
		public override bool Equals(object val)
		{
			// Equality is decided entirely by the wrapped decimal, including how it treats an
			// SpcfMoney argument. GetHashCode follows the same decimal so the two stay consistent.
			return mDecimal.Equals(val);
		}

		/// <summary>
		/// Returns a hash code of the current object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode() 
		{
			return mDecimal.GetHashCode();
		}

		/// <summary>
		/// Returns the bytes that represent the contents of this object as given by 
		/// the equal method.
		/// </summary>
		/// <returns>Byte array.</returns>
		public override byte[] ToBytes()
		{
			return mDecimal.ToBytes();
		}

		/// <summary>
		/// Returns a new SpcfMoney which is the absolute value of this 
		/// SpcfMoney.
		/// </summary>
		public override SpcfDecimal Abs()
		{
			return new SpcfMoney(mDecimal.Abs());
		}

		/// <summary>
		/// Returns a value indicating whether this instance is equal to the
		/// Positive Infinity value.
		/// </summary>
		/// <returns>True is this instance is equal to the Positive Infinity value,
		/// false otherwise.</returns>
		public override bool IsPositiveInfinity() 
		{
			return mDecimal.IsPositiveInfinity();
		}

		/// <summary>
		/// Returns a value indicating whether this instance is equal to the
		/// Negative Infinity value.
		/// </summary>
		/// <returns>True is this instance is equal to the Negative Infinity value,
		/// false otherwise.</returns>
		public override bool IsNegativeInfinity() 
		{
			return mDecimal.IsNegativeInfinity();
		}

		/// <summary>
		/// Returns a value indicating whether this instance is equal to the
		/// Not-a-Number value.
		/// NaN is not a valid value for real world money.
		/// </summary>
		/// <returns>True is this instance is equal to the Not-a-Number value,
		/// false otherwise.</returns>
		public override bool IsNAN() 
		{
			return mDecimal.IsNAN();
		}

		/// <summary>
		/// Returns a value indicating whether this instance evaluates to a number.
        /// NaN is not a valid value for real world money.
		/// </summary>
		/// <returns>The result of the underlying decimal's number check.</returns>
		public override bool IsNumber()
		{
			return mDecimal.IsNumber();
		}

		/// <summary>
		/// Returns the scale (number of decimal digits).  This number will automatically
		/// be adjusted when operations of different scales take place.  The
		/// resulting scale number will typically be the <b>maximum number of decimal
		/// digits resulting from the specific operation.</b>
		/// </summary>
		public override int Scale
		{
			get 
			{
				return mDecimal.Scale;
			}
		}

		/// <summary>
		/// Returns the sign (negative, positive, or zero) of the current object.
		/// </summary>
		public override int Sign
		{
			get
			{
				return mDecimal.Sign;
			}
		}

		/// <summary>
		/// Returns the fractional part of a decimal as an integer.
		/// </summary>
		public override int FractionalPart 
		{
			get
			{
				return mDecimal.FractionalPart;
			}
		}

		/// <summary>
		/// Gets the integer part of this decimal.
		/// </summary>
		public override Int64 IntegerPart 
		{
			get
			{
				return mDecimal.IntegerPart;
			}
		}

		/// <summary>
		/// Gets the value 1/2 way between the previous boundary and the next boundary.
		/// </summary>
		public override SpcfDecimal MidPoint(long intervalSize)
		{
			// The midpoint is re-wrapped, so the result is also held at two places.
			return new SpcfMoney(mDecimal.MidPoint(intervalSize));
		}

		/// <summary>
		/// Returns the underlying implementation object.
		/// </summary>
		public override object ToImpl()
		{
			return mDecimal.ToImpl();
		}

		protected override Int64 DoGetPlatformSpecificNegativeInfinityIntegerPart()
		{
			// The shared base-class constant is returned rather than anything taken from the
			// wrapped decimal.
			return SpcfDecimal.NegativeInfinityIntegerPart;
		}
	}
}
