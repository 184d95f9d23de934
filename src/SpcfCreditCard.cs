using System;
using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{
	/// <summary>
	/// <code>SpcfCreditCard</code> models a credit card.
	/// </summary>
    public sealed class SpcfCreditCard: IComparable
    {
        /// <summary>
        /// Visa identifier
        /// </summary>
        public const string VisaType = "Visa";

        /// <summary>
        /// MasterCard identifier
        /// </summary>
        public const string MasterCardType = "MasterCard";

        /// <summary>
        /// American Express identifier
        /// </summary>
        public const string AmericanExpressType = "American Express";

        /// <summary>
        /// Diners Club identifier
        /// </summary>
        public const string DinersClubType = "Diners Club";

        /// <summary>
        /// Carte Blanche identifier
        /// </summary>
        public const string CarteBlancheType = "Carte Blanche";

        /// <summary>
        /// Discover identifier
        /// </summary>
        public const string DiscoverType = "Discover";

        /// <summary>
        /// enRoute identifier
        /// </summary>
        public const string EnrouteType = "enRoute";

        /// <summary>
        /// JCB identifier
        /// </summary>
        public const string JcbType = "JCB";

        /// <summary>
        /// Only the factory is set up here. The prefix tables are static readonly arrays
        /// initialized inline.
        /// </summary>
        static SpcfCreditCard()
        {
            mFactory = SpcfFactory.Instance;
        }

        /// <summary>
        /// <code>mFactory</code> is the factory instance to use for literal
        /// construction.
        /// </summary>
        protected internal static SpcfFactory mFactory;

        /// <summary>
        /// <code>mNumber</code> is the credit card number of the card.
        /// </summary>
        protected internal string mNumber;

        /// <summary>
        /// <code>mType</code> is the type of the card.
        /// </summary>
        protected internal string mType;

        /// <summary>
        /// <code>mExpirationMonth</code> is the month in which the card expires.
        /// </summary>
        protected internal string mExpirationMonth;

        /// <summary>
        /// <code>mExpirationYear</code> is the year in which the card expires.
        /// </summary>
        protected internal string mExpirationYear;

        /// <summary>
        /// Prefixes are matched with StartsWith against the start of the number. For example, Visa
        /// accepts any number starting with "4", and MasterCard accepts "51" through "55".
        /// </summary>
        private static readonly string[] visaPrefixArray = { "4" };
        private static readonly string[] masterCardPrefixArray = { "51", "52", "53", "54", "55" };
        private static readonly string[] amexPrefixArray = { "34", "37" };
        /// <summary>
        /// Diners Club and Carte Blanche share this one table and the same 14-digit length rule.
        /// </summary>
        private static readonly string[] dinersCartePrefixArray = { "300", "301", "302", "303", "304", "305", "36", "38" };
        private static readonly string[] discoverPrefixArray = { "6011" };
        private static readonly string[] enroutePrefixArray = { "2014", "2149" };
        /// <summary>
        /// JCB has two separate tables: these prefixes apply only to 15-digit numbers, and
        /// jcb16PrefixArray applies only to 16-digit numbers.
        /// </summary>
        private static readonly string[] jcb15PrefixArray = { "2131", "1800" };
        private static readonly string[] jcb16PrefixArray = { "3" };

        /// <summary>
        /// Default class constructor.
        /// </summary>
		public SpcfCreditCard()
		{
			// Fields start as empty strings so IsEmpty and ToString never see null. A default card
			// is empty because its type is empty.
			mNumber="";
			mType="";
			mExpirationMonth="";
			mExpirationYear="";
		}

        /// <summary>
        /// Class constructor.  Sets all class members to the input parameters.
        /// </summary>
        /// <param name="creditCardType"> the type of the credit card
        /// </param>
        /// <param name="creditCardNumber"> the id number of credit card
        /// </param>
        /// <param name="expirationMonth"> the expiration month of the credit card
        /// </param>
        /// <param name="expirationYear"> the expiration year of the credit card
        /// </param>
        public SpcfCreditCard(string creditCardType, string creditCardNumber, string expirationMonth, string expirationYear)
        {
            // Validation happens in SetCreditCard. An invalid argument makes construction throw.
            SetCreditCard(creditCardType, creditCardNumber, expirationMonth, expirationYear);
        }

        /// <summary>
        /// Called by validateCreditCardNumber to determine if the credit card number 
        /// has the proper credit card type prefix.  Throws an Exception if the number
        /// has no valid prefix.
        /// </summary>
        /// <param name="number"> the number in which the prefix will be checked
        /// </param>
        /// <param name="prefixArray"> array of Strings corresponding to all valid prefixes
        /// of a particular credit card type.
        /// </param>
        private static void ValidatePrefix(string number, string[] prefixArray)
        {
            // The first matching prefix returns at once. If no entry matches, the number is
            // rejected. An empty prefix array always throws.
            Utilities.ValidateNotNull(number, "number");
            Utilities.ValidateNotNull(prefixArray, "prefixArray");
            for (int i = 0; i < prefixArray.Length; i++)
                if (number.StartsWith(prefixArray[i]))
                    return;
            throw new SpcfIllegalArgumentException("Invalid prefix in credit card number.");
        }
        
        /// <summary>
        /// Called by validateCreditCardNumber.  Performs a mod 10 algorithm on the 
        /// credit card number given.  Throws an Exception if the number fails
        /// the check.
        /// </summary>
        /// <param name="number"> the number to be checked
        /// </param>
        private static void ModTenAlgorithm(string number)
        {
            // This is the Luhn check. Counting from the rightmost digit as position 1, every even
            // position is doubled, and a doubled value of 10 or more has 9 subtracted (7 doubles
            // to 14 and counts as 5). The total must be a multiple of 10.
            int checkSum = 0;
            int length = 0;
            Utilities.ValidateNotNull(number, "number");
            
            try 
            {
                length = number.Length;
                // Starting at length % 2 picks out the positions that are even counted from the
                // right, whatever the length. For 16 digits this is indices 0, 2, ..., 14. For 15
                // digits it is indices 1, 3, ..., 13.
                for (int i = length % 2; i < length; i += 2)
                {
                    int digit = Int32.Parse(number.Substring(i, 1));
                    int doubleNum = digit * 2;
                    if (doubleNum < 10)
                        checkSum += doubleNum;
                    else
                        checkSum += doubleNum - 9;
                }
                
                // These are the remaining undoubled positions, including the rightmost check
                // digit. Worked example "4111111111111111": doubled 8 + 7×2 = 22, undoubled 8×1 =
                // 8, total 30, which passes.
                for (int i = 1 - length % 2; i < length; i += 2)
                    checkSum += Int32.Parse(number.Substring(i, 1));
                // Validation was already done on the lengths, so this only tests the digits. An
                // empty string would total 0 and pass.
                if (checkSum % 10 != 0)
                    throw new SpcfIllegalArgumentException("Credit Card number failed check digit mod 10 algorithm.");
            }
            catch (SpcfIllegalArgumentException e)
            {
                // The check-digit failure is passed through unchanged, so the general handler
                // below does not wrap it again.
                throw e;
            }
            catch (Exception)
            {
                // Int32.Parse throws on a non-digit character, such as a space or dash in the
                // number. That is reported as the same check-digit failure.
                throw new SpcfIllegalArgumentException("Credit Card number failed check digit mod 10 algorithm.");
            }
        }

        /// <summary>
        /// Validates the given credit card number with the given type.
        /// Performs a mod 10 algorithm on the credit card number given.
        /// </summary>
        /// <param name="number"> credit card number to validate
        /// </param>
        /// <param name="type"> credit card type to validate
        /// </param>
        private static void ValidateCreditCardNumber(string number, string type)
        {
            // The type must already have been checked non-null by ValidateCreditCardType, because
            // type.Equals is called on it directly below.
            Utilities.ValidateNotNull(number, "number");
            // Within each card type, the length is checked before the prefix. A wrong length is
            // reported even when the prefix is also wrong.
            if (type.Equals(VisaType))
            {
                if(number.Length != 13 && number.Length != 16)
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 13 or 16 digits.");
                ValidatePrefix(number, visaPrefixArray);
            }
            else if (type.Equals(MasterCardType))
            {
                if(number.Length != 16)
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 16 digits.");
                ValidatePrefix(number, masterCardPrefixArray);
            }
            else if (type.Equals(AmericanExpressType))
            {
                if(number.Length != 15)
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 15 digits.");
                ValidatePrefix(number, amexPrefixArray);
            }
            else if (type.Equals(DinersClubType) || type.Equals(CarteBlancheType))
            {
                if(number.Length != 14)
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 14 digits.");
                ValidatePrefix(number, dinersCartePrefixArray);
            }
            else if (type.Equals(DiscoverType))
            {
                if(number.Length != 16)
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 16 digits.");
                ValidatePrefix(number, discoverPrefixArray);
            }
            else if (type.Equals(EnrouteType))
            {
                if(number.Length != 15)
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 15 digits.");
                ValidatePrefix(number, enroutePrefixArray);
                // enRoute returns here, so enRoute numbers are never put through ModTenAlgorithm.
                return;
            }
            else if (type.Equals(JcbType))
            {
                // For JCB, the length chooses which prefix table applies. A 16-digit number only
                // needs to start with "3".
                if(number.Length == 15)
                    ValidatePrefix(number, jcb15PrefixArray);
                else if(number.Length == 16)
                    ValidatePrefix(number, jcb16PrefixArray);
                else
                    throw new SpcfIllegalArgumentException("Length of credit card number should be 15 or 16 digits.");
            }
            else
                throw new SpcfIllegalArgumentException("Invalid credit card type.");
            // Every type except enRoute reaches the check-digit test, and only after its length
            // and prefix have passed.
            ModTenAlgorithm(number);
        }

        /// <summary>
        /// Validates the given expiration month and year to ensure they are valid for this type of
        /// credit card.
        /// </summary>
        /// <param name="expirationMonth"> expirationMonth to validate
        /// </param>
        /// <param name="expirationYear"> expirationYear to validate
        /// </param>
        private static void ValidateExpirationDate(string expirationMonth, string expirationYear)
        {
            // The month must be exactly two digits ("01" to "12") and the year exactly four
            // digits. The date is not compared to any current date, so a past expiry is accepted.
            Utilities.ValidateNotNull(expirationMonth, "expirationMonth");
            Utilities.ValidateNotNull(expirationYear, "expirationYear");
            Utilities.ValidateStringLength(expirationMonth, 2, "expirationMonth");
            Utilities.ValidateStringLength(expirationYear, 4, "expirationYear");
            Utilities.ValidateAllDigits(expirationMonth, "expirationMonth");
            Utilities.ValidateAllDigits(expirationYear, "expirationYear");
            // The string is already known to be two digits, of any script that the digit check
            // accepts, so reading their values cannot fail. "00" and "13" are rejected by the
            // range test.
            int month = (int)Char.GetNumericValue(expirationMonth[0]) * 10 + (int)Char.GetNumericValue(expirationMonth[1]);
            if (month < 1 || month > 12)
                throw new SpcfIllegalArgumentException("expirationMonth is not in the int range 1 - 12");
        }

        /// <summary>
        /// Validates the given credit card type as a valid type.
        /// Valid types include:  Visa, MasterCard, American Express, Diners Club,
        /// Carte Blanche, Discover, enRoute and JCB
        /// </summary>
        /// <param name="creditCardType"> credit card type to validate
        /// </param>
        private static void ValidateCreditCardType(string creditCardType)
        {
            Utilities.ValidateNotNull(creditCardType, "creditCardType");
            // Names must match exactly and case-sensitively, for example "American Express", not
            // "AMEX" or "visa".
            if (creditCardType.Equals(VisaType) || creditCardType.Equals(MasterCardType) || creditCardType.Equals(AmericanExpressType) || creditCardType.Equals(DinersClubType) || creditCardType.Equals(CarteBlancheType) || creditCardType.Equals(DiscoverType) || creditCardType.Equals(EnrouteType) || creditCardType.Equals(JcbType))
                return ;
            throw new SpcfIllegalArgumentException();
        }

        /// <summary>
        /// Sets class members with the input parameters.  Calls validation functions
        /// on all members.
        /// </summary>
        /// <param name="creditCardType"> the type of the credit card
        /// </param>
        /// <param name="creditCardNumber"> the id number of credit card
        /// </param>
        /// <param name="expirationMonth"> the expiration month of the credit card
        /// </param>
        /// <param name="expirationYear"> the expiration year of the credit card
        /// </param>
        public void SetCreditCard(string creditCardType, string creditCardNumber, string expirationMonth, string expirationYear)
        {
            // The type is checked first because the number check branches on it. All checks run
            // before any field is assigned, so a failure leaves the current values unchanged.
            ValidateCreditCardType(creditCardType);
            ValidateCreditCardNumber(creditCardNumber, creditCardType);
            ValidateExpirationDate(expirationMonth, expirationYear);
            mNumber = creditCardNumber;
            mExpirationMonth = expirationMonth;
            mExpirationYear = expirationYear;
            mType = creditCardType;
        }

        /// <summary>
        /// Used to determine if the credit card is EMPTY.
        /// </summary>
        /// <returns> true if the credit card is EMPTY and false otherwise.</returns>
        public bool IsEmpty()
        {
            // Only the type is tested. It is set together with every other field in SetCreditCard,
            // so either all fields are set or none are.
            if (mType.Length == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the hash code of the string representation of this credit card.
        /// </summary>
        /// <returns> the hash code for this credit card
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the same text Equals compares, so equal cards hash alike.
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
            // A null argument throws, and any object that is not a card throws a class-cast
            // exception.
            Utilities.ValidateNotNull(o, "o");
            if (o is SpcfCreditCard)
            {
                string myCreditCard = ToString();
                string oCreditCard = o.ToString();
                return SpcfString.CompareStrings(myCreditCard, oCreditCard);
            }
            else
                throw new SpcfClassCastException();
        }

        /// <summary>
        /// Returns the string representation of the credit card
        /// </summary>
        /// <returns> a String of the formatted credit card
        /// </returns>
        public override System.String ToString()
        {
            // The type, full number and expiry all go into this text. Equality, hashing and
            // ordering all depend on its exact format, for example "type=Visa,
            // number=4111111111111111, expirationDate=01/2030".
            SpcfString sb = mFactory.CreateString();
            sb.Append("type=");
            sb.Append(mType);
            sb.Append(", number=");
            sb.Append(mNumber);
            sb.Append(", expirationDate=");
            sb.Append(mExpirationMonth);
            sb.Append("/");
            sb.Append(mExpirationYear);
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
            if (value == null)
                return false;
            else if (value is SpcfCreditCard)
            {
                // Cards are equal only when type, number, month and year all match as text.
                string ccCompareTo = value.ToString();
                string ccThis = this.ToString();
                return (ccCompareTo.Equals(ccThis));
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the credit card number of this object
        /// </summary>
        /// <returns> a String representing the number
        /// </returns>
        public string CreditCardNumber
        {
            get{return mNumber;}
        }

        /// <summary>
        /// Gets the expiration month of the credit card
        /// </summary>
        /// <returns> a String representing the expiration month
        /// </returns>
        public string ExpirationDateMonth
        {
            get{return mExpirationMonth;}
        }

        /// <summary>
        /// Gets the expiration year of the credit card
        /// </summary>
        /// <returns> a String representing the expiration year
        /// </returns>
        public string ExpirationDateYear
        {
            get{return mExpirationYear;}
        }

        /// <summary>
        /// Gets the type of credit card this object represents
        /// </summary>
        /// <returns> type
        /// </returns>
        public string CreditCardType
        {
            get{return mType;}
        }
    }
}
