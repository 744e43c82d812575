/*
 * Abstract disposable base declaring members that take row and column positions, cell sizes, bkhqm
 * and DisplayColor values, plus optional no-op hooks. Dispose calls cgqsu with true and suppresses
 * finalization; the finalizer calls it with false.
 */
using System;
using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	internal abstract class sywcx : IDisposable
	{
		public abstract Rectangle[] juled(int y0, int y1, int charWidth, int charHeight, int x, int count);

		public abstract void lnbjl(DisplayColor icon, int x, int y, int charWidth, int charHeight);

		public abstract void mqach(int y, int dy, int x, bkhqm bitmap, kqxvn row, DisplayColor bkgBrush, DisplayColor fgBrush);

		public abstract DisplayColor ndzbx(Color color);

		public abstract bkhqm eaimt(pjyqe version);

		public virtual bool swcje { get { return false; } }

		public virtual void ivefg(int x, int y) { }
		public virtual void mvmmd() { }
		public virtual void npvnj() { }
		public virtual void ulfdh() { }

		public void Dispose()
		{
			cgqsu(true);
			GC.SuppressFinalize(this);
		}

		~sywcx()
		{
			cgqsu(false);
		}

		protected virtual void cgqsu(bool disposing) { }
	}
}
