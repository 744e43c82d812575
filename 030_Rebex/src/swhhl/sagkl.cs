/*
 * Connects a ShellChannel to a terminal. Received bytes are decoded into textBuffer by the
 * selected encoding and read one char at a time through cprug, while kbjgk and the byte senders
 * encode and send outgoing data. syncRoot guards the receive buffers and channel swaps, and
 * sendBuffer doubles as the lock that serializes sends, resizes, breaks and keep-alives. jhcyt
 * attaches a channel and clears state, and wjset closes or disposes it, records the exit code and
 * detaches.
 */
using System;
using System.IO;
using System.Text;
using Rebex;
using Rebex.TerminalEmulation;

namespace swhhl
{
	#region Not documented (internal)

	internal class sagkl : xssdi, gchup, iozid, calya
	{
		// Concurrency lock.
		private readonly object syncRoot;

		// Raw byte buffer.
		private readonly byte[] byteBuffer;

		// Charmap per byte.
		private readonly char[] charMap;

		// Number of bytes in the byte buffer.
		private int byteCount;

		/// <summary>
		/// Set by xdgzm. The next sjwvu call then decodes the pushed-back bytes instead of
		/// receiving, and nsrgg and mpqpv trigger that decode first.
		/// </summary>
		private bool putBack;

		// Send-only buffer.
		private readonly MemoryStream sendBuffer;

		// Decoded character buffer.
		private readonly StringBuilder textBuffer;

		// Read pointer.
		private int readPosition;

		private Rebex.TerminalEmulation.ShellChannel channel;

		private Rebex.TerminalEmulation.TerminalOptions options;

		private krgtb decodeMode;

		private Encoding encoding;

		/// <summary>
		/// Used only by the jpawo branch of sjwvu, where it keeps partial multibyte sequences
		/// between calls; psjup replaces it when the encoding changes.
		/// </summary>
		private Decoder decoder;

		// Process return value.
		private int? exitCode;

		public bool zqece
		{
			get
			{
				return this.channel != null;
			}
		}

		public Rebex.TerminalEmulation.ShellChannel uycbp
		{
			get
			{
				return this.channel;
			}
		}

		public bool qejzf
		{
			get
			{
				// Reading channel once into a local stops a concurrent wjset, which nulls the
				// field, from causing a null dereference between the check and the use; the other
				// accessors follow the same pattern.
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) && current.Connected;
			}
		}

