namespace anqtx {
using System.IO;
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using Rebex.Security.Cryptography;

/// <summary>
/// Wraps an entry's data stream, checks that no more than the entry's stored length is read,
/// optionally verifies CRC32 at the end, and turns decoder or cipher failures into archive errors
/// naming the entry.
/// </summary>
internal class ZipItemReadStream: eukeo {
	ZipArchive archive;
	bool unlockArchive;
	owkkn crc;
	ZipItem item;
	string localPath;
	long totalRead;
	object syncRoot;

	public ZipItemReadStream(ZipArchive zip, Stream inner, bool unlockZipWhenClosed, bool computeCrc32, ZipItem fileItem, string localPath):
		base(inner, false)
	{
		this.archive = zip;
		this.unlockArchive = unlockZipWhenClosed;
		this.item = fileItem;
		this.localPath = localPath;
		this.syncRoot = new object();
		
		if (computeCrc32)
		{
			this.crc = new owkkn();
		}
	}
	
	/// <summary>
	/// Reads data into a specified byte array buffer, starting at an offset,
	/// using the specified array count size.
	/// </summary>
	/// <param name="buffer">
	/// An array of type <see langword="byte"/>.
	/// When this method returns, buffer contains the specified byte array with
	/// the values between <paramref name="offset"/> and (<paramref name="offset"/>
	/// + <paramref name="count"/> - 1) replaced by the bytes read from the stream.
	/// </param>
	///  <param name="offset">
	/// A zero-based byte offset in <paramref name="buffer"/> at which to begin
	/// storing the data read from the stream.
	/// </param>
	/// <param name="count">
	/// The maximum number of bytes to be read from the stream.
	/// </param>
	/// <returns>
	/// The total number of bytes read into the buffer. This may be less than the
	/// number of bytes requested if that number of bytes are not currently available,
	/// or zero if the end of the stream is reached.
	/// </returns>
	public override int Read(byte[] buffer, int offset, int count)
	{
		int read;
		
		try
		{
			read = base.Read(buffer, offset, count);
			
			this.totalRead += read;
			// Reading past the stored length means the stored length or the compressed data is
			// wrong, so it fails before any CRC check runs.
			if (this.totalRead > this.item.Length)
			{
				throw ZipArchive.xrikt(
					"Compressed data doesn't end properly or stored compressed length is invalid.",
					null, this.item, this.localPath);
			}
			
			// compute CRC32
			if (this.crc != null)
			{
				if (read > 0)
				{
					this.crc.Process(buffer, offset, read);
				}
				
				// The CRC is compared either on end of stream or as soon as exactly the stored
				// length has been read, so a caller that stops at the length still gets the check.
				if (read <= 0 || this.totalRead == this.item.Length)
				{
					if (this.crc.dymef != item.Crc32)
					{
						throw new ZipException("CRC32 check failed.",
							ArchiveProblemType.CrcCheckFailed, this.item.Path, this.localPath);
					}
				}
			}
		}
		catch (hxxzk ex)
		{
			throw ZipArchive.xrikt(
				"Compressed data is corrupted.",
				ex, this.item, this.localPath);
		}
		catch (System.Security.Cryptography.CryptographicException ex)
		{
			throw ZipArchive.xrikt(
				"Specified password is incorrect or encrypted data is corrupted.",
				ex, this.item, this.localPath);
		}
		
		return read;
	}

	protected override void ssddx()
	{
		// The lock and the reset flag make the archive unlock happen at most once, even if closing
		// runs twice or on different threads.
		lock (this.syncRoot)
		{
			if (this.unlockArchive)
			{
				this.archive.liotq();
			}
			this.unlockArchive = false;
		}
		base.ssddx();
	}
}
}
