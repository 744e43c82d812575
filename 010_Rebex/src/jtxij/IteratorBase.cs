/*
 * Declares an internal class, enumerable over jtgld items, that adds no members of its own and
 * takes its behavior from its base type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Rebex.Compatibility;
using Rebex.Diagnostics;
using Rebex.FileSystem;
using Rebex.Security;

namespace jtxij
{
	internal class IteratorBase : rhiov, rdqpb, jtgld, IEnumerable<jtgld>
	{
		/// <summary>
		/// Passes every argument unchanged to the base constructor; lockAttribute is null when the
		/// caller leaves it out.
		/// </summary>
		public IteratorBase(rdqpb fileSystem, hieye directory, jtgld parentDirectory, ykfzx lockAttribute = null)
			: base(fileSystem, directory, parentDirectory, lockAttribute)
		{
		}
	}
}
