/*
 * Public log writer with a settable jlkih level. Each message carries the source object's type and
 * integer id, optionally with a byte region.
 */
namespace tzguv;

using System;

public interface ILogWriter
{
    jlkih Level { get; set; }

    void Write(jlkih level, Type objectType, int objectId, string area, string message);
    void Write(jlkih level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length);
}
