/*
 * Defines four calendar read-access levels; CalendarPermissionReadAccessTypeParser turns each
 * member's exact name string into the matching member here.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System;
	using System.Xml.Serialization;
	
	
	
	public enum CalendarPermissionReadAccessType
	{
		
		/// <remarks/>
		None,
		
		/// <remarks/>
		TimeOnly,
		
		/// <remarks/>
		TimeAndSubjectAndLocation,
		
		/// <remarks/>
		FullDetails,
	}
}
#pragma warning restore 1591
