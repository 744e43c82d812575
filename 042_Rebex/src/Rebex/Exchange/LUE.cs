/*
 * Writes an SKW value in this order: an optional SubscribeToAllFolders flag, a FolderIds list and
 * an EventTypes list. Each folder id is matched by its exact runtime type to a
 * DistinguishedFolderId writer or a FolderId writer. Each event type becomes an EventType child.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class LUE : UTE<SKW>
	{
		private CJE distinguishedFolderIdWriter;
		private LJE folderIdWriter;
		public LUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static LUE YB(string path, string ns)
		{
			LUE instance = HO.Q<LUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new LUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, SKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// value.C gates value.L; when it is false, SubscribeToAllFolders is left out.
			if (value.C)
			{
				ValueWriter.J(writer, value.L, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (value.D != null)
			{
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MCT folderId in value.D)
				{
					// These are exact type checks. An MCT that is neither exactly RCT nor exactly
					// BCT adds no child, so FolderIds can end up empty even when the list is not.
					if (folderId.GetType() == typeof(RCT))
					{
						distinguishedFolderIdWriter = CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						distinguishedFolderIdWriter.JB(writer, (RCT)folderId);
					}
					if (folderId.GetType() == typeof(BCT))
					{
						folderIdWriter = LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						folderIdWriter.JB(writer, (BCT)folderId);
					}
				}
				writer.WriteEndElement();
			}
			if (value.J != null)
			{
				writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each enum value is boxed as Enum; a list with two entries gives two EventType
				// children in list order.
				foreach (NotificationEventTypeType eventType in value.J)
				{
					ValueWriter.J(writer, (Enum)eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
