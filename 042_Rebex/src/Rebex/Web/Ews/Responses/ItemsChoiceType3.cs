/*
 * Defines the same five names, in the same order, as ItemChoiceType1; ItemsChoiceType3Parser
 * parses strings into this type.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Responses
{
	using System.Xml.Serialization;
	
	
	
	public enum ItemsChoiceType3
	{
		
		/// <remarks/>
		RecipientIs,
		
		/// <remarks/>
		SenderDepartments,
		
		/// <remarks/>
		And,
		
		/// <remarks/>
		AllInternal,
		
		/// <remarks/>
		True,
	}
}
#pragma warning restore 1591
