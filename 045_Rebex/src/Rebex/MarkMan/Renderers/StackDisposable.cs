/*
 * Pairs each push with its undo. Create pushes the non-null items onto a stack and returns a
 * disposable that pops the same count, so nested using blocks restore the stack in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.MarkMan.Renderers
{
	internal class StackDisposable : IDisposable
	{
		private readonly Action _disposeAction;

		public StackDisposable(Action disposeAction)
		{
			_disposeAction = disposeAction ?? throw new ArgumentNullException(nameof(disposeAction));
		}

		public void Dispose() => _disposeAction();

		public static StackDisposable Create<T>(Stack<T> stack, params T[] items)
		{
			items = items.Where(i => i != null).ToArray();
			foreach (var item in items)
				stack.Push(item);
			// tmp ref for lambda
			var count = items.Length;
			return new StackDisposable(() =>
			{
				for (int i = 0; i < count; i++)
					stack.Pop();
			});
		}
	}
}
