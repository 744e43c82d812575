/*
 * Scope helpers. Disposable runs an action when it is disposed. With pushes the non-null elements
 * onto a stack and returns a Disposable that pops the same number, so a using block restores the
 * stack. IAccent is the per-character transform kept on the accent stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.MarkMan
{
    internal class Disposable : IDisposable
    {
        private readonly Action disposeAction;

        public Disposable(Action disposeAction)
        {
            if (disposeAction == null)
            {
                throw new ArgumentNullException("disposeAction");
            }

            this.disposeAction = disposeAction;
        }

        public void Dispose()
        {
            disposeAction();
        }

        public static Disposable With<T>(Stack<T> stack, params T[] elements)
        {
            // Nulls are dropped before counting, so With(null) pushes and pops nothing.
            elements = elements.Where(e => e != null).ToArray();

            foreach (var element in elements)
            {
                stack.Push(element);
            }

            var length = elements.Length;

            return new Disposable(() =>
            {
                // Pops by count, not by identity, so scopes must be disposed in reverse order of
                // creation; disposing twice pops twice.
                for (int i = 0; i < length; i++)
                {
                    stack.Pop();
                }
            });
        }
    }

    public interface IAccent
    {
        ConsoleCharacter WriteCharacter(ConsoleCharacter character);
    }
}
