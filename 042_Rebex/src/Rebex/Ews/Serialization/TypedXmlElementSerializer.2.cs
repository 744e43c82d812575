/*
 * Bridges the untyped Write of XmlElementSerializer to a typed WriteTyped, so subclasses only ever
 * receive instances whose runtime type is exactly T.
 */
using System.Xml;

namespace Rebex.Ews.Serialization
{
    internal abstract class TypedXmlElementSerializer<T> : XmlElementSerializer
    {
        public abstract void WriteTyped(XmlWriter writer, T instance);

        public TypedXmlElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public override void Write(XmlWriter writer, object instance)
        {
            // This checks exact type identity, not assignability, so an instance of a class
            // derived from T is rejected with an ArgumentException naming both types.
            if ((object)instance.GetType() != (object)(typeof(T)))
            {
                string format = "Expected instance type '{0}' but it was {1}.";
                object[] args = new object[2];
                args[0] = (typeof(T));
                args[1] = instance.GetType();
                throw new System.ArgumentException(StringUtil.Format(format, args), "instance");
            }
            // The cast cannot fail here because the runtime type has already matched T exactly.
            this.WriteTyped(writer, (T)instance);
        }
    }
}
