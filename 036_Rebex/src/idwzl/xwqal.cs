/*
 * Read stream over an entry's data that counts delivered bytes against the item's length and, when
 * asked, checks a running CRC32 against item.vlfjh once the data ends. Decoder (gvaxb) and
 * cryptographic failures are rethrown as corrupted-data exceptions. Closing calls
 * owner.FinishOperation once when releaseOnClose was set.
 */
using xobhd = gxmkg.uqtod;
using Crc32 = Rebex.Crc32;
using gvaxb = przdo.heyrl;
using System.IO;
using System.Security.Cryptography;
using Rebex.IO.Compression;

namespace idwzl
{
	/// <summary>
	/// Provides a raw read stream for internal use.
	/// </summary>
	internal class xwqal : xobhd
	{
		private ZipArchive owner;
		private bool releaseOwner;
		private Crc32 crc;
		private ZipItem item;
		private string archivePath;
		private long totalRead;
		private object syncRoot;

		public xwqal(ZipArchive owner, Stream s, bool releaseOnClose, bool calculateCrc32, ZipItem item, string archivePath)
			: base(s, false)
		{
			this.owner = owner;
			this.releaseOwner = releaseOnClose;
			this.item = item;
			this.archivePath = archivePath;
			this.syncRoot = new object();

			if (calculateCrc32)
				crc = new Crc32();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				int read = base.Read(buffer, offset, count);
				totalRead += read;

				// Getting more bytes than the declared length means the data or its stored length
				// is wrong.
				if (totalRead > item.Length)
					throw ZipArchive.CreateCorruptedDataException("Compressed data doesn't end properly or stored uncompressed length is invalid.", null, item, archivePath);

				if (crc != null)
				{
					if (read > 0)
						crc.Update(buffer, offset, read);
					// Checking at exactly item.Length reports a mismatch on the last data read,
					// without waiting for a zero-byte read.
					if (read <= 0 || totalRead == item.Length)
					{
						if (crc.Value != item.vlfjh)
							throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, item.Path, archivePath);
					}
				}

				return read;
			}
			catch (gvaxb e)
			{
				throw ZipArchive.CreateCorruptedDataException("Compressed data is corrupted.", e, item, archivePath);
			}
			catch (CryptographicException e)
			{
				throw ZipArchive.CreateCorruptedDataException("Specified password is incorrect or encrypted data is corrupted.", e, item, archivePath);
			}
		}

		protected override void xodxv()
		{
			// Clearing releaseOwner under the lock means FinishOperation runs at most once, even
			// if xodxv is called repeatedly or from several threads.
			lock (syncRoot)
			{
				if (releaseOwner)
					owner.FinishOperation();
				releaseOwner = false;
			}

			base.xodxv();
		}
	}
}
