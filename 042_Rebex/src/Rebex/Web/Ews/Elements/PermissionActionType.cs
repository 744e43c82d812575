namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	/// <remarks/>
	public enum PermissionActionType {
		
		/// <remarks/>
		None,
		
		/// <remarks/>
		Owned,

		/// <remarks/>
		All,
	}
}
