/*
 * Reuses one cached description per namespace and name, and writes an item's StartDate as an EWS
 * types-namespace element, wrapped in a prefixed element when a prefix is set.
 */
using System.Xml;

namespace Rebex.Protocol.Ews.Serialization
{
	/// <summary>
	/// Represents EWS START_DATE serialization description.
	/// </summary>
	internal class StartDate : StringValue
	{
		public static StartDate GetInstance(string name, string itemNamespace)
		{
			// The cache key joins namespace and name with a slash, so each pair maps to one
			// instance.
			StartDate instance = Repository.GetDescription<StartDate>(itemNamespace + "/" + name);
			if (instance == null)
			{
				instance = new StartDate(name, itemNamespace);
				Repository.AddDescription(instance);
			}
			return instance;
		}

		public StartDate(string name, string itemNamespace)
			:
			base(name, itemNamespace)
		{
		}

		public void Serialize(System.Xml.XmlWriter writer, EwsItemMimeType item)
		{
			if (prefix != null)
			{
				writer.WriteStartElement(XmlNameEncoder.EncodeLocalName(xmlName), prefix, xmlName);
			}
			EwsXmlWriter.WriteXmlNameValue(writer, item.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ComplexStateType.ValueExist);
			// Mirrors the check above so the end tag closes only a wrapper that was opened.
			if (prefix != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
