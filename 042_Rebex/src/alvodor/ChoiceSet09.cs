namespace alvodor {
	
	
	
	/// <remarks/>
	internal enum ChoiceSet09 {
		
		/// <remarks/>
		Value0,
		
		/// <remarks/>
		Value1,
		
		/// <remarks/>
		Value2,
		
		/// <remarks/>
		Value3,
		
		/// <remarks/>
		Value4,
		
		/// <remarks/>
		Value5,
		
		/// <remarks/>
		Value6,
		
		/// <remarks/>
		Value7,
		
		/// <remarks/>
		Value8,
		
		/// <remarks/>
		Value9,
		
		/// <remarks/>
		Value10,
		
		/// <remarks/>
		Value11,
	}
}
