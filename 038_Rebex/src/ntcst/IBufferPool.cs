using System.Runtime.CompilerServices;

namespace ntcst;

/// <summary>
/// Represents a pool of buffers.
/// </summary>
/// <typeparam name="T0"></typeparam>
internal interface IBufferPool<T0>
{
    /// <summary>
    /// Gets the dynamic buffer of at least the size specified.
    /// Make sure to return it using <see cref="ReturnDynamic(eatxt{T0})"/> later.
    /// </summary>
    eatxt<T0> RentDynamic(int minimumSize);

    /// <summary>
    /// Returns a buffer rented by <see cref="RentDynamic(int)"/> method.
    /// </summary>
    void ReturnDynamic(eatxt<T0> buffer);

    /// <summary>
    /// Gets a fixed-size buffer.
    /// </summary>
    T0[] RentFixed(int size);

    /// <summary>
    /// Returns a fixed-size buffer rented with <see cref="RentFixed(int)"/> method.
    /// </summary>
    void ReturnFixed(T0[] buffer);
}
