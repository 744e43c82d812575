/*
 * Adds one extension method that wraps an action node with output type vkogt in a yjliq, along
 * with a done callback, an exception handler and a scheduler.
 */
using System;
using System.Threading.Tasks;

namespace tyfsv
{
    /// <summary>
    /// Extensions for handling exceptions.
    /// </summary>
    internal static class ltrhu
    {
        public static yjliq<TInput> nrloy<TInput>(this kanng<TInput, vkogt> node, Func<Task> doneAction, Func<Exception, Task> exceptionHandler, xoczl taskScheduler)
        {
            return new yjliq<TInput>(node, doneAction, exceptionHandler, taskScheduler);
        }
    }
}
