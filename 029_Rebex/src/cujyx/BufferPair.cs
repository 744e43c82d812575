/*
 * Pairs two byte jbbid values, a checked primary and an unchecked secondary, which are set once in
 * the constructor; static properties supply defaults cast from sscxn fields.
 */
using System;
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Net;
using Rebex.IO;
using Rebex.IO.Compression;


namespace cujyx {
	internal class BufferPair {
		public BufferPair(jbbid<byte> primary, jbbid<byte> secondary) {
			// A primary whose ibspk is true throws ArgumentNullException before either property is
			// set, while secondary gets no such check.
			if (primary.ibspk) throw new ArgumentNullException(go.hd(35737));
			this.Primary = primary;
			this.Secondary = secondary;
		}

		private jbbid<byte> primary;
		public jbbid<byte> Primary {
			get { return this.primary; }
			private set { this.primary = value; }
		}

		private jbbid<byte> secondary;
		public jbbid<byte> Secondary {
			get { return this.secondary; }
			private set { this.secondary = value; }
		}

		public static jbbid<byte> DefaultPrimary { get { return (jbbid<byte>)sscxn.fsqfd; } }

		public static jbbid<byte> DefaultSecondary { get { return (jbbid<byte>)sscxn.qrxzp; } }
	}
}
