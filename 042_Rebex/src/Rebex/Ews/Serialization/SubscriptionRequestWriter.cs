/*
 * Serializes a subscription request into Exchange Web Services XML, optionally inside its own
 * wrapper element. The order written is the SubscribeToAllFolders flag, the FolderIds list, the
 * EventTypes list, then Watermark. GetInstance reuses instances cached through zisuh.
 */
namespace Rebex.Ews.Serialization
{
	internal class SubscriptionRequestWriter : zwemy
	{

		private hirnf distinguishedFolderIdWriter;

		private mhbms folderIdWriter;

		/// <summary>
		/// factory method - gets a shared instance of this type for the specified element in the specified XML namespace
		/// </summary>
		public static SubscriptionRequestWriter GetInstance(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and element name with a slash, for example "ns" and
			// "Subscribe" give "ns/Subscribe".
			SubscriptionRequestWriter ret = zisuh.wrqqn<SubscriptionRequestWriter>(xmlNamespace + "/" + elementName);
			if (ret == null)
			{
				ret = new SubscriptionRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(ret);
			}

			return ret;
		}


		/// <summary>
		///	creates new instance for the specified element name and XML namespace
		/// </summary>
		public SubscriptionRequestWriter(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}


		/// <summary>
		/// writes the subscription request as XML
		/// </summary>
		public void Write(System.Xml.XmlWriter writer, acncd value)
		{
			// With a null zimpc no wrapper is written and the children go into the caller's open
			// element; the matching check before the end keeps start and end paired.
			if (zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}

			// The flag element appears only when tskgr is true, though its value comes from fvupo.
			if (value.tskgr)
			{
				ylrii.qazrt(writer, value.fvupo, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
			}

			if (null != (object)value.qjclq)
			{
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");

				xyjsa[] folderIds = value.qjclq;
				for (int i = 0; i < folderIds.Length; i++)
				{
					xyjsa folderId = folderIds[i];
					// The exact type comparison means a subclass of acwrv or ckbux matches neither
					// branch and writes nothing.
					if (typeof(acwrv) == folderId.GetType())
					{
						distinguishedFolderIdWriter = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdWriter.mrrhq(writer, (acwrv)folderId);
					}
					if (typeof(ckbux) == folderId.GetType())
					{
						folderIdWriter = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdWriter.mrrhq(writer, (ckbux)folderId);
					}
				}

				writer.WriteEndElement();
			}

			if (null != (object)value.sbhra)
			{
				writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");

				petzi[] eventTypes = value.sbhra;
				for (int i = 0; i < eventTypes.Length; i++)
				{
					petzi eventType = eventTypes[i];

					ylrii.rjvsn(writer, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
				}

				writer.WriteEndElement();
			}

			// Watermark is written after the event types, so it stays last.
			ylrii.zvqnb(writer, value.evquo, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

			if (zimpc != null)
			{
				writer.WriteEndElement();
			}
		}


	}

}
