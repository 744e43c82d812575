/*
 * Wraps a screen object and forwards property reads and most operations to it, while installing
 * itself as the screen's handler in place of the previous one. Before most changes it flushes a
 * pending list of hljdd characters into the inner screen through dyqhl, then runs the
 * BeforeUpdate, inner operation, AfterUpdate and Invalidate steps; these hooks are empty virtual
 * methods for subclasses to fill. A cached cursor column is re-read from the inner screen after
 * each flush and after operations that move the cursor. Update requests arriving through syeyx are
 * recorded under a separate lock and passed on to the previous handler only when wjjnd runs.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.TerminalEmulation;

namespace xaaom
{
	internal class CachingScreen : bobyr, tpmzs
	{
		#region Construction

		/// <summary>
		/// Uses the inner screen's cwlnz object as the lock, so this wrapper and the inner screen
		/// serialize on the same monitor.
		/// </summary>
		public CachingScreen(tbvye screen)
		{
			this.inner = screen;
			this.syncRoot = screen.cwlnz;
			// The previous handler is read before the swap on the next line; otherwise the
			// forwarded calls (syeyx, zmihb, xkwwc, iywqb, rqkfb) would reach this object instead
			// of the original handler.
			this.previousHandler = this.inner.etiue;
			this.inner.etiue = this;

			this.pending = new List<hljdd>();
			this.cursorColumn = this.inner.vvzql;
			this.hasPending = false;

			// gjcjj flushes queued characters before the inner screen changes, and hixec re-reads
			// the cursor column once the change is complete.
			this.inner.gjcjj += new EventHandler(this.OnChanging);
			this.inner.hixec += new EventHandler(this.OnChanged);

			this.updateLock = new object();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Each setter below flushes first, so characters already queued reach the inner screen
		/// before the value changes.
		/// </summary>
		int bobyr.oegyr
		{
			get { return this.inner.oegyr; }
			set
			{
				lock (this.syncRoot)
				{
					this.FlushPending();
					this.inner.oegyr = value;
				}
			}
		}

		int bobyr.difjz
		{
			get { return this.inner.difjz; }
			set
			{
				lock (this.syncRoot)
				{
					this.FlushPending();
					this.inner.difjz = value;
				}
			}
		}

		ConsoleUnderline bobyr.mlrio
		{
			get { return this.inner.mlrio; }
			set
			{
				lock (this.syncRoot)
				{
					this.FlushPending();
					this.inner.mlrio = value;
				}
			}
		}

		xqmqt bobyr.lfwwl
		{
			get { return this.inner.lfwwl; }
			set
			{
				lock (this.syncRoot)
				{
					this.FlushPending();
					this.inner.lfwwl = value;
				}
			}
		}

		cakus bobyr.gyxdx
		{
			get { return this.inner.gyxdx; }
		}

		public uylqh lvydw
		{
			get { return this.inner.lvydw; }
			set
			{
				lock (this.syncRoot)
				{
					this.FlushPending();
					this.inner.lvydw = value;
				}
			}
		}

		bool bobyr.nxosq
		{
			get { return this.inner.nxosq; }
			set
			{
				lock (this.syncRoot)
				{
					this.FlushPending();
					this.inner.nxosq = value;
				}
			}
		}

		/// <summary>
		/// Unlike the other setters, this one neither locks nor flushes.
		/// </summary>
		public bool oszaa
		{
			get { return this.inner.oszaa; }

			set { this.inner.oszaa = value; }
		}

		public int izteb { get { return this.inner.izteb; } }

		public int ztqge { get { return this.inner.ztqge; } }

		/// <summary>
		/// If characters are queued, they are flushed first so the cached column reflects them.
		/// </summary>
		public int vvzql
		{
			get
			{
				lock (this.syncRoot)
				{
					if (this.hasPending)
					{
						this.FlushPending();
						this.AfterUpdate();
					}
					return this.cursorColumn;
				}
			}
		}

		public int coyhm
		{
			get
			{
				lock (this.syncRoot)
				{
					if (this.hasPending)
					{
						this.FlushPending();
						this.AfterUpdate();
					}
					// Clamps the column to the last valid index. With izteb 80 and a cached column
					// of 80, the result is 79.
					return this.cursorColumn >= this.inner.izteb ? this.inner.izteb - 1 : this.cursorColumn;
				}
			}
		}

		public int zryiy
		{
			get
			{
				lock (this.syncRoot)
				{
					if (this.hasPending)
					{
						this.FlushPending();
						this.AfterUpdate();
					}
					return this.inner.zryiy;
				}
			}
		}

		int bobyr.glsoi { get { return this.inner.glsoi; } }

		int bobyr.qgqal { get { return this.inner.qgqal; } }

		#endregion

		#region Methods

		private void OnChanging(object sender, EventArgs e)
		{
			// Runs without taking syncRoot itself, but FlushPending locks internally.
			this.FlushPending();
			this.BeforeUpdate();
		}

		private void OnChanged(object sender, EventArgs e)
		{
			// The inner screen changed on its own, so the cached column is re-read and a full
			// gzjks invalidation is raised.
			this.cursorColumn = this.inner.vvzql;
			this.AfterUpdate();
			this.AfterExternalUpdate();
			this.Invalidate(khkyi.gzjks);
		}

		public void wqjlx()
		{
			this.inner.lqmpv();
		}

		public void cjniq()
		{
			this.inner.gbopg();
		}

		public void hxeef()
		{
			this.inner.wsqgj();
		}

		public void ikdvh()
		{
			this.inner.fvuhq();
		}

		/// <summary>
		/// This is the common sequence for mutating calls: flush the queue, notify before, apply to
		/// the inner screen, refresh the cached column, notify after, then invalidate.
		/// </summary>
		public void ufwqt(int column, int row)
		{
			lock (this.syncRoot)
			{
				this.FlushPending();
				this.BeforeUpdate();
				this.inner.ufwqt(column, row);
				this.cursorColumn = this.inner.vvzql;
				this.AfterUpdate();
				this.Invalidate(khkyi.fvstw);
			}
		}

		public void jsxfe(int column, int row, int width, int height)
		{
			lock (this.syncRoot)
			{
				this.FlushPending();
				this.BeforeUpdate();
				this.inner.jsxfe(column, row, width, height);
				this.AfterUpdate();
				// Uses kind 0 when a single row is affected and that row is the inner screen's
				// zryiy after the call; otherwise kind 1. For example, row 5 with height 1 and
				// zryiy 5 gives 0, and height 3 gives 1.
				this.Invalidate(this.inner.zryiy == row && height <= 1 ? (khkyi)0 : (khkyi)1);
			}
		}

		public void cdyae(int left, int top, int width, int height, int destinationLeft, int destinationTop)
		{
			lock (this.syncRoot)
			{
				this.FlushPending();
				this.BeforeUpdate();
				this.inner.cdyae(left, top, width, height, destinationLeft, destinationTop);
				this.AfterUpdate();
				this.Invalidate(khkyi.gzjks);
			}
		}

		public void oyejq(oeyuq value)
		{
			lock (this.syncRoot)
			{
				this.FlushPending();
				this.BeforeUpdate();
				this.inner.oyejq(value);
				this.AfterUpdate();
				this.Invalidate(khkyi.gzjks);
			}
		}

		public void txbds(cakus value, bool flag)
		{
			lock (this.syncRoot)
			{
				this.FlushPending();
				this.BeforeUpdate();
				this.inner.txbds(value, flag);
				this.cursorColumn = this.inner.vvzql;
				this.AfterUpdate();
				this.Invalidate(khkyi.gzjks);
			}
		}

		public void wsjlk(dwbdb value)
		{
			lock (this.syncRoot)
			{
				this.FlushPending();
				this.BeforeUpdate();
				this.inner.wsjlk(value);
				this.AfterUpdate();
				this.Invalidate(khkyi.gzjks);
			}
		}

		/// <summary>
		/// Passes straight through without locking or flushing.
		/// </summary>
		void bobyr.bxkgw(int first, int second)
		{
			this.inner.bxkgw(first, second);
		}

		/// <summary>
		/// Applies pending changes and raises a deferred update notification.
		/// </summary>
		public void rcqli()
		{
			// Flushes first, so the deferred notification follows the character output.
			this.FlushPending();
			this.wjjnd();
		}

		/// <summary>
		/// Monitor locks are re-entrant, so callers that already hold syncRoot can call this.
		/// hasPending is cleared even when the list is empty, but the column is re-read only when
		/// something was sent.
		/// </summary>
		private void FlushPending()
		{
			lock (this.syncRoot)
			{
				if (this.pending.Count > 0)
				{
					this.inner.dyqhl(this.pending);
					this.pending.Clear();
					this.cursorColumn = this.inner.vvzql;
				}
				this.hasPending = false;
			}
		}

		protected virtual void AfterUpdate() { }

		protected virtual void ProcessCharacter(hljdd character, bool flag) { }

		protected virtual void Refresh() { }

		protected virtual void BeforeUpdate() { }

		protected virtual void Invalidate(khkyi kind) { }

		protected virtual void AfterExternalUpdate() { }

		#endregion

		#region Adapter methods

		/// <summary>
		/// Returns true for BEL, BS, HT, LF, CR and DEL, and false for every other code.
		/// </summary>
		private static bool IsControlCharacter(hljdd character)
		{
			switch (character.opmze)
			{
				case 0x07:
				case 0x08:
				case 0x09:
				case 0x0A:
				case 0x0D:
				case 0x7F:
					return true;
			}
			return false;
		}

		#endregion

		#region State saving

		/// <summary>
		/// The unlocked check skips the lock in the common case. The flag is then read and cleared
		/// atomically, and the handler is called outside the lock. Three syeyx calls followed by
		/// one wjjnd produce a single forwarded call.
		/// </summary>
		public void wjjnd()
		{
			if (!this.updateRequested)
				return;

			bool requested;

			lock (this.updateLock)
			{
				requested = this.updateRequested;
				this.updateRequested = false;
			}

			if (requested)
			{
				this.previousHandler.syeyx();
			}
		}

		/// <summary>
		/// Only records the request; forwarding waits until wjjnd runs.
		/// </summary>
		void tpmzs.syeyx()
		{
			lock (this.updateLock)
			{
				this.updateRequested = true;
			}
		}

		public void gseoq()
		{
			// Forwards explicitly, because this object's own zmihb below is empty and so absorbs
			// the inner screen's calls.
			this.previousHandler.zmihb();
		}

		void tpmzs.zmihb()
		{
		}

		void tpmzs.xkwwc(ref int column, ref int row, bool flag, out CursorStyle style)
		{
			this.previousHandler.xkwwc(ref column, ref row, flag, out style);
		}

		void bobyr.wsozx(ActionRequestEventArgs request)
		{
			// Queued output is flushed before the action request is forwarded to the previous
			// handler. The handler's own iywqb is empty.
			this.FlushPending();
			this.AfterUpdate();
			this.previousHandler.iywqb(request);
		}

		void tpmzs.iywqb(ActionRequestEventArgs request)
		{
		}

		xtkxd bobyr.nlpuc
		{
			get { return this.inner.nlpuc; }
			set
			{
				// Setting the same value does nothing, so the previous handler gets rqkfb only on
				// an actual change.
				if (this.inner.nlpuc == value)
				{
					return;
				}
				this.inner.nlpuc = value;
				this.previousHandler.rqkfb();
			}
		}

		void tpmzs.rqkfb()
		{
		}

		#endregion

		#region Fields

		private readonly tbvye inner;
		private readonly tpmzs previousHandler;
		private readonly object syncRoot;

		/// <summary>
		/// Characters waiting to be applied to the inner screen in one dyqhl call; they are guarded
		/// by syncRoot.
		/// </summary>
		private readonly List<hljdd> pending;

		/// <summary>
		/// The column as read from the inner screen after the last flush or cursor-moving
		/// operation; it may equal izteb, which coyhm clamps.
		/// </summary>
		private int cursorColumn;
		private bool hasPending;

		/// <summary>
		/// Set by syeyx and consumed by wjjnd, guarded by updateLock rather than syncRoot.
		/// </summary>
		private bool updateRequested;
		private readonly object updateLock;

		#endregion
	}
}
