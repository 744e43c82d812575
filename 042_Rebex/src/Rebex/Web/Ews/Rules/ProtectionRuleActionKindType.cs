/*
 * Defines a single action kind, RightsProtectMessage, which is therefore also its zero value.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Rules
{
	using System.Xml.Serialization;
	
	
	
	public enum ProtectionRuleActionKindType
	{
		
		/// <remarks/>
		RightsProtectMessage,
	}
}
#pragma warning restore 1591
