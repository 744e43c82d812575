using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ntcst;

/// <summary>
/// Represents a source of incoming data chunks.
/// </summary>
internal interface IDataReceiverRegistry<T0>
{
    /// <summary>
    /// Registers the receiver function which is called with the given state
    /// for every received chunk.
    /// </summary>
    System.Threading.Tasks.Task RegisterReceiver(System.Func<System.ArraySegment<T0>, object, System.Threading.Tasks.Task> dataReceiver, object state);
}
