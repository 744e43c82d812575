/*
 * Defines four choices for delivering meeting requests; DeliverMeetingRequestsTypeParser accepts
 * exactly these four names, case-sensitively, and throws on others.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	
	
	public enum DeliverMeetingRequestsType
	{
		
		/// <remarks/>
		DelegatesOnly,
		
		/// <remarks/>
		DelegatesAndMe,
		
		/// <remarks/>
		DelegatesAndSendInformationToMe,
		
		/// <remarks/>
		NoForward,
	}
}
#pragma warning restore 1591
