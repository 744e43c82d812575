/*
 * Runs a YMODEM transfer in steps under a lock and sends bytes to the terminal output. emvrc wraps
 * the output writer, stamps the tick of each write and can send the cancel sequence. occog calls
 * the abstract warkr while holding the lock; utjpd sets the cancel flag and runs one step, whose
 * cleanup cancels through smlcy and xcqti. Errors are logged, passed to bmkln, end the transfer
 * and are rethrown as TerminalException, and reaching state zqhad releases the stream.
 */
using System;
using System.IO;

namespace idwzl
{
	internal class emvrc
	{
		private readonly mkoxa writer;
		private readonly byte[] smallBuffer;
		private int            lastWriteTick;

		public int zordb
		{
			get { return lastWriteTick; }
			private set { lastWriteTick = value; }
		}

		public emvrc(mkoxa output)
		{
			writer = output;
			smallBuffer = new byte[2];
		}

		private void WriteSmall(int count)
		{
			if (count > 0)
			{
				writer.kgsbh(smallBuffer, 0, count);
			}

			// The tick is stamped even when nothing is written.
			zordb = Environment.TickCount;
		}

		public void weiax(byte[] data, int offset, int count)
		{
			if (count > 0)
			{
				writer.kgsbh(data, offset, count);
			}

			zordb = Environment.TickCount;
		}

		public void ycedo(byte value)
		{
			smallBuffer[0] = value;
			WriteSmall(1);
		}

		/// <summary>
		/// Sends eight CAN bytes then eight backspaces, two at a time.
		/// </summary>
		public void qxumb()
		{
			byte[] sequence = new byte[] { npmvn.anmxe, npmvn.ucafw };
			foreach (byte value in sequence)
			{
				smallBuffer[0] = value;
				smallBuffer[1] = value;
				for (int i = 0; i < 4; i++)
				{
					WriteSmall(2);
				}
			}
		}
	}

	internal abstract class uyxsg : gjfvn
	{
		protected enum pqoin
		{
			rkhog,
			hhqnm,
			nlgba,
			zqhad,
			xpevs,
			qaqsn
		}

		private readonly object           syncRoot;
		protected readonly brfyk          ofblt;
		protected readonly npmvn          wvlmq;
		protected readonly emvrc          cpnve;
		protected readonly uuark          bvlzc;
		protected readonly bool           ygckt;
		protected readonly Action<Rebex.LogLevel, string> xtlid;
		/// <summary>
		/// yssmu is the cancel request flag set by utjpd.
		/// </summary>
		protected          bool           yssmu;
		protected          bool           abohw;
		/// <summary>
		/// fbwfu and elucs hold the start tick and timeout of the current step for warkr.
		/// </summary>
		protected          int            fbwfu;
		protected          int            elucs;
		protected          pqoin          czyfx;
		protected          Stream         diwrq;
		protected          bool           vpykh;

		public bool pwels
		{
			get
			{
				return czyfx == pqoin.zqhad;
			}
		}

		public uyxsg(brfyk owner, mkoxa output, uuark input, Action<Rebex.LogLevel, string> log, bool flag)
		{
			syncRoot = new object();
			wvlmq = new npmvn();

			ofblt = owner;
			cpnve = new emvrc(output);
			bvlzc = input;
			ygckt = flag;
			xtlid = log;
		}

		private void AcquireLock()
		{
			// Polls every 10 ms instead of blocking on the monitor.
			while (!System.Threading.Monitor.TryEnter(syncRoot))
			{
				System.Threading.Thread.Sleep(10);
			}
		}

		private void ReleaseLock()
		{
			System.Threading.Monitor.Exit(syncRoot);

			// While a cancel is pending, a short sleep after release gives a waiting thread a
			// chance to take the lock.
			if (yssmu)
			{
				System.Threading.Thread.Sleep(1);
			}
		}

		public int occog(int timeout)
		{
			AcquireLock();
			try
			{
				try
				{
					// Once cancel is requested, a step returns 1 without calling warkr, and the
					// finally below cancels.
					if (yssmu)
						return 1;

					fbwfu = Environment.TickCount;
					elucs = timeout;

					return warkr(timeout);
				}
				catch (Exception ex)
				{
					var terminalError = (ex as Rebex.TerminalEmulation.TerminalException);
					if (terminalError != null)
					{
						xtlid(Rebex.LogLevel.Error, buqhy.nltqp("YMODEM process failed ({1}): {0}", ex, terminalError.Status));
					}
					else
					{
						xtlid(Rebex.LogLevel.Error, buqhy.hzwmp("YMODEM process failed: {0}", ex));
					}

					// bmkln runs before the cancel, and the cancel still runs if bmkln throws; a
					// TerminalException keeps its Status in the rethrown one.
					try
					{
						bmkln(ex);
					}
					finally
					{
						CancelTransfer();
					}

					if (terminalError != null)
					{
						throw new Rebex.TerminalEmulation.TerminalException(terminalError.Status, "YMODEM - file transfer failed.", ex);
					}
					else
					{
						throw new Rebex.TerminalEmulation.TerminalException("YMODEM - file transfer failed.", ex);
					}
				}
				finally
				{
					if (yssmu) // WARNING: read 'yssmu' inside protected area (cancel may be called from another thread)
					{
						CancelTransfer();
					}

					// Whenever the state is zqhad, which CancelTransfer always sets, the stream is
					// released here.
					if (czyfx == pqoin.zqhad)
					{
						uskyh();
					}
				}
			}
			finally
			{
				ReleaseLock();
			}
		}

		public void utjpd()
		{
			yssmu = true;
			occog(100);
		}

		private void CancelTransfer()
		{
			// A second call, such as the finally in occog after the catch already cancelled, does
			// nothing.
			if (czyfx == pqoin.zqhad)
				return;

			// Failures of smlcy are logged and passed to bmkln but not thrown; the state still
			// becomes zqhad and xcqti still runs.
			try
			{
				smlcy();
			}
			catch (Exception ex)
			{
				var terminalError = (ex as Rebex.TerminalEmulation.TerminalException);

				if (terminalError != null)
				{
					xtlid(Rebex.LogLevel.Error, buqhy.nltqp("YMODEM - cancelation failed ({1}): {0}", ex, terminalError.Status));
				}
				else
				{
					xtlid(Rebex.LogLevel.Error, buqhy.hzwmp("YMODEM - cancelation failed: {0}", ex));
				}

				bmkln(ex);
			}
			finally
			{
				czyfx = pqoin.zqhad;
			}

			xcqti();
		}

		/// <summary>
		/// Runs action with the lock released and retakes it after, so another thread can enter
		/// occog meanwhile. It must be called while holding the lock, since Monitor.Exit throws
		/// otherwise.
		/// </summary>
		protected void rsaom(Action action)
		{
			ReleaseLock();
			try
			{
				action();
			}
			finally
			{
				AcquireLock();
			}
		}

		protected void uskyh()
		{
			if (diwrq == null)
				return;

			// Only an owned stream (vpykh) is closed, and the reference is dropped either way.
			if (vpykh)
			{
				diwrq.Close();
			}
			diwrq = null;
		}

		protected abstract int warkr(int timeout);
		protected abstract void smlcy();
		protected abstract void xcqti();
		protected abstract void bmkln(Exception error);
	}
}
