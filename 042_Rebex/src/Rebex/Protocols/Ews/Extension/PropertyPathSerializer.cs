/*
 * Writes a property path by picking a nested serializer from the runtime type of value.ghgyh. A
 * kfgpl goes out as IndexedFieldURI, a vrnll as ExtendedFieldURI and a bcitb as FieldURI, all in
 * the Exchange types namespace. Like the order serializer, instances come from GetInstance, keyed
 * by namespace and local name.
 */
using System.Xml;
using zifjf;

namespace Rebex.Protocols.Ews.Extension
{
	internal class PropertyPathSerializer : oapbu
	{
		private vgybp indexedFieldSerializer;

		private vbued extendedFieldSerializer;

		private kjldv fieldSerializer;

		public static PropertyPathSerializer GetInstance(string localName, string namespaceUri)
		{
			PropertyPathSerializer serializer = xrpdl.objmg<PropertyPathSerializer>(namespaceUri + '/' + localName);
			if (serializer == null)
			{
				serializer = new PropertyPathSerializer(localName, namespaceUri);
				xrpdl.uexvo(serializer);
			}
			return serializer;
		}

		public PropertyPathSerializer(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Serialize(XmlWriter writer, znlih value)
		{
			if (vylrz != null)
			{
				writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
			}
			if (value.ghgyh != null)
			{
				// GetType() equality matches only these exact types, not subclasses. A null ghgyh,
				// or one of any other type, leaves the wrapper element empty.
				if (value.ghgyh.GetType() == typeof(kfgpl))
				{
					// Each call fetches the nested serializer again and overwrites this field, so
					// the field only keeps the last one used.
					indexedFieldSerializer = vgybp.xiuvc("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.tvzjc(writer, (kfgpl)value.ghgyh);
				}
				if (value.ghgyh.GetType() == typeof(vrnll))
				{
					extendedFieldSerializer = vbued.nypux("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.tvzjc(writer, (vrnll)value.ghgyh);
				}
				if (value.ghgyh.GetType() == typeof(bcitb))
				{
					fieldSerializer = kjldv.btuol("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.tvzjc(writer, (bcitb)value.ghgyh);
				}
			}
			// This uses the same vylrz check as the start element, so the element is closed only
			// when it was opened.
			if (vylrz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
