namespace Rebex.Exchange {
	
	
	
	
	
	
	
	
	
	/// <remarks/>
	internal enum SensitivityChoicesType {
		
		/// <remarks/>
		Normal,
		
		/// <remarks/>
		Personal,
		
		/// <remarks/>
		Private,
		
		/// <remarks/>
		Confidential,
	}
}
