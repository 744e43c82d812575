using System;
using System.Xml;
using ppcvu;
namespace ppcvu {
/// <summary>
/// Provides derived classes with a serialization mechanism allowing easy serialization of simple
/// object properties and also exposes properties and methods that allow to more complex operations
/// such as custom serialization.
/// </summary>
internal abstract class obghr < T > : kpegs
{
    /// <summary>
    /// Performs custom serialization of the instance.
    /// </summary>
    /// <param name="writer">An <see cref="XmlWriter" /> that is used to serialize the <paramref name="instance" />.
    /// </param>
    /// <param name="instance">The object that is to be serialized.</param>
    public abstract void qctfl(XmlWriter writer, T instance);

    /// <summary>
    /// Constructs the instance of the <see cref="obghr{T}" /> class.
    /// </summary>
    /// <param name="elementName">The name of the element name associated with the serialized object.</param>
    /// <param name="xmlNamespace">An XML namespace to use for the element
    /// <paramref name="elementName" />.</param>
    public obghr(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    /// <summary>
    /// Implements <see cref="kpegs.narqk" />.
    /// </summary>
    public override void narqk(XmlWriter writer, object instance)
    {
        // The check compares exact runtime types, so an instance of a class derived from T is
        // rejected too. A null instance fails here with a NullReferenceException before the
        // ArgumentException can be thrown.
        if (instance.GetType() != typeof(T))
        {
            throw new ArgumentException(ngjcl.odlfr("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()), "instance");
        }

        // The cast cannot fail, since the runtime type already equals T.
        qctfl(writer, (T)instance);
    }
}
}
