using System;
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Portability.Collections;

namespace Intuit.Spc.Foundations.Primary
{
    /// <summary>
    /// <code>SpcfAddress</code> models a mailing address.
    /// <P>
    /// This class models the physical allocation of mailing addresses:
    /// seven parts, which include one to three lines of street address, city, state,
    /// ZIP Code, and country. The street lines, city, and country are in arbitrary
    /// format, where "country" is represented as the ISO country codes such as
    /// "US" for United States of America. This class
    /// supports Canadian provinces as well with two letter province names. 
    /// Naming a Canadian province results in validating the state against Canadian provinces.
    /// </summary>
    public sealed class SpcfAddress: IComparable
    {
        /// <summary>
        /// Runs once before first use and fills the lookup lists that ValidateStateProvince reads.
        /// If any step fails, the type cannot validate states, so the failure is rethrown as a
        /// factory-state exception instead of leaving the lists half built.
        /// </summary>
        static SpcfAddress()
        {
            mFactory = SpcfFactory.Instance;
            try
            {
                // US codes also include territories and the military codes added at the end.
                // Lookups compare whole strings with Contains, so every entry must be exactly two
                // upper-case letters.
                mStateList = mFactory.CreateArrayList();
                mStateList.Add("AL");
                mStateList.Add("AK");
                mStateList.Add("AS");
                mStateList.Add("AZ");
                mStateList.Add("AR");
                mStateList.Add("CA");
                mStateList.Add("CO");
                mStateList.Add("CT");
                mStateList.Add("DE");
                mStateList.Add("DC");
                mStateList.Add("FM");
                mStateList.Add("FL");
                mStateList.Add("GA");
                mStateList.Add("GU");
                mStateList.Add("HI");
                mStateList.Add("ID");
                mStateList.Add("IL");
                mStateList.Add("IN");
                mStateList.Add("IA");
                mStateList.Add("KS");
                mStateList.Add("KY");
                mStateList.Add("LA");
                mStateList.Add("ME");
                mStateList.Add("MH");
                mStateList.Add("MD");
                mStateList.Add("MA");
                mStateList.Add("MI");
                mStateList.Add("MN");
                mStateList.Add("MS");
                mStateList.Add("MO");
                mStateList.Add("MT");
                mStateList.Add("NE");
                mStateList.Add("NV");
                mStateList.Add("NH");
                mStateList.Add("NJ");
                mStateList.Add("NM");
                mStateList.Add("NY");
                mStateList.Add("NC");
                mStateList.Add("ND");
                mStateList.Add("MP");
                mStateList.Add("OH");
                mStateList.Add("OK");
                mStateList.Add("OR");
                mStateList.Add("PW");
                mStateList.Add("PA");
                mStateList.Add("PR");
                mStateList.Add("RI");
                mStateList.Add("SC");
                mStateList.Add("SD");
                mStateList.Add("TN");
                mStateList.Add("TX");
                mStateList.Add("UT");
                mStateList.Add("VT");
                mStateList.Add("VI");
                mStateList.Add("VA");
                mStateList.Add("WA");
                mStateList.Add("WV");
                mStateList.Add("WI");
                mStateList.Add("WY");
                mStateList.Add("AE");
                mStateList.Add("AA");
                mStateList.Add("AP");
                // Canadian codes, used only when the country is exactly "CA".
                mProvinceList = mFactory.CreateArrayList();
                mProvinceList.Add("AB");
                mProvinceList.Add("BC");
                mProvinceList.Add("MB");
                mProvinceList.Add("NB");
                mProvinceList.Add("NL");
                mProvinceList.Add("NT");
                mProvinceList.Add("NS");
                mProvinceList.Add("NU");
                mProvinceList.Add("ON");
                mProvinceList.Add("PE");
                mProvinceList.Add("QC");
                mProvinceList.Add("SK");
                mProvinceList.Add("YT");
            }
            catch (Exception)
            {
                // Any exception from the factory or the list inserts ends up here, and the
                // original exception is dropped.
                throw new SpcfInvalidFactoryStateException("AddressException");
            }
        }
        /// <summary>
        /// <code>mFactory</code> is the factory instance to use for literal
        /// construction.
        /// </summary>
        protected internal static SpcfFactory mFactory;

        /// <summary>
        /// <code>mAddress1</code> is the first line of the mailing address.
        /// </summary>
        protected internal string mAddress1;

        /// <summary>
        /// <code>mAddress2</code> is the second line of the mailing address.
        /// </summary>
        protected internal string mAddress2;

