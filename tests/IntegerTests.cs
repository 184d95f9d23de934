/*
 * Checks SpcfInteger parsing in radix 2, 8, 10 and 16, and its CompareTo. Each parse failure is
 * wrapped in an SpcfNumberFormatException whose inner exception tells a bad digit from an
 * out-of-range value.
 */
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Primary;
using Xunit;

namespace Primary.Tests
{
	public class IntegerTests
	{
		[Fact]
		public void ParsesHexAndBinaryAndComparesValues()
		{
			Assert.Equal(255, SpcfInteger.ParseInt("FF", 16));
			Assert.Equal(5, SpcfInteger.ParseInt("101", 2));
			Assert.Equal(-1, SpcfInteger.ValueOf("7").CompareTo(SpcfInteger.ValueOf("8")));
			// Octal 10 is 8, so it compares equal to decimal 8.
			Assert.Equal(0, SpcfInteger.ValueOf("10", 8).CompareTo((object)SpcfInteger.ValueOf("8")));
		}

		[Fact]
		public void RejectsOtherRadixAndTextThatIsNoNumberOrOutOfRange()
		{
			Assert.Throws<SpcfNumberFormatException>(() => SpcfInteger.ParseInt("12", 3));
			Assert.IsType<System.FormatException>(
				Assert.Throws<SpcfNumberFormatException>(() => SpcfInteger.ParseInt("12x", 10)).InnerException);
			Assert.IsType<System.OverflowException>(
				Assert.Throws<SpcfNumberFormatException>(() => SpcfInteger.ParseInt("2147483648")).InnerException);
		}

		[Fact]
		public void AllBitsSetInHexIsMinusOne()
		{
			// Eight hex F digits are read as the 32 bits of an int, giving -1 rather than an
			// overflow, unlike decimal 2147483648.
			Assert.Equal(-1, SpcfInteger.ParseInt("FFFFFFFF", 16));
		}

		[Fact]
		public void CompareToRejectsAnotherType()
		{
			Assert.Throws<SpcfClassCastException>(() => new SpcfInteger(5).CompareTo((object)5));
		}
	}
}
