/*
 * Adapts the untyped Write of XmlSerializerBase to a typed WriteInstance that subclasses implement
 * for T0, checking the runtime type before casting.
 */
using Rebex.Ews.Serialization;
namespace Rebex.Ews.Serialization
{
    internal abstract class TypedXmlSerializer<T0> : XmlSerializerBase
    {
        public abstract void WriteInstance(System.Xml.XmlWriter writer, T0 instance);
        public TypedXmlSerializer(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
        }
        public override void Write(System.Xml.XmlWriter writer, object instance)
        {
            // The types must match exactly, so an instance of a class derived from T0 is rejected
            // as well.
            if (instance.GetType() != typeof(T0))
            {
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", (object)typeof(T0), (object)instance.GetType()), "instance");
            }
            this.WriteInstance(writer, (T0)instance);
        }
    }
}
