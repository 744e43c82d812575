namespace Rebex.Ews.Schema
{
    using System;

    using System.Xml;

    internal class FormatTypeInfo : StructureTypeInfo
    {
        /// <summary>
        /// A factory method returning a structure describing the given type.
        /// </summary>
        /// <param name="name">Type name</param>
        /// <param name="ns">Namespace</param>
        public static FormatTypeInfo GetOrCreate(string name, string ns)
        {
            // The key is the namespace, a slash, then the name, so repeated calls return the one
            // registered instance.
            FormatTypeInfo result = TypeInfoRegistry
                .Find<FormatTypeInfo>(ns + "/" + name);
            if (result == null)
            {
                result = new FormatTypeInfo(name, ns);
                TypeInfoRegistry.Register(result);
            }
            return result;
        }

        /// <summary>
        /// Structure constructor.
        /// </summary>
        /// <param name="name">Type name</param>
        /// <param name="ns">Namespace</param>
        public FormatTypeInfo(string name, string ns) : base(name, ns)
        {
            
        }

        /// <summary>
        /// Serializes the content of the given value of this type in the specified XML writer.
        /// </summary>
        /// <param name="writer">XML writer</param>
        /// <param name="value">Value to serialize</param>
        public void Serialize(XmlWriter writer, FormattedValue value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);
            }
            // Written after the start element so it attaches to that element; without an element
            // name it lands on whatever element the caller has open.
            XmlEnumWriter.WriteAttribute(writer, (Enum)value.Format, "Format", 
                "http://schemas.microsoft.com/exchange/services/2006/types", AttributeOptions.Required);
            // This uses the same test as the start, so an end element is written only when this
            // method opened one.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
