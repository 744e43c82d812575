/*
 * Keeps a running text copy of printed characters and an editable copy of the current screen line,
 * all under the storage's lock. nchzk appends each character to the text and, while the base class
 * handles it, exposes that character and row through riupw, snqcn and currentRow. vpomu trims the
 * text so that only the last bxplr lines are kept. gxobs writes characters into lineCells, and
 * jpyan reads the current row from that copy instead of from storage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jawgz.zubjg;
using jawgz.jxmat;
using jawgz.fgrdd;

namespace idwzl
{
    internal class olziu : cnumi, fzplg
	{
		private gkjoe? currentChar;
		private int currentRow;
		private StringBuilder text = new StringBuilder();
		private uzbpp currentLine;
		private Rebex.TerminalEmulation.TerminalCell[] lineCells;
		private int linesToKeep;
		/// <summary>
		/// Holds the text offset at which each kept line ends, oldest first.
		/// </summary>
		private readonly LinkedList<int> lineEnds = new LinkedList<int>();
		private readonly pxmff storage;
		private readonly object syncRoot;

		/// <summary>
		/// It can be changed only while no line end is recorded, that is, before the first vpomu
		/// call or after cqqrm.
		/// </summary>
		public int bxplr { get { return linesToKeep; } set {
			lock (syncRoot) {
				if (lineEnds.Count > 0) throw new InvalidOperationException("Cannot set LinesToKeep in current state.");
				linesToKeep = value;
			}
		} }

        public uzbpp sblgx => currentLine;

        public string otkjc { get { return text.ToString(); } }

        public bool snqcn { get { return currentChar.HasValue; } }

		public gkjoe? riupw { get { return this.currentChar; } }
		
		public olziu(pxmff storage) : base(storage)
		{
			this.storage = storage;
			this.syncRoot = this.storage.ypsdt;
			this.vebup();
			this.cqqrm();
		}

        /// <summary>
        /// The character and row are cleared in finally, so snqcn is true only during this call,
        /// even if the base throws.
        /// </summary>
        public override void nchzk(gkjoe character)
        {
            this.currentChar = character;
            this.currentRow = this.aebaa;
            try
            {
                lock (this.syncRoot)
                {
                    ryheg.mvjad(this.text, character);
                }
                base.nchzk(character);
            }
            finally
            {
                this.currentChar = null;
                this.currentRow = -1;
            }
        }

		public void cqqrm()
		{
			lock (this.syncRoot)
			{
				this.text.Length = 0;
				this.lineEnds.Clear();
			}
		}
		
		/// <summary>
		/// With bxplr 3, ends at 10 and 25, and text length 40: the first 10 chars are removed,
		/// ends become 15 and 30, and the text keeps the last lines.
		/// </summary>
		protected override void vpomu()
		{
			lock (this.syncRoot)
			{
				// A value of 0 or 1 keeps no history, so the text is emptied at each line end.
				if(this.bxplr <= 1)
				{
					this.text.Length = 0;
					return;
				}

				// Until bxplr - 1 ends are stored, only the boundary is recorded.
				if(this.lineEnds.Count < this.bxplr - 1)
				{
					this.lineEnds.AddLast(this.text.Length);
					return;
				}

				int length = this.lineEnds.First.Value;

				this.text.Remove(0, length);
				this.lineEnds.RemoveFirst();

				LinkedListNode<int> node = this.lineEnds.First;
				while(node != null)
				{
					node.Value -= length;
					node = node.Next;
				}

				this.lineEnds.AddLast(this.text.Length);
			}
		}
		
		protected override void vebup()
		{
			lock (syncRoot)
			{
				this.currentLine = this.storage.vttip(this.aebaa, 0, this.gvrfq);
			}
		}
		
		/// <summary>
		/// Characters past the line width are dropped.
		/// </summary>
		protected override void gxobs(gkjoe character, bool isWide)
		{
			lock (syncRoot)
			{
				int column = this.jqzoa;
				int width = this.currentLine.emllm;
				if (column >= width)
					return;
				if (this.lineCells == null || this.lineCells.Length < width)
					this.lineCells = new Rebex.TerminalEmulation.TerminalCell[width];
				// When ywabx fails, currentLine is replaced by a line built over lineCells, so the
				// writes below reach the line that jpyan returns.
				if (!this.currentLine.ywabx(this.lineCells))
				{
					currentLine.phzoi(this.lineCells, 0, width);
					this.currentLine = new uzbpp(this.lineCells, 0, width);
				}
				Rebex.TerminalEmulation.TerminalCell value = new Rebex.TerminalEmulation.TerminalCell { Code = character };
				this.lineCells[column++] = value;
				// In the last column the right half of a wide character has no cell and is
				// dropped.
				if (isWide)
				{
					if (column < width)
					{
						value.RightHalfOfWideChar = true;
						this.lineCells[column] = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Only the current row, and only with useCurrentLine, comes from the edited copy; other
		/// rows come from storage.
		/// </summary>
		public uzbpp jpyan(int row, int column, int length, bool useCurrentLine)
		{
			lock (syncRoot)
			{
				if (useCurrentLine && row == this.aebaa)
					return this.currentLine.qxybm(column, length);
				return this.storage.vttip(row, column, length);
			}
		}
		
		/// <summary>
		/// ehujs and nvkam wrap storage calls; zajyi.crzbb calls ehujs before processing and nvkam
		/// in its finally block.
		/// </summary>
		public void ehujs()
		{
			this.storage.kiiig();
		}
		
		public void nvkam()
		{
			this.storage.fdxfd();
		}
	}
}
