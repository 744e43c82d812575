using System;
using System.Runtime.CompilerServices;
namespace axqwa
{
   /// <summary>
/// Simple value type that wraps Int32 to provide some kind of compile-time type safety
/// and implicit conversion to Int32. For easier detecting of places where exactly this
/// value of Int32 should be specified (apart from the fact that its type is TotalLength).
/// </summary>
internal readonly struct TotalLength : IEquatable<TotalLength>
{
    /// <summary>
    /// Value.
    /// </summary>
    public int Value { get; }
    
    /// <summary>
    /// Ctor.
    /// </summary>
    public TotalLength(int totalLength) : this() 
    {
        // The value is not range-checked, so negative values are accepted.
        Value = totalLength;
    }
    
    /// <summary>
    /// Implicit conversion to the Int32 type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator int(TotalLength @this) => @this.Value;
    
    public bool Equals(TotalLength other) => Value == other.Value;
    
    public override bool Equals(object obj) => obj is TotalLength && Equals((TotalLength)obj);
    
    /// <summary>
    /// The hash code is the value itself, so equal values always hash the same.
    /// </summary>
    public override int GetHashCode() => Value;
}
/// <summary>
/// Simple value type that wraps Int32 to provide some kind of compile-time type safety
/// and implicit conversion to Int32. For easier detecting of places where exactly this
/// value of Int32 should be specified (apart from the fact that its type is RecordSizeLimit).
/// </summary>
internal readonly struct RecordSizeLimit : IEquatable<RecordSizeLimit>
{
    /// <summary>
    /// Value.
    /// </summary>
    public int Value { get; }
    
    /// <summary>
    /// Ctor.
    /// </summary>
    public RecordSizeLimit(int totalLength) : this() 
    {
        // The value is not range-checked, so zero and negative limits are accepted.
        Value = totalLength;
    }
    
    /// <summary>
    /// Implicit conversion to the Int32 type.
    /// </summary>
    public static implicit operator int(RecordSizeLimit @this) => @this.Value;
    
    public bool Equals(RecordSizeLimit other) => Value == other.Value;
    
    public override bool Equals(object obj) => obj is RecordSizeLimit && Equals((RecordSizeLimit)obj);
    
    public override int GetHashCode() => Value;
}
}
