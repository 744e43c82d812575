/*
 * Supplies one lazily created instance that wraps an empty MemoryStream and calls WW on it during
 * construction.
 */
using System.IO;

namespace Rebex.IO.Compression {
	internal class ClosedStream : DG {
		private static ClosedStream _singleton;

		private ClosedStream()
			: base(new MemoryStream()) {
			this.WW();
		}

		public static ClosedStream SingletonStream {
			get {
				if (ClosedStream._singleton == null) {
					ClosedStream._singleton = new ClosedStream();
				}

				return ClosedStream._singleton;
			}
		}
	}
}
