/*
 * Bridges the untyped base writer to a typed one: the object overload checks the runtime type,
 * then casts and forwards to the abstract typed overload.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Serialization;

internal abstract class SoapProtoWriter<T> : SoapProtoWriter
{
    public SoapProtoWriter(string xmlns, string dataType)
        : base(xmlns, dataType)
    {
    }

    public abstract void WriteInstance(XmlWriter writer, T instance);

    public override void WriteInstance(XmlWriter writer, object instance)
    {
        // The comparison is exact, so an instance of a subclass of T is rejected too.
        if (instance.GetType() != typeof(T))
        {
            throw new ArgumentException($"Expected instance type '{typeof(T)}' but it was {instance.GetType()}.", nameof(instance));
        }

        WriteInstance(writer, (T)instance);
    }
}
