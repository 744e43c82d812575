/*
 * Declares a quyot node that can also be enumerated as a sequence of quyot items.
 */
namespace pwpwv
{
	using qayeq;
	using pwpwv;
	using System.Collections.Generic;

	class DirectoryNode : ldheo, xrrhr, quyot, IEnumerable<quyot>
	{
		/// <summary>
		/// Passes every argument unchanged to the ldheo base, with settings left null when omitted.
		/// </summary>
		public DirectoryNode(xrrhr parent, llnmh provider, quyot item, pkxax settings = null)
		    : base(parent, provider, item, settings)
		{
		}

	}
}
