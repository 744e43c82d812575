/*
 * Defines six identifier formats; IdFormatTypeParser maps each exact member name to its member and
 * rejects any other string.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	
	
	public enum IdFormatType
	{
		
		/// <remarks/>
		EwsLegacyId,
		
		/// <remarks/>
		EwsId,
		
		/// <remarks/>
		EntryId,
		
		/// <remarks/>
		HexEntryId,
		
		/// <remarks/>
		StoreId,
		
		/// <remarks/>
		OwaId,
	}
}
#pragma warning restore 1591
