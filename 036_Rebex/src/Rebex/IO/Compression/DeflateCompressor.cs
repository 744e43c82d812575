using System;
using System.IO;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Deflate (RFC 1951) compressor behind the <see cref="ICompressor"/> contract, written from
	/// its callers (SSH and IMAP compression, the ZIP ThreadedCompressor); the encoding itself is
	/// done by System.IO.Compression.DeflateStream, whose Flush ends the data on a byte boundary.
	/// </summary>
	internal class DeflateCompressor : ICompressor
	{
		private readonly System.IO.Compression.CompressionLevel _level;
		private MemoryStream _output;
		private System.IO.Compression.DeflateStream _deflater;
		private int _outputPos;
		private bool _final;
		private bool _anyInput;
		private CompressorState _state;

		public DeflateCompressor()
			: this(6)
		{
		}

		/// <summary>
		/// Creates a compressor for the given zlib level (0 = stored, 1 to 9 = fastest to smallest).
		/// </summary>
		public DeflateCompressor(int compressionLevel)
		{
			if (compressionLevel <= 0)
				_level = System.IO.Compression.CompressionLevel.NoCompression;
			else if (compressionLevel < 6)
				_level = System.IO.Compression.CompressionLevel.Fastest;
			else if (compressionLevel < 9)
				_level = System.IO.Compression.CompressionLevel.Optimal;
			else
				_level = System.IO.Compression.CompressionLevel.SmallestSize;
			Reset();
		}

		public CompressorState State
		{
			get { return _state; }
		}

		/// <summary>
		/// Starts a new deflate stream; nothing of the previous one is referred to.
		/// </summary>
		public void Reset()
		{
			if (_deflater != null)
				_deflater.Dispose();
			_output = new MemoryStream();
			_deflater = null;
			_outputPos = 0;
			_final = false;
			_anyInput = false;
			_state = CompressorState.NewInput;
		}

		public void SetInput(byte[] input, int offset, int count, BlockFlag flag)
		{
			if (_state != CompressorState.NewInput)
				throw new InvalidOperationException("SetInput method can be called only when State is CompressorState.NewInput.");

			if (_deflater == null)
				_deflater = new System.IO.Compression.DeflateStream(_output, _level, true);

			_deflater.Write(input, offset, count);
			if (count > 0)
				_anyInput = true;
			if (flag == BlockFlag.FinalBlock)
			{
				// closing the deflater writes the final block
				_deflater.Dispose();
				// DeflateStream writes nothing for empty data; the stream is then one empty final
				// block (03 00, as zlib writes it)
				if (!_anyInput)
					_output.Write(new byte[] { 0x03, 0x00 }, 0, 2);
				_final = true;
			}
			else if ((flag & BlockFlag.FlushBlock) != 0)
			{
				_deflater.Flush();
			}

			_state = CompressorState.MoreOutput;
		}

		public int Process(byte[] output, int offset, int count)
		{
			if (_state != CompressorState.MoreOutput)
				throw new InvalidOperationException("Process method can be called only when State is CompressorState.MoreOutput.");

			int done = Math.Min(count, (int)_output.Length - _outputPos);
			Array.Copy(_output.GetBuffer(), _outputPos, output, offset, done);
			_outputPos += done;

			// all output taken: accept new input, or finish after the final block
			if (_outputPos == _output.Length)
			{
				_output.SetLength(0);
				_outputPos = 0;
				_state = _final ? CompressorState.Finish : CompressorState.NewInput;
			}

			return done;
		}

		public int Finish()
		{
			if (_state != CompressorState.Finish)
				throw new InvalidOperationException("Finish method can be called only when State is CompressorState.Finish.");
			return 0;
		}
	}
}
