/*
 * Declares an entry type whose constructor only forwards to its base class, which must also supply
 * the enumeration over djwfu items.
 */
using System.Collections;
using System.Collections.Generic;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace tuyxp
{
	class ProviderDirectoryEntry : zaotm, srkqv, djwfu, IEnumerable<djwfu>, IEnumerable
	{
		/// <summary>
		/// Columns defaults to null when omitted, and every argument is passed unchanged to the
		/// base constructor.
		/// </summary>
		public ProviderDirectoryEntry(srkqv provider, lhlvr path, djwfu entry, byprb columns = null) : base(provider, path, entry, columns)
		{
		}
	}
}
