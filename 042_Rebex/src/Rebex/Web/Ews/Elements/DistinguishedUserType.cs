/*
 * Defines Default and Anonymous; DistinguishedUserTypeParser parses both exact names.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	
	
	public enum DistinguishedUserType
	{
		
		/// <remarks/>
		Default,
		
		/// <remarks/>
		Anonymous,
	}
}
#pragma warning restore 1591
