/*
 * Compresses or decompresses data in one direction over a wrapped stream: a sender instance feeds
 * bytes written to it into a ulira codec and writes the result to the base stream, and a receiver
 * instance pulls bytes from the base stream into an elkyv codec and returns its output from Read.
 * Both paths are driven by the codec state aqfxs (NeedsInput, HasOutput, Finished) and share one
 * 49152-byte workBuffer, which is safe because an instance only ever uses one direction. Flush
 * pushes a Sync through the codec; ubxxq pushes Finish once and then closes the base stream.
 */
using System;
using System.IO;
using Rebex;

namespace aymjo
{
	internal class CompressedTransferStream : hscxk
	{
		private readonly Stream baseStream;

		private readonly byte[] workBuffer;

		private readonly bdzye codec;

		private readonly bool isSender;

		private bool finished;

		public override bool CanRead => !isSender;

		public override bool CanSeek => false;

		public override bool CanWrite => isSender;

		public override long Length => throw new NotSupportedException();

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public CompressedTransferStream(Stream baseStream, bool sender, int logId)
		{
			isSender = sender;
			// Used for refills in Read and for draining output in Write, Flush and ubxxq, so each
			// base-stream read or write moves at most 49152 bytes.
			workBuffer = new byte[49152];
			this.baseStream = baseStream;
			if (!sender)
			{
				codec = new elkyv();
			}
			else
			{
				codec = new ulira(logId);
			}
		}

		public CompressedTransferStream(Stream baseStream, bool sender)
			: this(baseStream, sender, 6)
		{
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (!isSender)
			{
				// A zero-length request returns at once, without touching the codec or the base
				// stream.
				if (count == 0)
				{
					return 0;
				}
				while (true)
				{
					switch (codec.aqfxs)
					{
					case ozyej.Finished:
					{
						// After Finished, up to two further base reads go into workBuffer, their
						// bytes are not used, and 0 is returned as end of stream.
						int num = baseStream.Read(workBuffer, 0, workBuffer.Length);
						if (num > 0)
						{
							num = baseStream.Read(workBuffer, 0, workBuffer.Length);
						}
						return 0;
					}
					case ozyej.NeedsInput:
					{
						int num = baseStream.Read(workBuffer, 0, workBuffer.Length);
						// If the base stream ends while the codec still wants input, the caller
						// sees a normal end of stream (0) rather than an error.
						if (num == 0)
						{
							return 0;
						}
						codec.frjsu(workBuffer, 0, num, supjx.None);
						break;
					}
					case ozyej.HasOutput:
					{
						int num = codec.xzqxt(buffer, offset, count);
						// HasOutput with zero bytes produced falls through and the loop rechecks
						// the state.
						if (num > 0)
						{
							return num;
						}
						break;
					}
					}
				}
			}
			throw new NotSupportedException();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (isSender)
			{
				// Each Write drains all output at once, so nothing produced by the codec is held
				// back between calls.
				codec.frjsu(buffer, offset, count, supjx.None);
				WritePendingOutput();
				return;
			}
			throw new NotSupportedException();
		}

		public override void Flush()
		{
			if (isSender)
			{
				// No input bytes are passed; workBuffer only serves as a non-null array for the
				// Sync call. A receiver's Flush does nothing.
				codec.frjsu(workBuffer, 0, 0, supjx.Sync);
				WritePendingOutput();
			}
		}

		private void WritePendingOutput()
		{
			// Loops until the state leaves HasOutput; a zero-byte result skips the write but keeps
			// looping.
			while (codec.aqfxs == ozyej.HasOutput)
			{
				int num = codec.xzqxt(workBuffer, 0, workBuffer.Length);
				if (num > 0)
				{
					baseStream.Write(workBuffer, 0, num);
				}
			}
		}

		protected override void ubxxq()
		{
			base.ubxxq();
			// The finished flag keeps Finish from being sent twice if ubxxq runs again, but the
			// base stream is closed on every call.
			if (!finished && isSender)
			{
				finished = true;
				codec.frjsu(workBuffer, 0, 0, supjx.Finish);
				WritePendingOutput();
			}
			baseStream.Close();
		}
	}
}
