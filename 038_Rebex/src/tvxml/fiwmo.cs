/*
 * Long-backed flags enum of seven single bits, 1 through 64.
 */
namespace tvxml
{
	using System;

	[Flags]
	public enum fiwmo : long
	{
		djckk = 1,
		
		xqqit = 2,
		
		zplqw = 4,
		
		nxhoy = 8,
		
		hqofo = 16,

		odbat = 32,
		
		gceqv = 64,
	}
}
