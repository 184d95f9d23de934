namespace Intuit.Spc.Foundations.Portability
{
	/// <summary>
	/// The base of enumerations whose members are identified by an int.
	/// </summary>
	public abstract class SpcfIdentifierEnum
	{
		/// <summary>
		/// The id of this member.
		/// </summary>
		protected readonly int mId;

		/// <summary>
		/// Creates a member with its id.
		/// </summary>
		/// <param name="id">the id of the member</param>
		protected SpcfIdentifierEnum(int id)
		{
			mId = id;
		}
	}
}
