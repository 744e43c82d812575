/*
 * Pushes the non-null items onto a shared stack and pops the same number on Dispose, so a using
 * block restores the stack; nested instances must be disposed in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.MarkMan;

internal class StackDisposable<T> : IDisposable
{
    private readonly Stack<T> _stack;
    private readonly int _count;

    public StackDisposable(Stack<T> stack, params T[] items)
    {
        items = items.Where(i => i != null!).ToArray();
        foreach (var item in items)
        {
            stack.Push(item);
        }

        _stack = stack;
        _count = items.Length;
    }

    public void Dispose()
    {
        for (var i = 0; i < _count; i++)
        {
            _stack.Pop();
        }
    }
}
