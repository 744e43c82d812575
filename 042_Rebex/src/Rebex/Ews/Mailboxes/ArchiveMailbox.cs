using System.Collections.Generic; // List<>
using System.Xml;                 // XmlReader, XmlWriter

using Rebex.Mail;

namespace Rebex.Ews.Mailboxes
{
	/// <summary>
	/// Represents the Archive mailbox information of a message recipient.
	/// </summary>
	internal class ArchiveMailbox : MailboxBase
	{
        public static ArchiveMailbox GetOrCreate(string mailbox, string guid)
        {
            // Instances are shared per guid and name pair, keyed as guid, slash, then name, so
            // equal pairs return the same object.
            ArchiveMailbox d = MailboxCache.Find<ArchiveMailbox>(guid + "/" + mailbox);
            if (d == null)
            {
                d = new ArchiveMailbox(mailbox, guid);
                MailboxCache.Add(d);
            }
            return d;
        }
        #region Construction

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="mailbox">The recipients Archive mailbox name.</param>
		/// <param name="guid">The recipients Archive mailbox guid.</param>
        public ArchiveMailbox(string mailbox, string guid) : base(mailbox, guid) { }

		#endregion

		#region Utility operations

		/// <summary>
		/// Writes the XML representation to the specified XmlWriter.
		/// </summary>
		/// <param name="writer">XmlWriter to write to.</param>
		/// <param name="options">Additional writer options.</param>
        public void WriteXml(XmlWriter writer, XmlWriterOptions options)
		{
            // With no ElementName nothing is written at all.
            if (ElementName != null)
            {
                // The element stays empty; nothing is written between its start and end.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Same condition as the start, so start and end elements always stay paired.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
		}
		#endregion
	}
}
