/*
 * Writes a WDJ user identity as SID, PrimarySmtpAddress and DisplayName children, an optional
 * DistinguishedUser, then ExternalUserIdentity, all in the types namespace. HRK calls it for
 * UserId.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class PRK : XPR<WDJ>
	{
		
		public PRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
		}

		public static PRK CH(string elementName, string xmlNamespace)
		{
			PRK instance = NA.Z<PRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new PRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, WDJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.J(writer, value.R, "SID", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.J, "PrimarySmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.D, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			// C is passed as DistinguishedUser only when Z is true; the other four children are
			// passed with no guard here.
			if (value.Z)
				ValueWriter.J(writer, value.C, "DistinguishedUser", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			ValueWriter.J(writer, value.T, "ExternalUserIdentity", "http://schemas.microsoft.com/exchange/services/2006/types", QPR.R);
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
