/*
 * Wraps a ksoxn screen, sharing its lock and installing itself as the screen's hyryg sink while
 * keeping the previous sink to forward to. Mutating calls first flush queued mxwbv commands into
 * the screen through pberc and call the dcxao hook. They then apply the change, resync the cached
 * position from screen.mqcat, call dmcuf and report an area through niobr; these hooks are empty
 * here for subclasses to fill. Refresh requests from the screen are only recorded, and each avshv
 * call forwards at most one of them to the previous sink.
 */
using System;
using System.Collections.Generic;
using Rebex.TerminalEmulation;

namespace swhhl
{
	#region Not documented (internal)

	internal class txclk : fgqin, tmkcl
	{
		private readonly ksoxn screen;

		private readonly tmkcl sink;

		// Concurrent lock.
		private readonly object syncRoot;

		// Command buffer.
		private List<mxwbv> commands;

		/// <summary>
		/// Cached copy of screen.mqcat, reloaded after flushes and cursor-moving calls and returned
		/// by mqcat and pxies.
		/// </summary>
		private int position;

		// Flag indicating whether to reload on next operation.
		private bool reloadPending;

		/// <summary>
		/// Set by iysma and cleared by avshv under refreshLock, so repeated requests collapse into
		/// one forward to the sink.
		/// </summary>
		private bool refreshPending;

		// Refresh lock.
		private object refreshLock;

		bool fgqin.tfgcg
		{
			get
			{
				return screen.tfgcg;
			}
			set
			{
				lock (syncRoot)
				{
					// Queued commands are applied before the setting changes, so they run under
					// the old value.
					FlushCommands();
					screen.tfgcg = value;
				}
			}
		}

		int fgqin.dcynm
		{
			get
			{
				return screen.dcynm;
			}
			set
			{
				lock (syncRoot)
				{
					FlushCommands();
					screen.dcynm = value;
				}
			}
		}

		int fgqin.esjrc
		{
			get
			{
				return screen.esjrc;
			}
			set
			{
				lock (syncRoot)
				{
					FlushCommands();
					screen.esjrc = value;
				}
			}
		}

		ConsoleUnderline fgqin.vmsrr
		{
			get
			{
				return screen.vmsrr;
			}
			set
			{
				lock (syncRoot)
				{
					FlushCommands();
					screen.vmsrr = value;
				}
			}
		}

		otkfd fgqin.igecu
		{
			get
			{
				return screen.igecu;
			}
			set
			{
				lock (syncRoot)
				{
					FlushCommands();
					screen.igecu = value;
				}
			}
		}

		tokbh fgqin.iosny
		{
			get
			{
				return screen.iosny;
			}
		}

		public xnhav kjzmb
		{
			get
			{
				return screen.kjzmb;
			}
			set
			{
				lock (syncRoot)
				{
					FlushCommands();
					screen.kjzmb = value;
				}
			}
		}

		public bool kxmch
		{
			get
			{
				return screen.kxmch;
			}
			set
			{
				screen.kxmch = value;
			}
		}

		public int pvblo
		{
			get
			{
				return screen.pvblo;
			}
		}

		public int ihkms
		{
			get
			{
				return screen.ihkms;
			}
		}

		public int mqcat
		{
			get
			{
				lock (syncRoot)
				{
					if (reloadPending)
					{
						// Pending reload.
						FlushCommands();
						this.dmcuf();
					}
					return position;
				}
			}
		}

		public int pxies
		{
			get
			{
				lock (syncRoot)
				{
					if (reloadPending)
					{
						FlushCommands();
						this.dmcuf();
					}

					// Clamped to the last valid index, e.g. position 30 with ihkms 25 gives 24.
					return (position < screen.ihkms) ? position : screen.ihkms - 1;
				}
			}
		}

		public int afciy
		{
			get
			{
				lock (syncRoot)
				{
					if (reloadPending)
					{
						FlushCommands();
						this.dmcuf();
					}
					return screen.afciy;
				}
			}
		}

		int fgqin.xipss
		{
			get
			{
				return screen.xipss;
			}
		}

		int fgqin.wuuff
		{
			get
			{
				return screen.wuuff;
			}
		}

		srpsl fgqin.lxqea
		{
			get
			{
				return screen.lxqea;
			}
			set
			{
				// Only update if really changed.
				if (screen.lxqea != value)
				{
					screen.lxqea = value;

					// The previous sink is told only on a real change, and this setter takes no
					// lock.
					sink.xrbkp();
				}
			}
		}

		public txclk(ksoxn target)
		{
			this.screen = target;
			// Using the screen's own lock object means this wrapper and the screen exclude each
			// other.
			syncRoot = target.ywmxq;
			// The old sink is read before being replaced by this object, so forwarded calls reach
			// it rather than looping back here.
			this.sink = target.hyryg;

			// Start tracking changes in the lower layer.
			target.hyryg = this;
	
			this.commands = new List<mxwbv>();

			this.position = target.mqcat;
			this.reloadPending = false;

			target.pgkaj += new EventHandler(this.HandleScreenUpdate);
			target.fkbqq += new EventHandler(this.HandleScreenReset);

			this.refreshLock = new object();
		}

		private void HandleScreenUpdate(object sender, EventArgs e)
		{
			// On a screen update, queued commands are applied before the dcxao hook runs.
			this.FlushCommands();
			this.dcxao();
		}

