/*
 * Sealed xjexx over a stream with base flag false; nvvhj exposes csefu publicly.
 */
using System.IO;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	sealed class qrpzd : xjexx {

		public qrpzd(Stream stream)
			: base(stream, false) {
		}

		public void nvvhj() {
			base.csefu();
		}

	}

}
