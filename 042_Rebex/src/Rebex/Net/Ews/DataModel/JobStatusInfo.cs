/*
 * Describes an XML element for a JobStatusInfoValue, with descriptors reused through the cache
 * keyed by namespaceUri + "/" + name.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Net.Ews.DataModel
{
	internal class JobStatusInfo : ElementDescriptor
	{
		public static JobStatusInfo GetOrCreate(string name, string namespaceUri)
		{
			JobStatusInfo @as = ElementDescriptorCache.Find<JobStatusInfo>(namespaceUri + "/" + name);
			if (@as == null)
			{
				@as = new JobStatusInfo(name, namespaceUri);
				ElementDescriptorCache.Register(@as);
			}
			return @as;
		}

		public JobStatusInfo(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, JobStatusInfoValue value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			// Nothing from the value is written, so a named element comes out empty and an unnamed
			// one writes nothing.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
