/*
 * Defines the five names also used by ItemsChoiceType3; ItemChoiceTypeParser returns this type for
 * the same strings.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Rules
{
	using System.Xml.Serialization;
	
	
	
	public enum ItemChoiceType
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
