/*
 * Adapts the untyped base writer to one type T by checking the instance's exact runtime type, then
 * casting it and passing it to the typed abstract method.
 */
using System;
using System.Xml;

namespace rzlhf;

internal abstract class TypedElementWriter<T> : onbmr
{
    public override void unlgq(XmlWriter xmlWriter, object instance)
    {
        // The match must be exact, so an instance of a subclass of T is rejected.
        if (instance.GetType() != typeof(T))
        {
            throw new ArgumentException(bdpab.wqanx("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
        }
        WriteInstance(xmlWriter, (T)instance);
    }

    public abstract void WriteInstance(XmlWriter xmlWriter, T instance);

    public TypedElementWriter(string elementName, string ns)
        : base(elementName, ns)
    {
    }
}
