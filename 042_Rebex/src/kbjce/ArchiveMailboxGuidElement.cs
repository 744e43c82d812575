using System.Xml;

namespace kbjce
{
	/// <summary>
	/// Class representing ArchiveMailboxGuid data sent to and obtained from Microsoft Exchange Web Services
	/// </summary>
	internal class ArchiveMailboxGuidElement : nltzg
	{
		/// <summary>
		/// Returns a shared instance of the ArchiveMailboxGuid class with the desired settings.
		/// </summary>
		/// <param name="localName">The name of the element.</param>
		/// <param name="ns">The namespace URI.</param>
		/// <returns>A shared instance of the ArchiveMailboxGuid class with the desired settings.</returns>
		public static ArchiveMailboxGuidElement GetInstance(string localName, string ns)
		{
			// Key is the namespace, a slash, then the local name, the same scheme
			// ArchiveFolderElement uses.
			ArchiveMailboxGuidElement instance = dzjac.majdu<ArchiveMailboxGuidElement>(ns + "/" + localName);

			//create only if neccessary
			if (instance == null)
			{
				instance = new ArchiveMailboxGuidElement(localName, ns);
				// Registered so later calls with the same name and namespace reuse this instance.
				dzjac.xfabu(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the ArchiveMailboxGuid class with the desired settings.
		/// </summary>
		/// <param name="localName">The name of the element.</param>
		/// <param name="ns">The namespace URI.</param>
		public ArchiveMailboxGuidElement(string localName, string ns) : base(localName, ns)
		{
		}



		/// <summary>
		/// Writes the XML element containing the ArchiveMailboxGuid.
		/// </summary>
		/// <param name="xmlWriter">The XML writer to write to. The XML writer specifies the format in which a request to the Web service is sent.</param>
		/// <param name="schemaItem">The Archive mailbox guid.</param>
		public void Write(XmlWriter xmlWriter, sjtzh schemaItem /* ArchiveMailboxGuid */)
		{
			// With rxhhw null, neither tag is written and this call writes nothing.
			if (rxhhw != null)
			{
				xmlWriter.WriteStartElement(ksoji.xfymx(drwie), rxhhw, drwie);
			}

			// Must match the start-tag condition, or the end tag would close the caller's element.
			if (rxhhw != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
