/*
 * Checks SpcfAddress's constructor and SetAddress rules on state, postal code and country for US
 * and Canadian addresses, the exact messages of rejections, and how ToString, Equals, GetHashCode
 * and CompareTo treat the text. Each test builds its own addresses, so nothing is shared between
 * them.
 */
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Primary;
using Xunit;

namespace Primary.Tests
{
	public class AddressTests
	{
		[Fact]
		public void UsAndCanadianAddressesAreAcceptedAndWrittenWithLabels()
		{
			SpcfAddress us = new SpcfAddress("1 Main St", "Suite 2", null, "Springfield", "IL", "62701-1234", "US");
			SpcfAddress ca = new SpcfAddress("2 King St", null, null, "Toronto", "ON", "M5H 2N2", "CA");

			// A missing optional line is written as an empty value after its label.
			Assert.Equal("address1=1 Main St, address2=Suite 2, address3=, city=Springfield, stateProvince=IL, postalCode=62701-1234, country=US", us.ToString());
			Assert.Equal("address1=2 King St, address2=, address3=, city=Toronto, stateProvince=ON, postalCode=M5H 2N2, country=CA", ca.ToString());
		}

		/// <summary>
		/// Each row breaks one rule of an otherwise valid address, and its fragment names that
		/// rule; IL is accepted as a US state but fails as a province of CA.
		/// </summary>
		[Theory]
		[InlineData("ZZ", "62701", "US", "Invalid state value.")]
		[InlineData("IL", "62701", "CA", "Invalid province value.")]
		[InlineData("IL", "6270", "US", "5 or 10 characters")]
		[InlineData("IL", "62701 1234", "US", "missing a dash")]
		[InlineData("IL", "6270A", "US", "must be 5 digits")]
		[InlineData("ON", "M5H2N2", "CA", "7 characters")]
		[InlineData("ON", "5MH 2N2", "CA", "LNL NLN")]
		[InlineData("IL", "62701", "USA", "2 characters")]
		[InlineData("IL", "62701", "U1", "alphabetic")]
		public void InvalidStatePostalCodeOrCountryIsRejected(string state, string postalCode, string country, string message)
		{
			SpcfIllegalArgumentException e = Assert.Throws<SpcfIllegalArgumentException>(
				() => new SpcfAddress("1 Main St", null, null, "Springfield", state, postalCode, country));
			Assert.Contains(message, e.Message);
		}

		[Fact]
		public void NullLineOneOrCityIsRejected()
		{
			// The message is the field name followed by "cannot be null".
			Assert.Equal("address cannot be null", Assert.Throws<SpcfNullPointerException>(
				() => new SpcfAddress(null, null, null, "Springfield", "IL", "62701", "US")).Message);
			Assert.Equal("city cannot be null", Assert.Throws<SpcfNullPointerException>(
				() => new SpcfAddress("1 Main St", null, null, null, "IL", "62701", "US")).Message);
		}

		[Fact]
		public void FailedSetAddressKeepsTheOldValues()
		{
			SpcfAddress address = new SpcfAddress("1 Main St", null, null, "Springfield", "IL", "62701", "US");
			string before = address.ToString();

			// The rejected call must leave every field as it was, so no field may take a new value
			// unless all of them pass.
			Assert.Throws<SpcfIllegalArgumentException>(
				() => address.SetAddress("9 Elm St", null, null, "Chicago", "ZZ", "60601", "US"));
			Assert.Equal(before, address.ToString());
		}

		[Fact]
		public void OtherCountrySkipsStateAndPostalChecks()
		{
			// For a country other than US or CA the state and postal code are kept as given.
			SpcfAddress address = new SpcfAddress("1 High St", null, null, "London", "ZZ", "SW1A 1AA", "GB");

			Assert.Equal("ZZ", address.StateProvince);
			Assert.Equal("SW1A 1AA", address.PostalCode);
		}

		[Fact]
		public void OrderingAndEqualityFollowTheText()
		{
			SpcfAddress a = new SpcfAddress("1 Main St", null, null, "Springfield", "IL", "62701", "US");
			// An empty address2 counts the same as a null one for all three checks, while a change
			// of letter case alone makes the addresses differ.
			SpcfAddress same = new SpcfAddress("1 Main St", "", null, "Springfield", "IL", "62701", "US");
			SpcfAddress upper = new SpcfAddress("1 Main St", null, null, "SPRINGFIELD", "IL", "62701", "US");

			Assert.True(a.Equals(same));
			Assert.Equal(a.GetHashCode(), same.GetHashCode());
			Assert.Equal(0, a.CompareTo(same));
			Assert.False(a.Equals(upper));
			// Ordinal order: upper-case letters sort before lower-case ones.
			Assert.True(upper.CompareTo(a) < 0);
			Assert.True(a.CompareTo(upper) > 0);
			// An argument that is not an SpcfAddress throws rather than being ordered.
			Assert.Throws<SpcfClassCastException>(() => a.CompareTo("1 Main St"));
		}
	}
}
