namespace EwsXml;

/// <summary>
/// A base class for properties whose values of a known type are written to XML.
/// </summary>
internal abstract class TypedXmlProperty<T> : XmlProperty {

    public abstract void WriteValue(System.Xml.XmlWriter writer, T value);

    public TypedXmlProperty(string localName, string typeName) : base(localName, typeName) {
    }

    public override void Write(System.Xml.XmlWriter writer, object instance) {
        // Exact type match, so a subclass of T is rejected; a null instance throws
        // NullReferenceException here, not ArgumentException.
        if (instance.GetType() != typeof(T)) {
            throw new System.ArgumentException(
                StringUtil.Format("Expected instance type '{0}' but it was {1}.", typeof(T), instance.GetType()),
                nameof(instance));
        }
        WriteValue(writer, (T)instance);
    }

} // class TypedXmlProperty
