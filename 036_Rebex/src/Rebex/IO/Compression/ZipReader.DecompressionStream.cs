using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Utils.Checksums;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Provides stream for reading extracted data of a ZIP archive entry.
    /// </summary>
    internal class ZipReaderDecompressionStream : Rebex.IO.WrapperStream
    {
		private ZipReader _owner;
		private ByteCountingStream _innerStream;
		private ByteCountingStream _outerStream;
		private ZipReaderLocalFileHeader _fileItem;
		private string _localPath;
		private Crc32 _crc32;
		private bool _finished;
        
		public ZipReaderDecompressionStream(ZipReader owner, ByteCountingStream outer, ByteCountingStream inner,
			bool computeCrc32, ZipReaderLocalFileHeader fileItem, string localPath)
			: base(outer, false)
		{
			_owner = owner;
			_outerStream = outer;
			_innerStream = inner;
			_fileItem = fileItem;
			_localPath = localPath;

			if (computeCrc32)
				_crc32 = new Crc32();
		}

		/// <summary>
		/// Verifies lengths and CRC once the entry's data ends and then reads the data descriptor.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (_finished) return 0;

			try
			{
				var ret = base.Read(buffer, offset, count);

				// check uncompressed length
				if (_fileItem.UncompressedLengthSpecified)
				{
					// read too much
					if (_outerStream.ReadTotal > _fileItem.UncompressedLength)
						throw ZipReader.GetDecompressException("Compressed data doesn't end properly " +
							"or stored uncompressed length is invalid.", null, _fileItem, _localPath);

					// read enough, but did not detect end of data
					if (_outerStream.ReadTotal == _fileItem.UncompressedLength)
					{
						// Reaching the expected length must coincide with end of data; any extra
						// output means the stored length is wrong.
						if (base.Read(buffer, offset, count) > 0)
							throw ZipReader.GetDecompressException("Compressed data doesn't end properly " +
								"or stored uncompressed length is invalid.", null, _fileItem, _localPath);
					}
				}

				// process data
				if (_crc32 != null && ret > 0)
					_crc32.Process(buffer, offset, ret);

				if (ret <= 0 || _outerStream.ReadTotal == _fileItem.UncompressedLength)
				{
					// flush decompression stream, it might have already detected
					// end of data, and uncompleted read operations could have
					// shifted inner stream inside the data
					var localTotal = _innerStream.ReadTotal;
					var localUncompressedTotal = _outerStream.ReadTotal;
					var storedCompressedLength = _fileItem.CompressedLength;
					var storedUncompressedLength = _fileItem.UncompressedLength;
					var storedCrc32 = _fileItem.Crc32;

					var flushableReader = _outerStream.Inner as Rebex.IO.Compression.Streams.DecompressionStream;
					// A finished decompressor may hold unused input bytes from the last read; they
					// belong to the descriptor or next header and must be pushed back first.
					if (flushableReader != null && flushableReader.Processor.State == CompressorState.Finished)
					{
						int flushed = flushableReader.Processor.Finish();
						// Unused input is not part of the compressed length, so it is removed from
						// the count before comparing.
						localTotal -= flushed;
						_owner.Inner.PushBack(flushableReader.Buffer, _innerStream.LastReadCount - flushed, flushed);
					}

					// read optional data descriptor
					if (_fileItem.DataDescriptorUsed)
					{
						// Must run after the push-back above, otherwise the descriptor would be
						// parsed from the wrong offset.
						var descriptor = new ZipReaderDataDescriptor(_owner.Inner, _fileItem.IsZip64);

						if (!_fileItem.CompressedLengthSpecified)
							storedCompressedLength = descriptor.CompressedLength;

						if (!_fileItem.UncompressedLengthSpecified)
							storedUncompressedLength = descriptor.UncompressedLength;

						if (!_fileItem.Crc32Specified)
							storedCrc32 = descriptor.Crc32;
					}

					// verify CRC-32 check value
					if (_crc32 != null && _crc32.Checksum != storedCrc32)
						throw new ZipException("CRC-32 check failed.", ArchiveProblemType.CrcCheckFailed, _fileItem.Path, _localPath);

					// verify that decompression stream did not end prematurely, or the limiting stream had enough data to read
					if (localTotal != storedCompressedLength)
						throw ZipReader.GetDecompressException("Compressed data doesn't end properly " +
							"or stored compressed length is invalid.", null, _fileItem, _localPath);

					// verify that we read all uncompressed data
					if (localUncompressedTotal != storedUncompressedLength)
						throw ZipReader.GetDecompressException("Compressed data doesn't end properly " +
							"or stored uncompressed length is invalid.", null, _fileItem, _localPath);

					// Later reads return 0 so checks and the descriptor read are never repeated.
					_finished = true;
				}

				return ret;
			}
			catch (InvalidCompressedDataException ex)
			{
				throw ZipReader.GetDecompressException("Compressed data is corrupted.", ex, _fileItem, _localPath);
			}
			catch (CryptographicException ex)
			{
				throw ZipReader.GetDecompressException("Specified password is incorrect or encrypted data is corrupted.", ex, _fileItem, _localPath);
			}
		}
    }
}
