/*
 * Abstract disposable base with two integer properties; Dispose and pebnk do nothing unless
 * overridden.
 */
using System;
using Rebex.TerminalEmulation;

namespace idwzl
{
	internal abstract class bkhqm : IDisposable
	{
		public abstract int pqrjd { get; }

		public abstract int kvsjc { get; }

		public virtual void Dispose()
		{
		}

		public virtual void pebnk()
		{
		}
	}
}
