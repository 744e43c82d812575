/*
 * Defines Calendar and Task; ReminderGroupTypeParser parses these two exact names.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Headers
{
	using System.Xml.Serialization;
	
	
	
	public enum ReminderGroupType
	{
		
		/// <remarks/>
		Calendar,
		
		/// <remarks/>
		Task,
	}
}
#pragma warning restore 1591
