/*
 * Writes a pull-subscription request as XML: an optional wrapping element, then the
 * SubscribeToAllFolders flag when it is marked specified, a FolderIds list, an EventTypes list and
 * a Watermark, in that order. Serializer instances are shared through a cache keyed by namespace
 * and member name, and are created and added on a miss. Folder ids are handed to cached child
 * serializers chosen by their exact runtime type.
 */
using System;
using System.Xml;

namespace Ews.Serialization
{
	///<summary>Represents the &lt;SubscribeToPull&gt; element.</summary>
	internal class SubscribeToPullSerializer : ElementSerializerBase
	{

		DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		FolderIdSerializer folderIdSerializer;

		public static SubscribeToPullSerializer GetSerializer(string memberName, string ns)
		{
			// The key joins namespace and member name with a slash, so the same member name in two
			// namespaces gets two separate serializers.
			SubscribeToPullSerializer value = SerializerCache.Find<SubscribeToPullSerializer>(ns + "/" + memberName);

			if (value == null)
			{
				value = new SubscribeToPullSerializer(memberName, ns);
				SerializerCache.Add(value);
			}

			return value;
		}

		public SubscribeToPullSerializer(string memberName, string ns) : base(memberName, ns)
		{
		}

		public void Write(XmlWriter writer, PullSubscriptionRequest value)
		{
			// With a null ElementName the children go straight into the caller's open element; the
			// end tag uses the same test, so start and end stay balanced.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			if (value.SubscribeToAllFoldersSpecified)
			{
				XmlWriterHelper.WriteBoolean(writer, value.SubscribeToAllFolders, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Required);
			}

			if (value.FolderIds != null)
			{
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (BaseFolderId folderId in value.FolderIds)
				{
					// The comparison is on the exact type, so an instance of a subclass of either
					// id type matches neither branch and writes nothing.
					if (folderId.GetType() == typeof(DistinguishedFolderId))
					{
						this.distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetSerializer("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.distinguishedFolderIdSerializer.Write(writer, (DistinguishedFolderId)folderId);
					}

					if (folderId.GetType() == typeof(FolderId))
					{
						this.folderIdSerializer = FolderIdSerializer.GetSerializer("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderIdSerializer.Write(writer, (FolderId)folderId);
					}
				}
				// An empty FolderIds collection still produces an empty FolderIds element; only
				// null omits it.
				writer.WriteEndElement();
			}

			if (value.EventTypes != null)
			{
				writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (NotificationEventType e in value.EventTypes)
				{
					XmlWriterHelper.WriteEnum(writer, (Enum)e, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Optional);
				}
				// EventTypes follows the same rule: empty gives an empty element, null gives none.
				writer.WriteEndElement();
			}

			XmlWriterHelper.WriteString(writer, value.Watermark, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", WriteOptions.Optional);

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
