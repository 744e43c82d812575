/*
 * Defines a kwruf subclass whose constructor adds nothing beyond passing arguments to the base.
 */
namespace kweew
{
	internal class tvrhh : kwruf, jqulk, ohjay
	{
		/// <summary>
		/// An omitted options argument reaches the base constructor as null.
		/// </summary>
		public tvrhh(jqulk owner, ibcaa path, ohjay parent, feole options = null)
			: base(owner, path, parent, options)
		{
		}
	}
}
