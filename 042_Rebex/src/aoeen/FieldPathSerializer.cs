/*
 * Writes a gosin value's field path as XML, choosing the child element from the runtime type of
 * value.ecvxn: IndexedFieldURI for wgosg, ExtendedFieldURI for idkav and FieldURI for inrrw, all
 * in the Exchange types namespace. Instances come from the same vodre lookup-or-register cache
 * keyed by namespace plus "/" plus element name, and output is wrapped in an outer element only
 * when mfpqy is set.
 */
using System.Xml;

namespace aoeen
{
	using Rebex;
	using Rebex.Mime.Headers;
	using Rebex.IO;
	using Rebex.Security.Certificates;
	using Rebex.Net;

	internal class FieldPathSerializer : aopuy
	{
		/// <summary>
		/// These child serializers are fetched again on every Write before use, so they hold only
		/// the last one used.
		/// </summary>
		private txhwc indexedFieldSerializer;

		private aelpa extendedFieldSerializer;

		private atkwb fieldSerializer;
		public static FieldPathSerializer GetSerializer(string elementName, string namespaceUri)
		{
			FieldPathSerializer serializer = vodre.shmiv<FieldPathSerializer>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(elementName, namespaceUri);
				vodre.fiqxt(serializer);
			}
			return serializer;
		}
		
		public FieldPathSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, gosin value)
		{
			if (mfpqy != null)
			{
				writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
			}
			if (value.ecvxn != null)
			{
				// GetType equality matches exact types only, so a subclass, or a null ecvxn,
				// writes nothing but the optional wrapper.
				if (value.ecvxn.GetType() == typeof(wgosg))
				{
					indexedFieldSerializer = txhwc.hrpoa("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.plumv(writer, (wgosg)(object)value.ecvxn);
				}
				if (value.ecvxn.GetType() == typeof(idkav))
				{
					extendedFieldSerializer = aelpa.awmke("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.plumv(writer, (idkav)(object)value.ecvxn);
				}
				if (value.ecvxn.GetType() == typeof(inrrw))
				{
					fieldSerializer = atkwb.ggvte("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.plumv(writer, (inrrw)(object)value.ecvxn);
				}
			}
			// Mirrors the opening check so the element stays balanced.
			if (mfpqy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
