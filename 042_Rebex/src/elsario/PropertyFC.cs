/*
 * Looks up a PropertyFC in vdpxa by namespace and element name, creates one on a miss, and writes
 * it out as an empty XML element when ggjgo is set.
 */
using System.Xml;

namespace elsario
{
    /// <exclude/>
    internal class PropertyFC : qiauz
    {
        public static PropertyFC GetOrCreate(string QueryElementName, string Namespace)
        {
            // The key is Namespace + "/" + QueryElementName, so "urn:x" and "size" give
            // "urn:x/size".
            PropertyFC StaticProperty = vdpxa.jsvsc<PropertyFC>(Namespace + "/" + QueryElementName);
            if (StaticProperty == null)
            {
                StaticProperty = new PropertyFC(QueryElementName, Namespace);
                vdpxa.naupd(StaticProperty);
            }
            return StaticProperty;
        }

		public PropertyFC(string e, string ns) : base(e, ns)
		{
		}

		public void Write(XmlWriter writer, ekevs context)
		{
		    if (ggjgo != null)
		    {
		        writer.WriteStartElement(tdopg.avobm(uvcdg), ggjgo, uvcdg);
		    }
		    if (ggjgo != null)
		    {
		        writer.WriteEndElement();
		    }
		}
    }
}
