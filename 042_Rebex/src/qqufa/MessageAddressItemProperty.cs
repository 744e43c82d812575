/*
 * Looks up a shared property by namespace and name, creating and registering one when none is
 * found, and writes it as an empty XML element.
 */
using System.Xml;

namespace qqufa
{
	/// <summary>
	/// Represents a message address item property.
	/// </summary>
	internal class MessageAddressItemProperty : umwao
	{
		#region Statics

		public static MessageAddressItemProperty GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, so ns "a" and name "b" give "a/b".
			MessageAddressItemProperty result = ejldd.cjsdh<MessageAddressItemProperty>(ns + "/" + name);
			if (result == null)
			{
				result = new MessageAddressItemProperty(name, ns);
				ejldd.bmhlu(result);
			}

			return result;
		}

		#endregion

		public MessageAddressItemProperty(string localName, string defaultNsPrefix)
			: base(localName, defaultNsPrefix)
		{
		}

		public void WriteValue(XmlWriter writer, czztq context)
		{
			// Start and end share this null check, so either nothing or an empty element is
			// written.
			if (uujkm != null)
				writer.WriteStartElement(qgqra.lzgkc(jbift), uujkm, jbift);

			if (uujkm != null)
				writer.WriteEndElement();
		}
	}
}
