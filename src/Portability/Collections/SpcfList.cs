using System.Collections.Generic;

namespace Intuit.Spc.Foundations.Portability.Collections
{
	/// <summary>
	/// A list of objects.
	/// </summary>
	public class SpcfList
	{
		private List<object> mItems = new List<object>();

		/// <summary>
		/// Adds an object to the end of the list.
		/// </summary>
		/// <param name="o">the object to add</param>
		public void Add(object o)
		{
			mItems.Add(o);
		}

		/// <summary>
		/// Tells whether the list holds an object that Equals the given one.
		/// </summary>
		/// <param name="o">the object to look for</param>
		/// <returns>true if an equal object is in the list</returns>
		public bool Contains(object o)
		{
			return mItems.Contains(o);
		}
	}
}
