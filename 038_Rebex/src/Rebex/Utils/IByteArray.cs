#if CLR_35 || TRIAL_FULL

using Rebex.Utils;

namespace Rebex.Utils
{
	/// <summary>
	/// Generic wrapper interface that helps to provide some common functions for array conversion (can be applied to byte,
	/// char etc.
	/// </summary>
	
	internal interface IByteArray
	{
		/// <summary>
		/// Conversion from byte[] in [index]  - >  to generic 
		/// </summary>
		byte GetByteAt(int index);
		int Length
		{
			get;
		}
	}
}
#endif
