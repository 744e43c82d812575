/*
 * Writes an FJW update request. First come the optional element of its own and the UZE base
 * content, then ConflictResolution, which is always written. Three enum or value settings follow,
 * each written only when its paired bool flag is set. After them come an optional
 * SavedItemFolderId and an ItemChanges list whose entries all go through the EZE writer with no
 * type check. The write order fixes the child element order in the output.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Represents 'UpdateItemType' complex type.
	/// </summary>
	internal class DET : UTE<FJW>
    {
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private EZE itemChangeWriter;

		public DET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static DET YB(string elementName, string xmlNamespace)
		{
			DET instance = HO.Q<DET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new DET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, FJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// ConflictResolution has no guard, so it is written even when it holds the enum's
			// default value.
			ValueWriter.J(writer, (System.Enum)value.XG, "ConflictResolution", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			// write optional values
			if (value.UG)
			{
				// UG decides whether MessageDisposition appears, so a non-default IG with UG false
				// is left out of the output.
				ValueWriter.J(writer, (System.Enum)value.IG, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (value.AG)
			{
				// The AG flag gates SendMeetingInvitationsOrCancellations in the same way.
				ValueWriter.J(writer, (System.Enum)value.ZG, "SendMeetingInvitationsOrCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (value.BG)
			{
				// The BG flag gates SuppressReadReceipts, and WT is passed as is, without the enum
				// cast used above.
				ValueWriter.J(writer, value.WT, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			// SavedItemFolderId is written only when WG is not null, after all the flagged
			// settings.
			if(value.WG != null)
			{
				targetFolderWriter = UHE.YB("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.WG);
			}
			if(value.NG != null)
			{
    				// An empty NG writes an empty ItemChanges element, while a null NG writes
    				// none.
    				writer.WriteStartElement("m", "ItemChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");{
				foreach (CVW item in value.NG)
				{
					// Every entry is handed to EZE as a CVW with no runtime type check, so the
					// output keeps list order.
					itemChangeWriter = EZE.YB("ItemChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemChangeWriter.JB(writer, item);
				}
				}
				writer.WriteEndElement(); // ItemChanges				
			}	
			// write end tag
			if(this.ElementName != null)
			{
				// This matches the start-tag guard so the element nesting balances.
				writer.WriteEndElement();
			}
		}

	}
}
