/*
 * Connects a ShellChannel to the terminal interfaces. Received bytes collect in _messageBuffer and
 * are decoded according to the current encoding mode into _lineBuffer, which ozkfw reads one
 * character at a time through _lineIndex. Outgoing text is encoded with the terminal options'
 * encoding; in Pick function-keys mode, private-use characters go out as raw bytes. Receive state
 * is guarded by _messageBox, while sends and other channel commands are serialized on
 * _sendAsIsBuffer. A channel is attached by pguvq and detached by fkamd, which also captures the
 * exit code of remote-execute channels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex;
using Rebex.TerminalEmulation;

namespace xaaom
{
	/// <summary>
	/// Terminal adapter for a shell channel.
	/// </summary>
	internal class ShellChannelAdapter : dtlmj, fmiom, elxhj, hmpqg
	{
		#region Construction

		/// <summary>
		/// With no options set yet, vpfpl selects ASCII.
		/// </summary>
		public ShellChannelAdapter()
		{
			_messageBox = new object();

			_messageBuffer = new byte[32768];
			_messageDecoded = new char[256];

			_sendAsIsBuffer = new MemoryStream(4);
			_lineBuffer = new StringBuilder();

			((fmiom)this).vpfpl();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Discards all buffered input and any earlier exit code before switching to the new
		/// channel, which may be null.
		/// </summary>
		public void pguvq(ShellChannel shellChannel)
		{
			lock (_messageBox)
			{
				_recvLeft = 0;
				_lineBuffer.Length = 0;
				_lineIndex = 0;
				_shellChannel = shellChannel;
				_exitCode = null;
			}
		}

		/// <summary>
		/// Gets the terminal options.
		/// </summary>
		public TerminalOptions jayui
		{
			get
			{
				return _terminalOptions;
			}
		}

		/// <summary>
		/// Re-selects the encoding, which rebuilds the decoder only if the Encoding instance
		/// differs.
		/// </summary>
		public void mohlz(TerminalOptions options)
		{
			_terminalOptions = options;
			((fmiom)this).vpfpl();
		}

		#endregion

		#region ITerminal interface implementation

		int fmiom.pglqt
		{
			get
			{
				// Counts unread decoded characters plus one when raw bytes are still waiting. A
				// 10-character buffer at index 7 with 3 leftover bytes gives 3 + 1 = 4.
				return _lineBuffer.Length - _lineIndex + (_recvLeft != 0 ? 1 : 0);
			}
		}

		/// <summary>
		/// Poll the server for any new data
		/// </summary>
		/// <returns>0 in case no data had been obtained within the time, 1 if data is available, -1 if the channel is closed.</returns>
		public int yajtr(int timeout)
		{
			lock (_messageBox)
			{
				if (_shellChannel == null)
				{
					return -1;
				}
				switch (_shellChannel.Poll(timeout))
				{
					case PollResult.NoData:
						return 0;
					case PollResult.DataAvailable:
						return 1;
					// Any poll result other than NoData or DataAvailable closes the channel.
					default:
						fkamd(true);
						return -1;
				}
			}
		}

		bool fmiom.ojari
		{
			get
			{
				lock (_messageBox)
				{
					// Put-back bytes are decoded before the check, so they count as available;
					// with nothing buffered, the result is whether the channel is connected.
					if (_messageBufferQueued)
					{
						dwjhc(_lineBuffer);
					}
					if (_lineBuffer.Length > _lineIndex)
					{
						return true;
					}
					return mrjgj;
				}
			}
		}

		/// <summary>
		/// Same as ojari, except that with nothing buffered it waits up to the timeout through
		/// yajtr.
		/// </summary>
		int fmiom.ysfar(int timeout)
		{
			lock (_messageBox)
			{
				if (_messageBufferQueued)
				{
					dwjhc(_lineBuffer);
				}
				if (_lineBuffer.Length > _lineIndex)
				{
					return 1;
				}
				return yajtr(timeout);
			}
		}

		public int imgzg
		{
			get
			{
				// Reads the field once, so a concurrent detach cannot null it between the check
				// and the use.
				ShellChannel channel = _shellChannel;
				return channel != null ? channel.TerminalWidth : 0;
			}
		}

		public int ojaxh
		{
			get
			{
				ShellChannel channel = _shellChannel;
				return channel != null ? channel.TerminalHeight : 0;
			}
		}

		Encoding fmiom.pcpur
		{
			get
			{
				return _encoding;
			}
		}

		bool fmiom.vpfpl()
		{
			// Compares by reference, so a distinct but equal Encoding instance still rebuilds the
			// decoder and discards any partial decode state. Returns whether anything changed.
			Encoding encoding = _terminalOptions != null ? _terminalOptions.Encoding : EncodingTools.ASCII;
// ReSharper disable once PossibleUnintendedReferenceComparison
			if (_encoding == encoding)
			{
				return false;
			}
			_encoding = encoding;
			_decoder = _encoding.GetDecoder();
			// The mode chosen here picks the decoding path in dwjhc; in the default path,
			// _messageDecoded serves as a byte-to-char lookup table.
			_encodeMode = EncodingTools.bicer(_encoding, _messageDecoded);
			return true;
		}

		bool fmiom.ozkfw(out char character, out int remaining)
		{
			lock (_messageBox)
			{
				int available = _lineBuffer.Length - _lineIndex;

				// The line buffer is exhausted, so it is reset and refilled; when the channel is
				// closed, false with '\0'.
				if (available == 0)
				{
					_lineIndex = 0;
					_lineBuffer.Length = 0;
					// dwjhc returns 0 either when the channel is gone, which exits with false, or
					// when only an incomplete UTF-8 sequence arrived, which loops to receive more.
					while (dwjhc(_lineBuffer) == 0)
					{
						if (_shellChannel != null)
						{
							// Only part of a character arrived so far; receive more.
							continue;
						}
						character = '\0';
						remaining = 0;
						return false;
					}
				}
				else if (available < 32 && _shellChannel != null
					&& _shellChannel.Poll(0) == PollResult.DataAvailable)
				{
					// When few characters remain and more data is waiting, the consumed prefix is
					// dropped and new data is appended behind the unread text.
					_lineBuffer.Remove(0, _lineIndex);
					_lineIndex = 0;
					string pending = _lineBuffer.ToString();
					dwjhc(_lineBuffer);
					// A dead channel makes fkamd empty the line buffer, so the saved unread text
					// is put back to be returned.
					if (_lineBuffer.Length == 0)
					{
						_lineBuffer.Append(pending);
					}
				}

				// At least one character is guaranteed here, either from the refill loop or from
				// the unread text.
				character = _lineBuffer[_lineIndex];
				_lineIndex++;

				remaining = _lineBuffer.Length - _lineIndex;

				return true;
			}
		}

		#endregion

		#region Public input

		/// <summary>
		/// Synchronous receival of incoming data.
		/// </summary>
		/// <param name="output"><see cref="StringBuilder"/> object to receive data in.</param>
		/// <returns>Number of characters appended.</returns>
		public int dwjhc(StringBuilder output)
		{
			// If put-back bytes are queued, they are decoded without receiving; otherwise new
			// bytes are appended after any incomplete sequence left at the start of the buffer.
			lock (_messageBox)
			{
				int count;
				if (_messageBufferQueued)
				{
					_messageBufferQueued = false;
				}
				else
				{
					if (null == _shellChannel)
					{
						return 0;
					}
					count = _shellChannel.Receive(_messageBuffer, _recvLeft, _messageBuffer.Length - _recvLeft);
					// 0 returned -> connection is dead, close it
					if (0 == count)
					{
						fkamd(true);
						return 0;
					}
					_recvLeft += count;
				}

				int charCount = 0;
				int offset = 0;

				while (offset < _recvLeft)
				{
					char ch;
					int length;

					switch (_encodeMode)
					{
						// Streams through the .NET decoder in chunks of up to 256 bytes; flush
						// false keeps split sequences inside the decoder.
						case (irbek)2:
							length = Math.Min(_recvLeft - offset, _messageDecoded.Length);
							count = _decoder.GetChars(_messageBuffer, offset, length, _messageDecoded, 0, false);
							output.Append(_messageDecoded, 0, count);
							charCount += count;
							offset += length;
							continue;
						case (irbek)1:
							length = _messageBuffer[offset];
							// Decodes UTF-8 by hand using the lead byte. For example, 0xE2 & 240
							// gives 224, so the sequence is 3 bytes; an invalid lead byte yields
							// U+FFFD and consumes 1 byte.
							if (length < 128)
							{
								ch = (char)length;
								offset++;
								break;
							}
							else if ((length & 224) == 192)
							{
								length = 2;
							}
							else if ((length & 240) == 224)
							{
								length = 3;
							}
							else if ((length & 248) == 240)
							{
								length = 4;
							}
							else
							{
								ch = (char)0xffFD;
								offset++;
								break;
							}
							if (offset + length - 1 >= _recvLeft) // incomplete sequence, keep it for the next call
							{
								int remaining = _recvLeft - offset;

								// The incomplete tail moves to offset 0, and _recvLeft becomes its
								// length, so the next Receive appends after it.
								Array.Copy(_messageBuffer, offset, _messageBuffer, 0, remaining);
								_recvLeft = remaining;

								return charCount;
							}
							count = _encoding.GetChars(_messageBuffer, offset, length, _messageDecoded, 0);
							output.Append(_messageDecoded, 0, count);
							charCount += count;
							offset += length;
							continue;
						default:
							// Maps a single-byte encoding one byte to one char through the lookup
							// table.
							ch = _messageDecoded[_messageBuffer[offset]];
							offset++;
							break;
					}
					output.Append(ch);
					charCount++;

				}
				// Every byte was consumed, so nothing is carried over.
				_recvLeft = 0;

				return charCount;
			}
		}

		/// <summary>
		/// Raw receive that bypasses decoding; it is rejected while any decoded or raw data is
		/// still buffered, and a 0-byte receive closes the channel.
		/// </summary>
		int fmiom.ypjfr(byte[] buffer, int offset, int count)
		{
			lock (_messageBox)
			{
				if (((fmiom)this).pglqt > 0)
				{
					throw new InvalidOperationException("Receive method called in invalid state of the channel.");
				}
				if (null == _shellChannel)
				{
					return 0;
				}
				int received = _shellChannel.Receive(buffer, offset, count);
				if (0 == received)
				{
					fkamd(true);
				}
				return received;
			}
		}

		void fmiom.jfekc(byte[] buffer, int offset, int count)
		{
			lock (_messageBox)
			{
				if (((fmiom)this).pglqt > 0)
				{
					throw new InvalidOperationException("PutBack method called in invalid state of the channel.");
				}
				if (null == _shellChannel)
				{
					return;
				}
				// The put-back bytes must fit behind the existing leftover bytes in the 32 KB
				// buffer.
				if (_recvLeft + count > _messageBuffer.Length)
				{
					throw new InvalidOperationException("Not enough space in buffer.");
				}
				Array.Copy(buffer, offset, _messageBuffer, _recvLeft, count);
				_recvLeft += count;
				// Makes the next dwjhc decode these bytes without calling Receive.
				_messageBufferQueued = true;
			}
		}

		#endregion

		#region Public output

		public void lflil(string data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			ShellChannel channel = _shellChannel;

			if (channel == null)
				return;

			lock (_sendAsIsBuffer)
			{
				// In this mode, characters U+E000 to U+E0FF are sent as their low byte and the
				// rest are encoded one char or surrogate pair at a time, so raw key bytes pass
				// unencoded.
				if (_terminalOptions.FunctionKeysMode == FunctionKeysMode.Pick)
				{
					_sendAsIsBuffer.SetLength(0);

					// Sized for two chars, the most that is encoded at once (a surrogate pair).
					byte[] cmdBytes = new byte[_terminalOptions.Encoding.GetMaxByteCount(2)];

					for (int i = 0; i < data.Length; i++)
					{
						if ((data[i] >= 57344) && (data[i] <= 57599))
						{
							_sendAsIsBuffer.WriteByte((byte)(data[i] & 255));
							continue;
						}

						// The buffer holds one char or one surrogate pair in any encoding.
						int n = char.IsSurrogatePair(data, i) ? 2 : 1;
						int count = _terminalOptions.Encoding.GetBytes(data, i, n, cmdBytes, 0);
						_sendAsIsBuffer.Write(cmdBytes, 0, count);
						i += n - 1;
					}
					// GetBuffer exposes the stream's underlying array, which can be larger than
					// the data, so the stream's length limits what is sent.
					channel.Send(_sendAsIsBuffer.GetBuffer(), 0, (int)(_sendAsIsBuffer.Length));
					return;
				}

				// Outside Pick mode, the whole string is encoded in one call.
				byte[] bytes = _terminalOptions.Encoding.GetBytes(data);

				channel.Send(bytes, 0, bytes.Length);
			}
		}

		public void zyahj(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			ShellChannel channel = _shellChannel;

			if (channel == null)
				return;

			// The lock serializes this send with other sends and with resize, break and keep-alive
			// commands.
			lock (_sendAsIsBuffer)
			{
				channel.Send(data, 0, data.Length);
			}
		}

		public void icgvn(byte[] data, int offset, int count)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			ShellChannel channel = _shellChannel;

			if (channel == null)
				return;

			lock (_sendAsIsBuffer)
			{
				channel.Send(data, offset, count);
			}
		}

		void dtlmj.zhjfl(string data)
		{
			// Null or empty strings are ignored here, whereas lflil throws on null.
			if (data == null || data.Length == 0)
			{
				return;
			}
			lflil(data);
		}

		void dtlmj.umfnl(byte[] data, int offset, int count)
		{
			if (count == 0)
			{
				return;
			}
			icgvn(data, offset, count);
		}

		void fmiom.naemn()
		{
			fkamd(true);
		}

		#endregion

		#region Channel operations

		/// <summary>
		/// With close true, the channel is closed and, for remote-execute channels, its exit code
		/// is kept; with false, it is only disposed. In both cases the buffered input is dropped
		/// and the channel is detached. Does nothing when no channel is attached.
		/// </summary>
		public void fkamd(bool close)
		{
			lock (_messageBox)
			{
				if (null == _shellChannel)
				{
					return;
				}
				if (close)
				{
					_shellChannel.Close();
					if ((_shellChannel.Options & ShellChannelOptions.RemoteExecute) != 0)
					{
						_exitCode = _shellChannel.ExitCode;
					}
				}
				else
				{
					_shellChannel.Dispose();
				}

				_recvLeft = 0;
				_lineBuffer.Length = 0;
				_lineIndex = 0;
				_shellChannel = null;
			}
		}

		public void adwps(LogLevel level, string message, params object[] args)
		{
			ShellChannel channel = _shellChannel;

			// The message is dropped when no channel is attached.
			channel?.npilk(level, message, args);
		}

		public void xxzhd(int columns, int rows)
		{
			ShellChannel channel = _shellChannel;

			if (channel != null)
			{
				lock (_sendAsIsBuffer)
				{
					channel.SetTerminalSize(columns, rows);
				}
			}
		}

		public void xfpfc(int duration)
		{
			ShellChannel channel = _shellChannel;

			if (channel != null)
			{
				lock (_sendAsIsBuffer)
				{
					channel.SendBreak(duration);
				}
			}
		}

		public void iklby()
		{
			ShellChannel channel = _shellChannel;

			if (channel != null)
			{
				lock (_sendAsIsBuffer)
				{
					channel.KeepAlive();
				}
			}
		}

		public int? orzqv
		{
			get
			{
				return _exitCode;
			}
		}

		/// <summary>
		/// Returns defaultValue until fkamd has captured an exit code.
		/// </summary>
		public int ksiry(int defaultValue)
		{
			if (_exitCode != null)
			{
				return _exitCode.Value;
			}
			return defaultValue;
		}

		public bool eyxxa
		{
			get
			{
				ShellChannel channel = _shellChannel;
				return channel != null && channel.TreatExtendedDataAsNormal;
			}
			set
			{
				ShellChannel channel = _shellChannel;
				if (channel == null)
				{
					return;
				}

				channel.TreatExtendedDataAsNormal = value;
			}
		}

		#endregion

		#region Properties

		public bool llujh
		{
			get { return _shellChannel != null; }
		}

		public ShellChannel cezck
		{
			get { return _shellChannel; }
		}

		public bool mrjgj
		{
			get
			{
				ShellChannel channel = _shellChannel;
				return channel != null && channel.Connected;
			}
		}

		/// <summary>
		/// Gets the connection status of the linked shell channel.
		/// </summary>
		public gihup ymitv
		{
			get
			{
				ShellChannel channel = _shellChannel;
				// Reports nyrgr when no channel is attached.
				return channel != null ? channel.opbfq : gihup.nyrgr;
			}
		}

		#endregion

		#region Explicit interface implementations

		#region elxhj members

		bool elxhj.yoiwr
		{
			get
			{
				ShellChannel channel = _shellChannel;
				return channel != null && channel.enflk;
			}

			set
			{
				ShellChannel channel = _shellChannel;

				if (null != channel)
					channel.enflk = value;
			}
		}

		#endregion

		#region hmpqg members

		bool hmpqg.wopkg
		{
			get
			{
				ShellChannel channel = _shellChannel;
				return channel != null && channel.mbtlr;
			}
			set
			{
				ShellChannel channel = _shellChannel;

				if (null != channel)
					channel.mbtlr = value;
			}
		}

		#endregion

		#endregion

		#region Fields exclusive to the message

		private readonly object _messageBox;
		private readonly byte[] _messageBuffer;

		private readonly char[] _messageDecoded;

		private int _recvLeft; // count of bytes read from the channel, waiting in _messageBuffer
		/// <summary>
		/// Set by jfekc so that dwjhc decodes the put-back bytes instead of receiving; cleared on
		/// that use.
		/// </summary>
		private bool _messageBufferQueued;

		#endregion

		#region Fields exclusive to input

		private readonly MemoryStream _sendAsIsBuffer;

		/// <summary>
		/// Decoded characters not yet returned; _lineIndex marks the next one to read.
		/// </summary>
		private readonly StringBuilder _lineBuffer;
		private int _lineIndex;

		private ShellChannel _shellChannel;

		private TerminalOptions _terminalOptions;

		/// <summary>
		/// Selects the decoding path in dwjhc and is set by vpfpl together with _encoding and
		/// _decoder.
		/// </summary>
		private irbek _encodeMode;
		private Encoding _encoding;
		private Decoder _decoder;

		private int? _exitCode;

		#endregion
	}
}
