/*
 * Tracks which cqbrv items are active in one shared stack, scoped by disposable handles.
 */
using System;
using System.Collections.Generic;

namespace przdo
{
    public static class lqzik
    {
        private static readonly Stack<cqbrv> activeItems = new();
        public static string btspp = nameof(lqzik);
        public static bool hxftf(cqbrv item)
        {
            return activeItems.Contains(item);
        }
        public static IDisposable lalwk(params cqbrv[] items)
        {
            foreach (var item in items)
                activeItems.Push(item);
            // Disposing pops as many entries as were pushed, always from the top. Handles must
            // therefore be disposed in reverse order of creation for the right items to leave.
            return System.Reactive.Disposables.Disposable.Create(() =>
            {
                for (int i = 0; i < items.Length; i++)
                {
                    activeItems.Pop();
                }
            });
        }
    }
}
