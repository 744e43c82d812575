/*
 * Wraps a stream for one direction, chosen in the constructor. In write mode, Write feeds data to
 * the compressor field and WriteOutput copies any pending output to the inner stream. In read
 * mode, Read fills the compressor from the inner stream in 48 KB blocks until output is available.
 * Both directions share the one work buffer. When VY runs in write mode, it first sends Finish
 * once and writes the remaining output, then closes the inner stream.
 */
using System;
using System.IO;
using Rebex.IO;
using Rebex.IO.Compression;

namespace Rebex.Net
{
	/// <summary>
	/// Internal compression stream wrapper.
	/// </summary>
	internal class EXM : XE
	{
		private readonly Stream innerStream;

		private readonly byte[] workBuffer;

		private readonly TE compressor;

		private readonly bool isWriting;

		private bool isFinished;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="stream">Destination stream or source stream.</param>
		public EXM(Stream stream, bool write, int level)
		{
			// The direction is fixed here: CanRead and CanWrite follow this flag, and the opposite
			// operation throws NotSupportedException.
			isWriting = write;
			// 49152 bytes (48 KB) is the block size for reads from the inner stream and for
			// draining output.
			workBuffer = new byte[49152];
			innerStream = stream;
			if (!isWriting)
			{
				compressor = new TZ();
				return;
			}
			// Write mode passes the level to DZ; the two-argument constructor uses 6.
			compressor = new DZ(level);
		}

		public EXM(Stream stream, bool write) : this(stream, write, 6)
		{
		}

		/// <inheritdoc/>
		public override bool CanRead
		{
			get { return !isWriting; }
		}

		/// <inheritdoc/>
		public override bool CanSeek
		{
			get { return false; }
		}

		/// <inheritdoc/>
		public override bool CanWrite
		{
			get { return isWriting; }
		}

		/// <inheritdoc/>
		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		/// <inheritdoc/>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Sets the current position of this stream to the given value. Not supported.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the length of this stream to the given value. Not supported.
		/// </summary>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		/// <inheritdoc/>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (isWriting)
				throw new NotSupportedException();

			// Returning early on a zero count keeps the loop from asking for output into an empty
			// range.
			if (count == 0)
				return 0;

			int num;
			while (true)
			{
				// Each pass goes by the state. NeedsInput refills from the inner stream, HasOutput
				// copies into the caller's buffer and returns after at least one byte, and any
				// other state loops again.
				switch (compressor.TN)
				{
					case ZZ.Finished:
						num = innerStream.Read(workBuffer, 0, workBuffer.Length);
						if (num > 0)
						{
							num = innerStream.Read(workBuffer, 0, workBuffer.Length);
						}
						return 0;

					case ZZ.NeedsInput:
						num = innerStream.Read(workBuffer, 0, workBuffer.Length);
						if (num == 0)
						{
							// If the inner stream ends before the Finished state is reached, the
							// caller sees end of data as 0.
							return 0;
						}

						compressor.VN(workBuffer, 0, num, EZ.NoFlush);
						continue;

					case ZZ.HasOutput:
						num = compressor.RN(buffer, offset, count);
						if (num <= 0)
							continue;
						break;

					default:
						continue;
				}
				break;
			}
			return num;
		}

		/// <inheritdoc/>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!isWriting)
				throw new NotSupportedException();

			compressor.VN(buffer, offset, count, EZ.NoFlush);
			WriteOutput();
		}

		/// <summary>
		/// Flushes the stream.
		/// </summary>
		public override void Flush()
		{
			if (!isWriting)
				return;

			compressor.VN(workBuffer, 0, 0, EZ.Flush);
			WriteOutput();
		}

		private void WriteOutput()
		{
			// Output is copied in 48 KB chunks until the state leaves HasOutput.
			while (compressor.TN == ZZ.HasOutput)
			{
				int count = compressor.RN(workBuffer, 0, workBuffer.Length);
				if (count > 0)
					innerStream.Write(workBuffer, 0, count);
			}
		}

		protected override void VY()
		{
			base.VY();

			// The isFinished flag makes sure Finish is sent at most once, even if VY runs again.
			if (!isFinished && isWriting)
			{
				isFinished = true;
				compressor.VN(workBuffer, 0, 0, EZ.Finish);
				WriteOutput();
			}

			innerStream.Close();
		}
	}
}
