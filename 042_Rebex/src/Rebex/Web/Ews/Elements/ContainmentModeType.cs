namespace Rebex.Web.Ews.Elements
{
	using System.Xml.Serialization;
	
	/// <remarks/>
	public enum ContainmentModeType {
		
		/// <remarks/>
		FullString,
		
		/// <remarks/>
		Prefixed,
		
		/// <remarks/>
		Substring,
		
		/// <remarks/>
		PrefixOnWords,
		
		/// <remarks/>
		ExactPhrase,
	}
}
