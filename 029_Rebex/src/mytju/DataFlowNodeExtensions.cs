/*
 * Turns an action node with wskxt output into a tpfka, passing along the completion callback,
 * fault callback and rapqh settings.
 */
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using mytju;

namespace mytju;

internal static class DataFlowNodeExtensions
{
    public static tpfka<TInput> ToConsumer<TInput>(
        this irgzm<TInput, wskxt> node,
        Func<Task> consumerCompleter,
        Func<Exception, Task> consumerFaulter,
        rapqh settings
        )
    {
        return new tpfka<TInput>(node, consumerCompleter, consumerFaulter, settings);
    }
}
