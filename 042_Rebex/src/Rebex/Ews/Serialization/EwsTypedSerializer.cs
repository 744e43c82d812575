/*
 * Turns the untyped Serialize call into a typed SerializeTyped call that subclasses implement,
 * checking the instance's runtime type before the cast.
 */
using Rebex.Mail;
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
    internal abstract class EwsTypedSerializer<T0> : EwsSerializer
    {
        public override void Serialize(XmlWriter writer, object instance)
        {
            // The types must match exactly, so an instance of a class derived from T0 also gets an
            // ArgumentException.
            if (instance.GetType() != typeof(T0))
            {
                throw new ArgumentException(StringHelper.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T0), (object)instance.GetType()), "instance");
            }

            SerializeTyped(writer, (T0)instance);
        }

        public EwsTypedSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public abstract void SerializeTyped(XmlWriter writer, T0 obj);
    }
}
