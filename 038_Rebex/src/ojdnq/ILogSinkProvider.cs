/*
 * Exposes an ILogSink through a read-only property.
 */
namespace ojdnq;
public interface ILogSinkProvider
{
    ILogSink LogSink { get; }
}
