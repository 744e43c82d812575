/*
 * Defines five delegate folder permission levels, from None to Custom;
 * DelegateFolderPermissionLevelTypeParser maps each exact, case-sensitive member name back to its
 * member.
 */
#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	
	
	
	public enum DelegateFolderPermissionLevelType
	{
		
		/// <remarks/>
		None,
		
		/// <remarks/>
		Editor,
		
		/// <remarks/>
		Reviewer,
		
		/// <remarks/>
		Author,
		
		/// <remarks/>
		Custom,
	}
}
#pragma warning restore 1591
