/*
 * Non-throwing peek and pop helpers for Stack<T>, plus typed variants that succeed only when the
 * top element is of the requested subtype. ClassBindingGenerator uses them to consume tokens of an
 * expected kind and leave other tokens in place.
 */
using System;
using System.Collections.Generic;

namespace Rebex.CmdParse
{
    public static class StackExtensions
    {
        public static bool TryPeek<T>(this Stack<T> stack, out T? value)
        {
            if (stack.Count > 0)
            {
                value = stack.Peek();
                return true;
            }

            value = default;
            return false;
        }

        public static bool TryPop<T>(this Stack<T> stack, out T? value)
        {

            if (stack.Count > 0)
            {
                value = stack.Pop();
                return true;
            }

            value = default;
            return false;
        }

        public static bool TryPeekOfType<T, TElement>(this Stack<T> stack, out TElement? value) where TElement : T
        {
            // A top element of another type gives false without touching the stack, e.g. peeking
            // for a ValueToken while an OptionToken is on top.
            if (stack.TryPeek(out var valueTemp) && valueTemp is TElement tElemTemp)
            {
                value = tElemTemp;
                return true;
            }

            value = default;
            return false;
        }

        public static bool TryPopOfType<T, TElement>(this Stack<T> stack, out TElement? value) where TElement : T
        {
            // Pops only after the typed peek succeeded, so a mismatch leaves the stack unchanged.
            if (stack.TryPeekOfType(out value))
            {
                stack.Pop();
                return true;
            }
            return false;
        }

        public static TElement PopOfType<T, TElement>(this Stack<T> stack) where TElement : T
        {
            if (stack.TryPopOfType<T, TElement>(out var ret))
            {
                return ret;
            }

            throw new InvalidOperationException("Stack is empty or the element on top is not of specified type.");
        }
    }
}
