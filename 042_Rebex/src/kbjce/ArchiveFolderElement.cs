using System.Xml;

namespace kbjce
{
	/// <summary>
	/// Class representing ArchiveFolder data sent to and obtained from Microsoft Exchange Web Services
	/// </summary>
	internal class ArchiveFolderElement : nltzg
	{
		/// <summary>
		/// Returns a shared instance of the ArchiveFolder class with the desired settings.
		/// </summary>
		/// <param name="localName">The name of the element.</param>
		/// <param name="ns">The namespace URI.</param>
		/// <returns>A shared instance of the ArchiveFolder class with the desired settings.</returns>
		public static ArchiveFolderElement GetInstance(string localName, string ns)
		{
			// Key is the namespace, a slash, then the local name; the same name under two
			// namespaces gives two separate shared instances.
			ArchiveFolderElement instance = dzjac.majdu<ArchiveFolderElement>(ns + "/" + localName);

			//create only if neccessary
			if (instance == null)
			{
				instance = new ArchiveFolderElement(localName, ns);
				dzjac.xfabu(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the ArchiveFolder class with the desired settings.
		/// </summary>
		/// <param name="localName">The name of the element.</param>
		/// <param name="ns">The namespace URI.</param>
		public ArchiveFolderElement(string localName, string ns) : base(localName, ns)
		{
		}



		/// <summary>
		/// Writes the XML element containing the ArchiveFolder.
		/// </summary>
		/// <param name="xmlWriter">The XML writer to write to. The XML writer specifies the format in which a request to the Web service is sent.</param>
		/// <param name="schemaItem">Archive folder information.</param>
		public void Write(XmlWriter xmlWriter, iogpu schemaItem /* ArchiveFolder */)
		{
			// With rxhhw null, no wrapping element is written; the child goes straight into the
			// caller's current element.
			if (rxhhw != null)
			{
				xmlWriter.WriteStartElement(ksoji.xfymx(drwie), rxhhw, drwie);
			}

			// Optional value: it is written only when its isset flag is true; otherwise no
			// MaxEntriesReturned element appears.
			if (schemaItem.qqlwh /* MaxEntriesReturned.isset */)
			{
				ngsup.lexqo(xmlWriter, schemaItem.kmmhu /* MaxEntriesReturned */, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", xrhtx.nlfyc /* Int */);
			}

			// Must match the start-tag condition, or the end tag would close the caller's element.
			if (rxhhw != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
