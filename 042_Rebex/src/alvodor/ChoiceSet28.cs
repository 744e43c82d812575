namespace alvodor {
	
	
	
	/// <remarks/>
	internal enum ChoiceSet28 {
		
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
		
		/// <remarks/>
		Value12,
		
		/// <remarks/>
		Value13,
		
		/// <remarks/>
		Value14,
		
		/// <remarks/>
		Value15,
		
		/// <remarks/>
		Value16,
		
		/// <remarks/>
		Value17,
		
		/// <remarks/>
		Value18,
		
		/// <remarks/>
		Value19,
		
		/// <remarks/>
		Value20,
		
		/// <remarks/>
		Value21,
		
		/// <remarks/>
		Value22,
		
		/// <remarks/>
		Value23,
		
		/// <remarks/>
		Value24,
		
		/// <remarks/>
		Value25,
		
		/// <remarks/>
		Value26,
		
		/// <remarks/>
		Value27,
		
		/// <remarks/>
		Value28,
		
		/// <remarks/>
		Value29,
		
		/// <remarks/>
		Value30,
		
		/// <remarks/>
		Value31,
		
		/// <remarks/>
		Value32,
		
		/// <remarks/>
		Value33,
		
		/// <remarks/>
		Value34,
		
		/// <remarks/>
		Value35,
		
		/// <remarks/>
		Value36,
		
		/// <remarks/>
		Value37,
		
		/// <remarks/>
		Value38,
		
		/// <remarks/>
		Value39,
		
		/// <remarks/>
		Value40,
		
		/// <remarks/>
		Value41,
		
		/// <remarks/>
		Value42,
		
		/// <remarks/>
		Value43,
		
		/// <remarks/>
		Value44,
		
		/// <remarks/>
		Value45,
		
		/// <remarks/>
		Value46,
		
		/// <remarks/>
		Value47,
		
		/// <remarks/>
		Value48,
		
		/// <remarks/>
		Value49,
		
		/// <remarks/>
		Value50,
		
		/// <remarks/>
		Value51,
		
		/// <remarks/>
		Value52,
		
		/// <remarks/>
		Value53,
		
		/// <remarks/>
		Value54,
		
		/// <remarks/>
		Value55,
		
		/// <remarks/>
		Value56,
		
		/// <remarks/>
		Value57,
		
		/// <remarks/>
		Value58,
		
		/// <remarks/>
		Value59,
		
		/// <remarks/>
		Value60,
		
		/// <remarks/>
		Value61,
		
		/// <remarks/>
		Value62,
		
		/// <remarks/>
		Value63,
		
		/// <remarks/>
		Value64,
		
		/// <remarks/>
		Value65,
		
		/// <remarks/>
		Value66,
		
		/// <remarks/>
		Value67,
		
		/// <remarks/>
		Value68,
		
		/// <remarks/>
		Value69,
		
		/// <remarks/>
		Value70,
		
		/// <remarks/>
		Value71,
		
		/// <remarks/>
		Value72,
		
		/// <remarks/>
		Value73,
		
		/// <remarks/>
		Value74,
		
		/// <remarks/>
		Value75,
		
		/// <remarks/>
		Value76,
		
		/// <remarks/>
		Value77,
		
		/// <remarks/>
		Value78,
		
		/// <remarks/>
		Value79,
		
		/// <remarks/>
		Value80,
		
		/// <remarks/>
		Value81,
		
		/// <remarks/>
		Value82,
		
		/// <remarks/>
		Value83,
		
		/// <remarks/>
		Value84,
		
		/// <remarks/>
		Value85,
		
		/// <remarks/>
		Value86,
		
		/// <remarks/>
		Value87,
		
		/// <remarks/>
		Value88,
		
		/// <remarks/>
		Value89,
	}
}
