/*
 * Defines Create, Delete, ReadFlagChange and Update; ItemsChoiceType2Parser accepts exactly these
 * four names.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Headers
{
	using System.Xml.Serialization;
	
	
	
	public enum ItemsChoiceType2
	{
		
		/// <remarks/>
		Create,
		
		/// <remarks/>
		Delete,
		
		/// <remarks/>
		ReadFlagChange,
		
		/// <remarks/>
		Update,
	}
}
#pragma warning restore 1591
