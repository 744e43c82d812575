/*
 * Rents arrays from the shared ArrayPool and returns them cleared on Free.
 */
using System.Buffers;
namespace System;
internal struct _stack<T> : IArrayAllocator<T>
{
    public Arr<T> Alloc(int n)
    {
        // Rent may return an array longer than n.
        var array = ArrayPool<T>.Shared.Rent(n);
        return new(array, array);
    }

    public void Free(Arr<T> arr)
        => ArrayPool<T>.Shared.Return(arr.AllocatorObject, true);
}
