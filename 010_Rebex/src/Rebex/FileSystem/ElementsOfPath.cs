/*
 * Declares an internal path container whose only member is a constructor that passes its arguments
 * unchanged to PathElementsBase.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Rebex.FileSystem
{
	internal class ElementsOfPath : PathElementsBase, IPathContainer, IPathElement, System.Collections.Generic.IEnumerable<IPathElement>, System.Collections.IEnumerable
	{
		/// <summary>
		/// When options is omitted, the base constructor receives null for it.
		/// </summary>
		public ElementsOfPath(IPathContainer parent, IPathSource source, IPathElement element, PathOptions options = null)
			: base(parent, source, element, options)
		{
		}
	}
}