        /// <summary>
        /// <code>mAddress3</code> is the third line of the mailing address.
        /// </summary>
        protected internal string mAddress3;

        /// <summary>
        /// <code>mCity</code> is the city in the mailing address.
        /// </summary>
        protected internal string mCity;

        /// <summary>
        /// <code>mStateProvince</code> is the state in the mailing address.
        /// </summary>
        protected internal string mStateProvince;

        /// <summary>
        /// <code>mPostalCode</code> is the ZIP Code of the mailing address.
        /// </summary>
        protected internal string mPostalCode;
		
        /// <summary>
        /// <code>mCountry</code> is the country of the mailing address.
        /// </summary>
        protected internal string mCountry;

        /// <summary>
        /// List containing all valid US states.
        /// </summary>
        private static SpcfList mStateList;
	
        /// <summary>
        /// List containing all valid CA provinces.
        /// </summary>
        private static SpcfList mProvinceList;

        /// <summary>
        /// Default class constructor.
        /// </summary>
        public SpcfAddress()
        {
            // Every field starts as an empty string, never null, so IsEmpty, ToString and the
            // getters can read Length without a null check. A default-constructed address is
            // empty.
            mAddress1 = "";
            mAddress2 = "";
            mAddress3 = "";
            mCity = "";
            mStateProvince = "";
            mPostalCode = "";
            mCountry = "";
        }

        /// <summary>
        /// Class constructor.  Sets all class members to the input parameters.
        /// </summary>
        /// <param name="address1"> Address line 1
        /// </param>
        /// <param name="address2"> Address line 2
        /// </param>
        /// <param name="address3"> Address line 3
        /// </param>
        /// <param name="city"> The city
        /// </param>
        /// <param name="stateProvince"> The state or province
        /// </param>
        /// <param name="postalCode"> The postal code
        /// </param>
        /// <param name="country"> The country
        /// </param>
        public SpcfAddress(string address1, string address2, string address3, string city, string stateProvince, string postalCode, string country)
        {
            // All validation runs inside SetAddress. If it throws here, construction fails and no
            // partly set address is produced.
            SetAddress(address1, address2, address3, city, stateProvince, postalCode, country);
        }

        /// <summary>
        /// Validates the address fields.
        /// </summary>
        /// <param name="address"> the address field to validate.
        /// </param>
        /// <param name="okIfNull"> Determines if the address field is allowed to be
        /// null.
        /// </param>
        private static void ValidateAddress(string address, bool okIfNull)
        {
            // Only line 1 is called with okIfNull false, so only line 1 must be non-null. An empty
            // string still passes.
            if (!okIfNull)
                Utilities.ValidateNotNull(address, "address");
        }

        /// <summary>
        /// Validates the city field.
        /// </summary>
        /// <param name="city"> the address field to validate.
        /// </param>
        private static void ValidateCity(string city)
        {
            // City must be non-null, but an empty string passes.
            Utilities.ValidateNotNull(city, "city");
        }

        /// <summary>
        /// Validates the state field.
        /// </summary>
        /// <param name="stateProvince"> the state to validate.
        /// </param>
        /// <param name="country"> the country the state or province belongs to.
        /// </param>
        private static void ValidateStateProvince(string stateProvince, string country)
        {
            // A null state skips every check. SetAddress then stores it as an empty string.
            if (stateProvince == null) return;
            else if (country != null)
            {
                // The comparison is ordinal and case-sensitive. "us" passes ValidateCountry as two
                // letters but matches neither branch, so no state check is made for it.
                if (country.Equals("US"))
                {
                    // Contains uses exact matching, so "ca" or "Ca" is rejected for the US even
                    // though "CA" is accepted.
                    if (!mStateList.Contains(stateProvince))
                        throw new SpcfIllegalArgumentException("Invalid state value.");
                }
                else if (country.Equals("CA") && !mProvinceList.Contains(stateProvince))
                    throw new SpcfIllegalArgumentException("Invalid province value.");
            }
        }
		
