/*
 * Serializes a UserConfigurationName as a single start/end tag pair in the given namespace, with
 * no child content written. Instances are shared through ElementCache, so GetOrCreate returns one
 * serializer per namespace and name pair.
 */
using System.Xml;
using Rebex;

namespace Rebex.Ews.Content
{
    internal class UserConfigurationNameElement : ElementSerializerBase
    {
    
        public static UserConfigurationNameElement GetOrCreate(string name, string ns)
        {
            // The cache key joins the namespace and the name with a slash, so ns "urn:x" and name
            // "Foo" look up "urn:x/Foo".
            UserConfigurationNameElement element = ElementCache.Get<UserConfigurationNameElement>(ns + "/" + name);
            if (element == null)
            {
                element = new UserConfigurationNameElement(name, ns);
                ElementCache.Add(element);
            }
            return element;
        }
    
    
        public UserConfigurationNameElement(string name, string ns) : base(name, ns)
        {
        }
    
        
        public void Write(XmlWriter writer, UserConfigurationName value)
        {
    
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
    
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
    
        }
    
    }
    
    
}
