/*
 * Defines two exception types that add no state or behavior, passing a message and an optional
 * inner exception to System.Exception.
 */
namespace InternalErrors
{
internal class InternalException : System.Exception
{
    public InternalException(string message)
        : base(message)
    {
    }

    public InternalException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
/// <summary>
/// Built the same way as InternalException, so a catch clause can tell the two apart only by type.
/// </summary>
internal class AuxiliaryException : System.Exception
{
    public AuxiliaryException(string message)
        : base(message)
    {
    }

    public AuxiliaryException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}

}
