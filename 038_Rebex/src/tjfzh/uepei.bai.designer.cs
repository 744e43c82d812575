namespace tjfzh
{
    using System;

    internal interface IAsyncSender :
        nloxk,
        System.IDisposable,
        System.IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> data);

        System.Threading.Tasks.Task ShutdownAsync();
    }

    internal interface IAsyncReceiver :
        nloxk,
        System.IDisposable,
        System.IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> ReceiveAsync(System.ArraySegment<byte> data);
    }

    internal delegate System.Threading.Tasks.Task<int> AsyncSegmentHandler<T>(System.ArraySegment<T> segment);

    internal delegate int SegmentHandler<T>(System.ArraySegment<T> segment);
}