        /// <summary>
        /// Validates the postal code field.
        /// </summary>
        /// <param name="postalCode"> the address field to validate.
        /// </param>
        /// <param name="country"> the country whose postal code format applies.
        /// </param>
        private static void ValidatePostalCode(string postalCode, string country)
        {
            // A null postal code, a null country, or any country other than "US" or "CA" gets no
            // format check.
            if(postalCode==null) return;
            else if (country != null)
            {
                if (country.Equals("US"))
                {
                    // Accepted lengths are 5 ("12345") or 10 ("12345-6789"). Every other length is
                    // rejected before the character loop runs.
                    if (postalCode.Length == 5 || postalCode.Length == 10)
                    {
                        for (int i = 0; i < postalCode.Length; i++)
                        {
                            // Index 5 is the sixth character and can only be reached when the
                            // length is 10. It must be the ZIP+4 dash. All other positions must be
                            // digits.
                            if (i == 5)
                            {
                                if (postalCode[i] != '-')
                                    throw new SpcfIllegalArgumentException("US postal code is missing a dash in the zip plus 4 format.");
                            }
                            else
                            {
                                // Char.IsDigit accepts any Unicode decimal digit, not only ASCII 0
                                // to 9.
                                if (!Char.IsDigit(postalCode[i]))
                                    throw new SpcfIllegalArgumentException("US postal code must be 5 digits or 5 digits, a dash and 4 digits.");
                            }
                        }
                    }
                    else
                        throw new SpcfIllegalArgumentException("US postal code must be of 5 or 10 characters in length.");
                }
                else if (country.Equals("CA"))
                {
                    // The Canadian form is letter-digit-letter, a single space, then
                    // digit-letter-digit, for example "A1B 2C3". The length is checked first so
                    // the indexed reads below stay in range.
                    if (postalCode.Length != 7)
                        throw new SpcfIllegalArgumentException("CA postal code must be 7 characters long.");
                    // Each position is tested on its own. Letters may be any case or any Unicode
                    // letter, and no other separator than a space is accepted.
                    if (!Char.IsLetter(postalCode[0]) || !Char.IsDigit(postalCode[1]) || !Char.IsLetter(postalCode[2]) ||
                        postalCode[3] != ' ' || !Char.IsDigit(postalCode[4]) || !Char.IsLetter(postalCode[5]) || !Char.IsDigit(postalCode[6]))
                        throw new SpcfIllegalArgumentException("CA postal code must be of the format LNL NLN.");
                }
            }
        }

        /// <summary>
        /// Validates the country field.
        /// </summary>
        /// <param name="country"> the country to validate.
        /// </param>
        private static void ValidateCountry(string country)
        {
            // A null country is allowed. It also turns off the state and postal code checks that
            // depend on it.
            if(country==null) return;
            // Exactly two letters are required. Case is not checked here, but the later "US" and
            // "CA" tests are case-sensitive.
            Utilities.ValidateStringLength(country, 2, "country");
            Utilities.ValidateAllAlpha(country, "country");
        }

        /// <summary>
        /// Sets class members with the input parameters.  Performs validation 
        /// checks on the input parameters first.
        /// </summary>
        /// <param name="address1"> the first line of the mailing address
        /// </param>
        /// <param name="address2"> the second line of the mailing address
        /// </param>
        /// <param name="address3"> the third line of the mailing address
        /// </param>
        /// <param name="city"> the city in the mailing address
        /// </param>
        /// <param name="stateProvince"> the state in the mailing address
        /// </param>
        /// <param name="postalCode"> the ZIP Code of the mailing address
        /// </param>
        /// <param name="country"> the country of the mailing address
        /// </param>
        public void SetAddress(string address1, string address2, string address3, string city, string stateProvince, string postalCode, string country)
        {
            // Every check runs before any field is assigned. A failed check leaves the existing
            // values of this instance unchanged.
            ValidateAddress(address1, false);
            ValidateAddress(address2, true);
            ValidateAddress(address3, true);
            ValidateCity(city);
            // The country is validated before the state and postal code because both of those
            // checks branch on it.
            ValidateCountry(country);
            ValidateStateProvince(stateProvince, country);
            ValidatePostalCode(postalCode, country);
            // Null inputs are stored as empty strings to keep the rule that no field is ever null.
            // Non-null inputs are stored as fresh string instances.
            if (address1 == null)
                mAddress1 = "";
            else
                mAddress1 = new string(address1.ToCharArray());
            if (address2 == null)
                mAddress2 = "";
            else
                mAddress2 = new string(address2.ToCharArray());
            if (address3 == null)
                mAddress3 = "";
            else
                mAddress3 = new string(address3.ToCharArray());
            if (city == null)
                mCity = "";
            else
                mCity = new string(city.ToCharArray());
            if (stateProvince == null)
                mStateProvince = "";
            else
                mStateProvince = new string(stateProvince.ToCharArray());
            if (postalCode == null)
                mPostalCode = "";
            else
                mPostalCode = new string(postalCode.ToCharArray());
            if (country == null)
                mCountry = "";
            else
                mCountry = new string(country.ToCharArray());
        }

