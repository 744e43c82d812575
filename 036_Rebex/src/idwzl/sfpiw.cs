using xobhd = gxmkg.uqtod;
using Crc32 = Rebex.Crc32;
using System.IO;
using Rebex.IO.Compression;

namespace idwzl
{
	/// <summary>
	/// Provides a raw write stream for internal use.
	/// </summary>
	internal class sfpiw : xobhd
	{
		private ZipArchive owner;
		private bool writeInfo;
		private Crc32 crc;
		private long storedCrc;
		private incao crcCalculator;
		public sfpiw(ZipArchive owner, Stream s, bool writeInfo, bool calculateCrc32)
			: base(s, false)
		{
			this.owner = owner;
			this.writeInfo = writeInfo;

			// There are three CRC sources. In one mode the CRC is recomputed from the written data
			// through incao. In another it is taken already known from the settings. Otherwise it
			// is computed over the bytes as written.
			if (calculateCrc32)
			{
				if (owner.HasSourceEntry)
				{
					if (owner.SourceEntry.IsEncrypted)
					{
						crcCalculator = new incao(owner.SourceEntry);
					}
					else
					{
						storedCrc = owner.SourceEntry.Crc;
					}
				}
				else
				{
					crc = new Crc32();
				}
			}

			// Takes a hold on the owner that is released in jemsa, so every stream created with
			// writeInfo must be disposed.
			if (this.writeInfo)
				this.owner.StartOperation(true);
		}

		public long qyhzy
		{
			get
			{
				if (crc != null)
					return crc.Value;
				else if(crcCalculator != null)
					return crcCalculator.lspgz;
				else
					return storedCrc;

			}
		}

		/// <summary>
		/// Writes a block of bytes to the current stream using data read from a buffer.
		/// </summary>
		/// <param name="buffer">The buffer to write data from.</param>
		/// <param name="offset">The byte offset in <paramref name="buffer"/> at which to begin writing.</param>
		/// <param name="count">The maximum number of bytes to write.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			// The CRC is updated before the data is written, so it covers exactly the bytes passed
			// in, even if base.Write later throws.
			if (crc != null)
				crc.Update(buffer, offset, count);
			if (crcCalculator != null)
				crcCalculator.rzjnm(buffer, offset, count);

			base.Write(buffer, offset, count);
		}

		protected override void xodxv()
		{
			if (writeInfo)
				owner.FinishOperation();

			base.xodxv();
		}
	}
}
