/*
 * Pushes the non-null items onto a shared stack and pops the same number on Dispose, so scopes
 * must be disposed innermost first to remove only their own items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static System.Linq.Enumerable;

namespace MarkMan
{
	internal class StackScope<T> : IDisposable
	{
		private readonly Stack<T> stack;
		private readonly int count;

		public StackScope(Stack<T> stack, params T[] items)
		{
			// Nulls are filtered out before counting, so Dispose pops only what was pushed.
			items = items.Where(item => item != null).ToArray();
			foreach (var item in items)
				stack.Push(item);

			this.stack = stack;
			count = items.Length;
		}

		public void Dispose()
		{
			for (var i = 0; i < count; i++)
				stack.Pop();
		}
	}
}
