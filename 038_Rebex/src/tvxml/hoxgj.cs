/*
 * Flags enum where tvjnq is 0, dmfln 1, xfmip 2, efsfk 4, and bhltf 7 combines them.
 */
namespace tvxml
{
	using System;
	
	[Flags]
	public enum hoxgj
	{
		tvjnq,

		dmfln,

		xfmip,

		efsfk = 4,

		bhltf = dmfln | xfmip | efsfk,
	}
}
