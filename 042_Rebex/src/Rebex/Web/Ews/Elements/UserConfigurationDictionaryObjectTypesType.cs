#pragma warning disable 1591

namespace Rebex.Web.Ews.Elements
{
	using System;
	using System.Xml.Serialization;
	
	
	
	/// <summary>
	/// Type tags for values in a user configuration dictionary. A new member needs a matching case
	/// in UserConfigurationDictionaryObjectTypesTypeParser, or its text will throw.
	/// </summary>
	public enum UserConfigurationDictionaryObjectTypesType
	{
		
		/// <remarks/>
		Boolean,
		
		/// <remarks/>
		Byte,
		
		/// <remarks/>
		ByteArray,
		
		/// <remarks/>
		DateTime,
		
		/// <remarks/>
		Integer32,
		
		/// <remarks/>
		Integer64,
		
		/// <remarks/>
		String,
		
		/// <remarks/>
		UnsignedInteger32,
		
		/// <remarks/>
		UnsignedInteger64,
		
		/// <remarks/>
		StringArray,
	}
}
#pragma warning restore 1591
