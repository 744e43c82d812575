/*
 * Connects a ShellChannel to the terminal. Bytes received from the channel collect in a 32 KB
 * buffer, and flawn decodes them into a StringBuilder that callers read one char at a time through
 * iltxa. Outgoing strings and bytes are encoded and sent under a lock on sendStream, which also
 * serializes resize, break and keep-alive requests. The encoding comes from the TerminalOptions
 * (ASCII when there are none) and selects one of three decoding paths. erxnz attaches a channel
 * and resets all buffers; svsef closes or disposes the channel, keeps its exit code for remote
 * execution, resets the buffers and detaches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex.TerminalEmulation;

namespace idwzl
{
	internal class hndrk : mkoxa, uuark, peynk, gtbps
	{
		readonly object syncRoot;
		/// <summary>
		/// Raw received bytes; the first receivedLength bytes are still undecoded, for example a
		/// partial UTF-8 sequence or put-back bytes.
		/// </summary>
		readonly byte[] receiveBuffer;
		/// <summary>
		/// Output chunk for decoder calls; in the single-byte mode it is also read as a 256-entry
		/// table indexed by byte value.
		/// </summary>
		readonly char[] charBuffer;

		int receivedLength;
		/// <summary>
		/// Set when ocleg stores bytes; the next flawn then decodes those bytes instead of
		/// receiving from the channel.
		/// </summary>
		bool putBack;
		readonly MemoryStream sendStream;
		readonly StringBuilder decoded;
		/// <summary>
		/// Read index into decoded; chars before it have already been returned by iltxa.
		/// </summary>
		int decodedPosition;
		ShellChannel channel;
		TerminalOptions options;
		zabci decodingMode;
		Encoding encoding;
		Decoder decoder;
		int? exitCode;

		public bool femic { get { return channel != null; } }
		public ShellChannel fpuwt { get { return channel; } }
		public bool sjqom { get { ShellChannel ch = channel; return ch == null ? false : ch.Connected; } }
		public brfyk gisnd { get { ShellChannel ch = channel; return ch == null ? brfyk.vgadx : ch.gkmuo; } }

		bool peynk.oksjd
		{
			get { ShellChannel ch = channel; return ch == null ? false : ch.yduhw; }
			set { ShellChannel ch = channel; if (ch != null) ch.yduhw = value; }
		}

		bool gtbps.schgp
		{
			get { ShellChannel ch = channel; return ch == null ? false : ch.zfgip; }
			set { ShellChannel ch = channel; if (ch != null) ch.zfgip = value; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public hndrk()
		{
			syncRoot = new object();
			receiveBuffer = new byte[32 * 1024];
			charBuffer = new char[256];
			sendStream = new MemoryStream(4);
			decoded = new StringBuilder();
			((uuark)this).iiaxq();
		}

		/// <summary>
		/// Attaching a channel discards anything left over from the previous one and clears the
		/// stored exit code.
		/// </summary>
		public void erxnz(ShellChannel channel)
		{
			lock (syncRoot)
			{
				receivedLength = 0;
				decoded.Length = 0;
				decodedPosition = 0;
				this.channel = channel;
				exitCode = null;
			}
		}

		public TerminalOptions gusdm { get { return options; } }

		public void gtsho(TerminalOptions options)
		{
			this.options = options;
			((uuark)this).iiaxq();
		}

		/// <summary>
		/// Undelivered chars plus one if any raw bytes remain; for example, 10 decoded chars read
		/// up to position 7 with 3 raw bytes gives 3 + 1 = 4.
		/// </summary>
		int uuark.eogqy { get { return decoded.Length - decodedPosition + (receivedLength == 0 ? 0 : 1); } }

		/// <summary>
		/// Returns 1 when data is available, 0 on timeout, and -1 when there is no channel or the
		/// poll reports another result, in which case the channel is closed.
		/// </summary>
		public int zgiyq(int timeout)
		{
			lock (syncRoot)
			{
				if (channel == null)
					return -1;
				switch (channel.Poll(timeout))
				{
					case PollResult.NoData:
						return 0;
					case PollResult.DataAvailable:
						return 1;
					default:
						svsef(true);
						return -1;
				}
			}
		}

		bool uuark.iwqaj
		{
			get
			{
				lock (syncRoot)
				{
					// Put-back bytes are decoded first, so they count as available.
					if (putBack)
						flawn(decoded);
					return decoded.Length > decodedPosition || sjqom;
				}
			}
		}

		int uuark.vdbzn(int timeout)
		{
			lock (syncRoot)
			{
				if (putBack)
					flawn(decoded);
				return decoded.Length > decodedPosition ? 1 : zgiyq(timeout);
			}
		}

		public int umwor { get { ShellChannel ch = channel; return ch == null ? 0 : ch.TerminalWidth; } }
		public int fkyqh { get { ShellChannel ch = channel; return ch == null ? 0 : ch.TerminalHeight; } }
		Encoding uuark.vttlk { get { return encoding; } }
		/// <summary>
		/// Returns true only when the encoding changed; the decoder is recreated only then, so its
		/// state survives repeated calls with the same encoding.
		/// </summary>
		bool uuark.iiaxq()
		{
			Encoding enc = options == null ? Rebex.EncodingTools.ASCII : options.Encoding;
			if (encoding == enc)
				return false;
			encoding = enc;
			decoder = encoding.GetDecoder();
			decodingMode = Rebex.EncodingTools.tsclh(encoding, charBuffer);
			return true;
		}

		bool uuark.iltxa(out char c, out int remaining)
		{
			int i;
			lock (syncRoot)
			{
				i = decoded.Length - decodedPosition;
				if (i == 0)
				{
					decodedPosition = 0;
					decoded.Length = 0;
					// flawn returns 0 for an incomplete character while the channel stays
					// attached, so the loop receives again; it returns false only after svsef has
					// detached the channel.
					while (flawn(decoded) == 0)
					{
						if (channel != null)
						{
							// Only part of a character arrived so far; receive more.
							continue;
						}
						c = '\0';
						remaining = 0;
						return false;
					}
				}
				else if (32 > i && channel != null && channel.Poll(0) == PollResult.DataAvailable)
				{
					// With fewer than 32 chars left and more data waiting, already-read chars are
					// dropped and new data is appended, so reads stay batched.
					decoded.Remove(0, decodedPosition);
					decodedPosition = 0;
					string pending = decoded.ToString();
					flawn(decoded);
					if (decoded.Length == 0)
						decoded.Append(pending);
				}
				c = decoded[decodedPosition];
				decodedPosition++;
				remaining = decoded.Length - decodedPosition;
			}
			return true;
		}

		public int flawn(StringBuilder output)
		{
			lock (syncRoot)
			{
				int i;
				// Put-back bytes are already in receiveBuffer, so this pass decodes them without
				// receiving.
				if (putBack)
				{
					putBack = false;
				}
				else
				{
					if (channel == null)
						return 0;
					// New bytes are appended after any leftover partial sequence, which is why the
					// receive starts at receivedLength.
					i = channel.Receive(receiveBuffer, receivedLength, receiveBuffer.Length - receivedLength);
					if (i == 0)
					{
						svsef(true);
						return 0;
					}
					receivedLength += i;
				}
				int j = 0, k = 0;
				for (; k < receivedLength;)
				{
					// Direct decoding is used for some stateless encodings.
					char p;

					switch (decodingMode)
					{
						case zabci.uvgte:
							// 1) An encoding that is not supported directly - handled by a decoder.
							int number = Math.Min(receivedLength - k, charBuffer.Length);

							// The decoder is called with flush set to false, so it carries a split
							// multi-byte sequence over to the next call itself.
							i = decoder.GetChars(receiveBuffer, k, number, charBuffer, 0, false);
							output.Append(charBuffer, 0, i);
							j += i;
							k += number;
							continue;

						case zabci.jsdph:
							// 2) UTF-8.
							int q = receiveBuffer[k];
							if (q < 128)
							{
								p = (char)q;
								k++;
							}
							else
							{
								// The lead byte gives the sequence length; for example, 0xE2 &
								// 0xF0 equals 0xE0, so 3 bytes are taken.
								if ((q & 0xE0) == 0xC0)
									q = 2;
								else if ((q & 0xF0) == 0xE0)
									q = 3;
								else if ((q & 0xF8) == 0xF0)
									q = 4;
								else       // bad sequence
								{
									p = '\uFFFD';
									k++;
									break;
								}
								// An incomplete sequence is moved to the start of the buffer and
								// kept for the next receive, and the chars decoded so far are
								// returned.
								if (k + q - 1 >= receivedLength)
								{
									int number2 = receivedLength - k;
									Array.Copy(receiveBuffer, k, receiveBuffer, 0, number2);
									receivedLength = number2;
									return j;
								}
								i = encoding.GetChars(receiveBuffer, k, q, charBuffer, 0);
								output.Append(charBuffer, 0, i);
								j += i;
								k += q;
								continue;
							}
							break;
						default:
							// 3) Single byte stateless encoding.
							p = charBuffer[receiveBuffer[k]];
							k++;
							break;
					}

					output.Append(p);
					j++;
				}

				receivedLength = 0;
				return j;
			}
		}

		int uuark.ztpgh(byte[] buffer, int offset, int count)
		{
			lock (syncRoot)
			{
				// Raw reads and put-back are only allowed when no decoded chars or raw bytes are
				// pending, so buffered data is not skipped or reordered.
				if (((uuark)this).eogqy > 0)
					throw new InvalidOperationException("Receive method called in invalid state of the channel.");
				if (channel == null)
					return 0;
				int i = channel.Receive(buffer, offset, count);
				if (i == 0)
					svsef(true);
				return i;
			}
		}

		void uuark.ocleg(byte[] buffer, int offset, int count)
		{
			lock (syncRoot)
			{
				if (((uuark)this).eogqy > 0)
					throw new InvalidOperationException("PutBack method called in invalid state of the channel.");
				if (channel == null)
					return;

				// Put the bytes back into the receive buffer.
				if (receivedLength + count > receiveBuffer.Length)
					throw new InvalidOperationException("Not enough space in buffer.");
				// Because pending data was ruled out above, receivedLength is 0 here and the bytes
				// are copied to the start.
				Array.Copy(buffer, offset, receiveBuffer, receivedLength, count);
				receivedLength += count;
				putBack = true;
			}
		}

		public void vriqw(string data)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			// The channel is copied to a local, so a concurrent svsef that sets the field to null
			// cannot break the send part way through.
			ShellChannel ch = channel;
			if (ch == null)
				return;
			lock (sendStream)
			{
				// In Pick mode, chars from U+E000 to U+E0FF are sent as the single byte in their
				// low 8 bits (for example, U+E01B becomes 0x1B), and all other text is encoded
				// normally.
				if (options.FunctionKeysMode == FunctionKeysMode.Pick)
				{
					sendStream.SetLength(0);
					// Sized to hold the encoding of one char or one surrogate pair.
					byte[] buffer = new byte[options.Encoding.GetMaxByteCount(2)];
					for (int k = 0; k < data.Length; k++)
					{
						if (data[k] >= '\uE000' && data[k] <= '\uE0FF')
							sendStream.WriteByte((byte)(data[k] & 0xFF));
						else
						{
							// Encodes one character, or one surrogate pair, at a time.
							int n = char.IsSurrogatePair(data, k) ? 2 : 1;
							int j = options.Encoding.GetBytes(data, k, n, buffer, 0);
							sendStream.Write(buffer, 0, j);
							k += n - 1;
						}
					}
					// GetBuffer avoids a copy; the length limits the send to the bytes written
					// after SetLength(0).
					ch.Send(sendStream.GetBuffer(), 0, (int)sendStream.Length);
				}
				else
				{
					byte[] bytes = options.Encoding.GetBytes(data);
					ch.Send(bytes, 0, bytes.Length);
				}
			}
		}

		public void kaacm(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			ShellChannel ch = channel;
			if (ch == null)
				return;
			lock (sendStream)
			{
				ch.Send(data, 0, data.Length);
			}
		}

		public void xkqqh(byte[] data, int offset, int count)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			ShellChannel ch = channel;
			if (ch == null)
				return;
			lock (sendStream)
			{
				ch.Send(data, offset, count);
			}
		}

		void mkoxa.scksy(string data) { if (data == null || data.Length == 0) return; vriqw(data); }
		void mkoxa.kgsbh(byte[] data, int offset, int count) { if (count == 0) return; xkqqh(data, offset, count); }

		void uuark.hoxen() { svsef(true); }
		public void svsef(bool close)
		{
			lock (syncRoot)
			{
				if (channel == null)
					return;
				// Close keeps the exit code for remote execution; passing false disposes the
				// channel without reading it.
				if (close)
				{
					channel.Close();
					if ((channel.Options & ShellChannelOptions.RemoteExecute) != 0)
						exitCode = channel.ExitCode;
				}
				else
				{
					channel.Dispose();
				}
				// Detaching clears all buffered input, so nothing is delivered after the channel
				// is gone.
				receivedLength = 0;
				decoded.Length = 0;
				decodedPosition = 0;
				channel = null;
			}
		}

		public void bdgob(Rebex.LogLevel level, string message, params object[] args)
		{
			ShellChannel ch = channel;
			if (ch != null)
				ch.kciqf(level, message, args);
		}

		public void kxagg(int width, int height)
		{
			ShellChannel ch = channel;
			if (ch != null)
				lock (sendStream)
					ch.SetTerminalSize(width, height);
		}

		public void qcbwg(int duration)
		{
			ShellChannel ch = channel;
			if (ch != null)
				lock (sendStream)
					ch.SendBreak(duration);
		}

		public void hgwcd()
		{
			ShellChannel ch = channel;
			if (ch != null)
				lock (sendStream)
					ch.KeepAlive();
		}

		public int? gaeei { get { return exitCode; } }
		public int sipoe(int defaultValue) { return exitCode ?? defaultValue; }

		public bool ustqu
		{
			get { ShellChannel ch = channel; return ch == null ? false : ch.TreatExtendedDataAsNormal; }
			set { ShellChannel ch = channel; if (ch != null) ch.TreatExtendedDataAsNormal = value; }
		}
	}
}
