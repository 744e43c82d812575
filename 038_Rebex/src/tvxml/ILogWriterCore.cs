/*
 * Log sink with an adjustable fqkvi level; both Write overloads take a type, id, area and message,
 * and one also takes a buffer with an offset and length.
 */
using System;
namespace tvxml
{
    public interface ILogWriterCore
    {
        fqkvi Level { get; set; }
        void Write(fqkvi level, System.Type objectType, int objectId, string area, string message);
        void Write(fqkvi level, System.Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
    }
}
