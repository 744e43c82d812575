/*
 * Takes log records tagged with level, source type, object id and area; the second overload also
 * carries a byte range from a buffer.
 */
using System;
namespace ojdnq;
public interface ILogSink
{
    vpwxl Level { get; set; }
    void Write(vpwxl level, Type objectType, int objectId, string area, string message);
    void Write(vpwxl level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
}
