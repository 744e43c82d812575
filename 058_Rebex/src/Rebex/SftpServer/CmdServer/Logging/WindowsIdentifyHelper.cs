/*
 * Keeps a process-wide stack of StoryTouch values. BeforeScope pushes values and returns a
 * disposable that pops the same number, and ShouldNotifyOnSuccess reports whether a value is on
 * the stack now.
 */
using System;
using System.Collections.Generic;

namespace Rebex.SftpServer.CmdServer.Logging
{
    public static class WindowsIdentifyHelper
    {
        private static readonly Stack<StoryTouch> _currentStories = new Stack<StoryTouch>();
        public static string ShowNotificationString = v.am(21437);

        public static bool ShouldNotifyOnSuccess(StoryTouch storyTouch)
        {
            return _currentStories.Contains(storyTouch);
        }

        public static IDisposable BeforeScope(params StoryTouch[] touches)
        {
            var del = touches;
            foreach (var story in del)
            {
                _currentStories.Push(story);
            }
            // Disposal pops by count, not by value. A scope therefore removes its own entries only
            // if scopes are disposed in the reverse of the order they were opened.
            return System.Reactive.Disposables.Disposable.Create(() =>
            {
                for (var i = 0; i < del.Length; i++)
                {
                    _currentStories.Pop();
                }
            });
        }
    }
}
