/*
 * Defines a directory node whose behavior comes entirely from its base class.
 */
namespace isowr
{
	internal class DirectoryNode : tohme, aymrf, ppyup, System.Collections.Generic.IEnumerable<ppyup>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Omitted options are forwarded to the base as null.
		/// </summary>
		public DirectoryNode(aymrf parent, fqcim provider, ppyup innerNode, dmzee options = null)
		: base(parent, provider, innerNode, options)
		{
		}
	}
}
