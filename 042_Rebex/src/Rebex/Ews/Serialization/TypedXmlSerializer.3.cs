/*
 * Routes untyped serialization to a typed Write, where WriteObject accepts only instances whose
 * runtime type is exactly T and passes them, cast, to the subclass's Write.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization;

internal abstract class TypedXmlSerializer<T> : XmlSerializerBase
{
    public abstract void Write(XmlWriter writer, T instance);

    public TypedXmlSerializer(string name, string ns)
        : base(name, ns)
    {
    }

    public override void WriteObject(XmlWriter writer, object instance)
    {
        // The check is exact type equality, so an instance of a class derived from T is rejected
        // too.
        if (instance.GetType() != typeof(T))
        {
            throw new ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
        }

        Write(writer, (T)instance);
    }
}
