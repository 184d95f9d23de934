using System;
using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{

	/// <summary>
	/// SpcfPhone is a simple class that represents a phone with country, area code, region, exchange and extension.
	/// </summary>
	public sealed class SpcfPhone : IComparable
	{
		/// <summary>
		/// factory used to create objects that the class uses.  e.g. string objects.
		/// </summary>
		protected internal static SpcfFactory mFactory = SpcfFactory.Instance;

		protected internal string mCountry = null;
		protected internal string mAreaCode = null;
		protected internal string mRegion = null;
		protected internal string mExchange = null;
		protected internal string mExtension = null;

		/// <summary>
		/// Constructs an SpcfPhone.  Data members are initialized to empty strings.  The class is constructed in a
		/// valid state.
		/// </summary>
		public SpcfPhone()
		{
			// by default all the parts are empty
			mCountry = "";
			mAreaCode = "";
			mRegion = "";
			mExchange = "";
			mExtension = "";
		}

		/// <summary>
		/// Constructs an SpcfPhone and sets the provided values.  The class is constructed in a valid state.
		/// </summary>
        public SpcfPhone(string country, string areaCode, string region, string exchange, string extension)
		{
			// Every part is validated before any field is set, so invalid input throws and no
			// object is built.
			SetPhone(country, areaCode, region, exchange, extension);
		}

        private static void ValidateCountry(string country)
		{
			// A null country is allowed and is stored as "". An empty string passes too, since the
			// digit loop runs zero times. The country has no length limit.
			if (country != null)
				Utilities.ValidateAllDigits(country, "country");
		}

        private static void ValidateAreaCode(string areaCode)
		{
			if (areaCode != null)
			{
				// The length is checked before the digits, so "12a4" reports a length error rather
				// than a digit error.
				Utilities.ValidateStringLength(areaCode, 3, "AreaCode");
				Utilities.ValidateAllDigits(areaCode, "AreaCode");
			}
		}

        private static void ValidateRegion(string region)
		{
			// Region is required: null throws SpcfNullPointerException before the length check can
			// touch it.
			Utilities.ValidateNotNull(region, "Region");
			Utilities.ValidateStringLength(region, 3, "Region");
			Utilities.ValidateAllDigits(region, "Region");
		}

        private static void ValidateExchange(string exchange)
		{
			// Exchange is required and must be exactly four digits. Region is three.
			Utilities.ValidateNotNull(exchange, "Exchange");
			Utilities.ValidateStringLength(exchange, 4, "Exchange");
			Utilities.ValidateAllDigits(exchange, "Exchange");
		}

        private static void ValidateExtension(string extension)
		{
			// Like country, the extension is optional and has no length limit.
			if (extension != null)
				Utilities.ValidateAllDigits(extension, "Extension");
		}

		/// <summary>
		/// Returns the Country code.
		/// </summary>
		/// <returns> the country representation </returns>
		public string Country
		{
			get
			{
				return mCountry;
			}
		}

		/// <summary>
		/// Returns the Area code of a telephone number (3 digits). Note that the Area
		///	Code parameter is optional. If not specified, an empty string is returned.
		/// </summary>
		/// <returns> the Area code of a telephone number </returns>
		public string AreaCode
		{
			get
			{
				return mAreaCode;
			}
		}

		/// <summary>
		/// Returns the three digit Region code of a telephone number.
		/// </summary>
		/// <returns> the Region code of a telephone number </returns>
		public string Region
		{
			get
			{
				return mRegion;
			}
		}

		/// <summary>
		/// Returns the four digit Exchange code of a telephone number.
		/// </summary>
		/// <returns> the Exchange of a telephone number </returns>
		public string Exchange
		{
			get
			{
				return mExchange;
			}
		}

		/// <summary>
		/// Returns the Extension for a telephone number.
		/// </summary>
		/// <returns> the Extension of a telephone number </returns>
		public string Extension
		{
			get
			{
				return mExtension;
			}
		}

		/// <summary>
		/// Sets a Phone Number.
		/// </summary>
		/// <exception cref="SpcfIllegalArgumentException"> if the input parameters don't have proper characters </exception>
		/// <exception cref="SpcfNullPointerException"> if region or exchange parameters are null </exception>
		public void SetPhone(string country, string areaCode, string region, string exchange, string extension)
		{
			// verify entered values
			ValidateCountry(country);
			// All five parts are validated before any field is assigned, so a throw leaves this
			// phone holding its previous values.
			ValidateAreaCode(areaCode);
			ValidateRegion(region);
			ValidateExchange(exchange);
			ValidateExtension(extension);

			// update fields
			if (country == null)
				mCountry = "";
			else
				mCountry = string.Copy(country);
			// Null optional parts are stored as "", so no field is ever null after construction.
			// ToString, IsEmpty and the hash rely on that.
			if (areaCode == null)
				mAreaCode = "";
			else
				mAreaCode = string.Copy(areaCode);
			mRegion = string.Copy(region);
			mExchange = string.Copy(exchange);
			if (extension == null)
				mExtension = "";
			else
				mExtension = string.Copy(extension);
		}

		/// <summary>
		/// Returns the true if the Phone is empty.
		/// </summary>
		public bool IsEmpty()
		{
			if (mAreaCode.Length == 0 && mCountry.Length == 0 && mRegion.Length == 0 && mExchange.Length == 0 && mExtension.Length == 0)
				return true;
			return false;
		}

		/// <summary>
		/// The hash comes from the same text as Equals, so equal phones hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <seealso cref="IComparable">
		/// </seealso>
		/// <exception cref="SpcfClassCastException"> if the provided object is not of type SpcfPhone. </exception>
		/// <exception cref="SpcfNullPointerException"> if the provided object is null </exception>
		public int CompareTo(object o)
		{
			Utilities.ValidateNotNull(o, "Object o");
			if (o is SpcfPhone)
			{
				string s1 = ToString();
				string s2 = o.ToString();

				// The order follows the text form, which starts with the country. Two phones
				// therefore compare by country before any other part is looked at.
				return SpcfString.CompareStrings(s1, s2);
			}
			throw new SpcfClassCastException();
		}

		/// <summary>
		/// Returns the stringified representation of the SpcfPhone.  Format is
		/// "country=&lt;mCountry&gt;, areaCode=&lt;mAreaCode&gt;, region=&lt;mRegion&gt;,
		/// exchange=&lt;mExchange&gt;, extension=&lt;mExtension&gt;".  mFactory cannot be null.  The buffer is created
		/// using mFactory.CreateString().
		/// </summary>
		public override string ToString()
		{
			// The fields need no null checks because the constructors and SetPhone always store a
			// string.
			SpcfString buf = mFactory.CreateString();

			buf.Append("country=");
			buf.Append(mCountry);
			buf.Append(", areaCode=");
			buf.Append(mAreaCode);
			buf.Append(", region=");
			buf.Append(mRegion);
			buf.Append(", exchange=");
			buf.Append(mExchange);
			buf.Append(", extension=");
			buf.Append(mExtension);

			return buf.ToString();
		}

		/// <summary>
		/// Returns whether this phone is equal to another phone.
		/// </summary>
		public override bool Equals(object value)
		{
			if (value == null)
				return false;

			if (value is SpcfPhone)
			{
				// Equality is on the text form, so a phone set with a null country equals one set
				// with "".
				string objectString = value.ToString();
				return objectString.Equals(ToString());
			}

			return false;
		}
	}
}
