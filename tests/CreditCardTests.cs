/*
 * Checks SpcfCreditCard's rules for each card type constant: the digit count and leading digits a
 * number must have, its check digit, the expiry month and year, and the text that ToString writes.
 * Every rejection is an SpcfIllegalArgumentException, and the message fragments tell which rule
 * failed.
 */
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Primary;
using Xunit;

namespace Primary.Tests
{
	public class CreditCardTests
	{
		[Fact]
		public void ValidVisaIsAcceptedAndWrongCheckDigitIsRejected()
		{
			SpcfCreditCard card = new SpcfCreditCard(SpcfCreditCard.VisaType, "4111111111111111", "01", "2030");

			// ToString writes the type name, the number as given and the expiry as month/year.
			Assert.Equal("type=Visa, number=4111111111111111, expirationDate=01/2030", card.ToString());
			// Changing only the last digit of the accepted number fails the check digit while the
			// length and prefix still pass.
			SpcfIllegalArgumentException e = Assert.Throws<SpcfIllegalArgumentException>(
				() => new SpcfCreditCard(SpcfCreditCard.VisaType, "4111111111111112", "01", "2030"));
			Assert.Contains("check digit", e.Message);
		}

		/// <summary>
		/// JcbType is accepted both at 15 digits and at 16, each length with its own leading
		/// digits.
		/// </summary>
		[Theory]
		[InlineData(SpcfCreditCard.VisaType, "4000000000006")]
		[InlineData(SpcfCreditCard.MasterCardType, "5500000000000004")]
		[InlineData(SpcfCreditCard.AmericanExpressType, "340000000000009")]
		[InlineData(SpcfCreditCard.DinersClubType, "30000000000004")]
		[InlineData(SpcfCreditCard.CarteBlancheType, "38000000000006")]
		[InlineData(SpcfCreditCard.DiscoverType, "6011000000000004")]
		[InlineData(SpcfCreditCard.JcbType, "180000000000002")]
		[InlineData(SpcfCreditCard.JcbType, "3000000000000004")]
		// enRoute numbers skip the check digit: this one fails it.
		[InlineData(SpcfCreditCard.EnrouteType, "201400000000000")]
		public void NumberOfTheRightLengthAndPrefixIsAccepted(string type, string number)
		{
			SpcfCreditCard card = new SpcfCreditCard(type, number, "12", "2030");

			Assert.Equal(number, card.CreditCardNumber);
		}

		/// <summary>
		/// Each row fails either the length, whose message gives the lengths allowed, or the
		/// leading digits at an allowed length; for JcbType, leading 30 passes at 16 digits but not
		/// at 15.
		/// </summary>
		[Theory]
		[InlineData(SpcfCreditCard.VisaType, "400000000000000", "13 or 16 digits")]
		[InlineData(SpcfCreditCard.VisaType, "5000000000000009", "Invalid prefix")]
		[InlineData(SpcfCreditCard.MasterCardType, "510000000000003", "16 digits")]
		[InlineData(SpcfCreditCard.MasterCardType, "5600000000000003", "Invalid prefix")]
		[InlineData(SpcfCreditCard.AmericanExpressType, "3700000000000007", "15 digits")]
		[InlineData(SpcfCreditCard.AmericanExpressType, "350000000000006", "Invalid prefix")]
		[InlineData(SpcfCreditCard.DinersClubType, "360000000000004", "14 digits")]
		[InlineData(SpcfCreditCard.CarteBlancheType, "30600000000001", "Invalid prefix")]
		[InlineData(SpcfCreditCard.DiscoverType, "601100000000001", "16 digits")]
		[InlineData(SpcfCreditCard.DiscoverType, "6012000000000003", "Invalid prefix")]
		[InlineData(SpcfCreditCard.EnrouteType, "2149000000000008", "15 digits")]
		[InlineData(SpcfCreditCard.EnrouteType, "201500000000006", "Invalid prefix")]
		[InlineData(SpcfCreditCard.JcbType, "30000000000004", "15 or 16 digits")]
		[InlineData(SpcfCreditCard.JcbType, "300000000000007", "Invalid prefix")]
		[InlineData(SpcfCreditCard.JcbType, "2131000000000008", "Invalid prefix")]
		public void WrongLengthOrPrefixIsRejected(string type, string number, string message)
		{
			SpcfIllegalArgumentException e = Assert.Throws<SpcfIllegalArgumentException>(
				() => new SpcfCreditCard(type, number, "12", "2030"));
			Assert.Contains(message, e.Message);
		}

		/// <summary>
		/// The number here is valid, so only the type or the expiry can fail: an unknown type name,
		/// a month outside 01 to 12, or a year that is not four digits.
		/// </summary>
		[Theory]
		[InlineData("Amex", "01", "2030")]
		[InlineData(SpcfCreditCard.VisaType, "00", "2030")]
		[InlineData(SpcfCreditCard.VisaType, "13", "2030")]
		// Full-width digits pass the digit check, so the month's range decides.
		[InlineData(SpcfCreditCard.VisaType, "１３", "2030")]
		[InlineData(SpcfCreditCard.VisaType, "01", "203")]
		public void UnknownTypeOrBadExpiryIsRejected(string type, string month, string year)
		{
			Assert.Throws<SpcfIllegalArgumentException>(
				() => new SpcfCreditCard(type, "4111111111111111", month, year));
		}
	}
}
