/*
 * Serializes a UserInfo as an optional wrapper element in the caller's namespace. The wrapper
 * holds a MaxEntriesReturned child in the Exchange types namespace, written only when that value
 * is set. GetOrCreate shares one serializer per namespace and name pair through ElementCache, and
 * Write emits the start tag, then the child, then the end tag.
 */
using System;
using System.Xml;
using Rebex;

namespace Rebex.Ews.Content
{

    internal class UserInfoElement : ElementSerializerBase
    {
    
        public static UserInfoElement GetOrCreate(string name, string ns)
        {
            UserInfoElement element = ElementCache.Get<UserInfoElement>(ns + "/" + name);
            if (element == null)
            {
                element = new UserInfoElement(name, ns);
                ElementCache.Add(element);
            }
            return element;
        }
    
    
        public UserInfoElement(string name, string ns) : base(name, ns)
        {
        }
    
        
        public void Write(XmlWriter writer, UserInfo value)
        {
    
            // With a null ElementName, no wrapper is written and the child lands directly inside
            // whatever element the caller has open.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
    
            if (value.HasMaxEntriesReturned)
            {
                XmlValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Int32);
            }
    
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
    
        }
    
    }
    
    
}
