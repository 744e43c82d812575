/*
 * Writes a property path to XML by choosing a nested serializer from the exact runtime type of
 * path.pgidi: oszdi, vbibs and ahogo become IndexedFieldURI, ExtendedFieldURI and FieldURI
 * elements. GetInstance reuses the instance found under "namespace/name" or creates and registers
 * one. Write wraps the output in an outer element only when kmzal is set.
 */
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace mjyed
{
    internal class PropertyPathSerializer : uibwq
    {
		public static PropertyPathSerializer GetInstance(string elementName, string namespaceUri)
		{
			PropertyPathSerializer info = (PropertyPathSerializer)jjwvp.ztpsx<PropertyPathSerializer>(namespaceUri + "/" + elementName);

			if (info == null)
			{
				info = new PropertyPathSerializer(elementName, namespaceUri);
				jjwvp.acpkk(info);
			}

			return info;
		}

		public PropertyPathSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

		/// <summary>
		/// Each Write call reassigns only the field for the matching type, so each field holds the
		/// last serializer of its kind.
		/// </summary>
		private peanf indexedFieldSerializer;
		private wburm extendedFieldSerializer;
		private evjyr fieldSerializer;

		public void Write(XmlWriter writer, icdsi path)
		{
			if (kmzal != null)
			{
				writer.WriteStartElement(ntysc.uubdq(cjxtu), kmzal, cjxtu);
			}

			// With a null pgidi, or a subclass that fails the exact type checks below, only the
			// optional wrapper is written.
			if (path.pgidi != null)
			{
				if (path.pgidi.GetType() == typeof(oszdi))
				{
					indexedFieldSerializer = peanf.mbfgy("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.adkvp(writer, (oszdi)(object)path.pgidi);
				}
				if (path.pgidi.GetType() == typeof(vbibs))
				{
					extendedFieldSerializer = wburm.rsdft("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.adkvp(writer, (vbibs)(object)path.pgidi);
				}
				if (path.pgidi.GetType() == typeof(ahogo))
				{
					fieldSerializer = evjyr.yovph("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.adkvp(writer, (ahogo)(object)path.pgidi);
				}
			}

			if (kmzal != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
