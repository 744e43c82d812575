using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ntxuo
{
	/// <summary>
	/// Simulates VT100/ANSI terminal at low level functionality.
	/// </summary>
	internal class lhzss
	{
		private readonly lzqgp receiver;
		private readonly zqork terminal;
		private readonly xzslo screen;
		private sjxff script;
		private bool scriptMatched;
		private readonly System.Text.StringBuilder outputBuffer;
		private readonly System.Text.StringBuilder receivedData;
		private readonly System.Text.StringBuilder writtenData;
		private System.IO.TextWriter output;
		private int? lastTimeSignature;
		private readonly Queue<string> pendingOutput;
		private readonly urfko dataNotifier;

		/// <summary>
		/// Gets internal <see cref="lhzss"/> data.
		/// </summary>
		public zqork sqskv { get { return this.terminal; } }

		/// <summary>
		/// Gets internal <see cref="lhzss"/> data.
		/// </summary>
		public xzslo kawym { get { return this.screen; } }

		internal void vksdt(Rebex.TerminalEmulation.TerminalOptions options)
		{
			this.terminal.yadzi = options;
		}

		/// <summary>
		/// Initializes an instance of object.
		/// </summary>
		public lhzss(kipjv sender, lzqgp receiver, absdd console, urfko dataNotifier)
		{
			// define a glue that connects console with our data semaphore
			this.screen = new ScreenGlue(this, console);

			this.receiver = receiver;
			this.dataNotifier = dataNotifier;
			this.terminal = new fvigu(this.screen, sender);
			this.outputBuffer = new StringBuilder();
			this.writtenData = new StringBuilder();
			this.receivedData = new StringBuilder();
			this.pendingOutput = new Queue<string>();
		}

		/// <summary>
		/// Gets the TCP port the remote party (if any) is connected from.
		/// </summary>
		public int? vulnm { get { return this.receiver.mpfou; } }

		/// <summary>
		/// Continue waiting for data in case the input stream has more characters buffered.
		/// </summary>
		public void tpzxs()
		{
			this.receiver.djzjp();
		}

		/// <summary>
		/// Gets a value indicating whether the remote party sends any data.
		/// </summary>
		public bool vdibt { get { return this.receiver.cupvr; } }

		/// <summary>
		/// Waits for data.
		/// </summary>
		/// <remarks>
		/// This method blocks until a character is received and then returns the number of
		/// characters available for reading.
		/// If <paramref name="timeout"/> is 0, this method returns immediately.
		/// </remarks>
		public int xuxts(int timeout)
		{
			if (timeout == 0)
			{
				// do not wait indefinitely, just check if any data is incoming
				return this.receiver.mszvt(1);
			}

			// TickCount wraps, but the subtraction that follows still yields the right remaining
			// time, because both values come from the same wrapping counter.
			var endTick = Environment.TickCount + timeout;
			var remaining = timeout;
			while (remaining > 0)
			{
				// time is specified in milliseconds, read is in microseconds
				var waitTime = Math.Min(remaining, 1000) * 1000;
				var available = this.receiver.mszvt(waitTime);
				if (available != 0)
				{
					return available;
				}

				// The remaining time is measured from the deadline rather than by subtracting
				// waitTime. That way slow or early returns from mszvt neither extend nor cut the
				// total wait.
				remaining = endTick - Environment.TickCount;
			}

			return 0;
		}

		private void processData()
		{
			var t = receiver.yzrbk();

			// When yzrbk reports true, a mark built from oykbm is written to the output before the
			// next character is read.
			if (t)
			{
				this.cswaf(icyru.jwauv(this.receiver.oykbm));
			}

			// get character
			char character;
			int available;
			var v = this.receiver.ymxkj(out character, out available);
			if (!v)
			{
				// there are no more data
				return;
			}

			var now = Environment.TickCount;
			// The time mark goes out before this run's characters, so a replay sees the pause
			// first and then the text.
			this.writeTimeSignature(now);

			// The screen calls depend on the backlog size. Above 16 pending characters dzkhx is
			// called, and above 1024 wjevs is called instead of papsh.
			if (available > 16)
			{
				this.screen.dzkhx();
			}

			if (available > 1024)
			{
				this.screen.wjevs();
			}
			else
			{
				this.screen.papsh();
			}

			this.outputBuffer.Length = 0;
			// The loop decrements before it checks, so it handles at most available + 1
			// characters: the one already read plus the available count. With available = 3, up to
			// 4 characters are processed.
			var remaining = available; // limit number of chars processed in one run

			do
			{
				if (this.output != null)
				{
					this.outputBuffer.Append(character);
				}
				if (this.dataNotifier.timdv)
				{
					this.receivedData.Append(character);
				}

				this.terminal.orwfr(character);

				this.screen.ctlil();

				// Marks queued while ltxpp was set are flushed after each character, so they land
				// at the right place between the recorded characters.
				this.flushPending();

				// scriptMatched is set from the screen hooks during orwfr. Stopping here leaves
				// any later input unread for the next call, so the script sees the state exactly
				// at its match.
				if (scriptMatched)
				{
					// This clears the screen's written-text log so the next wait only looks at
					// text arriving after this match.
					this.screen.gtrby();
					break;
				}

				remaining--;
				if (remaining < 0)
				{
					break;
				}
				v = this.receiver.ymxkj(out character, out available);
			}
			while (v);

			// Characters still buffered after the loop ends are written here, after any marks that
			// flushPending has already written.
			if (this.output != null && this.outputBuffer.Length > 0)
			{
				output.Write(this.outputBuffer.ToString());
				this.outputBuffer.Length = 0;
			}

			this.screen.bvcgw();

			this.screen.fyrdq();

			this.screen.tmxfz();
		}

		/// <summary>
		/// Gets more data to process.
		/// </summary>
		public bool yassj(sjxff script, Action<StringBuilder> onWritten)
		{
			try
			{
				this.script = script;
				// The console lock is held across the whole processing run and is always released
				// in the finally block, even when processing throws.
				this.screen.bytgx();
				processData();
				return this.scriptMatched;
			}
			finally
			{
				this.screen.xiurc();
				// The script and match flag belong to a single call only, so they are reset
				// whatever the outcome.
				this.scriptMatched = false;
				this.script = null;

				// The notifier is called only when received data was collected. onWritten, when
				// given, is always called, even with an empty buffer.
				if (this.receivedData.Length > 0)
				{
					dataNotifier.nabcf(this.receivedData, this.writtenData);
				}

				if (onWritten != null)
				{
					onWritten(this.writtenData);
				}

				// Both buffers are cleared only after the callbacks, so the callbacks see this
				// call's data before it is discarded.
				this.receivedData.Length = 0;
				this.writtenData.Length = 0;
			}
		}

		public void ommkz(System.IO.TextWriter writer)
		{
			// Passing the writer that is already set does nothing, so no second header gets
			// written.
			if (this.output == writer)
			{
				return;
			}

			this.output = writer;
			// The timing baseline is reset, so a new writer starts without an elapsed-time mark
			// measured against the previous writer.
			this.lastTimeSignature = null;
			if (writer != null)
			{
				// The header from mxwlw is written once, when recording starts.
				writer.Write(this.terminal.mxwlw);
			}
		}

		/// <summary>
		/// Adds geometry change notification to the output file.
		/// </summary>
		public void mwcyj()
		{
			this.cswaf(muvpt.rxbtc("{0}{1}{2}", icyru.jzzbk, ((fvigu)this.terminal).qmkda, icyru.srqud));
		}

		/// <summary>
		/// Adds text to the output file.
		/// </summary>
		public void cswaf(string text)
		{
			var writer = this.output;
			if (writer == null)
			{
				return;
			}

			// While ltxpp is set, text is queued instead of written, so it does not fall inside
			// the character stream being processed. flushPending writes it later.
			if (this.terminal.ltxpp)
			{
				this.pendingOutput.Enqueue(text);
				return;
			}

			writer.Write(text);
		}

		/// <summary>
		/// Adds a time signature to the output file.
		/// </summary>
		private void writeTimeSignature(int tick)
		{
			if (this.output == null)
			{
				return;
			}

			if (!this.lastTimeSignature.HasValue)
			{
				// The first tick only sets the baseline and writes no mark.
				this.lastTimeSignature = tick;
				return;
			}

			// to avoid too many time signatures which are ugly and unnecessary
			var elapsed = tick - this.lastTimeSignature.Value;
			// Gaps below 40 ms produce no mark, and the baseline is kept, so short gaps add up.
			// For example, gaps of 30 ms and then 20 ms give a single mark of 50.
			if (elapsed < 40)
			{
				return;
			}

			this.cswaf(icyru.jqtqp(elapsed));
			this.lastTimeSignature = tick;
		}

		private void flushPending()
		{
			var writer = output;
			if (writer == null)
			{
				return;
			}

			if (this.terminal.ltxpp)
			{
				return;
			}

			while (this.pendingOutput.Count > 0)
			{
				// Buffered characters are written before each queued mark so the output keeps the
				// order in which things happened.
				if (this.outputBuffer.Length > 0)
				{
					writer.Write(this.outputBuffer.ToString());
					this.outputBuffer.Length = 0;
				}

				writer.Write(this.pendingOutput.Dequeue());
			}
		}

		/// <summary>
		/// Connects the screen with the running script.
		/// </summary>
		private class ScreenGlue : xzslo
		{
			private readonly lhzss processor;

			public ScreenGlue(lhzss processor, absdd console)
				: base(console)
			{
				this.processor = processor;
			}

			public override void zvgwl(char p0)
			{
				// The script is fed the character before the base screen processes it. At this
				// point bgmoo and tkneq are still the position the character is written to.
				var script = this.processor.script;
				if (script != null)
				{
					script.tbyjx.wcvla(p0, this.bgmoo, this.tkneq);
				}

				base.zvgwl(p0);

				// Characters are appended to writtenData only after they reach the screen. yassj
				// passes this buffer to the notifier and to onWritten.
				this.processor.writtenData.Append(p0);
			}

			protected override void jdbba()
			{
				var script = this.processor.script;
				if (script != null)
				{
					// Each call overwrites the flag. processData checks it after every character
					// and stops once it is true.
					this.processor.scriptMatched = script.rpqhw();
				}
			}

			protected override void bajtf()
			{
				// Geometry marks are recorded even when no script is running.
				this.processor.mwcyj();
				if (this.processor.script != null)
				{
					this.processor.script.tbyjx.ymaiz(new System.Drawing.Size(this.dfjqg, this.tocvh));
				}
			}
		}
	}
}
