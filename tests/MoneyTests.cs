/*
 * Checks that SpcfMoney holds amounts at two decimal places rounded half away from zero, that its
 * arithmetic returns money at that scale, and how it compares, hashes and takes midpoints.
 * Decimals from SpcfDecimal.CreateInstance keep the scale of their text, which is what sets them
 * apart from money in the equality tests.
 */
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Portability.Util;
using Intuit.Spc.Foundations.Primary;
using Xunit;

namespace Primary.Tests
{
	public class MoneyTests
	{
		[Fact]
		public void AddsMultipliesAndDividesAtTwoPlaces()
		{
			// 19.99 + 0.02 is 20.01; 19.99 × 0.0825 is 1.649175, which rounds to 1.65; 10.00 / 3
			// rounds to 3.33.
			SpcfDecimal sum = new SpcfMoney("19.99").Add(new SpcfMoney("0.02"));
			SpcfDecimal tax = new SpcfMoney("19.99").Multiply(SpcfDecimal.CreateInstance("0.0825"));
			SpcfDecimal third = new SpcfMoney("10.00").Divide(SpcfDecimal.CreateInstance("3"),
				2, SpcfDecimal.SpcfRoundingType.AwayFromZero);

			Assert.IsType<SpcfMoney>(sum);
			Assert.Equal("20.01", sum.ToString());
			Assert.Equal("1.65", tax.ToString());
			Assert.Equal("3.33", third.ToString());
		}

		[Fact]
		public void RoundsHalfAwayFromZeroToTwoPlaces()
		{
			// 10.005 lies halfway and rounds up to 10.01; 1.5 is padded to 1.50.
			Assert.Equal("10.01", new SpcfMoney("10.005").ToString());
			Assert.Equal("1.50", new SpcfMoney("1.5").ToString());
		}

		[Fact]
		public void MultiplyOrDivideAtAnotherScaleIsRejected()
		{
			SpcfMoney money = new SpcfMoney("10.00");
			SpcfDecimal three = SpcfDecimal.CreateInstance("3");

			// Money stays at two places, so asking for any other result scale throws.
			Assert.Throws<SpcfIllegalArgumentException>(
				() => money.Multiply(three, 3, SpcfDecimal.SpcfRoundingType.AwayFromZero));
			Assert.Throws<SpcfIllegalArgumentException>(
				() => money.Divide(three, 3, SpcfDecimal.SpcfRoundingType.AwayFromZero));
		}

		[Fact]
		public void SetScaleTwoKeepsTheMoneyAndAnotherScaleGivesAPlainDecimal()
		{
			SpcfMoney money = new SpcfMoney("10.00");
			SpcfDecimal fourPlaces = money.SetScale(4);

			// SetScale(2) hands back the same instance, while any other scale gives a plain
			// decimal.
			Assert.Same(money, money.SetScale(2));
			Assert.IsNotType<SpcfMoney>(fourPlaces);
			Assert.Equal("10.0000", fourPlaces.ToString());
			Assert.Equal("10.0", money.SetScale(1, SpcfDecimal.SpcfRoundingType.ToEven).ToString());
		}

		[Fact]
		public void EqualityNeedsEqualValueAndScale()
		{
			SpcfMoney money = new SpcfMoney("1.50");

			// Both are stored as 1.50, so they are equal; a plain 1.5 keeps scale 1 and differs.
			Assert.Equal(money, new SpcfMoney("1.5"));
			Assert.Equal(money.GetHashCode(), new SpcfMoney("1.5").GetHashCode());
			Assert.True(money.Equals(SpcfDecimal.CreateInstance("1.50")));
			Assert.False(money.Equals(SpcfDecimal.CreateInstance("1.5")));
			Assert.False(money.Equals(new SpcfMoney("1.51")));
		}

		[Fact]
		public void CompareToOrdersByValueAndRejectsAnotherType()
		{
			SpcfMoney money = new SpcfMoney("1.50");

			Assert.Equal(-1, money.CompareTo(new SpcfMoney("2.00")));
			Assert.Equal(1, money.CompareTo((object)new SpcfMoney("-2.00")));
			Assert.Equal(0, money.CompareTo(SpcfDecimal.CreateInstance("1.5")));
			Assert.Throws<SpcfClassCastException>(() => money.CompareTo((object)"1.50"));
			Assert.Throws<SpcfNullPointerException>(() => money.CompareTo((object)null));
		}

		[Fact]
		public void MidPointLiesHalfwayThroughTheInterval()
		{
			// 1234.56 / 50 floors to 24, 24 × 50 = 1200, and adding 25 gives 1225; -10 / 50 floors
			// to -1, so the result is -50 + 25 = -25.
			Assert.Equal("1225.00", new SpcfMoney("1234.56").MidPoint(50).ToString());
			Assert.Equal("1225.00", new SpcfMoney("1200").MidPoint(50).ToString());
			Assert.Equal("-25.00", new SpcfMoney("-10").MidPoint(50).ToString());
		}

		[Fact]
		public void TextThatIsNoNumberIsRejected()
		{
			Assert.Throws<SpcfNumberFormatException>(() => new SpcfMoney("abc"));
			Assert.Throws<SpcfNullPointerException>(() => new SpcfMoney((string)null));
		}
	}
}
