/*
 * Pass-through streams used while writing and reading archive entries. CounterStream forwards
 * writes and can keep a running CRC32 of the bytes written. DecompressedStream forwards reads of
 * an entry's decompressed data, checks the byte count against the entry's length and its CRC32,
 * and turns decompression and cryptographic failures into ZipException. Either stream can hold the
 * archive's lock from construction until disposal.
 */
namespace Rebex.IO.Compression
{
	#region Imports

	using System.IO;
	using Rebex;
	using System.Security.Cryptography;

	#endregion

	internal class CounterStream : BaseStream
	{
		#region Fields

		private ZipArchive m_parent;
		
		/// <summary>
		/// When true, construction takes the archive lock and Dispose releases it.
		/// </summary>
		private bool m_doLock;
		private Crc32 m_crc32;

		#endregion

		#region Constructor

        public CounterStream(ZipArchive zip, Stream inner, bool doLock, bool computeCrc32)
			: base(inner, false)
		{
			m_parent = zip;
			m_doLock = doLock;
			
			m_crc32 = (computeCrc32) ? new Crc32() : null;

			if(m_doLock)
			{
                m_parent.DoLock(true);
			}
		}

		#endregion

		#region Properties

        /// <summary>
        /// Running CRC32 of everything written so far, or 0 when CRC computation is off.
        /// </summary>
        internal uint ControlSum
		{
			get
			{
                return (m_crc32 != null) ? (uint)m_crc32.CurrentHash : 0x00000000;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The CRC covers exactly the bytes handed to the inner stream.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if(m_crc32 != null)
			{
				m_crc32.Update(buffer, offset, count);
			}

			_inner.Write(buffer, offset, count);
		}

		#endregion

		#region Destructor
        
		/// <summary>
		/// The lock is released before the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_doLock)
			{
                m_parent.DoUnlock();
			}

			base.Dispose(disposing);
		}

		#endregion
	}

	internal class DecompressedStream : BaseStream
	{
		#region Fields

		private ZipArchive m_parent;

		private Crc32 m_crc32;
		private ZipItem m_fileItem;
		private string m_localPath;
		private bool m_doLock;

		/// <summary>
		/// Total decompressed bytes returned so far, compared against the entry's Length.
		/// </summary>
		private long m_readedDecompressed;

		#endregion

		#region Constructor

        public DecompressedStream(ZipArchive zip, Stream inner, bool doLock, bool computeCrc32,
			ZipItem fileItem, string localPath)
			: base(inner, false)
		{
			m_parent = zip;
			m_fileItem = fileItem;
			m_localPath = localPath;
			m_doLock = doLock;
			m_crc32 = (computeCrc32) ? new Crc32() : null;

			if(m_doLock)
			{
                m_parent.DoLock(true);
			}
		}

		#endregion

		#region Methods

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
                int readed = _inner.Read(buffer, offset, count);
                m_readedDecompressed += readed;

                // More bytes than Length means the data or the stored length is wrong; e.g. with
                // Length 100, reads of 60 and 41 fail on the second read.
                if (m_readedDecompressed > m_fileItem.Length)
				{
                    throw ZipArchive.CreateZipException("Compressed data doesn't end properly or compressed length is invalid.", null, m_fileItem, m_localPath);
				}

				if(m_crc32 != null)
				{
                    if (readed > 0)
					{
                        m_crc32.Update(buffer, offset, readed);
					    // The CRC is compared on the read that reaches exactly Length; e.g. reads
					    // of 60 and 40 are checked after the second.
					    if (m_readedDecompressed == m_fileItem.Length && m_crc32.CurrentHash != m_fileItem.Crc32)
					    {
						    throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, m_fileItem.Path, m_localPath);
					    }
					}
					else
					{
						// At end of stream, a CRC error is raised only when the count differs from
						// Length and the hash also differs.
						if(m_readedDecompressed != m_fileItem.Length
					    && m_crc32.CurrentHash != m_fileItem.Crc32)
					    {
						    throw new ZipException("CRC32 check failed.", ArchiveProblemType.CrcCheckFailed, m_fileItem.Path, m_localPath);
					    }
					}
				}

                return readed;
			}
            catch (DataErrorException ex)
			{
                throw ZipArchive.CreateZipException("Compressed data is corrupted.", ex, m_fileItem, m_localPath);
			}
			catch (CryptographicException ex)
			{
                throw ZipArchive.CreateZipException("Specified password is incorrect or encrypted data is corrupted.", ex, m_fileItem, m_localPath);
			}
		}

		#endregion

		#region Destructor
        
		protected override void Dispose(bool disposing)
		{
			if (m_doLock)
			{
                m_parent.DoUnlock();
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}
