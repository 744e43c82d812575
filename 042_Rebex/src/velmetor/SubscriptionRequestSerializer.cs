/*
 * Writes a subscription request as XML in the Exchange Web Services types namespace. Child
 * elements appear in a fixed order: SubscribeToAllFolders, FolderIds, EventTypes, then Watermark.
 * The children are wrapped in an outer element only when ofnbb is set. Serializer instances are
 * shared through a cache keyed by namespace and element name.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace velmetor
{
	internal class SubscriptionRequestSerializer : dlwxu
	{
		private ljxmj distinguishedFolderIdSerializer;

		private yfawr folderIdSerializer;

		public static SubscriptionRequestSerializer GetSerializer(string elementName, string elementNamespace)
		{
			// The cache key is namespace, slash, name, so the same name in two namespaces gets two
			// separate entries.
			SubscriptionRequestSerializer serializer = hergk.lholb<SubscriptionRequestSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new SubscriptionRequestSerializer(elementName, elementNamespace);
				hergk.sxqhc(serializer);
			}
			return serializer;
		}

		public SubscriptionRequestSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		public void Serialize(XmlWriter writer, sjqyz request)
		{
			// The same ofnbb test guards the closing WriteEndElement at the end, which keeps start
			// and end tags balanced.
			if (ofnbb != null)
			{
				writer.WriteStartElement(cddju.spjdj(ymwqn), ofnbb, ymwqn);
			}
			if (request.ngtat)
			{
				fqxmv.cekfi(writer, request.ffomt, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", cqwxd.afjsd);
			}
			if (request.jmodc != null)
			{
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				Array array = request.jmodc;
				foreach (flekl folder in array)
				{
					// The exact runtime type decides the output. Entries of any other type,
					// subclasses included, write nothing inside FolderIds.
					if (folder.GetType() == typeof(oripi))
					{
						distinguishedFolderIdSerializer = ljxmj.chbwd("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdSerializer.nssgq(writer, (oripi)folder);
					}
					if (folder.GetType() == typeof(swlpy))
					{
						folderIdSerializer = yfawr.rpund("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdSerializer.nssgq(writer, (swlpy)folder);
					}
				}
				writer.WriteEndElement();
			}
			// Each entry in xjjdq becomes one EventType child.
			if (request.xjjdq != null)
			{
				writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				pndge[] array2 = request.xjjdq;
				foreach (pndge eventType in array2)
				{
					fqxmv.iknpe(writer, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", cqwxd.psqel);
				}
				writer.WriteEndElement();
			}
			// Watermark is passed on with no null check, unlike the optional elements above.
			fqxmv.pdlgh(writer, request.iouoh, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", cqwxd.psqel);
			if (ofnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
