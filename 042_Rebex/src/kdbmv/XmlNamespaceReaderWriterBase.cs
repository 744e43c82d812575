/*
 * Adapts the base class's untyped Write to a typed WriteValue by checking the runtime type, then
 * casting and delegating.
 */
namespace kdbmv
{
    using System.Xml;

    abstract class XmlNamespaceReaderWriterBase<T> : XmlNamespaceReaderWriterBase
    {
        public XmlNamespaceReaderWriterBase(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        // Override
        public override void Write(XmlWriter xmlWriter, object value)
        {
            // Only an exact type match passes, so a subclass of T is rejected, and a null value
            // throws on GetType before the comparison.
            if (value.GetType() != typeof(T))
                throw new System.ArgumentException(StringUtil.Format("Expected instance type '{0}' but it was {1}.", (object) typeof(T), (object) value.GetType()), "instance");

            this.WriteValue(xmlWriter, (T) value);
        }

        public abstract void WriteValue(XmlWriter xmlWriter, T value);
    }
}
