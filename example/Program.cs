using System;
using Intuit.Spc.Foundations.Portability;
using Intuit.Spc.Foundations.Primary;

namespace Example
{
	/// <summary>
	/// Builds one value of each type from text, as a caller would, and prints it.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Prints the text form of each value, then the message of one rejected input.
		/// </summary>
		public static void Main()
		{
			Console.WriteLine(new SpcfAddress("100 Main St", null, null, "Springfield", "IL", "62701-1234", "US"));
			Console.WriteLine(new SpcfCreditCard(SpcfCreditCard.VisaType, "4111111111111111", "01", "2030"));
			Console.WriteLine(new SpcfEin("123456789").HyphenatedEin);
			Console.WriteLine(new SpcfSsn("123456789").HyphenatedSsn);
			Console.WriteLine(new SpcfPhone("1", "555", "123", "4567", null));
			Console.WriteLine(SpcfInteger.ValueOf("FF", 16));
			Console.WriteLine(new SpcfMoney("19.99").Add(new SpcfMoney("0.02")));
			try
			{
				new SpcfAddress("100 Main St", null, null, "Springfield", "ZZ", "62701", "US");
			}
			catch (SpcfIllegalArgumentException e)
			{
				Console.WriteLine("Rejected: " + e.Message);
			}
		}
	}
}
