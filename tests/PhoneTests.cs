/*
 * Checks that SpcfPhone keeps its five parts, prints them in a fixed order in ToString, and
 * rejects bad input in its constructor. Region and exchange are required, the other parts may be
 * null, and each part must be digits of an accepted length.
 */
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Primary;
using Xunit;

namespace Primary.Tests
{
	public class PhoneTests
	{
		[Fact]
		public void FullPhoneAndRegionWithExchangeAreWritten()
		{
			SpcfPhone full = new SpcfPhone("1", "555", "123", "4567", "89");
			// Country, area code and extension may be null; ToString then leaves their values
			// empty.
			SpcfPhone local = new SpcfPhone(null, null, "123", "4567", null);

			Assert.Equal("country=1, areaCode=555, region=123, exchange=4567, extension=89", full.ToString());
			Assert.Equal("country=, areaCode=, region=123, exchange=4567, extension=", local.ToString());
		}

		[Fact]
		public void NullRegionOrExchangeIsRejected()
		{
			Assert.Equal("Region cannot be null", Assert.Throws<SpcfNullPointerException>(
				() => new SpcfPhone("1", "555", null, "4567", null)).Message);
			Assert.Equal("Exchange cannot be null", Assert.Throws<SpcfNullPointerException>(
				() => new SpcfPhone("1", "555", "123", null, null)).Message);
		}

		/// <summary>
		/// Each row breaks one part, by a non-digit or by a length such as a two-digit area code,
		/// four-digit region or three-digit exchange.
		/// </summary>
		[Theory]
		[InlineData("1a", "555", "123", "4567", "89")]
		[InlineData("1", "55", "123", "4567", "89")]
		[InlineData("1", "55a", "123", "4567", "89")]
		[InlineData("1", "555", "1234", "4567", "89")]
		[InlineData("1", "555", "12a", "4567", "89")]
		[InlineData("1", "555", "123", "456", "89")]
		[InlineData("1", "555", "123", "456a", "89")]
		[InlineData("1", "555", "123", "4567", "8a")]
		public void PartOfWrongLengthOrWithNonDigitIsRejected(string country, string areaCode, string region, string exchange, string extension)
		{
			Assert.Throws<SpcfIllegalArgumentException>(
				() => new SpcfPhone(country, areaCode, region, exchange, extension));
		}
	}
}
