using System.Xml;
using System.Security.Cryptography;
using System.IO;

namespace hpeju
{
	#region using

	#endregion
	
	/// <summary>
	/// Represents a mail folder in Microsoft Exchange server.
	/// </summary>
	internal class MailFolder : Folder
	{
		/// <summary>
		/// Gets the cached MailFolder for the given path, or creates and caches a new one.
		/// </summary>
		/// <param name="displayName">Name of the folder.</param>
		/// <param name="folderId">Path of the parent folder.</param>
		/// <returns>The MailFolder object corresponding to the folder.</returns>
		public static MailFolder GetFolder(string displayName, string folderId)
		{
			// The cache key is the parent path, "/", then the name; for example, parent "/root"
			// and name "Inbox" give "/root/Inbox".
			MailFolder mf = Store.GetItemFromCache<MailFolder>(folderId + "/" + displayName);
			if (mf == null)
			{
				// On a cache miss the new folder is cached, so later calls with the same path
				// return this instance.
				mf = new MailFolder(displayName, folderId);
				Store.AddItemToCache(mf);
			}
			return mf;
		}

		public MailFolder(string displayName, string folderId)
			: base(displayName, folderId)
		{
		}
		
		#region CreateMessagesNodes
		/// <summary>
		/// Writes the folder's element used in the XML data exchange with Exchange.
		/// </summary>
		/// <param name="writer">Xml writer to write the element into.</param>
		/// <param name="id">Reference to the folder owner.</param>
		public void CreateMessagesNodes(XmlWriter writer, FolderId id)
		{
			// When _messages is null nothing is written; otherwise this writes an empty element.
			if (_messages != null)
			{
				writer.WriteStartElement(EwsUtil.GetPrefix(_namespaceUri)
					, _messages
					, _namespaceUri);
			}

			// Keep this the same test as above so an end element is written only after a start
			// element.
			if (_messages != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion CreateMessagesNodes
	}
}
