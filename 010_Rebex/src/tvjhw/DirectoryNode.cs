/*
 * A node type enumerable as lbngu items, with all members supplied by the base yunzd.
 */
using System.Collections.Generic;

namespace tvjhw
{
	internal class DirectoryNode
		: yunzd
		, krbtm
		, lbngu
		, System.Collections.Generic.IEnumerable<lbngu>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Forwards every argument unchanged to yunzd; settings is null when omitted.
		/// </summary>
		public DirectoryNode(krbtm owner, pqjre data, lbngu parent, kqvbn settings = null)
			: base(owner, data, parent, settings)
		{
		}
	}
}
