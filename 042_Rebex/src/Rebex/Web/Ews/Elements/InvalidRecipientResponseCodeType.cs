/*
 * Defines five invalid-recipient response codes, with OtherError first and so the zero value;
 * InvalidRecipientResponseCodeTypeParser maps all five exact names to these members.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	
	
	public enum InvalidRecipientResponseCodeType
	{
		
		/// <remarks/>
		OtherError,
		
		/// <remarks/>
		RecipientOrganizationNotFederated,
		
		/// <remarks/>
		CannotObtainTokenFromSTS,
		
		/// <remarks/>
		SystemPolicyBlocksSharingWithThisRecipient,
		
		/// <remarks/>
		RecipientOrganizationFederatedWithUnknownTokenIssuer,
	}
}
#pragma warning restore 1591