        /// <summary>
        /// Used to determine if the Address is EMPTY.
        /// </summary>
        /// <returns> true if the address is EMPTY and false otherwise.
        /// </returns>
        public bool IsEmpty()
        {
            // An address counts as empty only when all seven fields are empty strings. A single
            // blank line 1 with nothing else is still empty.
            if (mAddress1.Length == 0 && mAddress2.Length == 0 && mAddress3.Length == 0 &&
                mCity.Length == 0 && mCountry.Length == 0 && mPostalCode.Length == 0 &&
                mStateProvince.Length == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the hash code of the string representation of this address.
        /// </summary>
        /// <returns> the hash code for this address
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is taken from ToString, the same text Equals compares. Equal addresses
            // therefore always hash alike.
            return ToString().GetHashCode();
        }
        
        /// <summary>
        /// Implements the IComparable interface
        /// </summary>
        /// <param name="o"> object to compare to.
        /// </param>
        /// <returns> an int representing the comparison between the two objects.
        /// </returns>
        public int CompareTo(object o)
        {
            // A null argument throws instead of sorting first. A non-address argument throws a
            // class-cast exception.
            Utilities.ValidateNotNull(o, "o");
            if (o is SpcfAddress)
            {
                string myAddress = ToString();
                string oAddress = o.ToString();
                // Ordering follows the formatted text, so addresses sort by line 1 first, then
                // line 2, and so on down to country.
                return SpcfString.CompareStrings(myAddress, oAddress);
            }
            else
                throw new SpcfClassCastException();
        }

        /// <summary>
        /// Returns the string representation of the address
        /// </summary>
        /// <returns> a String of the formatted address
        /// </returns>
        public override System.String ToString()
        {
            // Every field, including empty ones, appears with its label, in a fixed order. Equals,
            // GetHashCode and CompareTo all depend on this exact text, so changing the format
            // changes equality and ordering.
            SpcfString sb = mFactory.CreateString();
            sb.Append("address1=");
            sb.Append(mAddress1);
            sb.Append(", address2=");
            sb.Append(mAddress2);
            sb.Append(", address3=");
            sb.Append(mAddress3);
            sb.Append(", city=");
            sb.Append(mCity);
            sb.Append(", stateProvince=");
            sb.Append(mStateProvince);
            sb.Append(", postalCode=");
            sb.Append(mPostalCode);
            sb.Append(", country=");
            sb.Append(mCountry);
            return sb.ToString();
        }
		
        /// <summary>
        /// Overridden function.  Determines if the specified object is "equal to" 
        /// the calling object by comparing the corresponding string
        /// representations.
        /// </summary>
        /// <param name="value"> the object to compare to the calling object
        /// </param>
        /// <returns> true if the objects are equal to one another
        /// </returns>
        public override bool Equals(object value)
        {
            // Equality is by value: two separate addresses with identical field text are equal.
            // Comparison is case-sensitive.
            if (value == null)
                return false;
            else if (value is SpcfAddress)
            {
                string addrCompareTo = value.ToString();
                return (addrCompareTo.Equals(ToString()));
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the address1 value of this object
        /// </summary>
        /// <returns> a String representing address1 of this object
        /// </returns>
        public string Address1
        {
            get{return mAddress1;}
        }

        /// <summary>
        /// Gets the address2 value of this object
        /// </summary>
        /// <returns> a String representing address2 of this object
        /// </returns>
        public string Address2
        {
            get{return mAddress2;}
        }

        /// <summary>
        /// Gets the address3 value of this object
        /// </summary>
        /// <returns> a String representing address3 of this object
        /// </returns>
        public string Address3
        {
            get{return mAddress3;}
        }

        /// <summary>
        /// Gets the city value of this object
        /// </summary>
        /// <returns> a String representing city of this object
        /// </returns>
        public string City
        {
            get{return mCity;}
        }

        /// <summary>
        /// Gets the stateProvince value of this object
        /// </summary>
        /// <returns> a String representing stateProvince of this object
        /// </returns>
        public string StateProvince
        {
            get{return mStateProvince;}
        }

        /// <summary>
        /// Gets the postalCode value of this object
        /// </summary>
        /// <returns> a String representing postalCode of this object
        /// </returns>
        public string PostalCode
        {
            get{return mPostalCode;}
        }

        /// <summary>
        /// Gets the country value of this object
        /// </summary>
        /// <returns> a String representing country of this object
        /// </returns>
        public string Country
        {
            get{return mCountry;}
        }
    }
}
