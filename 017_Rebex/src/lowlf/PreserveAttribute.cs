using System;

namespace lowlf
{
	///<summary>
	/// Marker attribute
	///</summary>
	[PreserveAttribute]
	internal sealed class PreserveAttribute : Attribute
	{
		///<summary>
		/// Constructs the attribute
		///</summary>
		public PreserveAttribute()
		{
		}
	}
}
