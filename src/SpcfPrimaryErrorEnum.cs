using Intuit.Spc.Foundations.Portability;

namespace Intuit.Spc.Foundations.Primary
{
	/// <summary>
	/// Primary Onion Specific Errors
	/// </summary>
	public class SpcfPrimaryErrorEnum : SpcfIdentifierEnum
	{
        /// <summary>
        /// Create a new instance of the enum.
        /// This constructor is private because no one else needs to 
        /// construct this.  They should just use GetInstance().
        /// </summary>
        private SpcfPrimaryErrorEnum(int id): base(id) 
        {}

        /// <summary>An example of an Alpha Level Internal Error. This should never be used in the library.</summary>
		protected static readonly SpcfPrimaryErrorEnum Example = new SpcfPrimaryErrorEnum(-1);
	}
}