		public coyfq xmmjz
		{
			get
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) ? current.eyuhj : coyfq.niuud;
			}
		}

		bool iozid.bvhgi
		{
			get
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) ? current.rvujy : false;
			}
			set
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				if (current != null)
				{
					current.rvujy = value;
				}
			}
		}

		bool calya.rcrem
		{
			get
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) ? current.aulrw : false;
			}
			set
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				if (current != null)
				{
					current.aulrw = value;
				}
			}
		}

		public sagkl()
		{
			syncRoot = new object();
			this.byteBuffer = new byte[0x8000];
			// 256 entries: a byte-to-char table for the single-byte branch of sjwvu and scratch
			// output for its other branches.
			this.charMap = new char[256];

			this.sendBuffer = new MemoryStream(4);
			this.textBuffer = new StringBuilder();

			((gchup)this).psjup();
		}

		public void jhcyt(Rebex.TerminalEmulation.ShellChannel channel)
		{
			lock (syncRoot)
			{
				byteCount = 0;
				textBuffer.Length = 0;
				readPosition = 0;

				this.channel = channel;
				this.exitCode = null;
			}
		}

		public TerminalOptions wfwkm
		{
			get
			{
				return this.options;
			}
		}

		public void ozwij(TerminalOptions options)
		{
			this.options = options;

			((gchup)this).psjup();
		}

		int gchup.khvyr
		{
			get
			{
				// Unread chars plus one if undecoded bytes remain. For example, length 10,
				// readPosition 7 and byteCount 2 give 4. wbxgl and xdgzm throw while this is
				// nonzero.
				return this.textBuffer.Length - this.readPosition + ((this.byteCount == 0) ? 0 : 1);
			}
		}

		// Polling.
		public int njaly(int timeout)
		{
			lock (syncRoot)
			{
				if (this.channel == null)
				{
					return -1;
				}
				// Any result other than NoData or DataAvailable means the channel ended, so it is
				// closed through wjset and -1 is returned, as when no channel is attached.
				switch (this.channel.Poll(timeout))
				{
					case PollResult.NoData:
						return 0;
					case PollResult.DataAvailable:
						return 1;
					default:
						this.wjset(true);
						return -1;
				}
			}
		}

		bool gchup.nsrgg
		{
			get
			{
				lock (syncRoot)
				{
					if (this.putBack)
					{
						this.sjwvu(textBuffer);
					}
					if (this.textBuffer.Length > this.readPosition)
					{
						// Buffer is not empty.
						return true;
					}
					return this.qejzf;
				}
			}
		}

		int gchup.mpqpv(int timeout)
		{
			lock (syncRoot)
			{
				if (this.putBack)
				{
					this.sjwvu(textBuffer);
				}
				if (this.textBuffer.Length > this.readPosition)
				{
					return 1;
				}
				return njaly(timeout);
			}
		}

		public int erpla
		{
			get
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) ? current.TerminalWidth : 0;
			}
		}

		public int umpez
		{
			get
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) ? current.TerminalHeight : 0;
			}
		}

		Encoding gchup.nvanj
		{
			get
			{
				return this.encoding;
			}
		}

		bool gchup.psjup()
		{
			Encoding selected = (this.options != null) ? this.options.Encoding : EncodingTools.ASCII;

			// If the encoding is unchanged, the current decoder and any partial state it holds are
			// kept.
			if (this.encoding == selected)
			{
				return false;
			}

			encoding = selected;
			decoder = encoding.GetDecoder();
			// ztakv receives charMap, which the default branch of sjwvu then reads as a
			// byte-to-char table.
			decodeMode = EncodingTools.ztakv(encoding, charMap);
			return true;
		}

		bool gchup.cprug(out char value, out int remaining)
		{
			lock (syncRoot)
			{
				int available = this.textBuffer.Length - this.readPosition;

				// Empty buffer: resets and blocks in receives until a char is decoded; returns
				// false only when the stream is closed.
				if (available == 0)
				{
					this.readPosition = 0;
					this.textBuffer.Length = 0;
					// sjwvu returns 0 both when only part of a character arrived and when the
					// channel closed or was detached; while a channel remains, the loop receives
					// again.
					while (this.sjwvu(this.textBuffer) == 0)
					{
						if (this.channel != null)
						{
							// Only part of a character arrived so far; receive more.
							continue;
						}
						// Stream closed.
						value = (char)0;
						remaining = 0;
						return false;
					}
				}
				else if (available < 32
					&& this.channel.Poll(0) == PollResult.DataAvailable)
				{
					// We opt to load data if it is available. 
					this.textBuffer.Remove(0, this.readPosition);
					this.readPosition = 0;

					// With fewer than 32 unread chars and data already waiting, the read prefix is
					// dropped and more text is appended now, avoiding a later blocking receive.
					this.sjwvu(this.textBuffer);
				}

				value = this.textBuffer[this.readPosition];
				this.readPosition++;
				// For example, textBuffer "abc" at readPosition 1 yields 'b' with remaining 1.
				remaining = this.textBuffer.Length - this.readPosition;
				return true;
			}
		}

		public int sjwvu(StringBuilder output)
		{
			lock (syncRoot)
			{
				if (this.putBack)
				{
					this.putBack = false;
				}
				else
				{
					if (this.channel == null)
					{
						// Closed normally.
						return 0;
					}
					// Receiving after byteCount keeps any incomplete character left by the
					// previous call in front of the new bytes.
					int received = this.channel.Receive(this.byteBuffer, this.byteCount, this.byteBuffer.Length - this.byteCount);
					if (received == 0)
					{
						// Stream closed.
						this.wjset(true);
						return 0;
					}
					this.byteCount += received;
				}

				int total = 0;
				int index = 0;

				while (index < byteCount)
				{
					switch (this.decodeMode)
					{
						// UTF-8 style split: lead bytes give the sequence length, so a sequence
						// cut off by the receive can be held back.
						case krgtb.yeduj:
						{
							char decoded;

							int lead = this.byteBuffer[index];
							if (lead < 0x80)
							{
								decoded = (char)lead;
								index++;
							}
							else
							{
								int length;

								// The high bits of the lead byte set the length: 110xxxxx gives 2,
								// 1110xxxx gives 3 and 11110xxx gives 4. For example, 0xE2 & 0xF0
								// = 0xE0 gives 3.
								if ((lead & 0xE0) == 0xC0)
								{
									length = 2;
								}
								else if ((lead & 0xF0) == 0xE0)
								{
									length = 3;
								}
								else if ((lead & 0xF8) == 0xF0)
								{
									length = 4;
								}
								else
								{
									// Continuation bytes and other invalid leads each become one
									// U+FFFD.
									length = 0;
								}

								if (length == 0)
								{
									decoded = (char)0xFFFD;
									index++;
								}
								else
								{
									// For example, index 5, length 3 and byteCount 7 give 5 + 3 -
									// 1 = 7 >= 7, so bytes 5 and 6 wait for the next receive.
									if (index + length - 1 >= byteCount)
									{
										// Move the last incomplete character to the beginning.
										int rest = byteCount - index;
										Array.Copy(byteBuffer, index, byteBuffer, 0, rest);
										this.byteCount = rest;

										return total;
									}

									// Exactly one complete sequence is decoded; it may yield more
									// than one char, which is why count chars are appended.
									int count = encoding.GetChars(this.byteBuffer, index, length, this.charMap, 0);
									output.Append(this.charMap, 0, count);
									total += count;
									index += length;

									continue;
								}
							}

							output.Append(decoded);
							total++;

							break;
						}
						case krgtb.jpawo:
						{
							// Chunks of at most 256 bytes, the size of charMap, go to the stateful
							// decoder. flush false keeps a trailing partial sequence inside the
							// decoder, so every byte counts as consumed.
							int length = System.Math.Min(this.byteCount - index, this.charMap.Length);
							int count = this.decoder.GetChars(this.byteBuffer, index, length, this.charMap, 0, false);
							output.Append(this.charMap, 0, count);
							total += count;
							index += length;

							break;
						}

						default:
						{
							// Charmap (substituted one-by-one).
							char decoded = this.charMap[this.byteBuffer[index]];
							output.Append(decoded);
							total++;
							index++;

							break;
						}
					}
				}
				this.byteCount = 0;
				return total;
			}
		}

		int gchup.wbxgl(byte[] buffer, int offset, int count)
		{
			lock (syncRoot)
			{
				// Raw reads would bypass decoded or pending data, so they are refused.
				if (((gchup)this).khvyr > 0)
				{
					throw new InvalidOperationException("Receive method called in invalid state of the channel.");
				}

				if (this.channel == null)
				{
					// Closed already (never opened)
					return 0;
				}

				int received = this.channel.Receive(buffer, offset, count);
				if (received == 0)
				{
					// Stream closed.
					this.wjset(true);
				}

				return received;
			}
		}

		void gchup.xdgzm(byte[] buffer, int offset, int count)
		{
			lock (syncRoot)
			{
				if (((gchup)this).khvyr > 0)
				{
					throw new InvalidOperationException("PutBack method called in invalid state of the channel.");
				}

				if (this.channel == null)
				{
					return;
				}

				// Because khvyr was zero, byteCount is 0 here, so count may be at most the buffer
				// length.
				if (byteCount + count > this.byteBuffer.Length)
				{
					throw new InvalidOperationException("Not enough space in buffer.");
				}

				Array.Copy(buffer, offset, byteBuffer, byteCount, count);
				byteCount += count;
				putBack = true;
			}
		}

		public void kbjgk(string data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current == null)
			{
				// No-op in closed state.
				return;
			}

			lock (this.sendBuffer)
			{
				// In Pick mode each char from U+E000 to U+E0FF is sent as its low byte, e.g.
				// U+E01B as 0x1B. Other chars are encoded one char or surrogate pair at a time.
				if (this.options.FunctionKeysMode == FunctionKeysMode.Pick)
				{
					// Encode into byte buffer.
					this.sendBuffer.SetLength(0);
					
					// Sized to hold the encoding of one char or one surrogate pair.
					byte[] buf = new byte[options.Encoding.GetMaxByteCount(2)];
					int i;
					int len;
					for (i = 0; i < data.Length; i++)
					{
						if (data[i] >= 0xE000 && data[i] <= 0xE0FF)
						{
							// Private-use characters are sent as raw bytes.
							this.sendBuffer.WriteByte((byte)(data[i] & 0xFF));
						}
						else
						{
							int n = char.IsSurrogatePair(data, i) ? 2 : 1;
							len = options.Encoding.GetBytes(data, i, n, buf, 0);
							this.sendBuffer.Write(buf, 0, len);
							// Skips the low surrogate that was encoded together with its high
							// surrogate.
							i += n - 1;
						}
					}

					// GetBuffer returns the internal array, so only the first Length bytes are
					// sent.
					current.Send(this.sendBuffer.GetBuffer(), 0, (int)this.sendBuffer.Length);
				}
				else
				{
					byte[] bytes = options.Encoding.GetBytes(data);
					current.Send(bytes, 0, bytes.Length);
				}
			}
		}

		public void ulxgi(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current == null)
			{
				// no-op
				return;
			}

			lock (this.sendBuffer)
			{
				// Locking sendBuffer keeps this send from interleaving with other sends and
				// control requests.
				current.Send(data, 0, data.Length);
			}
		}

		public void lqorg(byte[] data, int offset, int count)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current == null)
			{
				// no-op
				return;
			}

			lock (this.sendBuffer)
			{
				current.Send(data, offset, count);
			}
		}

		void xssdi.sqmfb(string data)
		{
			if (data == null || data.Length == 0) return;
			this.kbjgk(data);
		}

		void xssdi.ccjoo(byte[] data, int offset, int count)
		{
			if (count == 0) return;
			this.lqorg(data, offset, count);
		}

		void gchup.ayamt()
		{
			this.wjset(true);
		}

		public void wjset(bool close)
		{
			lock (this.syncRoot)
			{
				if (this.channel == null)
				{
					return;
				}

				// For RemoteExecute channels, Close is followed by reading ExitCode; the dispose
				// path stores no exit code.
				if (close)
				{
					this.channel.Close();
					if ((channel.Options & ShellChannelOptions.RemoteExecute) != 0)
					{
						exitCode = channel.ExitCode;
					}
				}
				else
				{
					this.channel.Dispose();
				}

				// After detaching, njaly returns -1 and zqece reports false.
				byteCount = 0;
				textBuffer.Length = 0;
				readPosition = 0;
				this.channel = null;
			}
		}

		public void mbffa(Rebex.LogLevel level, string message, params object[] args)
		{
			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current != null)
			{
				current.gkydh(level, message, args);
			}
		}

		public void tpklk(int width, int height)
		{
			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current != null)
			{
				lock (this.sendBuffer)
				{
					current.SetTerminalSize(width, height);
				}
			}
		}

		public void qrxoo(int duration)
		{
			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current != null)
			{
				lock (sendBuffer)
				{
					current.SendBreak(duration);
				}
			}
		}

		public void cbwct()
		{
			Rebex.TerminalEmulation.ShellChannel current = this.channel;
			if (current != null)
			{
				lock (sendBuffer)
				{
					current.KeepAlive();
				}
			}
		}

		// After termination.
		public int? fbzvq
		{
			get
			{
				return this.exitCode;
			}
		}

		public int uwxjw(int defaultValue)
		{
			return this.exitCode ?? defaultValue;
		}

		public bool ecyqd
		{
			get
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				return (current != null) ? current.TreatExtendedDataAsNormal : false;
			}
			set
			{
				Rebex.TerminalEmulation.ShellChannel current = this.channel;
				if (current != null)
				{
					current.TreatExtendedDataAsNormal = value;
				}
			}
		}

	}

	#endregion
}
