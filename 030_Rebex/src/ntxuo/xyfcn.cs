/*
 * Buffers text written one character at a time and sends it to the wrapped console as strings. It
 * keeps its own column count, so position queries need not write anything. The constructor takes
 * over the console's tcwsb slot and relays update, action and cursor-style requests to the
 * previous holder. Most setters and console operations take the console's ahhei lock and flush
 * pending text first. A carriage return is held back until the next character or a position query
 * flushes it.
 */
using System;
using System.Text;
using System.Threading;
using Rebex.TerminalEmulation;

namespace ntxuo
{
	internal class xyfcn : lvclo, ytpag
	{
		/// <summary>
		/// previousTarget must be read before tcwsb is overwritten with this instance; column
		/// starts from the console's szvob so local tracking begins in step.
		/// </summary>
		public xyfcn(absdd console)
		{
			this.console = console;
			this.syncRoot = this.console.ahhei;
			this.previousTarget = this.console.tcwsb;
			this.console.tcwsb = this;
			this.pendingText = new StringBuilder();
			this.column = this.console.szvob;
			this.carriageReturnPending = false;
			this.console.kouun += this.OnFlushRequested;
			this.console.milna += this.OnCursorMoved;
			this.updateLock = new object();
		}

		int lvclo.usyee
		{
			get
			{
				return this.console.usyee;
			}
			set
			{
				bool flag = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = this.syncRoot, ref flag);
					// Flushing first writes any buffered text under the old value; the other
					// locked setters use the same order.
					this.Flush();
					this.console.usyee = value;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		int lvclo.jtjnh
		{
			get
			{
				return this.console.jtjnh;
			}
			set
			{
				bool flag = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = this.syncRoot, ref flag);
					this.Flush();
					this.console.jtjnh = value;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		ConsoleUnderline lvclo.dvwzy
		{
			get
			{
				return this.console.dvwzy;
			}
			set
			{
				bool flag = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = this.syncRoot, ref flag);
					this.Flush();
					this.console.dvwzy = value;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		wkiat lvclo.vukxv
		{
			get
			{
				return this.console.vukxv;
			}
			set
			{
				bool flag = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = this.syncRoot, ref flag);
					this.Flush();
					this.console.vukxv = value;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		hiedz lvclo.tqeoj
		{
			get
			{
				return this.console.tqeoj;
			}
		}

		public zzrpa qqyou
		{
			get
			{
				return this.console.qqyou;
			}
			set
			{
				bool flag = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = this.syncRoot, ref flag);
					this.Flush();
					this.console.qqyou = value;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		bool lvclo.opuol
		{
			get
			{
				return this.console.opuol;
			}
			set
			{
				bool flag = false;
				object obj = null;
				try
				{
					Monitor.Enter(obj = this.syncRoot, ref flag);
					this.Flush();
					this.console.opuol = value;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		public bool ckpnh
		{
			get
			{
				return this.console.ckpnh;
			}
			set
			{
				// Unlike the other setters, this one takes no lock and flushes nothing, so
				// buffered text is written later under the new value.
				this.console.ckpnh = value;
			}
		}

		public int dfjqg
		{
			get
			{
				return this.console.dfjqg;
			}
		}

		public int tocvh
		{
			get
			{
				return this.console.tocvh;
			}
		}

		int lvclo.szvob
		{
			get
			{
				bool flag = false;
				int num2;
				try
				{
					Monitor.Enter(this.syncRoot, ref flag);
					// A held-back carriage return is resolved before answering: Flush sends the
					// buffered text with its '\r' and re-reads column from the console.
					if (this.carriageReturnPending)
					{
						this.Flush();
						this.ghgab();
					}
					num2 = this.column;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(this.syncRoot);
					}
				}
				return num2;
			}
		}

		public int tkneq
		{
			get
			{
				bool flag = false;
				int result;
				try
				{
					Monitor.Enter(this.syncRoot, ref flag);
					if (this.carriageReturnPending)
					{
						this.Flush();
						this.ghgab();
					}
					// Clamped to the last column: with dfjqg = 80, a column of 80 yields 79, while
					// 12 yields 12.
					result = ((this.column >= this.console.dfjqg) ? (this.console.dfjqg - 1) : this.column);
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(this.syncRoot);
					}
				}
				return result;
			}
		}

		public int bgmoo
		{
			get
			{
				bool flag = false;
				int num2;
				try
				{
					Monitor.Enter(this.syncRoot, ref flag);
					if (this.carriageReturnPending)
					{
						this.Flush();
						this.ghgab();
					}
					num2 = this.console.bgmoo;
				}
				finally
				{
					if (flag)
					{
						Monitor.Exit(this.syncRoot);
					}
				}
				return num2;
			}
		}

		int lvclo.leavd
		{
			get
			{
				return this.console.leavd;
			}
		}

		int lvclo.tiaer
		{
			get
			{
				return this.console.tiaer;
			}
		}

		/// <summary>
		/// Flush takes syncRoot itself; wevgr runs only after the buffer has been written.
		/// </summary>
		private void OnFlushRequested(object sender, EventArgs e)
		{
			this.Flush();
			this.wevgr();
		}

		private void OnCursorMoved(object sender, EventArgs e)
		{
			// Resynchronises column without flushing; this is the only place bajtf is called.
			this.column = this.console.szvob;
			this.ghgab();
			this.jdbba();
			this.bajtf();
		}

		/// <summary>
		/// Every character, control characters included, is appended before any flush. Example from
		/// column 0: 'a','b' move column to 2; '\r' only sets the pending flag; 'c' is appended
		/// and, since a return is pending, Flush sends "ab\rc" and re-reads column, skipping lrixx
		/// and the increment.
		/// </summary>
		public virtual void zvgwl(char c)
		{
			object obj = default(object);
			bool flag = false;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				this.wevgr();
				this.pendingText.Append(c);
				if (xyfcn.IsControlCharacter(c))
				{
					if (c == '\r')
					{
						this.carriageReturnPending = true;
					}
					else
					{
						// Other control characters are sent at once so the console applies them
						// and column is re-read.
						this.Flush();
						this.ghgab();
					}
				}
				else
				{
					if (this.carriageReturnPending)
					{
						this.Flush();
						this.ghgab();
					}
					else
					{
						this.lrixx(c);
						this.column++;
						// With dfjqg = 80, the 80th printable character from column 0 makes column
						// 80 and forces a flush, letting the console handle the wrap.
						if (this.column >= this.console.dfjqg)
						{
							this.Flush();
							this.ghgab();
						}
					}
				}
				this.jdbba();
				// Backspace, DEL and newline get a second ghgab call after jdbba; newline also
				// calls ohvha.
				switch (c)
				{
				case '\b':
				case '\u007f':
					this.ghgab();
					break;
				case '\n':
					this.ohvha();
					this.ghgab();
					break;
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		/// <summary>
		/// These four pass straight to the console without taking syncRoot or flushing.
		/// </summary>
		public void dzkhx()
		{
			this.console.juznx();
		}

		public void fyrdq()
		{
			this.console.jypww();
		}

		public void wjevs()
		{
			this.console.xdnuv();
		}

		public void tmxfz()
		{
			this.console.kzpzk();
		}

		public void tyrtp(int x, int y)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				// Buffered text lands at the old position; column is re-read afterwards because
				// the move changes it.
				this.Flush();
				this.wevgr();
				this.console.tyrtp(x, y);
				this.column = this.console.szvob;
				this.ghgab();
				this.jdbba();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public void vwlwm(int start, int count, int characterWidth, int characterHeight)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				this.Flush();
				this.wevgr();
				// Unlike tyrtp and ouyia, this method does not re-read column after the call.
				this.console.vwlwm(start, count, characterWidth, characterHeight);
				this.ghgab();
				this.jdbba();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public void xezro(int x1, int y1, int x2, int y2, int cw, int ch)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				this.Flush();
				this.wevgr();
				this.console.xezro(x1, y1, x2, y2, cw, ch);
				this.ghgab();
				this.jdbba();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public void gsbis(asimn options)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				this.Flush();
				this.wevgr();
				this.console.gsbis(options);
				this.ghgab();
				this.jdbba();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public void ouyia(hiedz region, bool botCorner)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				this.Flush();
				this.wevgr();
				this.console.ouyia(region, botCorner);
				this.column = this.console.szvob;
				this.ghgab();
				this.jdbba();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public void rnjqg(mtzzz settings)
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				this.Flush();
				this.wevgr();
				this.console.rnjqg(settings);
				this.jdbba();
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		void lvclo.cimhr(int x, int y)
		{
			this.console.cimhr(x, y);
		}

		public void bvcgw()
		{
			// Writes pending text, then relays any recorded update request through ctlil.
			this.Flush();
			this.ctlil();
		}

		/// <summary>
		/// Callers often already hold syncRoot; Monitor is re-entrant on the same thread. Column is
		/// re-read only when text was written, but the pending-return flag is always cleared.
		/// </summary>
		private void Flush()
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.syncRoot, ref flag);
				if (this.pendingText.Length > 0)
				{
					this.console.ptymj(this.pendingText.ToString());
					this.pendingText.Length = 0;
					this.column = this.console.szvob;
				}
				this.carriageReturnPending = false;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		protected virtual void ghgab()
		{
		}

		protected virtual void lrixx(char c)
		{
		}

		protected virtual void ohvha()
		{
		}

		protected virtual void wevgr()
		{
		}

		protected virtual void jdbba()
		{
		}

		protected virtual void bajtf()
		{
		}

		private static bool IsControlCharacter(char c)
		{
			// Only these six count; others, such as ESC, take the printable path in zvgwl and
			// advance column.
			switch (c)
			{
			case '\a':
			case '\b':
			case '\t':
			case '\n':
			case '\r':
			case '\u007f':
				return true;
			default:
				return false;
			}
		}

		public void ctlil()
		{
			// Checked first without a lock, then read and cleared under updateLock; several obcgb
			// calls before one ctlil produce a single relay, made outside the lock.
			if (!this.updateRequested)
			{
				return;
			}
			bool requested;
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.updateLock, ref flag);
				requested = this.updateRequested;
				this.updateRequested = false;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
			if (requested)
			{
				this.previousTarget.obcgb();
			}
		}

		/// <summary>
		/// Only records the request; ctlil delivers it to previousTarget.
		/// </summary>
		void ytpag.obcgb()
		{
			bool flag = false;
			object obj = null;
			try
			{
				Monitor.Enter(obj = this.updateLock, ref flag);
				this.updateRequested = true;
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public void papsh()
		{
			this.previousTarget.ygbcg();
		}

		void ytpag.ygbcg()
		{
		}

		void ytpag.eiwou(ref int x, ref int y, bool visible, out CursorStyle style)
		{
			this.previousTarget.eiwou(ref x, ref y, visible, out style);
		}

		void lvclo.njlux(ActionRequestEventArgs e)
		{
			this.Flush();
			this.previousTarget.lpikj(e);
		}

		void ytpag.lpikj(ActionRequestEventArgs e)
		{
		}

		fhfma lvclo.kycnr
		{
			get
			{
				return this.console.kycnr;
			}
			set
			{
				// An equal value returns early; only a change is reported via orvtu, with no lock
				// or flush.
				if (this.console.kycnr == value)
				{
					return;
				}
				this.console.kycnr = value;
				this.previousTarget.orvtu();
			}
		}

		void ytpag.orvtu()
		{
		}

		private readonly absdd console;

		private readonly ytpag previousTarget;

		private readonly object syncRoot;

		private StringBuilder pendingText;

		/// <summary>
		/// Advanced per printable character and re-read from szvob after flushes and moves.
		/// </summary>
		private int column;

		private bool carriageReturnPending;

		/// <summary>
		/// Set by obcgb and consumed by ctlil; updateLock guards only this flag.
		/// </summary>
		private bool updateRequested;

		private object updateLock;
	}
}
