/*
 * Writes the path element that says which field a sort applies to, picking one child element from
 * the runtime type of the value's Item. Instances come from the same keyed registry as other
 * element writers. Each child writer is likewise fetched from the registry by its name and the
 * Exchange types namespace before it serializes the item.
 */
namespace EWSClient
{
    internal class FieldOrderPath : BaseGenericXmlElement
    {
        private IndexedFieldURI indexedFieldURI;
        
        private ExtendedFieldURI extendedFieldURI;
        
        private FieldURI fieldURI;
        
        public static FieldOrderPath GetInstance(string elementName, string xmlNamespace)
        {
            FieldOrderPath obj = (FieldOrderPath)(GetInstance(
                        xmlNamespace + "/" + elementName));
            if (obj == null)
            {
                obj = new FieldOrderPath(elementName, xmlNamespace);
                AddToInstances(obj);
            }
            return obj;
        }
        
        public FieldOrderPath(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace)
        {
        }
        
        public void Serialize(System.Xml.XmlWriter writer, FieldOrderPathType objValue)
        {
            if ((XmlElementName != null))
            {
                writer.WriteStartElement(EwsClient.NSPrefix(this.XmlElementNamespace), XmlElementName, this.XmlElementNamespace);
            }
            if ((objValue.Item != null))
            {
                // Matching uses exact type equality, so a subclass of these path types hits none
                // of the three branches and writes no child; a null Item likewise leaves the
                // element empty.
                if ((objValue.Item.GetType() == typeof(PathToIndexedFieldType)))
                {
                    this.indexedFieldURI = IndexedFieldURI.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldURI.Serialize(writer, ((PathToIndexedFieldType)(objValue.Item)));
                }
                if ((objValue.Item.GetType() == typeof(PathToExtendedFieldType)))
                {
                    this.extendedFieldURI = ExtendedFieldURI.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldURI.Serialize(writer, ((PathToExtendedFieldType)(objValue.Item)));
                }
                if ((objValue.Item.GetType() == typeof(PathToUnindexedFieldType)))
                {
                    this.fieldURI = FieldURI.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldURI.Serialize(writer, ((PathToUnindexedFieldType)(objValue.Item)));
                }
            }
            // Closes only the wrapper this call opened, keeping start and end paired when the
            // element name is null.
            if ((XmlElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
