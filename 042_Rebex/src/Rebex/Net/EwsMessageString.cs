/*
 * Caches message string parts by value and kind, and writes each one as an empty XML element when
 * it has a local name.
 */
using System.Xml;

namespace Rebex.Net
{
	internal class EwsMessageString : EwsMessagePart
	{
		public static EwsMessageString Create(string kind, string value)
		{
			// The key for value "b" and kind "a" is "b/a".
			var instance = Manager.Get<EwsMessageString>(value + "/" + kind);
			if (instance == null)
			{
				instance = new EwsMessageString(kind, value);
				Manager.Add(instance);
			}
			return instance;
		}
		
		public EwsMessageString(string kind, string value) : base(kind, value)
		{
		}

		public void XmlWrite(XmlWriter writer, Message context)
		{
			if (fLocalName != null)
			{
				writer.WriteStartElement(EwsXml.GetPrefix(fNamespace), fLocalName, fNamespace);
			}

			// This uses the same check as the start tag, so the element stays balanced.
			if (fLocalName != null)
				writer.WriteEndElement();
		}
	}
}
