using System.Text;
using System.Threading;

namespace ntxuo
{
	/// <summary>
	/// Glue between Terminal emulator and semaphored data.
	/// </summary>
	internal class xzslo : xyfcn, lvclo
	{
		private bool isWriting;
		private int savedState;
		private int savedRow;
		private StringBuilder writtenText;
		private StringBuilder currentLine;
		private readonly absdd console;
		private readonly object syncRoot;

		#region Public control data

		/// <summary>
		/// Gets processed data.
		/// </summary>
		public string yldjd => this.currentLine.ToString();

		/// <summary>
		/// Gets processed data.
		/// </summary>
		public string qwoik => this.writtenText.ToString();

		/// <summary>
		/// Gets whether the last log character was inserted via Write.
		/// </summary>
		public bool yxqso => this.isWriting;

		#endregion

		#region Implementation

		/// <summary>
		/// Instantiates the object.
		/// </summary>
		public xzslo(absdd console)
			: base(console)
		{
			this.writtenText = new StringBuilder();
			this.currentLine = new StringBuilder();

			this.console = console;
			this.syncRoot = this.console.ahhei;

			this.ghgab();
			this.gtrby();
		}

		private void saveState()
		{
			this.savedState = this.console.szvob;
			this.savedRow = this.console.bgmoo;
		}

		public override void zvgwl(char p0)
		{
			var lockTaken = false;
			object lockObject = default(object);
			try
			{
				// The lock object comes from the console, so the writes here are serialized
				// against other users of the console's ahhei object.
				System.Threading.Monitor.Enter(lockObject = this.syncRoot, ref lockTaken);

				// isWriting is true only for the length of the base write. If base.zvgwl throws,
				// the flag stays set.
				this.isWriting = true;
				this.writtenText.Append(p0);

				base.zvgwl(p0);
				this.isWriting = false;
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(lockObject);
				}
			}
		}

		public void gtrby()
		{
			this.ohvha();
		}

		protected override void wevgr()
		{
			this.saveState();
		}

		protected override void ohvha()
		{
			this.writtenText.Length = 0;
		}

		protected override void ghgab()
		{
			currentLine.Length = 0;
			// The current row is cached in full width, so lrixx can replace a character at column
			// tkneq in place.
			this.console.vkart(this.bgmoo, 0, this.dfjqg, currentLine);
		}

		protected override void lrixx(char p0)
		{
			// This assumes tkneq is below the cached line length, meaning ghgab has filled the
			// line to width dfjqg.
			this.currentLine[this.tkneq] = p0;
		}

		public string cuxcy(int row, int column, int length)
		{
			var lockTaken = false;
			object lockObject = default(object);
			try
			{
				Monitor.Enter(lockObject = this.syncRoot, ref lockTaken);

				// Only the cursor row is read from the cache. Any other row is read fresh from the
				// console.
				if (row != this.bgmoo)
				{
					// some other line
					var text = new StringBuilder();
					this.console.vkart(row, column, length, text);
					return text.ToString();
				}

				// get the last recorded value
				return this.currentLine.ToString(column, length);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(lockObject);
				}
			}
		}

		/// <summary>
		/// Acquires the console semaphore.
		/// </summary>
		/// <remarks>
		/// Note the thread acquiring semaphore is displaying a part of the screen,
		/// do not use any output methods until <see cref="xiurc"/> is called.
		/// </remarks>
		public void bytgx()
		{
			console.fiznu();
		}

		/// <summary>
		/// Releases the console semaphore.
		/// </summary>
		public void xiurc()
		{
			console.qmifn();
		}

		#endregion
	}
}
