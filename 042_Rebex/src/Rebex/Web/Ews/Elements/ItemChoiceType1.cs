/*
 * Defines RecipientIs through True; ItemsChoiceType3 and Rules ItemChoiceType list the same names
 * in the same order, yet remain distinct types.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	
	
	public enum ItemChoiceType1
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
