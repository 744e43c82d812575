/*
 * Runs a terminal session: it pulls decoded text from a stream wrapper and feeds each character to
 * an ANSI emulator while holding a channel lock, and it sends keys and mouse reports back through
 * the same stream. ProcessNextChunk is the receive loop. It waits up to a second for data, takes
 * the lock chosen by GetLockType, and forwards chunks until input stops, more than 8192 characters
 * are handled or more than a second has passed. Received characters and appended output are
 * recorded only while DataReceived has subscribers, and they go out in one event per loop. The
 * Options setter shares one options object with the emulator, key generator and stream.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Core terminal emulation logic.
	/// </summary>
	internal class StreamTerminalEmulator
	{
		#region fields

		private readonly NKB m_stream;
		private readonly BLB m_channel;
		private readonly OKB m_ansiEmulator;
		private readonly SKB m_keySequenceGenerator;

		private readonly StringBuilder m_debugDataBuffer;
		private readonly StringBuilder m_debugReceive;
		private readonly StringBuilder m_debugOutput;
		private StringBuilder m_allDataBuffer;

		private QLB m_lockType;
		private TerminalOptions m_options;

		private TextWriter m_debugWriter;
		private int m_lastDebugUpdate;
		private bool m_debugReset;
		private DataReceivedEventHandler m_dataReceived;

		// mouse support tracking fields
		private MLB m_mouseEvents;
		/// <summary>
		/// When true, ProcessNextChunk calls m_channel.ZC(0) before it reads any data.
		/// </summary>
		private bool m_autowork = true;
		/// <summary>
		/// Reused six-byte mouse report: ESC, '[', 'M', button code, x, y.
		/// </summary>
		private readonly byte[] m_mouseSeq = new byte[6];
		/// <summary>
		/// Last position sent for a drag. The value -1 means none, so the first drag is always
		/// reported, and a release sets it back to -1.
		/// </summary>
		private int m_lastMouseX = -1;
		private int m_lastMouseY = -1;

		#endregion

		#region constructor

		internal StreamTerminalEmulator(BLB channel)
		{
			m_channel = channel;
			m_stream = new NKB();

			m_debugDataBuffer = new StringBuilder();
			m_debugReceive = new StringBuilder();
			m_debugOutput = new StringBuilder();

			m_ansiEmulator = new RKB(this, channel);
			m_keySequenceGenerator = new TKB();
			m_lockType = QLB.D;

			// Set through the property, not the field, so the emulator, key generator and stream
			// all receive the same options instance.
			Options = new TerminalOptions();
		}

		#endregion

		public TerminalOptions Options
		{
			get { return m_options;}
			set
			{
				m_options = value;
				m_ansiEmulator.TE = value;
				m_keySequenceGenerator.R = value;
				m_stream.Q(value);
			}
		}

		public bool AutoWork
		{
			get { return m_autowork; }
			set { m_autowork = value; }
		}

		public void SetAllDataBuffer(StringBuilder stringBuilder)
		{
			m_allDataBuffer = stringBuilder;
		}

		public TextWriter DebugWriter
		{
			get { return m_debugWriter; }
			set
			{
				// Assigning the current writer again does nothing, so the reset flag and the
				// header are written only when the writer actually changes.
				if (m_debugWriter == value)
					return;
				m_debugWriter = value;
				// Makes the next ProcessNextChunk restart its delay timer instead of writing a gap
				// measured against the previous writer.
				m_debugReset = true;
				if (value != null)
					m_debugWriter.Write(m_ansiEmulator.WE);
			}
		}

		public void Close(ShellChannel channel)
		{
			m_stream.O(channel);
			if (m_debugWriter != null)
				m_debugWriter.Flush();
		}

		public event DataReceivedEventHandler DataReceived
		{
			add
			{
				// Lock-free update: if another thread replaced the delegate between the read and
				// the compare-exchange, the loop retries with the new value.
				DataReceivedEventHandler handler = m_dataReceived;
				DataReceivedEventHandler current;
				do
				{
					current = handler;
					var combination = current + value;
					handler = Interlocked.CompareExchange(ref m_dataReceived, combination, current);
				} while (handler != current);
			}
			remove
			{
				DataReceivedEventHandler handler = m_dataReceived;
				DataReceivedEventHandler current;
				do
				{
					current = handler;
					var combination = current - value;
					handler = Interlocked.CompareExchange(ref m_dataReceived, combination, current);
				} while (handler != current);
			}
		}

		public void UpdateSize()
		{
			m_stream.CB(m_channel.HC, m_channel.IC);
			if (m_debugWriter != null)
				m_debugWriter.Write("{0}{1}{2}", WLB.C, ((RKB)m_ansiEmulator).BF, WLB.D);
		}

		/// <summary>
		/// Waits for data to become available.
		/// </summary>
		/// <param name="timeout">Timeout in seconds.</param>
		public int WaitForData(int timeout)
		{
			// Seconds become milliseconds, so 5 becomes 5000, while 0 or any negative value
			// becomes 1.
			if (timeout > 0)
				timeout *= 1000;
			else
				timeout = 1;
			return m_stream.R(timeout);
		}

		private QLB GetLockType(int length)
		{
			// In this branch only B or C is possible: a length of 1000 gives B and 1001 gives C.
			if (!WKB.BB)
			{
				if (length > 1000)
					return QLB.C;
				return QLB.B;
			}

			// A stored type other than D wins. The constructor sets D, which means the type is
			// chosen by length: 0 to 1 gives A, 2 to 4 gives B and 5 or more gives C.
			if (m_lockType != QLB.D)
				return m_lockType;

			switch (length)
			{
				case 0:
				case 1:
					return QLB.A;
				case 2:
				case 3:
				case 4:
					return QLB.B;
				default:
					return QLB.C;
			}
		}

		private void ProcessCharacters(StringBuilder data)
		{
			bool debug = RecordReceivedData;
			for (int i = 0; i < data.Length; i++)
			{
				char newCharacter = data[i];
				if (debug)
					m_debugReceive.Append(newCharacter);
				m_ansiEmulator.XE(newCharacter);
			}
			// YE runs once after the whole batch rather than once per character.
			m_ansiEmulator.YE();
		}

		public void ProcessData(StringBuilder data)
		{
			QLB lockType = GetLockType(data.Length);
			// VC and WC are paired in try/finally so the lock is released even if the emulator
			// throws.
			m_channel.VC(lockType);
			try
			{
				ProcessCharacters(data);
			}
			finally
			{
				m_channel.WC();
			}
		}

		/// <summary>
		/// Processes next chunk of data received from the channel.
		/// </summary>
		/// <returns>false if no data are currently available in the input stream.</returns>
		public bool ProcessNextChunk()
		{
			bool success = false;
			int start = Environment.TickCount;
			int charCount = 0;

			// The result serves twice: a value above 0 means data is present, and the same value
			// is the length passed to GetLockType.
			int recvTimeout = m_stream.R(1000);

			if (recvTimeout > 0)
			{
				if (m_debugWriter != null)
				{
					if (!m_debugReset)
					{
						// Int subtraction of TickCount values still gives the right gap after the
						// counter wraps. A delay marker is written only for gaps of at least 40
						// ms, and only while VE is false.
						int delay = start - m_lastDebugUpdate;
						if (delay >= 40)
						{
							if(! m_ansiEmulator.VE)
							{
								m_debugWriter.Write(WLB.A(delay));
								m_lastDebugUpdate = start;
							}
						}
					}else
					{
						m_debugReset = false;
						m_lastDebugUpdate = start;
					}
				}

				if (m_autowork)
				{
					m_channel.ZC(0);
				}
				bool debug = RecordReceivedData;
				QLB lockType =  GetLockType(recvTimeout);
				m_channel.VC(lockType);
				success = true;
				try
				{
					
					do
					{
						// Checked before reading. When the stream's encoding differs from the
						// options, a code-page marker is written to the debug output ahead of the
						// data.
						bool isencodingsync = (m_stream.V != m_options.Encoding);


						// read the data and lock TextBox meanwhile
						if (m_stream.Z(m_debugDataBuffer) > 0)
						{
							// write the data to the output stream
							if (m_debugWriter != null)
							{
								if (isencodingsync) {
									if (!m_ansiEmulator.VE) {
										m_debugWriter.Write(WLB.B(m_stream.V.CodePage));
									}
								}
								m_debugWriter.Write(m_debugDataBuffer.ToString());
							}
							charCount += m_debugDataBuffer.Length;
							// move the data to the ANSI emulator
							for (int i = 0; i < m_debugDataBuffer.Length; i++)
							{
								char newCharacter = m_debugDataBuffer[i];
								if (debug)
									m_debugReceive.Append(newCharacter);
								m_ansiEmulator.XE(newCharacter);
							}

							m_ansiEmulator.YE();
							// The buffer is emptied after each chunk so the next read starts from
							// length zero.
							m_debugDataBuffer.Length = 0; // same as Clear(), avoids calling constructor in .Net CF
						}

						// do not stall the client waiting for more stuff
						if (charCount > 8192)
							break;
						if (Environment.TickCount - start > 1000)
							break;
						
						// attempt to read some more data
						recvTimeout = m_stream.R(1000);
					} while (recvTimeout > 0);
				}
				finally
				{
					m_channel.WC();

					// The event is raised after the lock is released, and both recording buffers
					// are cleared together.
					if (m_debugReceive.Length > 0)
					{
						// flush the reception buffer in the event
						RaiseDataReceived();
						m_debugReceive.Length = 0;
						m_debugOutput.Length = 0;
					}
				}
				
			}

			return success;
		}

		/// <summary>
		/// Raises <see cref="DataReceived"/> event.
		/// </summary>
		private void RaiseDataReceived()
		{
			if (m_dataReceived != null)
			{
				// Copying the delegate to a local keeps a concurrent unsubscribe from turning the
				// call into a null call.
				DataReceivedEventHandler handler = m_dataReceived;
				if (handler!=null)
					handler(this, new DataReceivedEventArgs(m_debugReceive.ToString(), m_debugOutput.ToString()));
			}

		}

		/// <summary>
		/// Gets whether received data are recorded into <see cref="m_debugReceive"/>.
		/// </summary>
		public bool RecordReceivedData
		{
			get { return (m_dataReceived != null); }
		}

		/// <summary>
		/// Appends the specified data to the recording buffers.
		/// </summary>
		public void AppendData(string data)
		{
			// Output is recorded into m_debugOutput only while DataReceived has subscribers,
			// matching how received characters are recorded.
			if (m_allDataBuffer != null)
			{

				m_allDataBuffer.Append(data);
			}

			if (m_dataReceived != null)
			{
				m_debugOutput.Append(data);
			}
		}

		/// <summary>
		/// Gets the mouse tracking mode of the emulator.
		/// </summary>
		public LLB MouseMode
		{
			get { return m_ansiEmulator.UE; }
		}

		public void SendKey(ConsoleKeyInfo key)
		{
			string keySequence = m_keySequenceGenerator.T(key);
			SendKeys(keySequence,true);
		}

		public void SendKey(string key)
		{
			string keySequence = m_keySequenceGenerator.T(key);
			SendKeys(keySequence, true);
		}

		public void SendKeys(string keySequence, bool astr)
		{
			if (keySequence == null || keySequence.Length == 0)
				return;

			// With local echo on, the sequence goes through the emulator under lock type A before
			// it is sent. Passing false skips the echo.
			if (astr)
			{
				if (m_options.LocalEcho)
				{
					m_channel.VC(QLB.A);
					try
					{
						StringBuilder builder = new StringBuilder(keySequence);
						ProcessCharacters(builder);
					}
					finally
					{
						m_channel.WC();
					}
				}
			}

			m_stream.AB(keySequence);
		}

		public void ProcessMouse(int x, int y, MLB what,
		               KLB how, bool shift, bool control, bool alt)
		{
			// Nothing is sent unless what has an MLB.E bit and the mouse mode is neither 0 nor
			// LLB.B.
			if ((what & MLB.E) == 0 ||
			    (m_ansiEmulator.UE == 0 ||
			     m_ansiEmulator.UE == LLB.B))
				return;

			// do not report it if the button is down and stays down and the mouse does not 'move'
			if (((int)how & 2) > 0)
			{
				if ((m_ansiEmulator.UE & (LLB)0x0c) == 0)
					return;
				if (m_lastMouseX == x && m_lastMouseY == y)
					return;

				m_lastMouseX = x;
				m_lastMouseY = y;
			}

			// conversion TextBox vs VT250
			x = Math.Min(0xff, 33 + x);
			y = Math.Min(0xff, 33 + y);

			// the code
			m_mouseSeq[0] = 27;
			m_mouseSeq[1] = 0x5b;
			m_mouseSeq[2] = (byte)'M';
			m_mouseSeq[4] = (byte)x;
			m_mouseSeq[5] = (byte)y;

			// Base 32 plus modifier bits: shift adds 4, control 8 and alt 16, so control+alt gives
			// 56. KLB.C adds a further 0x20.
			int mouse_code = 32;
			if (shift)
				mouse_code |= 4;
			if (control)
				mouse_code |= 8;
			if (alt)
				mouse_code |= 16;
			if (how == KLB.C)
				mouse_code += 0x20;

			// A release sends button bits 3, removes what from the pressed set and clears the drag
			// position.
			if (how == KLB.B)
			{
				// a button had been pressed
				// for VT200 reset everything
				m_mouseSeq[3] = (byte)(mouse_code | 3);
				m_stream.AB(m_mouseSeq);
				m_mouseEvents &= ~what;
				m_lastMouseX = m_lastMouseY = -1;
				return;
			}

			// Only the first match among B, D and C is reported, as button bits 0, 1 or 2.
			if (Helper(how, what, MLB.B))
			{
				m_mouseSeq[3] = (byte)mouse_code;
				m_stream.AB(m_mouseSeq);
			}
			else if (Helper(how, what, MLB.D))
			{
				m_mouseSeq[3] = (byte)(mouse_code | 1);
				m_stream.AB(m_mouseSeq);
			}
			else if (Helper(how, what, MLB.C))
			{
				m_mouseSeq[3] = (byte)(mouse_code | 2);
				m_stream.AB(m_mouseSeq);
			}

			// Recorded as pressed so Helper will not report these buttons again until a release
			// clears them.
			m_mouseEvents |= what;
		}

		/// <summary>
		/// For KLB.C any matching bit counts. Otherwise the target must be in what and not already
		/// recorded as pressed.
		/// </summary>
		private bool Helper(KLB how, MLB what, MLB target)
		{
			if (how == KLB.C)
				return (what & target) > 0;
			else
				return (what & target) > 0 && (m_mouseEvents & target) == 0;

		}

	}
}
