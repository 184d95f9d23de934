using System;
using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{
	/// <summary>
	/// <code>SpcfEin</code> models Federal Employer Identification Numbers (EINs).
	/// </summary>
    public sealed class SpcfEin: IComparable
    {
	
        /// <summary>
        /// <code>mFactory</code> is the factory instance to use for literal
        /// construction.
        /// </summary>
        protected internal static SpcfFactory mFactory = SpcfFactory.Instance;

        /// <summary>
        /// <code>blankEIN</code> This field is required by SpcfEin class to determine
        /// whether the Ein element is empty.
        /// </summary>
        protected internal const string blankEIN = "         ";
        /// <summary>
        /// <code>blankLeftPart</code> This field is required by SpcfEin class to determine
        /// whether the LeftPart of the Ein is empty.
        /// </summary>
        protected internal const string blankLeftPart = "  ";
        /// <summary>
        /// <code>blankRightPart</code> This field is required by SpcfEin class to determine
        /// whether the RightPart of the Ein is empty.
        /// </summary>
        protected internal const string blankRightPart = "       ";

        /// <summary>
        /// <code>mLeftPart</code> This contains the left part of the EIN.
        /// </summary>
        protected internal string mLeftPart;

        /// <summary>
        /// <code>mRightPart</code> This contains the right part of the EIN.
        /// </summary>
        protected internal string mRightPart;

        /// <summary>
        /// Default class constructor.
        /// </summary>
        public SpcfEin()
        {
            // Both parts start empty. IsEmpty tests only the left part, and every setter fills
            // both parts together.
            mLeftPart = "";
            mRightPart = "";
        }
	
        /// <summary>
        /// Class constructor.  Sets all class members to the input parameters.
        /// </summary>
        /// <param name="leftPart"> the left part of the EIN
        /// </param>
        /// <param name="rightPart"> the right part of the EIN
        /// </param>
        public SpcfEin(string leftPart, string rightPart)
        {
            // Validation happens in SetEin. Construction throws unless the left part is 2 digits
            // and the right part is 7 digits.
            SetEin(leftPart, rightPart);
        }
	
        /// <summary>
        /// Class constructor.  Extracts the left and right parts from
        /// the given string to set class members.
        /// </summary>
        /// <param name="einString"> string of 9 digits or of the form LL-RRRRRRR
        /// </param>
        public SpcfEin(string einString)
        {
            // Routed through the Ein setter, which accepts either "123456789" or "12-3456789".
            Ein = einString;
        }

        /// <summary>
        /// Method to validate the input string part, based on the given
        /// length and validation type.
        /// </summary>
        /// <param name="stringPart"> String to be validated
        /// </param>
        /// <param name="length"> Valid length of string part
        /// </param>
        /// <param name="message"> Type of string to use in exception message
        /// </param>
        private static void ValidateStringPart(string stringPart, int length, string message)
        {
            // The length is checked before the characters, so a wrong length is reported before
            // any non-digit.
            ValidateStringLength(stringPart, length, message);
            Utilities.ValidateAllDigits(stringPart, message);
        }
		
        /// <summary>
        /// Method to validate the length of the string part, based on the
        /// given length and validation type.
        /// </summary>
        /// <param name="stringPart"> String to be validated
        /// </param>
        /// <param name="length"> Valid length of string part
        /// </param>
        /// <param name="message"> Type of string to use in exception message
        /// </param>
        private static void ValidateStringLength(string stringPart, int length, string message)
        {
            // The null check comes first so the length check never sees a null.
            Utilities.ValidateNotNull(stringPart, message);
            Utilities.ValidateStringLength(stringPart, length, message);
        }

        /// <summary>
        /// Calls formatting and verification functions to deal with an
        /// EIN passed in, which is all digits.
        /// </summary>
        /// <param name="einString"> String, which is meant to be an EIN with all digits
        /// </param>
        private void DoSetAllDigitEin(string einString)
        {
            // Nine digits split as 2 + 7. For example, "123456789" becomes left "12" and right
            // "3456789".
            ValidateStringPart(einString, 9, "einString");
            mLeftPart = einString.Substring(0, 2);
            mRightPart = einString.Substring(2, 7);
        }
	
        /// <summary>
        /// Calls formatting and verification functions to deal with an
        /// EIN passed in, which has a hyphen at position 2.
        /// </summary>
        /// <param name="hyphenatedEin"> String, with a hyphen delimited EIN
        /// </param>
        private void DoSetHyphenatedEin(string hyphenatedEin)
        {
            // The length is checked first so reading index 2 is always in range.
            ValidateStringLength(hyphenatedEin, 10, "hyphenatedEin");
            // The hyphen must be the third character. Utilities.IsHyphen decides which characters
            // count as a hyphen.
            if (!Utilities.IsHyphen(hyphenatedEin[2]))
                throw new SpcfIllegalArgumentException();
            SpcfString newHyf = mFactory.CreateString(hyphenatedEin);
            // With the hyphen removed, exactly nine characters remain, and they go through the
            // same all-digit path. "12-3456789" becomes "123456789".
            newHyf.DeleteCharAt(2);
            DoSetAllDigitEin(newHyf.ToString());
        }

        /// <summary>
        /// Sets class members with the input parameters.  Performs validation 
        /// checks on the EIN parts first.
        /// </summary>
        /// <param name="leftPart"> the left part of the EIN
        /// </param>
        /// <param name="rightPart"> the right part of the EIN
        /// </param>
        public void SetEin(string leftPart, string rightPart)
        {
            // Both parts are validated before either is assigned, so a bad right part leaves the
            // current value unchanged.
            ValidateStringPart(leftPart, 2, "leftPart");
            ValidateStringPart(rightPart, 7, "rightPart");
            mLeftPart = string.Copy(leftPart);
            mRightPart = string.Copy(rightPart);
        }

        /// <summary>
        /// Used to determine if the EIN is empty.
        /// </summary>
        /// <returns> <code>true</code> if the EIN is empty and
        /// <code>false</code> otherwise.
        /// </returns>
        public bool IsEmpty()
        {
            // Only the left part is tested. The setters always assign both parts together, and the
            // default constructor clears both.
            if (mLeftPart.Length == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the hash code of the string representation of this EIN.
        /// </summary>
        /// <returns> the hash code for this EIN
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the same text Equals compares, so equal EINs hash alike.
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
            // A null argument throws, and any object that is not an EIN throws a class-cast
            // exception.
            Utilities.ValidateNotNull(o, "Object o");
            if (o is SpcfEin)
            {
                string myEin = ToString();
                string oEin = o.ToString();
                return SpcfString.CompareStrings(myEin, oEin);
            }
            else
                throw new SpcfClassCastException();
        }

        /// <summary>
        /// Returns a string representation of this EIN.
        /// </summary>
        /// <returns> a formatted string representation of this EIN, which is
        /// the concatenation of "LEFT-RIGHT", where an empty part is
        /// replaced by blanks.
        /// </returns>
        public override System.String ToString()
        {
            SpcfString ein = mFactory.CreateString();
            // Empty parts are filled with spaces so the text always has the LL-RRRRRRR shape. An
            // empty EIN formats as 2 spaces, a dash and 7 spaces, which is 10 characters.
            if (this.mLeftPart.Length == 0)
                ein.Append(blankLeftPart);
            else
                ein.Append(this.mLeftPart);
            ein.Append('-');
            if (this.mRightPart.Length == 0)
                ein.Append(blankRightPart);
            else
                ein.Append(this.mRightPart);
            return ein.ToString();
        }
	
        /// <summary>
        /// Overridden function.  Determines if the specified object is "equal to" 
        /// the calling object by comparing the corresponding string
        /// representations.
        /// </summary>
        /// <param name="val"> the object to compare to the calling object
        /// </param>
        /// <returns> true if the objects are equal to one another
        /// </returns>
        public override bool Equals(object val)
        {
            // EINs are equal when their formatted text matches, so all empty EINs are equal to one
            // another.
            if (val == null)
                return false;
            else if (val is SpcfEin)
            {
                string oEin = val.ToString();
                string myEin = this.ToString();
                return (oEin.Equals(myEin));
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the left part of the EIN
        /// </summary>
        /// <returns> a String representing leftPart of this object
        /// </returns>
        public string LeftPart
        {
            get{return mLeftPart;}
        }

        /// <summary>
        /// Gets the right part of the EIN
        /// </summary>
        /// <returns> a String representing rightPart of this object
        /// </returns>
        public string RightPart
        {
            get{return mRightPart;}
        }

        /// <summary>
        /// Gets the EIN in the all digit form, or an empty string if the EIN is empty.
        /// </summary>
        public string AllDigitEin
        {
            get
            {
                // An empty EIN returns "" rather than the space-padded form that ToString gives.
                if (IsEmpty())
                    return "";
                else
                {
                    // The result is the two parts joined with no separator, giving 9 digits.
                    SpcfString ein = mFactory.CreateString(mLeftPart);
                    ein.Append(mRightPart);
                    return ein.ToString();
                }
            }
        }
	
        /// <summary>
        /// Gets the EIN in the hyphenated form, or an empty string if the EIN is empty.
        /// </summary>
        public string HyphenatedEin
        {
            get
            {
                // An empty EIN returns "". Otherwise the result is ToString, so the hyphen is
                // always the third character.
                if (IsEmpty())
                    return "";
                else
                    return ToString();
            }
        }
	
        /// <summary>
        /// Sets the EIN, given all digit or hyphenated EIN.
        /// </summary>
        public string Ein
        {
            set
            {
                // Exactly 9 characters take the all-digit path. Every other length, and null, goes
                // to the hyphenated path, where a null fails the not-null check.
                if (value != null && value.Length == 9)
                    DoSetAllDigitEin(value);
                else
                    DoSetHyphenatedEin(value);
            }
        }
	}
}