		private void HandleScreenReset(object sender, EventArgs e)
		{	
			// Do not clear buffer, rather update inner pointer.
			position = screen.mqcat;

			// The subclass hooks then run in order: dmcuf, sdeze, and niobr with strgm.
			this.dmcuf();
			this.sdeze(); 

			this.niobr(mmqci.strgm);
		}

		public void jasmh()
		{
			// Pass to screen.
			screen.kndef();
		}

		public void uuohg()
		{
			// Pass to screen.
			screen.lqekj();
		}

		public void ehavk()
		{
			// Pass to screen.
			screen.eybqy();
		}

		public void skunc()
		{
			// Pass to screen.
			screen.dcqpy();
		}	

		public void amqzz(int x, int y)
		{
			lock (syncRoot)
			{
				FlushCommands();
				this.dcxao();

				// Pass to screen.
				screen.amqzz(x, y);
				// Cursor moves change screen.mqcat, so the cached position is resynced before
				// dmcuf.
				position = screen.mqcat;
				this.dmcuf();

				this.niobr(mmqci.yrmvc);
			}
		}

		public void wqbrq(int column, int row, int length, int lines)
		{ 
			lock (syncRoot)
			{
				FlushCommands();
				this.dcxao();

				// Pass to screen.
				screen.wqbrq(column, row, length, lines);
				this.dmcuf();

				// Do not invalidate the entire screen.
				this.niobr((screen.afciy == row && lines <= 1) ? mmqci.hohbd : mmqci.strgm);
			}
		}

		public void tstcl(int left, int top, int right, int bottom, int dx, int dy)
		{ 
			lock (syncRoot)
			{
				FlushCommands();
				this.dcxao();

				// Pass to screen.
				screen.tstcl(left, top, right, bottom, dx, dy);
				this.dmcuf();

				this.niobr(mmqci.strgm);
			}
		}

		public void duktr(vxodh mode)
		{ 
			lock (syncRoot)
			{
				FlushCommands();
				this.dcxao();

				// Pass to screen.
				screen.duktr(mode);
				this.dmcuf();

				this.niobr(mmqci.strgm);
			}
		}

		public void qdati(tokbh value, bool flag)
		{ 
			lock (syncRoot)
			{
				FlushCommands();
				this.dcxao();

				// Pass to screen.
				screen.qdati(value, flag);
				// The position is resynced here as well, unlike in wqbrq, tstcl, duktr and szlfm.
				position = screen.mqcat;
				this.dmcuf();

				this.niobr(mmqci.strgm);
			}
		}

		public void szlfm(dksnd value)
		{ 
			lock (syncRoot)
			{
				FlushCommands();
				this.dcxao();

				// Pass to screen.
				screen.szlfm(value);
				this.dmcuf();

				this.niobr(mmqci.strgm);
			}
		}

		void fgqin.qbohf(int first, int second)
		{
			// Forwarded without flushing or locking, unlike the other mutators.
			screen.qbohf(first, second);
			// Does not affect cursor position.
		}

		public void isryi()
		{
			// Queued commands reach the screen before any pending refresh is forwarded.
			this.FlushCommands();
			this.avshv();
		}

		private void FlushCommands()
		{
			// Monitor locks are reentrant, so this works when callers already hold syncRoot.
			lock (syncRoot)
			{
				if (this.commands.Count > 0)
				{
					// Load all commands.
					screen.pberc(this.commands);
					// Remove applied commands.
					this.commands.Clear();
					// Reload source position.
					position = screen.mqcat;
				}
				reloadPending = false;
			}
		}

		// To override.
		protected virtual void dmcuf()
		{
		}

		// To override.
		protected virtual void knkgh(mxwbv command, bool flag)
		{
		}

		// To override.
		protected virtual void ihdgk()
		{
		}

		// To override.
		protected virtual void dcxao()
		{
		}

		// To override.
		protected virtual void niobr(mmqci area)
		{
		}

		// To override.
		protected virtual void sdeze()
		{ 
		}

		private static bool IsControlCommand(mxwbv command)
		{
			switch (command.zvpyr)
			{
				case 7:
				case 8:
				case 9:
				case 10:
				case 13:
				case 127:
					return true;
			}
			return false;
		}

		public void avshv()
		{
			// The unlocked check is a fast path; the flag is reread and cleared under refreshLock
			// so only one caller forwards each request, and outside that lock.
			if (!refreshPending) return;

			bool pending;
			lock (refreshLock)
			{
				pending = refreshPending;
				refreshPending = false;
			}
			if (pending)
			{
				sink.iysma();
			}
		}

		void tmkcl.iysma()
		{
			lock (refreshLock)
			{
				refreshPending = true;
			}
		}

		public void reblw()
		{
			// Forwarded to the previous sink, while isips arriving from the screen is ignored.
			sink.isips();
		}

		void tmkcl.isips()
		{ 
		}

		void tmkcl.mdfuy(ref int x, ref int y, bool flag, out CursorStyle style)
		{
			sink.mdfuy(ref x, ref y, flag, out style);
		}

		void fgqin.gqbbb(ActionRequestEventArgs e)
		{
			// The screen is brought up to date and dmcuf runs before the request reaches the
			// previous sink.
			FlushCommands();
			this.dmcuf();
			sink.nkvzy(e);
		}

		/// <summary>
		/// nkvzy and xrbkp coming from the screen are ignored; the previous sink hears of them only
		/// through gqbbb and the lxqea setter.
		/// </summary>
		void tmkcl.nkvzy(ActionRequestEventArgs e)
		{ 
		}

		void tmkcl.xrbkp()
		{ 
		}
	}

	#endregion
}
