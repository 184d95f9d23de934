/*
 * Checks that SpcfEin and SpcfSsn read a number with or without hyphens into the same value, write
 * it back in both forms, and reject text of the wrong shape or, for an SSN, any all-zero part.
 */
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Primary;
using Xunit;

namespace Primary.Tests
{
	public class EinSsnTests
	{
		[Fact]
		public void HyphenatedAndAllDigitEinAreTheSame()
		{
			SpcfEin hyphenated = new SpcfEin("12-3456789");
			SpcfEin allDigits = new SpcfEin("123456789");

			Assert.Equal(hyphenated, allDigits);
			Assert.Equal("123456789", hyphenated.AllDigitEin);
			Assert.Equal("12-3456789", allDigits.HyphenatedEin);
		}

		[Fact]
		public void HyphenatedAndAllDigitSsnAreTheSame()
		{
			SpcfSsn hyphenated = new SpcfSsn("123-45-6789");
			SpcfSsn allDigits = new SpcfSsn("123456789");

			Assert.Equal(hyphenated, allDigits);
			Assert.Equal("123456789", hyphenated.AllDigitSsn);
			Assert.Equal("123-45-6789", allDigits.HyphenatedSsn);
		}

		/// <summary>
		/// Rejected: a hyphen after the third digit, eight digits, and a letter.
		/// </summary>
		[Theory]
		[InlineData("123-456789")]
		[InlineData("12345678")]
		[InlineData("12345678a")]
		public void MalformedEinIsRejected(string ein)
		{
			Assert.Throws<SpcfIllegalArgumentException>(() => new SpcfEin(ein));
		}

		/// <summary>
		/// An SSN needs its hyphens after digits three and five, nine digits in all, and a nonzero
		/// first group.
		/// </summary>
		[Theory]
		[InlineData("12-345-6789")]
		[InlineData("123-456-789")]
		[InlineData("1234567890")]
		[InlineData("12345678a")]
		[InlineData("000456789")]
		public void MalformedSsnIsRejected(string ssn)
		{
			Assert.Throws<SpcfIllegalArgumentException>(() => new SpcfSsn(ssn));
		}

		[Theory]
		[InlineData("000", "45", "6789")]
		[InlineData("123", "00", "6789")]
		[InlineData("123", "45", "0000")]
		public void SsnWithAnAllZeroPartIsRejected(string left, string middle, string right)
		{
			Assert.Throws<SpcfIllegalArgumentException>(() => new SpcfSsn(left, middle, right));
		}

		[Fact]
		public void EmptyValuesAreWrittenAsBlanks()
		{
			// An empty value writes spaces where digits go and keeps the hyphens, but its
			// hyphenated and all-digit properties are empty.
			Assert.Equal("  -       ", new SpcfEin().ToString());
			Assert.Equal("", new SpcfEin().HyphenatedEin);
			Assert.Equal("   -  -    ", new SpcfSsn().ToString());
			Assert.Equal("", new SpcfSsn().AllDigitSsn);
		}
	}
}
