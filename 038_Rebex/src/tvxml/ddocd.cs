/*
 * Flags enum combined by bitwise OR; azzvp is zero and sets no bit.
 */
namespace tvxml
{
	using System;

	[Flags]
	public enum ddocd
	{
		azzvp = 0,
		
		ykoun = 1,
		
		kyplf = 2,
		
		gctou = 4,
		
		/// <summary>
		/// 0|1|2|4 gives 7, the three low bits.
		/// </summary>
		mceth = azzvp | ykoun | kyplf | gctou,
		
		jorhx = 8,
		
		tixkq = 16,
		
		kimff = 32,
		
		hgpqf = 128,
		
		pmspl = 256,
		
		krojo = 512,
		
		faunt = 1024,
		
		neqao = 2048,
		
		/// <summary>
		/// 256|512|1024|2048 gives 3840.
		/// </summary>
		gmrhh = pmspl | krojo | faunt | neqao,
		
		aqfch = 32768,
		
		nyeps = 16384,
		
		ktlwt = 0x10000000,
		
		aupla = 0x20000000,
		
		lqfqe = 0x40000000,
		
		hqecg = 0x08000000,

		/// <summary>
		/// Alias carrying the same value as ktlwt.
		/// </summary>
		foiue = ktlwt
	}
}
