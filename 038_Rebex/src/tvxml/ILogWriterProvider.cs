/*
 * Exposes an ILogWriterCore through a read-only LogWriter property.
 */
namespace tvxml
{
    public interface ILogWriterProvider
    {
        ILogWriterCore LogWriter { get; }
    }
}
