/*
 * Runs the given action on each Dispose call, so a using block can undo state such as list depth.
 */
using System;

namespace MarkMan
{
	internal class DisposeAction : IDisposable
	{
		private readonly Action action;

		public DisposeAction(Action disposeAction)
		{
			action = disposeAction ?? throw new ArgumentNullException("disposeAction");
		}

		public void Dispose()
		{
			action();
		}
	}
}
