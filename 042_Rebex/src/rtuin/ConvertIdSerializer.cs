/*
 * Writes a request for converting item ids into an XmlWriter. It writes an optional wrapper
 * element, the shared base content from bpjhc, a DestinationFormat value, and then a SourceIds
 * list. Each source id in that list is sent to one of three element serializers, chosen by its
 * exact runtime type. GetInstance is a get-or-create lookup through wdrjs, keyed by the namespace
 * and the element name joined with a slash.
 */
namespace rtuin
{
	internal class ConvertIdSerializer : fsdzc<jtpgd>
	{
		private bpjhc baseSerializer;
		private msmlj alternateIdSerializer;
		private jpymg alternatePublicFolderIdSerializer;
		private yuvwh alternatePublicFolderItemIdSerializer;
		
		/// <summary>
		/// For namespace "ns" and element "X" the lookup key is "ns/X". When the lookup returns
		/// null, a new instance is built and handed to wdrjs.qcusm before it is returned.
		/// </summary>
		public static ConvertIdSerializer GetInstance(string elementName, string xmlNamespace)
		{
			ConvertIdSerializer instance = wdrjs.pbdvx<ConvertIdSerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new ConvertIdSerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public ConvertIdSerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The shared base part is requested with a null element name, so its output goes
			// inside this serializer's element rather than under a name of its own.
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, jtpgd value)
		{
			// When roqst is null, no wrapper is written and the content goes straight into the
			// writer's current element. The closing check at the end uses the same test, so start
			// and end stay paired.
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			// The base content, DestinationFormat and SourceIds are written in this fixed order,
			// and that order is the order of the child elements in the output.
			vjliv.oiknc(writer, value.vfpqp, "DestinationFormat", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.obpso);
			
			if (value.yzizz != null)
			{
				writer.WriteStartElement("m", "SourceIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				xphqb[] sourceIds = value.yzizz;
				
				for (int i = 0; i < sourceIds.Length; i++)
				{
					xphqb sourceId = sourceIds[i];
					
					// The type comparisons are exact, so a subclass of ruoti, eyadd or zjxsy
					// matches no branch. An entry of any other type writes nothing, and a null
					// entry throws at GetType.
					if (sourceId.GetType() == typeof(ruoti))
					{
						// The element serializer is fetched again for each matching entry, and the
						// field keeps only the last one fetched.
						this.alternateIdSerializer = msmlj.yrsnz("AlternateId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.alternateIdSerializer.yybsn(writer, ((ruoti)(sourceId)));
					}
					
					if (sourceId.GetType() == typeof(eyadd))
					{
						this.alternatePublicFolderIdSerializer = jpymg.ojdys("AlternatePublicFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.alternatePublicFolderIdSerializer.yybsn(writer, ((eyadd)(sourceId)));
					}
					
					if (sourceId.GetType() == typeof(zjxsy))
					{
						this.alternatePublicFolderItemIdSerializer = yuvwh.joycf("AlternatePublicFolderItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.alternatePublicFolderItemIdSerializer.yybsn(writer, ((zjxsy)(sourceId)));
					}
				}
				
				writer.WriteEndElement();
			}
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
