/*
 * Bridges an untyped write call to a typed one: vuqge checks the object's runtime type, then casts
 * it and passes it to the subclass's WriteTypedValue.
 */
using System;
using System.Xml;

namespace ekzwm
{
  internal abstract class TypedXmlValueWriter<T> : flhhl
  {
    public abstract void WriteTypedValue(XmlWriter writer, T value);

    public TypedXmlValueWriter( string localName, string namespaceUri)
      : base(localName, namespaceUri)
    {
    }

    public override void vuqge( XmlWriter writer, object instance)
    {
      // This needs the exact type T, so an instance of a type derived from T is rejected too.
      if (instance.GetType() != typeof (T))
        throw new ArgumentException(djqsz.mkrsv("Expected instance type '{0}' but it was {1}.", typeof (T), instance.GetType()), nameof (instance));

      this.WriteTypedValue(writer, (T) instance);
    }
  }
}
