namespace Internal
{
/// <summary>
/// Wraps an inner exception.
/// </summary>
internal class WrappedException : System.Exception
{
/// <summary>
/// Instantiates a new instance of the WrappedException exception.
/// </summary>
public WrappedException(System.Exception inner)
: this(inner.Message, inner)
{
}

/// <summary>
/// Instantiates a new instance of the WrappedException exception.
/// </summary>
public WrappedException(string format, System.Exception inner)
:base(format, inner)
{
}
}
}
