/*
 * Connects a terminal to a ShellChannel. Received bytes collect in receiveBuffer, are decoded into
 * receiveStringBuilder, and are handed out one char at a time by TGY.KE. The ME overloads encode
 * outgoing data and pass it to ShellChannel.Send. Receive-side state is guarded by syncLock, while
 * sends, resizes, breaks and keep-alives lock sendMemoryStream instead. KZ attaches a channel and
 * resets the buffers; QE closes and LZ disposes the channel, and both clear the buffers and detach
 * it.
 */
using System;
using System.Text;
using System.IO;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Connects the terminal to a shell channel: decodes received data and encodes sent data.
	/// </summary>
	internal class JGY : CGY, TGY, VGY, RGY
	{

		/// <summary>
		/// Guards all receive-side fields. HE holds this lock during Poll(timeout), and send paths
		/// never take it, so sends do not wait on a poll in progress.
		/// </summary>
		private readonly object syncLock = new object();
				
		// receiver buffer
		private readonly byte[] receiveBuffer = new byte[32768];

		/// <summary>
		/// Passed to MO.B when the encoding changes. The default decode branch reads it as a table
		/// indexed by byte value, so its 256 entries cover every byte from 0 to 255.
		/// </summary>
		private readonly char[] receiveDecodeBuffer = new char[256];

		// receiver status variables:
		private int bytesInReceiveBuffer;
		/// <summary>
		/// Set by TGY.FE. The next XE then decodes the buffered bytes without calling Receive and
		/// clears this flag.
		/// </summary>
		private bool bytesInReceiveBufferAreReallyPutBack;

		/// <summary>
		/// Reused scratch stream for Pick-mode encoding in ME(string), and also the lock object
		/// that serializes all outgoing channel calls.
		/// </summary>
		private readonly MemoryStream sendMemoryStream = new MemoryStream(4);

		// decoded and post-processed receive buffer
		private readonly StringBuilder receiveStringBuilder = new StringBuilder();
		/// <summary>
		/// Index of the next unread char. Chars before it were already returned by TGY.KE, so the
		/// unread count is Length minus this value.
		/// </summary>
		private int receiveStringBuilderStart;

		/// <summary>
		/// Null means detached. Lock-free readers copy it to a local first, so a concurrent QE or
		/// LZ cannot null it between the check and the use.
		/// </summary>
		private ShellChannel shellChannel;
		private TerminalOptions ultravioletOptions;
		/// <summary>
		/// XE switches on this value to choose between table lookup, Decoder streaming and inline
		/// UTF-8 parsing.
		/// </summary>
		private NO encodingDataType;
		private Encoding encoding;
		private Decoder decoder;

		// exit code captured when a remote execution channel is closed
		private int? exitCode;

		/// <summary>
		/// Runs TGY.WE before any options exist, so the encoding starts as EncodingTools.ASCII and
		/// the decoder is ready before the first receive.
		/// </summary>
		public JGY()
		{
			((TGY)this).WE();

		}

		public bool GE
		{
			get
			{
				return shellChannel != null;
			}
		}

		public ShellChannel FZ
		{
			get
			{
				return shellChannel;
			}
		}
		public bool NE
		{
			get
			{
				ShellChannel client = shellChannel;
				if (client == null) return false;

				return client.Connected;
			}
		}

		public WNY LE
		{
			get
			{
				ShellChannel channel = shellChannel;
				if (channel == null) return WNY.N;
				return channel.CG;
			}
		}

		/// <summary>
		/// Forwards to the attached channel only. Reads give false and writes are dropped while
		/// detached, so a value set earlier does not carry over to a channel attached later by KZ.
		/// </summary>
		bool VGY.OE
		{
			get
			{
				ShellChannel channel = shellChannel;
				return channel != null && channel.ForceTelnetSendEscapeCr;
			}
			set
			{
				ShellChannel channel = shellChannel;
				if (channel != null)
				{
					channel.ForceTelnetSendEscapeCr = value;
				}
			}
		}

		bool RGY.DE
		{
			get
			{
				ShellChannel channel = shellChannel;
				return channel != null && channel.TreatTelnetDataMarkAsOrdinaryData;
			}
			set
			{
				ShellChannel channel = shellChannel;
				if (channel != null)
				{
					channel.TreatTelnetDataMarkAsOrdinaryData = value;
				}
			}
		}

		/// <summary>
		/// Discards buffered bytes, undelivered chars and any previous exit code while swapping in
		/// the new channel.
		/// </summary>
		public void KZ(ShellChannel client)
		{
			lock (syncLock)
			{
				bytesInReceiveBuffer = 0;
				receiveStringBuilder.Length = 0;
				receiveStringBuilderStart = 0;
				shellChannel = client;
				exitCode = null;
			}
		}

		public TerminalOptions SZ
		{
			get
			{
				return ultravioletOptions;
			}
		}

		/// <summary>
		/// Re-runs TGY.WE, which rebuilds the decoder only when the options hold a different
		/// Encoding instance.
		/// </summary>
		public void QZ(TerminalOptions options)
		{
			ultravioletOptions = options;
			((TGY)this).WE();
		}

		int TGY.IE
		{
			get
			{
				// Unread chars plus one if undecoded bytes remain. The methods here only test it
				// for greater than zero; for example, 3 unread chars and 2 leftover bytes give 4.
				return receiveStringBuilder.Length - receiveStringBuilderStart + (bytesInReceiveBuffer > 0 ? 1 : 0);
			}
		}

		/// <summary>
		/// Returns 1 when data is waiting and 0 on a timeout. It returns -1 when detached, or on
		/// any other Poll result, after closing the channel through QE.
		/// </summary>
		public int HE(int timeout)
		{
			lock (syncLock)
			{
				if (shellChannel == null)
				{
					return -1;
				}

				switch (shellChannel.Poll(timeout))
				{
					case PollResult.NoData:
						return 0;
					case PollResult.DataAvailable:
						return 1;
					default:
						QE();
						return -1;
				}
			}
		}

		bool TGY.NE
		{
			get
			{
				lock (syncLock)
				{
					// Put-back bytes are decoded first, so the chars they yield count as available
					// before the channel's Connected state is consulted.
					if (bytesInReceiveBufferAreReallyPutBack)
					{
						int ignored = XE(receiveStringBuilder);
					}
					if (receiveStringBuilder.Length > receiveStringBuilderStart)
						return true;
					return NE;
				}
			}
		}

		int TGY.HE(int timeout)
		{
			lock (syncLock)
			{
				// Pending decoded chars, including any decoded just now from put-back bytes,
				// answer at once without polling the channel.
				if (bytesInReceiveBufferAreReallyPutBack)
				{
					int ignored = XE(receiveStringBuilder);
				}
				if (receiveStringBuilder.Length > receiveStringBuilderStart)
					return 1;
					
				return HE(timeout);
			}
		}

		public int WZ
		{
			get
			{
				ShellChannel channel = shellChannel;
				if (channel != null)
				{
					return channel.TerminalWidth;
				}
				return 0;
			}
		}
		public int AZ
		{
			get
			{
				ShellChannel channel = shellChannel;
				if (channel != null)
				{
					return channel.TerminalHeight;
				}
				return 0;
			}
		}

		Encoding TGY.AE
		{
			get
			{
				return this.encoding;
			}
		}

		bool TGY.WE()
		{
			Encoding newEncoding = this.ultravioletOptions != null ? this.ultravioletOptions.Encoding : EncodingTools.ASCII;
			// Compares by reference, so an equal but distinct Encoding instance still replaces the
			// decoder and drops its partial state. Returns true only when the encoding was
			// replaced.
			if ((object)this.encoding == (object)newEncoding) //no change
				return false;

			this.encoding = newEncoding;

			decoder = this.encoding.GetDecoder();

			encodingDataType = MO.B(this.encoding, this.receiveDecodeBuffer);

			return true;
		}

		bool TGY.KE(out char c, out int pendingCharacterCount)
		{
			lock (syncLock)
			{
				// With nothing unread, the builder is emptied before refilling, so it does not
				// grow across reads. XE returns 0 either when only part of a character arrived or
				// after the channel ended and was detached; only the second case returns false.
				int waiting = receiveStringBuilder.Length - receiveStringBuilderStart;
				if (waiting == 0)
				{
					receiveStringBuilderStart = 0;
					receiveStringBuilder.Length = 0;
					while (XE(receiveStringBuilder) == 0)
					{
						if (shellChannel != null)
						{
							// Only part of a character arrived so far; receive more.
							continue;
						}
						c = '\0';
						pendingCharacterCount = 0;
						return false;
					}
				}
				else if (waiting < 32 && shellChannel != null
					&& shellChannel.Poll(0) == PollResult.DataAvailable)
				{
					// When fewer than 32 chars remain and more data is ready, already-read chars
					// are dropped and fresh text is decoded onto the tail. If XE instead closed
					// the channel, which clears the builder, the saved pending text is restored so
					// it is still delivered.
					receiveStringBuilder.Remove(0, receiveStringBuilderStart);
					receiveStringBuilderStart = 0;
					string pending = receiveStringBuilder.ToString();
					int ignored = XE(receiveStringBuilder);
					if (receiveStringBuilder.Length == 0)
					{
						receiveStringBuilder.Append(pending);
					}

				}

				// At least one unread char exists here: the loop exits only after XE appended
				// some, and the other path had some waiting.
				c = receiveStringBuilder[receiveStringBuilderStart];
				receiveStringBuilderStart += 1;
				pendingCharacterCount = receiveStringBuilder.Length - receiveStringBuilderStart;
				return true;
			}
		}

		/// <summary>
		/// Takes one Receive's worth of bytes, or the put-back bytes, after any kept partial
		/// character, decodes them onto p0, and returns how many chars it appended.
		/// </summary>
		public int XE(StringBuilder p0)
		{
			lock (syncLock)
			{
				if (bytesInReceiveBufferAreReallyPutBack)
				{
					bytesInReceiveBufferAreReallyPutBack = false;
				}
				else
				if (shellChannel == null) return 0;
				else
				{
					// New bytes go after leftover bytes of an incomplete UTF-8 sequence, so the
					// whole sequence is decoded next time. A zero-byte receive means the channel
					// ended, so it is closed and detached.
					int nBytes = shellChannel.Receive(receiveBuffer, bytesInReceiveBuffer, receiveBuffer.Length - bytesInReceiveBuffer);
					if (nBytes == 0)
					{
						QE();
						return 0;
					}
					bytesInReceiveBuffer += nBytes;
				}

				int nChars = 0;
				int i = 0;
				while (i < bytesInReceiveBuffer)
				{
					char decodedChar;
					switch (encodingDataType)
					{
						default:
							{
								char ch = receiveDecodeBuffer[receiveBuffer[i]];
								p0.Append(ch);
								nChars++;
								i++;
							}
							continue;
						case NO.U:
							{
								// Feeds at most receiveDecodeBuffer.Length bytes per call. The
								// Decoder keeps any incomplete trailing sequence itself, so every
								// fed byte counts as consumed.
								int oneByteCount = Math.Min(bytesInReceiveBuffer - i, receiveDecodeBuffer.Length);
								int count = decoder.GetChars(receiveBuffer, i, oneByteCount, receiveDecodeBuffer, 0);
								p0.Append(receiveDecodeBuffer, 0, count);
								nChars += count;
								i += oneByteCount;
							}
							continue;
						case NO.M:
							{
								// Holds the byte value first and then the sequence length. A byte
								// below 128 is one ASCII char.
								int nBytes = receiveBuffer[i];
								if (nBytes < 128)
								{
									decodedChar = (char)nBytes;
									i++;
								}
								else
								{
									//UTF-8: determine how many bytes form this multi-byte character
									if ((nBytes & 224) == 192)
									{
										nBytes = 2;
									}
									else if ((nBytes & 240) == 224)
									{
										nBytes = 3;
									}
									else if ((nBytes & 248) == 240)
									{
										nBytes = 4;
									}
									else
									{
										// Continuation bytes (10xxxxxx) and 0xF8 to 0xFF land
										// here. The single byte is consumed, and the break leads
										// to the shared append below.
										decodedChar = '\uFFFD'; //REPLACEMENT CHARACTER
										i++;
										break;
									}

									//wait for the remaining bytes of this character
									if (i + nBytes - 1 >= bytesInReceiveBuffer)
									{
										// Example: a 3-byte lead at i=10 with 12 bytes buffered
										// needs index 12, so bytes 10..11 move to 0..1 and
										// bytesInReceiveBuffer becomes 2 for the next receive.
										int waitingBytes = bytesInReceiveBuffer - i;
										Array.Copy(receiveBuffer, i, receiveBuffer, 0, waitingBytes);
										bytesInReceiveBuffer = waitingBytes;
										return nChars;
									}

									// Decodes exactly one complete sequence with the stateless
									// Encoding rather than the Decoder.
									int count = encoding.GetChars(receiveBuffer, i, nBytes, this.receiveDecodeBuffer, 0);
									p0.Append(receiveDecodeBuffer, 0, count);
									nChars += count;
									i += nBytes;
									continue;
								}
							}
							break;
					}
					p0.Append(decodedChar);
					nChars++;
				}

				// Reached only when every byte was consumed; the partial-sequence path returns
				// earlier with its kept bytes.
				bytesInReceiveBuffer = 0;
				return nChars;
			}
		}


		int TGY.XE(byte[] buffer, int index, int count)
		{
			lock (syncLock)
			{
				// Raw reads bypass decoding. They are allowed only when nothing is buffered here,
				// or the bytes returned would skip ahead of buffered data.
				if (((TGY)this).IE > 0)
				{
					throw new InvalidOperationException("Receive method called in invalid state of the channel.");
				}

				if (shellChannel == null)
				{
					return 0;
				}

				int result = shellChannel.Receive(buffer, index, count);
				if (result == 0)
				{
					QE();
				}
				return result;
			}
		}

		void TGY.FE(byte[] buffer, int index, int count)
		{
			lock (syncLock)
			{
				if (((TGY)this).IE > 0)
				{
					throw new InvalidOperationException("PutBack method called in invalid state of the channel.");
				}

				if (shellChannel == null)
				{
					return;
				}

				// Because IE must be 0 here, the buffer is empty, so this rejects only a count
				// above 32768.
				if (bytesInReceiveBuffer + count > receiveBuffer.Length)
					throw new InvalidOperationException("Not enough space in buffer.");

				Array.Copy(buffer, index, receiveBuffer, bytesInReceiveBuffer, count);
				bytesInReceiveBuffer += count;

				bytesInReceiveBufferAreReallyPutBack = true;
			}
		}

		public void ME(string text)
		{
			if (text == null)
				throw new ArgumentNullException("data");

			ShellChannel shellChannel = this.shellChannel;
			if (shellChannel == null) return;

			lock (this.sendMemoryStream)
			{
				if (this.ultravioletOptions.FunctionKeysMode == FunctionKeysMode.Pick)
				{
					sendMemoryStream.SetLength(0);
					// Sized to hold the encoding of one char or one surrogate pair.
					byte[] encodedCharacters =
						new byte[this.ultravioletOptions.Encoding.GetMaxByteCount(2)];
					for (int i = 0; i < text.Length; i++)
					{
						if (text[i] >= '\uE000' && text[i] <= '\uE0FF')
						{
							this.sendMemoryStream.WriteByte((byte)(text[i] & 0xFF));
						}
						else
						{
							// Encodes one char at a time, or a surrogate pair together as one code
							// point.
							int chars = char.IsSurrogatePair(text, i) ? 2 : 1;
							int count = this.ultravioletOptions.Encoding.GetBytes(text, i, chars, encodedCharacters, 0);
							this.sendMemoryStream.Write(encodedCharacters, 0, count);
							// Skips the low surrogate that was just encoded with its pair.
							i += chars - 1;
						}
					}

					// GetBuffer avoids a copy. Only the first Length bytes are valid, because the
					// stream is reused after SetLength(0).
					int ignored = shellChannel.Send(this.sendMemoryStream.GetBuffer(), 0, (int)this.sendMemoryStream.Length);
				}
				else
				{
					byte[] encodedText = ultravioletOptions.Encoding.GetBytes(text);
					shellChannel.Send(encodedText, 0, encodedText.Length);
				}
			}
		}

		public void ME(byte[] buffer)
		{
			if (buffer == null)
				throw new ArgumentNullException("data");

			ShellChannel shellChannel = this.shellChannel;
			if (shellChannel == null) return;

			lock (this.sendMemoryStream)
			{
				int ignored = shellChannel.Send(buffer, 0, buffer.Length);
			}
		}

		public void ME(byte[] buffer, int index, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("data");

			ShellChannel shellChannel = this.shellChannel;
			if (shellChannel == null) return;

			lock (this.sendMemoryStream)
			{
				int ignored = shellChannel.Send(buffer, index, count);
			}
		}


		void CGY.ME(string p0)
		{
			// Drops null or empty text, whereas the public overload throws on null.
			if (p0 == null || p0.Length == 0) return;
			ME(p0);
		}

		void CGY.ME(byte[] p0, int p1, int p2)
		{
			if (p2 == 0) return;
			ME(p0, p1, p2);
		}

		public void QE()
		{
			lock (this.syncLock)
			{
				if (shellChannel == null)
				{
					return;
				}

				this.shellChannel.Close();

				// The exit code is read after Close and stays available through SE and DZ after
				// the channel is detached.
				if ((this.shellChannel.Options & ShellChannelOptions.RemoteExecute) != 0)
				{
					exitCode = this.shellChannel.ExitCode;
				}

				bytesInReceiveBuffer = 0;
				receiveStringBuilder.Length = 0;
				receiveStringBuilderStart = 0;
				shellChannel = null;

			}
		}

		public void LZ()
		{
			lock (this.syncLock)
			{
				if (shellChannel == null)
				{
					return;
				}

				// Unlike QE, this disposes the channel and leaves any captured exit code as it
				// was.
				this.shellChannel.Dispose();

				bytesInReceiveBuffer = 0;
				receiveStringBuilder.Length = 0;
				receiveStringBuilderStart = 0;
				shellChannel = null;
			}
		}

		public void OZ(int width, int height)
		{
			ShellChannel shellChannel = this.shellChannel;
			if (shellChannel != null)
			{
				// Shares the send lock, so a resize is not interleaved with a send in progress.
				lock (this.sendMemoryStream)
				{
					shellChannel.SetTerminalSize(width, height);
				}
			}
		}

		public void YE(int durationHint)
		{
			ShellChannel shellChannel = this.shellChannel;
			if (shellChannel != null)
			{
				lock (this.sendMemoryStream)
				{
					shellChannel.SendBreak(durationHint);
				}
			}
		}

		public void UE()
		{
			ShellChannel shellChannel = this.shellChannel;
			if (shellChannel != null)
			{
				lock (this.sendMemoryStream)
				{
					shellChannel.KeepAlive();
				}
			}
		}

		public int? SE
		{
			get
			{
				return exitCode;
			}
		}

		/// <summary>
		/// Falls back to defaultValue when no exit code was captured, including after KZ attached a
		/// new channel.
		/// </summary>
		public int DZ(int defaultValue)
		{
			unchecked
			{
				if (exitCode != null)
					return exitCode.Value;
				return defaultValue;
			}
		}

		public bool CZ
		{
			get
			{
				ShellChannel client = shellChannel;
				if (client == null) return false;
				// Same pass-through as VGY.OE: reads give false and writes are dropped while
				// detached.
				return client.TreatExtendedDataAsNormal;
			}
			set
			{
				ShellChannel client = shellChannel;
				if (client == null) return;
				client.TreatExtendedDataAsNormal = value;
			}
		}
	}
}
