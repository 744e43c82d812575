namespace briletia;

/// <summary>
/// Adapter of nullable value type to be a class
/// </summary>
/// <typeparam name="T">non-nullable copy of underlying value type</typeparam>
internal class NullableValueType<T> : kcecq<T>
{
    /// <summary>
    /// This flag is separate from the wrapped value because a default value such as zero cannot
    /// show whether a value was ever assigned.
    /// </summary>
    private bool isSet;

    /// <summary>
    /// True in case value was ever set. False otherwise
    /// </summary>
    public bool IsSet
    {
        get
        {
            return isSet;
        }
        private set
        {
            isSet = value;
        }
    }

    /// <summary>
    /// Creates new instance of class with underlying <paramref name="value" />
    /// </summary>
    /// <param name="value">Underlying value</param>
    public NullableValueType(T value)
        : base(value)
    {
        // The constructor value counts as an initial value, not a set, so only MarkSet turns the
        // flag on.
        IsSet = false;
    }

    /// <summary>
    /// Call upon setting the value. Calling this method sets the <see cref="IsSet" /> to <c>true</c>
    /// </summary>
    public void MarkSet()
    {
        // The flag never goes back to false once marked.
        IsSet = true;
    }
}
