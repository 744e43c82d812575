/*
 * Wraps an entry's output stream and can feed each written chunk to a running checksum before
 * passing it on. When asked, it calls PG(true) on the archive at construction and HG when closing.
 */
using System.IO;

namespace Rebex.IO.Compression {

	internal class EntryWriteStream : ArchiveStream {
		private ZipArchive _archive;
		private bool _holdLockWhenClosing;
		private bool _encrypted;
		private Rebex.PS _crc;

		public EntryWriteStream(ZipArchive archive, Stream baseStream, bool holdLockWhenClosing, bool calculateCrc, bool encrypted)
			: base(baseStream, false) {
			this._archive = archive;
			this._holdLockWhenClosing = holdLockWhenClosing;
			this._encrypted = encrypted;

			if (calculateCrc) {
				this._crc = new Rebex.PS();
			}

			if (this._holdLockWhenClosing) {
				this._archive.PG(true);
			}
		}

		public long ComputedCrc {
			get {
				if (this._crc != null) {
					return this._crc.N;
				}
				// Without checksum calculation, the value reported is 0.
				return 0;
			}
		}


		public bool Encrypted {
			get { return _encrypted; }
		}


		public override void Write(byte[] buffer, int offset, int count) {
			// The checksum sees the bytes before the base write, so it covers exactly what the
			// caller passed in.
			if (this._crc != null) {
				this._crc.O(buffer, offset, count);
			}
			base.Write(buffer, offset, count);
		}

		protected override void VW() {
			if (this._holdLockWhenClosing) {
				this._archive.HG();
			}
			base.VW();
		}
	}
}
