/*
 * Writes an EFJ delegate user: an optional UserId through PRK, optional DelegatePermissions
 * through BRK, then two flag-guarded settings. MRK calls it for the DelegateUser element of each
 * response message.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class HRK : XPR<EFJ>
	{
		PRK userIdWriter;
		BRK permissionsWriter;
		
		public HRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static HRK CH(string elementName, string xmlNamespace)
		{
			HRK instance = NA.Z<HRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new HRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, EFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			if (value.R!=null)
			{
				userIdWriter = PRK.CH("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
				userIdWriter.DH(writer, value.R);
			}
			if (value.J!=null)
			{
				permissionsWriter = BRK.CH("DelegatePermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				permissionsWriter.DH(writer, value.J);
			}
			// D is passed as ReceiveCopiesOfMeetingMessages only when C is true, and Z as
			// ViewPrivateItems only when T is true; a false flag omits that element.
			if (value.C)
				ValueWriter.J(writer, value.D, "ReceiveCopiesOfMeetingMessages", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (value.T)
				ValueWriter.J(writer, value.Z, "ViewPrivateItems", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
