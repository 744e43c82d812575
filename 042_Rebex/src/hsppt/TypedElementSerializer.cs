/*
 * Base for serializers bound to one type: the untyped entry point checks the runtime type and
 * passes the cast instance to WriteValue.
 */
using System.Xml;

namespace hsppt;
abstract internal class TypedElementSerializer<T0> : hsppt.itdzm
{
    public abstract void WriteValue(XmlWriter writer, T0 instance);

    public TypedElementSerializer(string name, string ns) : base(name, ns) { }

    public override void iwmll(XmlWriter writer, object instance)
    {
        // Only an exact type match passes, so a subclass of T0 is rejected too.
        if (instance.GetType() != typeof(T0))
        {
            throw new System.ArgumentException(hsppt.izhqy.yindz("Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
        }
        WriteValue(writer, (T0)instance);
    }
}
