/*
 * Maps a named XML element to the writing of a JobStatusValue; GetOrCreate hands back the
 * descriptor cached under namespaceUri + "/" + name, building and registering one on a miss.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Net.Ews.DataModel
{
	internal class JobStatus : ElementDescriptor
	{
		public static JobStatus GetOrCreate(string name, string namespaceUri)
		{
			JobStatus @as = ElementDescriptorCache.Find<JobStatus>(namespaceUri + "/" + name);
			if (@as == null)
			{
				@as = new JobStatus(name, namespaceUri);
				ElementDescriptorCache.Register(@as);
			}
			return @as;
		}

		public JobStatus(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, JobStatusValue value)
		{
			// A null ElementName writes the content into the caller's open element unwrapped; the
			// matching check below keeps start and end tags paired.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			}
			if (value.MaxEntriesReturnedSpecified)
			{
				XmlValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueKind.Integer);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
