/*
 * Adds a typed layer over an element serializer: the untyped Write checks that the object's
 * runtime type is exactly T, then hands it, cast, to the subclass's WriteTyped.
 */
using System;
using System.Xml;

namespace EwsSerialization
{
    internal abstract class XmlElementSerializer<T> : XmlElementSerializer
    {
        public abstract void WriteTyped(XmlWriter writer, T instance);

        public override void Write(XmlWriter writer, object instance)
        {
            int matches;
            // The comparison is exact, so an instance of a class derived from T is rejected as
            // well.
            if ((instance.GetType() != typeof(T)))
            {
                matches = 0;
            }
            else
            {
                matches = 1;
            }
            if ((matches == 0))
            {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type \'{0}\' but it was {1}.", new object[] {
                                typeof(T),
                                instance.GetType()}), "instance");
            }
            // The cast cannot fail here, since the type check above passed.
            this.WriteTyped(writer, ((T)(instance)));
        }

        public XmlElementSerializer(string elementName, string xmlNamespace) :
                base(elementName, xmlNamespace)
        {
        }
    }
}
