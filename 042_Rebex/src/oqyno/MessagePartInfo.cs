/*
 * Gives a typed base for writing message parts to XML: the untyped write entry checks the object's
 * runtime type and then hands it to the typed writer that subclasses supply.
 */
namespace oqyno
{
using System.Xml;


internal abstract class MessagePartInfo<T0> : smxpq
{
    // METHODS
    public MessagePartInfo(string name, string ns)
        : base(name, ns)
    {
    }

    public override void leqen(XmlWriter writer, object instance)
    {
        // The types must match exactly, so an instance of a subclass of T0 is rejected too.
        if (instance.GetType() != typeof(T0))
        {
            throw new System.ArgumentException(cdyks.qeorz(
                "Expected instance type '{0}' but it was {1}.", typeof(T0), instance.GetType()), "instance");
        }

        WriteInstance(writer, (T0)instance);
    }

    public abstract void WriteInstance(XmlWriter writer, T0 instance);
}
}
