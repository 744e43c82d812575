/*
 * Declares a wrapper with no members of its own that passes the query, base enumerator, filter and
 * optional read options (null when omitted) unchanged to EnumerationWrapperBase.
 */
using System.Collections;
using System.Collections.Generic;

namespace StreamEnumeration {
	internal class EnumerationWrapper : EnumerationWrapperBase, IFileSystemQuery, IFileSystemNode, IEnumerable<IFileSystemNode>, IEnumerable {
		// Constructs a new enumeration wrapper
		public EnumerationWrapper(IFileSystemQuery query, IBaseEnumerator baseEnumerator, IFileSystemNode filter, ReadOptions readOptions = null) :
			base(query, baseEnumerator, filter, readOptions) {
		}
	}
}
